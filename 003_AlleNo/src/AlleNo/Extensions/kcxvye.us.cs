/*
 * Forms the second link of the void chain, called from kcxvyd.hbtjxi. It applies its own modulus,
 * and a state loop picks forward, plain or scrambled handling. Forward goes straight to
 * kcxvyf.yrafgd. The other outcomes run a step loop that hashes a remainder and then either
 * continues the chain or returns, which ends it. No value is produced; the only visible effect is
 * whether later links run.
 */
namespace AlleNo.Extensions
{
    using System.Linq;

    internal static class kcxvye
    {
        internal static void kcubxd(
            ulong seed,
            string key,
            kcxwca context
        )
        {
            int hashCode = default;
            // The modulus is scsrmk(778), so seeds arriving from kcxvyd are bounded again before
            // this link's comparisons.
            seed %= (ulong)kcxwdw.scsrmk(778);
            // The start is scsrmk(800), and scsrmk(1100) is the XOR key. The same pair appears in
            // kcxvyj and kcxvxy in other roles.
            int state = kcxwdw.scsrmk(800);
            bool settled = false;
            bool forward = false;
            bool scramble = false;
            while (!settled)
            {
                // The labels 148 to 151 are matched only after this XOR, so the stored values 54
                // and 55 are pre-XOR.
                state ^= kcxwdw.scsrmk(1100);
                switch (state)
                {
                    case 148:
                        // At or above scsrmk(779), the seed is forwarded unchanged, with no XOR
                        // and no hashing.
                        if (seed >= (ulong)kcxwdw.scsrmk(779))
                        {
                            forward = true;
                            settled = true;
                            break;
                        }

                        state = 54;
                        break;
                    case 149:
                        // This case's successor comes from scsrmk(1107), so which case follows
                        // depends on that table value.
                        state = kcxwdw.scsrmk(1107);
                        break;
                    case 150:
                        // The bound here is scsrmk(4). A remainder at or above it settles the loop
                        // without XOR.
                        if (seed % (ulong)kcxwdw.scsrmk(780) >= (ulong)kcxwdw.scsrmk(4))
                        {
                            settled = true;
                            break;
                        }

                        state = 55;
                        break;
                    case 151:
                        // Causes the seed to be XORed with scsrmk(128) before the remainder is
                        // taken.
                        scramble = true;
                        settled = true;
                        break;
                    default:
                        state = kcxwdw.scsrmk(800);
                        break;
                }
            }

            if (!forward)
            {
                if (scramble)
                {
                    seed ^= (ulong)kcxwdw.scsrmk(128);
                }

                // The remainder uses scsrmk(618). It is used only as hash input.
                ulong remainder = seed % (ulong)kcxwdw.scsrmk(618);
                int step = kcxwed.mvrbsv.scsroh(90);
                while (!forward)
                {
                    // Steps XOR with scsrmk(1105) from a start of scsroh(90), so the labels must
                    // come out negative.
                    step ^= kcxwdw.scsrmk(1105);
                    switch (step)
                    {
                        case -162:
                            // Tests the digit count of the hash, plus a table suffix, against
                            // scsrmk(6). For example, hash 42 with a four-character suffix gives
                            // 6.
                            if (
                                string
                                    .Concat(
                                        hashCode.ToString(),
                                        kcxwdv.scsrmh(30310)
                                    )
                                    .ToArray()
                                    .Count() >= kcxwdw.scsrmk(6)
                            )
                            {
                                // This break exits only the switch; forward ends the while loop,
                                // and control moves on to kcxvyf.
                                forward = true;
                                break;
                            }

                            step = -1;
                            break;
                        case -161:
                            step = -63;
                            break;
                        case -160:
                            // Hashes the remainder text in a format from scsrmh(30303). The
                            // outcome depends on the runtime's string hashing.
                            hashCode = remainder
                                .ToString(kcxwdv.scsrmh(30303))
                                .GetHashCode();

                            step = kcxvrc.hodhge(95);
                            break;
                        case -159:
                            // An early return here means kcxvyf.yrafgd and every link after it are
                            // skipped.
                            return;
                        default:
                            step = kcxwed.mvrbsv.scsroh(90);
                            break;
                    }
                }
            }

            // The seed continues to kcxvyf, where it is reduced again.
            kcxvyf.yrafgd(seed, key, context);
        }
    }
}
