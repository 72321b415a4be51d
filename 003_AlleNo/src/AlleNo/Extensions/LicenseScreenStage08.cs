/*
 * Applies this stage's modulus to the seed from LicenseScreenStage07 and lets a flattened state
 * loop decide whether to skip, scramble or leave it. A step loop then hashes a formatted residue
 * and checks the text length. Unless a return case fires, the seed then goes to
 * LicenseScreenStage09.
 */
namespace AlleNo.Extensions
{
    internal static class LicenseScreenStage08
    {
        internal static void Run(ulong seed, string licenseKey, imbfpe product)
        {
            int hash = default;

            // A zero divisor here would throw DivideByZeroException, and this method has no
            // handler of its own.
            seed %= (ulong)imbfrd.jichoq(930);
            bool skipToNext = false;
            bool scrambleSeed = false;
            bool settled = false;
            int state = imbfrd.jichoq(20);
            while (!settled)
            {
                // state = 15 and state = 2 below become cases 15 ^ mask and 2 ^ mask at the next
                // pass.
                state ^= imbfrd.jichoq(1020);
                switch (state)
                {
                    case 119:
                        if (seed % (ulong)imbfrd.jichoq(932) >= (ulong)imbfrd.jichoq(48))
                        {
                            settled = true;
                            break;
                        }
                        state = 15;
                        break;
                    case 120:
                        state = imbfrd.jichoq(42);
                        break;
                    case 121:
                        if (seed >= (ulong)imbfrd.jichoq(931))
                        {
                            // The seed reaches Stage09 without the XOR, and the residue below is
                            // never formed.
                            skipToNext = true;
                            settled = true;
                            break;
                        }
                        state = 2;
                        break;
                    case 122:
                        scrambleSeed = true;
                        settled = true;
                        break;
                    default:
                        state = imbfrd.jichoq(20);
                        break;
                }
            }
            if (!skipToNext)
            {
                if (scrambleSeed)
                {
                    seed ^= (ulong)imbfrd.jichoq(933);
                }
                ulong reduced = seed % (ulong)imbfrd.jichoq(934);
                int step = imbfrd.jichoq(4);
                while (!skipToNext)
                {
                    step ^= imbfrd.jichoq(1087);
                    switch (step)
                    {
                        case 113:
                            hash = reduced.ToString(imbfrc.jichon(4369)).GetHashCode();
                            step = 5;
                            break;
                        case 114:
                            // If this step comes before case 113, hash is still 0 and its text is
                            // "0". A value such as -1000 gives five characters including the minus
                            // sign.
                            if ((hash.ToString() + imbfrc.jichon(4371)).Length >= imbfrd.jichoq(6))
                            {
                                skipToNext = true;
                                break;
                            }
                            step = imbfrd.jichoq(6);
                            break;
                        case 115:
                            step = 4;
                            break;
                        case 116:
                            // Exiting here means Stage09 and the final stage never run.
                            return;
                        default:
                            step = imbfrd.jichoq(4);
                            break;
                    }
                }
            }
            LicenseScreenStage09.Run(seed, licenseKey, product);
        }
    }
}
