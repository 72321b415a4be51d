/*
 * Entry point of the getter chain. It reduces lenVal by NumberTable entry 1012, optionally XORs
 * it, and forwards it to MetrixXlsValuesGetter.GetFromXls. From there, the chain runs through the
 * XML, HTML, GIF/PNG, JPEG/BMP, BMP/TIF/ICO, Excel, other-file and stamp getters to
 * MetrixKeyValidator.Validate. Any link's step loop can end the chain early with a table-derived
 * bool. Under an unchanged hash and key data, the result can vary with the clock through the stamp
 * stage.
 */
using System;
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class MetrixValuesGetter
    {
        internal static bool GetFromOpenXml(ulong lenVal, string hash, MetrixKeyData metrixKeyData)
        {
            string dencData = default;
            // A zero entry 1012 would throw DivideByZeroException. A negative one is cast to a
            // very large ulong.
            lenVal %= (ulong)NumberTable.Get(1012);
            // The decimal cast allows comparison with a signed bound. Failing it goes straight to
            // GetFromXls.
            if ((decimal)lenVal < NumberTable.Get(130))
            {
                if (lenVal % (ulong)NumberTable.Get(46) < (ulong)NumberTable.Get(1013))
                {
                    // XORs lenVal only when its remainder by entry 46 is below entry 1013. Later
                    // links all see this altered value.
                    lenVal ^= (ulong)NumberTable.Get(1014);
                }

                ulong newLenVal = lenVal % (ulong)NumberTable.Get(1015);
                int step = ShiftTable.Get(124);
                int state = -8;
                // Each pass XORs state with NumberTable entry 101. Unmatched values reload from
                // ShiftTable.Get(135), and only the inner returns leave the loop.
                while (true)
                {
                    state ^= NumberTable.Get(101);
                    switch (state)
                    {
                        case -141:
                            step = ShiftTable.Get(124);
                            state = -8;
                            continue;
                        case -140:
                            switch (step)
                            {
                                case -143:
                                    step = OffsetTable.Get(90);
                                    break;
                                case -142:
                                    dencData = newLenVal.ToString(TextTable.Get(28589));
                                    step = -1;
                                    break;
                                case -141:
                                    // When the formatted remainder plus a TextTable suffix reaches
                                    // NumberTable entry 6 characters, the chain continues with
                                    // GetFromXls.
                                    if (string.Concat(dencData, TextTable.Get(28587)).ToArray().Count() >= NumberTable.Get(6))
                                    {
                                        return MetrixXlsValuesGetter.GetFromXls(lenVal, hash, metrixKeyData);
                                    }

                                    step = -8;
                                    break;
                                case -140:
                                    // Returns NumberTable entry 0 as a bool, so none of the later
                                    // getters or the validator run.
                                    return NumberTable.Get(0) != 0;
                                default:
                                    state = OffsetTable.Get(90);
                                    continue;
                            }

                            break;
                        case -139:
                            state = -5;
                            continue;
                        case -138:
                            break;
                        default:
                            state = ShiftTable.Get(135);
                            continue;
                    }

                    // step is combined with NumberTable entry 1099 to choose the next inner case.
                    step ^= NumberTable.Get(1099);
                    state = ShiftTable.Get(135);
                }
            }

            return MetrixXlsValuesGetter.GetFromXls(lenVal, hash, metrixKeyData);
        }
    }
}
