/*
 * Reduces lvrtbd by a table modulus, as each method in this chain does. It then steers a XOR-keyed
 * loop that can hand all arguments to dxrdgc.lkgjkq. A second loop hashes a formatted remainder
 * and formats the out string. The method returns either the callee's result or a flag read from
 * the table.
 */
using System;
using System.Linq;
using System.Runtime.CompilerServices;

namespace AlleNo.Extensions
{
    internal static class dxrdgb
    {
        internal static Boolean yyacsr(ulong lvrtbd, string lvrtbe, dxrdos lvrtbf, out string lvrtbg)
        {
            lvrtbg = null;
            Int32 hashCode = default(Int32);
            lvrtbd %= (ulong)dxrdqs.kfvkos(172);
            // Starts at kfvkos(4) and XORs with kfvkos(1089) on each pass; default resets to the
            // start.
            int switchCaseDetector = dxrdqs.kfvkos(4);

            while (true)
            {
                switch (switchCaseDetector ^= dxrdqs.kfvkos(1089))
                {
                    case 77:
                        // Only values at or above the kfvkos(173) bound are delegated straight
                        // away.
                        if (lvrtbd < (ulong)dxrdqs.kfvkos(173)) { switchCaseDetector = 5; continue; }
                        return dxrdgc.lkgjkq(lvrtbd, lvrtbe, lvrtbf, out lvrtbg);
                    case 78:
                        if ((lvrtbd % (ulong)dxrdqs.kfvkos(174)) < (ulong)dxrdqs.kfvkos(5)) { switchCaseDetector = 27; continue; }
                        break;
                    case 79:
                        // Case 79 just sets state 4, which is XORed before its next match.
                        switchCaseDetector = 4;
                        continue;
                    case 80:
                        lvrtbd ^= (ulong)dxrdqs.kfvkos(175);
                        break;
                    default:
                        switchCaseDetector = dxrdqs.kfvkos(4);
                        continue;
                }
                break;
            }
            // mod reads lvrtbd after the first loop, including any XOR from case 80.
            var mod = lvrtbd % (ulong)dxrdqs.kfvkos(176);

            for (int switchState = dxrdqs.kfvkos(6); ;)
                switch (switchState ^= dxrdqs.kfvkos(1086))
                {
                    case 77:
                        // On a count of at least kfvkos(6), the result and the out string come
                        // from dxrdgc.
                        if (hashCode.ToString().ToArray().Concat<char>(dxrdqr.kfvkop(26586).ToArray()).Count() >= dxrdqs.kfvkos(6)) { return dxrdgc.lkgjkq(lvrtbd, lvrtbe, lvrtbf, out lvrtbg); }
                        switchState = 2;
                        continue;
                    case 78:
                        lvrtbg.Substring(dxrdqs.kfvkos(0), lvrtbg.Length - dxrdqs.kfvkos(1));
                        switchState = dxrdqs.kfvkos(1);
                        continue;
                    case 79:
                        switchState = 28;
                        continue;
                    case 80:
                        hashCode = mod.ToString(dxrdqr.kfvkop(26579)).GetHashCode();
                        switchState = 30;
                        continue;
                    case 81:
                        lvrtbg = string.Format(dxrdqr.kfvkop(26593), lvrtbd);
                        switchState = 29;
                        continue;
                    case 82:
                        // The boolean is the index-0 entry compared with zero.
                        return dxrdqs.kfvkos(0) != 0;
                    default:
                        switchState = dxrdqs.kfvkos(6);
                        continue;
                }
        }
    }
}
