/*
 * Takes lenVal from MetrixHtmlValuesGetter, folds it with table moduli and an optional XOR, and
 * forwards it to MetrixJpegBmpValuesGetter.GetFromJpegBmp. When the reduced value passes the first
 * bound, a state loop formats a second remainder and measures its length. Depending on the result,
 * the loop either continues the chain or returns NumberTable entry 0 as a bool. The loop's masks
 * come from NumberTable and RefSafetyRulesAttribute.Lookup.
 */
using System;
using System.Linq;
using System.Runtime.CompilerServices;

namespace AlleNo.Extensions
{
    internal static class MetrixGifPngValuesGetter
    {
        internal static bool GetFromGifPng(ulong lenVal, string hash, MetrixKeyData metrixKeyData)
        {
            string dencData = default;
            // The first reduction bounds lenVal by NumberTable entry 1031. A zero entry would
            // throw.
            lenVal %= (ulong)NumberTable.Get(1031);
            // The decimal comparison avoids mixing ulong and int. A value at or above the bound
            // skips straight to GetFromJpegBmp.
            if ((decimal)lenVal < NumberTable.Get(886))
            {
                // The XOR runs only when the secondary remainder is below its bound. The XORed
                // value, not the original, travels down the chain.
                if (lenVal % (ulong)NumberTable.Get(497) < (ulong)NumberTable.Get(1006))
                {
                    lenVal ^= (ulong)NumberTable.Get(1032);
                }

                ulong newLenVal = lenVal % (ulong)NumberTable.Get(1033);
                int step = NumberTable.Get(4);
                int state = -2;
                // The loop leaves only through the inner returns. Each pass XORs state with
                // NumberTable entry 1098, and every unmatched state falls to the default, which
                // reloads it from RefSafetyRulesAttribute.Lookup(106).
                while (true)
                {
                    state ^= NumberTable.Get(1098);
                    switch (state)
                    {
                        case -142:
                            step = NumberTable.Get(4);
                            state = -2;
                            continue;
                        case -141:
                            switch (step)
                            {
                                case 138:
                                    dencData = newLenVal.ToString(TextTable.Get(27180));
                                    step = 7;
                                    break;
                                case 139:
                                    // A null dencData concatenates as empty text. Reaching
                                    // NumberTable entry 6 characters hands lenVal to
                                    // GetFromJpegBmp.
                                    if (string.Concat(dencData, TextTable.Get(27178)).ToArray().Count() >= NumberTable.Get(6))
                                    {
                                        return MetrixJpegBmpValuesGetter.GetFromJpegBmp(lenVal, hash, metrixKeyData);
                                    }

                                    step = 1;
                                    break;
                                case 140:
                                    step = NumberTable.Get(0);
                                    break;
                                case 141:
                                    // Returns the truth of NumberTable entry 0 without calling any
                                    // later getter.
                                    return NumberTable.Get(0) != 0;
                                default:
                                    state = -7;
                                    continue;
                            }

                            break;
                        case -140:
                            state = -1;
                            continue;
                        case -139:
                            break;
                        default:
                            state = RefSafetyRulesAttribute.Lookup(106);
                            continue;
                    }

                    // step is XORed with NumberTable entry 1099 so the next pass lands on a
                    // different inner case.
                    step ^= NumberTable.Get(1099);
                    state = RefSafetyRulesAttribute.Lookup(106);
                }
            }

            return MetrixJpegBmpValuesGetter.GetFromJpegBmp(lenVal, hash, metrixKeyData);
        }
    }
}
