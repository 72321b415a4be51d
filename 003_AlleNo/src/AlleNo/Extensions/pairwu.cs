/*
 * Eleventh link of the pairwk chain, handing on to pairwv.axhgom. The seed is reduced, and seeds
 * at or above a threshold forward directly. Smaller seeds may be XORed and then run a masked
 * two-level switch. In that switch the remainder is formatted and its length plus a suffix is
 * compared, after which the link forwards or returns the wxhjtb(0) test.
 */
using System;
using System.Linq;
using IronSoftware.Exceptions;


namespace AlleNo.Extensions
{
    internal static class pairwu
    {
        internal static bool mppblf(ulong seed, string key, paisdp context)
        {
            // Reduction keeps the seed below this link's divisor, and a zero divisor throws out to
            // pairwj.
            seed %= (ulong)paisfm.wxhjtb(524);
            // The decimal comparison keeps the int threshold signed, so a threshold of zero or
            // less skips the loop for every seed.
            if ((decimal)seed < paisfm.wxhjtb(36))
            {
                if (seed % (ulong)paisfm.wxhjtb(525) < (ulong)paisfm.wxhjtb(526))
                {
                    seed ^= (ulong)paisfm.wxhjtb(527);
                }
                // The remainder comes from the seed after any XOR, the same seed that may be
                // forwarded.
                var remainder = seed % (ulong)paisfm.wxhjtb(528);
                string text = null;
                var step = paisfm.wxhjtb(37);
                var state = 12;

                for (; ; )
                {
                    // state is masked before matching. States outside 86 to 89 go to the reset
                    // after the switch.
                    state ^= paisfm.wxhjtb(48);
                    switch (state)
                    {
                        case 86:
                            state = 3;
                            continue;
                        case 87:
                            step = paisfm.wxhjtb(37);
                            state = 12;
                            continue;
                        case 88:
                            // Breaking cases re-mask step with the same mask used for state. The
                            // default case changes state only.
                            switch (step)
                            {
                                case 94:
                                    step = 11;
                                    break;
                                case 95:
                                    text = remainder.ToString(paisfl.wxhjsy(19427));
                                    step = 53;
                                    break;
                                case 96:
                                    // For example, "21" with a 3-character suffix counts 5. Only a
                                    // count at or above the threshold forwards.
                                    if (string.Concat(text, paisfl.wxhjsy(19429)).ToArray().Count() >= paisfm.wxhjtb(6))
                                    {
                                        return pairwv.axhgom(seed, key, context);
                                    }
                                    step = 52;
                                    break;
                                case 97:
                                    // Returns whether wxhjtb(0) is non-zero and ends the chain
                                    // before pairwv.
                                    return paisfm.wxhjtb(0) != 0;
                                default:
                                    state = 2;
                                    continue;
                            }
                            step ^= paisfm.wxhjtb(48);
                            state = paisfm.wxhjtb(36);
                            continue;
                        case 89:
                            step ^= paisfm.wxhjtb(48);
                            state = paisfm.wxhjtb(36);
                            continue;
                    }
                    state = paisfm.wxhjtb(36);
                }
            }

            // Seeds at or above the threshold arrive here without any XOR.
            return pairwv.axhgom(seed, key, context);
        }
    }
}
