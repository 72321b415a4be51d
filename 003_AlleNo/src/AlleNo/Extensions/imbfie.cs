/*
 * Reduces the seed by a modulo and, under a threshold, may XOR it and then loops over its
 * remainder with a keyed state machine. The loop ends either by returning a bool from
 * imbfrd.jichoq(0) or by setting passed. Otherwise control reaches imbfif.mtrmid with the current
 * seed, and its result is returned. State is XORed with a key on each pass before the outer
 * switch. Case 110 selects on step, and case 108 restores both counters.
 */
namespace AlleNo.Extensions
{
    internal static class imbfie
    {
        internal static bool bpviod(ulong seed, string licenseKey, imbfpe product)
        {
            string formatted = default;
            seed %= (ulong)(long)imbfrd.jichoq(514);
            // The comparison is made as decimal, so a negative threshold such as -5 admits no
            // seed, and the call to imbfif.mtrmid follows at once.
            if ((decimal)seed < new decimal(imbfrd.jichoq(515)))
            {
                if (seed % (ulong)(long)imbfrd.jichoq(516) < (ulong)(long)imbfrd.jichoq(517))
                {
                    // The XOR alters seed for the rest of the chain, not only for the remainder.
                    seed ^= (ulong)imbfrd.jichoq(518);
                }
                ulong remainder = seed % (ulong)(long)imbfrd.jichoq(519);
                int step = imbfrd.jichoq(5);
                int state = 25;
                bool passed = false;
                while (!passed)
                {
                    state ^= imbfrd.jichoq(836);
                    switch (state)
                    {
                        case 108:
                            step = imbfrd.jichoq(5);
                            state = 25;
                            break;
                        case 109:
                            state = 27;
                            break;
                        case 110:
                            switch (step)
                            {
                                case 114:
                                    formatted = remainder.ToString(imbfrc.jichon(6733));
                                    step = 4 ^ imbfrd.jichoq(990);
                                    state = imbfrd.jichoq(128);
                                    break;
                                case 115:
                                    step = 3 ^ imbfrd.jichoq(990);
                                    state = imbfrd.jichoq(128);
                                    break;
                                case 116:
                                    // formatted is null unless case 114 has already run, and null
                                    // concatenates as empty.
                                    if ((formatted + imbfrc.jichon(6724)).Length >= imbfrd.jichoq(6))
                                    {
                                        passed = true;
                                    }
                                    else
                                    {
                                        step = 5 ^ imbfrd.jichoq(990);
                                        state = imbfrd.jichoq(128);
                                    }
                                    break;
                                case 117:
                                    // This return ends the chain here, so imbfif.mtrmid is
                                    // skipped.
                                    return imbfrd.jichoq(0) != 0;
                                default:
                                    state = imbfrd.jichoq(67);
                                    break;
                            }
                            break;
                        case 111:
                            step ^= imbfrd.jichoq(990);
                            state = imbfrd.jichoq(128);
                            break;
                        default:
                            state = imbfrd.jichoq(128);
                            break;
                    }
                }
            }
            // This call is reached after passed is set or when the block is not entered.
            return imbfif.mtrmid(seed, licenseKey, product);
        }
    }
}
