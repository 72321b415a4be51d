/*
 * Carries the seed one link further, to imbfkv.cvwkqi, after two state loops. The first decides
 * from the reduced seed whether to skip the middle block or scramble the seed. The second hashes a
 * formatted remainder and ends either by passing a length check or by returning early.
 */
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class imbfku
    {
        internal static void huultw(ulong seed, string key, imbfpe kind)
        {
            int hash = default;
            seed %= (ulong)imbfrd.jichoq(798);

            bool skipCheck = false;
            bool scramble = false;
            bool decided = false;
            // The state loop starts from one lookup and is stepped by XOR with another, so the
            // order of case visits follows from both values.
            int state = imbfdp.iuugxj(97);
            while (!decided)
            {
                state ^= imbfrd.jichoq(33);
                switch (state)
                {
                    case -110:
                        if (seed % (ulong)imbfrd.jichoq(9) >= (ulong)imbfrd.jichoq(4))
                            decided = true;
                        else
                            state = -26;
                        break;
                    case -109:
                        // Skipping sends the reduced but unscrambled seed to the next link without
                        // hashing.
                        if (seed >= (ulong)imbfrd.jichoq(799))
                            skipCheck = decided = true;
                        else
                            state = -31;
                        break;
                    case -108:
                        state = -25;
                        break;
                    case -107:
                        scramble = decided = true;
                        break;
                    default:
                        state = imbfdp.iuugxj(97);
                        break;
                }
            }

            if (!skipCheck)
            {
                if (scramble)
                    seed ^= (ulong)imbfrd.jichoq(800);
                // Taken after any scramble, so the same input seed yields different remainders
                // depending on the chosen outcome.
                ulong remainder = seed % (ulong)imbfrd.jichoq(801);
                int step = imbfqj.uhcbvp(84);
                bool passed = false;
                while (!passed)
                {
                    step ^= imbfrd.jichoq(34);
                    switch (step)
                    {
                        case -116:
                            // A failed check moves step onward rather than exiting. The loop keeps
                            // going until the check passes or the return case is reached.
                            if ((hash.ToString() + imbfrc.jichon(4131)).ToArray().Count() >= imbfrd.jichoq(6))
                                passed = true;
                            else
                                step = imbfdp.iuugxj(97);
                            break;
                        case -115:
                            hash = remainder.ToString(imbfrc.jichon(4121)).GetHashCode();
                            step = -29;
                            break;
                        case -114:
                            step = -31;
                            break;
                        case -113:
                            return;
                        default:
                            step = imbfqj.uhcbvp(84);
                            break;
                    }
                }
            }

            imbfkv.cvwkqi(seed, key, kind);
        }
    }
}
