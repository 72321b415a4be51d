/*
 * Forwards a seed, key and context to vrdbwu.wyfkfe, or ends the chain without forwarding. After a
 * modulo reduction, a first loop XORs its state with jwfyce(965) and either forwards on a size
 * bound or exits with the seed kept or XORed. A second loop XORs with jwfyce(1088), hashes the
 * formatted remainder, and forwards when the hash's characters plus an appended string reach the
 * bound.
 */
using System.Linq;
using babe94ced753dd23;
using Babel.Licensing;

namespace AlleNo.Extensions;

internal static class vrdbwt
{
    internal static void epierd(ulong seed, string key, vrdcao context)
    {
        // Used by the length case, and it is still 0 if that case runs before the hash is set.
        int hash = 0;
        seed %= (ulong)vrdcck.jwfyce(799);
        int ourState = vrdcck.jwfyce(32);

        while (true)
        {
            // Unmatched XOR results restart the loop from jwfyce(32).
            ourState ^= vrdcck.jwfyce(965);
            switch (ourState)
            {
                case 118:
                    {
                        // A remainder at or above the bound ends the loop without an XOR.
                        if (seed % (ulong)vrdcck.jwfyce(9) >= (ulong)vrdcck.jwfyce(4))
                        {
                            break;
                        }
                        ourState = 3;
                        continue;
                    }
                case 119:
                    {
                        // The reduced seed forwards immediately once it reaches this bound.
                        if (seed >= (ulong)vrdcck.jwfyce(800))
                        {
                            vrdbwu.wyfkfe(seed, key, context);
                            return;
                        }
                        ourState = 12;
                        continue;
                    }
                case 120:
                    {
                        ourState = 2;
                        continue;
                    }
                case 121:
                    {
                        // The last change to the seed, followed by the loop's exit.
                        seed ^= (ulong)vrdcck.jwfyce(801);
                    }
                    break;
                default:
                    {
                        ourState = vrdcck.jwfyce(32);
                        continue;
                    }
            }
            break;
        }

        // Derived from the final seed value.
        ulong remainder = seed % (ulong)vrdcck.jwfyce(802);
        int state = vrdcbt.wugriu(83);

        // This loop has no break and leaves only by return.
        while (true)
        {
            state ^= vrdcck.jwfyce(1088);
            switch (state)
            {
                case -114:
                    {
                        hash = remainder.ToString(vrdccj.jwfycb(21998)).GetHashCode();
                        state = vrdcbt.wugriu(85);
                        continue;
                    }
                case -113:
                    {
                        // For example, hash 98765 gives 5 characters, and a one-character string
                        // brings the count to 6.
                        int length = Enumerable.Count(Enumerable.ToArray(hash.ToString() + vrdccj.jwfycb(21996)));
                        if (length >= vrdcck.jwfyce(6))
                        {
                            vrdbwu.wyfkfe(seed, key, context);
                            return;
                        }
                        state = -30;
                        continue;
                    }
                case -112:
                    {
                        state = -29;
                        continue;
                    }
                case -111:
                    {
                        // Ends without forwarding.
                        return;
                    }
                default:
                    {
                        state = vrdcbt.wugriu(83);
                        continue;
                    }
            }
        }
    }
}
