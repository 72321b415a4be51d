/*
 * Reduces the seed handed on by LicenseScreenStage06 and chooses skip, XOR or neither in a state
 * loop. It then runs a step loop over a hashed residue, passing the seed to LicenseScreenStage08
 * unless a return case fires. licenseKey and product are forwarded untouched.
 */
namespace AlleNo.Extensions
{
    internal static class LicenseScreenStage07
    {
        internal static void Run(ulong seed, string licenseKey, imbfpe product)
        {
            int hash = default;

            seed %= (ulong)imbfrd.jichoq(926);
            bool skipToNext = false;
            bool scrambleSeed = false;
            bool settled = false;
            int state = imbfrd.jichoq(6);
            while (!settled)
            {
                // Before each dispatch the stored state is XORed with a mask, so state = 28
                // selects case 28 ^ mask rather than case 28.
                state ^= imbfrd.jichoq(33);
                switch (state)
                {
                    case 111:
                        if (seed % (ulong)imbfrd.jichoq(289) >= (ulong)imbfrd.jichoq(43))
                        {
                            settled = true;
                            break;
                        }
                        state = imbfrd.jichoq(1);
                        break;
                    case 112:
                        // The skip path bypasses both the XOR and the hashing loop, and Stage08
                        // receives the seed only reduced.
                        if (seed >= (ulong)imbfrd.jichoq(927))
                        {
                            skipToNext = true;
                            settled = true;
                            break;
                        }
                        state = 28;
                        break;
                    case 113:
                        state = 2;
                        break;
                    case 114:
                        scrambleSeed = true;
                        settled = true;
                        break;
                    default:
                        state = imbfrd.jichoq(6);
                        break;
                }
            }
            if (!skipToNext)
            {
                if (scrambleSeed)
                {
                    // The XOR applies to the seed itself, so Stage08 and every later stage work
                    // from the changed value.
                    seed ^= (ulong)imbfrd.jichoq(928);
                }
                ulong reduced = seed % (ulong)imbfrd.jichoq(929);
                int step = imbfqj.uhcbvp(84);
                while (!skipToNext)
                {
                    // The step loop runs on its own mask and start value, and leaves only through
                    // skipToNext or the return case.
                    step ^= imbfrd.jichoq(1086);
                    switch (step)
                    {
                        case -117:
                            step = -27;
                            break;
                        case -116:
                            // The formatted residue is hashed with string.GetHashCode, which is
                            // not guaranteed stable across processes, so the hash text length may
                            // differ between runs.
                            hash = reduced.ToString(imbfrc.jichon(4396)).GetHashCode();
                            step = -29;
                            break;
                        case -115:
                            if ((hash.ToString() + imbfrc.jichon(4398)).Length >= imbfrd.jichoq(6))
                            {
                                skipToNext = true;
                                break;
                            }
                            step = -32;
                            break;
                        case -114:
                            // This return skips Stage08 and everything after it.
                            return;
                        default:
                            step = imbfqj.uhcbvp(84);
                            break;
                    }
                }
            }
            LicenseScreenStage08.Run(seed, licenseKey, product);
        }
    }
}
