/*
 * Reduces the seed by a modulo and checks it against a limit. When it is below that limit, the
 * seed may be XORed and its remainder feeds a state loop. The loop finishes either by returning a
 * bool from imbfrd.jichoq(0) or by setting passed. On every path that does not return, the seed as
 * it stands goes to imbfia.uhplxc, whose result is returned. On each pass, state is XORed with a
 * key before the outer switch reads it. Case -112 then branches on step, and case -113 restarts
 * both counters.
 */
namespace AlleNo.Extensions
{
    internal static class imbfhz
    {
        internal static bool fmkkns(ulong seed, string licenseKey, imbfpe product)
        {
            string formatted = default;
            // A zero divisor throws DivideByZeroException, which propagates to the caller. A
            // negative one sign-extends to a very large ulong.
            seed %= (ulong)(long)imbfrd.jichoq(490);
            if ((decimal)seed < new decimal(imbfrd.jichoq(32)))
            {
                if (seed % (ulong)(long)imbfrd.jichoq(341) < (ulong)(long)imbfrd.jichoq(491))
                {
                    // This changes the seed handed to imbfia.uhplxc as well as the remainder.
                    seed ^= (ulong)imbfrd.jichoq(492);
                }
                ulong remainder = seed % (ulong)(long)imbfrd.jichoq(493);
                int step = imbfdp.iuugxj(94);
                int state = -27;
                bool passed = false;
                while (!passed)
                {
                    state ^= imbfrd.jichoq(35);
                    switch (state)
                    {
                        case -114:
                            state = imbfqj.uhcbvp(89);
                            break;
                        case -113:
                            step = imbfdp.iuugxj(94);
                            state = -27;
                            break;
                        case -112:
                            switch (step)
                            {
                                case -113:
                                    step = -29 ^ imbfrd.jichoq(32);
                                    state = imbfoq.gwvfer(118);
                                    break;
                                case -112:
                                    // formatted is null until case -111 runs, and concatenating
                                    // null adds no characters.
                                    if ((formatted + imbfrc.jichon(6631)).Length >= imbfrd.jichoq(6))
                                    {
                                        passed = true;
                                    }
                                    else
                                    {
                                        step = -2 ^ imbfrd.jichoq(32);
                                        state = imbfoq.gwvfer(118);
                                    }
                                    break;
                                case -111:
                                    formatted = remainder.ToString(imbfrc.jichon(6600));
                                    step = imbfeh.agqpfo(105) ^ imbfrd.jichoq(32);
                                    state = imbfoq.gwvfer(118);
                                    break;
                                case -110:
                                    // This return finishes here without calling imbfia.uhplxc.
                                    return imbfrd.jichoq(0) != 0;
                                default:
                                    state = -5;
                                    break;
                            }
                            break;
                        case -111:
                            step ^= imbfrd.jichoq(32);
                            state = imbfoq.gwvfer(118);
                            break;
                        default:
                            state = imbfoq.gwvfer(118);
                            break;
                    }
                }
            }
            // The seed passed here is already reduced and possibly XORed by this method.
            return imbfia.uhplxc(seed, licenseKey, product);
        }
    }
}
