/*
 * Reduces the seed and, when it is below a threshold, may XOR it and run a keyed state loop over
 * its remainder. The loop ends either by returning a bool derived from imbfrd.jichoq(0) or by
 * setting passed. Every path that does not return hands the current seed to imbfij.rwhkbm and
 * returns its result. State is XORed with a key each pass before the outer switch reads it. Case
 * -116 branches on step, and case -118 restores both step and state.
 */
namespace AlleNo.Extensions
{
    internal static class imbfii
    {
        internal static bool vbpbvt(ulong seed, string licenseKey, imbfpe product)
        {
            string formatted = default;
            seed %= (ulong)(long)imbfrd.jichoq(533);
            // The decimal comparison keeps the threshold's sign, so a value such as -5 admits no
            // seed, and the method moves straight to imbfij.rwhkbm.
            if ((decimal)seed < new decimal(imbfrd.jichoq(534)))
            {
                if (seed % (ulong)(long)imbfrd.jichoq(535) < (ulong)(long)imbfrd.jichoq(58))
                {
                    // The XOR updates seed itself, so imbfij.rwhkbm receives the altered value.
                    seed ^= (ulong)imbfrd.jichoq(536);
                }
                ulong remainder = seed % (ulong)(long)imbfrd.jichoq(537);
                int step = imbfrd.jichoq(1);
                int state = -4;
                bool passed = false;
                while (!passed)
                {
                    state ^= imbfrd.jichoq(558);
                    switch (state)
                    {
                        case -118:
                            step = imbfrd.jichoq(1);
                            state = -4;
                            break;
                        case -117:
                            state = imbfqj.uhcbvp(89);
                            break;
                        case -116:
                            switch (step)
                            {
                                case 110:
                                    formatted = remainder.ToString(imbfrc.jichon(6854));
                                    step = 31 ^ imbfrd.jichoq(34);
                                    state = imbfdp.iuugxj(94);
                                    break;
                                case 111:
                                    step = 0 ^ imbfrd.jichoq(34);
                                    state = imbfdp.iuugxj(94);
                                    break;
                                case 112:
                                    // formatted stays null until case 110 runs, and concatenating
                                    // null adds no characters.
                                    if ((formatted + imbfrc.jichon(6840)).Length >= imbfrd.jichoq(6))
                                    {
                                        passed = true;
                                    }
                                    else
                                    {
                                        step = imbfrd.jichoq(487) ^ imbfrd.jichoq(34);
                                        state = imbfdp.iuugxj(94);
                                    }
                                    break;
                                case 113:
                                    // This return ends here, and imbfij.rwhkbm is not reached.
                                    return imbfrd.jichoq(0) != 0;
                                default:
                                    state = -5;
                                    break;
                            }
                            break;
                        case -115:
                            step ^= imbfrd.jichoq(34);
                            state = imbfdp.iuugxj(94);
                            break;
                        default:
                            state = imbfdp.iuugxj(94);
                            break;
                    }
                }
            }
            // This call is reached after passed is set or when the block is skipped.
            return imbfij.rwhkbm(seed, licenseKey, product);
        }
    }
}
