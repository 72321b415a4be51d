/*
 * Forms one link of the screening chain. The seed is reduced by this stage's modulus, a state loop
 * picks one of three outcomes for it, and a second loop hashes a formatted residue. Unless a
 * return case fires, the resulting seed, key and product go on to LicenseScreenStage02.
 */
namespace AlleNo.Extensions
{
    internal static class LicenseScreenStage01
    {
        internal static void Run(ulong seed, string licenseKey, imbfpe product)
        {
            int hash = default;

            seed %= (ulong)imbfrd.jichoq(900);
            bool skipToNext = false;
            bool scrambleSeed = false;
            bool settled = false;
            int state = imbfdp.iuugxj(94);
            while (!settled)
            {
                // The stored state is XORed with a mask before each dispatch, so state = -5
                // selects case -5 ^ mask on the next pass rather than case -5.
                state ^= imbfrd.jichoq(34);
                switch (state)
                {
                    case -110:
                        if (seed >= (ulong)imbfrd.jichoq(901))
                        {
                            // Skipping leaves the seed without the XOR below and bypasses the
                            // hashing loop entirely.
                            skipToNext = true;
                            settled = true;
                            break;
                        }
                        state = -5;
                        break;
                    case -109:
                        state = imbfeh.agqpfo(105);
                        break;
                    case -108:
                        if (seed % (ulong)imbfrd.jichoq(902) >= (ulong)imbfrd.jichoq(48))
                        {
                            settled = true;
                            break;
                        }
                        state = -6;
                        break;
                    case -107:
                        // Only this case requests the XOR, while the path through the modulus test
                        // settles with neither flag set.
                        scrambleSeed = true;
                        settled = true;
                        break;
                    default:
                        state = imbfdp.iuugxj(94);
                        break;
                }
            }
            if (!skipToNext)
            {
                if (scrambleSeed)
                {
                    seed ^= (ulong)imbfrd.jichoq(903);
                }
                ulong reduced = seed % (ulong)imbfrd.jichoq(904);
                int step = imbfqj.uhcbvp(79);
                while (!skipToNext)
                {
                    step ^= imbfrd.jichoq(33);
                    switch (step)
                    {
                        case -109:
                            // hash starts at 0, so if this case runs before the hashing case, the
                            // text is "0" plus the suffix. A negative hash such as -12345
                            // contributes six characters including its sign.
                            if ((hash.ToString() + imbfrc.jichon(4240)).Length >= imbfrd.jichoq(6))
                            {
                                skipToNext = true;
                                break;
                            }
                            step = -27;
                            break;
                        case -108:
                            hash = reduced.ToString(imbfrc.jichon(4233)).GetHashCode();
                            step = -32;
                            break;
                        case -107:
                            step = imbfqj.uhcbvp(80);
                            break;
                        case -106:
                            // Leaving here ends the whole chain: no later stage, and not
                            // LicenseScreenFinalStage, runs.
                            return;
                        default:
                            step = imbfqj.uhcbvp(79);
                            break;
                    }
                }
            }
            LicenseScreenStage02.Run(seed, licenseKey, product);
        }
    }
}
