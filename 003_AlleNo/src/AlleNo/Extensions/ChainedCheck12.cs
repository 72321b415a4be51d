/*
 * Twelfth check in the chain, which forwards to ChainedCheck13. Check reduces seed, then runs a
 * first loop that XORs state with a mask each pass. That loop can forward the call, end, or XOR
 * seed and end. A second loop hashes the formatted bucket, formats message, and either forwards
 * the call or returns a boolean from vrdcck.jwfyce(0). key and context are passed along unread.
 */
using System;
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class ChainedCheck12
    {
        internal static bool Check(ulong seed, string key, vrdcao context, out string message)
        {
            message = null;
            int hash = default;
            // A zero divisor would throw DivideByZeroException before either loop starts.
            seed %= (ulong)vrdcck.jwfyce(705);
            int state = vrdcck.jwfyce(36);
            bool ready = false;
            while (!ready)
            {
                // Stored states such as 246 only need to XOR with this mask lookup to a label
                // between 125 and 128.
                switch (state ^= vrdcck.jwfyce(837))
                {
                    case 125:
                        if (seed >= (ulong)vrdcck.jwfyce(706))
                        {
                            return ChainedCheck13.Check(seed, key, context, out message);
                        }
                        state = 9;
                        break;
                    case 126:
                        state = 8;
                        break;
                    case 127:
                        // This ending keeps seed as reduced; case 128 XORs it before ending.
                        if (seed % (ulong)vrdcck.jwfyce(707) >= (ulong)vrdcck.jwfyce(37))
                        {
                            ready = true;
                            break;
                        }
                        state = 246;
                        break;
                    case 128:
                        seed ^= (ulong)vrdcck.jwfyce(708);
                        ready = true;
                        break;
                    default:
                        state = vrdcck.jwfyce(36);
                        break;
                }
            }

            // bucket is the seed left by the first loop, reduced by its own divisor.
            ulong bucket = seed % (ulong)vrdcck.jwfyce(709);
            state = vrdcck.jwfyce(8);
            while (true)
            {
                switch (state ^= vrdcck.jwfyce(965))
                {
                    case 125:
                        message = string.Format(vrdccj.jwfycb(22182), seed);
                        state = 251;
                        break;
                    case 126:
                        state = 4;
                        break;
                    case 127:
                        hash = bucket.ToString(vrdccj.jwfycb(22198)).GetHashCode();
                        // The next state is itself a lookup, vrdcck.jwfyce(595), and is XORed like
                        // the literal states.
                        state = vrdcck.jwfyce(595);
                        break;
                    case 128:
                        // A negative hash adds its minus sign to the counted length, so its sign
                        // can decide whether the call is forwarded.
                        if (string.Concat(hash.ToString(), vrdccj.jwfycb(22196)).ToArray().Count()
                            >= vrdcck.jwfyce(6))
                        {
                            return ChainedCheck13.Check(seed, key, context, out message);
                        }
                        state = 7;
                        break;
                    case 129:
                        message.Substring(vrdcck.jwfyce(0), message.Length - vrdcck.jwfyce(1));
                        state = 248;
                        break;
                    case 130:
                        // Returning here leaves ChainedCheck13 uncalled.
                        return vrdcck.jwfyce(0) != 0;
                    default:
                        state = vrdcck.jwfyce(8);
                        break;
                }
            }
        }
    }
}
