/*
 * Performs a skip or scramble decision on the reduced seed and forwards seed, key and kind to
 * imbflc.amoekv. Unless skipped, the seed first goes through a hashing loop that either passes a
 * length check or returns early, leaving imbflc uncalled.
 */
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class imbflb
    {
        internal static void pqcspm(ulong seed, string key, imbfpe kind)
        {
            int hash = default;
            // Reduction runs first, so all later tests work on a seed below this divisor.
            seed %= (ulong)imbfrd.jichoq(827);

            bool skipCheck = false;
            bool scramble = false;
            bool decided = false;
            int state = imbfrd.jichoq(12);
            while (!decided)
            {
                // Each pass XORs state with a lookup before switching, which is why assigned
                // literals differ from case labels.
                state ^= imbfrd.jichoq(836);
                switch (state)
                {
                    case 111:
                        state = 25;
                        break;
                    case 112:
                        if (seed % (ulong)imbfrd.jichoq(829) >= (ulong)imbfrd.jichoq(4))
                            decided = true;
                        else
                            state = 4;
                        break;
                    case 113:
                        // A seed at or above this bound skips scrambling and hashing altogether.
                        if (seed >= (ulong)imbfrd.jichoq(828))
                            skipCheck = decided = true;
                        else
                            state = imbfrd.jichoq(4);
                        break;
                    case 114:
                        scramble = decided = true;
                        break;
                    default:
                        state = imbfrd.jichoq(12);
                        break;
                }
            }

            if (!skipCheck)
            {
                // The XOR is applied before the remainder below, so both use the altered seed.
                if (scramble)
                    seed ^= (ulong)imbfrd.jichoq(830);
                ulong remainder = seed % (ulong)imbfrd.jichoq(831);
                int step = imbfrd.jichoq(1061);
                bool passed = false;
                while (!passed)
                {
                    step ^= imbfrd.jichoq(34);
                    switch (step)
                    {
                        case 115:
                            hash = remainder.ToString(imbfrc.jichon(4293)).GetHashCode();
                            step = 27;
                            break;
                        case 116:
                            // Count over the char array equals the string length. The printed hash
                            // is 1 to 11 characters, plus the suffix.
                            if ((hash.ToString() + imbfrc.jichon(4295)).ToArray().Count() >= imbfrd.jichoq(6))
                                passed = true;
                            else
                                step = 25;
                            break;
                        case 117:
                            step = 26;
                            break;
                        case 118:
                            // This return exits before imbflc is called.
                            return;
                        default:
                            step = imbfrd.jichoq(1061);
                            break;
                    }
                }
            }

            imbflc.amoekv(seed, key, kind);
        }
    }
}
