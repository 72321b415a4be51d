/*
 * Applies the same shape of step as the previous link, using its own modulo, threshold and keys.
 * The seed is reduced, and when it is low enough it may be XORed before a remainder drives a state
 * loop. The loop either returns a bool from imbfrd.jichoq(0) or exits by setting passed. In every
 * non-returning case the current seed goes on to imbfhy.wcxetu, and that method's result is
 * returned. On each pass, state is XORed with a key before the outer switch. Case 114 then
 * branches on step.
 */
namespace AlleNo.Extensions
{
    internal static class imbfhx
    {
        internal static bool ckkfnj(ulong seed, string licenseKey, imbfpe product)
        {
            string formatted = default;
            // Negative ints sign-extend through the (ulong)(long) cast. A zero divisor throws, and
            // imbfhv.qsacnd turns that into a LicensingException when the chain starts there.
            seed %= (ulong)(long)imbfrd.jichoq(480);
            if ((decimal)seed < new decimal(imbfrd.jichoq(52)))
            {
                if (seed % (ulong)(long)imbfrd.jichoq(481) < (ulong)(long)imbfrd.jichoq(482))
                {
                    seed ^= (ulong)imbfrd.jichoq(483);
                }
                // The remainder is taken after the optional XOR, so it reflects the altered seed.
                ulong remainder = seed % (ulong)(long)imbfrd.jichoq(484);
                int step = imbfdp.iuugxj(97);
                int state = imbfrd.jichoq(4);
                bool passed = false;
                while (!passed)
                {
                    state ^= imbfrd.jichoq(583);
                    switch (state)
                    {
                        case 113:
                            state = 3;
                            break;
                        case 114:
                            switch (step)
                            {
                                case -114:
                                    step = -2 ^ imbfrd.jichoq(990);
                                    state = imbfrd.jichoq(0);
                                    break;
                                case -113:
                                    if ((formatted + imbfrc.jichon(6424)).Length >= imbfrd.jichoq(6))
                                    {
                                        passed = true;
                                    }
                                    else
                                    {
                                        step = imbfoq.gwvfer(115) ^ imbfrd.jichoq(990);
                                        state = imbfrd.jichoq(0);
                                    }
                                    break;
                                case -112:
                                    // This is the only place formatted is assigned. Until this
                                    // runs, the length test in case -113 measures the literal
                                    // alone, because null concatenates as empty.
                                    formatted = remainder.ToString(imbfrc.jichon(6413));
                                    step = -1 ^ imbfrd.jichoq(990);
                                    state = imbfrd.jichoq(0);
                                    break;
                                case -111:
                                    // This return stops the chain, and imbfhy.wcxetu is not
                                    // reached from here.
                                    return imbfrd.jichoq(0) != 0;
                                default:
                                    state = 1;
                                    break;
                            }
                            break;
                        case 115:
                            step = imbfdp.iuugxj(97);
                            state = imbfrd.jichoq(4);
                            break;
                        case 116:
                            step ^= imbfrd.jichoq(990);
                            state = imbfrd.jichoq(0);
                            break;
                        default:
                            state = imbfrd.jichoq(0);
                            break;
                    }
                }
            }
            // The seed passed on includes the modulo above and any XOR.
            return imbfhy.wcxetu(seed, licenseKey, product);
        }
    }
}
