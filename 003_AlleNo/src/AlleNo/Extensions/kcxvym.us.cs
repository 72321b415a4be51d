/*
 * Forms the tenth link of the void chain, following kcxvyl.dyqcat. The seed is reduced, and a
 * state loop either forwards it at once or settles it for a step loop. The XOR happens only on the
 * scrambled outcome. The step loop hashes the remainder and then either returns, stopping the
 * chain, or continues. Continuing hands the seed, key and context to kcxvyn.cjrpvq.
 */
namespace AlleNo.Extensions
{
    using System.Linq;

    internal static class kcxvym
    {
        internal static void ftxfgy(
            ulong seed,
            string key,
            kcxwca context
        )
        {
            int hashCode = default;
            // Reduces the seed modulo scsrmk(809).
            seed %= (ulong)kcxwdw.scsrmk(809);
            // The start is scsrmk(33) and the key is scsrmk(580). Only XOR results from 147 to 150
            // match.
            int state = kcxwdw.scsrmk(33);
            bool settled = false;
            bool forward = false;
            bool scramble = false;
            while (!settled)
            {
                // Applied every pass before dispatch, so the stored states 9, 12 and 14 are
                // pre-XOR forms.
                state ^= kcxwdw.scsrmk(580);
                switch (state)
                {
                    case 147:
                        state = 9;
                        break;
                    case 148:
                        // The remainder bound is scsrmk(5). Reaching it settles the loop with no
                        // XOR.
                        if (seed % (ulong)kcxwdw.scsrmk(810) >= (ulong)kcxwdw.scsrmk(5))
                        {
                            settled = true;
                            break;
                        }

                        state = 12;
                        break;
                    case 149:
                        // The threshold here is scsrmk(620). Seeds at or above it are forwarded
                        // unchanged.
                        if (seed >= (ulong)kcxwdw.scsrmk(620))
                        {
                            forward = true;
                            settled = true;
                            break;
                        }

                        state = 14;
                        break;
                    case 150:
                        // Leads to the XOR with scsrmk(811) before the remainder is taken.
                        scramble = true;
                        settled = true;
                        break;
                    default:
                        state = kcxwdw.scsrmk(33);
                        break;
                }
            }

            if (!forward)
            {
                if (scramble)
                {
                    seed ^= (ulong)kcxwdw.scsrmk(811);
                }

                // The remainder modulo scsrmk(812) feeds only the hash.
                ulong remainder = seed % (ulong)kcxwdw.scsrmk(812);
                int step = kcxwdw.scsrmk(1054);
                while (!forward)
                {
                    // Steps start at scsrmk(1054) and XOR with scsrmk(1104).
                    step ^= kcxwdw.scsrmk(1104);
                    switch (step)
                    {
                        case 158:
                            // Counts the hash digits, any minus sign and the scsrmh(30612) suffix.
                            // For example, 98765 with one suffix character gives 6.
                            if (
                                string
                                    .Concat(
                                        hashCode.ToString(),
                                        kcxwdv.scsrmh(30612)
                                    )
                                    .ToArray()
                                    .Count() >= kcxwdw.scsrmk(6)
                            )
                            {
                                // Forward stops the loop, and the chain call follows.
                                forward = true;
                                break;
                            }

                            step = 60;
                            break;
                        case 159:
                            step = kcxwdw.scsrmk(5);
                            break;
                        case 160:
                            // Hashes the remainder formatted with scsrmh(30591). The value depends
                            // on the runtime's string hashing.
                            hashCode = remainder
                                .ToString(kcxwdv.scsrmh(30591))
                                .GetHashCode();

                            step = 3;
                            break;
                        case 161:
                            // Ends the chain here; kcxvyn.cjrpvq is not called.
                            return;
                        default:
                            step = kcxwdw.scsrmk(1054);
                            break;
                    }
                }
            }

            // Passes the seed, reduced and possibly XORed, to kcxvyn.cjrpvq.
            kcxvyn.cjrpvq(seed, key, context);
        }
    }
}
