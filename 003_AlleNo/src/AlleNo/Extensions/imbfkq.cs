/*
 * Checks the seed in two state loops, then passes seed, key and kind along to imbfkr.ertfrb. The
 * first loop steps through positive labels and sets skipCheck, scramble or neither. The second
 * runs only when not skipped; it hashes a seed remainder and either passes its length test or
 * returns early.
 */
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class imbfkq
    {
        internal static void vdetyn(ulong seed, string key, imbfpe kind)
        {
            int hash = default;
            seed %= (ulong)imbfrd.jichoq(783);

            bool skipCheck = false;
            bool scramble = false;
            bool decided = false;
            // The walk begins from a lookup value that is XORed before the first switch, so the
            // first label tested depends on both lookups.
            int state = imbfrd.jichoq(6);
            while (!decided)
            {
                state ^= imbfrd.jichoq(1087);
                switch (state)
                {
                    case 114:
                        if (seed % (ulong)imbfrd.jichoq(627) >= (ulong)imbfrd.jichoq(7))
                            decided = true;
                        else
                            state = 2;
                        break;
                    case 115:
                        state = 4;
                        break;
                    case 116:
                        if (seed >= (ulong)imbfrd.jichoq(784))
                            skipCheck = decided = true;
                        else
                            state = 5;
                        break;
                    case 117:
                        scramble = decided = true;
                        break;
                    default:
                        // Any unmatched state restarts from the initial value instead of failing,
                        // so the loop ends only through a case that sets decided.
                        state = imbfrd.jichoq(6);
                        break;
                }
            }

            if (!skipCheck)
            {
                if (scramble)
                    seed ^= (ulong)imbfrd.jichoq(785);
                ulong remainder = seed % (ulong)imbfrd.jichoq(510);
                int step = imbfqj.uhcbvp(86);
                bool passed = false;
                while (!passed)
                {
                    step ^= imbfrd.jichoq(558);
                    switch (step)
                    {
                        case -110:
                            step = imbfoq.gwvfer(113);
                            break;
                        case -109:
                            // If this check runs before the hashing case, hash is still 0 and the
                            // prefix is the single character "0".
                            if ((hash.ToString() + imbfrc.jichon(6019)).ToArray().Count() >= imbfrd.jichoq(6))
                                passed = true;
                            else
                                step = -28;
                            break;
                        case -108:
                            hash = remainder.ToString(imbfrc.jichon(4216)).GetHashCode();
                            step = -30;
                            break;
                        case -107:
                            return;
                        default:
                            step = imbfqj.uhcbvp(86);
                            break;
                    }
                }
            }

            imbfkr.ertfrb(seed, key, kind);
        }
    }
}
