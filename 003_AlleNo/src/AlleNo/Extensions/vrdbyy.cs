/*
 * Reduces the seed, filters it by a threshold, and either runs a switch-based state loop or
 * forwards immediately to vrdbyz.rtxdyb. Inside the loop, state picks which outer case runs, and
 * selector picks the step inside the case that dispatches on it. The only ways out are a return of
 * whether vrdcck.jwfyce(0) is nonzero and a call to vrdbyz.rtxdyb. That call receives the possibly
 * XORed seed together with text and context unchanged.
 */
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class vrdbyy
    {
        internal static bool fshyve(ulong seed, string text, vrdcao context)
        {
            string digits = default(string);
            // After this line seed is below the jwfyce(1032) divisor, and the threshold test that
            // follows uses that reduced value.
            seed %= (ulong)vrdcck.jwfyce(1032);
            if ((decimal)seed < vrdcck.jwfyce(885))
            {
                if (seed % (ulong)vrdcck.jwfyce(495) < (ulong)vrdcck.jwfyce(1006))
                {
                    seed ^= (ulong)vrdcck.jwfyce(1033);
                }
                ulong remainder = seed % (ulong)vrdcck.jwfyce(1034);
                int selector = vrdcck.jwfyce(5);
                // The literal -11 is never matched as it stands. It is first XORed with the mask
                // at the top of the loop.
                int state = -11;
                while (true)
                {
                    state ^= vrdcck.jwfyce(965);
                    switch (state)
                    {
                        case -116:
                            state = -10;
                            continue;
                        case -115:
                            switch (selector)
                            {
                                case 117:
                                    digits = remainder.ToString(vrdccj.jwfycb(21413));
                                    selector = 1;
                                    break;
                                case 118:
                                    if (string.Concat(digits, vrdccj.jwfycb(21419)).Length >= vrdcck.jwfyce(6))
                                    {
                                        return vrdbyz.rtxdyb(seed, text, context);
                                    }
                                    // The string was too short, so selector moves to a jwfyce
                                    // value and, after the XOR below, to another step.
                                    selector = vrdcck.jwfyce(42);
                                    break;
                                case 119:
                                    selector = 0;
                                    break;
                                case 120:
                                    return vrdcck.jwfyce(0) != 0;
                                default:
                                    state = -12;
                                    continue;
                            }
                            selector ^= vrdcck.jwfyce(1093);
                            state = vrdcbt.wugriu(80);
                            continue;
                        case -114:
                            selector = vrdcck.jwfyce(5);
                            state = -11;
                            continue;
                        case -113:
                            selector ^= vrdcck.jwfyce(1093);
                            state = vrdcbt.wugriu(80);
                            continue;
                        default:
                            state = vrdcbt.wugriu(80);
                            continue;
                    }
                }
            }
            return vrdbyz.rtxdyb(seed, text, context);
        }
    }
}
