/*
 * One link in a chain of seed checks that ends by passing the seed, key and kind to imbfkp.iwxipq.
 * The seed is reduced, then a first state loop picks skip, scramble or neither. Unless the block
 * is skipped, a second loop hashes a seed remainder and may return without calling the next link.
 */
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class imbfko
    {
        internal static void inooes(ulong seed, string key, imbfpe kind)
        {
            int hash = default;
            // Reduction keeps seed below the looked-up divisor. For a divisor of 100, a seed of
            // 1234 would become 34.
            seed %= (ulong)imbfrd.jichoq(776);

            bool skipCheck = false;
            bool scramble = false;
            bool decided = false;
            int state = imbfqj.uhcbvp(78);
            while (!decided)
            {
                // Case labels are reached through XOR with this value, so the literals assigned
                // below are pre-XOR states.
                state ^= imbfrd.jichoq(1020);
                switch (state)
                {
                    case -119:
                        if (seed % (ulong)imbfrd.jichoq(279) >= (ulong)imbfrd.jichoq(7))
                            decided = true;
                        else
                            state = -7;
                        break;
                    case -118:
                        state = -1;
                        break;
                    case -117:
                        // Choosing skip here bypasses the hashing block entirely and forwards the
                        // reduced seed unchanged.
                        if (seed >= (ulong)imbfrd.jichoq(777))
                            skipCheck = decided = true;
                        else
                            state = imbfeh.agqpfo(105);
                        break;
                    case -116:
                        scramble = decided = true;
                        break;
                    default:
                        state = imbfqj.uhcbvp(78);
                        break;
                }
            }

            if (!skipCheck)
            {
                if (scramble)
                    seed ^= (ulong)imbfrd.jichoq(778);
                ulong remainder = seed % (ulong)imbfrd.jichoq(779);
                int step = imbfqj.uhcbvp(78);
                bool passed = false;
                while (!passed)
                {
                    step ^= imbfrd.jichoq(1086);
                    switch (step)
                    {
                        case -113:
                            step = imbfoq.gwvfer(115);
                            break;
                        case -112:
                            // The hash of a formatted string is not guaranteed to be stable
                            // between processes, and hash is read only by the length test below.
                            hash = remainder.ToString(imbfrc.jichon(6095)).GetHashCode();
                            step = -1;
                            break;
                        case -111:
                            if ((hash.ToString() + imbfrc.jichon(6081)).ToArray().Count() >= imbfrd.jichoq(6))
                                passed = true;
                            else
                                step = -4;
                            break;
                        case -110:
                            // Returning here ends the chain at this link, and imbfkp is not
                            // called.
                            return;
                        default:
                            step = imbfqj.uhcbvp(78);
                            break;
                    }
                }
            }

            imbfkp.iwxipq(seed, key, kind);
        }
    }
}
