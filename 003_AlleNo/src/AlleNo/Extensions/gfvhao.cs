/*
 * Handles the stage after gfvhan. The number is reduced. The first switch loop, on state minus
 * 118, may forward it at once to gfvhap<b>.Loop or XOR it. The second loop, keyed on raw states
 * 115 to 119, may write Message, hash the remainder text, end on a character-count test, or return
 * a boolean. Otherwise the method finishes by calling gfvhap<b>.Loop with the current values.
 */
using System;
using System.Linq;
using System.Reflection;

namespace AlleNo.Extensions
{
    internal static class gfvhao<b> where b : gfvgww, new()
    {
        internal static bool Loop(ulong pointless_number, string Key, string Product, Assembly AssemblyBeingLicensed, out string Message)
        {
            pointless_number = pointless_number % (ulong)gfviii.cnjjhw(3183);

            int hash = default(int);
            Message = null;

            // state starts as cnjjhw(3) ^ cnjjhw(187); the default case resets it to cnjjhw(3),
            // which the header turns back into that start.
            for (var state = gfviii.cnjjhw(3) ^ gfviii.cnjjhw(187); ; state = state ^ gfviii.cnjjhw(187))
            {
                switch (state - 118)
                {
                    case 0:
                        // Returning the forwarded call ends this method with gfvhap's result and
                        // Message.
                        if (pointless_number >= (ulong)gfviii.cnjjhw(3184))
                            return gfvhap<b>.Loop(pointless_number, Key, Product, AssemblyBeingLicensed, out Message);
                        state = gfviii.cnjjhw(28);
                        continue;
                    case 1:
                        state = 4;
                        continue;
                    case 2:
                        if (pointless_number % (ulong)gfviii.cnjjhw(3185) >= (ulong)gfviii.cnjjhw(12)) break;
                        state = 10;
                        continue;
                    case 3:
                        // After this XOR, break exits the switch and the next break exits the
                        // loop.
                        pointless_number = pointless_number ^ (ulong)gfviii.cnjjhw(3186);
                        break;
                    default:
                        state = gfviii.cnjjhw(3);
                        continue;
                }
                break;
            }
            ulong remainder = pointless_number % (ulong)gfviii.cnjjhw(3187);

            for (var state = gfviii.cnjjhw(91) ^ gfviii.cnjjhw(201); ; state = state ^ gfviii.cnjjhw(201))
            {
                switch (state)
                {
                    case 115:
                        Message = string.Format(gfviil.cnjjig("SC", 58108), pointless_number);
                        state = 31;
                        continue;
                    case 116:
                        state = 28;
                        continue;
                    case 117:
                        // The count is the length of hash.ToString() plus the suffix, so a hash of
                        // 0 gives 1 plus the suffix length.
                        if (Enumerable.Count(Enumerable.ToArray(hash.ToString() + gfviil.cnjjig("DI", 58634))) >= gfviii.cnjjhw(5))
                            break;
                        state = 27;
                        continue;
                    case 118:
                        hash = remainder.ToString(gfviil.cnjjig("NE", 63192)).GetHashCode();
                        state = 29;
                        continue;
                    case 119:
                        return gfviii.cnjjhw(1) != 0;
                    default:
                        state = gfviii.cnjjhw(91);
                        continue;
                }
                break;
            }

            return gfvhap<b>.Loop(pointless_number, Key, Product, AssemblyBeingLicensed, out Message);
        }
    }
}
