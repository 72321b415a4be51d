/*
 * Applies the second step of the same chain, with its own divisors, keys and starting values, and
 * then forwards to aetylg.nbhihq. If the reduced seed is not under the threshold, the loop is
 * skipped and the call passes straight through. Inside the loop, only the step-92 branch looks at
 * state. The other step branches reset both variables, set a fixed step, or toggle state with the
 * same key used after each inner break. Leaving with passed set reaches the tail call, while state
 * -79 returns a lookup comparison instead.
 */
using System;
using System.Linq;

namespace AlleNo.Extensions
{
    static class aetylf
    {
        internal static bool xjbejw(ulong seed, string text, aetynu context)
        {
            string formatted = default;
            // As an illustration, if the lookup returned 10, a seed of 1234 would become 4 before
            // the threshold test.
            seed %= (ulong)(long)aetypt.alufbp(1031);
            var inRange = seed < new decimal(aetypt.alufbp(886));
            if (inRange)
            {
                if (seed % (ulong)(long)aetypt.alufbp(497) < (ulong)(long)aetypt.alufbp(1006))
                {
                    seed ^= (ulong)aetypt.alufbp(1032);
                }
                ulong remainder = seed % (ulong)(long)aetypt.alufbp(1033);
                // The starting state comes from aetyoz.njjicp rather than aetypt. Changing either
                // source changes which inner case runs first.
                int state = aetyoz.njjicp(58);
                int step = aetypt.alufbp(48);
                bool passed = false;

                while (!passed)
                {
                    step ^= aetypt.alufbp(1044);
                    switch (step)
                    {
                        case 92:
                            switch (state)
                            {
                                case -82:
                                    formatted = remainder.ToString(aetyps.alufbm(28578));
                                    state = aetypv.alufcr(44);
                                    break;

                                case -81:
                                    state = -6;
                                    break;

                                case -80:
                                    var combined = string.Concat(formatted, aetyps.alufbm(28638));
                                    if (Enumerable.ToArray(combined).Count() >= aetypt.alufbp(6))
                                    {
                                        passed = true;
                                        continue;
                                    }
                                    state = -28;
                                    break;

                                case -79:
                                    return aetypt.alufbp(0) != 0;

                                default:
                                    // An unmatched state changes step and skips the reset at the
                                    // bottom. The next pass therefore XORs this literal 15 rather
                                    // than the usual reset value.
                                    step = 15;
                                    continue;
                            }
                            state ^= aetypt.alufbp(57);
                            break;

                        case 93:
                            state = aetyoz.njjicp(58);
                            step = aetypt.alufbp(48);
                            continue;

                        case 94:
                            step = 12;
                            continue;

                        case 95:
                            state ^= aetypt.alufbp(57);
                            break;
                    }
                    step = aetypt.alufbp(21);
                }
            }

            // The seed passed on has been reduced and possibly XORed, so later methods never see
            // the caller's original value.
            return aetylg.nbhihq(seed, text, context);
        }
    }
}
