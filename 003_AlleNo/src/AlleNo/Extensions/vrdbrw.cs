/*
 * Passes seed, text and context through a seeded sequence of checks that can forward them
 * unchanged to vrdbrx.rikyyh, the next method in the chain. The seed is first reduced by a
 * looked-up modulus. A dispatch loop then XORs a state value with a looked-up key on each pass to
 * choose a case. A second loop of the same shape derives a hash and a formatted message, and it
 * either forwards or returns a bool built from a looked-up number.
 */
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class vrdbrw
    {
        internal static bool lokfpm(ulong seed, string text, vrdcao context, out string message)
        {
            // The out parameter must be assigned on every path, so it starts as null. Paths that
            // forward let vrdbrx.rikyyh overwrite it.
            message = null;
            var hash = 0;
            // After this line every later comparison sees a seed below the divisor. A zero divisor
            // would throw DivideByZeroException, and a negative int cast to ulong wraps to a very
            // large value.
            seed %= (ulong)vrdcck.jwfyce(248);

            var state = vrdcck.jwfyce(42);
            var resolved = false;
            // Each pass XORs state with the same key, so the case taken depends on what the
            // previous case wrote. The default branch restores the starting value.
            while (!resolved)
            {
                state ^= vrdcck.jwfyce(1088);
                switch (state)
                {
                    case 124:
                        if (seed >= (ulong)vrdcck.jwfyce(249))
                        {
                            return vrdbrx.rikyyh(seed, text, context, out message);
                        }

                        state = 14;
                        continue;

                    case 125:
                        if (seed % (ulong)vrdcck.jwfyce(250) >= (ulong)vrdcck.jwfyce(44))
                        {
                            resolved = true;
                            continue;
                        }

                        state = vrdcck.jwfyce(44);
                        continue;

                    case 126:
                        state = 13;
                        continue;

                    case 127:
                        seed ^= (ulong)vrdcck.jwfyce(251);
                        resolved = true;
                        continue;

                    default:
                        state = vrdcck.jwfyce(42);
                        continue;
                }
            }

            var remainder = seed % (ulong)vrdcck.jwfyce(252);
            var step = IronXL.Drawing.Position.gpqpnj(121);
            while (true)
            {
                step ^= vrdcck.jwfyce(1090);
                switch (step)
                {
                    case -114:
                        // hash starts at 0, so if this check runs before the hash case it measures
                        // "0" plus the suffix. The count is the character length of the joined
                        // string.
                        if ((hash.ToString() + vrdccj.jwfycb(20043)).ToArray().Count() >= vrdcck.jwfyce(6))
                        {
                            return vrdbrx.rikyyh(seed, text, context, out message);
                        }

                        step = -13;
                        continue;

                    case -113:
                        message = string.Format(vrdccj.jwfycb(20050), (object)seed);
                        step = -18;
                        continue;

                    case -112:
                        hash = remainder.ToString(vrdccj.jwfycb(20003)).GetHashCode();
                        step = -14;
                        continue;

                    case -111:
                        step = -19;
                        continue;

                    case -110:
                        message.Substring(vrdcck.jwfyce(0), message.Length - vrdcck.jwfyce(1));
                        step = IronXL.Drawing.Position.gpqpnj(117);
                        continue;

                    case -109:
                        return vrdcck.jwfyce(0) != 0;

                    default:
                        step = IronXL.Drawing.Position.gpqpnj(121);
                        continue;
                }
            }
        }
    }
}
