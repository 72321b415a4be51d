/*
 * Reduces the incoming ulong, then lets a table-keyed state machine choose between handing the
 * arguments to dxrdfw.mdtevg and dropping into a second loop. That loop hashes a formatted
 * remainder and tests the hash's printed length, plus a table string's length, against kfvkos(6).
 * It may format lvrtbd into the out string, and otherwise returns a boolean taken from the table.
 */
using System;
using System.Linq;
using System.Runtime.CompilerServices;

namespace AlleNo.Extensions
{
    internal static class dxrdfv
    {
        internal static Boolean pypqpt(ulong lvrtbd, string lvrtbe, dxrdos lvrtbf, out string lvrtbg)
        {
            lvrtbg = null;
            Int32 hashCode = default(Int32);
            lvrtbd %= (ulong)dxrdqs.kfvkos(142);
            int switchCaseDetector = dxrdew.ggehsp(36);

            while (true)
            {
                switch (switchCaseDetector ^= dxrdqs.kfvkos(1016))
                {
                    case -84:
                        switchCaseDetector = -4;
                        continue;
                    case -83:
                        // A remainder under kfvkos(8) sets -1 and continues; at or above it, the
                        // loop breaks.
                        if ((lvrtbd % (ulong)dxrdqs.kfvkos(144)) < (ulong)dxrdqs.kfvkos(8)) { switchCaseDetector = -1; continue; }
                        break;
                    case -82:
                        // The retry state comes from bm.fksaqi(72) rather than from a literal.
                        if (lvrtbd < (ulong)dxrdqs.kfvkos(143)) { switchCaseDetector = bm.fksaqi(72); continue; }
                        return dxrdfw.mdtevg(lvrtbd, lvrtbe, lvrtbf, out lvrtbg);
                    case -81:
                        // If the table entry is a negative int, the cast to ulong sign-extends it,
                        // so this XOR also flips the high bits of lvrtbd.
                        lvrtbd ^= (ulong)dxrdqs.kfvkos(145);
                        break;
                    default:
                        switchCaseDetector = dxrdew.ggehsp(36);
                        continue;
                }
                break;
            }
            var mod = lvrtbd % (ulong)dxrdqs.kfvkos(146);

            for (int switchState = dxrdqs.kfvkos(1003); ;)
                switch (switchState ^= dxrdqs.kfvkos(222))
                {
                    case 86:
                        // For example, a hash of 123456789 prints as 9 characters, which alone
                        // meets any threshold of 9 or less.
                        if (hashCode.ToString().ToArray().Concat<char>(dxrdqr.kfvkop(26105).ToArray()).Count() >= dxrdqs.kfvkos(6)) { return dxrdfw.mdtevg(lvrtbd, lvrtbe, lvrtbf, out lvrtbg); }
                        switchState = dxrdqs.kfvkos(41);
                        continue;
                    case 87:
                        hashCode = mod.ToString(dxrdqr.kfvkop(26099)).GetHashCode();
                        switchState = 26;
                        continue;
                    case 88:
                        lvrtbg.Substring(dxrdqs.kfvkos(0), lvrtbg.Length - dxrdqs.kfvkos(1));
                        switchState = 23;
                        continue;
                    case 89:
                        // The out string receives lvrtbd as placeholder 0 of the format string
                        // read at index 26097.
                        lvrtbg = string.Format(dxrdqr.kfvkop(26097), lvrtbd);
                        switchState = 20;
                        continue;
                    case 90:
                        switchState = 22;
                        continue;
                    case 91:
                        return dxrdqs.kfvkos(0) != 0;
                    default:
                        switchState = dxrdqs.kfvkos(1003);
                        continue;
                }
        }
    }
}
