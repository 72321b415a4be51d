/*
 * Reduces a 64-bit value by a table modulus from dxrdqs.kfvkos, then runs two switch loops. Each
 * loop picks its next case by XORing the state with more table entries. Either loop can forward
 * the value, the unchanged string and the dxrdos argument to dxrdfr.hdljbd. The second loop can
 * also end by returning a flag taken from the table.
 */
using System;
using System.Linq;
using System.Runtime.CompilerServices;

namespace AlleNo.Extensions
{
    internal static class dxrdfq
    {
        internal static Boolean mudpki(ulong lvrtbd, string lvrtbe, dxrdos lvrtbf, out string lvrtbg)
        {
            // Assigned first so that every exit, even an early return, leaves the out parameter
            // set.
            lvrtbg = null;
            Int32 hashCode = default(Int32);
            // The int entry is cast to ulong; an entry of 0 makes this modulo throw
            // DivideByZeroException.
            lvrtbd %= (ulong)dxrdqs.kfvkos(117);
            int switchCaseDetector = dxrdew.ggehsp(38);

            while (true)
            {
                // The XOR runs before each match, also after continue, so the -11 set by case -91
                // is XORed with kfvkos(1016) before it is tested.
                switch (switchCaseDetector ^= dxrdqs.kfvkos(1016))
                {
                    case -91:
                        switchCaseDetector = -11;
                        continue;
                    case -90:
                        if (lvrtbd < (ulong)dxrdqs.kfvkos(118)) { switchCaseDetector = -9; continue; }
                        return dxrdfr.hdljbd(lvrtbd, lvrtbe, lvrtbf, out lvrtbg);
                    case -89:
                        if ((lvrtbd % (ulong)dxrdqs.kfvkos(119)) < (ulong)dxrdqs.kfvkos(23)) { switchCaseDetector = dxrdew.ggehsp(40); continue; }
                        break;
                    case -88:
                        // This XOR can lift lvrtbd back above the bound the earlier modulo set.
                        lvrtbd ^= (ulong)dxrdqs.kfvkos(120);
                        break;
                    default:
                        switchCaseDetector = dxrdew.ggehsp(38);
                        continue;
                }
                break;
            }
            var mod = lvrtbd % (ulong)dxrdqs.kfvkos(121);

            for (int switchState = dxrdqs.kfvkos(1); ;)
                switch (switchState ^= dxrdqs.kfvkos(257))
                {
                    case 87:
                        lvrtbg.Substring(dxrdqs.kfvkos(0), lvrtbg.Length - dxrdqs.kfvkos(1));
                        switchState = 7;
                        continue;
                    case 88:
                        switchState = 3;
                        continue;
                    case 89:
                        lvrtbg = string.Format(dxrdqr.kfvkop(25192), lvrtbd);
                        switchState = 12;
                        continue;
                    case 90:
                        hashCode = mod.ToString(dxrdqr.kfvkop(25207)).GetHashCode();
                        switchState = 0;
                        continue;
                    case 91:
                        if (hashCode.ToString().ToArray().Concat<char>(dxrdqr.kfvkop(25205).ToArray()).Count() >= dxrdqs.kfvkos(6)) { return dxrdfr.hdljbd(lvrtbd, lvrtbe, lvrtbf, out lvrtbg); }
                        switchState = dxrdqs.kfvkos(5);
                        continue;
                    case 92:
                        // True only when the table entry at index 0 is non-zero.
                        return dxrdqs.kfvkos(0) != 0;
                    default:
                        switchState = dxrdqs.kfvkos(1);
                        continue;
                }
        }
    }
}
