/*
 * Takes its seed from LicenseScreenStage04 and hands the result to LicenseScreenStage06. A state
 * loop first decides between skipping, XORing the seed or doing neither. Unless it skips, a step
 * loop formats, hashes and length-tests a residue, and a return case there ends the chain early.
 */
namespace AlleNo.Extensions
{
    internal static class LicenseScreenStage05
    {
        internal static void Run(ulong seed, string licenseKey, imbfpe product)
        {
            int hash = default;

            seed %= (ulong)imbfrd.jichoq(917);
            bool skipToNext = false;
            bool scrambleSeed = false;
            bool settled = false;
            int state = imbfrd.jichoq(12);
            while (!settled)
            {
                // The mask is applied at the top of each pass, so the assignments state = 0 and
                // state = 1 only choose a case after that XOR.
                state ^= imbfrd.jichoq(35);
                switch (state)
                {
                    case 115:
                        if (seed >= (ulong)imbfrd.jichoq(918))
                        {
                            // On this path the hashing loop never starts and Stage06 gets the seed
                            // unchanged apart from this stage's modulus.
                            skipToNext = true;
                            settled = true;
                            break;
                        }
                        state = 0;
                        break;
                    case 116:
                        if (seed % (ulong)imbfrd.jichoq(919) >= (ulong)imbfrd.jichoq(6))
                        {
                            settled = true;
                            break;
                        }
                        state = imbfrd.jichoq(5);
                        break;
                    case 117:
                        state = 1;
                        break;
                    case 118:
                        scrambleSeed = true;
                        settled = true;
                        break;
                    default:
                        state = imbfrd.jichoq(12);
                        break;
                }
            }
            if (!skipToNext)
            {
                if (scrambleSeed)
                {
                    // The XOR comes before the residue is taken, so both the residue and the seed
                    // passed on reflect it.
                    seed ^= (ulong)imbfrd.jichoq(920);
                }
                ulong reduced = seed % (ulong)imbfrd.jichoq(921);
                int step = imbfrd.jichoq(476);
                while (!skipToNext)
                {
                    step ^= imbfrd.jichoq(34);
                    switch (step)
                    {
                        case 119:
                            step = 24;
                            break;
                        case 120:
                            // The hash comes from string.GetHashCode, whose value is not promised
                            // to stay the same across processes, so the length test below need not
                            // give the same answer each run.
                            hash = reduced.ToString(imbfrc.jichon(4424)).GetHashCode();
                            step = 22;
                            break;
                        case 121:
                            if ((hash.ToString() + imbfrc.jichon(4426)).Length >= imbfrd.jichoq(6))
                            {
                                skipToNext = true;
                                break;
                            }
                            step = 21;
                            break;
                        case 122:
                            // Returning means neither Stage06 nor any later stage runs.
                            return;
                        default:
                            step = imbfrd.jichoq(476);
                            break;
                    }
                }
            }
            LicenseScreenStage06.Run(seed, licenseKey, product);
        }
    }
}
