/*
 * Forms the third link of the void chain, reached from kcxvye.kcubxd. The seed is reduced and
 * sorted by a state loop. A high seed goes straight to kcxvyg.vnvbwl. Otherwise, after an optional
 * XOR, a step loop hashes a remainder and either returns, which ends the chain, or sets forward
 * and continues. The link writes no shared state and returns nothing.
 */
namespace AlleNo.Extensions
{
    using System.Linq;

    internal static class kcxvyf
    {
        internal static void yrafgd(
            ulong seed,
            string key,
            kcxwca context
        )
        {
            int hashCode = default;
            // The modulus is scsrmk(781). A threshold larger than it would make the forward case
            // unreachable.
            seed %= (ulong)kcxwdw.scsrmk(781);
            // The start is scsrmk(29) and the key is scsrmk(536). Their XOR must land on 148 to
            // 151 for a case to match.
            int state = kcxwdw.scsrmk(29);
            bool settled = false;
            bool forward = false;
            bool scramble = false;
            while (!settled)
            {
                // Applied before each dispatch, so the stored states 8 and 10 are pre-XOR forms.
                state ^= kcxwdw.scsrmk(536);
                switch (state)
                {
                    case 148:
                        // Moves to a table-given state rather than settling, so this case only
                        // redirects the loop.
                        state = kcxwdw.scsrmk(28);
                        break;
                    case 149:
                        // Settles with no flags when the remainder reaches scsrmk(7), leaving the
                        // seed unscrambled.
                        if (seed % (ulong)kcxwdw.scsrmk(625) >= (ulong)kcxwdw.scsrmk(7))
                        {
                            settled = true;
                            break;
                        }

                        state = 8;
                        break;
                    case 150:
                        // Forwards seeds at or above scsrmk(782) directly to kcxvyg.
                        if (seed >= (ulong)kcxwdw.scsrmk(782))
                        {
                            forward = true;
                            settled = true;
                            break;
                        }

                        state = 10;
                        break;
                    case 151:
                        // The scrambled outcome is the only one that XORs the seed with
                        // scsrmk(783).
                        scramble = true;
                        settled = true;
                        break;
                    default:
                        state = kcxwdw.scsrmk(29);
                        break;
                }
            }

            if (!forward)
            {
                if (scramble)
                {
                    seed ^= (ulong)kcxwdw.scsrmk(783);
                }

                // The remainder modulo scsrmk(505) feeds only the hash.
                ulong remainder = seed % (ulong)kcxwdw.scsrmk(505);
                int step = kcxwed.mvrbsv.scsroh(103);
                while (!forward)
                {
                    // The step key is scsrmk(759), and the start is scsroh(103). Stored values
                    // such as -12 and -13 become negative labels after the XOR.
                    step ^= kcxwdw.scsrmk(759);
                    switch (step)
                    {
                        case -150:
                            // The hash of the remainder's formatted text depends on the runtime's
                            // string hashing.
                            hashCode = remainder
                                .ToString(kcxwdv.scsrmh(30280))
                                .GetHashCode();

                            step = -12;
                            break;
                        case -149:
                            step = -13;
                            break;
                        case -148:
                            // Counts the hash digits, any minus sign and the suffix. For example,
                            // 1000 with a two-character suffix gives 6.
                            if (
                                string
                                    .Concat(
                                        hashCode.ToString(),
                                        kcxwdv.scsrmh(30267)
                                    )
                                    .ToArray()
                                    .Count() >= kcxwdw.scsrmk(6)
                            )
                            {
                                // Setting forward ends the step loop, and the chain call follows.
                                forward = true;
                                break;
                            }

                            step = kcxwed.mvrbsv.scsroh(113);
                            break;
                        case -147:
                            // Returns without calling kcxvyg.vnvbwl, so the rest of the chain does
                            // not run.
                            return;
                        default:
                            step = kcxwed.mvrbsv.scsroh(103);
                            break;
                    }
                }
            }

            // The seed as reduced here, and possibly XORed, goes on to kcxvyg.
            kcxvyg.vnvbwl(seed, key, context);
        }
    }
}
