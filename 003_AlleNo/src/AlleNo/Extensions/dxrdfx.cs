/*
 * Narrows lvrtbd by a table modulus, then steps a state loop whose selector is XORed with
 * kfvkos(819) on each pass. The loop forwards to dxrdfy.ofuomk when lvrtbd meets the kfvkos(153)
 * bound. After that loop a remainder is formatted and hashed. A second loop then either forwards
 * on a length test or returns a flag read from the table.
 */
using System;
using System.Linq;
using System.Runtime.CompilerServices;

namespace AlleNo.Extensions
{
    internal static class dxrdfx
    {
        internal static Boolean lpyfqg(ulong lvrtbd, string lvrtbe, dxrdos lvrtbf, out string lvrtbg)
        {
            lvrtbg = null;
            Int32 hashCode = default(Int32);
            lvrtbd %= (ulong)dxrdqs.kfvkos(152);
            int switchCaseDetector = dxrdqs.kfvkos(1093);

            while (true)
            {
                switch (switchCaseDetector ^= dxrdqs.kfvkos(819))
                {
                    case 88:
                        // When the remainder is small the loop keeps running with state 21;
                        // otherwise it exits with lvrtbd as it is.
                        if ((lvrtbd % (ulong)dxrdqs.kfvkos(154)) < (ulong)dxrdqs.kfvkos(28)) { switchCaseDetector = 21; continue; }
                        break;
                    case 89:
                        if (lvrtbd < (ulong)dxrdqs.kfvkos(153)) { switchCaseDetector = 22; continue; }
                        return dxrdfy.ofuomk(lvrtbd, lvrtbe, lvrtbf, out lvrtbg);
                    case 90:
                        switchCaseDetector = 20;
                        continue;
                    case 91:
                        // The loop exits after this XOR, so the remainder computed below comes
                        // from the XORed value.
                        lvrtbd ^= (ulong)dxrdqs.kfvkos(155);
                        break;
                    default:
                        switchCaseDetector = dxrdqs.kfvkos(1093);
                        continue;
                }
                break;
            }
            var mod = lvrtbd % (ulong)dxrdqs.kfvkos(156);

            for (int switchState = dxrdqs.kfvkos(27); ;)
                switch (switchState ^= dxrdqs.kfvkos(1090))
                {
                    case 89:
                        switchState = dxrdqs.kfvkos(10);
                        continue;
                    case 90:
                        // Concat joins the hash's digits with the second string's characters only
                        // to count them; the combined sequence is not kept.
                        if (hashCode.ToString().ToArray().Concat<char>(dxrdqr.kfvkop(26346).ToArray()).Count() >= dxrdqs.kfvkos(6)) { return dxrdfy.ofuomk(lvrtbd, lvrtbe, lvrtbf, out lvrtbg); }
                        switchState = 18;
                        continue;
                    case 91:
                        hashCode = mod.ToString(dxrdqr.kfvkop(26338)).GetHashCode();
                        switchState = 21;
                        continue;
                    case 92:
                        lvrtbg.Substring(dxrdqs.kfvkos(0), lvrtbg.Length - dxrdqs.kfvkos(1));
                        switchState = 17;
                        continue;
                    case 93:
                        // Formatting overwrites whatever lvrtbg held, which up to this point is
                        // null.
                        lvrtbg = string.Format(dxrdqr.kfvkop(26336), lvrtbd);
                        switchState = 19;
                        continue;
                    case 94:
                        // Returns true only when the index-0 table entry is non-zero.
                        return dxrdqs.kfvkos(0) != 0;
                    default:
                        switchState = dxrdqs.kfvkos(27);
                        continue;
                }
        }
    }
}
