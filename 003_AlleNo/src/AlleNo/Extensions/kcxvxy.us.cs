/*
 * Forms the first link in a chain of bool-returning methods. Each link takes a seed, a key and a
 * context, and may set an out string. The seed is reduced first. A state loop then ends in one of
 * three ways. The forward way hands the seed straight to kcxvxz.mfymep. The other two run a step
 * loop that either returns a bool here or also falls through to that call. Every state is XORed
 * with a number from kcxwdw.scsrmk, so the order in which cases run depends on what that table
 * returns.
 */
namespace AlleNo.Extensions
{
    using System.Linq;

    internal static class kcxvxy
    {
        /// <summary>
        /// Gives back the bool chosen in the step loop, or else whatever kcxvxz.mfymep returns for
        /// the same key and context. Since result is an out parameter, it is set to null first so
        /// every path has assigned it.
        /// </summary>
        internal static bool gqjvas(
            ulong seed,
            string key,
            kcxwca context,
            out string result
        )
        {
            result = null;
            int hashCode = default;
            // Bounds the seed by a table modulus before any comparison. If scsrmk(762) returned
            // zero, this unsigned modulo would throw DivideByZeroException.
            seed %= (ulong)kcxwdw.scsrmk(762);
            // The same start value is reused by the default case, so an unmatched state always
            // restarts the walk here.
            int state = kcxwdw.scsrmk(307);
            bool settled = false;
            bool forward = false;
            bool scramble = false;
            while (!settled)
            {
                // The XOR runs at the top of every pass. So the literals stored in the cases (57,
                // 54, 56) are pre-XOR values that only become case labels on the next pass.
                state ^= kcxwdw.scsrmk(1100);
                switch (state)
                {
                    case 150:
                        // Settles without forward when the reduced seed's remainder reaches the
                        // bound. The step loop below then works on the seed as it is, with no XOR.
                        if (seed % (ulong)kcxwdw.scsrmk(764) >= (ulong)kcxwdw.scsrmk(7))
                        {
                            settled = true;
                            break;
                        }

                        state = 57;
                        break;
                    case 151:
                        // A seed at or above this bound sets both flags. That skips the whole step
                        // loop and passes the seed to the next link unchanged.
                        if (seed >= (ulong)kcxwdw.scsrmk(763))
                        {
                            forward = true;
                            settled = true;
                            break;
                        }

                        state = 54;
                        break;
                    case 152:
                        state = 56;
                        break;
                    case 153:
                        // Settling through this case is the only way the seed is XORed before the
                        // step loop.
                        scramble = true;
                        settled = true;
                        break;
                    default:
                        // Any state with no matching case falls back to the start value instead of
                        // failing, so the loop keeps cycling until one of the settling cases is
                        // reached.
                        state = kcxwdw.scsrmk(307);
                        break;
                }
            }

            // Runs only for the two non-forward outcomes. Its own loop ends either by setting
            // forward, which leads to the chain call, or by returning early.
            if (!forward)
            {
                if (scramble)
                {
                    seed ^= (ulong)kcxwdw.scsrmk(765);
                }

                // Taken after the optional XOR, so a scrambled seed yields a different remainder,
                // and hence a different hash input, than a plain one.
                ulong remainder = seed % (ulong)kcxwdw.scsrmk(421);
                int step = kcxwdw.scsrmk(7);
                while (!forward)
                {
                    // Uses a different XOR key from the state loop, so these case labels do not
                    // match the ones above.
                    step ^= kcxwdw.scsrmk(1096);
                    switch (step)
                    {
                        case 153:
                            result.Substring(
                                kcxwdw.scsrmk(0),
                                result.Length - kcxwdw.scsrmk(1)
                            );

                            step = 7;
                            break;
                        case 154:
                            step = 3;
                            break;
                        case 155:
                            // Counts the characters of the hash's decimal text followed by a table
                            // string. For example, a hash of -12345 gives six characters before
                            // the suffix, because the minus sign counts too.
                            if (
                                string
                                    .Concat(
                                        hashCode.ToString(),
                                        kcxwdv.scsrmh(30544)
                                    )
                                    .ToArray()
                                    .Count() >= kcxwdw.scsrmk(6)
                            )
                            {
                                // This break leaves only the switch; the while loop then stops
                                // because forward is true, and control moves on to the chain call.
                                forward = true;
                                break;
                            }

                            // Taking the next step from the table rather than from a literal means
                            // the loop's path after a failed length test depends on scsrmk(8).
                            step = kcxwdw.scsrmk(8);
                            break;
                        case 156:
                            // Writes the seed through a format string from kcxwdv.scsrmh. This is
                            // the only place here that gives result a non-null value before a
                            // possible early return.
                            result = string.Format(
                                kcxwdv.scsrmh(30538),
                                seed
                            );

                            step = 0;
                            break;
                        case 157:
                            // Hashes the remainder's text in a table-supplied format. On .NET
                            // Core, string hash codes are randomized per process, so this value
                            // and the length test that reads it can change between runs.
                            hashCode = remainder
                                .ToString(kcxwdv.scsrmh(30525))
                                .GetHashCode();

                            step = 2;
                            break;
                        case 158:
                            // Returns without calling the next link. The value is false exactly
                            // when scsrmk(0) yields zero.
                            return kcxwdw.scsrmk(0) != 0;
                        default:
                            step = kcxwdw.scsrmk(7);
                            break;
                    }
                }
            }

            // Two paths reach this call: the forward case from the state loop, and a successful
            // length test in the step loop. Both pass on the current seed, XORed or not.
            return kcxvxz.mfymep(seed, key, context, out result);
        }
    }
}
