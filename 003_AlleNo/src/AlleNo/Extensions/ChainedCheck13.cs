/*
 * Last of the thirteen linked checks. Its hand-off goes out of the chain, to vrdbvw.wjixhf, with
 * the same seed, key, context and out message. Check reduces seed and runs a first XOR-dispatched
 * loop that can forward, stop, or XOR seed and stop. A second loop derives bucket, a string hash
 * and message, then forwards or returns a boolean from a looked-up constant.
 */
using System;
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class ChainedCheck13
    {
        internal static bool Check(ulong seed, string key, vrdcao context, out string message)
        {
            message = null;
            int hash = default;
            // seed stays below this divisor until case -120 XORs it.
            seed %= (ulong)vrdcck.jwfyce(710);
            int state = vrdccq.jwfydh(88);
            bool ready = false;
            while (!ready)
            {
                // The entry value from vrdccq.jwfydh(88), XORed with the 1093 mask lookup, selects
                // the first case; a default pass restores that value.
                switch (state ^= vrdcck.jwfyce(1093))
                {
                    case -123:
                        // The remainder here uses lookups 111 and 33, which lie outside the 653 to
                        // 712 range used by the other divisors in the chain.
                        if (seed % (ulong)vrdcck.jwfyce(111) >= (ulong)vrdcck.jwfyce(33))
                        {
                            ready = true;
                            break;
                        }
                        state = vrdcbt.wugriu(74);
                        break;
                    case -122:
                        state = -15;
                        break;
                    case -121:
                        if (seed >= (ulong)vrdcck.jwfyce(711))
                        {
                            // The call leaves the ChainedCheck classes here, so whatever
                            // vrdbvw.wjixhf returns in message and as its result goes straight
                            // back up the chain.
                            return vrdbvw.wjixhf(seed, key, context, out message);
                        }
                        state = -14;
                        break;
                    case -120:
                        seed ^= (ulong)vrdcck.jwfyce(712);
                        ready = true;
                        break;
                    default:
                        state = vrdccq.jwfydh(88);
                        break;
                }
            }

            // bucket uses the divisor lookup 639, and only its formatted text affects the hash.
            ulong bucket = seed % (ulong)vrdcck.jwfyce(639);
            state = vrdcck.jwfyce(45);
            while (true)
            {
                switch (state ^= vrdcck.jwfyce(584))
                {
                    case 123:
                        state = 9;
                        break;
                    case 124:
                        hash = bucket.ToString(vrdccj.jwfycb(18873)).GetHashCode();
                        state = 12;
                        break;
                    case 125:
                        message = string.Format(vrdccj.jwfycb(18879), seed);
                        state = vrdcck.jwfyce(32);
                        break;
                    case 126:
                        // A count at or above the threshold sends the current seed to
                        // vrdbvw.wjixhf instead of returning here.
                        if (string.Concat(hash.ToString(), vrdccj.jwfycb(18828)).ToArray().Count()
                            >= vrdcck.jwfyce(6))
                        {
                            return vrdbvw.wjixhf(seed, key, context, out message);
                        }
                        state = 15;
                        break;
                    case 127:
                        message.Substring(vrdcck.jwfyce(0), message.Length - vrdcck.jwfyce(1));
                        state = 242;
                        break;
                    case 128:
                        // The final boolean of the chain, when no hand-off happened, comes only
                        // from this constant.
                        return vrdcck.jwfyce(0) != 0;
                    default:
                        state = vrdcck.jwfyce(45);
                        break;
                }
            }
        }
    }
}
