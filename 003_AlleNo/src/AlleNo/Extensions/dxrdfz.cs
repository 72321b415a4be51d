/*
 * Applies a table modulus to lvrtbd and runs a XOR-selected loop. In that loop one case hands
 * everything to dxrdga.bjjjiw, and another breaks out after an optional XOR on the value. A second
 * loop seeded from bm.fksaqi then prepares a hash of a formatted remainder and the out string. It
 * ends either by forwarding or by returning a boolean read from the table.
 */
using System;
using System.Linq;
using System.Runtime.CompilerServices;

namespace AlleNo.Extensions
{
    internal static class dxrdfz
    {
        internal static Boolean utwnmg(ulong lvrtbd, string lvrtbe, dxrdos lvrtbf, out string lvrtbg)
        {
            lvrtbg = null;
            Int32 hashCode = default(Int32);
            lvrtbd %= (ulong)dxrdqs.kfvkos(162);
            int switchCaseDetector = dxrdqs.kfvkos(1063);

            while (true)
            {
                // Cases match only on the XORed state, so the literal 27 set by case 84 is not
                // itself a case label here.
                switch (switchCaseDetector ^= dxrdqs.kfvkos(1090))
                {
                    case 82:
                        if ((lvrtbd % (ulong)dxrdqs.kfvkos(164)) < (ulong)dxrdqs.kfvkos(8)) { switchCaseDetector = 26; continue; }
                        break;
                    case 83:
                        // Below the bound the retry state comes from kfvkos(1091); otherwise
                        // control leaves through dxrdga.
                        if (lvrtbd < (ulong)dxrdqs.kfvkos(163)) { switchCaseDetector = dxrdqs.kfvkos(1091); continue; }
                        return dxrdga.bjjjiw(lvrtbd, lvrtbe, lvrtbf, out lvrtbg);
                    case 84:
                        switchCaseDetector = 27;
                        continue;
                    case 85:
                        lvrtbd ^= (ulong)dxrdqs.kfvkos(165);
                        break;
                    default:
                        switchCaseDetector = dxrdqs.kfvkos(1063);
                        continue;
                }
                break;
            }
            // The divisor for mod is kfvkos(166), a different entry from the one used on entry.
            var mod = lvrtbd % (ulong)dxrdqs.kfvkos(166);

            for (int switchState = bm.fksaqi(75); ;)
                switch (switchState ^= dxrdqs.kfvkos(515))
                {
                    case -78:
                        lvrtbg.Substring(dxrdqs.kfvkos(0), lvrtbg.Length - dxrdqs.kfvkos(1));
                        switchState = -21;
                        continue;
                    case -77:
                        if (hashCode.ToString().ToArray().Concat<char>(dxrdqr.kfvkop(26215).ToArray()).Count() >= dxrdqs.kfvkos(6)) { return dxrdga.bjjjiw(lvrtbd, lvrtbe, lvrtbf, out lvrtbg); }
                        switchState = -24;
                        continue;
                    case -76:
                        // The next state comes from bm.fksaqi(83), not from a literal.
                        lvrtbg = string.Format(dxrdqr.kfvkop(26234), lvrtbd);
                        switchState = bm.fksaqi(83);
                        continue;
                    case -75:
                        hashCode = mod.ToString(dxrdqr.kfvkop(26114)).GetHashCode();
                        switchState = -17;
                        continue;
                    case -74:
                        switchState = -22;
                        continue;
                    case -73:
                        // This return and the forward in case -77 are the only exits of the second
                        // loop.
                        return dxrdqs.kfvkos(0) != 0;
                    default:
                        switchState = bm.fksaqi(75);
                        continue;
                }
        }
    }
}
