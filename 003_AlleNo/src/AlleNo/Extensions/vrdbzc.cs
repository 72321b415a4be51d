/*
 * Runs just before vrdbzd.ievcvu in the chain of seed filters. It reduces seed by one jwfyce
 * divisor and checks it against another. Seeds that pass may be XORed before a state loop that can
 * return whether vrdcck.jwfyce(0) is nonzero or call vrdbzd.ievcvu. Seeds that fail the check call
 * vrdbzd.ievcvu directly, so that method sees the seed in whichever form this method left it.
 */
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class vrdbzc
    {
        internal static bool njvxyc(ulong seed, string text, vrdcao context)
        {
            string digits = default(string);
            seed %= (ulong)vrdcck.jwfyce(1048);
            if ((decimal)seed < vrdcck.jwfyce(1049))
            {
                // This test reads the reduced seed from the line above. The XOR happens before the
                // remainder is taken, so it also changes remainder and the digits text.
                if (seed % (ulong)vrdcck.jwfyce(757) < (ulong)vrdcck.jwfyce(1050))
                {
                    seed ^= (ulong)vrdcck.jwfyce(1051);
                }
                ulong remainder = seed % (ulong)vrdcck.jwfyce(1052);
                int selector = vrdccq.jwfydh(91);
                int state = vrdcbt.wugriu(85);
                while (true)
                {
                    state ^= vrdcck.jwfyce(1088);
                    switch (state)
                    {
                        case -116:
                            selector = vrdccq.jwfydh(91);
                            state = vrdcbt.wugriu(85);
                            continue;
                        case -115:
                            state = -2;
                            continue;
                        case -114:
                            switch (selector)
                            {
                                case -113:
                                    digits = remainder.ToString(vrdccj.jwfycb(21006));
                                    selector = -25;
                                    break;
                                case -112:
                                    // A selector of -112 ends the loop by forwarding, or, if the
                                    // concatenated text is short, moves selector to -27 before the
                                    // XOR.
                                    if (string.Concat(digits, vrdccj.jwfycb(21004)).Length >= vrdcck.jwfyce(6))
                                    {
                                        return vrdbzd.ievcvu(seed, text, context);
                                    }
                                    selector = -27;
                                    break;
                                case -111:
                                    selector = IronXL.Drawing.Position.gpqpnj(109);
                                    break;
                                case -110:
                                    return vrdcck.jwfyce(0) != 0;
                                // Unmatched selector values change state to -1 instead, steering
                                // the next pass through a different outer case.
                                default:
                                    state = -1;
                                    continue;
                            }
                            selector ^= vrdcck.jwfyce(1093);
                            state = vrdcbt.wugriu(83);
                            continue;
                        case -113:
                            selector ^= vrdcck.jwfyce(1093);
                            state = vrdcbt.wugriu(83);
                            continue;
                        default:
                            state = vrdcbt.wugriu(83);
                            continue;
                    }
                }
            }
            return vrdbzd.ievcvu(seed, text, context);
        }
    }
}
