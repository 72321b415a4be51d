/*
 * Fourth link of the void chain. vrahco reduces value by a table modulus, and its first loop draws
 * its start state from esascy.penxqe rather than the esasdq table. That loop can flag the value or
 * XOR it. Unless flagged, a second loop formats the remainder, hashes it and tests a string
 * length, with one branch returning early. Otherwise value, key and context go to esaruc.lcvfiw.
 */
#nullable enable
using System.Linq;

namespace AlleNo.Extensions;

internal static class esarub
{
    internal static void vrahco(ulong value, string? key, esasbr context)
    {
        int hash = 0;
        value %= (ulong)esasdq.repwcz(449);
        bool skip = false;
        // The case labels here are negative, so state is compared after the XOR with repwcz(931)
        // on each pass.
        int state = esascy.penxqe(11);
        while (true)
        {
            state ^= esasdq.repwcz(931);
            switch (state)
            {
                case -64:
                    if (value >= (ulong)esasdq.repwcz(450))
                    {
                        skip = true;
                        break;
                    }
                    state = -6;
                    continue;
                case -63:
                    // Breaking here ends the loop with value untouched; the other path continues
                    // toward the XOR case.
                    if (value % (ulong)esasdq.repwcz(451) >= (ulong)esasdq.repwcz(7))
                    {
                        break;
                    }
                    state = -8;
                    continue;
                case -62:
                    state = esascy.penxqe(17);
                    continue;
                case -61:
                    value ^= (ulong)esasdq.repwcz(452);
                    break;
                default:
                    state = esascy.penxqe(11);
                    continue;
            }
            break;
        }

        // When skip is true, value goes directly to the next link without hashing.
        if (!skip)
        {
            ulong remainder = value % (ulong)esasdq.repwcz(453);
            int step = esasdq.repwcz(1083);
            while (true)
            {
                step ^= esasdq.repwcz(1053);
                switch (step)
                {
                    case 63:
                        step = 2;
                        continue;
                    case 64:
                        // hash is still zero unless the formatting case ran earlier in this loop.
                        if ((hash.ToString() + esasdp.repwcw(30000)).ToArray().Count() >= esasdq.repwcz(6))
                        {
                            break;
                        }
                        step = 127;
                        continue;
                    case 65:
                        hash = remainder.ToString(esasdp.repwcw(30009)).GetHashCode();
                        step = 125;
                        continue;
                    case 66:
                        // Returning skips esaruc.lcvfiw.
                        return;
                    default:
                        step = esasdq.repwcz(1083);
                        continue;
                }
                break;
            }
        }

        // Passes the possibly XORed value to the fifth link.
        esaruc.lcvfiw(value, key, context);
    }
}
