/*
 * Hands on to vrdbzc.njvxyc after bounding the seed with a modulus and testing it against a
 * threshold. Below the threshold, the seed may be XORed and its remainder is formatted within a
 * state loop. At or above it, the method forwards at once. The loop has exactly two exits: a
 * return of whether vrdcck.jwfyce(0) is nonzero, and the call to vrdbzc.njvxyc.
 */
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class vrdbzb
    {
        internal static bool tmoulp(ulong seed, string text, vrdcao context)
        {
            string digits = default(string);
            seed %= (ulong)vrdcck.jwfyce(1044);
            if ((decimal)seed < vrdcck.jwfyce(501))
            {
                if (seed % (ulong)vrdcck.jwfyce(1045) < (ulong)vrdcck.jwfyce(1024))
                {
                    seed ^= (ulong)vrdcck.jwfyce(1046);
                }
                ulong remainder = seed % (ulong)vrdcck.jwfyce(1047);
                int selector = vrdcck.jwfyce(37);
                // state starts from the literal -24 and selector from vrdcck.jwfyce(37), and the
                // restart case sets the same pair again.
                int state = -24;
                while (true)
                {
                    state ^= vrdcck.jwfyce(704);
                    switch (state)
                    {
                        case -115:
                            switch (selector)
                            {
                                case 125:
                                    if (string.Concat(digits, vrdccj.jwfycb(21025)).Length >= vrdcck.jwfyce(6))
                                    {
                                        return vrdbzc.njvxyc(seed, text, context);
                                    }
                                    // selector is set to 247 here and then XORed with the
                                    // jwfyce(1093) mask, so the step it reaches next depends on
                                    // that mask value.
                                    selector = 247;
                                    break;
                                case 126:
                                    digits = remainder.ToString(vrdccj.jwfycb(21047));
                                    selector = 10;
                                    break;
                                case 127:
                                    selector = vrdcck.jwfyce(18);
                                    break;
                                case 128:
                                    return vrdcck.jwfyce(0) != 0;
                                // Any selector other than 125 to 128 changes state to -10 instead
                                // and leaves selector as it was.
                                default:
                                    state = -10;
                                    continue;
                            }
                            selector ^= vrdcck.jwfyce(1093);
                            state = vrdcbu.yqokyz(89);
                            continue;
                        case -114:
                            selector = vrdcck.jwfyce(37);
                            state = -24;
                            continue;
                        case -113:
                            state = vrdcbt.wugriu(80);
                            continue;
                        case -112:
                            selector ^= vrdcck.jwfyce(1093);
                            state = vrdcbu.yqokyz(89);
                            continue;
                        default:
                            state = vrdcbu.yqokyz(89);
                            continue;
                    }
                }
            }
            return vrdbzc.njvxyc(seed, text, context);
        }
    }
}
