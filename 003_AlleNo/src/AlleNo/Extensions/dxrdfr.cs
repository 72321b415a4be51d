/*
 * Follows the same reduce-then-dispatch pattern as its caller in dxrdfq, using its own table
 * indexes. lvrtbd is cut down by a modulus from dxrdqs.kfvkos, and a state loop keyed by XOR with
 * kfvkos(499) picks cases. The value then travels on to dxrdfs.iogxjb, or it is formatted into the
 * out string before a flag from the table is returned.
 */
using System;
using System.Linq;
using System.Runtime.CompilerServices;

namespace AlleNo.Extensions
{
    internal static class dxrdfr
    {
        internal static Boolean hdljbd(ulong lvrtbd, string lvrtbe, dxrdos lvrtbf, out string lvrtbg)
        {
            lvrtbg = null;
            Int32 hashCode = default(Int32);
            lvrtbd %= (ulong)dxrdqs.kfvkos(122);
            // The start state comes from bm.fksaqi, and default resets to that same value, so an
            // unmatched XOR result restarts the loop from its start.
            int switchCaseDetector = bm.fksaqi(89);

            while (true)
            {
                switch (switchCaseDetector ^= dxrdqs.kfvkos(499))
                {
                    case -80:
                        switchCaseDetector = dxrdpz.ryfncm(37);
                        continue;
                    case -79:
                        if (lvrtbd < (ulong)dxrdqs.kfvkos(123)) { switchCaseDetector = -26; continue; }
                        // Reached when lvrtbd is not below the kfvkos(123) bound; the callee's
                        // result and out string become this method's.
                        return dxrdfs.iogxjb(lvrtbd, lvrtbe, lvrtbf, out lvrtbg);
                    case -78:
                        if ((lvrtbd % (ulong)dxrdqs.kfvkos(124)) < (ulong)dxrdqs.kfvkos(28)) { switchCaseDetector = -25; continue; }
                        break;
                    case -77:
                        lvrtbd ^= (ulong)dxrdqs.kfvkos(125);
                        break;
                    default:
                        switchCaseDetector = bm.fksaqi(89);
                        continue;
                }
                break;
            }
            // Computed after the first loop, so it reflects any XOR applied in case -77.
            var mod = lvrtbd % (ulong)dxrdqs.kfvkos(126);

            for (int switchState = dxrdqs.kfvkos(1081); ;)
                switch (switchState ^= dxrdqs.kfvkos(999))
                {
                    case 93:
                        switchState = 4;
                        continue;
                    case 94:
                        lvrtbg = string.Format(dxrdqr.kfvkop(25122), lvrtbd);
                        switchState = 56;
                        continue;
                    case 95:
                        if (hashCode.ToString().ToArray().Concat<char>(dxrdqr.kfvkop(25139).ToArray()).Count() >= dxrdqs.kfvkos(6)) { return dxrdfs.iogxjb(lvrtbd, lvrtbe, lvrtbf, out lvrtbg); }
                        switchState = 7;
                        continue;
                    case 96:
                        // The hash of the formatted remainder is used only for the length of its
                        // printed text in case 95.
                        hashCode = mod.ToString(dxrdqr.kfvkop(25547)).GetHashCode();
                        switchState = dxrdqs.kfvkos(4);
                        continue;
                    case 97:
                        lvrtbg.Substring(dxrdqs.kfvkos(0), lvrtbg.Length - dxrdqs.kfvkos(1));
                        switchState = 59;
                        continue;
                    case 98:
                        return dxrdqs.kfvkos(0) != 0;
                    default:
                        switchState = dxrdqs.kfvkos(1081);
                        continue;
                }
        }
    }
}
