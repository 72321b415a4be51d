/*
 * Second link of the chain, between MetrixValuesGetter.GetFromOpenXml and
 * MetrixXmlValuesGetter.GetFromXml. It brings lenVal under NumberTable entry 1016, flips it with
 * entry 1019 when its remainder is small, and compares it with entry 66. Passing that comparison
 * enters a step loop that formats another remainder and either forwards or returns early.
 * Otherwise the value goes straight to GetFromXml.
 */
using System;
using System.Linq;
using System.Runtime.CompilerServices;

namespace AlleNo.Extensions
{
    internal static class MetrixXlsValuesGetter
    {
        internal static bool GetFromXls(ulong lenVal, string hash, MetrixKeyData metrixKeyData)
        {
            string dencData = default;
            // The modulo throws DivideByZeroException if entry 1016 is zero.
            lenVal %= (ulong)NumberTable.Get(1016);
            // The decimal cast makes this comparison valid for a negative table bound, which would
            // always fail.
            if ((decimal)lenVal < NumberTable.Get(66))
            {
                if (lenVal % (ulong)NumberTable.Get(1017) < (ulong)NumberTable.Get(1018))
                {
                    // Only the XORed value is passed on. The original lenVal is not kept.
                    lenVal ^= (ulong)NumberTable.Get(1019);
                }

                ulong newLenVal = lenVal % (ulong)NumberTable.Get(1020);
                int step = StepTable.Get(145);
                int state = 27;
                // The loop ends only on an inner return. state is XORed with NumberTable entry 96
                // on each pass, and the default reloads it from entry 483.
                while (true)
                {
                    state ^= NumberTable.Get(96);
                    switch (state)
                    {
                        case 145:
                            step = StepTable.Get(145);
                            state = 27;
                            continue;
                        case 146:
                            switch (step)
                            {
                                case -138:
                                    // A null dencData counts as empty. Reaching NumberTable entry
                                    // 6 characters sends lenVal to GetFromXml.
                                    if (string.Concat(dencData, TextTable.Get(28612)).ToArray().Count() >= NumberTable.Get(6))
                                    {
                                        return MetrixXmlValuesGetter.GetFromXml(lenVal, hash, metrixKeyData);
                                    }

                                    step = -21;
                                    break;
                                case -137:
                                    step = -27;
                                    break;
                                case -136:
                                    // Formats the second remainder with a TextTable format, and
                                    // RefSafetyRulesAttribute.Lookup(109) supplies the next step.
                                    dencData = newLenVal.ToString(TextTable.Get(28625));
                                    step = RefSafetyRulesAttribute.Lookup(109);
                                    break;
                                case -135:
                                    // An early exit returning whether NumberTable entry 0 is
                                    // nonzero.
                                    return NumberTable.Get(0) != 0;
                                default:
                                    state = NumberTable.Get(489);
                                    continue;
                            }

                            break;
                        case 147:
                            state = 28;
                            continue;
                        case 148:
                            break;
                        default:
                            state = NumberTable.Get(483);
                            continue;
                    }

                    // XOR with NumberTable entry 856 advances step before state resets.
                    step ^= NumberTable.Get(856);
                    state = NumberTable.Get(483);
                }
            }

            return MetrixXmlValuesGetter.GetFromXml(lenVal, hash, metrixKeyData);
        }
    }
}
