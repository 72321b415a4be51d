/*
 * Is the fourth void link, forwarding seed, text and context from vrdbse.xrqoyj to vrdbsg.xsecwe
 * when its checks pass. It reduces seed by a modulus and runs an XOR-keyed state loop that may
 * forward, finish, or XOR another value into seed. After that loop, a second one derives a hash
 * from the seed's remainder. It forwards if the hash text plus a looked-up suffix reaches a length
 * threshold, and otherwise it returns without doing anything else.
 */
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class vrdbsf
    {
        internal static void nneegp(ulong seed, string text, vrdcao context)
        {
            var hash = 0;
            seed %= (ulong)vrdcck.jwfyce(282);

            var state = vrdcbu.yqokyz(95);
            var resolved = false;
            while (!resolved)
            {
                // State and key are both integers, and the XOR result is matched against the case
                // labels on every pass.
                state ^= vrdcck.jwfyce(1023);
                switch (state)
                {
                    case -125:
                        // The remainder against a second divisor, compared with a looked-up bound,
                        // decides whether the loop ends with seed unchanged.
                        if (seed % (ulong)vrdcck.jwfyce(284) >= (ulong)vrdcck.jwfyce(36))
                        {
                            resolved = true;
                            continue;
                        }

                        state = -13;
                        continue;

                    case -124:
                        if (seed >= (ulong)vrdcck.jwfyce(283))
                        {
                            vrdbsg.xsecwe(seed, text, context);
                            return;
                        }

                        state = vrdcbu.yqokyz(90);
                        continue;

                    case -123:
                        state = -16;
                        continue;

                    case -122:
                        // XORing into seed here changes the value that the remainder and the later
                        // forward see.
                        seed ^= (ulong)vrdcck.jwfyce(285);
                        resolved = true;
                        continue;

                    default:
                        state = vrdcbu.yqokyz(95);
                        continue;
                }
            }

            var remainder = seed % (ulong)vrdcck.jwfyce(286);
            var step = vrdcck.jwfyce(44);
            while (true)
            {
                step ^= vrdcck.jwfyce(584);
                switch (step)
                {
                    case 125:
                        step = 15;
                        continue;

                    case 126:
                        hash = remainder.ToString(vrdccj.jwfycb(19772)).GetHashCode();
                        step = vrdcck.jwfyce(32);
                        continue;

                    case 127:
                        // hash is 0 until the hash case runs, so a check reached first measures
                        // "0" with the suffix.
                        if ((hash.ToString() + vrdccj.jwfycb(19714)).ToArray().Count() >= vrdcck.jwfyce(6))
                        {
                            vrdbsg.xsecwe(seed, text, context);
                            return;
                        }

                        step = 242;
                        continue;

                    case 128:
                        return;

                    default:
                        step = vrdcck.jwfyce(44);
                        continue;
                }
            }
        }
    }
}
