/*
 * Reduces its input modulo a table entry and XOR-dispatches through a short loop that may pass
 * control and all arguments to dxrdfx.lpyfqg. Otherwise it falls into a second loop over a
 * remainder and its string hash. The out parameter starts null and ends either as the callee's
 * result or as lvrtbd formatted by a table string.
 */
using System;
using System.Linq;
using System.Runtime.CompilerServices;

namespace AlleNo.Extensions
{
    internal static class dxrdfw
    {
        internal static Boolean mdtevg(ulong lvrtbd, string lvrtbe, dxrdos lvrtbf, out string lvrtbg)
        {
            lvrtbg = null;
            Int32 hashCode = default(Int32);
            lvrtbd %= (ulong)dxrdqs.kfvkos(147);
            // The start state and the reset value are both kfvkos(37), so default returns the loop
            // to where it began.
            int switchCaseDetector = dxrdqs.kfvkos(37);

            while (true)
            {
                switch (switchCaseDetector ^= dxrdqs.kfvkos(1088))
                {
                    case 91:
                        if ((lvrtbd % (ulong)dxrdqs.kfvkos(149)) < (ulong)dxrdqs.kfvkos(11)) { switchCaseDetector = 19; continue; }
                        break;
                    case 92:
                        // Case 92 makes no test; it only moves the state to kfvkos(38).
                        switchCaseDetector = dxrdqs.kfvkos(38);
                        continue;
                    case 93:
                        if (lvrtbd < (ulong)dxrdqs.kfvkos(148)) { switchCaseDetector = 22; continue; }
                        // The lvrtbd passed here has been reduced modulo kfvkos(147) and possibly
                        // XORed in case 94.
                        return dxrdfx.lpyfqg(lvrtbd, lvrtbe, lvrtbf, out lvrtbg);
                    case 94:
                        lvrtbd ^= (ulong)dxrdqs.kfvkos(150);
                        break;
                    default:
                        switchCaseDetector = dxrdqs.kfvkos(37);
                        continue;
                }
                break;
            }
            var mod = lvrtbd % (ulong)dxrdqs.kfvkos(151);

            for (int switchState = dxrdqs.kfvkos(4); ;)
                switch (switchState ^= dxrdqs.kfvkos(428))
                {
                    case 80:
                        // ToString is given a table format string, and a format it cannot parse
                        // throws FormatException.
                        hashCode = mod.ToString(dxrdqr.kfvkop(25924)).GetHashCode();
                        switchState = 2;
                        continue;
                    case 81:
                        lvrtbg.Substring(dxrdqs.kfvkos(0), lvrtbg.Length - dxrdqs.kfvkos(1));
                        switchState = 3;
                        continue;
                    case 82:
                        lvrtbg = string.Format(dxrdqr.kfvkop(25920), lvrtbd);
                        switchState = dxrdqs.kfvkos(23);
                        continue;
                    case 83:
                        switchState = 5;
                        continue;
                    case 84:
                        if (hashCode.ToString().ToArray().Concat<char>(dxrdqr.kfvkop(25937).ToArray()).Count() >= dxrdqs.kfvkos(6)) { return dxrdfx.lpyfqg(lvrtbd, lvrtbe, lvrtbf, out lvrtbg); }
                        switchState = 4;
                        continue;
                    case 85:
                        // The flag comes from the index-0 table entry, not from any value computed
                        // above.
                        return dxrdqs.kfvkos(0) != 0;
                    default:
                        switchState = dxrdqs.kfvkos(4);
                        continue;
                }
        }
    }
}
