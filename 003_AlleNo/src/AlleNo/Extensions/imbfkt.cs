/*
 * Reduces and classifies the seed, optionally scrambles and hashes it, then calls imbfku.huultw
 * with the resulting seed and the untouched key and kind. An early return inside the hashing loop
 * stops the chain at this link. Later links run only when the length test passes or the block is
 * skipped.
 */
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class imbfkt
    {
        internal static void gutwed(ulong seed, string key, imbfpe kind)
        {
            int hash = default;
            // After this line seed is below the looked-up divisor. For example, with a divisor of
            // 50, 173 becomes 23.
            seed %= (ulong)imbfrd.jichoq(794);

            bool skipCheck = false;
            bool scramble = false;
            bool decided = false;
            int state = imbfoq.gwvfer(113);
            while (!decided)
            {
                state ^= imbfrd.jichoq(1086);
                switch (state)
                {
                    case -117:
                        // This remainder test uses a second divisor, so seed is checked twice:
                        // once against a bound and once modulo another value.
                        if (seed % (ulong)imbfrd.jichoq(190) >= (ulong)imbfrd.jichoq(7))
                            decided = true;
                        else
                            state = -32;
                        break;
                    case -116:
                        state = imbfqj.uhcbvp(84);
                        break;
                    case -115:
                        if (seed >= (ulong)imbfrd.jichoq(795))
                            skipCheck = decided = true;
                        else
                            state = -27;
                        break;
                    case -114:
                        scramble = decided = true;
                        break;
                    default:
                        state = imbfoq.gwvfer(113);
                        break;
                }
            }

            if (!skipCheck)
            {
                // Scrambling alters the seed both for the remainder below and for the value
                // forwarded.
                if (scramble)
                    seed ^= (ulong)imbfrd.jichoq(796);
                ulong remainder = seed % (ulong)imbfrd.jichoq(797);
                int step = imbfqj.uhcbvp(78);
                bool passed = false;
                while (!passed)
                {
                    step ^= imbfrd.jichoq(583);
                    switch (step)
                    {
                        case -116:
                            // hash is the only value the length test reads, and string hash codes
                            // are not guaranteed to be stable between processes.
                            hash = remainder.ToString(imbfrc.jichon(4144)).GetHashCode();
                            step = imbfoq.gwvfer(102);
                            break;
                        case -115:
                            if ((hash.ToString() + imbfrc.jichon(4146)).ToArray().Count() >= imbfrd.jichoq(6))
                                passed = true;
                            else
                                step = -3;
                            break;
                        case -114:
                            step = -4;
                            break;
                        case -113:
                            return;
                        default:
                            step = imbfqj.uhcbvp(78);
                            break;
                    }
                }
            }

            imbfku.huultw(seed, key, kind);
        }
    }
}
