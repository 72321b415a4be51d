/*
 * Each call applies a modulus from dxrdqs.kfvkos(137) to lvrtbd, then drives two switch loops
 * whose states are XORed with table entries on every pass. The first loop forwards to
 * dxrdfv.pypqpt when lvrtbd reaches the kfvkos(138) bound. The second loop forwards after a length
 * test on a hash, and otherwise returns a flag.
 */
using System;
using System.Linq;
using System.Runtime.CompilerServices;

namespace AlleNo.Extensions
{
    internal static class dxrdfu
    {
        internal static Boolean ikymjj(ulong lvrtbd, string lvrtbe, dxrdos lvrtbf, out string lvrtbg)
        {
            lvrtbg = null;
            Int32 hashCode = default(Int32);
            lvrtbd %= (ulong)dxrdqs.kfvkos(137);
            int switchCaseDetector = dxrdqs.kfvkos(36);

            while (true)
            {
                switch (switchCaseDetector ^= dxrdqs.kfvkos(581))
                {
                    case 81:
                        switchCaseDetector = 12;
                        continue;
                    case 82:
                        // This modulo uses kfvkos(139), a separate entry from the one that reduced
                        // lvrtbd on entry.
                        if ((lvrtbd % (ulong)dxrdqs.kfvkos(139)) < (ulong)dxrdqs.kfvkos(11)) { switchCaseDetector = 9; continue; }
                        break;
                    case 83:
                        // Below the bound the state is set from kfvkos(33) and the loop goes on;
                        // otherwise the call is forwarded.
                        if (lvrtbd < (ulong)dxrdqs.kfvkos(138)) { switchCaseDetector = dxrdqs.kfvkos(33); continue; }
                        return dxrdfv.pypqpt(lvrtbd, lvrtbe, lvrtbf, out lvrtbg);
                    case 84:
                        lvrtbd ^= (ulong)dxrdqs.kfvkos(140);
                        break;
                    default:
                        switchCaseDetector = dxrdqs.kfvkos(36);
                        continue;
                }
                break;
            }
            // mod is fixed once here, and later state changes do not update it.
            var mod = lvrtbd % (ulong)dxrdqs.kfvkos(141);

            for (int switchState = dxrdqs.kfvkos(39); ;)
                switch (switchState ^= dxrdqs.kfvkos(1090))
                {
                    case 90:
                        // An empty lvrtbg gives a Length of 0, so any positive kfvkos(1) makes
                        // this length negative and Substring throws.
                        lvrtbg.Substring(dxrdqs.kfvkos(0), lvrtbg.Length - dxrdqs.kfvkos(1));
                        switchState = 16;
                        continue;
                    case 91:
                        if (hashCode.ToString().ToArray().Concat<char>(dxrdqr.kfvkop(25707).ToArray()).Count() >= dxrdqs.kfvkos(6)) { return dxrdfv.pypqpt(lvrtbd, lvrtbe, lvrtbf, out lvrtbg); }
                        switchState = 17;
                        continue;
                    case 92:
                        switchState = 19;
                        continue;
                    case 93:
                        // Hashing the remainder's text gives a value whose digit count drives case
                        // 91.
                        hashCode = mod.ToString(dxrdqr.kfvkop(25648)).GetHashCode();
                        switchState = dxrdqs.kfvkos(27);
                        continue;
                    case 94:
                        lvrtbg = string.Format(dxrdqr.kfvkop(26062), lvrtbd);
                        switchState = 21;
                        continue;
                    case 95:
                        return dxrdqs.kfvkos(0) != 0;
                    default:
                        switchState = dxrdqs.kfvkos(39);
                        continue;
                }
        }
    }
}
