/*
 * Is the eighth void link, taking seed, text and context from vrdbsi.cmxrue and possibly passing
 * them to vrdbsk.dfvbwc. A modulus bounds the seed. A state loop keyed by XOR then either
 * forwards, ends, or folds another looked-up value into seed. The second loop hashes the seed's
 * remainder formatted as a string, and it forwards once a string built from that hash is long
 * enough. Otherwise it returns with nothing further done.
 */
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class vrdbsj
    {
        internal static void nsytsw(ulong seed, string text, vrdcao context)
        {
            var hash = 0;
            seed %= (ulong)vrdcck.jwfyce(301);

            var state = vrdcck.jwfyce(4);
            var resolved = false;
            while (!resolved)
            {
                // Each case's literal next state only becomes a case label after this XOR on the
                // following pass.
                state ^= vrdcck.jwfyce(1092);
                switch (state)
                {
                    case 122:
                        // A remainder at or above the bound ends the loop with seed unchanged.
                        // Otherwise the loop continues to another case.
                        if (seed % (ulong)vrdcck.jwfyce(303) >= (ulong)vrdcck.jwfyce(8))
                        {
                            resolved = true;
                            continue;
                        }

                        state = 0;
                        continue;

                    case 123:
                        if (seed >= (ulong)vrdcck.jwfyce(302))
                        {
                            vrdbsk.dfvbwc(seed, text, context);
                            return;
                        }

                        state = 7;
                        continue;

                    case 124:
                        state = 1;
                        continue;

                    case 125:
                        // XORing here alters seed for both the remainder and any later forward.
                        seed ^= (ulong)vrdcck.jwfyce(304);
                        resolved = true;
                        continue;

                    default:
                        state = vrdcck.jwfyce(4);
                        continue;
                }
            }

            var remainder = seed % (ulong)vrdcck.jwfyce(305);
            var step = vrdcck.jwfyce(6);
            while (true)
            {
                step ^= vrdcck.jwfyce(704);
                switch (step)
                {
                    case 122:
                        if ((hash.ToString() + vrdccj.jwfycb(19908)).ToArray().Count() >= vrdcck.jwfyce(6))
                        {
                            vrdbsk.dfvbwc(seed, text, context);
                            return;
                        }

                        step = 5;
                        continue;

                    case 123:
                        // The remainder is rendered with a looked-up format before hashing. The
                        // hash can differ between runs on runtimes that randomize string hashing.
                        hash = remainder.ToString(vrdccj.jwfycb(19919)).GetHashCode();
                        step = vrdcck.jwfyce(5);
                        continue;

                    case 124:
                        step = 4;
                        continue;

                    case 125:
                        return;

                    default:
                        step = vrdcck.jwfyce(6);
                        continue;
                }
            }
        }
    }
}
