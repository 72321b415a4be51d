/*
 * Forms the first link of a void chain that kcxvyc.whjojd starts. It reduces the seed and sorts it
 * in a state loop into forward, plain or scrambled. For the non-forward outcomes, a step loop
 * hashes a remainder and either stops the whole chain by returning or sets forward. Every link
 * that does not return passes its seed, key and context to kcxvye.kcubxd, so one early return
 * silences all later links.
 */
namespace AlleNo.Extensions
{
    using System.Linq;

    internal static class kcxvyd
    {
        internal static void hbtjxi(
            ulong seed,
            string key,
            kcxwca context
        )
        {
            int hashCode = default;
            // Reduces the seed modulo scsrmk(774) before the threshold and remainder tests.
            seed %= (ulong)kcxwdw.scsrmk(774);
            // The start comes from kcxwed.mvrbsv.scsroh(110) and is XORed with scsrmk(853). The
            // labels are negative, so exactly one of those two values must be negative for a case
            // to match.
            int state = kcxwed.mvrbsv.scsroh(110);
            bool settled = false;
            bool forward = false;
            bool scramble = false;
            while (!settled)
            {
                // The XOR happens before dispatch on every pass. So -3 and -30 are stored forms,
                // and they only map to labels after this step.
                state ^= kcxwdw.scsrmk(853);
                switch (state)
                {
                    case -146:
                        // A seed at or above scsrmk(775) skips the step loop, so kcxvye receives
                        // it unchanged.
                        if (seed >= (ulong)kcxwdw.scsrmk(775))
                        {
                            forward = true;
                            settled = true;
                            break;
                        }

                        state = -3;
                        break;
                    case -145:
                        // Meeting the remainder bound settles the loop with no XOR of the seed.
                        if (seed % (ulong)kcxwdw.scsrmk(269) >= (ulong)kcxwdw.scsrmk(7))
                        {
                            settled = true;
                            break;
                        }

                        // The next state after a failed remainder test comes from
                        // kcxwcn.wnwkdd(135) rather than a literal.
                        state = kcxwcn.wnwkdd(135);
                        break;
                    case -144:
                        state = -30;
                        break;
                    case -143:
                        // This is the only route to the XOR with scsrmk(776).
                        scramble = true;
                        settled = true;
                        break;
                    default:
                        // Unmatched states restart at the same scsroh(110) start.
                        state = kcxwed.mvrbsv.scsroh(110);
                        break;
                }
            }

            if (!forward)
            {
                if (scramble)
                {
                    seed ^= (ulong)kcxwdw.scsrmk(776);
                }

                // This remainder feeds only the hash below; the seed passed on is not reduced by
                // it.
                ulong remainder = seed % (ulong)kcxwdw.scsrmk(777);
                int step = kcxvrc.hodhge(101);
                while (!forward)
                {
                    // The step XOR key is scsrmk(653), and the start comes from
                    // kcxvrc.hodhge(101).
                    step ^= kcxwdw.scsrmk(653);
                    switch (step)
                    {
                        case -163:
                            step = -53;
                            break;
                        case -162:
                            // The hash of the remainder text varies with the runtime's string
                            // hashing, so the length test can take either branch between
                            // processes.
                            hashCode = remainder
                                .ToString(kcxwdv.scsrmh(30341))
                                .GetHashCode();

                            step = -55;
                            break;
                        case -161:
                            // A negative hash adds a minus sign to the count. For example, -99
                            // plus a three-character suffix gives 6.
                            if (
                                string
                                    .Concat(
                                        hashCode.ToString(),
                                        kcxwdv.scsrmh(30343)
                                    )
                                    .ToArray()
                                    .Count() >= kcxwdw.scsrmk(6)
                            )
                            {
                                // Setting forward ends the step loop, and the chain continues with
                                // kcxvye.
                                forward = true;
                                break;
                            }

                            step = kcxvrc.hodhge(94);
                            break;
                        case -160:
                            // Stops here without calling kcxvye.kcubxd or any later link.
                            return;
                        default:
                            step = kcxvrc.hodhge(101);
                            break;
                    }
                }
            }

            // Passes on the seed as reduced here and possibly XORed; kcxvye reduces it again.
            kcxvye.kcubxd(seed, key, context);
        }
    }
}
