/*
 * Eleventh check in the chain, which forwards to ChainedCheck12. seed is reduced, then a first
 * loop dispatched by XORing state with a mask may forward the call, stop, or XOR seed and stop. A
 * second loop derives bucket and a string hash and formats message. It then either passes the call
 * on or returns a boolean from a looked-up constant. All constants come from lookup methods.
 */
using System;
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class ChainedCheck11
    {
        internal static bool Check(ulong seed, string key, vrdcao context, out string message)
        {
            message = null;
            int hash = default;
            // Both the bound test and the remainder test in the first loop read seed after this
            // reduction.
            seed %= (ulong)vrdcck.jwfyce(700);
            int state = vrdccq.jwfydh(84);
            bool ready = false;
            while (!ready)
            {
                // Labels -119 to -116 are the only states that do work; any other XOR result is
                // reset from vrdccq.jwfydh(84).
                switch (state ^= vrdcck.jwfyce(1014))
                {
                    case -119:
                        // Forwarding here skips this method's bucket, hash and message steps
                        // entirely.
                        if (seed >= (ulong)vrdcck.jwfyce(701))
                        {
                            return ChainedCheck12.Check(seed, key, context, out message);
                        }
                        state = vrdccq.jwfydh(88);
                        break;
                    case -118:
                        state = -15;
                        break;
                    case -117:
                        if (seed % (ulong)vrdcck.jwfyce(702) >= (ulong)vrdcck.jwfyce(5))
                        {
                            ready = true;
                            break;
                        }
                        state = -9;
                        break;
                    case -116:
                        seed ^= (ulong)vrdcck.jwfyce(703);
                        ready = true;
                        break;
                    default:
                        state = vrdccq.jwfydh(84);
                        break;
                }
            }

            // The bucket divisor lookup 704 is the same index that ChainedCheck01 uses for its
            // second-loop mask.
            ulong bucket = seed % (ulong)vrdcck.jwfyce(704);
            state = vrdcck.jwfyce(37);
            while (true)
            {
                switch (state ^= vrdcck.jwfyce(1090))
                {
                    case 116:
                        // seed is formatted with a looked-up format string to form the message
                        // kept when this method returns on its own.
                        message = string.Format(vrdccj.jwfycb(22253), seed);
                        state = vrdcck.jwfyce(7);
                        break;
                    case 117:
                        hash = bucket.ToString(vrdccj.jwfycb(22210)).GetHashCode();
                        state = 11;
                        break;
                    case 118:
                        state = 10;
                        break;
                    case 119:
                        // A count at or above the threshold passes the current seed, including any
                        // XOR, to ChainedCheck12.
                        if (string.Concat(hash.ToString(), vrdccj.jwfycb(22208)).ToArray().Count()
                            >= vrdcck.jwfyce(6))
                        {
                            return ChainedCheck12.Check(seed, key, context, out message);
                        }
                        state = 8;
                        break;
                    case 120:
                        message.Substring(vrdcck.jwfyce(0), message.Length - vrdcck.jwfyce(1));
                        state = 5;
                        break;
                    case 121:
                        // The boolean depends only on the looked-up constant.
                        return vrdcck.jwfyce(0) != 0;
                    default:
                        state = vrdcck.jwfyce(37);
                        break;
                }
            }
        }
    }
}
