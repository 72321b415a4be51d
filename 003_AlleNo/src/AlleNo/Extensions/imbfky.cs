/*
 * Reduces the seed, then decides between skipping, scrambling or neither in a state loop. It
 * optionally hashes a remainder in a second loop and then forwards the seed, key and kind to
 * imbfkz.ifwaok. An early return in the second loop ends the chain at this link.
 */
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class imbfky
    {
        internal static void dsjhyy(ulong seed, string key, imbfpe kind)
        {
            int hash = default;
            // Reduction keeps seed below the looked-up divisor. With a divisor of 1000, 4567 would
            // become 567.
            seed %= (ulong)imbfrd.jichoq(814);

            bool skipCheck = false;
            bool scramble = false;
            bool decided = false;
            int state = imbfdp.iuugxj(94);
            while (!decided)
            {
                // States are XORed on each pass, so the literal values assigned inside cases are
                // pre-XOR forms of the next label.
                state ^= imbfrd.jichoq(32);
                switch (state)
                {
                    case -112:
                        state = -4;
                        break;
                    case -111:
                        // When this bound is met, the hashing block is skipped and the seed is
                        // forwarded without any XOR.
                        if (seed >= (ulong)imbfrd.jichoq(815))
                            skipCheck = decided = true;
                        else
                            state = -2;
                        break;
                    case -110:
                        if (seed % (ulong)imbfrd.jichoq(27) >= (ulong)imbfrd.jichoq(7))
                            decided = true;
                        else
                            state = imbfoq.gwvfer(102);
                        break;
                    case -109:
                        scramble = decided = true;
                        break;
                    default:
                        state = imbfdp.iuugxj(94);
                        break;
                }
            }

            if (!skipCheck)
            {
                if (scramble)
                    seed ^= (ulong)imbfrd.jichoq(816);
                ulong remainder = seed % (ulong)imbfrd.jichoq(817);
                int step = imbfrd.jichoq(476);
                bool passed = false;
                while (!passed)
                {
                    step ^= imbfrd.jichoq(34);
                    switch (step)
                    {
                        case 119:
                            step = 24;
                            break;
                        case 120:
                            // The remainder is printed with a looked-up format before hashing. The
                            // hash feeds only the length test below.
                            hash = remainder.ToString(imbfrc.jichon(4350)).GetHashCode();
                            step = 22;
                            break;
                        case 121:
                            if ((hash.ToString() + imbfrc.jichon(4336)).ToArray().Count() >= imbfrd.jichoq(6))
                                passed = true;
                            else
                                step = imbfrd.jichoq(59);
                            break;
                        case 122:
                            // Returning here skips the call to imbfkz.
                            return;
                        default:
                            step = imbfrd.jichoq(476);
                            break;
                    }
                }
            }

            imbfkz.ifwaok(seed, key, kind);
        }
    }
}
