/*
 * Reduces an incoming number, steps it through two switch-driven state loops, and then either
 * returns a boolean itself or forwards the number, key, product, assembly and out Message to
 * gfvhag<b>.Loop. Each loop XORs its state with a fixed mask after every continue, so the next
 * case depends on both the assigned literal and that mask. The first loop may forward early or XOR
 * the number. The second may format Message, hash the remainder, or return.
 */
using System;
using System.Linq;
using System.Reflection;

namespace AlleNo.Extensions
{
    internal static class gfvhaf<b> where b : gfvgww, new()
    {
        internal static bool Loop(ulong pointless_number, string Key, string Product, Assembly AssemblyBeingLicensed, out string Message)
        {
            // A zero divisor throws DivideByZeroException; for example, an input of 20 with a
            // divisor of 7 leaves 6.
            pointless_number = pointless_number % (ulong)gfviii.cnjjhw(3145);

            int hash = default(int);
            Message = null;

            // After each continue the header applies ^ cnjjhw(160), so state = 25 makes the next
            // switch see 25 ^ cnjjhw(160), not 25.
            for (var state = gfviii.cnjjhw(71) ^ gfviii.cnjjhw(160); ; state = state ^ gfviii.cnjjhw(160))
            {
                switch (state - 104)
                {
                    case 0:
                        if (pointless_number % (ulong)gfviii.cnjjhw(3147) >= (ulong)gfviii.cnjjhw(6)) break;
                        state = 25;
                        continue;
                    case 1:
                        if (pointless_number >= (ulong)gfviii.cnjjhw(3146))
                            return gfvhag<b>.Loop(pointless_number, Key, Product, AssemblyBeingLicensed, out Message);
                        state = gfviii.cnjjhw(48);
                        continue;
                    case 2:
                        state = 24;
                        continue;
                    case 3:
                        pointless_number = pointless_number ^ (ulong)gfviii.cnjjhw(3148);
                        break;
                    default:
                        // The header XORs this seed back into the starting value, so an unmatched
                        // state restarts the loop from the beginning.
                        state = gfviii.cnjjhw(71);
                        continue;
                }
                break;
            }
            ulong remainder = pointless_number % (ulong)gfviii.cnjjhw(3149);

            for (var state = Org.BouncyCastle.Crypto.Engines.SeedWrapEngine.gbqrlh(25) ^ gfviii.cnjjhw(186); ; state = state ^ gfviii.cnjjhw(186))
            {
                switch (state)
                {
                    case -115:
                        state = -32;
                        continue;
                    case -114:
                        // The character count equals the text length of hash plus the suffix; a
                        // negative hash adds a minus sign, so -12345 contributes 6.
                        if (Enumerable.Count(Enumerable.ToArray(hash.ToString() + gfviil.cnjjig("DI", 62762))) >= gfviii.cnjjhw(5))
                            break;
                        state = -30;
                        continue;
                    case -113:
                        Message = string.Format(gfviil.cnjjig("SC", 58242), pointless_number);
                        state = -4;
                        continue;
                    case -112:
                        hash = remainder.ToString(gfviil.cnjjig("NE", 60640)).GetHashCode();
                        state = -29;
                        continue;
                    case -111:
                        // Returns true exactly when cnjjhw(1) is nonzero.
                        return gfviii.cnjjhw(1) != 0;
                    default:
                        state = Org.BouncyCastle.Crypto.Engines.SeedWrapEngine.gbqrlh(25);
                        continue;
                }
                break;
            }

            return gfvhag<b>.Loop(pointless_number, Key, Product, AssemblyBeingLicensed, out Message);
        }
    }
}
