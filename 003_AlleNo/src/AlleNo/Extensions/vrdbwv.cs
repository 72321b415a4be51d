/*
 * Forwards a seed, key and context to vrdbww.mnpsdm, or ends without forwarding. The seed is
 * reduced modulo a vrdcck.jwfyce value. A first loop, starting from Position.gpqpnj(116) and XORed
 * with jwfyce(34), forwards on a size bound or exits with the seed kept or XORed. A second loop,
 * XORed with jwfyce(704), hashes the formatted remainder and forwards when a character count meets
 * the jwfyce(6) bound.
 */
using System.Linq;
using babe94ced753dd23;
using Babel.Licensing;

namespace AlleNo.Extensions;

internal static class vrdbwv
{
    internal static void coqrbn(ulong seed, string key, vrdcao context)
    {
        // Becomes the remainder's hash only when that case runs, and is 0 before.
        int hash = 0;
        seed %= (ulong)vrdcck.jwfyce(807);
        int ourState = IronXL.Drawing.Position.gpqpnj(116);

        while (true)
        {
            // Labels match the XORed state, and unmatched values reset it to the start value.
            ourState ^= vrdcck.jwfyce(34);
            switch (ourState)
            {
                case -112:
                    {
                        ourState = -28;
                        continue;
                    }
                case -111:
                    {
                        // Reaching this bound forwards immediately.
                        if (seed >= (ulong)vrdcck.jwfyce(808))
                        {
                            vrdbww.mnpsdm(seed, key, context);
                            return;
                        }
                        ourState = -26;
                        continue;
                    }
                case -110:
                    {
                        // Passing the remainder test exits with no seed XOR.
                        if (seed % (ulong)vrdcck.jwfyce(558) >= (ulong)vrdcck.jwfyce(8))
                        {
                            break;
                        }
                        ourState = -25;
                        continue;
                    }
                case -109:
                    {
                        // The seed changes here just before the loop ends.
                        seed ^= (ulong)vrdcck.jwfyce(809);
                    }
                    break;
                default:
                    {
                        ourState = IronXL.Drawing.Position.gpqpnj(116);
                        continue;
                    }
            }
            break;
        }

        // Depends on which exit the first loop took, because it uses the final seed.
        ulong remainder = seed % (ulong)vrdcck.jwfyce(810);
        int state = vrdcck.jwfyce(0);

        while (true)
        {
            state ^= vrdcck.jwfyce(704);
            switch (state)
            {
                case 120:
                    {
                        hash = remainder.ToString(vrdccj.jwfycb(21966)).GetHashCode();
                        state = 2;
                        continue;
                    }
                case 121:
                    {
                        state = 1;
                        continue;
                    }
                case 122:
                    {
                        // For example, hash 77 gives 2 characters, and with a four-character
                        // string the count is 6.
                        int length = Enumerable.Count(Enumerable.ToArray(hash.ToString() + vrdccj.jwfycb(21970)));
                        if (length >= vrdcck.jwfyce(6))
                        {
                            vrdbww.mnpsdm(seed, key, context);
                            return;
                        }
                        state = vrdcck.jwfyce(6);
                        continue;
                    }
                case 123:
                    {
                        // Returns without forwarding, which ends the chain.
                        return;
                    }
                default:
                    {
                        state = vrdcck.jwfyce(0);
                        continue;
                    }
            }
        }
    }
}
