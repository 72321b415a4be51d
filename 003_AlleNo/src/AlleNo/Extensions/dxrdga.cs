/*
 * Reduces lvrtbd with a dxrdqs modulus and dispatches through a first loop, whose XOR key is
 * kfvkos(1088), either to dxrdgb.yyacsr or out of the loop. The second loop, seeded from
 * dxrdeb.jiijse(57), hashes the remainder's formatted text. It measures that hash's text together
 * with another table string, and may format the out string before returning a table flag.
 */
using System;
using System.Linq;
using System.Runtime.CompilerServices;

namespace AlleNo.Extensions
{
    internal static class dxrdga
    {
        internal static Boolean bjjjiw(ulong lvrtbd, string lvrtbe, dxrdos lvrtbf, out string lvrtbg)
        {
            lvrtbg = null;
            Int32 hashCode = default(Int32);
            lvrtbd %= (ulong)dxrdqs.kfvkos(167);
            // Both the start and the reset use kfvkos(111), so an unmatched XOR result starts the
            // loop over.
            int switchCaseDetector = dxrdqs.kfvkos(111);

            while (true)
            {
                switch (switchCaseDetector ^= dxrdqs.kfvkos(1088))
                {
                    case 85:
                        if (lvrtbd < (ulong)dxrdqs.kfvkos(168)) { switchCaseDetector = 27; continue; }
                        return dxrdgb.yyacsr(lvrtbd, lvrtbe, lvrtbf, out lvrtbg);
                    case 86:
                        // A small remainder keeps the loop going with state 21; a larger one exits
                        // with lvrtbd unchanged.
                        if ((lvrtbd % (ulong)dxrdqs.kfvkos(169)) < (ulong)dxrdqs.kfvkos(23)) { switchCaseDetector = 21; continue; }
                        break;
                    case 87:
                        switchCaseDetector = dxrdqs.kfvkos(50);
                        continue;
                    case 88:
                        // The loop exits right after this XOR, so the changed value is never
                        // compared with kfvkos(168).
                        lvrtbd ^= (ulong)dxrdqs.kfvkos(170);
                        break;
                    default:
                        switchCaseDetector = dxrdqs.kfvkos(111);
                        continue;
                }
                break;
            }
            var mod = lvrtbd % (ulong)dxrdqs.kfvkos(171);

            for (int switchState = dxrdeb.jiijse(57); ;)
                switch (switchState ^= dxrdqs.kfvkos(428))
                {
                    case -88:
                        switchState = -2;
                        continue;
                    case -87:
                        hashCode = mod.ToString(dxrdqr.kfvkop(26159)).GetHashCode();
                        switchState = -6;
                        continue;
                    case -86:
                        lvrtbg = string.Format(dxrdqr.kfvkop(26157), lvrtbd);
                        switchState = -3;
                        continue;
                    case -85:
                        // If lvrtbg is still null when this case runs, reading Length throws
                        // NullReferenceException.
                        lvrtbg.Substring(dxrdqs.kfvkos(0), lvrtbg.Length - dxrdqs.kfvkos(1));
                        switchState = dxrdeb.jiijse(71);
                        continue;
                    case -84:
                        // For a hash of -7, the text "-7" adds 2 characters to the second string's
                        // length.
                        if (hashCode.ToString().ToArray().Concat<char>(dxrdqr.kfvkop(26165).ToArray()).Count() >= dxrdqs.kfvkos(6)) { return dxrdgb.yyacsr(lvrtbd, lvrtbe, lvrtbf, out lvrtbg); }
                        switchState = -4;
                        continue;
                    case -83:
                        return dxrdqs.kfvkos(0) != 0;
                    default:
                        switchState = dxrdeb.jiijse(57);
                        continue;
                }
        }
    }
}
