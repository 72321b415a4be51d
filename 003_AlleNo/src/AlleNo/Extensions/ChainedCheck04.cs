/*
 * Fourth check in the chain, which hands off to ChainedCheck05. Check bounds seed, then runs a
 * first XOR-dispatched loop that can forward the call, finish as it is, or XOR seed and finish. A
 * second loop turns seed into a bucket and a string hash and formats message. It then either
 * forwards the call or returns a boolean from a looked-up constant. Its entry states come from
 * vrdccq.jwfydh and vrdcck.jwfyce.
 */
using System;
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class ChainedCheck04
    {
        internal static bool Check(ulong seed, string key, vrdcao context, out string message)
        {
            message = null;
            int hash = default;
            // A zero divisor here would throw DivideByZeroException before any state is set.
            seed %= (ulong)vrdcck.jwfyce(668);
            int state = vrdccq.jwfydh(92);
            bool ready = false;
            while (!ready)
            {
                // The case labels are negative, so the entry value and the mask lookup must
                // combine through XOR into one of them; other results fall to default.
                switch (state ^= vrdcck.jwfyce(965))
                {
                    case -121:
                        state = -3;
                        break;
                    case -120:
                        // This test comes before the bound test in the source order, but the order
                        // in which cases run is set by the state values, not by their position.
                        if (seed % (ulong)vrdcck.jwfyce(670) >= (ulong)vrdcck.jwfyce(4))
                        {
                            ready = true;
                            break;
                        }
                        state = -16;
                        break;
                    case -119:
                        // A seed at or above this bound goes straight to ChainedCheck05, with no
                        // bucket or message work done here.
                        if (seed >= (ulong)vrdcck.jwfyce(669))
                        {
                            return ChainedCheck05.Check(seed, key, context, out message);
                        }
                        state = vrdccq.jwfydh(84);
                        break;
                    case -118:
                        seed ^= (ulong)vrdcck.jwfyce(671);
                        ready = true;
                        break;
                    default:
                        state = vrdccq.jwfydh(92);
                        break;
                }
            }

            // bucket uses its own divisor and is only turned into text for hashing.
            ulong bucket = seed % (ulong)vrdcck.jwfyce(672);
            state = vrdcck.jwfyce(6);
            while (true)
            {
                // The second loop starts from vrdcck.jwfyce(6) and XORs it with the 1088 mask
                // lookup to choose its first case.
                switch (state ^= vrdcck.jwfyce(1088))
                {
                    case 112:
                        // string.GetHashCode on the formatted bucket can give a negative value,
                        // which adds one minus character to the later count.
                        hash = bucket.ToString(vrdccj.jwfycb(22341)).GetHashCode();
                        state = 0;
                        break;
                    case 113:
                        state = 2;
                        break;
                    case 114:
                        message = string.Format(vrdccj.jwfycb(22347), seed);
                        state = 7;
                        break;
                    case 115:
                        if (string.Concat(hash.ToString(), vrdccj.jwfycb(22363)).ToArray().Count()
                            >= vrdcck.jwfyce(6))
                        {
                            return ChainedCheck05.Check(seed, key, context, out message);
                        }
                        state = vrdcck.jwfyce(1);
                        break;
                    case 116:
                        message.Substring(vrdcck.jwfyce(0), message.Length - vrdcck.jwfyce(1));
                        state = 6;
                        break;
                    case 117:
                        // This is the one way out of the second loop that does not forward the
                        // call.
                        return vrdcck.jwfyce(0) != 0;
                    default:
                        state = vrdcck.jwfyce(6);
                        break;
                }
            }
        }
    }
}
