/*
 * Is the third void link, moving seed, text and context from vrdbsd.wupiqo toward vrdbsf.nneegp.
 * Seed is reduced by a looked-up modulus and then steered by a loop whose state is XORed with a
 * fixed key on every pass. Its cases forward immediately, end the loop, or fold another looked-up
 * value into seed. A later loop hashes the remainder of seed, checks the length of a string built
 * from that hash, and forwards or returns.
 */
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class vrdbse
    {
        internal static void xrqoyj(ulong seed, string text, vrdcao context)
        {
            var hash = 0;
            seed %= (ulong)vrdcck.jwfyce(277);

            // The initial state comes from a different lookup helper than the key. Only their XOR
            // picks the first case.
            var state = vrdcbt.wugriu(75);
            var resolved = false;
            while (!resolved)
            {
                state ^= vrdcck.jwfyce(992);
                switch (state)
                {
                    case -116:
                        // The loop ends with seed untouched when this remainder is at or above the
                        // looked-up bound.
                        if (seed % (ulong)vrdcck.jwfyce(279) >= (ulong)vrdcck.jwfyce(43))
                        {
                            resolved = true;
                            continue;
                        }

                        state = -1;
                        continue;

                    case -115:
                        state = vrdcbt.wugriu(83);
                        continue;

                    case -114:
                        if (seed >= (ulong)vrdcck.jwfyce(278))
                        {
                            // The forwarded seed has already been reduced, so the next link
                            // reduces it again by its own modulus.
                            vrdbsf.nneegp(seed, text, context);
                            return;
                        }

                        state = -4;
                        continue;

                    case -113:
                        seed ^= (ulong)vrdcck.jwfyce(280);
                        resolved = true;
                        continue;

                    default:
                        state = vrdcbt.wugriu(75);
                        continue;
                }
            }

            var remainder = seed % (ulong)vrdcck.jwfyce(281);
            var step = vrdccq.jwfydh(92);
            while (true)
            {
                step ^= vrdcck.jwfyce(1093);
                switch (step)
                {
                    case -125:
                        step = -12;
                        continue;

                    case -124:
                        // The remainder is formatted with a looked-up format string before being
                        // hashed.
                        hash = remainder.ToString(vrdccj.jwfycb(19745)).GetHashCode();
                        step = -14;
                        continue;

                    case -123:
                        // Forwarding here is the second chance to reach vrdbsf.nneegp after the
                        // first loop declined.
                        if ((hash.ToString() + vrdccj.jwfycb(19749)).ToArray().Count() >= vrdcck.jwfyce(6))
                        {
                            vrdbsf.nneegp(seed, text, context);
                            return;
                        }

                        step = vrdcbu.yqokyz(95);
                        continue;

                    case -122:
                        return;

                    default:
                        step = vrdccq.jwfydh(92);
                        continue;
                }
            }
        }
    }
}
