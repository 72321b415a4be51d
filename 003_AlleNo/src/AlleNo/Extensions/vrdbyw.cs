/*
 * Repeats the reduce, threshold, optional XOR and state-loop pattern of vrdbyv.bhwqmw with its own
 * divisors, masks and start values. It ends either by returning whether vrdcck.jwfyce(0) is
 * nonzero or by calling vrdbyx.crcynu. Start values for selector and state come partly from helper
 * calls on vrdcbt and vrdccq, so the path through the loop depends on what those return. The seed
 * handed on is the reduced, possibly XORed value.
 */
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class vrdbyw
    {
        internal static bool ippxjr(ulong seed, string text, vrdcao context)
        {
            string digits = default(string);
            seed %= (ulong)vrdcck.jwfyce(1022);
            if ((decimal)seed < vrdcck.jwfyce(1023))
            {
                if (seed % (ulong)vrdcck.jwfyce(1024) < (ulong)vrdcck.jwfyce(1025))
                {
                    seed ^= (ulong)vrdcck.jwfyce(1026);
                }
                ulong remainder = seed % (ulong)vrdcck.jwfyce(1027);
                int selector = vrdcbt.wugriu(75);
                int state = -3;
                while (true)
                {
                    state ^= vrdcck.jwfyce(34);
                    switch (state)
                    {
                        case -122:
                            state = -14;
                            continue;
                        // Restores selector and state to their starting values, so the walk
                        // through the loop begins again.
                        case -121:
                            selector = vrdcbt.wugriu(75);
                            state = -3;
                            continue;
                        case -120:
                            switch (selector)
                            {
                                case -113:
                                    // remainder is formatted with a string from vrdccj.jwfycb.
                                    // This case is the only one that assigns digits.
                                    digits = remainder.ToString(vrdccj.jwfycb(21045));
                                    selector = IronXL.Drawing.Position.gpqpnj(106);
                                    break;
                                case -112:
                                    selector = -31;
                                    break;
                                case -111:
                                    // If digits is still null here, string.Concat treats it as
                                    // empty. The length test then depends only on the length of
                                    // the jwfycb string.
                                    if (string.Concat(digits, vrdccj.jwfycb(21051)).Length >= vrdcck.jwfyce(6))
                                    {
                                        return vrdbyx.crcynu(seed, text, context);
                                    }
                                    selector = -29;
                                    break;
                                case -110:
                                    return vrdcck.jwfyce(0) != 0;
                                default:
                                    state = vrdccq.jwfydh(92);
                                    continue;
                            }
                            selector ^= vrdcck.jwfyce(558);
                            state = vrdcbt.wugriu(85);
                            continue;
                        case -119:
                            selector ^= vrdcck.jwfyce(558);
                            state = vrdcbt.wugriu(85);
                            continue;
                        default:
                            state = vrdcbt.wugriu(85);
                            continue;
                    }
                }
            }
            return vrdbyx.crcynu(seed, text, context);
        }
    }
}
