/*
 * Takes the seed one link further, to imbflb.pqcspm. A first state loop uses a bound test and a
 * remainder test on the reduced seed to pick skip, scramble or neither. A second loop, skipped on
 * the first outcome, hashes a formatted remainder and can return before the forwarding call.
 */
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class imbfla
    {
        internal static void aokfxv(ulong seed, string key, imbfpe kind)
        {
            int hash = default;
            // seed becomes a value from zero to one below the looked-up divisor. With a divisor of
            // 10, a seed of 37 becomes 7.
            seed %= (ulong)imbfrd.jichoq(823);

            bool skipCheck = false;
            bool scramble = false;
            bool decided = false;
            int state = imbfdp.iuugxj(104);
            while (!decided)
            {
                state ^= imbfrd.jichoq(1086);
                switch (state)
                {
                    case -108:
                        state = imbfqj.uhcbvp(89);
                        break;
                    case -107:
                        if (seed % (ulong)imbfrd.jichoq(824) >= (ulong)imbfrd.jichoq(12))
                            decided = true;
                        else
                            state = -7;
                        break;
                    case -106:
                        // Meeting the bound sets skipCheck and decided together, so no scramble or
                        // hashing follows.
                        if (seed >= (ulong)imbfrd.jichoq(646))
                            skipCheck = decided = true;
                        else
                            state = -5;
                        break;
                    case -105:
                        scramble = decided = true;
                        break;
                    default:
                        state = imbfdp.iuugxj(104);
                        break;
                }
            }

            if (!skipCheck)
            {
                if (scramble)
                    seed ^= (ulong)imbfrd.jichoq(825);
                // Computed after any scramble XOR, so it derives from the same seed value that is
                // forwarded.
                ulong remainder = seed % (ulong)imbfrd.jichoq(826);
                int step = imbfrd.jichoq(128);
                bool passed = false;
                while (!passed)
                {
                    step ^= imbfrd.jichoq(32);
                    switch (step)
                    {
                        case 116:
                            // The formatted remainder string is hashed. String hash codes are not
                            // guaranteed to be stable between processes.
                            hash = remainder.ToString(imbfrc.jichon(4307)).GetHashCode();
                            step = imbfrd.jichoq(67);
                            break;
                        case 117:
                            step = 25;
                            break;
                        case 118:
                            // If hash is still 0, the text before the suffix is "0", a single
                            // character.
                            if ((hash.ToString() + imbfrc.jichon(4309)).ToArray().Count() >= imbfrd.jichoq(6))
                                passed = true;
                            else
                                step = 27;
                            break;
                        case 119:
                            return;
                        default:
                            step = imbfrd.jichoq(128);
                            break;
                    }
                }
            }

            imbflb.pqcspm(seed, key, kind);
        }
    }
}
