/*
 * Called from vrdbyw.ippxjr and forwarding to vrdbyy.fshyve, this method narrows the seed with a
 * modulus. Only seeds below a jwfyce threshold enter the state loop; the rest skip it. Inside the
 * loop, the inner switch on selector reaches one of two exits. It either returns whether
 * vrdcck.jwfyce(0) is nonzero or calls vrdbyy.fshyve once the concatenated digits string is long
 * enough.
 */
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class vrdbyx
    {
        internal static bool crcynu(ulong seed, string text, vrdcao context)
        {
            string digits = default(string);
            seed %= (ulong)vrdcck.jwfyce(1028);
            if ((decimal)seed < vrdcck.jwfyce(516))
            {
                if (seed % (ulong)vrdcck.jwfyce(1029) < (ulong)vrdcck.jwfyce(505))
                {
                    seed ^= (ulong)vrdcck.jwfyce(1030);
                }
                ulong remainder = seed % (ulong)vrdcck.jwfyce(1031);
                // selector only matches a step once it equals 113, 114, 115 or 116. Any other
                // value falls to default, which moves state instead of selector.
                int selector = vrdcck.jwfyce(37);
                int state = vrdccq.jwfydh(88);
                while (true)
                {
                    state ^= vrdcck.jwfyce(1093);
                    switch (state)
                    {
                        case -124:
                            state = -13;
                            continue;
                        case -123:
                            selector = vrdcck.jwfyce(37);
                            state = vrdccq.jwfydh(88);
                            continue;
                        case -122:
                            switch (selector)
                            {
                                case 113:
                                    selector = vrdcck.jwfyce(36);
                                    break;
                                case 114:
                                    if (string.Concat(digits, vrdccj.jwfycb(21502)).Length >= vrdcck.jwfyce(6))
                                    {
                                        return vrdbyy.fshyve(seed, text, context);
                                    }
                                    selector = 14;
                                    break;
                                case 115:
                                    digits = remainder.ToString(vrdccj.jwfycb(21458));
                                    selector = 8;
                                    break;
                                case 116:
                                    return vrdcck.jwfyce(0) != 0;
                                default:
                                    state = -14;
                                    continue;
                            }
                            // After a handled step, selector is XORed with one mask and state is
                            // reset to the same vrdcbu value. The next pass therefore goes back
                            // through the state decode before selector is tested again.
                            selector ^= vrdcck.jwfyce(965);
                            state = vrdcbu.yqokyz(95);
                            continue;
                        case -121:
                            selector ^= vrdcck.jwfyce(965);
                            state = vrdcbu.yqokyz(95);
                            continue;
                        default:
                            state = vrdcbu.yqokyz(95);
                            continue;
                    }
                }
            }
            return vrdbyy.fshyve(seed, text, context);
        }
    }
}
