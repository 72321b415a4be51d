/*
 * Derives short key segments from a machine name using multiply-add string hashes in 64-bit
 * unsigned arithmetic. Each variant has its own start and multiplier constants from imdkgw, and
 * several mix in entries of the caller's seed array. Most encode the hash bytes with
 * imdkdm.tlxldl, append a fixed fragment and cut the result to a fixed length. ikxnvq and ikxnvr
 * format the hash with a numeric format string instead, and ikxnvu returns an int. Equal names and
 * seeds always give equal results.
 */
using System;
using System.Text;

namespace AlleNo.Extensions
{
    internal static class imdkdp
    {
        public static string ikxnvo(string MachineName, int[] seed)
        {
            var hash = (ulong)imdkgw.cmwfsh(0);

            for (var i = imdkgw.cmwfsg(0); i < MachineName.Length; i += imdkgw.cmwfsg(1))
            {
                // Each character's UTF-16 code is added and the total then multiplied. ulong
                // arithmetic wraps in the default unchecked context, so long names do not throw.
                hash += MachineName[i];
                hash *= (ulong)imdkgw.cmwfsh(1);
            }

            // The seed entry is XORed into the hash before its 8 bytes, in machine byte order, are
            // encoded. Substring throws if the encoded text plus the appended fragment is shorter
            // than the requested length.
            return (imdkdm.tlxldl(BitConverter.GetBytes(hash ^ (ulong)seed[imdkgw.cmwfsg(1)]), imdkgw.cmwfsg(0) != 0) + imdkgv.cmwfsd(18606)).Substring(imdkgw.cmwfsg(0), imdkgw.cmwfsg(4));
        }

        public static string ikxnvp(string MachineName)
        {
            ulong hash = (ulong)imdkgw.cmwfsh(2);

            for (var i = imdkgw.cmwfsg(0); i < MachineName.Length; i += imdkgw.cmwfsg(1))
            {
                // Reads characters from last to first, so a name and its reverse hash differently
                // than in the forward-reading variants.
                hash += MachineName[MachineName.Length - imdkgw.cmwfsg(1) - i];
                hash *= (ulong)imdkgw.cmwfsh(3);
            }

            return (imdkdm.tlxldl(BitConverter.GetBytes(hash), imdkgw.cmwfsg(0) != 0) + imdkgv.cmwfsd(18572)).Substring(imdkgw.cmwfsg(0), imdkgw.cmwfsg(4));
        }

        public static string ikxnvq(string MachineName)
        {
            ulong hash = (ulong)imdkgw.cmwfsh(4);
            for (var i = imdkgw.cmwfsg(0); i < MachineName.Length; i += imdkgw.cmwfsg(1))
            {
                hash += MachineName[i];
                hash *= (ulong)imdkgw.cmwfsh(5);
            }
            return (hash.ToString(imdkgv.cmwfsd(18518)) + imdkgv.cmwfsd(18498)).Substring(imdkgw.cmwfsg(0), imdkgw.cmwfsg(34));
        }

        public static string ikxnvr(string MachineName, int[] seed)
        {
            // A negative seed value converts to a large ulong, and the sum wraps rather than
            // throwing.
            ulong hash = (ulong)imdkgw.cmwfsh(6) + (ulong)seed[imdkgw.cmwfsg(6)];

            for (var i = imdkgw.cmwfsg(0); i < MachineName.Length; i += imdkgw.cmwfsg(1))
            {
                hash += MachineName[i];
                hash *= (ulong)imdkgw.cmwfsh(7);
            }
            var ss = hash.ToString(imdkgv.cmwfsd(18473));
            return (ss + imdkgv.cmwfsd(18438)).Substring(imdkgw.cmwfsg(0), imdkgw.cmwfsg(19));
        }

        public static string ikxnvs(string MachineName, int[] seed)
        {
            var hash = (ulong)imdkgw.cmwfsh(8);

            for (var i = imdkgw.cmwfsg(0); i < MachineName.Length; i += imdkgw.cmwfsg(1))
            {
                // The seed entry is added before every character, so its effect grows with the
                // name length.
                hash += (ulong)seed[imdkgw.cmwfsg(0)];
                hash += MachineName[i];
                hash *= (ulong)imdkgw.cmwfsh(9);
            }

            return (imdkdm.tlxldl(BitConverter.GetBytes(hash), imdkgw.cmwfsg(0) != 0) + imdkgv.cmwfsd(18935)).Substring(imdkgw.cmwfsg(0), imdkgw.cmwfsg(4));
        }
        public static string ikxnvt(string MachineName, int[] seed)
        {
            // Uses the same start as ikxnvr, with a second seed entry subtracted; the result wraps
            // if it goes below zero.
            ulong hash = (ulong)imdkgw.cmwfsh(6) + (ulong)seed[imdkgw.cmwfsg(6)] - (ulong)seed[imdkgw.cmwfsg(0)];

            for (var i = imdkgw.cmwfsg(0); i < MachineName.Length; i += imdkgw.cmwfsg(1))
            {
                hash += MachineName[i];
                hash *= (ulong)imdkgw.cmwfsh(10);
            }

            return (imdkdm.tlxldl(BitConverter.GetBytes(hash), imdkgw.cmwfsg(0) != 0) + imdkgv.cmwfsd(18917)).Substring(imdkgw.cmwfsg(0), imdkgw.cmwfsg(4));
        }

        public static int ikxnvu(string MachineName, int[] seed)
        {
            var hash = (ulong)imdkgw.cmwfsh(11);

            for (var i = imdkgw.cmwfsg(0); i < MachineName.Length; i += imdkgw.cmwfsg(1))
            {
                // The index jumps an extra step when i modulo a seed entry equals a given
                // constant, so some characters are skipped. A zero seed entry throws
                // DivideByZeroException.
                i += i % seed[imdkgw.cmwfsg(1)] == imdkgw.cmwfsg(0) ? 1 : 0;
                hash += MachineName[MachineName.Length - imdkgw.cmwfsg(1) - i];
                hash *= (ulong)imdkgw.cmwfsh(12);
            }

            // The cast keeps only the low 32 bits of the hash before Math.Abs is applied.
            return Math.Abs((int)hash);
        }
    }
}
