/*
 * Sits between vrdbyy.fshyve and vrdbza.amoocr. The seed is taken modulo one jwfyce value and
 * compared to a second. For small enough seeds it may be XORed before a remainder is formatted
 * into digits inside a state loop. Control leaves only by returning whether vrdcck.jwfyce(0) is
 * nonzero or by calling vrdbza.amoocr. Seeds that fail the threshold call vrdbza.amoocr at once.
 */
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class vrdbyz
    {
        internal static bool rtxdyb(ulong seed, string text, vrdcao context)
        {
            string digits = default(string);
            seed %= (ulong)vrdcck.jwfyce(1035);
            if ((decimal)seed < vrdcck.jwfyce(1036))
            {
                // The inner test uses the reduced seed's remainder by jwfyce(17). For example,
                // with a divisor of 5 and a bound of 2, seeds 0, 1, 5 and 6 would be XORed while
                // 2, 3 and 4 would not.
                if (seed % (ulong)vrdcck.jwfyce(17) < (ulong)vrdcck.jwfyce(545))
                {
                    seed ^= (ulong)vrdcck.jwfyce(1037);
                }
                ulong remainder = seed % (ulong)vrdcck.jwfyce(1038);
                int selector = vrdcbu.yqokyz(90);
                int state = vrdcbt.wugriu(79);
                while (true)
                {
                    state ^= vrdcck.jwfyce(558);
                    switch (state)
                    {
                        case -126:
                            state = -13;
                            continue;
                        // This is the only outer case that dispatches on selector. The other cases
                        // either restart, move state or XOR selector without running a step.
                        case -125:
                            switch (selector)
                            {
                                case -120:
                                    digits = remainder.ToString(vrdccj.jwfycb(21395));
                                    selector = -12;
                                    break;
                                case -119:
                                    selector = -9;
                                    break;
                                case -118:
                                    // Meeting the length bound forwards the seed as reduced above,
                                    // not the remainder or digits.
                                    if (string.Concat(digits, vrdccj.jwfycb(21393)).Length >= vrdcck.jwfyce(6))
                                    {
                                        return vrdbza.amoocr(seed, text, context);
                                    }
                                    selector = vrdcbu.yqokyz(89);
                                    break;
                                case -117:
                                    return vrdcck.jwfyce(0) != 0;
                                default:
                                    state = -11;
                                    continue;
                            }
                            selector ^= vrdcck.jwfyce(517);
                            state = vrdccq.jwfydh(84);
                            continue;
                        case -124:
                            selector = vrdcbu.yqokyz(90);
                            state = vrdcbt.wugriu(79);
                            continue;
                        case -123:
                            selector ^= vrdcck.jwfyce(517);
                            state = vrdccq.jwfydh(84);
                            continue;
                        default:
                            state = vrdccq.jwfydh(84);
                            continue;
                    }
                }
            }
            return vrdbza.amoocr(seed, text, context);
        }
    }
}
