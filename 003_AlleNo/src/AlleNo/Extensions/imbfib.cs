/*
 * Narrows the seed by a modulo and, when the result is under a threshold, may XOR the seed and
 * then loops over its remainder. The state loop exits either by returning a bool from
 * imbfrd.jichoq(0) or by setting passed. Otherwise control falls through to imbfic.fjjpai with the
 * seed as changed here, and that result is returned. Each pass XORs state with a key before the
 * outer switch. Case 118 branches on step, and case 117 resets both step and state.
 */
namespace AlleNo.Extensions
{
    internal static class imbfib
    {
        internal static bool hchtvp(ulong seed, string licenseKey, imbfpe product)
        {
            string formatted = default;
            // The (ulong)(long) cast turns a negative int into a large ulong, for example -1 into
            // 18446744073709551615. A zero divisor throws.
            seed %= (ulong)(long)imbfrd.jichoq(498);
            if ((decimal)seed < new decimal(imbfrd.jichoq(499)))
            {
                if (seed % (ulong)(long)imbfrd.jichoq(500) < (ulong)(long)imbfrd.jichoq(501))
                {
                    seed ^= (ulong)imbfrd.jichoq(502);
                }
                // The remainder depends on the XOR just applied, so moving the XOR below this line
                // would change it.
                ulong remainder = seed % (ulong)(long)imbfrd.jichoq(503);
                int step = imbfqj.uhcbvp(78);
                int state = 12;
                bool passed = false;
                while (!passed)
                {
                    state ^= imbfrd.jichoq(35);
                    switch (state)
                    {
                        case 117:
                            step = imbfqj.uhcbvp(78);
                            state = 12;
                            break;
                        case 118:
                            switch (step)
                            {
                                case -116:
                                    step = -1 ^ imbfrd.jichoq(33);
                                    state = imbfrd.jichoq(5);
                                    break;
                                case -115:
                                    // This assignment is what gives formatted a value. Before it
                                    // runs, formatted is null and concatenates as nothing.
                                    formatted = remainder.ToString(imbfrc.jichon(6560));
                                    step = -3 ^ imbfrd.jichoq(33);
                                    state = imbfrd.jichoq(5);
                                    break;
                                case -114:
                                    if ((formatted + imbfrc.jichon(6562)).Length >= imbfrd.jichoq(6))
                                    {
                                        passed = true;
                                    }
                                    else
                                    {
                                        step = imbfeh.agqpfo(105) ^ imbfrd.jichoq(33);
                                        state = imbfrd.jichoq(5);
                                    }
                                    break;
                                case -113:
                                    // This return stops here without reaching imbfic.fjjpai.
                                    return imbfrd.jichoq(0) != 0;
                                default:
                                    state = 1;
                                    break;
                            }
                            break;
                        case 119:
                            state = 3;
                            break;
                        case 120:
                            step ^= imbfrd.jichoq(33);
                            state = imbfrd.jichoq(5);
                            break;
                        default:
                            state = imbfrd.jichoq(5);
                            break;
                    }
                }
            }
            // The seed passed on includes this method's modulo and any XOR.
            return imbfic.fjjpai(seed, licenseKey, product);
        }
    }
}
