/*
 * Continues the bool chain from vrdbrx.rikyyh toward vrdbrz.nlluqq, with the same seed, text,
 * context and out message. The seed is cut down by a modulus, then a loop whose state is XORed
 * with a fixed looked-up key on each pass picks between forwarding, stopping, or XORing another
 * value into seed. Once that loop ends, a second loop derives a hash from the seed's remainder,
 * builds a message from seed, and may still forward. Otherwise it returns a bool taken from a
 * looked-up number.
 */
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class vrdbry
    {
        internal static bool xofdfu(ulong seed, string text, vrdcao context, out string message)
        {
            message = null;
            var hash = 0;
            seed %= (ulong)vrdcck.jwfyce(257);

            // The starting state and the XOR key together decide the first case taken. The default
            // branch puts this same start back.
            var state = vrdcck.jwfyce(43);
            var resolved = false;
            while (!resolved)
            {
                state ^= vrdcck.jwfyce(558);
                switch (state)
                {
                    case 117:
                        // The seed's remainder against a second looked-up divisor decides whether
                        // the loop ends here with seed unchanged.
                        if (seed % (ulong)vrdcck.jwfyce(259) >= (ulong)vrdcck.jwfyce(37))
                        {
                            resolved = true;
                            continue;
                        }

                        state = 9;
                        continue;

                    case 118:
                        if (seed >= (ulong)vrdcck.jwfyce(258))
                        {
                            return vrdbrz.nlluqq(seed, text, context, out message);
                        }

                        state = 4;
                        continue;

                    case 119:
                        state = 6;
                        continue;

                    case 120:
                        // This case alters seed before leaving the loop, so the remainder and
                        // message below see the XORed value.
                        seed ^= (ulong)vrdcck.jwfyce(260);
                        resolved = true;
                        continue;

                    default:
                        state = vrdcck.jwfyce(43);
                        continue;
                }
            }

            var remainder = seed % (ulong)vrdcck.jwfyce(261);
            var step = vrdcck.jwfyce(45);
            while (true)
            {
                step ^= vrdcck.jwfyce(965);
                switch (step)
                {
                    case 112:
                        // The message embeds the current seed through a looked-up format string.
                        // It is overwritten if a later step forwards.
                        message = string.Format(vrdccj.jwfycb(20211), (object)seed);
                        step = 11;
                        continue;

                    case 113:
                        message.Substring(vrdcck.jwfyce(0), message.Length - vrdcck.jwfyce(1));
                        step = vrdcck.jwfyce(42);
                        continue;

                    case 114:
                        step = 8;
                        continue;

                    case 115:
                        // Forwarding passes the seed as changed by the first loop, not the value
                        // this method received.
                        if ((hash.ToString() + vrdccj.jwfycb(20160)).ToArray().Count() >= vrdcck.jwfyce(6))
                        {
                            return vrdbrz.nlluqq(seed, text, context, out message);
                        }

                        step = 10;
                        continue;

                    case 116:
                        hash = remainder.ToString(vrdccj.jwfycb(20170)).GetHashCode();
                        step = 9;
                        continue;

                    case 117:
                        return vrdcck.jwfyce(0) != 0;

                    default:
                        step = vrdcck.jwfyce(45);
                        continue;
                }
            }
        }
    }
}
