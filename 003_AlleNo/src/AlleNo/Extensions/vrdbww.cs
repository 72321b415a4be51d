/*
 * Forwards a seed, key and context to vrdbwx.hjdqxz, or stops early. After the seed is reduced
 * with a modulo, a first loop XORs its state with jwfyce(837) and either forwards on a size bound
 * or ends with the seed kept or XORed. A second loop, XORed with jwfyce(558), hashes the formatted
 * remainder and forwards only when the hash characters plus an appended string reach the bound.
 */
using System.Linq;
using babe94ced753dd23;
using Babel.Licensing;

namespace AlleNo.Extensions;

internal static class vrdbww
{
    internal static void mnpsdm(ulong seed, string key, vrdcao context)
    {
        // Stays 0 unless the hashing case runs before the length case.
        int hash = 0;
        seed %= (ulong)vrdcck.jwfyce(811);
        int ourState = vrdcck.jwfyce(8);

        while (true)
        {
            // Each pass combines the state with jwfyce(837) before matching.
            ourState ^= vrdcck.jwfyce(837);
            switch (ourState)
            {
                case 115:
                    {
                        // A reduced seed at or above this bound forwards at once.
                        if (seed >= (ulong)vrdcck.jwfyce(623))
                        {
                            vrdbwx.hjdqxz(seed, key, context);
                            return;
                        }
                        ourState = 2;
                        continue;
                    }
                case 116:
                    {
                        // A remainder at or above this bound ends the loop without changing the
                        // seed.
                        if (seed % (ulong)vrdcck.jwfyce(812) >= (ulong)vrdcck.jwfyce(5))
                        {
                            break;
                        }
                        ourState = 0;
                        continue;
                    }
                case 117:
                    {
                        ourState = 3;
                        continue;
                    }
                case 118:
                    {
                        // The seed XOR is the final change before the loop exits.
                        seed ^= (ulong)vrdcck.jwfyce(813);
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

        // Uses the seed as the first loop left it.
        ulong remainder = seed % (ulong)vrdcck.jwfyce(814);
        int state = vrdcck.jwfyce(36);

        // No case breaks out, so only a return ends this loop.
        while (true)
        {
            state ^= vrdcck.jwfyce(558);
            switch (state)
            {
                case 122:
                    {
                        hash = remainder.ToString(vrdccj.jwfycb(21980)).GetHashCode();
                        state = 13;
                        continue;
                    }
                case 123:
                    {
                        state = vrdcck.jwfyce(33);
                        continue;
                    }
                case 124:
                    {
                        // For example, hash -900 ("-900", 4 chars) with a two-character string
                        // counts 6.
                        int length = Enumerable.Count(Enumerable.ToArray(hash.ToString() + vrdccj.jwfycb(21920)));
                        if (length >= vrdcck.jwfyce(6))
                        {
                            vrdbwx.hjdqxz(seed, key, context);
                            return;
                        }
                        state = 12;
                        continue;
                    }
                case 125:
                    {
                        // Ends without forwarding.
                        return;
                    }
                default:
                    {
                        state = vrdcck.jwfyce(36);
                        continue;
                    }
            }
        }
    }
}
