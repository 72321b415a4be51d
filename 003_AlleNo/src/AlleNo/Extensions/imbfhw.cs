/*
 * Reduces the seed by a modulo. When the result is below a threshold, it may XOR the seed, takes a
 * remainder and runs a two-level state loop. That loop ends only in one of two ways: it returns a
 * bool derived from imbfrd.jichoq(0), or it sets passed and breaks out. Every path that does not
 * return hands the current seed to imbfhx.ckkfnj and returns that method's result. The outer
 * switch reads state after XORing it with a key on each pass. The inner switch on step picks the
 * action to run.
 */
namespace AlleNo.Extensions
{
    internal static class imbfhw
    {
        internal static bool wgfxfc(ulong seed, string licenseKey, imbfpe product)
        {
            string formatted = default;
            seed %= (ulong)(long)imbfrd.jichoq(475);
            // The comparison is done as decimal, so the threshold keeps its sign. For example,
            // with a threshold of -5 no ulong seed is below it, and the whole block is skipped.
            if ((decimal)seed < new decimal(imbfrd.jichoq(476)))
            {
                if (seed % (ulong)(long)imbfrd.jichoq(477) < (ulong)(long)imbfrd.jichoq(27))
                {
                    // This XOR changes the seed passed to imbfhx.ckkfnj, not only the remainder
                    // computed below.
                    seed ^= (ulong)imbfrd.jichoq(478);
                }
                ulong remainder = seed % (ulong)(long)imbfrd.jichoq(479);
                int step = imbfrd.jichoq(12);
                int state = imbfrd.jichoq(128);
                bool passed = false;
                while (!passed)
                {
                    state ^= imbfrd.jichoq(1086);
                    switch (state)
                    {
                        case 115:
                            step = imbfrd.jichoq(12);
                            state = imbfrd.jichoq(128);
                            break;
                        case 116:
                            switch (step)
                            {
                                case 115:
                                    step = 1 ^ imbfrd.jichoq(583);
                                    state = imbfrd.jichoq(67);
                                    break;
                                case 116:
                                    // formatted is null until case 117 assigns it. A null operand
                                    // concatenates as nothing, so the length is then just that of
                                    // the literal.
                                    if ((formatted + imbfrc.jichon(6457)).Length >= imbfrd.jichoq(6))
                                    {
                                        passed = true;
                                    }
                                    else
                                    {
                                        step = 4 ^ imbfrd.jichoq(583);
                                        state = imbfrd.jichoq(67);
                                    }
                                    break;
                                case 117:
                                    formatted = remainder.ToString(imbfrc.jichon(6444));
                                    step = 6 ^ imbfrd.jichoq(583);
                                    state = imbfrd.jichoq(67);
                                    break;
                                case 118:
                                    // This return ends the chain here, and imbfhx.ckkfnj is not
                                    // called on this path.
                                    return imbfrd.jichoq(0) != 0;
                                default:
                                    state = 29;
                                    break;
                            }
                            break;
                        case 117:
                            state = 27;
                            break;
                        case 118:
                            step ^= imbfrd.jichoq(583);
                            state = imbfrd.jichoq(67);
                            break;
                        default:
                            state = imbfrd.jichoq(67);
                            break;
                    }
                }
            }
            // Reached when the seed was not below the threshold or the loop set passed.
            return imbfhx.ckkfnj(seed, licenseKey, product);
        }
    }
}
