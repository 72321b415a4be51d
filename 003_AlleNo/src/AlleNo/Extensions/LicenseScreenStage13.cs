/*
 * Last numbered stage of the screening chain. It reduces the seed from LicenseScreenStage12,
 * decides in a state loop whether to skip, XOR or leave it, and, unless skipped, hashes and
 * length-tests a formatted residue. Unless a return case fires, it passes the seed to
 * LicenseScreenFinalStage.
 */
namespace AlleNo.Extensions
{
    internal static class LicenseScreenStage13
    {
        internal static void Run(ulong seed, string licenseKey, imbfpe product)
        {
            int hash = default;

            seed %= (ulong)imbfrd.jichoq(951);
            bool skipToNext = false;
            bool scrambleSeed = false;
            bool settled = false;
            int state = imbfoq.gwvfer(118);
            while (!settled)
            {
                // Dispatch is on state ^ mask, so state = -5 and state = -27 only pick a case
                // after that XOR.
                state ^= imbfrd.jichoq(35);
                switch (state)
                {
                    case -113:
                        state = -5;
                        break;
                    case -112:
                        if (seed >= (ulong)imbfrd.jichoq(952))
                        {
                            // Skipping passes the seed to the final stage after this modulus
                            // alone, with no XOR and no hashing.
                            skipToNext = true;
                            settled = true;
                            break;
                        }
                        state = -27;
                        break;
                    case -111:
                        if (seed % (ulong)imbfrd.jichoq(623) >= (ulong)imbfrd.jichoq(20))
                        {
                            settled = true;
                            break;
                        }
                        state = imbfqj.uhcbvp(80);
                        break;
                    case -110:
                        // Only this case asks for the XOR below.
                        scrambleSeed = true;
                        settled = true;
                        break;
                    default:
                        state = imbfoq.gwvfer(118);
                        break;
                }
            }
            if (!skipToNext)
            {
                if (scrambleSeed)
                {
                    seed ^= (ulong)imbfrd.jichoq(953);
                }
                // The residue serves only as hash input; the seed handed to the final stage is not
                // replaced by it.
                ulong reduced = seed % (ulong)imbfrd.jichoq(954);
                int step = imbfrd.jichoq(12);
                while (!skipToNext)
                {
                    step ^= imbfrd.jichoq(558);
                    switch (step)
                    {
                        case 117:
                            step = 4;
                            break;
                        case 118:
                            // The hash comes from string.GetHashCode, which is not guaranteed
                            // stable across processes, so the length test after it can vary by
                            // run.
                            hash = reduced.ToString(imbfrc.jichon(4510)).GetHashCode();
                            step = 6;
                            break;
                        case 119:
                            if ((hash.ToString() + imbfrc.jichon(4501)).Length >= imbfrd.jichoq(6))
                            {
                                skipToNext = true;
                                break;
                            }
                            step = imbfrd.jichoq(48);
                            break;
                        case 120:
                            // Returning here means LicenseScreenFinalStage never runs, so its
                            // imbfnf.rhccjy call is not reached.
                            return;
                        default:
                            step = imbfrd.jichoq(12);
                            break;
                    }
                }
            }
            // The seed passed here is the one left after each stage's reduction and any XORs along
            // the chain.
            LicenseScreenFinalStage.Run(seed, licenseKey, product);
        }
    }
}
