/*
 * Is the last of the bool links before the final check in vrdbsa.pkuawi, and it takes the same
 * arguments from vrdbry.xofdfu. The seed is reduced by a modulus and routed through an XOR-keyed
 * state loop that may forward, stop, or XOR into seed. A second XOR-keyed loop then hashes the
 * seed's remainder, formats a message and may forward. If it does not, it returns a bool from a
 * looked-up number. Forwarding is the only way the millisecond-based check in vrdbsa.pkuawi is
 * reached from here.
 */
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class vrdbrz
    {
        internal static bool nlluqq(ulong seed, string text, vrdcao context, out string message)
        {
            message = null;
            var hash = 0;
            seed %= (ulong)vrdcck.jwfyce(262);

            var state = vrdcbt.wugriu(74);
            var resolved = false;
            while (!resolved)
            {
                // The same key is applied on every pass, so each literal a case writes is decoded
                // into the next case label here.
                state ^= vrdcck.jwfyce(1023);
                switch (state)
                {
                    case -118:
                        if (seed >= (ulong)vrdcck.jwfyce(263))
                        {
                            // Forwarding returns the next link's bool and message directly, so
                            // nothing after this line runs on that path.
                            return vrdbsa.pkuawi(seed, text, context, out message);
                        }

                        state = -2;
                        continue;

                    case -117:
                        if (seed % (ulong)vrdcck.jwfyce(264) >= (ulong)vrdcck.jwfyce(36))
                        {
                            resolved = true;
                            continue;
                        }

                        state = -8;
                        continue;

                    case -116:
                        state = -7;
                        continue;

                    case -115:
                        seed ^= (ulong)vrdcck.jwfyce(265);
                        resolved = true;
                        continue;

                    default:
                        state = vrdcbt.wugriu(74);
                        continue;
                }
            }

            var remainder = seed % (ulong)vrdcck.jwfyce(266);
            var step = vrdccq.jwfydh(84);
            while (true)
            {
                step ^= vrdcck.jwfyce(992);
                switch (step)
                {
                    case -126:
                        // The ulong remainder is formatted with a looked-up format string before
                        // hashing.
                        hash = remainder.ToString(vrdccj.jwfycb(20134)).GetHashCode();
                        step = -10;
                        continue;

                    case -125:
                        step = -13;
                        continue;

                    case -124:
                        message = string.Format(vrdccj.jwfycb(20132), (object)seed);
                        step = vrdcbu.yqokyz(89);
                        continue;

                    case -123:
                        message.Substring(vrdcck.jwfyce(0), message.Length - vrdcck.jwfyce(1));
                        step = -9;
                        continue;

                    case -122:
                        // An int's text is between 1 and 11 characters long, so the total length
                        // here is bounded by that plus the suffix length.
                        if ((hash.ToString() + vrdccj.jwfycb(20149)).ToArray().Count() >= vrdcck.jwfyce(6))
                        {
                            return vrdbsa.pkuawi(seed, text, context, out message);
                        }

                        step = -12;
                        continue;

                    case -121:
                        return vrdcck.jwfyce(0) != 0;

                    default:
                        step = vrdccq.jwfydh(84);
                        continue;
                }
            }
        }
    }
}
