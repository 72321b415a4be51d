/*
 * Forwards a seed, key and context to vrdbwr.ctcwtt, or returns without forwarding. The seed is
 * reduced by a modulo and then passes through two loops. Each loop XORs its state before
 * switching, and unknown values reset it. The first loop forwards on a size bound or ends after an
 * optional seed XOR. The second loop hashes a formatted remainder and forwards when a character
 * count is high enough.
 */
using babe94ced753dd23;
using System.Linq;

namespace AlleNo.Extensions;

internal static class vrdbwq
{
    internal static void pasxtq(ulong seed, string key, vrdcao context)
    {
        // Used by the length case, and it counts as "0" if that case runs before the hash is
        // assigned.
        int hash = 0;
        seed %= (ulong)vrdcck.jwfyce(787);
        int ourState = vrdcck.jwfyce(8);

        while (true)
        {
            // The effective case is the stored state combined with jwfyce(965).
            ourState ^= vrdcck.jwfyce(965);
            switch (ourState)
            {
                case 125:
                    {
                        // Breaking here ends the first loop with the seed as reduced, without an
                        // XOR.
                        if (seed % (ulong)vrdcck.jwfyce(789) >= (ulong)vrdcck.jwfyce(6))
                        {
                            break;
                        }
                        ourState = vrdcck.jwfyce(595);
                        continue;
                    }
                case 126:
                    {
                        ourState = 4;
                        continue;
                    }
                case 127:
                    {
                        // Forwards immediately when the reduced seed reaches this bound.
                        if (seed >= (ulong)vrdcck.jwfyce(788))
                        {
                            vrdbwr.ctcwtt(seed, key, context);
                            return;
                        }
                        ourState = 7;
                        continue;
                    }
                case 128:
                    {
                        // The seed XOR is followed by break, which exits the loop.
                        seed ^= (ulong)vrdcck.jwfyce(790);
                    }
                    break;
                default:
                    {
                        ourState = vrdcck.jwfyce(8);
                        continue;
                    }
            }
            break;
        }

        // Uses the seed after any XOR, so the hash depends on which path the first loop took.
        ulong remainder = seed % (ulong)vrdcck.jwfyce(224);
        int state = vrdcck.jwfyce(43);

        while (true)
        {
            state ^= vrdcck.jwfyce(1023);
            switch (state)
            {
                case 114:
                    {
                        hash = remainder.ToString(vrdccj.jwfycb(21812)).GetHashCode();
                        state = vrdcck.jwfyce(1);
                        continue;
                    }
                case 115:
                    {
                        state = 6;
                        continue;
                    }
                case 116:
                    {
                        // For example, a hash of -88 ("-88", 3 chars) with a two-character string
                        // counts 5.
                        int length = Enumerable.Count(Enumerable.ToArray(hash.ToString() + vrdccj.jwfycb(21818)));
                        if (length >= vrdcck.jwfyce(6))
                        {
                            vrdbwr.ctcwtt(seed, key, context);
                            return;
                        }
                        state = 0;
                        continue;
                    }
                case 117:
                    {
                        // No forwarding happens on this path.
                        return;
                    }
                default:
                    {
                        state = vrdcck.jwfyce(43);
                        continue;
                    }
            }
        }
    }
}
