/*
 * Narrows the seed and, below a threshold, may XOR it and run a state loop keyed off the
 * remainder. The loop stops either by returning a bool derived from imbfrd.jichoq(0) or by setting
 * passed. Any path that does not return carries the current seed into imbfie.bpviod and returns
 * its result. State is XORed with a key on every pass before matching. Case -111 dispatches on
 * step, and the inner default case reassigns state to a value that is XORed again on the next
 * pass.
 */
namespace AlleNo.Extensions
{
    internal static class imbfid
    {
        internal static bool glvuur(ulong seed, string licenseKey, imbfpe product)
        {
            string formatted = default;
            // A zero divisor throws DivideByZeroException. A negative int sign-extends through the
            // (ulong)(long) cast.
            seed %= (ulong)(long)imbfrd.jichoq(509);
            if ((decimal)seed < new decimal(imbfrd.jichoq(46)))
            {
                if (seed % (ulong)(long)imbfrd.jichoq(510) < (ulong)(long)imbfrd.jichoq(511))
                {
                    // The seed itself changes here, and imbfie.bpviod receives the altered value.
                    seed ^= (ulong)imbfrd.jichoq(512);
                }
                ulong remainder = seed % (ulong)(long)imbfrd.jichoq(513);
                int step = imbfqj.uhcbvp(89);
                int state = -4;
                bool passed = false;
                while (!passed)
                {
                    state ^= imbfrd.jichoq(1086);
                    switch (state)
                    {
                        case -113:
                            state = -31;
                            break;
                        case -112:
                            step = imbfqj.uhcbvp(89);
                            state = -4;
                            break;
                        case -111:
                            switch (step)
                            {
                                case -116:
                                    // If case -114 has not run, formatted is null and the length
                                    // is that of the literal alone.
                                    if ((formatted + imbfrc.jichon(6767)).Length >= imbfrd.jichoq(6))
                                    {
                                        passed = true;
                                    }
                                    else
                                    {
                                        step = -5 ^ imbfrd.jichoq(35);
                                        state = imbfoq.gwvfer(102);
                                    }
                                    break;
                                case -115:
                                    step = -7 ^ imbfrd.jichoq(35);
                                    state = imbfoq.gwvfer(102);
                                    break;
                                case -114:
                                    formatted = remainder.ToString(imbfrc.jichon(6736));
                                    step = -8 ^ imbfrd.jichoq(35);
                                    state = imbfoq.gwvfer(102);
                                    break;
                                case -113:
                                    // This return finishes without calling imbfie.bpviod.
                                    return imbfrd.jichoq(0) != 0;
                                default:
                                    state = imbfqj.uhcbvp(78);
                                    break;
                            }
                            break;
                        case -110:
                            step ^= imbfrd.jichoq(35);
                            state = imbfoq.gwvfer(102);
                            break;
                        default:
                            state = imbfoq.gwvfer(102);
                            break;
                    }
                }
            }
            // The seed passed here has been reduced and possibly XORed by this method.
            return imbfie.bpviod(seed, licenseKey, product);
        }
    }
}
