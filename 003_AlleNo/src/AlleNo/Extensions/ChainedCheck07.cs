/*
 * Seventh check in the chain, which forwards to ChainedCheck08. Check reduces seed, then
 * dispatches through a first loop that XORs state with a mask each time. That loop may forward the
 * call, end, or XOR seed with vrdcck.jwfyce(597) and end. A second loop hashes a formatted bucket,
 * formats message from seed, and then forwards the call or returns a boolean from a looked-up
 * constant.
 */
using System;
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class ChainedCheck07
    {
        internal static bool Check(ulong seed, string key, vrdcao context, out string message)
        {
            message = null;
            int hash = default;
            // A zero value from this lookup would throw DivideByZeroException at this point.
            seed %= (ulong)vrdcck.jwfyce(683);
            int state = vrdcck.jwfyce(42);
            bool ready = false;
            while (!ready)
            {
                // This loop's mask comes from vrdcck.jwfyce(34); case labels 122 to 125 are the
                // only values that do more than reset.
                switch (state ^= vrdcck.jwfyce(34))
                {
                    case 122:
                        state = 14;
                        break;
                    case 123:
                        if (seed >= (ulong)vrdcck.jwfyce(684))
                        {
                            return ChainedCheck08.Check(seed, key, context, out message);
                        }
                        state = 8;
                        break;
                    case 124:
                        // Ending through this test leaves seed as reduced; case 125 XORs it before
                        // ending.
                        if (seed % (ulong)vrdcck.jwfyce(685) >= (ulong)vrdcck.jwfyce(4))
                        {
                            ready = true;
                            break;
                        }
                        state = vrdcck.jwfyce(37);
                        break;
                    case 125:
                        seed ^= (ulong)vrdcck.jwfyce(597);
                        ready = true;
                        break;
                    default:
                        state = vrdcck.jwfyce(42);
                        break;
                }
            }

            ulong bucket = seed % (ulong)vrdcck.jwfyce(686);
            // The second loop takes its entry value from vrdcbt.wugriu and XORs it with the 837
            // mask lookup, which gives negative labels.
            state = vrdcbt.wugriu(74);
            while (true)
            {
                switch (state ^= vrdcck.jwfyce(837))
                {
                    case -121:
                        // Substring uses message as the format step left it, so the format step
                        // has to come before it in the case sequence.
                        message.Substring(vrdcck.jwfyce(0), message.Length - vrdcck.jwfyce(1));
                        state = -6;
                        break;
                    case -120:
                        message = string.Format(vrdccj.jwfycb(22435), seed);
                        state = -15;
                        break;
                    case -119:
                        hash = bucket.ToString(vrdccj.jwfycb(22448)).GetHashCode();
                        state = -4;
                        break;
                    case -118:
                        // If the combined length reaches the threshold, the work is handed to
                        // ChainedCheck08 with the current seed, key and context.
                        if (string.Concat(hash.ToString(), vrdccj.jwfycb(22454)).ToArray().Count()
                            >= vrdcck.jwfyce(6))
                        {
                            return ChainedCheck08.Check(seed, key, context, out message);
                        }
                        state = vrdcbt.wugriu(75);
                        break;
                    case -117:
                        state = -3;
                        break;
                    case -116:
                        // Returning here keeps the message formatted in this method.
                        return vrdcck.jwfyce(0) != 0;
                    default:
                        state = vrdcbt.wugriu(74);
                        break;
                }
            }
        }
    }
}
