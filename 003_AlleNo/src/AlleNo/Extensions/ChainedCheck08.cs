/*
 * Eighth check in the chain, which hands off to ChainedCheck09. seed is reduced, then a first
 * XOR-dispatched loop forwards the call, ends, or XORs seed and ends. A second loop turns seed
 * into a bucket, a string hash and a formatted message. It then either forwards the call or
 * returns a boolean taken from a looked-up constant. Entry states come from vrdcbt.wugriu and
 * vrdcck.jwfyce.
 */
using System;
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class ChainedCheck08
    {
        internal static bool Check(ulong seed, string key, vrdcao context, out string message)
        {
            message = null;
            int hash = default;
            // seed stays below this divisor until the XOR in case -113.
            seed %= (ulong)vrdcck.jwfyce(687);
            int state = vrdcbt.wugriu(79);
            bool ready = false;
            while (!ready)
            {
                // Each case's assignment, XORed with this mask lookup on the next pass, names the
                // case that runs next.
                switch (state ^= vrdcck.jwfyce(965))
                {
                    case -116:
                        // The remainder divisor and threshold here are separate lookups from the
                        // first reduction; meeting the threshold ends the loop with seed as it is.
                        if (seed % (ulong)vrdcck.jwfyce(689) >= (ulong)vrdcck.jwfyce(44))
                        {
                            ready = true;
                            break;
                        }
                        // The value from vrdcbu.yqokyz is used like the literal states: XORed once
                        // more, it selects the next case.
                        state = vrdcbu.yqokyz(89);
                        break;
                    case -115:
                        state = -9;
                        break;
                    case -114:
                        if (seed >= (ulong)vrdcck.jwfyce(688))
                        {
                            return ChainedCheck09.Check(seed, key, context, out message);
                        }
                        state = -10;
                        break;
                    case -113:
                        seed ^= (ulong)vrdcck.jwfyce(690);
                        ready = true;
                        break;
                    default:
                        state = vrdcbt.wugriu(79);
                        break;
                }
            }

            // bucket is the possibly XORed seed reduced by a further divisor.
            ulong bucket = seed % (ulong)vrdcck.jwfyce(691);
            state = vrdcck.jwfyce(43);
            while (true)
            {
                switch (state ^= vrdcck.jwfyce(992))
                {
                    case 119:
                        // A string hash can be negative, and a negative hash lengthens the text
                        // counted in case 123 by one character.
                        hash = bucket.ToString(vrdccj.jwfycb(22422)).GetHashCode();
                        state = vrdcck.jwfyce(36);
                        break;
                    case 120:
                        message = string.Format(vrdccj.jwfycb(22420), seed);
                        state = 9;
                        break;
                    case 121:
                        message.Substring(vrdcck.jwfyce(0), message.Length - vrdcck.jwfyce(1));
                        state = 12;
                        break;
                    case 122:
                        state = 10;
                        break;
                    case 123:
                        if (string.Concat(hash.ToString(), vrdccj.jwfycb(22117)).ToArray().Count()
                            >= vrdcck.jwfyce(6))
                        {
                            return ChainedCheck09.Check(seed, key, context, out message);
                        }
                        state = 8;
                        break;
                    case 124:
                        // Reaching this return means the length test in case 123 did not forward
                        // the call.
                        return vrdcck.jwfyce(0) != 0;
                    default:
                        state = vrdcck.jwfyce(43);
                        break;
                }
            }
        }
    }
}
