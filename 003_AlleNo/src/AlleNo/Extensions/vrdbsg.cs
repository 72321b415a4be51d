/*
 * Is the fifth void link, receiving seed, text and context from vrdbsf.nneegp and possibly sending
 * them to vrdbsh.nlvolq. It bounds seed with a modulus, then steps through a state loop driven by
 * XOR with a fixed key. Each case there forwards, stops the loop, or XORs a further value into
 * seed. A second such loop turns the seed's remainder into a hash and compares the length of a
 * string made from it against a threshold before forwarding or returning.
 */
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class vrdbsg
    {
        internal static void xsecwe(ulong seed, string text, vrdcao context)
        {
            var hash = 0;
            seed %= (ulong)vrdcck.jwfyce(287);

            var state = vrdccq.jwfydh(91);
            var resolved = false;
            while (!resolved)
            {
                // The case taken on each pass is the previous state XOR this key, so literal
                // assignments in cases are encoded next states.
                state ^= vrdcck.jwfyce(1093);
                switch (state)
                {
                    case -114:
                        state = IronXL.Drawing.Position.gpqpnj(112);
                        continue;

                    case -113:
                        // This threshold test forwards at once when the reduced seed is large
                        // enough.
                        if (seed >= (ulong)vrdcck.jwfyce(288))
                        {
                            vrdbsh.nlvolq(seed, text, context);
                            return;
                        }

                        state = -25;
                        continue;

                    case -112:
                        if (seed % (ulong)vrdcck.jwfyce(289) >= (ulong)vrdcck.jwfyce(33))
                        {
                            resolved = true;
                            continue;
                        }

                        state = -26;
                        continue;

                    case -111:
                        seed ^= (ulong)vrdcck.jwfyce(290);
                        resolved = true;
                        continue;

                    default:
                        state = vrdccq.jwfydh(91);
                        continue;
                }
            }

            // The remainder is computed from seed after any XOR done in the first loop.
            var remainder = seed % (ulong)vrdcck.jwfyce(291);
            var step = IronXL.Drawing.Position.gpqpnj(102);
            while (true)
            {
                step ^= vrdcck.jwfyce(1091);
                switch (step)
                {
                    case -112:
                        if ((hash.ToString() + vrdccj.jwfycb(19730)).ToArray().Count() >= vrdcck.jwfyce(6))
                        {
                            vrdbsh.nlvolq(seed, text, context);
                            return;
                        }

                        step = -22;
                        continue;

                    case -111:
                        step = -24;
                        continue;

                    case -110:
                        // The formatted remainder is hashed. String hashes are not guaranteed
                        // stable across processes.
                        hash = remainder.ToString(vrdccj.jwfycb(19733)).GetHashCode();
                        step = IronXL.Drawing.Position.gpqpnj(110);
                        continue;

                    case -109:
                        return;

                    default:
                        step = IronXL.Drawing.Position.gpqpnj(102);
                        continue;
                }
            }
        }
    }
}
