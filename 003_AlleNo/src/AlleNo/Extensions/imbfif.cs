/*
 * Narrows the seed and, when it is under a threshold, may XOR it before running a keyed state loop
 * over its remainder. The loop exits either by returning a bool from imbfrd.jichoq(0) or by
 * setting passed. Every non-returning path passes the current seed to imbfig.ftlajo and returns
 * its result. Each pass XORs state with a key before the outer switch. Case 111 runs the inner
 * switch on step, and case 109 resets step and state together.
 */
namespace AlleNo.Extensions
{
    internal static class imbfif
    {
        internal static bool mtrmid(ulong seed, string licenseKey, imbfpe product)
        {
            string formatted = default;
            // Through the (ulong)(long) cast, -1 becomes 18446744073709551615. A divisor of zero
            // throws.
            seed %= (ulong)(long)imbfrd.jichoq(520);
            if ((decimal)seed < new decimal(imbfrd.jichoq(499)))
            {
                if (seed % (ulong)(long)imbfrd.jichoq(521) < (ulong)(long)imbfrd.jichoq(12))
                {
                    seed ^= (ulong)imbfrd.jichoq(522);
                }
                // The remainder is taken after the XOR, so it follows the altered seed.
                ulong remainder = seed % (ulong)(long)imbfrd.jichoq(523);
                int step = imbfqj.uhcbvp(80);
                int state = 3;
                bool passed = false;
                while (!passed)
                {
                    state ^= imbfrd.jichoq(33);
                    switch (state)
                    {
                        case 109:
                            step = imbfqj.uhcbvp(80);
                            state = 3;
                            break;
                        case 110:
                            state = 29;
                            break;
                        case 111:
                            switch (step)
                            {
                                case -108:
                                    formatted = remainder.ToString(imbfrc.jichon(6689));
                                    step = -25 ^ imbfrd.jichoq(583);
                                    state = imbfrd.jichoq(1061);
                                    break;
                                case -107:
                                    // formatted is null until case -108 assigns it, and null adds
                                    // nothing to the concatenation.
                                    if ((formatted + imbfrc.jichon(6693)).Length >= imbfrd.jichoq(6))
                                    {
                                        passed = true;
                                    }
                                    else
                                    {
                                        step = -27 ^ imbfrd.jichoq(583);
                                        state = imbfrd.jichoq(1061);
                                    }
                                    break;
                                case -106:
                                    step = -28 ^ imbfrd.jichoq(583);
                                    state = imbfrd.jichoq(1061);
                                    break;
                                case -105:
                                    // This return ends the chain before imbfig.ftlajo.
                                    return imbfrd.jichoq(0) != 0;
                                default:
                                    state = 30;
                                    break;
                            }
                            break;
                        case 112:
                            step ^= imbfrd.jichoq(583);
                            state = imbfrd.jichoq(1061);
                            break;
                        default:
                            state = imbfrd.jichoq(1061);
                            break;
                    }
                }
            }
            // The seed passed on includes this method's modulo and any XOR.
            return imbfig.ftlajo(seed, licenseKey, product);
        }
    }
}
