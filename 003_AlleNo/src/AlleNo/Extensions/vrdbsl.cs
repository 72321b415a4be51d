/*
 * Is the tenth void link, taking seed, text and context from vrdbsk.dfvbwc and possibly handing
 * them to vrdbsm.xmhrjq. The seed is reduced by a looked-up modulus and then routed through an
 * XOR-keyed state loop that forwards, stops, or XORs another value into seed. A second XOR-keyed
 * loop, which exits only by returning, hashes the seed's formatted remainder. It forwards when a
 * string built from that hash is long enough, and otherwise returns without other action.
 */
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class vrdbsl
    {
        internal static void wnudfh(ulong seed, string text, vrdcao context)
        {
            var hash = 0;
            seed %= (ulong)vrdcck.jwfyce(311);

            var state = vrdcck.jwfyce(45);
            var resolved = false;
            while (!resolved)
            {
                // Every pass XORs the same key into state, so the first case depends only on the
                // starting value set above.
                state ^= vrdcck.jwfyce(837);
                switch (state)
                {
                    case 118:
                        state = vrdcck.jwfyce(0);
                        continue;

                    case 119:
                        if (seed % (ulong)vrdcck.jwfyce(49) >= (ulong)vrdcck.jwfyce(7))
                        {
                            resolved = true;
                            continue;
                        }

                        state = 15;
                        continue;

                    case 120:
                        // Only a reduced seed at or above this threshold forwards directly to
                        // vrdbsm.xmhrjq.
                        if (seed >= (ulong)vrdcck.jwfyce(312))
                        {
                            vrdbsm.xmhrjq(seed, text, context);
                            return;
                        }

                        state = 1;
                        continue;

                    case 121:
                        // This path changes seed before ending the loop, so the remainder below is
                        // taken from the XORed value.
                        seed ^= (ulong)vrdcck.jwfyce(313);
                        resolved = true;
                        continue;

                    default:
                        state = vrdcck.jwfyce(45);
                        continue;
                }
            }

            var remainder = seed % (ulong)vrdcck.jwfyce(314);
            var step = vrdcck.jwfyce(33);
            while (true)
            {
                step ^= vrdcck.jwfyce(558);
                switch (step)
                {
                    case 123:
                        hash = remainder.ToString(vrdccj.jwfycb(19828)).GetHashCode();
                        step = vrdcck.jwfyce(32);
                        continue;

                    case 124:
                        // The threshold is compared with the character count of the hash text
                        // joined with a looked-up suffix.
                        if ((hash.ToString() + vrdccj.jwfycb(19834)).ToArray().Count() >= vrdcck.jwfyce(6))
                        {
                            vrdbsm.xmhrjq(seed, text, context);
                            return;
                        }

                        step = 15;
                        continue;

                    case 125:
                        step = 12;
                        continue;

                    case 126:
                        return;

                    default:
                        step = vrdcck.jwfyce(33);
                        continue;
                }
            }
        }
    }
}
