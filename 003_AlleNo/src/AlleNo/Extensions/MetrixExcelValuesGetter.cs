/*
 * Second to last of the format-named getters. It gets lenVal from MetrixBmpTifIcoValuesGetter,
 * reduces it and may alter it by table constants, then passes it to
 * MetrixOtherFileValuesGetter.GetFromOtherFile. A step loop in between can instead end the chain
 * early with a fixed table-derived result. How the loop runs depends on NumberTable and TextTable
 * entries that are not part of this code.
 */
using System;
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class MetrixExcelValuesGetter
    {
        internal static bool GetExcel(ulong lenVal, string hash, MetrixKeyData metrixKeyData)
        {
            string dencData = default;
            // The modulo keeps lenVal inside the table's range. A zero entry would throw
            // DivideByZeroException.
            lenVal %= (ulong)NumberTable.Get(1043);
            // Casting to decimal makes the unsigned-to-signed comparison well defined. A negative
            // bound sends every value past the loop to GetFromOtherFile.
            if ((decimal)lenVal < NumberTable.Get(503))
            {
                // The conditional XOR applies only when the remainder is below the second bound.
                // The changed value is the one forwarded on.
                if (lenVal % (ulong)NumberTable.Get(1044) < (ulong)NumberTable.Get(1023))
                {
                    lenVal ^= (ulong)NumberTable.Get(1045);
                }

                ulong newLenVal = lenVal % (ulong)NumberTable.Get(1046);
                int step = NumberTable.Get(483);
                // state starts at 0, and each pass XORs it with NumberTable entry 96 before
                // dispatch, so the first case depends wholly on that entry.
                int state = 0;
                while (true)
                {
                    state ^= NumberTable.Get(96);
                    switch (state)
                    {
                        case 140:
                            step = NumberTable.Get(483);
                            state = 0;
                            continue;
                        case 141:
                            switch (step)
                            {
                                case 147:
                                    dencData = newLenVal.ToString(TextTable.Get(27604));
                                    step = 26;
                                    break;
                                case 148:
                                    // When the formatted text plus its TextTable suffix has at
                                    // least NumberTable entry 6 characters, the reduced lenVal
                                    // moves on to GetFromOtherFile.
                                    if (string.Concat(dencData, TextTable.Get(27602)).ToArray().Count() >= NumberTable.Get(6))
                                    {
                                        return MetrixOtherFileValuesGetter.GetFromOtherFile(lenVal, hash, metrixKeyData);
                                    }

                                    step = NumberTable.Get(130);
                                    break;
                                case 149:
                                    step = 27;
                                    break;
                                case 150:
                                    // Returns the truth of NumberTable entry 0 and bypasses the
                                    // later getters and the key validator.
                                    return NumberTable.Get(0) != 0;
                                default:
                                    state = 3;
                                    continue;
                            }

                            break;
                        case 142:
                            state = 1;
                            continue;
                        case 143:
                            break;
                        default:
                            state = NumberTable.Get(5);
                            continue;
                    }

                    // Mixing step with NumberTable entry 101 and resetting state selects the next
                    // inner case.
                    step ^= NumberTable.Get(101);
                    state = NumberTable.Get(5);
                }
            }

            return MetrixOtherFileValuesGetter.GetFromOtherFile(lenVal, hash, metrixKeyData);
        }
    }
}
