/*
 * Forwards a seed, key and context to vrdbwo.gwwhdz, or returns without forwarding, depending on
 * two state loops. The seed is reduced by a modulo. The first loop can forward at once, leave the
 * seed alone, or XOR it with a constant. The second loop turns the resulting seed into a
 * remainder, a hash and a character count. Nothing is returned, so callers cannot see how the
 * chain ended.
 */
using babe94ced753dd23;
using Babel.Licensing;
using System.Linq;

namespace AlleNo.Extensions;

internal static class vrdbwn
{
    internal static void nmivdl(ulong seed, string key, vrdcao context)
    {
        // Stays 0 until the remainder case sets it. If the length case runs first, it counts the
        // single character of "0".
        int hash = 0;
        seed %= (ulong)vrdcck.jwfyce(777);
        int ourState = vrdcck.jwfyce(0);

        while (true)
        {
            // The label matched is the stored state XORed with jwfyce(837), and unmatched values
            // go back to the starting state.
            ourState ^= vrdcck.jwfyce(837);
            switch (ourState)
            {
                case 117:
                    {
                        if (seed % (ulong)vrdcck.jwfyce(276) >= (ulong)vrdcck.jwfyce(7))
                        {
                            break;
                        }
                        ourState = vrdcck.jwfyce(45);
                        continue;
                    }
                case 118:
                    {
                        // A reduced seed at or above this bound forwards immediately and skips the
                        // second loop.
                        if (seed >= (ulong)vrdcck.jwfyce(778))
                        {
                            vrdbwo.gwwhdz(seed, key, context);
                            return;
                        }
                        ourState = 3;
                        continue;
                    }
                case 119:
                    {
                        ourState = 1;
                        continue;
                    }
                case 120:
                    {
                        seed ^= (ulong)vrdcck.jwfyce(779);
                    }
                    break;
                default:
                    {
                        ourState = vrdcck.jwfyce(0);
                        continue;
                    }
            }
            // Only a break from the remainder test or from the seed XOR reaches this point.
            break;
        }

        // The remainder is taken after any XOR of the seed, so it depends on which exit the first
        // loop took.
        ulong remainder = seed % (ulong)vrdcck.jwfyce(780);
        int state = vrdcbu.yqokyz(89);

        while (true)
        {
            state ^= vrdcck.jwfyce(1092);
            switch (state)
            {
                case -122:
                    {
                        state = -5;
                        continue;
                    }
                case -121:
                    {
                        // Counts the hash digits plus the appended string's characters. For
                        // example, hash 42 with a three-character string gives 5.
                        int length = Enumerable.Count(Enumerable.ToArray(hash.ToString() + vrdccj.jwfycb(21884)));
                        if (length >= vrdcck.jwfyce(6))
                        {
                            vrdbwo.gwwhdz(seed, key, context);
                            return;
                        }
                        state = -12;
                        continue;
                    }
                case -120:
                    {
                        hash = remainder.ToString(vrdccj.jwfycb(21828)).GetHashCode();
                        state = vrdccq.jwfydh(94);
                        continue;
                    }
                case -119:
                    {
                        // Returns without calling the next step, which ends the chain.
                        return;
                    }
                default:
                    {
                        state = vrdcbu.yqokyz(89);
                        continue;
                    }
            }
        }
    }
}
