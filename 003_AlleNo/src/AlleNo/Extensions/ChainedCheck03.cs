/*
 * Third check: the layout of ChainedCheck01, with the hand-off going to ChainedCheck04. Check
 * reduces seed with its own divisor, then steps through a first switch loop that XORs state with a
 * mask each pass. That loop can forward the call, end unchanged, or XOR seed and end. A second
 * loop of the same kind computes bucket, a string hash and a formatted message, then forwards the
 * call or returns a boolean from vrdcck.jwfyce(0).
 */
using System;
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class ChainedCheck03
    {
        internal static bool Check(ulong seed, string key, vrdcao context, out string message)
        {
            message = null;
            int hash = default;
            seed %= (ulong)vrdcck.jwfyce(663);
            // The entry state comes from vrdcbt.wugriu, and the default cases of both loops
            // restore their entry values from the same source.
            int state = vrdcbt.wugriu(85);
            bool ready = false;
            while (!ready)
            {
                // XOR is its own inverse, so storing a target value and XORing it again with the
                // same mask gives back a case label; for example, 6 XOR 3 is 5.
                switch (state ^= vrdcck.jwfyce(1088))
                {
                    case -113:
                        if (seed >= (ulong)vrdcck.jwfyce(664))
                        {
                            return ChainedCheck04.Check(seed, key, context, out message);
                        }
                        state = -29;
                        break;
                    case -112:
                        // This reads the reduced seed modulo a second looked-up divisor; a
                        // remainder at or above the threshold ends the loop without changing seed.
                        if (seed % (ulong)vrdcck.jwfyce(665) >= (ulong)vrdcck.jwfyce(37))
                        {
                            ready = true;
                            break;
                        }
                        state = -31;
                        break;
                    case -111:
                        state = vrdcbt.wugriu(82);
                        break;
                    case -110:
                        // The XOR uses a separate looked-up value and can raise seed above the
                        // divisor from the first reduction.
                        seed ^= (ulong)vrdcck.jwfyce(666);
                        ready = true;
                        break;
                    default:
                        state = vrdcbt.wugriu(85);
                        break;
                }
            }

            // Because of the XOR case, bucket may be built from a seed that differs from the
            // reduced input.
            ulong bucket = seed % (ulong)vrdcck.jwfyce(667);
            state = vrdcbt.wugriu(86);
            while (true)
            {
                switch (state ^= vrdcck.jwfyce(1088))
                {
                    case -115:
                        message = string.Format(vrdccj.jwfycb(18583), seed);
                        state = -30;
                        break;
                    case -114:
                        // The count is the length of the hash's decimal text plus the length of
                        // the looked-up suffix.
                        if (string.Concat(hash.ToString(), vrdccj.jwfycb(22372)).ToArray().Count()
                            >= vrdcck.jwfyce(6))
                        {
                            return ChainedCheck04.Check(seed, key, context, out message);
                        }
                        state = vrdcbt.wugriu(75);
                        break;
                    case -113:
                        state = -4;
                        break;
                    case -112:
                        // The format string for ToString comes from a lookup, and the hash is
                        // taken from the resulting text, not from the number.
                        hash = bucket.ToString(vrdccj.jwfycb(22383)).GetHashCode();
                        state = -3;
                        break;
                    case -111:
                        message.Substring(vrdcck.jwfyce(0), message.Length - vrdcck.jwfyce(1));
                        state = -31;
                        break;
                    case -110:
                        // Returning here leaves message as the format step set it, or null if that
                        // step did not run first.
                        return vrdcck.jwfyce(0) != 0;
                    default:
                        state = vrdcbt.wugriu(86);
                        break;
                }
            }
        }
    }
}
