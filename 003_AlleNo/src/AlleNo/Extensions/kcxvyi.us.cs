/*
 * Forms the sixth link of the void chain, called from kcxvyh.xpbjvb. A state loop decides whether
 * to forward the reduced seed at once or to run the step loop, with or without an XOR first. The
 * step loop hashes the seed's remainder. It then either returns, ending the chain, or sets
 * forward, leading to kcxvyj.akjnjj. No output or shared state is written.
 */
namespace AlleNo.Extensions
{
    using System.Linq;

    internal static class kcxvyi
    {
        internal static void bxpwup(
            ulong seed,
            string key,
            kcxwca context
        )
        {
            int hashCode = default;
            // Reduces the seed modulo scsrmk(792).
            seed %= (ulong)kcxwdw.scsrmk(792);
            // The start is scsrmk(1071) and the key is scsrmk(1104). The labels run from 163 to
            // 166.
            int state = kcxwdw.scsrmk(1071);
            bool settled = false;
            bool forward = false;
            bool scramble = false;
            while (!settled)
            {
                // The XOR runs on every pass, so the stored states 59 and 57 are pre-XOR forms.
                state ^= kcxwdw.scsrmk(1104);
                switch (state)
                {
                    case 163:
                        // The remainder bound is scsrmk(7). Meeting it settles the loop with the
                        // seed unscrambled.
                        if (seed % (ulong)kcxwdw.scsrmk(179) >= (ulong)kcxwdw.scsrmk(7))
                        {
                            settled = true;
                            break;
                        }

                        state = 59;
                        break;
                    case 164:
                        state = 57;
                        break;
                    case 165:
                        // At or above scsrmk(793), the seed goes straight on to kcxvyj.
                        if (seed >= (ulong)kcxwdw.scsrmk(793))
                        {
                            forward = true;
                            settled = true;
                            break;
                        }

                        // On a failed threshold, the next state is looked up from scsrmk(549).
                        state = kcxwdw.scsrmk(549);
                        break;
                    case 166:
                        // Marks the seed for XOR with scsrmk(794).
                        scramble = true;
                        settled = true;
                        break;
                    default:
                        state = kcxwdw.scsrmk(1071);
                        break;
                }
            }

            if (!forward)
            {
                if (scramble)
                {
                    seed ^= (ulong)kcxwdw.scsrmk(794);
                }

                // The remainder modulo scsrmk(795) feeds only the hash below.
                ulong remainder = seed % (ulong)kcxwdw.scsrmk(795);
                int step = kcxwed.mvrbsv.scsroh(110);
                while (!forward)
                {
                    // Steps XOR with scsrmk(548) from a start of scsroh(110), and the labels are
                    // negative.
                    step ^= kcxwdw.scsrmk(548);
                    switch (step)
                    {
                        case -160:
                            // The remainder's formatted text is hashed, and the result depends on
                            // the runtime's string hashing.
                            hashCode = remainder
                                .ToString(kcxwdv.scsrmh(30710))
                                .GetHashCode();

                            step = kcxvrc.hodhge(92);
                            break;
                        case -159:
                            // The length includes digits, any minus sign and the scsrmh(30696)
                            // suffix. For example, 77777 with one suffix character gives 6.
                            if (
                                string
                                    .Concat(
                                        hashCode.ToString(),
                                        kcxwdv.scsrmh(30696)
                                    )
                                    .ToArray()
                                    .Count() >= kcxwdw.scsrmk(6)
                            )
                            {
                                // Forward stops the loop, and the chain continues below.
                                forward = true;
                                break;
                            }

                            step = -1;
                            break;
                        case -158:
                            step = -2;
                            break;
                        case -157:
                            // Ends the chain; kcxvyj.akjnjj does not run.
                            return;
                        default:
                            step = kcxwed.mvrbsv.scsroh(110);
                            break;
                    }
                }
            }

            // Passes the seed, reduced here and possibly XORed, on to kcxvyj.
            kcxvyj.akjnjj(seed, key, context);
        }
    }
}
