/*
 * Hands a seed, key and context to vrdbwv.coqrbn, or returns without forwarding. The seed is
 * reduced by a modulo. The first loop, whose state is XORed with jwfyce(34), can forward at once
 * or end with the seed unchanged or XORed. The second loop, whose state is XORed with
 * jwfyce(1092), hashes the formatted remainder and forwards if a character count meets the bound.
 */
using System.Linq;
using babe94ced753dd23;
using Babel.Licensing;

namespace AlleNo.Extensions;

internal static class vrdbwu
{
    internal static void wyfkfe(ulong seed, string key, vrdcao context)
    {
        // Holds 0 until the hashing case stores the remainder's hash.
        int hash = 0;
        seed %= (ulong)vrdcck.jwfyce(803);
        int ourState = vrdcck.jwfyce(42);

        while (true)
        {
            // The case chosen is the stored state combined with jwfyce(34).
            ourState ^= vrdcck.jwfyce(34);
            switch (ourState)
            {
                case 122:
                    {
                        ourState = vrdcck.jwfyce(45);
                        continue;
                    }
                case 123:
                    {
                        // A reduced seed at or above this bound forwards and returns at once.
                        if (seed >= (ulong)vrdcck.jwfyce(804))
                        {
                            vrdbwv.coqrbn(seed, key, context);
                            return;
                        }
                        ourState = 8;
                        continue;
                    }
                case 124:
                    {
                        // A remainder at or above the bound breaks out and leaves the seed
                        // unchanged.
                        if (seed % (ulong)vrdcck.jwfyce(341) >= (ulong)vrdcck.jwfyce(4))
                        {
                            break;
                        }
                        ourState = 9;
                        continue;
                    }
                case 125:
                    {
                        // XORs the seed, after which the loop ends.
                        seed ^= (ulong)vrdcck.jwfyce(805);
                    }
                    break;
                default:
                    {
                        ourState = vrdcck.jwfyce(42);
                        continue;
                    }
            }
            break;
        }

        // The remainder uses the seed after any XOR from the first loop.
        ulong remainder = seed % (ulong)vrdcck.jwfyce(806);
        int state = vrdcbt.wugriu(79);

        // The only exits from this loop are returns.
        while (true)
        {
            state ^= vrdcck.jwfyce(1092);
            switch (state)
            {
                case -119:
                    {
                        hash = remainder.ToString(vrdccj.jwfycb(22004)).GetHashCode();
                        state = -10;
                        continue;
                    }
                case -118:
                    {
                        state = vrdcbt.wugriu(80);
                        continue;
                    }
                case -117:
                    {
                        // For example, hash -4321 ("-4321", 5 chars) with a one-character string
                        // counts 6.
                        int length = Enumerable.Count(Enumerable.ToArray(hash.ToString() + vrdccj.jwfycb(22013)));
                        if (length >= vrdcck.jwfyce(6))
                        {
                            vrdbwv.coqrbn(seed, key, context);
                            return;
                        }
                        state = -15;
                        continue;
                    }
                case -116:
                    {
                        // Stops the chain without calling vrdbwv.
                        return;
                    }
                default:
                    {
                        state = vrdcbt.wugriu(79);
                        continue;
                    }
            }
        }
    }
}
