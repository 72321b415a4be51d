/*
 * Hands a seed, key and context to vrdbwq.pasxtq, or returns early. After a modulo reduction, the
 * first loop, whose state is XORed with jwfyce(1091), may forward immediately, keep the seed, or
 * XOR it. The second loop, whose state is XORed with jwfyce(558), hashes the formatted remainder
 * and compares a character count to a bound. The method is void, so only the call into the next
 * step carries work onward.
 */
using System.Linq;
using babe94ced753dd23;
using Babel.Licensing;
using IronXL.Drawing;

namespace AlleNo.Extensions;

internal static class vrdbwp
{
    internal static void ewmbcp(ulong seed, string key, vrdcao context)
    {
        // Remains 0 unless the hashing case runs before the length check.
        int hash = 0;
        seed %= (ulong)vrdcck.jwfyce(784);
        int ourState = vrdcck.jwfyce(36);

        while (true)
        {
            // Labels are compared with the XORed state, and anything unmatched restarts from
            // jwfyce(36).
            ourState ^= vrdcck.jwfyce(1091);
            switch (ourState)
            {
                case 113:
                    {
                        // A remainder at or above the bound exits the loop with the seed
                        // unchanged.
                        if (seed % (ulong)vrdcck.jwfyce(628) >= (ulong)vrdcck.jwfyce(7))
                        {
                            break;
                        }
                        ourState = 13;
                        continue;
                    }
                case 114:
                    {
                        // Reaching this bound forwards at once and skips the hash step.
                        if (seed >= (ulong)vrdcck.jwfyce(785))
                        {
                            vrdbwq.pasxtq(seed, key, context);
                            return;
                        }
                        ourState = 8;
                        continue;
                    }
                case 115:
                    {
                        ourState = 10;
                        continue;
                    }
                case 116:
                    {
                        // The seed is XORed before the loop ends, and the remainder below uses
                        // this new value.
                        seed ^= (ulong)vrdcck.jwfyce(786);
                    }
                    break;
                default:
                    {
                        ourState = vrdcck.jwfyce(36);
                        continue;
                    }
            }
            break;
        }

        // Derived from the final seed, so changing either exit of the first loop changes this
        // value.
        ulong remainder = seed % (ulong)vrdcck.jwfyce(511);
        int state = vrdcbt.wugriu(85);

        while (true)
        {
            state ^= vrdcck.jwfyce(558);
            switch (state)
            {
                case -117:
                    {
                        // For example, hash 100 gives "100" (3 chars), and with a three-character
                        // string the count is 6.
                        int length = Enumerable.Count(Enumerable.ToArray(hash.ToString() + vrdccj.jwfycb(21793)));
                        if (length >= vrdcck.jwfyce(6))
                        {
                            vrdbwq.pasxtq(seed, key, context);
                            return;
                        }
                        state = -1;
                        continue;
                    }
                case -116:
                    {
                        state = -3;
                        continue;
                    }
                case -115:
                    {
                        hash = remainder.ToString(vrdccj.jwfycb(21800)).GetHashCode();
                        state = -6;
                        continue;
                    }
                case -114:
                    {
                        // Returns without calling vrdbwq, which stops the chain.
                        return;
                    }
                default:
                    {
                        state = vrdcbt.wugriu(85);
                        continue;
                    }
            }
        }
    }
}
