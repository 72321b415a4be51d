/*
 * Takes the seed from LicenseScreenStage09, reduces it by its own modulus and settles on skip, XOR
 * or neither. Unless it skips, it formats and hashes a residue and checks the text length. Then it
 * forwards the seed with the key and product to LicenseScreenStage11.
 */
namespace AlleNo.Extensions
{
    internal static class LicenseScreenStage10
    {
        internal static void Run(ulong seed, string licenseKey, imbfpe product)
        {
            int hash = default;

            seed %= (ulong)imbfrd.jichoq(939);
            bool skipToNext = false;
            bool scrambleSeed = false;
            bool settled = false;
            int state = imbfrd.jichoq(5);
            while (!settled)
            {
                // The mask is applied before the switch, so state = 13 and state = 3 only select a
                // case after the XOR.
                state ^= imbfrd.jichoq(1020);
                switch (state)
                {
                    case 117:
                        // This branch settles with neither flag set, so the seed is neither
                        // skipped past the hashing loop nor XORed.
                        if (seed % (ulong)imbfrd.jichoq(941) >= (ulong)imbfrd.jichoq(5))
                        {
                            settled = true;
                            break;
                        }
                        state = 13;
                        break;
                    case 118:
                        state = 3;
                        break;
                    case 119:
                        if (seed >= (ulong)imbfrd.jichoq(940))
                        {
                            // Skipping forwards the seed after this stage's modulus only.
                            skipToNext = true;
                            settled = true;
                            break;
                        }
                        state = imbfrd.jichoq(0);
                        break;
                    case 120:
                        scrambleSeed = true;
                        settled = true;
                        break;
                    default:
                        state = imbfrd.jichoq(5);
                        break;
                }
            }
            if (!skipToNext)
            {
                if (scrambleSeed)
                {
                    seed ^= (ulong)imbfrd.jichoq(942);
                }
                ulong reduced = seed % (ulong)imbfrd.jichoq(943);
                int step = imbfoq.gwvfer(118);
                while (!skipToNext)
                {
                    step ^= imbfrd.jichoq(836);
                    switch (step)
                    {
                        case -110:
                            hash = reduced.ToString(imbfrc.jichon(4360)).GetHashCode();
                            step = -30;
                            break;
                        case -109:
                            // This case takes its next step from imbfqj.uhcbvp rather than a
                            // literal, so the path through the step loop also depends on that
                            // helper.
                            step = imbfqj.uhcbvp(86);
                            break;
                        case -108:
                            // hash is still 0 if this runs before case -110, giving the text "0".
                            // A negative hash such as -5 gives two characters.
                            if ((hash.ToString() + imbfrc.jichon(4362)).Length >= imbfrd.jichoq(6))
                            {
                                skipToNext = true;
                                break;
                            }
                            step = -29;
                            break;
                        case -107:
                            // Returning leaves Stage11 and all later stages uncalled.
                            return;
                        default:
                            step = imbfoq.gwvfer(118);
                            break;
                    }
                }
            }
            LicenseScreenStage11.Run(seed, licenseKey, product);
        }
    }
}
