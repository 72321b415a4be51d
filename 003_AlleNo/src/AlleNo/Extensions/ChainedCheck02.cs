/*
 * Second check in the chain, with the same layout as ChainedCheck01 but its own divisors, masks
 * and strings. Check reduces seed and runs a first XOR-dispatched loop. That loop may pass the
 * call to ChainedCheck03, stop, or XOR seed and stop. A second loop then derives bucket and hash
 * from seed, fills message, and either hands the call to ChainedCheck03 or returns a boolean from
 * a looked-up constant. key and context are not read here; they are only passed on.
 */
using System;
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class ChainedCheck02
    {
        /// <summary>
        /// The seed passed to ChainedCheck03 is already reduced here, and the next check reduces it
        /// again by its own divisor.
        /// </summary>
        internal static bool Check(ulong seed, string key, vrdcao context, out string message)
        {
            message = null;
            int hash = default;
            // After this step seed is below this divisor, so the bound test in case 114 depends on
            // how the two looked-up values compare.
            seed %= (ulong)vrdcck.jwfyce(658);
            int state = vrdcck.jwfyce(8);
            bool ready = false;
            while (!ready)
            {
                // The mask 1093 lookup is applied to state on each pass; every case sets state to
                // a value that picks its successor after that XOR.
                switch (state ^= vrdcck.jwfyce(1093))
                {
                    case 114:
                        if (seed >= (ulong)vrdcck.jwfyce(659))
                        {
                            return ChainedCheck03.Check(seed, key, context, out message);
                        }
                        state = vrdcck.jwfyce(7);
                        break;
                    case 115:
                        if (seed % (ulong)vrdcck.jwfyce(660) >= (ulong)vrdcck.jwfyce(5))
                        {
                            ready = true;
                            break;
                        }
                        state = 2;
                        break;
                    case 116:
                        state = 3;
                        break;
                    case 117:
                        // This case changes seed itself, so the XORed value reaches bucket,
                        // message and any later hand-off.
                        seed ^= (ulong)vrdcck.jwfyce(661);
                        ready = true;
                        break;
                    default:
                        state = vrdcck.jwfyce(8);
                        break;
                }
            }

            ulong bucket = seed % (ulong)vrdcck.jwfyce(662);
            state = vrdcck.jwfyce(5);
            while (true)
            {
                // This loop uses a different mask lookup, 837, from the first loop, and starts
                // from its own entry state.
                switch (state ^= vrdcck.jwfyce(837))
                {
                    case 112:
                        // An int prints at most 11 characters, sign included, so whether this
                        // hands off depends on the suffix length and the looked-up threshold.
                        if (string.Concat(hash.ToString(), vrdccj.jwfycb(18592)).ToArray().Count()
                            >= vrdcck.jwfyce(6))
                        {
                            return ChainedCheck03.Check(seed, key, context, out message);
                        }
                        state = 4;
                        break;
                    case 113:
                        state = 7;
                        break;
                    case 114:
                        message = string.Format(vrdccj.jwfycb(18603), seed);
                        state = 5;
                        break;
                    case 115:
                        message.Substring(vrdcck.jwfyce(0), message.Length - vrdcck.jwfyce(1));
                        state = vrdcck.jwfyce(6);
                        break;
                    case 116:
                        hash = bucket.ToString(vrdccj.jwfycb(18616)).GetHashCode();
                        state = 6;
                        break;
                    case 117:
                        // The result depends only on the looked-up constant, not on seed, key or
                        // context.
                        return vrdcck.jwfyce(0) != 0;
                    default:
                        state = vrdcck.jwfyce(5);
                        break;
                }
            }
        }
    }
}
