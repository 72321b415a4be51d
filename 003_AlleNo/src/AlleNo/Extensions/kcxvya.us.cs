/*
 * Forms the third link of the bool chain; its control flow matches the two links before it. A
 * state loop sorts the reduced seed into forward, plain or scrambled. The non-forward outcomes run
 * a step loop that may return a bool from the table or continue. Continuing leads to
 * kcxvyb.lnudym. Here the start values come from kcxwed.mvrbsv.scsroh instead of kcxwdw.scsrmk,
 * and the case labels are negative.
 */
namespace AlleNo.Extensions
{
    using System.Linq;

    internal static class kcxvya
    {
        /// <summary>
        /// Whatever value result holds when the chain call runs is replaced by that call's out
        /// value. Only the early return keeps what this method wrote.
        /// </summary>
        internal static bool ucvpyu(
            ulong seed,
            string key,
            kcxwca context,
            out string result
        )
        {
            result = null;
            int hashCode = default;
            // Reduces the seed modulo scsrmk(769), so any threshold above that modulus could never
            // be reached by the comparison below.
            seed %= (ulong)kcxwdw.scsrmk(769);
            // The labels are negative, and an int XOR is negative only when exactly one operand is
            // negative. So scsroh(109) and scsrmk(994) must differ in sign for the first pass to
            // hit a case.
            int state = kcxwed.mvrbsv.scsroh(109);
            bool settled = false;
            bool forward = false;
            bool scramble = false;
            while (!settled)
            {
                // The same XOR key is applied every pass, so the literals -7 and -8 stand for the
                // labels they produce after XOR.
                state ^= kcxwdw.scsrmk(994);
                switch (state)
                {
                    case -148:
                        // A remainder at or above scsrmk(7) settles the loop with neither flag
                        // set. The step loop then uses the seed as is.
                        if (seed % (ulong)kcxwdw.scsrmk(771) >= (ulong)kcxwdw.scsrmk(7))
                        {
                            settled = true;
                            break;
                        }

                        // Taking the next state from scsroh(100) rather than a literal means this
                        // case's successor depends on that lookup.
                        state = kcxwed.mvrbsv.scsroh(100);
                        break;
                    case -147:
                        state = -7;
                        break;
                    case -146:
                        // Forwarding here bypasses the XOR, the remainder and the hash, so kcxvyb
                        // receives this seed directly.
                        if (seed >= (ulong)kcxwdw.scsrmk(770))
                        {
                            forward = true;
                            settled = true;
                            break;
                        }

                        state = -8;
                        break;
                    case -145:
                        // Marks the seed for XOR with scsrmk(772) before the step loop.
                        scramble = true;
                        settled = true;
                        break;
                    default:
                        // Resets to the start value whenever the XORed state matches no case.
                        state = kcxwed.mvrbsv.scsroh(109);
                        break;
                }
            }

            if (!forward)
            {
                if (scramble)
                {
                    seed ^= (ulong)kcxwdw.scsrmk(772);
                }

                // The remainder is taken modulo scsrmk(51). It only feeds the hash input and is
                // never passed on.
                ulong remainder = seed % (ulong)kcxwdw.scsrmk(51);
                int step = kcxwdw.scsrmk(25);
                while (!forward)
                {
                    // This XOR key is scsrmk(1097). Stored steps such as 55, 11, 54, 52 and 53 are
                    // pre-XOR values.
                    step ^= kcxwdw.scsrmk(1097);
                    switch (step)
                    {
                        case 158:
                            // Compares the character count of the hash text plus a suffix from
                            // scsrmh(30467) against scsrmk(6). For example, a hash of 1234567890
                            // gives ten digits before the suffix.
                            if (
                                string
                                    .Concat(
                                        hashCode.ToString(),
                                        kcxwdv.scsrmh(30467)
                                    )
                                    .ToArray()
                                    .Count() >= kcxwdw.scsrmk(6)
                            )
                            {
                                // Because forward is now set, the loop stops and the chain call
                                // runs with the current seed.
                                forward = true;
                                break;
                            }

                            step = 55;
                            break;
                        case 159:
                            // Hashes the remainder formatted with scsrmh(29944). The number
                            // depends on the runtime's string hashing, so it may vary between
                            // processes.
                            hashCode = remainder
                                .ToString(kcxwdv.scsrmh(29944))
                                .GetHashCode();

                            step = 11;
                            break;
                        case 160:
                            result.Substring(
                                kcxwdw.scsrmk(0),
                                result.Length - kcxwdw.scsrmk(1)
                            );

                            step = 54;
                            break;
                        case 161:
                            step = 52;
                            break;
                        case 162:
                            // Stores the formatted seed in result. Only an early return keeps this
                            // value, since the chain call overwrites result.
                            result = string.Format(
                                kcxwdv.scsrmh(29948),
                                seed
                            );

                            step = 53;
                            break;
                        case 163:
                            // Ends the chain here with a bool that is false exactly when scsrmk(0)
                            // is zero.
                            return kcxwdw.scsrmk(0) != 0;
                        default:
                            step = kcxwdw.scsrmk(25);
                            break;
                    }
                }
            }

            // Hands off to kcxvyb.lnudym, which can take the final fallback that does not use the
            // seed.
            return kcxvyb.lnudym(seed, key, context, out result);
        }
    }
}
