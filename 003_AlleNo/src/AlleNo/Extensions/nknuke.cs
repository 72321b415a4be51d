/*
 * Fed by nknukd, this reduces the value again and runs the two XOR-keyed dispatch loops. The first
 * may forward to nknukf.uvoywz, stop, or stop after XORing the value. The second builds a
 * formatted result and a remainder hash, then forwards or returns a flag. When it forwards, result
 * and the flag come from uvoywz alone. text and context travel through unchanged.
 */
using System;
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class nknuke
    {
        internal static bool fsitki(ulong value, string text, nknutt context, out string result)
        {
            int hash = default;
            result = null;
            // Narrowing modulo this stage's lookup bounds every value tested or forwarded below.
            value %= (ulong)nknuvs.gpkltw(217);
            int state = IronXL.DataValidations.DataValidationsCollection.vunuvv(82);
            bool scramble = false;
            bool ready = false;
            while (!ready)
            {
                // Key index 32 is XORed in each pass; a value with no matching case restarts from
                // the seed.
                state ^= nknuvs.gpkltw(32);
                switch (state)
                {
                    case -104:
                        // The threshold exit sets ready without scramble, so value stays as
                        // reduced.
                        if (value % (ulong)nknuvs.gpkltw(219) >= (ulong)nknuvs.gpkltw(7))
                        {
                            ready = true;
                            break;
                        }
                        state = -9;
                        break;
                    case -103:
                        if (value >= (ulong)nknuvs.gpkltw(218))
                        {
                            // Forwarding here bypasses the scramble XOR and all formatting.
                            return nknukf.uvoywz(value, text, context, out result);
                        }
                        state = TorteNo.Properties.Resources.nntrle(91);
                        break;
                    case -102:
                        state = -10;
                        break;
                    case -101:
                        scramble = true;
                        ready = true;
                        break;
                    default:
                        state = IronXL.DataValidations.DataValidationsCollection.vunuvv(82);
                        break;
                }
            }
            if (scramble)
            {
                // The scramble XOR runs after the loop, and only if scramble was set.
                value ^= (ulong)nknuvs.gpkltw(220);
            }
            ulong remainder = value % (ulong)nknuvs.gpkltw(221);
            int step = nknuux.vxoyrw(94);
            while (true)
            {
                step ^= nknuvs.gpkltw(883);
                switch (step)
                {
                    case -110:
                        // result is null on entry; this case depends on the format case having run
                        // before it.
                        result.Substring(nknuvs.gpkltw(0), result.Length - nknuvs.gpkltw(1));
                        step = -6;
                        break;
                    case -109:
                        step = -2;
                        break;
                    case -108:
                        hash = remainder.ToString(nknuvr.gpkltt(7772)).GetHashCode();
                        step = nknuux.vxoyrw(85);
                        break;
                    case -107:
                        // For hash 0 the check counts one digit plus the suffix characters.
                        if (string.Concat(hash.ToString(), nknuvr.gpkltt(7744)).ToArray().Count() >= nknuvs.gpkltw(6))
                        {
                            return nknukf.uvoywz(value, text, context, out result);
                        }
                        step = -5;
                        break;
                    case -106:
                        result = string.Format(nknuvr.gpkltt(8114), value);
                        step = -1;
                        break;
                    case -105:
                        // The fallback return is true only for a nonzero lookup at index zero.
                        return nknuvs.gpkltw(0) != 0;
                    default:
                        step = nknuux.vxoyrw(94);
                        break;
                }
            }
        }
    }
}
