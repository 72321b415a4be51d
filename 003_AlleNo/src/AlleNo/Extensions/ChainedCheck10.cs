/*
 * Tenth check in the chain, which hands off to ChainedCheck11. Check reduces seed, then runs a
 * first XOR-driven switch loop that may forward the call, end, or XOR seed and end. A second loop
 * formats bucket for hashing, formats message from seed, and either forwards the call or returns a
 * boolean from a looked-up constant. key and context are only handed on.
 */
using System;
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class ChainedCheck10
    {
        internal static bool Check(ulong seed, string key, vrdcao context, out string message)
        {
            message = null;
            int hash = default;
            // If the lookup's int value is negative, the cast to ulong turns it into a very large
            // divisor, because the conversion is unchecked by default.
            seed %= (ulong)vrdcck.jwfyce(695);
            int state = vrdcbt.wugriu(83);
            bool ready = false;
            while (!ready)
            {
                // The entry value from vrdcbt.wugriu, XORed with the 1088 mask lookup, must land
                // on one of labels -114 to -111, or default resets it.
                switch (state ^= vrdcck.jwfyce(1088))
                {
                    case -114:
                        if (seed >= (ulong)vrdcck.jwfyce(696))
                        {
                            return ChainedCheck11.Check(seed, key, context, out message);
                        }
                        state = -29;
                        break;
                    case -113:
                        state = vrdcbt.wugriu(85);
                        break;
                    case -112:
                        // A remainder at or above the threshold ends the loop with seed unchanged.
                        if (seed % (ulong)vrdcck.jwfyce(697) >= (ulong)vrdcck.jwfyce(4))
                        {
                            ready = true;
                            break;
                        }
                        state = -30;
                        break;
                    case -111:
                        seed ^= (ulong)vrdcck.jwfyce(698);
                        ready = true;
                        break;
                    default:
                        state = vrdcbt.wugriu(83);
                        break;
                }
            }

            ulong bucket = seed % (ulong)vrdcck.jwfyce(699);
            // The second loop uses a different source for its entry value and a 584 mask lookup.
            state = vrdccq.jwfydh(91);
            while (true)
            {
                switch (state ^= vrdcck.jwfyce(584))
                {
                    case -118:
                        hash = bucket.ToString(vrdccj.jwfycb(22072)).GetHashCode();
                        // The next state here comes from IronXL.Drawing.Position.gpqpnj and, like
                        // the other states, is XORed with the mask to choose a case.
                        state = IronXL.Drawing.Position.gpqpnj(112);
                        break;
                    case -117:
                        // Forwarding depends only on the character count of the hash text plus the
                        // suffix.
                        if (string.Concat(hash.ToString(), vrdccj.jwfycb(22078)).ToArray().Count()
                            >= vrdcck.jwfyce(6))
                        {
                            return ChainedCheck11.Check(seed, key, context, out message);
                        }
                        state = -4;
                        break;
                    case -116:
                        state = -2;
                        break;
                    case -115:
                        message.Substring(vrdcck.jwfyce(0), message.Length - vrdcck.jwfyce(1));
                        state = -3;
                        break;
                    case -114:
                        message = string.Format(vrdccj.jwfycb(22017), seed);
                        state = -1;
                        break;
                    case -113:
                        // Returning here bypasses ChainedCheck11 completely.
                        return vrdcck.jwfyce(0) != 0;
                    default:
                        state = vrdccq.jwfydh(91);
                        break;
                }
            }
        }
    }
}
