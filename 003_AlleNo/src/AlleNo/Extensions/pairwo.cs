/*
 * Fifth link of the pairwk chain, leading to pairwp.scqlyf. It reduces the seed and compares it
 * with a threshold. Seeds at or above the threshold forward directly. Smaller ones may be XORed,
 * and then a masked outer state and inner step loop formats the remainder and checks a length.
 * After that it forwards or returns the end test on wxhjtb(0).
 */
using System;
using System.Linq;
using IronSoftware.Exceptions;


namespace AlleNo.Extensions
{
    internal static class pairwo
    {
        internal static bool lyrkln(ulong seed, string key, paisdp context)
        {
            // Reduction keeps the seed below this divisor. The ulong cast turns a negative
            // constant into a very large divisor unless checked arithmetic is on.
            seed %= (ulong)paisfm.wxhjtb(494);
            // Decimal avoids a signed and unsigned mismatch when the ulong seed is compared with
            // the int threshold.
            if ((decimal)seed < paisfm.wxhjtb(58))
            {
                if (seed % (ulong)paisfm.wxhjtb(495) < (ulong)paisfm.wxhjtb(407))
                {
                    seed ^= (ulong)paisfm.wxhjtb(496);
                }
                // Computed from the seed after any XOR, so it matches the value that is forwarded.
                var remainder = seed % (ulong)paisfm.wxhjtb(497);
                string text = null;
                var step = paisfm.wxhjtb(37);
                var state = -14;

                for (; ; )
                {
                    // state is masked with the same constant used as a divisor above, and the
                    // masking happens before matching. States outside -94 to -91 are reset after
                    // the switch.
                    state ^= paisfm.wxhjtb(495);
                    switch (state)
                    {
                        case -94:
                            step = paisfm.wxhjtb(37);
                            state = -14;
                            continue;
                        case -93:
                            state = -12;
                            continue;
                        case -92:
                            // Breaking cases re-mask step and continue the loop. The default case
                            // changes state only.
                            switch (step)
                            {
                                case 91:
                                    step = 13;
                                    break;
                                case 92:
                                    text = remainder.ToString(paisfl.wxhjsy(19275));
                                    step = 11;
                                    break;
                                case 93:
                                    // The length of text plus suffix must reach the threshold. For
                                    // example, "45" with a 1-character suffix gives 3.
                                    if (string.Concat(text, paisfl.wxhjsy(19277)).ToArray().Count() >= paisfm.wxhjtb(6))
                                    {
                                        return pairwp.scqlyf(seed, key, context);
                                    }
                                    step = 8;
                                    break;
                                case 94:
                                    // Returns whether wxhjtb(0) is non-zero and skips the rest of
                                    // the chain.
                                    return paisfm.wxhjtb(0) != 0;
                                default:
                                    state = pairsi.ihxjhx(60);
                                    continue;
                            }
                            step ^= paisfm.wxhjtb(515);
                            state = pairsd.jwktrr(39);
                            continue;
                        case -91:
                            step ^= paisfm.wxhjtb(515);
                            state = pairsd.jwktrr(39);
                            continue;
                    }
                    state = pairsd.jwktrr(39);
                }
            }

            // Reached only by seeds at or above the threshold, which forward with no XOR.
            return pairwp.scqlyf(seed, key, context);
        }
    }
}
