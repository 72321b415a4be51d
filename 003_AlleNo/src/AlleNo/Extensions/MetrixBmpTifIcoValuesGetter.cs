/*
 * Checks a reduced length value against table-driven limits and then passes it to
 * MetrixExcelValuesGetter.GetExcel. This is one link in the chain that starts at
 * MetrixValuesGetter.GetFromOpenXml, and MetrixJpegBmpValuesGetter calls it. Every bound, modulus,
 * mask and format string is read from NumberTable, StepTable, JumpTable or TextTable, so those
 * tables decide which path runs.
 */
using System;
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class MetrixBmpTifIcoValuesGetter
    {
        internal static bool GetFromBmpTifIco(ulong lenVal, string hash, MetrixKeyData metrixKeyData)
        {
            string dencData = default;
            // Brings lenVal below the table modulus. A zero entry throws DivideByZeroException,
            // and a negative int cast to ulong becomes a very large modulus.
            lenVal %= (ulong)NumberTable.Get(1038);
            // The decimal cast lets the unsigned value be compared with a signed table entry. If
            // the check fails, the loop is skipped and the call goes straight to GetExcel.
            if ((decimal)lenVal < NumberTable.Get(29))
            {
                if (lenVal % (ulong)NumberTable.Get(1039) < (ulong)NumberTable.Get(1040))
                {
                    lenVal ^= (ulong)NumberTable.Get(1041);
                }

                // newLenVal is used only for the formatted text. The reduced lenVal, possibly
                // XORed, is what later goes to GetExcel.
                ulong newLenVal = lenVal % (ulong)NumberTable.Get(1042);
                int step = NumberTable.Get(7);
                int state = StepTable.Get(143);
                // The loop ends only through a return in the inner switch. Each pass XORs state
                // with NumberTable entry 996, so the case reached is the literal combined with
                // that mask.
                while (true)
                {
                    state ^= NumberTable.Get(996);
                    switch (state)
                    {
                        case -138:
                            switch (step)
                            {
                                case 139:
                                    dencData = newLenVal.ToString(TextTable.Get(27456));
                                    step = 2;
                                    break;
                                case 140:
                                    step = NumberTable.Get(6);
                                    break;
                                case 141:
                                    // Counts the characters of the formatted text plus a TextTable
                                    // suffix, where a null dencData counts as empty. When the
                                    // count reaches NumberTable entry 6, it hands off to GetExcel.
                                    if (string.Concat(dencData, TextTable.Get(27472)).ToArray().Count() >= NumberTable.Get(6))
                                    {
                                        return MetrixExcelValuesGetter.GetExcel(lenVal, hash, metrixKeyData);
                                    }

                                    step = 1;
                                    break;
                                case 142:
                                    // This exit returns whether NumberTable entry 0 is nonzero
                                    // instead of consulting the rest of the chain.
                                    return NumberTable.Get(0) != 0;
                                default:
                                    state = -20;
                                    continue;
                            }

                            break;
                        case -137:
                            state = -29;
                            continue;
                        case -136:
                            step = NumberTable.Get(7);
                            state = StepTable.Get(143);
                            continue;
                        case -135:
                            break;
                        default:
                            state = JumpTable.Get(144);
                            continue;
                    }

                    // After each handled step, the step number is XORed and state is reset, which
                    // chooses the inner case for the next pass.
                    step ^= NumberTable.Get(96);
                    state = JumpTable.Get(144);
                }
            }

            return MetrixExcelValuesGetter.GetExcel(lenVal, hash, metrixKeyData);
        }
    }
}
