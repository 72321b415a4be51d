/*
 * Is the ninth void link, moving seed, text and context from vrdbsj.nsytsw toward vrdbsl.wnudfh.
 * It reduces seed by a looked-up modulus and then runs a state loop in which a fixed key is XORed
 * into the state on every pass. Cases there forward, stop, or XOR a value into seed. A closing
 * loop derives a hash from the seed's remainder and forwards if the hash text plus a suffix
 * reaches a threshold length. If not, it returns.
 */
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class vrdbsk
    {
        internal static void dfvbwc(ulong seed, string text, vrdcao context)
        {
            var hash = 0;
            seed %= (ulong)vrdcck.jwfyce(306);

            var state = vrdcbu.yqokyz(95);
            var resolved = false;
            while (!resolved)
            {
                // The XOR with this key turns the previous case's literal into the label matched
                // next.
                state ^= vrdcck.jwfyce(1023);
                switch (state)
                {
                    case -125:
                        if (seed % (ulong)vrdcck.jwfyce(308) >= (ulong)vrdcck.jwfyce(18))
                        {
                            resolved = true;
                            continue;
                        }

                        state = -13;
                        continue;

                    case -124:
                        // Forwarding here passes the already reduced seed, which the next link
                        // reduces again.
                        if (seed >= (ulong)vrdcck.jwfyce(307))
                        {
                            vrdbsl.wnudfh(seed, text, context);
                            return;
                        }

                        state = -10;
                        continue;

                    case -123:
                        state = -16;
                        continue;

                    case -122:
                        seed ^= (ulong)vrdcck.jwfyce(309);
                        resolved = true;
                        continue;

                    default:
                        state = vrdcbu.yqokyz(95);
                        continue;
                }
            }

            // The remainder is taken after any XOR applied in the first loop.
            var remainder = seed % (ulong)vrdcck.jwfyce(310);
            var step = vrdcck.jwfyce(5);
            while (true)
            {
                step ^= vrdcck.jwfyce(1090);
                switch (step)
                {
                    case 124:
                        // hash is 0 before the hash case runs, so the measured text may be "0"
                        // plus the suffix.
                        if ((hash.ToString() + vrdccj.jwfycb(19930)).ToArray().Count() >= vrdcck.jwfyce(6))
                        {
                            vrdbsl.wnudfh(seed, text, context);
                            return;
                        }

                        step = vrdcck.jwfyce(6);
                        continue;

                    case 125:
                        step = 1;
                        continue;

                    case 126:
                        hash = remainder.ToString(vrdccj.jwfycb(19874)).GetHashCode();
                        step = 0;
                        continue;

                    case 127:
                        return;

                    default:
                        step = vrdcck.jwfyce(5);
                        continue;
                }
            }
        }
    }
}
