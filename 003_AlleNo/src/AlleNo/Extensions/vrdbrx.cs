/*
 * Is the second bool link, taking seed, text and context from vrdbrw.lokfpm and able to forward
 * them to vrdbry.xofdfu. It reduces seed by its own looked-up modulus. A state loop then either
 * forwards at once, ends the loop, or XORs another looked-up value into seed. A second XOR-driven
 * loop turns the seed's remainder into a string hash, formats a message from seed, and either
 * forwards or returns a bool. Only the forwarding paths leave message as something the next link
 * sets.
 */
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class vrdbrx
    {
        internal static bool rikyyh(ulong seed, string text, vrdcao context, out string message)
        {
            message = null;
            var hash = 0;
            seed %= (ulong)vrdcck.jwfyce(253);

            var state = vrdcbt.wugriu(72);
            var resolved = false;
            while (!resolved)
            {
                // The key is read on every pass, so a case's literal assignment only selects the
                // next case after this XOR.
                state ^= vrdcck.jwfyce(1023);
                switch (state)
                {
                    case -115:
                        if (seed % (ulong)vrdcck.jwfyce(255) >= (ulong)vrdcck.jwfyce(43))
                        {
                            resolved = true;
                            continue;
                        }

                        state = -27;
                        continue;

                    case -114:
                        // Only a reduced seed at or above this threshold skips the rest and hands
                        // everything to vrdbry.xofdfu.
                        if (seed >= (ulong)vrdcck.jwfyce(254))
                        {
                            return vrdbry.xofdfu(seed, text, context, out message);
                        }

                        state = vrdccq.jwfydh(91);
                        continue;

                    case -113:
                        state = -6;
                        continue;

                    case -112:
                        seed ^= (ulong)vrdcck.jwfyce(256);
                        resolved = true;
                        continue;

                    default:
                        state = vrdcbt.wugriu(72);
                        continue;
                }
            }

            // The remainder feeds only the hash below; seed itself stays as the first loop left
            // it.
            var remainder = seed % (ulong)vrdcck.jwfyce(8);
            var step = IronXL.Drawing.Position.gpqpnj(112);
            while (true)
            {
                step ^= vrdcck.jwfyce(992);
                switch (step)
                {
                    case -119:
                        // String hash codes are not guaranteed stable across processes or runtime
                        // versions. Anything that depends on this value can vary between runs.
                        hash = remainder.ToString(vrdccj.jwfycb(20031)).GetHashCode();
                        step = -4;
                        continue;

                    case -118:
                        message = string.Format(vrdccj.jwfycb(20029), (object)seed);
                        step = -5;
                        continue;

                    case -117:
                        message.Substring(vrdcck.jwfyce(0), message.Length - vrdcck.jwfyce(1));
                        step = -2;
                        continue;

                    case -116:
                        if ((hash.ToString() + vrdccj.jwfycb(19986)).ToArray().Count() >= vrdcck.jwfyce(6))
                        {
                            return vrdbry.xofdfu(seed, text, context, out message);
                        }

                        step = vrdccq.jwfydh(94);
                        continue;

                    case -115:
                        step = -3;
                        continue;

                    case -114:
                        // A looked-up zero here would yield false, and any other value true.
                        return vrdcck.jwfyce(0) != 0;

                    default:
                        step = IronXL.Drawing.Position.gpqpnj(112);
                        continue;
                }
            }
        }
    }
}
