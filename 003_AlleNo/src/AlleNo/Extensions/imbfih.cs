/*
 * Narrows the seed by a modulo and, under a threshold, may XOR it before a keyed state loop runs
 * over its remainder. The loop ends either by returning a bool from imbfrd.jichoq(0) or by setting
 * passed. Any other path forwards the current seed to imbfii.vbpbvt and returns its result. State
 * is XORed with a key on every pass before the outer switch. Case 120 selects on step, and case
 * 121 resets both counters to their starting values.
 */
namespace AlleNo.Extensions
{
    internal static class imbfih
    {
        internal static bool istdfd(ulong seed, string licenseKey, imbfpe product)
        {
            string formatted = default;
            // A zero divisor throws DivideByZeroException. A negative int sign-extends to a large
            // ulong through the cast.
            seed %= (ulong)(long)imbfrd.jichoq(529);
            if ((decimal)seed < new decimal(imbfrd.jichoq(35)))
            {
                if (seed % (ulong)(long)imbfrd.jichoq(530) < (ulong)(long)imbfrd.jichoq(59))
                {
                    // The seed itself is XORed, so the change travels on to imbfii.vbpbvt.
                    seed ^= (ulong)imbfrd.jichoq(531);
                }
                ulong remainder = seed % (ulong)(long)imbfrd.jichoq(532);
                int step = imbfoq.gwvfer(113);
                int state = imbfrd.jichoq(55);
                bool passed = false;
                while (!passed)
                {
                    state ^= imbfrd.jichoq(1020);
                    switch (state)
                    {
                        case 119:
                            state = 2;
                            break;
                        case 120:
                            switch (step)
                            {
                                case -117:
                                    // formatted is null unless case -115 has run, and null
                                    // concatenates as nothing.
                                    if ((formatted + imbfrc.jichon(6895)).Length >= imbfrd.jichoq(6))
                                    {
                                        passed = true;
                                    }
                                    else
                                    {
                                        step = imbfdp.iuugxj(97) ^ imbfrd.jichoq(1086);
                                        state = imbfrd.jichoq(42);
                                    }
                                    break;
                                case -116:
                                    step = -30 ^ imbfrd.jichoq(1086);
                                    state = imbfrd.jichoq(42);
                                    break;
                                case -115:
                                    formatted = remainder.ToString(imbfrc.jichon(6865));
                                    step = -27 ^ imbfrd.jichoq(1086);
                                    state = imbfrd.jichoq(42);
                                    break;
                                case -114:
                                    // This return stops the chain here without calling
                                    // imbfii.vbpbvt.
                                    return imbfrd.jichoq(0) != 0;
                                default:
                                    state = 12;
                                    break;
                            }
                            break;
                        case 121:
                            step = imbfoq.gwvfer(113);
                            state = imbfrd.jichoq(55);
                            break;
                        case 122:
                            step ^= imbfrd.jichoq(1086);
                            state = imbfrd.jichoq(42);
                            break;
                        default:
                            state = imbfrd.jichoq(42);
                            break;
                    }
                }
            }
            // The seed passed here has been reduced and possibly XORed by this method.
            return imbfii.vbpbvt(seed, licenseKey, product);
        }
    }
}
