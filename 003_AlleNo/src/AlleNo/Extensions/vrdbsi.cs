/*
 * Is the seventh void link, carrying seed, text and context from vrdbsh.nlvolq toward
 * vrdbsj.nsytsw. It first reduces seed, then runs a loop that XORs its state with a fixed key on
 * every pass and picks between forwarding, stopping, or XORing a value into seed. After that, a
 * second XOR-keyed loop hashes the seed's remainder. It forwards when the text of that hash plus a
 * suffix is long enough, and returns otherwise.
 */
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class vrdbsi
    {
        internal static void cmxrue(ulong seed, string text, vrdcao context)
        {
            var hash = 0;
            seed %= (ulong)vrdcck.jwfyce(297);

            var state = vrdcbu.yqokyz(89);
            var resolved = false;
            while (!resolved)
            {
                // Both loops here use the same key but start from different looked-up states.
                state ^= vrdcck.jwfyce(584);
                switch (state)
                {
                    case -123:
                        if (seed % (ulong)vrdcck.jwfyce(49) >= (ulong)vrdcck.jwfyce(18))
                        {
                            resolved = true;
                            continue;
                        }

                        state = -6;
                        continue;

                    case -122:
                        state = vrdcbt.wugriu(79);
                        continue;

                    case -121:
                        // A reduced seed at or above this threshold goes straight to vrdbsj.nsytsw
                        // and skips the hash.
                        if (seed >= (ulong)vrdcck.jwfyce(298))
                        {
                            vrdbsj.nsytsw(seed, text, context);
                            return;
                        }

                        state = -9;
                        continue;

                    case -120:
                        seed ^= (ulong)vrdcck.jwfyce(299);
                        resolved = true;
                        continue;

                    default:
                        state = vrdcbu.yqokyz(89);
                        continue;
                }
            }

            // The remainder feeds only the hash string.
            var remainder = seed % (ulong)vrdcck.jwfyce(300);
            var step = vrdcbt.wugriu(83);
            while (true)
            {
                step ^= vrdcck.jwfyce(584);
                switch (step)
                {
                    case -115:
                        // The count is the character length of the joined string. It uses the hash
                        // as it stands, which is 0 if the hash case has not run yet.
                        if ((hash.ToString() + vrdccj.jwfycb(19958)).ToArray().Count() >= vrdcck.jwfyce(6))
                        {
                            vrdbsj.nsytsw(seed, text, context);
                            return;
                        }

                        step = -30;
                        continue;

                    case -114:
                        step = -4;
                        continue;

                    case -113:
                        hash = remainder.ToString(vrdccj.jwfycb(19961)).GetHashCode();
                        step = vrdcbt.wugriu(74);
                        continue;

                    case -112:
                        return;

                    default:
                        step = vrdcbt.wugriu(83);
                        continue;
                }
            }
        }
    }
}
