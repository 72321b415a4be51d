/*
 * Forwards a seed, key and context to vrdbwt.epierd, or returns early. The seed is first reduced
 * with a modulo. A first state loop, XORed each pass with jwfyce(1090), forwards when the seed is
 * large, or ends with the seed kept or XORed with a constant. A second state loop hashes the
 * formatted remainder and forwards only if a character count meets a bound taken from jwfyce(6).
 */
using System.Linq;
using babe94ced753dd23;
using Babel.Licensing;

namespace AlleNo.Extensions;

internal static class vrdbws
{
    internal static void kfyuqh(ulong seed, string key, vrdcao context)
    {
        // Starts at 0 and is replaced only by the hashing case.
        int hash = 0;
        seed %= (ulong)vrdcck.jwfyce(795);
        int ourState = vrdccq.jwfydh(91);

        while (true)
        {
            // Case labels match the state after this XOR, not the stored value.
            ourState ^= vrdcck.jwfyce(1090);
            switch (ourState)
            {
                case -126:
                    {
                        ourState = vrdcbt.wugriu(75);
                        continue;
                    }
                case -125:
                    {
                        // Meeting the bound exits the loop with the seed left as reduced.
                        if (seed % (ulong)vrdcck.jwfyce(186) >= (ulong)vrdcck.jwfyce(7))
                        {
                            break;
                        }
                        ourState = -7;
                        continue;
                    }
                case -124:
                    {
                        // Forwards at once when the reduced seed reaches this bound.
                        if (seed >= (ulong)vrdcck.jwfyce(796))
                        {
                            vrdbwt.epierd(seed, key, context);
                            return;
                        }
                        ourState = -1;
                        continue;
                    }
                case -123:
                    {
                        // The seed is XORed, and the break below ends the loop.
                        seed ^= (ulong)vrdcck.jwfyce(797);
                    }
                    break;
                default:
                    {
                        ourState = vrdccq.jwfydh(91);
                        continue;
                    }
            }
            break;
        }

        // The remainder reflects any XOR applied in the first loop.
        ulong remainder = seed % (ulong)vrdcck.jwfyce(798);
        int state = vrdcbt.wugriu(75);

        while (true)
        {
            state ^= vrdcck.jwfyce(1023);
            switch (state)
            {
                case -119:
                    {
                        state = -4;
                        continue;
                    }
                case -118:
                    {
                        // For example, a hash of -1 ("-1", 2 chars) with a four-character string
                        // counts 6.
                        int length = Enumerable.Count(Enumerable.ToArray(hash.ToString() + vrdccj.jwfycb(21784)));
                        if (length >= vrdcck.jwfyce(6))
                        {
                            vrdbwt.epierd(seed, key, context);
                            return;
                        }
                        state = -7;
                        continue;
                    }
                case -117:
                    {
                        hash = remainder.ToString(vrdccj.jwfycb(21987)).GetHashCode();
                        state = vrdcbt.wugriu(74);
                        continue;
                    }
                case -116:
                    {
                        // Returns without forwarding, which ends this chain.
                        return;
                    }
                default:
                    {
                        state = vrdcbt.wugriu(75);
                        continue;
                    }
            }
        }
    }
}
