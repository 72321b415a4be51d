/*
 * Sixth check in the chain, which hands off to ChainedCheck07. Check reduces seed, then runs a
 * first switch loop driven by state XORed with a mask on each pass. That loop can forward the
 * call, stop, or XOR seed and stop. A second loop of the same kind formats bucket for a string
 * hash, fills message, and either forwards the call or returns a boolean from a looked-up
 * constant.
 */
using System;
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class ChainedCheck06
    {
        internal static bool Check(ulong seed, string key, vrdcao context, out string message)
        {
            message = null;
            int hash = default;
            // Reducing first means the bound test in case 113 only forwards when the looked-up
            // bound is below this divisor.
            seed %= (ulong)vrdcck.jwfyce(678);
            int state = vrdcck.jwfyce(33);
            bool ready = false;
            while (!ready)
            {
                // A default pass restores the entry value from vrdcck.jwfyce(33), so dispatch
                // starts again at the same case.
                switch (state ^= vrdcck.jwfyce(1014))
                {
                    case 113:
                        if (seed >= (ulong)vrdcck.jwfyce(679))
                        {
                            return ChainedCheck07.Check(seed, key, context, out message);
                        }
                        state = 9;
                        break;
                    case 114:
                        // The remainder test uses a divisor and threshold that differ from the
                        // first reduction; meeting it ends the loop with seed unchanged.
                        if (seed % (ulong)vrdcck.jwfyce(680) >= (ulong)vrdcck.jwfyce(7))
                        {
                            ready = true;
                            break;
                        }
                        state = 15;
                        break;
                    case 115:
                        state = vrdcck.jwfyce(18);
                        break;
                    case 116:
                        // This XOR changes the seed that feeds bucket, message and any later
                        // hand-off.
                        seed ^= (ulong)vrdcck.jwfyce(681);
                        ready = true;
                        break;
                    default:
                        state = vrdcck.jwfyce(33);
                        break;
                }
            }

            ulong bucket = seed % (ulong)vrdcck.jwfyce(682);
            state = vrdcck.jwfyce(1);
            while (true)
            {
                // State literals such as 253 in this loop are chosen so that they land on a case
                // label after the XOR with this mask.
                switch (state ^= vrdcck.jwfyce(1092))
                {
                    case 123:
                        message = string.Format(vrdccj.jwfycb(22508), seed);
                        state = 2;
                        break;
                    case 124:
                        hash = bucket.ToString(vrdccj.jwfycb(22524)).GetHashCode();
                        state = 3;
                        break;
                    case 125:
                        state = vrdcck.jwfyce(0);
                        break;
                    case 126:
                        // The count covers the hash text, with a minus sign when the hash is
                        // negative, plus the suffix.
                        if (string.Concat(hash.ToString(), vrdccj.jwfycb(22466)).ToArray().Count()
                            >= vrdcck.jwfyce(6))
                        {
                            return ChainedCheck07.Check(seed, key, context, out message);
                        }
                        state = 6;
                        break;
                    case 127:
                        message.Substring(vrdcck.jwfyce(0), message.Length - vrdcck.jwfyce(1));
                        state = 253;
                        break;
                    case 128:
                        // This boolean does not depend on anything computed above.
                        return vrdcck.jwfyce(0) != 0;
                    default:
                        state = vrdcck.jwfyce(1);
                        break;
                }
            }
        }
    }
}
