/*
 * Handles one stage of the seed chain and calls imbfkx.xraisu at the end. A first loop sets skip,
 * scramble or neither from a bound test and a remainder test on the reduced seed. Unless skipped,
 * a second loop hashes a formatted remainder and either passes a length check or returns early.
 */
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class imbfkw
    {
        internal static void hqxcpp(ulong seed, string key, imbfpe kind)
        {
            int hash = default;
            seed %= (ulong)imbfrd.jichoq(806);

            bool skipCheck = false;
            bool scramble = false;
            bool decided = false;
            // The starting state is a lookup value that is XORed before the first switch, so no
            // case is selected directly by this number.
            int state = imbfrd.jichoq(0);
            while (!decided)
            {
                state ^= imbfrd.jichoq(33);
                switch (state)
                {
                    case 115:
                        if (seed >= (ulong)imbfrd.jichoq(807))
                            skipCheck = decided = true;
                        else
                            state = 7;
                        break;
                    case 116:
                        // Meeting this threshold finishes classification with neither flag set.
                        if (seed % (ulong)imbfrd.jichoq(558) >= (ulong)imbfrd.jichoq(8))
                            decided = true;
                        else
                            state = 5;
                        break;
                    case 117:
                        state = imbfrd.jichoq(4);
                        break;
                    case 118:
                        scramble = decided = true;
                        break;
                    default:
                        state = imbfrd.jichoq(0);
                        break;
                }
            }

            if (!skipCheck)
            {
                if (scramble)
                    seed ^= (ulong)imbfrd.jichoq(808);
                ulong remainder = seed % (ulong)imbfrd.jichoq(809);
                int step = imbfqj.uhcbvp(78);
                bool passed = false;
                while (!passed)
                {
                    // The hashing loop steps by XOR with its own lookup value, separate from the
                    // one used in the first loop.
                    step ^= imbfrd.jichoq(884);
                    switch (step)
                    {
                        case -110:
                            // Count over the char array is the length of the hash text plus the
                            // suffix. With hash still 0, the hash part is one character.
                            if ((hash.ToString() + imbfrc.jichon(4123)).ToArray().Count() >= imbfrd.jichoq(6))
                                passed = true;
                            else
                                step = -8;
                            break;
                        case -109:
                            hash = remainder.ToString(imbfrc.jichon(4112)).GetHashCode();
                            step = -1;
                            break;
                        case -108:
                            step = imbfdp.iuugxj(90);
                            break;
                        case -107:
                            return;
                        default:
                            step = imbfqj.uhcbvp(78);
                            break;
                    }
                }
            }

            imbfkx.xraisu(seed, key, kind);
        }
    }
}
