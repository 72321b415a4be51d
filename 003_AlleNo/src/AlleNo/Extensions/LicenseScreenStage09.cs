/*
 * Reduces the seed from LicenseScreenStage08 and classifies it in a state loop as skip, scramble
 * or plain. Unless it is skipped, the seed is used for a hashed residue whose text length is
 * tested. The seed is then handed to LicenseScreenStage10 unless the step loop returns first.
 */
namespace AlleNo.Extensions
{
    internal static class LicenseScreenStage09
    {
        internal static void Run(ulong seed, string licenseKey, imbfpe product)
        {
            int hash = default;

            seed %= (ulong)imbfrd.jichoq(935);
            bool skipToNext = false;
            bool scrambleSeed = false;
            bool settled = false;
            int state = imbfqj.uhcbvp(80);
            while (!settled)
            {
                // The case reached each pass is state ^ mask, so state = -32 and state = -31 only
                // pick cases after that XOR.
                state ^= imbfrd.jichoq(35);
                switch (state)
                {
                    case -110:
                        // With the skip flag set the seed goes on reduced but never XORed, and no
                        // hashing happens.
                        if (seed >= (ulong)imbfrd.jichoq(936))
                        {
                            skipToNext = true;
                            settled = true;
                            break;
                        }
                        state = -32;
                        break;
                    case -109:
                        state = imbfqj.uhcbvp(79);
                        break;
                    case -108:
                        if (seed % (ulong)imbfrd.jichoq(937) >= (ulong)imbfrd.jichoq(48))
                        {
                            settled = true;
                            break;
                        }
                        state = -31;
                        break;
                    case -107:
                        // Of the cases in this loop, only this one asks for the XOR.
                        scrambleSeed = true;
                        settled = true;
                        break;
                    default:
                        state = imbfqj.uhcbvp(80);
                        break;
                }
            }
            if (!skipToNext)
            {
                if (scrambleSeed)
                {
                    seed ^= (ulong)imbfrd.jichoq(938);
                }
                ulong reduced = seed % (ulong)imbfrd.jichoq(664);
                int step = imbfqj.uhcbvp(86);
                while (!skipToNext)
                {
                    step ^= imbfrd.jichoq(558);
                    switch (step)
                    {
                        case -110:
                            step = -29;
                            break;
                        case -109:
                            // Case order in the switch does not matter; the step values decide
                            // what runs first. If this check precedes case -108, hash is still 0.
                            if ((hash.ToString() + imbfrc.jichon(4355)).Length >= imbfrd.jichoq(6))
                            {
                                skipToNext = true;
                                break;
                            }
                            step = -28;
                            break;
                        case -108:
                            // The residue is formatted before hashing, and string.GetHashCode is
                            // not guaranteed stable across processes, so the result can vary
                            // between runs.
                            hash = reduced.ToString(imbfrc.jichon(4600)).GetHashCode();
                            step = -30;
                            break;
                        case -107:
                            // Returning here ends the chain before Stage10.
                            return;
                        default:
                            step = imbfqj.uhcbvp(86);
                            break;
                    }
                }
            }
            LicenseScreenStage10.Run(seed, licenseKey, product);
        }
    }
}
