/*
 * Fifth check in the chain, which passes on to ChainedCheck06. The layout matches the other
 * checks: seed is reduced, and a first loop dispatched by XOR may forward the call, end, or XOR
 * seed and end. A second loop then builds a bucket, a hash and message from seed. It either
 * forwards the call or returns a boolean read from a looked-up constant. key and context are only
 * passed along.
 */
using System;
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class ChainedCheck05
    {
        /// <summary>
        /// message is null on entry; after a hand-off it holds whatever the next check in the chain
        /// assigns.
        /// </summary>
        internal static bool Check(ulong seed, string key, vrdcao context, out string message)
        {
            message = null;
            int hash = default;
            // Every comparison in the first loop, apart from the XOR case, works on this reduced
            // value.
            seed %= (ulong)vrdcck.jwfyce(673);
            int state = vrdcck.jwfyce(45);
            bool ready = false;
            while (!ready)
            {
                // Both loops in this method use the mask lookup 1023 and then 965; each case
                // stores the value that XORs to its successor.
                switch (state ^= vrdcck.jwfyce(1023))
                {
                    case 121:
                        // Ending here keeps seed as reduced; the other ending, case 124, XORs it
                        // first.
                        if (seed % (ulong)vrdcck.jwfyce(675) >= (ulong)vrdcck.jwfyce(5))
                        {
                            ready = true;
                            break;
                        }
                        state = vrdcck.jwfyce(37);
                        break;
                    case 122:
                        state = 15;
                        break;
                    case 123:
                        if (seed >= (ulong)vrdcck.jwfyce(674))
                        {
                            // Here the reduced seed, not the XORed one, goes to ChainedCheck06.
                            return ChainedCheck06.Check(seed, key, context, out message);
                        }
                        state = 12;
                        break;
                    case 124:
                        seed ^= (ulong)vrdcck.jwfyce(676);
                        ready = true;
                        break;
                    default:
                        state = vrdcck.jwfyce(45);
                        break;
                }
            }

            // The divisor lookup 677 is the same one that ChainedCheck09 uses in its remainder
            // test.
            ulong bucket = seed % (ulong)vrdcck.jwfyce(677);
            state = vrdcck.jwfyce(4);
            while (true)
            {
                switch (state ^= vrdcck.jwfyce(965))
                {
                    case 121:
                        // Building an array just to count is the same as taking the combined
                        // string's length.
                        if (string.Concat(hash.ToString(), vrdccj.jwfycb(22328)).ToArray().Count()
                            >= vrdcck.jwfyce(6))
                        {
                            return ChainedCheck06.Check(seed, key, context, out message);
                        }
                        state = vrdcck.jwfyce(43);
                        break;
                    case 122:
                        state = 0;
                        break;
                    case 123:
                        message.Substring(vrdcck.jwfyce(0), message.Length - vrdcck.jwfyce(1));
                        state = 4;
                        break;
                    case 124:
                        hash = bucket.ToString(vrdccj.jwfycb(22275)).GetHashCode();
                        state = 3;
                        break;
                    case 125:
                        // The format string comes from vrdccj.jwfycb, and seed is its only
                        // argument.
                        message = string.Format(vrdccj.jwfycb(22273), seed);
                        state = 1;
                        break;
                    case 126:
                        return vrdcck.jwfyce(0) != 0;
                    default:
                        state = vrdcck.jwfyce(4);
                        break;
                }
            }
        }
    }
}
