/*
 * Reduces the seed and, when it is under a limit, may XOR it before driving a keyed state loop
 * from its remainder. The loop ends either by returning a bool from imbfrd.jichoq(0) or by setting
 * passed. Every other path sends the current seed to imbfid.glvuur and returns its result. Each
 * pass XORs state with a key before the outer switch reads it. Case 116 then selects on step, and
 * case 115 restores the starting step and state.
 */
namespace AlleNo.Extensions
{
    internal static class imbfic
    {
        internal static bool fjjpai(ulong seed, string licenseKey, imbfpe product)
        {
            string formatted = default;
            seed %= (ulong)(long)imbfrd.jichoq(504);
            // Decimal comparison keeps sign, so a negative threshold such as -5 skips the block
            // for every seed.
            if ((decimal)seed < new decimal(imbfrd.jichoq(486)))
            {
                if (seed % (ulong)(long)imbfrd.jichoq(505) < (ulong)(long)imbfrd.jichoq(506))
                {
                    // Writing the XOR back into seed makes it visible to imbfid.glvuur.
                    seed ^= (ulong)imbfrd.jichoq(507);
                }
                ulong remainder = seed % (ulong)(long)imbfrd.jichoq(508);
                int step = imbfqj.uhcbvp(79);
                int state = 26;
                bool passed = false;
                while (!passed)
                {
                    state ^= imbfrd.jichoq(34);
                    switch (state)
                    {
                        case 114:
                            state = 29;
                            break;
                        case 115:
                            step = imbfqj.uhcbvp(79);
                            state = 26;
                            break;
                        case 116:
                            switch (step)
                            {
                                case -110:
                                    formatted = remainder.ToString(imbfrc.jichon(6542));
                                    step = imbfqj.uhcbvp(80) ^ imbfrd.jichoq(1020);
                                    state = imbfrd.jichoq(499);
                                    break;
                                case -109:
                                    // formatted remains null until case -110 runs, and null
                                    // concatenates to nothing.
                                    if ((formatted + imbfrc.jichon(6776)).Length >= imbfrd.jichoq(6))
                                    {
                                        passed = true;
                                    }
                                    else
                                    {
                                        step = -32 ^ imbfrd.jichoq(1020);
                                        state = imbfrd.jichoq(499);
                                    }
                                    break;
                                case -108:
                                    step = -31 ^ imbfrd.jichoq(1020);
                                    state = imbfrd.jichoq(499);
                                    break;
                                case -107:
                                    // This return ends the chain here, so imbfid.glvuur is not
                                    // called.
                                    return imbfrd.jichoq(0) != 0;
                                default:
                                    state = imbfrd.jichoq(1061);
                                    break;
                            }
                            break;
                        case 117:
                            step ^= imbfrd.jichoq(1020);
                            state = imbfrd.jichoq(499);
                            break;
                        default:
                            state = imbfrd.jichoq(499);
                            break;
                    }
                }
            }
            // This call is reached after passed is set or when the threshold test fails.
            return imbfid.glvuur(seed, licenseKey, product);
        }
    }
}
