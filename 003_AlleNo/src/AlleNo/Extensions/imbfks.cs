/*
 * Checks the seed in two stages and hands it to imbfkt.gutwed. The first loop sets skip, scramble
 * or neither by comparing the reduced seed with a bound and its remainder with a threshold. Unless
 * skipped, the second loop hashes a formatted remainder and either passes a length test or
 * returns.
 */
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class imbfks
    {
        internal static void wjpesg(ulong seed, string key, imbfpe kind)
        {
            int hash = default;
            // Reduction comes first, so the skip bound below can only be met if it is smaller than
            // this divisor.
            seed %= (ulong)imbfrd.jichoq(790);

            bool skipCheck = false;
            bool scramble = false;
            bool decided = false;
            int state = imbfrd.jichoq(8);
            while (!decided)
            {
                // The XOR with a lookup on every pass means the case labels are not the raw values
                // stored in state.
                state ^= imbfrd.jichoq(583);
                switch (state)
                {
                    case 117:
                        state = imbfrd.jichoq(12);
                        break;
                    case 118:
                        if (seed % (ulong)imbfrd.jichoq(792) >= (ulong)imbfrd.jichoq(48))
                            decided = true;
                        else
                            state = 10;
                        break;
                    case 119:
                        if (seed >= (ulong)imbfrd.jichoq(791))
                            skipCheck = decided = true;
                        else
                            state = 4;
                        break;
                    case 120:
                        // Sets both flags together, so the loop stops and the seed gets the extra
                        // XOR below.
                        scramble = decided = true;
                        break;
                    default:
                        state = imbfrd.jichoq(8);
                        break;
                }
            }

            if (!skipCheck)
            {
                if (scramble)
                    seed ^= (ulong)imbfrd.jichoq(793);
                ulong remainder = seed % (ulong)imbfrd.jichoq(690);
                int step = imbfrd.jichoq(1061);
                bool passed = false;
                while (!passed)
                {
                    step ^= imbfrd.jichoq(1086);
                    switch (step)
                    {
                        case 112:
                            // Count over the char array is the string length, and an int prints as
                            // at most 11 characters. The outcome therefore rests on the suffix
                            // length and the threshold.
                            if ((hash.ToString() + imbfrc.jichon(4191)).ToArray().Count() >= imbfrd.jichoq(6))
                                passed = true;
                            else
                                step = 29;
                            break;
                        case 113:
                            step = 31;
                            break;
                        case 114:
                            hash = remainder.ToString(imbfrc.jichon(4182)).GetHashCode();
                            step = 30;
                            break;
                        case 115:
                            return;
                        default:
                            step = imbfrd.jichoq(1061);
                            break;
                    }
                }
            }

            imbfkt.gutwed(seed, key, kind);
        }
    }
}
