/*
 * Forms the fifth link of the void chain, reached from kcxvyg.vnvbwl. It shares the pattern of its
 * neighbours. The seed is reduced, a state loop sorts it, and non-forward seeds go through an
 * optional XOR and a hashing step loop. That loop either returns, which halts the chain, or
 * continues. Continuing calls kcxvyi.bxpwup with the seed, key and context; the key and context
 * are never read here.
 */
namespace AlleNo.Extensions
{
    using System.Linq;

    internal static class kcxvyh
    {
        internal static void xpbjvb(
            ulong seed,
            string key,
            kcxwca context
        )
        {
            int hashCode = default;
            // The modulus is scsrmk(788), so the thresholds below apply only to the reduced value.
            seed %= (ulong)kcxwdw.scsrmk(788);
            // The start is scsrmk(1054) and the key is scsrmk(536). The first case reached depends
            // on their XOR.
            int state = kcxwdw.scsrmk(1054);
            bool settled = false;
            bool forward = false;
            bool scramble = false;
            while (!settled)
            {
                // Each pass XORs before the switch, so 59, 62 and 60 are stored pre-XOR.
                state ^= kcxwdw.scsrmk(536);
                switch (state)
                {
                    case 161:
                        // The remainder bound is scsrmk(29). Reaching it settles with no XOR of
                        // the seed.
                        if (seed % (ulong)kcxwdw.scsrmk(790) >= (ulong)kcxwdw.scsrmk(29))
                        {
                            settled = true;
                            break;
                        }

                        state = 59;
                        break;
                    case 162:
                        // Seeds at or above scsrmk(789) are forwarded with no hashing.
                        if (seed >= (ulong)kcxwdw.scsrmk(789))
                        {
                            forward = true;
                            settled = true;
                            break;
                        }

                        state = 62;
                        break;
                    case 163:
                        state = 60;
                        break;
                    case 164:
                        // Only this case causes the XOR with scsrmk(791).
                        scramble = true;
                        settled = true;
                        break;
                    default:
                        // Unmatched states restart from scsrmk(1054).
                        state = kcxwdw.scsrmk(1054);
                        break;
                }
            }

            if (!forward)
            {
                if (scramble)
                {
                    seed ^= (ulong)kcxwdw.scsrmk(791);
                }

                // The remainder modulus scsrmk(688) shapes only the hash input.
                ulong remainder = seed % (ulong)kcxwdw.scsrmk(688);
                int step = kcxvrc.hodhge(92);
                while (!forward)
                {
                    // The step key is scsrmk(759) and the start is kcxvrc.hodhge(92). Reaching the
                    // negative labels needs a start and key of opposite sign.
                    step ^= kcxwdw.scsrmk(759);
                    switch (step)
                    {
                        case -157:
                            // Checks whether the hash text plus a suffix reaches scsrmk(6)
                            // characters. For example, -1 with a four-character suffix gives 6.
                            if (
                                string
                                    .Concat(
                                        hashCode.ToString(),
                                        kcxwdv.scsrmh(30231)
                                    )
                                    .ToArray()
                                    .Count() >= kcxwdw.scsrmk(6)
                            )
                            {
                                // This breaks only the switch; forward ends the while loop.
                                forward = true;
                                break;
                            }

                            step = -2;
                            break;
                        case -156:
                            step = -4;
                            break;
                        case -155:
                            // Hashes the remainder formatted by scsrmh(30708), subject to the
                            // runtime's string hashing.
                            hashCode = remainder
                                .ToString(kcxwdv.scsrmh(30708))
                                .GetHashCode();

                            step = -5;
                            break;
                        case -154:
                            // Returning here skips kcxvyi.bxpwup and every link after it.
                            return;
                        default:
                            step = kcxvrc.hodhge(92);
                            break;
                    }
                }
            }

            // The seed continues to kcxvyi, which reduces it once more.
            kcxvyi.bxpwup(seed, key, context);
        }
    }
}
