/*
 * Forms the eighth link of the void chain, reached from kcxvyj.akjnjj. It bounds the seed and
 * classifies it in a state loop. Forwarded seeds go straight to kcxvyl.dyqcat. The others pass
 * through an optional XOR and a step loop that hashes a remainder. That loop then either returns,
 * stopping the chain, or continues. Its lookups draw on kcxwdw, kcxwed, kcxvrc and IronXL.Cell.
 */
namespace AlleNo.Extensions
{
    using System.Linq;

    internal static class kcxvyk
    {
        internal static void ebdnvq(
            ulong seed,
            string key,
            kcxwca context
        )
        {
            int hashCode = default;
            // Reduces the seed modulo scsrmk(801).
            seed %= (ulong)kcxwdw.scsrmk(801);
            // The start is scsroh(102) and the key is scsrmk(1096). The labels are negative, so
            // the two values must differ in sign.
            int state = kcxwed.mvrbsv.scsroh(102);
            bool settled = false;
            bool forward = false;
            bool scramble = false;
            while (!settled)
            {
                // The XOR is applied before the switch each pass, so -11 and -14 are stored forms.
                state ^= kcxwdw.scsrmk(1096);
                switch (state)
                {
                    case -150:
                        // Seeds at or above scsrmk(802) skip the step loop and go unchanged to
                        // kcxvyl.
                        if (seed >= (ulong)kcxwdw.scsrmk(802))
                        {
                            forward = true;
                            settled = true;
                            break;
                        }

                        state = -11;
                        break;
                    case -149:
                        state = -14;
                        break;
                    case -148:
                        // The remainder bound is scsrmk(4). Meeting it settles without XOR.
                        if (seed % (ulong)kcxwdw.scsrmk(334) >= (ulong)kcxwdw.scsrmk(4))
                        {
                            settled = true;
                            break;
                        }

                        // After a failed remainder test, the next state is taken from
                        // IronXL.Cell.ckmfpm(120).
                        state = global::IronXL.Cell.ckmfpm(120);
                        break;
                    case -147:
                        // Leads to the XOR with scsrmk(803).
                        scramble = true;
                        settled = true;
                        break;
                    default:
                        state = kcxwed.mvrbsv.scsroh(102);
                        break;
                }
            }

            if (!forward)
            {
                if (scramble)
                {
                    seed ^= (ulong)kcxwdw.scsrmk(803);
                }

                // The remainder modulo scsrmk(804) is used only for the hash.
                ulong remainder = seed % (ulong)kcxwdw.scsrmk(804);
                int step = kcxvrc.hodhge(97);
                while (!forward)
                {
                    // Steps start at kcxvrc.hodhge(97) and XOR with scsrmk(1095).
                    step ^= kcxwdw.scsrmk(1095);
                    switch (step)
                    {
                        case -161:
                            // Counts the hash text and a suffix against scsrmk(6). For example, a
                            // hash of 123 with a three-character suffix gives 6.
                            if (
                                string
                                    .Concat(
                                        hashCode.ToString(),
                                        kcxwdv.scsrmh(30659)
                                    )
                                    .ToArray()
                                    .Count() >= kcxwdw.scsrmk(6)
                            )
                            {
                                // Forward ends the loop and lets the chain call run.
                                forward = true;
                                break;
                            }

                            step = -11;
                            break;
                        case -160:
                            // Hashes the remainder formatted with scsrmh(30649). The value can
                            // vary between processes.
                            hashCode = remainder
                                .ToString(kcxwdv.scsrmh(30649))
                                .GetHashCode();

                            step = -56;
                            break;
                        case -159:
                            step = kcxvrc.hodhge(94);
                            break;
                        case -158:
                            // Returns, so kcxvyl.dyqcat and the links after it are not called.
                            return;
                        default:
                            step = kcxvrc.hodhge(97);
                            break;
                    }
                }
            }

            // Hands the seed, reduced and possibly XORed, to kcxvyl.
            kcxvyl.dyqcat(seed, key, context);
        }
    }
}
