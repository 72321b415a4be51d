/*
 * Sits between MetrixXmlValuesGetter and MetrixGifPngValuesGetter. It narrows lenVal with
 * table-supplied moduli, may flip it with a table mask, and forwards it to GetFromGifPng. When the
 * narrowed value is under NumberTable entry 517, a step loop runs first. That loop can shortcut
 * the chain by returning whether NumberTable entry 0 is nonzero. OffsetTable and
 * RefSafetyRulesAttribute.Lookup supply some of the loop's step values.
 */
using System;
using System.Linq;
using System.Runtime.CompilerServices;

namespace AlleNo.Extensions
{
    internal static class MetrixHtmlValuesGetter
    {
        internal static bool GetFromHtml(ulong lenVal, string hash, MetrixKeyData metrixKeyData)
        {
            string dencData = default;
            // The modulus comes from NumberTable entry 1027. A zero entry would make this throw
            // DivideByZeroException.
            lenVal %= (ulong)NumberTable.Get(1027);
            // The cast to decimal lets a possibly negative int bound be compared correctly with an
            // unsigned value.
            if ((decimal)lenVal < NumberTable.Get(517))
            {
                if (lenVal % (ulong)NumberTable.Get(1028) < (ulong)NumberTable.Get(507))
                {
                    // This XOR changes the lenVal that GetFromGifPng receives, not just the local
                    // newLenVal.
                    lenVal ^= (ulong)NumberTable.Get(1029);
                }

                ulong newLenVal = lenVal % (ulong)NumberTable.Get(1030);
                int step = RefSafetyRulesAttribute.Lookup(111);
                int state = 1;
                // Each pass XORs state with NumberTable entry 96. Case 140 after that XOR holds
                // the real work, and only its inner returns end the loop.
                while (true)
                {
                    state ^= NumberTable.Get(96);
                    switch (state)
                    {
                        case 139:
                            state = 4;
                            continue;
                        case 140:
                            switch (step)
                            {
                                case -147:
                                    step = OffsetTable.Get(91);
                                    break;
                                case -146:
                                    dencData = newLenVal.ToString(TextTable.Get(27734));
                                    step = -3;
                                    break;
                                case -145:
                                    // The character count of the formatted remainder plus a
                                    // TextTable suffix decides whether the chain continues to
                                    // GetFromGifPng.
                                    if (string.Concat(dencData, TextTable.Get(27732)).ToArray().Count() >= NumberTable.Get(6))
                                    {
                                        return MetrixGifPngValuesGetter.GetFromGifPng(lenVal, hash, metrixKeyData);
                                    }

                                    step = -30;
                                    break;
                                case -144:
                                    // An early exit whose result depends only on NumberTable entry
                                    // 0.
                                    return NumberTable.Get(0) != 0;
                                default:
                                    state = 2;
                                    continue;
                            }

                            break;
                        case 141:
                            step = RefSafetyRulesAttribute.Lookup(111);
                            state = 1;
                            continue;
                        case 142:
                            break;
                        default:
                            state = NumberTable.Get(6);
                            continue;
                    }

                    // XOR with NumberTable entry 856 moves step to its next value, and state
                    // returns to NumberTable entry 6.
                    step ^= NumberTable.Get(856);
                    state = NumberTable.Get(6);
                }
            }

            return MetrixGifPngValuesGetter.GetFromGifPng(lenVal, hash, metrixKeyData);
        }
    }
}
