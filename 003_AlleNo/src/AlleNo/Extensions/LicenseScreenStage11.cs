/*
 * Reduces the seed coming from LicenseScreenStage10 and sorts it in a state loop into skip, XOR or
 * plain. Unless it is skipped, the seed drives a step loop that hashes a formatted residue and
 * length-tests the text. The seed then goes on to LicenseScreenStage12 unless a return case fires.
 */
namespace AlleNo.Extensions
{
    internal static class LicenseScreenStage11
    {
        internal static void Run(ulong seed, string licenseKey, imbfpe product)
        {
            int hash = default;

            seed %= (ulong)imbfrd.jichoq(944);
            bool skipToNext = false;
            bool scrambleSeed = false;
            bool settled = false;
            int state = imbfdp.iuugxj(97);
            while (!settled)
            {
                // Each pass XORs state with a mask before dispatch, so the literal assignments
                // below choose cases only after that XOR.
                state ^= imbfrd.jichoq(558);
                switch (state)
                {
                    case -111:
                        if (seed >= (ulong)imbfrd.jichoq(945))
                        {
                            // Skipping sends the seed on after only the modulus, with no XOR and
                            // no hashing loop.
                            skipToNext = true;
                            settled = true;
                            break;
                        }
                        state = -29;
                        break;
                    case -110:
                        if (seed % (ulong)imbfrd.jichoq(486) >= (ulong)imbfrd.jichoq(8))
                        {
                            settled = true;
                            break;
                        }
                        state = -27;
                        break;
                    case -109:
                        state = -30;
                        break;
                    case -108:
                        // Of this loop's cases, only this one leads to the XOR below.
                        scrambleSeed = true;
                        settled = true;
                        break;
                    default:
                        state = imbfdp.iuugxj(97);
                        break;
                }
            }
            if (!skipToNext)
            {
                if (scrambleSeed)
                {
                    seed ^= (ulong)imbfrd.jichoq(946);
                }
                // The residue only feeds the hash; the seed forwarded to Stage12 is not replaced
                // by it.
                ulong reduced = seed % (ulong)imbfrd.jichoq(297);
                int step = imbfrd.jichoq(7);
                while (!skipToNext)
                {
                    step ^= imbfrd.jichoq(1020);
                    switch (step)
                    {
                        case 111:
                            step = 26;
                            break;
                        case 112:
                            // If this step runs before case 113, hash is still 0 and its text is
                            // "0". A value such as -700 gives four characters with the sign.
                            if ((hash.ToString() + imbfrc.jichon(4602)).Length >= imbfrd.jichoq(6))
                            {
                                skipToNext = true;
                                break;
                            }
                            step = imbfrd.jichoq(12);
                            break;
                        case 113:
                            // string.GetHashCode is not guaranteed stable across processes or
                            // runtimes, so this value and its text length can change from run to
                            // run.
                            hash = reduced.ToString(imbfrc.jichon(4595)).GetHashCode();
                            step = 5;
                            break;
                        case 114:
                            // This exit stops the chain before Stage12.
                            return;
                        default:
                            step = imbfrd.jichoq(7);
                            break;
                    }
                }
            }
            LicenseScreenStage12.Run(seed, licenseKey, product);
        }
    }
}
