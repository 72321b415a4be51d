/*
 * Ninth check in the chain, which forwards to ChainedCheck10. Check reduces seed, then steps a
 * first loop whose state is XORed with a mask on every pass. That loop may forward the call, stop,
 * or XOR seed and stop. A second loop builds bucket, a hash of its formatted text and message from
 * seed, and then forwards the call or returns a boolean from vrdcck.jwfyce(0).
 */
using System;
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class ChainedCheck09
    {
        internal static bool Check(ulong seed, string key, vrdcao context, out string message)
        {
            message = null;
            int hash = default;
            // The bound test in case 122 compares against this already reduced value.
            seed %= (ulong)vrdcck.jwfyce(692);
            int state = vrdcck.jwfyce(44);
            bool ready = false;
            while (!ready)
            {
                // The mask 837 lookup applies to every pass; a state that matches no label is
                // reset from vrdcck.jwfyce(44).
                switch (state ^= vrdcck.jwfyce(837))
                {
                    case 120:
                        state = 14;
                        break;
                    case 121:
                        // The divisor lookup 677 here is the same one that ChainedCheck05 uses for
                        // bucket.
                        if (seed % (ulong)vrdcck.jwfyce(677) >= (ulong)vrdcck.jwfyce(6))
                        {
                            ready = true;
                            break;
                        }
                        state = 13;
                        break;
                    case 122:
                        if (seed >= (ulong)vrdcck.jwfyce(693))
                        {
                            return ChainedCheck10.Check(seed, key, context, out message);
                        }
                        state = vrdcck.jwfyce(42);
                        break;
                    case 123:
                        // A seed changed here is the one that reaches bucket and any hand-off from
                        // the second loop.
                        seed ^= (ulong)vrdcck.jwfyce(694);
                        ready = true;
                        break;
                    default:
                        state = vrdcck.jwfyce(44);
                        break;
                }
            }

            // This divisor lookup, 474, is the only one in the chain that falls outside the 653 to
            // 712 range.
            ulong bucket = seed % (ulong)vrdcck.jwfyce(474);
            state = vrdcbt.wugriu(80);
            while (true)
            {
                switch (state ^= vrdcck.jwfyce(992))
                {
                    case -124:
                        message = string.Format(vrdccj.jwfycb(22090), seed);
                        state = -11;
                        break;
                    case -123:
                        message.Substring(vrdcck.jwfyce(0), message.Length - vrdcck.jwfyce(1));
                        state = -7;
                        break;
                    case -122:
                        if (string.Concat(hash.ToString(), vrdccj.jwfycb(22107)).ToArray().Count()
                            >= vrdcck.jwfyce(6))
                        {
                            return ChainedCheck10.Check(seed, key, context, out message);
                        }
                        state = -12;
                        break;
                    case -121:
                        hash = bucket.ToString(vrdccj.jwfycb(22050)).GetHashCode();
                        state = -10;
                        break;
                    case -120:
                        // This state comes from vrdccq.jwfydh and, once XORed with the mask, picks
                        // the next case.
                        state = vrdccq.jwfydh(91);
                        break;
                    case -119:
                        // The returned boolean is fixed by the lookup and does not depend on seed.
                        return vrdcck.jwfyce(0) != 0;
                    default:
                        state = vrdcbt.wugriu(80);
                        break;
                }
            }
        }
    }
}
