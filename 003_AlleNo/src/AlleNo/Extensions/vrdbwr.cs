/*
 * Passes a seed, key and context on to vrdbws.kfyuqh, or stops the chain here. The seed is reduced
 * modulo a vrdcck.jwfyce value. A first loop, whose state comes from Position.gpqpnj and is XORed
 * with jwfyce(1093), forwards at once or ends with the seed kept or XORed. A second loop builds a
 * hash from the formatted remainder and forwards only when the hash digits plus an appended string
 * reach a count.
 */
using System.Linq;
using babe94ced753dd23;
using Babel.Licensing;
using IronXL.Drawing;

namespace AlleNo.Extensions;

internal static class vrdbwr
{
    internal static void ctcwtt(ulong seed, string key, vrdcao context)
    {
        // Holds the remainder's hash after that case runs, and 0 otherwise.
        int hash = 0;
        seed %= (ulong)vrdcck.jwfyce(791);
        int ourState = Position.gpqpnj(112);

        while (true)
        {
            // Each pass XORs the state with jwfyce(1093), and an unmatched result resets it to the
            // start value.
            ourState ^= vrdcck.jwfyce(1093);
            switch (ourState)
            {
                case -114:
                    {
                        // A large enough reduced seed forwards immediately and skips the rest.
                        if (seed >= (ulong)vrdcck.jwfyce(792))
                        {
                            vrdbws.kfyuqh(seed, key, context);
                            return;
                        }
                        ourState = -25;
                        continue;
                    }
                case -113:
                    {
                        ourState = -8;
                        continue;
                    }
                case -112:
                    {
                        // Passing this remainder test ends the loop without changing the seed.
                        if (seed % (ulong)vrdcck.jwfyce(793) >= (ulong)vrdcck.jwfyce(37))
                        {
                            break;
                        }
                        ourState = Position.gpqpnj(109);
                        continue;
                    }
                case -111:
                    {
                        // The only place the seed changes before the loop exits.
                        seed ^= (ulong)vrdcck.jwfyce(794);
                    }
                    break;
                default:
                    {
                        ourState = Position.gpqpnj(112);
                        continue;
                    }
            }
            break;
        }

        // Computed from the seed as the first loop left it.
        ulong remainder = seed % (ulong)vrdcck.jwfyce(691);
        int state = vrdcbt.wugriu(81);

        // This loop never breaks and ends only through return.
        while (true)
        {
            state ^= vrdcck.jwfyce(992);
            switch (state)
            {
                case -112:
                    {
                        state = Position.gpqpnj(106);
                        continue;
                    }
                case -111:
                    {
                        hash = remainder.ToString(vrdccj.jwfycb(21770)).GetHashCode();
                        state = -30;
                        continue;
                    }
                case -110:
                    {
                        // For example, hash 1234 gives 4 characters, plus a two-character string,
                        // for a total of 6.
                        int length = Enumerable.Count(Enumerable.ToArray(hash.ToString() + vrdccj.jwfycb(21768)));
                        if (length >= vrdcck.jwfyce(6))
                        {
                            vrdbws.kfyuqh(seed, key, context);
                            return;
                        }
                        state = -29;
                        continue;
                    }
                case -109:
                    {
                        // Ends without calling vrdbws, so the chain stops here.
                        return;
                    }
                default:
                    {
                        state = vrdcbt.wugriu(81);
                        continue;
                    }
            }
        }
    }
}
