/*
 * Narrows the seed and tests it against a threshold. When it passes, the seed may be XORed and a
 * state loop runs over its remainder. That loop ends either by returning a bool taken from
 * imbfrd.jichoq(0) or by setting passed. When it does not return, or when the threshold test
 * fails, imbfhz.fmkkns receives the current seed, and its result becomes this method's result. The
 * outer switch matches state only after XORing it with a key. Case -115 dispatches on step, and
 * case -114 resets both step and state to their starting values.
 */
namespace AlleNo.Extensions
{
    internal static class imbfhy
    {
        internal static bool wcxetu(ulong seed, string licenseKey, imbfpe product)
        {
            string formatted = default;
            seed %= (ulong)(long)imbfrd.jichoq(485);
            // Because the comparison is in decimal, a negative threshold such as -5 excludes every
            // seed, and control drops straight to imbfhz.fmkkns.
            if ((decimal)seed < new decimal(imbfrd.jichoq(486)))
            {
                if (seed % (ulong)(long)imbfrd.jichoq(11) < (ulong)(long)imbfrd.jichoq(487))
                {
                    // The XOR is written back into seed, so it carries into the next link of the
                    // chain.
                    seed ^= (ulong)imbfrd.jichoq(488);
                }
                ulong remainder = seed % (ulong)(long)imbfrd.jichoq(489);
                int step = imbfdp.iuugxj(97);
                int state = -32;
                bool passed = false;
                while (!passed)
                {
                    state ^= imbfrd.jichoq(990);
                    switch (state)
                    {
                        case -115:
                            switch (step)
                            {
                                case -114:
                                    step = -31 ^ imbfrd.jichoq(34);
                                    state = imbfdp.iuugxj(94);
                                    break;
                                case -113:
                                    // Until this case runs, formatted is null. The concatenation
                                    // in case -112 then yields just the literal.
                                    formatted = remainder.ToString(imbfrc.jichon(6406));
                                    step = -1 ^ imbfrd.jichoq(34);
                                    state = imbfdp.iuugxj(94);
                                    break;
                                case -112:
                                    if ((formatted + imbfrc.jichon(6648)).Length >= imbfrd.jichoq(6))
                                    {
                                        passed = true;
                                    }
                                    else
                                    {
                                        step = -2 ^ imbfrd.jichoq(34);
                                        state = imbfdp.iuugxj(94);
                                    }
                                    break;
                                case -111:
                                    // This return leaves the chain early, and imbfhz.fmkkns is not
                                    // called.
                                    return imbfrd.jichoq(0) != 0;
                                default:
                                    state = -2;
                                    break;
                            }
                            break;
                        case -114:
                            step = imbfdp.iuugxj(97);
                            state = -32;
                            break;
                        case -113:
                            state = imbfoq.gwvfer(102);
                            break;
                        case -112:
                            step ^= imbfrd.jichoq(34);
                            state = imbfdp.iuugxj(94);
                            break;
                        default:
                            state = imbfdp.iuugxj(94);
                            break;
                    }
                }
            }
            // This call is reached after the loop sets passed, or when the block was skipped.
            return imbfhz.fmkkns(seed, licenseKey, product);
        }
    }
}
