/*
 * Takes the seed left by vrdbyu.llhorr and reduces it modulo another vrdcck.jwfyce value. If the
 * result lands below a threshold, it may XOR the seed and then runs a state loop. The loop can
 * only leave by returning whether vrdcck.jwfyce(0) is nonzero or by calling vrdbyw.ippxjr. Seeds
 * at or above the threshold skip the loop and go to vrdbyw.ippxjr directly. text and context pass
 * through unread.
 */
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class vrdbyv
    {
        internal static bool bhwqmw(ulong seed, string text, vrdcao context)
        {
            string digits = default(string);
            seed %= (ulong)vrdcck.jwfyce(1017);
            if ((decimal)seed < vrdcck.jwfyce(54))
            {
                // Whether the XOR happens depends on the reduced seed's remainder by jwfyce(1018),
                // not on the seed as a whole. The altered seed is what later steps and the next
                // method receive.
                if (seed % (ulong)vrdcck.jwfyce(1018) < (ulong)vrdcck.jwfyce(1019))
                {
                    seed ^= (ulong)vrdcck.jwfyce(1020);
                }
                ulong remainder = seed % (ulong)vrdcck.jwfyce(1021);
                int selector = vrdcbu.yqokyz(95);
                int state = 10;
                while (true)
                {
                    // state is XORed with the same mask at the top of every pass, so each value
                    // assigned before continue is turned here into the case label actually taken.
                    // XORing twice with one mask restores the original value.
                    state ^= vrdcck.jwfyce(584);
                    switch (state)
                    {
                        case 117:
                            state = 7;
                            continue;
                        case 118:
                            selector = vrdcbu.yqokyz(95);
                            state = 10;
                            continue;
                        case 119:
                            switch (selector)
                            {
                                case -124:
                                    if (string.Concat(digits, vrdccj.jwfycb(21068)).Length >= vrdcck.jwfyce(6))
                                    {
                                        return vrdbyw.ippxjr(seed, text, context);
                                    }
                                    selector = -16;
                                    break;
                                case -123:
                                    selector = -14;
                                    break;
                                case -122:
                                    digits = remainder.ToString(vrdccj.jwfycb(21027));
                                    selector = -13;
                                    break;
                                case -121:
                                    return vrdcck.jwfyce(0) != 0;
                                default:
                                    state = 4;
                                    continue;
                            }
                            selector ^= vrdcck.jwfyce(1093);
                            state = vrdcck.jwfyce(8);
                            continue;
                        case 120:
                            selector ^= vrdcck.jwfyce(1093);
                            state = vrdcck.jwfyce(8);
                            continue;
                        default:
                            state = vrdcck.jwfyce(8);
                            continue;
                    }
                }
            }
            return vrdbyw.ippxjr(seed, text, context);
        }
    }
}
