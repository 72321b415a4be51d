/*
 * Applies its own modulus to the value received from gfvhaf, then runs the same pair of
 * XOR-stepped state loops before returning a boolean or handing everything to gfvhah<b>.Loop. The
 * first loop's switch subtracts 109 from the state, and the second dispatches on the raw state. In
 * both, an unmatched value restarts from the loop's seed. Key, Product and AssemblyBeingLicensed
 * pass through untouched.
 */
using System;
using System.Linq;
using System.Reflection;

namespace AlleNo.Extensions
{
    internal static class gfvhag<b> where b : gfvgww, new()
    {
        internal static bool Loop(ulong pointless_number, string Key, string Product, Assembly AssemblyBeingLicensed, out string Message)
        {
            pointless_number = pointless_number % (ulong)gfviii.cnjjhw(3150);

            int hash = default(int);
            // Message is assigned here because out parameters must be set before any return; a
            // forwarding call overwrites it.
            Message = null;

            for (var state = gfviii.cnjjhw(70) ^ gfviii.cnjjhw(140); ; state = state ^ gfviii.cnjjhw(140))
            {
                // Case k matches a state of 109 + k, so case 3 is state 112.
                switch (state - 109)
                {
                    case 0:
                        // Forwarding passes the reduced value, so gfvhah reduces it again with its
                        // own divisor.
                        if (pointless_number >= (ulong)gfviii.cnjjhw(3151))
                            return gfvhah<b>.Loop(pointless_number, Key, Product, AssemblyBeingLicensed, out Message);
                        state = 27;
                        continue;
                    case 1:
                        if (pointless_number % (ulong)gfviii.cnjjhw(2912) >= (ulong)gfviii.cnjjhw(27)) break;
                        state = 5;
                        continue;
                    case 2:
                        state = 26;
                        continue;
                    case 3:
                        pointless_number = pointless_number ^ (ulong)gfviii.cnjjhw(3152);
                        break;
                    default:
                        state = gfviii.cnjjhw(70);
                        continue;
                }
                break;
            }
            // The divisor here is cnjjhw(27), the same table entry the remainder test above
            // compares against.
            ulong remainder = pointless_number % (ulong)gfviii.cnjjhw(27);

            for (var state = gfviii.cnjjhw(6) ^ gfviii.cnjjhw(208); ; state = state ^ gfviii.cnjjhw(208))
            {
                switch (state)
                {
                    case 104:
                        // The remainder is first formatted with a table-supplied format string,
                        // and the hash is taken of that text.
                        hash = remainder.ToString(gfviil.cnjjig("NE", 61273)).GetHashCode();
                        state = 5;
                        continue;
                    case 105:
                        if (Enumerable.Count(Enumerable.ToArray(hash.ToString() + gfviil.cnjjig("DI", 60353))) >= gfviii.cnjjhw(5))
                            break;
                        state = 7;
                        continue;
                    case 106:
                        state = gfviii.cnjjhw(9);
                        continue;
                    case 107:
                        Message = string.Format(gfviil.cnjjig("SC", 63222), pointless_number);
                        state = 0;
                        continue;
                    case 108:
                        return gfviii.cnjjhw(1) != 0;
                    default:
                        state = gfviii.cnjjhw(6);
                        continue;
                }
                break;
            }

            // Reached when the second loop ends through break, so the result is gfvhah's.
            return gfvhah<b>.Loop(pointless_number, Key, Product, AssemblyBeingLicensed, out Message);
        }
    }
}
