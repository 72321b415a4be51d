/*
 * Starts the bool-returning seed chain, forwarding to kxedsy.dipjwv and passing that step's result
 * back. A reduced seed at or above a table threshold goes straight to the next step. A smaller
 * seed may first be XOR-masked. Then a two-level loop runs: dispatch picks whether to restart, run
 * one step case, or advance step, and the step cases format the remainder, test a length, forward,
 * or return a result of their own.
 */
using System.Linq;
using IronXL.DataValidations;

namespace AlleNo.Extensions
{
    internal static class kxedsx
    {
        internal static bool idjnfo(ulong seed, string licenseKey, kxedzo product)
        {
            string text = default;
            seed %= (ulong)kxeebk.xlhhvs(474);
            // ulong and int have no common type for <, so both are widened to decimal. A negative
            // table value then simply means no seed is below it.
            if ((decimal)seed < kxeebk.xlhhvs(475))
            {
                if (seed % (ulong)kxeebk.xlhhvs(476) < (ulong)kxeebk.xlhhvs(17))
                    seed ^= (ulong)kxeebk.xlhhvs(477);

                ulong remainder = seed % (ulong)kxeebk.xlhhvs(478);

                int step = kxeebk.xlhhvy(6);
                // dispatch is XORed with one table value on every pass, so each literal stored
                // here selects the case run next.
                int dispatch = 14;
                while (true)
                {
                    dispatch ^= kxeebk.xlhhvs(53);
                    switch (dispatch)
                    {
                        case 37:
                            step = kxeebk.xlhhvy(6);
                            dispatch = 14;
                            continue;
                        case 38:
                            switch (step)
                            {
                                // The step cases run only when dispatch lands on the inner-switch
                                // case. Other dispatch cases restart step or pass straight on to
                                // its XOR advance.
                                case -44:
                                    step = -8;
                                    break;
                                case -43:
                                    text = remainder.ToString(kxeebj.xlhhvp(24902));
                                    step = -6;
                                    break;
                                case -42:
                                    if ((text + kxeebj.xlhhvp(24900)).ToArray().Count() >= kxeebk.xlhhvs(6))
                                        return kxedsy.dipjwv(seed, licenseKey, product);
                                    step = DataValidation.tafrfk(15);
                                    break;
                                case -41:
                                    // This returns whether table entry 0 is nonzero, without
                                    // calling any later step.
                                    return kxeebk.xlhhvs(0) != 0;
                                default:
                                    // Unmatched step values switch to another dispatch case
                                    // instead of failing, and continue skips the step XOR below.
                                    dispatch = 3;
                                    continue;
                            }
                            break;
                        case 39:
                            dispatch = kxeebk.xlhhvs(1);
                            continue;
                        case 40:
                            break;
                        default:
                            dispatch = kxeebk.xlhhvs(0);
                            continue;
                    }

                    // This is reached only when a case breaks rather than continues; XORing step
                    // picks the case it runs on its next visit.
                    step ^= kxeebk.xlhhvs(519);
                    dispatch = kxeebk.xlhhvs(0);
                }
            }

            return kxedsy.dipjwv(seed, licenseKey, product);
        }
    }
}
