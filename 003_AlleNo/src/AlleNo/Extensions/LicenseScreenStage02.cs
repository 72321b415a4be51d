/*
 * Repeats the screening pattern on the seed handed over by LicenseScreenStage01. It reduces the
 * seed by a new modulus, settles on skip, XOR or neither in a flattened loop, then formats, hashes
 * and length-tests a residue. LicenseScreenStage03 receives the seed left at the end, not the one
 * received.
 */
namespace AlleNo.Extensions
{
    internal static class LicenseScreenStage02
    {
        internal static void Run(ulong seed, string licenseKey, imbfpe product)
        {
            int hash = default;

            seed %= (ulong)imbfrd.jichoq(905);
            bool skipToNext = false;
            bool scrambleSeed = false;
            bool settled = false;
            int state = imbfrd.jichoq(67);
            while (!settled)
            {
                // Dispatch is on state ^ mask, so the literal assignments below, 5 and 7, name
                // cases only after that XOR.
                state ^= imbfrd.jichoq(1020);
                switch (state)
                {
                    case 111:
                        if (seed >= (ulong)imbfrd.jichoq(906))
                        {
                            // On this path the seed passes on already reduced by this stage's
                            // modulus but never XORed.
                            skipToNext = true;
                            settled = true;
                            break;
                        }
                        state = imbfrd.jichoq(7);
                        break;
                    case 112:
                        state = 5;
                        break;
                    case 113:
                        if (seed % (ulong)imbfrd.jichoq(907) >= (ulong)imbfrd.jichoq(12))
                        {
                            settled = true;
                            break;
                        }
                        state = 7;
                        break;
                    case 114:
                        scrambleSeed = true;
                        settled = true;
                        break;
                    default:
                        state = imbfrd.jichoq(67);
                        break;
                }
            }
            if (!skipToNext)
            {
                if (scrambleSeed)
                {
                    seed ^= (ulong)imbfrd.jichoq(908);
                }
                ulong reduced = seed % (ulong)imbfrd.jichoq(909);
                int step = imbfoq.gwvfer(113);
                while (!skipToNext)
                {
                    // The step loop uses a different mask from the state loop, and it exits only
                    // through skipToNext or the return case.
                    step ^= imbfrd.jichoq(583);
                    switch (step)
                    {
                        case -112:
                            step = -30;
                            break;
                        case -111:
                            // string.GetHashCode is not guaranteed to give the same value across
                            // processes or runtimes, so hash and the length of its text can differ
                            // from run to run.
                            hash = reduced.ToString(imbfrc.jichon(4226)).GetHashCode();
                            step = -32;
                            break;
                        case -110:
                            if ((hash.ToString() + imbfrc.jichon(4228)).Length >= imbfrd.jichoq(6))
                            {
                                skipToNext = true;
                                break;
                            }
                            step = -31;
                            break;
                        case -109:
                            // Leaves Run without calling LicenseScreenStage03, so every later
                            // stage and the final stage are skipped.
                            return;
                        default:
                            step = imbfoq.gwvfer(113);
                            break;
                    }
                }
            }
            LicenseScreenStage03.Run(seed, licenseKey, product);
        }
    }
}
