/*
 * Is the sixth void link, passing seed, text and context from vrdbsg.xsecwe on to vrdbsi.cmxrue
 * when allowed. The seed is reduced by a looked-up modulus. A state loop keyed by XOR then
 * forwards, ends, or XORs another value into seed. A second loop exits only through a return: it
 * hashes the formatted remainder of seed, forwards if a string built from that hash is long
 * enough, and otherwise returns with no other effect.
 */
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class vrdbsh
    {
        internal static void nlvolq(ulong seed, string text, vrdcao context)
        {
            var hash = 0;
            seed %= (ulong)vrdcck.jwfyce(292);

            // Starting state for the first loop. The default case restores it, so the next pass
            // re-derives the first case.
            var state = vrdcck.jwfyce(8);
            var resolved = false;
            while (!resolved)
            {
                state ^= vrdcck.jwfyce(704);
                switch (state)
                {
                    case 123:
                        // The remainder against a second divisor decides whether the loop ends
                        // without seed being XORed.
                        if (seed % (ulong)vrdcck.jwfyce(294) >= (ulong)vrdcck.jwfyce(5))
                        {
                            resolved = true;
                            continue;
                        }

                        state = vrdcck.jwfyce(4);
                        continue;

                    case 124:
                        state = 4;
                        continue;

                    case 125:
                        if (seed >= (ulong)vrdcck.jwfyce(293))
                        {
                            vrdbsi.cmxrue(seed, text, context);
                            return;
                        }

                        state = 3;
                        continue;

                    case 126:
                        // This path XORs seed before ending the loop, which changes both the
                        // remainder below and any later forward.
                        seed ^= (ulong)vrdcck.jwfyce(295);
                        resolved = true;
                        continue;

                    default:
                        state = vrdcck.jwfyce(8);
                        continue;
                }
            }

            var remainder = seed % (ulong)vrdcck.jwfyce(296);
            var step = vrdcck.jwfyce(33);
            while (true)
            {
                step ^= vrdcck.jwfyce(992);
                switch (step)
                {
                    case 121:
                        step = vrdcck.jwfyce(37);
                        continue;

                    case 122:
                        hash = remainder.ToString(vrdccj.jwfycb(19936)).GetHashCode();
                        step = 11;
                        continue;

                    case 123:
                        // The length of the hash text is between 1 and 11 characters, plus the
                        // suffix.
                        if ((hash.ToString() + vrdccj.jwfycb(19945)).ToArray().Count() >= vrdcck.jwfyce(6))
                        {
                            vrdbsi.cmxrue(seed, text, context);
                            return;
                        }

                        step = 12;
                        continue;

                    case 124:
                        return;

                    default:
                        step = vrdcck.jwfyce(33);
                        continue;
                }
            }
        }
    }
}
