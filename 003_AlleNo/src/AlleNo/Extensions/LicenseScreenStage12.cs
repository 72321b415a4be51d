/*
 * Applies this stage's modulus to the seed from LicenseScreenStage11 and uses a flattened loop to
 * choose skip, scramble or plain. Unless it is skipped, the seed feeds a step loop that formats,
 * hashes and length-tests a residue. The seed is then passed to LicenseScreenStage13 unless a
 * return case ends the chain.
 */
namespace AlleNo.Extensions
{
    internal static class LicenseScreenStage12
    {
        internal static void Run(ulong seed, string licenseKey, imbfpe product)
        {
            int hash = default;

            // A zero divisor would throw DivideByZeroException, and nothing in this method catches
            // it.
            seed %= (ulong)imbfrd.jichoq(947);
            bool skipToNext = false;
            bool scrambleSeed = false;
            bool settled = false;
            int state = imbfrd.jichoq(1033);
            while (!settled)
            {
                // state = 24, 26 and 27 below reach cases 24 ^ mask, 26 ^ mask and 27 ^ mask on
                // the next pass.
                state ^= imbfrd.jichoq(1020);
                switch (state)
                {
                    case 108:
                        if (seed >= (ulong)imbfrd.jichoq(948))
                        {
                            // On skip, the seed goes to Stage13 reduced but not XORed, and no hash
                            // is computed.
                            skipToNext = true;
                            settled = true;
                            break;
                        }
                        state = 24;
                        break;
                    case 109:
                        if (seed % (ulong)imbfrd.jichoq(594) >= (ulong)imbfrd.jichoq(20))
                        {
                            settled = true;
                            break;
                        }
                        state = 26;
                        break;
                    case 110:
                        state = 27;
                        break;
                    case 111:
                        // This is the only case here that requests the XOR.
                        scrambleSeed = true;
                        settled = true;
                        break;
                    default:
                        state = imbfrd.jichoq(1033);
                        break;
                }
            }
            if (!skipToNext)
            {
                if (scrambleSeed)
                {
                    seed ^= (ulong)imbfrd.jichoq(949);
                }
                ulong reduced = seed % (ulong)imbfrd.jichoq(950);
                int step = imbfrd.jichoq(5);
                while (!skipToNext)
                {
                    step ^= imbfrd.jichoq(836);
                    switch (step)
                    {
                        case 115:
                            step = imbfrd.jichoq(8);
                            break;
                        case 116:
                            hash = reduced.ToString(imbfrc.jichon(4536)).GetHashCode();
                            step = 3;
                            break;
                        case 117:
                            // hash is 0 if this runs before case 116, so the text is "0". A hash
                            // like -31 gives three characters including its sign.
                            if ((hash.ToString() + imbfrc.jichon(4538)).Length >= imbfrd.jichoq(6))
                            {
                                skipToNext = true;
                                break;
                            }
                            step = 0;
                            break;
                        case 118:
                            // Returning prevents Stage13 and the final stage from running.
                            return;
                        default:
                            step = imbfrd.jichoq(5);
                            break;
                    }
                }
            }
            LicenseScreenStage13.Run(seed, licenseKey, product);
        }
    }
}
