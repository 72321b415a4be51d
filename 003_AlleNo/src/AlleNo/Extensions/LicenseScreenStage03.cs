/*
 * Classifies the incoming seed, after a fresh reduction, into skip, scramble or plain. Unless it
 * is skipped, the seed is used for a residue whose formatted hash text is length-tested. Control
 * then moves to LicenseScreenStage04 unless a return case is reached.
 */
namespace AlleNo.Extensions
{
    internal static class LicenseScreenStage03
    {
        internal static void Run(ulong seed, string licenseKey, imbfpe product)
        {
            int hash = default;

            // Each stage reduces the seed by its own modulus, so the value keeps narrowing along
            // the chain. A zero divisor would throw DivideByZeroException.
            seed %= (ulong)imbfrd.jichoq(910);
            bool skipToNext = false;
            bool scrambleSeed = false;
            bool settled = false;
            int state = imbfrd.jichoq(14);
            while (!settled)
            {
                state ^= imbfrd.jichoq(33);
                switch (state)
                {
                    case 118:
                        // This is the plain outcome: settled is set with neither flag, so the
                        // residue is taken without any XOR.
                        if (seed % (ulong)imbfrd.jichoq(911) >= (ulong)imbfrd.jichoq(5))
                        {
                            settled = true;
                            break;
                        }
                        state = 10;
                        break;
                    case 119:
                        state = imbfrd.jichoq(7);
                        break;
                    case 120:
                        if (seed >= (ulong)imbfrd.jichoq(339))
                        {
                            skipToNext = true;
                            settled = true;
                            break;
                        }
                        state = 5;
                        break;
                    case 121:
                        scrambleSeed = true;
                        settled = true;
                        break;
                    default:
                        // An unmatched state resets to the starting value and the sequence
                        // restarts. Setting settled is the only way out of this loop.
                        state = imbfrd.jichoq(14);
                        break;
                }
            }
            if (!skipToNext)
            {
                if (scrambleSeed)
                {
                    seed ^= (ulong)imbfrd.jichoq(912);
                }
                ulong reduced = seed % (ulong)imbfrd.jichoq(181);
                int step = imbfrd.jichoq(1061);
                while (!skipToNext)
                {
                    step ^= imbfrd.jichoq(1086);
                    switch (step)
                    {
                        case 113:
                            step = 31;
                            break;
                        case 114:
                            hash = reduced.ToString(imbfrc.jichon(4471)).GetHashCode();
                            step = imbfrd.jichoq(481);
                            break;
                        case 115:
                            // If this check runs before case 114, hash is still its default 0 and
                            // its text is "0". Otherwise a value like -987654 yields seven
                            // characters counting the sign.
                            if ((hash.ToString() + imbfrc.jichon(4457)).Length >= imbfrd.jichoq(6))
                            {
                                skipToNext = true;
                                break;
                            }
                            step = 26;
                            break;
                        case 116:
                            // Returning skips LicenseScreenStage04 and all stages after it.
                            return;
                        default:
                            step = imbfrd.jichoq(1061);
                            break;
                    }
                }
            }
            LicenseScreenStage04.Run(seed, licenseKey, product);
        }
    }
}
