/*
 * Reduces the seed and, below a threshold, may XOR it and then runs a keyed state loop over its
 * remainder. The loop ends either by returning a bool from imbfrd.jichoq(0) or by setting passed.
 * When it does not return, or when the block is skipped, imbfih.istdfd gets the current seed, and
 * its result is returned. State is XORed with a key each pass before matching. Case -113 branches
 * on step, and case -114 restores the starting step and state.
 */
namespace AlleNo.Extensions
{
    internal static class imbfig
    {
        internal static bool ftlajo(ulong seed, string licenseKey, imbfpe product)
        {
            string formatted = default;
            seed %= (ulong)(long)imbfrd.jichoq(524);
            // Because the test is in decimal, a threshold of -5 would exclude every ulong seed and
            // skip the block.
            if ((decimal)seed < new decimal(imbfrd.jichoq(42)))
            {
                if (seed % (ulong)(long)imbfrd.jichoq(525) < (ulong)(long)imbfrd.jichoq(526))
                {
                    // This XOR is stored in seed and is seen by imbfih.istdfd.
                    seed ^= (ulong)imbfrd.jichoq(527);
                }
                ulong remainder = seed % (ulong)(long)imbfrd.jichoq(528);
                int step = imbfrd.jichoq(6);
                int state = imbfeh.agqpfo(105);
                bool passed = false;
                while (!passed)
                {
                    state ^= imbfrd.jichoq(32);
                    switch (state)
                    {
                        case -115:
                            state = -31;
                            break;
                        case -114:
                            step = imbfrd.jichoq(6);
                            state = imbfeh.agqpfo(105);
                            break;
                        case -113:
                            switch (step)
                            {
                                case 109:
                                    step = 0 ^ imbfrd.jichoq(884);
                                    state = imbfoq.gwvfer(113);
                                    break;
                                case 110:
                                    formatted = remainder.ToString(imbfrc.jichon(6671));
                                    step = 2 ^ imbfrd.jichoq(884);
                                    state = imbfoq.gwvfer(113);
                                    break;
                                case 111:
                                    // Before case 110 runs, formatted is null, and the length
                                    // measured is the literal's alone.
                                    if ((formatted + imbfrc.jichon(6659)).Length >= imbfrd.jichoq(6))
                                    {
                                        passed = true;
                                    }
                                    else
                                    {
                                        step = 29 ^ imbfrd.jichoq(884);
                                        state = imbfoq.gwvfer(113);
                                    }
                                    break;
                                case 112:
                                    // This return finishes here, so imbfih.istdfd is not called.
                                    return imbfrd.jichoq(0) != 0;
                                default:
                                    state = -30;
                                    break;
                            }
                            break;
                        case -112:
                            step ^= imbfrd.jichoq(884);
                            state = imbfoq.gwvfer(113);
                            break;
                        default:
                            state = imbfoq.gwvfer(113);
                            break;
                    }
                }
            }
            // This call is reached after passed is set or when the threshold test fails.
            return imbfih.istdfd(seed, licenseKey, product);
        }
    }
}
