/*
 * Narrows the seed and, below a threshold, may XOR it before taking a remainder and running a
 * keyed state loop. The loop ends by returning a bool from imbfrd.jichoq(0) or by setting passed
 * and breaking out. Paths that do not return carry the current seed on to imbfib.hchtvp and return
 * its result. The outer switch value is state XORed with a key on each pass. Case -115 runs the
 * step-driven inner switch, and the inner default case rewrites state rather than step.
 */
namespace AlleNo.Extensions
{
    internal static class imbfia
    {
        internal static bool uhplxc(ulong seed, string licenseKey, imbfpe product)
        {
            string formatted = default;
            seed %= (ulong)(long)imbfrd.jichoq(494);
            // The decimal comparison respects sign. With a threshold of -5, no seed qualifies, and
            // the method goes straight to imbfib.hchtvp.
            if ((decimal)seed < new decimal(imbfrd.jichoq(59)))
            {
                if (seed % (ulong)(long)imbfrd.jichoq(495) < (ulong)(long)imbfrd.jichoq(407))
                {
                    // The seed itself is XORed, so the change carries into imbfib.hchtvp.
                    seed ^= (ulong)imbfrd.jichoq(496);
                }
                ulong remainder = seed % (ulong)(long)imbfrd.jichoq(497);
                int step = imbfrd.jichoq(8);
                int state = -30;
                bool passed = false;
                while (!passed)
                {
                    state ^= imbfrd.jichoq(32);
                    switch (state)
                    {
                        case -117:
                            state = -25;
                            break;
                        case -116:
                            step = imbfrd.jichoq(8);
                            state = -30;
                            break;
                        case -115:
                            switch (step)
                            {
                                case 112:
                                    // formatted is null unless case 113 has run, and null
                                    // concatenates as empty.
                                    if ((formatted + imbfrc.jichon(6597)).Length >= imbfrd.jichoq(6))
                                    {
                                        passed = true;
                                    }
                                    else
                                    {
                                        step = 7 ^ imbfrd.jichoq(35);
                                        state = imbfoq.gwvfer(115);
                                    }
                                    break;
                                case 113:
                                    formatted = remainder.ToString(imbfrc.jichon(6583));
                                    step = 4 ^ imbfrd.jichoq(35);
                                    state = imbfoq.gwvfer(115);
                                    break;
                                case 114:
                                    step = imbfrd.jichoq(4) ^ imbfrd.jichoq(35);
                                    state = imbfoq.gwvfer(115);
                                    break;
                                case 115:
                                    // This return ends the chain here, before imbfib.hchtvp.
                                    return imbfrd.jichoq(0) != 0;
                                default:
                                    state = imbfdp.iuugxj(97);
                                    break;
                            }
                            break;
                        case -114:
                            step ^= imbfrd.jichoq(35);
                            state = imbfoq.gwvfer(115);
                            break;
                        default:
                            state = imbfoq.gwvfer(115);
                            break;
                    }
                }
            }
            // This call is reached after passed is set or when the block is skipped.
            return imbfib.hchtvp(seed, licenseKey, product);
        }
    }
}
