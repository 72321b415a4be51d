/*
 * Is the first void link, and it passes seed, text and context on to vrdbsd.wupiqo when its checks
 * allow. The seed is reduced by a looked-up modulus. A loop XORs its state with a fixed key on
 * each pass and may forward, end, or XOR another value into seed. A second loop, which exits only
 * by returning, hashes the seed's remainder and compares a string length with a threshold. Nothing
 * is returned, so its effect on the caller comes from whether it calls vrdbsd.wupiqo.
 */
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class vrdbsc
    {
        internal static void beacyh(ulong seed, string text, vrdcao context)
        {
            var hash = 0;
            seed %= (ulong)vrdcck.jwfyce(268);

            // Starting state for the first loop. The default case writes this value back.
            var state = vrdcck.jwfyce(44);
            var resolved = false;
            while (!resolved)
            {
                state ^= vrdcck.jwfyce(837);
                switch (state)
                {
                    case 122:
                        // A reduced seed at or above this threshold forwards at once and skips
                        // both the hash and the length check.
                        if (seed >= (ulong)vrdcck.jwfyce(269))
                        {
                            vrdbsd.wupiqo(seed, text, context);
                            return;
                        }

                        state = 10;
                        continue;

                    case 123:
                        state = 13;
                        continue;

                    case 124:
                        if (seed % (ulong)vrdcck.jwfyce(116) >= (ulong)vrdcck.jwfyce(8))
                        {
                            resolved = true;
                            continue;
                        }

                        state = 11;
                        continue;

                    case 125:
                        seed ^= (ulong)vrdcck.jwfyce(270);
                        resolved = true;
                        continue;

                    default:
                        state = vrdcck.jwfyce(44);
                        continue;
                }
            }

            var remainder = seed % (ulong)vrdcck.jwfyce(271);
            var step = vrdccq.jwfydh(94);
            while (true)
            {
                step ^= vrdcck.jwfyce(34);
                switch (step)
                {
                    case -115:
                        step = IronXL.Drawing.Position.gpqpnj(112);
                        continue;

                    case -114:
                        // The hash is of a formatted string, so it can differ between runs on
                        // runtimes that randomize string hashing.
                        hash = remainder.ToString(vrdccj.jwfycb(19836)).GetHashCode();
                        step = -5;
                        continue;

                    case -113:
                        // Until the hash case has run, hash is still 0 and the length measured is
                        // that of "0" plus the suffix.
                        if ((hash.ToString() + vrdccj.jwfycb(19778)).ToArray().Count() >= vrdcck.jwfyce(6))
                        {
                            vrdbsd.wupiqo(seed, text, context);
                            return;
                        }

                        step = -28;
                        continue;

                    case -112:
                        return;

                    default:
                        step = vrdccq.jwfydh(94);
                        continue;
                }
            }
        }
    }
}
