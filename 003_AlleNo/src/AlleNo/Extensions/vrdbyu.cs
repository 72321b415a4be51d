/*
 * Reduces the seed modulo a value from vrdcck.jwfyce. When the reduced seed falls under a
 * threshold, it runs a switch-driven loop whose only exits return whether vrdcck.jwfyce(0) is
 * nonzero or hand off to vrdbyv.bhwqmw. Any other seed goes straight to vrdbyv.bhwqmw. The text
 * and context arguments are never read here. They travel unchanged down a chain of similar methods
 * in vrdbyv, vrdbyw and onward, each of which receives the seed as the previous method left it.
 */
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class vrdbyu
    {
        internal static bool llhorr(ulong seed, string text, vrdcao context)
        {
            string digits = default(string);
            // Leaves seed between zero and one less than the divisor, for example 123 with a
            // divisor of 10 becomes 3. A zero divisor would throw DivideByZeroException.
            seed %= (ulong)vrdcck.jwfyce(1012);
            // The decimal conversion compares the full ulong against the int threshold exactly,
            // with no wrap or sign change.
            if ((decimal)seed < vrdcck.jwfyce(124))
            {
                if (seed % (ulong)vrdcck.jwfyce(1013) < (ulong)vrdcck.jwfyce(1014))
                {
                    seed ^= (ulong)vrdcck.jwfyce(1015);
                }
                // remainder only feeds the digits string built inside the loop. The seed passed
                // onward is the value before this remainder is taken.
                ulong remainder = seed % (ulong)vrdcck.jwfyce(1016);
                int selector = vrdccq.jwfydh(91);
                int state = 12;
                while (true)
                {
                    state ^= vrdcck.jwfyce(584);
                    switch (state)
                    {
                        case 123:
                            switch (selector)
                            {
                                case -116:
                                    if (string.Concat(digits, vrdccj.jwfycb(21095)).Length >= vrdcck.jwfyce(6))
                                    {
                                        return vrdbyv.bhwqmw(seed, text, context);
                                    }
                                    selector = IronXL.Drawing.Position.gpqpnj(112);
                                    break;
                                case -115:
                                    selector = -5;
                                    break;
                                case -114:
                                    digits = remainder.ToString(vrdccj.jwfycb(21114));
                                    selector = -6;
                                    break;
                                case -113:
                                    return vrdcck.jwfyce(0) != 0;
                                default:
                                    state = 14;
                                    continue;
                            }
                            selector ^= vrdcck.jwfyce(837);
                            state = vrdcck.jwfyce(37);
                            continue;
                        case 124:
                            selector = vrdccq.jwfydh(91);
                            state = 12;
                            continue;
                        case 125:
                            state = vrdcck.jwfyce(42);
                            continue;
                        case 126:
                            selector ^= vrdcck.jwfyce(837);
                            state = vrdcck.jwfyce(37);
                            continue;
                        default:
                            state = vrdcck.jwfyce(37);
                            continue;
                    }
                }
            }
            return vrdbyv.bhwqmw(seed, text, context);
        }
    }
}
