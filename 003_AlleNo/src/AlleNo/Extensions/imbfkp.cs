/*
 * Reduces the seed and classifies it in one state loop, then optionally hashes a remainder in a
 * second loop. It forwards seed, key and kind to imbfkq.vdetyn unless an early return fires. Key
 * and kind pass through untouched. Only seed changes, by modulo and possibly by an XOR with a
 * looked-up constant.
 */
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class imbfkp
    {
        internal static void iwxipq(ulong seed, string key, imbfpe kind)
        {
            int hash = default;
            // The modulo runs before any branch test, so every comparison below sees a value
            // smaller than the divisor.
            seed %= (ulong)imbfrd.jichoq(780);

            bool skipCheck = false;
            bool scramble = false;
            bool decided = false;
            int state = imbfoq.gwvfer(115);
            while (!decided)
            {
                state ^= imbfrd.jichoq(558);
                switch (state)
                {
                    case -112:
                        // A seed at or above the bound sets both flags at once, so the loop stops
                        // without scrambling.
                        if (seed >= (ulong)imbfrd.jichoq(781))
                            skipCheck = decided = true;
                        else
                            state = -32;
                        break;
                    case -111:
                        // Passing this test ends classification with neither flag set, so the seed
                        // goes on unscrambled but still goes through the hashing block.
                        if (seed % (ulong)imbfrd.jichoq(782) >= (ulong)imbfrd.jichoq(4))
                            decided = true;
                        else
                            state = -30;
                        break;
                    case -110:
                        state = imbfoq.gwvfer(113);
                        break;
                    case -109:
                        scramble = decided = true;
                        break;
                    default:
                        state = imbfoq.gwvfer(115);
                        break;
                }
            }

            if (!skipCheck)
            {
                if (scramble)
                    seed ^= (ulong)imbfrd.jichoq(139);
                ulong remainder = seed % (ulong)imbfrd.jichoq(620);
                int step = imbfqj.uhcbvp(79);
                bool passed = false;
                while (!passed)
                {
                    step ^= imbfrd.jichoq(35);
                    switch (step)
                    {
                        case -109:
                            hash = remainder.ToString(imbfrc.jichon(6048)).GetHashCode();
                            step = -32;
                            break;
                        case -108:
                            // hash.ToString yields 1 to 11 characters ("-2147483648" is the
                            // longest), plus the suffix. Count on the char array equals the string
                            // length.
                            if ((hash.ToString() + imbfrc.jichon(6050)).ToArray().Count() >= imbfrd.jichoq(6))
                                passed = true;
                            else
                                step = imbfqj.uhcbvp(84);
                            break;
                        case -107:
                            step = -31;
                            break;
                        case -106:
                            return;
                        default:
                            step = imbfqj.uhcbvp(79);
                            break;
                    }
                }
            }

            // Reached only after the hashing loop passes its check or is skipped.
            imbfkq.vdetyn(seed, key, kind);
        }
    }
}
