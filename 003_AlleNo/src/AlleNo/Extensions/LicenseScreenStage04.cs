/*
 * Continues the screening chain from LicenseScreenStage03 with the same two-loop shape. A
 * flattened state loop sorts the reduced seed into skip, XOR or unchanged. A step loop then
 * formats a residue, hashes it and tests the text length before the seed goes to
 * LicenseScreenStage05.
 */
namespace AlleNo.Extensions
{
    internal static class LicenseScreenStage04
    {
        internal static void Run(ulong seed, string licenseKey, imbfpe product)
        {
            int hash = default;

            seed %= (ulong)imbfrd.jichoq(913);
            bool skipToNext = false;
            bool scrambleSeed = false;
            bool settled = false;
            int state = imbfrd.jichoq(4);
            while (!settled)
            {
                // Because the mask is applied before the switch, state = 0 and state = 1 lead to
                // cases 0 ^ mask and 1 ^ mask.
                state ^= imbfrd.jichoq(1020);
                switch (state)
                {
                    case 114:
                        if (seed % (ulong)imbfrd.jichoq(915) >= (ulong)imbfrd.jichoq(5))
                        {
                            settled = true;
                            break;
                        }
                        state = 0;
                        break;
                    case 115:
                        if (seed >= (ulong)imbfrd.jichoq(914))
                        {
                            // Skipping carries the reduced seed straight on to Stage05, and
                            // neither the XOR nor the residue below is computed.
                            skipToNext = true;
                            settled = true;
                            break;
                        }
                        state = imbfrd.jichoq(12);
                        break;
                    case 116:
                        state = 1;
                        break;
                    case 117:
                        scrambleSeed = true;
                        settled = true;
                        break;
                    default:
                        state = imbfrd.jichoq(4);
                        break;
                }
            }
            if (!skipToNext)
            {
                if (scrambleSeed)
                {
                    seed ^= (ulong)imbfrd.jichoq(916);
                }
                // The residue only feeds the hash; the seed passed on is not replaced by it.
                ulong reduced = seed % (ulong)imbfrd.jichoq(9);
                int step = imbfdp.iuugxj(97);
                while (!skipToNext)
                {
                    step ^= imbfrd.jichoq(583);
                    switch (step)
                    {
                        case -111:
                            step = -29;
                            break;
                        case -110:
                            hash = reduced.ToString(imbfrc.jichon(4454)).GetHashCode();
                            step = -31;
                            break;
                        case -109:
                            // The result of this test decides only whether the step loop ends or
                            // moves to another step. Nothing from it is passed to the next stage.
                            if ((hash.ToString() + imbfrc.jichon(4440)).Length >= imbfrd.jichoq(6))
                            {
                                skipToNext = true;
                                break;
                            }
                            step = -26;
                            break;
                        case -108:
                            // This exit ends the chain before LicenseScreenStage05 and the final
                            // stage.
                            return;
                        default:
                            step = imbfdp.iuugxj(97);
                            break;
                    }
                }
            }
            LicenseScreenStage05.Run(seed, licenseKey, product);
        }
    }
}
