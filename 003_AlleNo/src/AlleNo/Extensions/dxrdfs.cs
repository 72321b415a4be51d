/*
 * Continues the chain from dxrdfr by taking the incoming value modulo a table entry. A first
 * switch loop, whose state is XORed with kfvkos(257) on each pass, either calls dxrdft.maeqth or
 * leaves the loop. A second loop then builds a hash-derived length test, a formatted out string
 * and a boolean result, all steered by table lookups.
 */
using System;
using System.Linq;
using System.Runtime.CompilerServices;

namespace AlleNo.Extensions
{
    internal static class dxrdfs
    {
        internal static Boolean iogxjb(ulong lvrtbd, string lvrtbe, dxrdos lvrtbf, out string lvrtbg)
        {
            lvrtbg = null;
            Int32 hashCode = default(Int32);
            lvrtbd %= (ulong)dxrdqs.kfvkos(127);
            int switchCaseDetector = dxrdqs.kfvkos(1093);

            while (true)
            {
                switch (switchCaseDetector ^= dxrdqs.kfvkos(257))
                {
                    case 75:
                        // Breaks out of the loop when the remainder is not below the kfvkos(7)
                        // threshold; otherwise state 21 is set and XORed on the next pass.
                        if ((lvrtbd % (ulong)dxrdqs.kfvkos(129)) < (ulong)dxrdqs.kfvkos(7)) { switchCaseDetector = 21; continue; }
                        break;
                    case 76:
                        if (lvrtbd < (ulong)dxrdqs.kfvkos(128)) { switchCaseDetector = 16; continue; }
                        // lvrtbe and lvrtbf are passed on without being read here.
                        return dxrdft.maeqth(lvrtbd, lvrtbe, lvrtbf, out lvrtbg);
                    case 77:
                        switchCaseDetector = 22;
                        continue;
                    case 78:
                        lvrtbd ^= (ulong)dxrdqs.kfvkos(130);
                        break;
                    default:
                        switchCaseDetector = dxrdqs.kfvkos(1093);
                        continue;
                }
                break;
            }
            var mod = lvrtbd % (ulong)dxrdqs.kfvkos(131);

            for (int switchState = dxrdqs.kfvkos(11); ;)
                switch (switchState ^= dxrdqs.kfvkos(581))
                {
                    case 85:
                        hashCode = mod.ToString(dxrdqr.kfvkop(25419)).GetHashCode();
                        switchState = 4;
                        continue;
                    case 86:
                        // string.Format throws FormatException if the table string has a
                        // placeholder index above 0, since only lvrtbd is supplied.
                        lvrtbg = string.Format(dxrdqr.kfvkop(25417), lvrtbd);
                        switchState = dxrdqs.kfvkos(8);
                        continue;
                    case 87:
                        switchState = 10;
                        continue;
                    case 88:
                        // Substring(0, Length - k) throws ArgumentOutOfRangeException when k
                        // exceeds the current length.
                        lvrtbg.Substring(dxrdqs.kfvkos(0), lvrtbg.Length - dxrdqs.kfvkos(1));
                        switchState = 7;
                        continue;
                    case 89:
                        if (hashCode.ToString().ToArray().Concat<char>(dxrdqr.kfvkop(25430).ToArray()).Count() >= dxrdqs.kfvkos(6)) { return dxrdft.maeqth(lvrtbd, lvrtbe, lvrtbf, out lvrtbg); }
                        switchState = 11;
                        continue;
                    case 90:
                        // Ends the loop with the index-0 table entry tested against zero.
                        return dxrdqs.kfvkos(0) != 0;
                    default:
                        switchState = dxrdqs.kfvkos(11);
                        continue;
                }
        }
    }
}
