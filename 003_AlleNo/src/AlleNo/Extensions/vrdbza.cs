/*
 * Forwards to vrdbzb.tmoulp after the same sequence as its neighbours: modulus, threshold check,
 * conditional XOR, remainder, then a state loop. The loop's exits either return whether
 * vrdcck.jwfyce(0) is nonzero or forward to vrdbzb.tmoulp. Seeds at or above the threshold bypass
 * the loop entirely. Only seed is changed along the way, and text and context are forwarded as
 * received.
 */
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class vrdbza
    {
        internal static bool amoocr(ulong seed, string text, vrdcao context)
        {
            string digits = default(string);
            seed %= (ulong)vrdcck.jwfyce(1039);
            if ((decimal)seed < vrdcck.jwfyce(15))
            {
                if (seed % (ulong)vrdcck.jwfyce(1040) < (ulong)vrdcck.jwfyce(1041))
                {
                    seed ^= (ulong)vrdcck.jwfyce(1042);
                }
                ulong remainder = seed % (ulong)vrdcck.jwfyce(1043);
                int selector = vrdcbt.wugriu(74);
                // Both starting values come from helper calls on vrdcbt and vrdcbu. The restart
                // case assigns these same values again.
                int state = vrdcbu.yqokyz(90);
                while (true)
                {
                    // Every continue in the loop brings control back here, so an assignment to
                    // state only takes effect after this XOR.
                    state ^= vrdcck.jwfyce(992);
                    switch (state)
                    {
                        case -125:
                            switch (selector)
                            {
                                case -118:
                                    selector = -7;
                                    break;
                                case -117:
                                    if (string.Concat(digits, vrdccj.jwfycb(21112)).Length >= vrdcck.jwfyce(6))
                                    {
                                        return vrdbzb.tmoulp(seed, text, context);
                                    }
                                    selector = -2;
                                    break;
                                case -116:
                                    // digits holds the remainder text only after this step runs;
                                    // until then it is null.
                                    digits = remainder.ToString(vrdccj.jwfycb(21070));
                                    selector = -8;
                                    break;
                                case -115:
                                    return vrdcck.jwfyce(0) != 0;
                                default:
                                    state = -11;
                                    continue;
                            }
                            // This is the shared tail for the three steps that break out of the
                            // inner switch.
                            selector ^= vrdcck.jwfyce(1088);
                            state = vrdccq.jwfydh(92);
                            continue;
                        case -124:
                            state = -12;
                            continue;
                        case -123:
                            selector = vrdcbt.wugriu(74);
                            state = vrdcbu.yqokyz(90);
                            continue;
                        case -122:
                            selector ^= vrdcck.jwfyce(1088);
                            state = vrdccq.jwfydh(92);
                            continue;
                        default:
                            state = vrdccq.jwfydh(92);
                            continue;
                    }
                }
            }
            return vrdbzb.tmoulp(seed, text, context);
        }
    }
}
