/*
 * Third link of the chain: it takes lenVal from MetrixXlsValuesGetter and forwards it to
 * MetrixHtmlValuesGetter.GetFromHtml. Before forwarding, it applies a table modulus, a conditional
 * XOR, and a bound check that gates a step loop. The loop builds text from a further remainder,
 * tests its length, and can return NumberTable entry 0 as a bool instead. NumberTable and
 * RefSafetyRulesAttribute.Lookup supply the loop's masks.
 */
using System;
using System.Linq;
using System.Runtime.CompilerServices;

namespace AlleNo.Extensions
{
    internal static class MetrixXmlValuesGetter
    {
        internal static bool GetFromXml(ulong lenVal, string hash, MetrixKeyData metrixKeyData)
        {
            string dencData = default;
            // A zero NumberTable entry 1021 would throw here.
            lenVal %= (ulong)NumberTable.Get(1021);
            // The decimal cast lets an unsigned value meet a signed bound. A value at or over the
            // bound skips the loop.
            if ((decimal)lenVal < NumberTable.Get(1022))
            {
                if (lenVal % (ulong)NumberTable.Get(1023) < (ulong)NumberTable.Get(1024))
                {
                    // Applies the mask from entry 1025 when the remainder by entry 1023 is below
                    // entry 1024, which changes what GetFromHtml receives.
                    lenVal ^= (ulong)NumberTable.Get(1025);
                }

                ulong newLenVal = lenVal % (ulong)NumberTable.Get(1026);
                int step = NumberTable.Get(130);
                int state = -27;
                // Every pass XORs state with NumberTable entry 1097. Only the inner returns break
                // out of the loop.
                while (true)
                {
                    state ^= NumberTable.Get(1097);
                    switch (state)
                    {
                        case -143:
                            state = -32;
                            continue;
                        case -142:
                            switch (step)
                            {
                                case 138:
                                    // Counts the characters of the formatted remainder plus a
                                    // TextTable suffix. At NumberTable entry 6 or more, the chain
                                    // continues to GetFromHtml.
                                    if (string.Concat(dencData, TextTable.Get(27723)).ToArray().Count() >= NumberTable.Get(6))
                                    {
                                        return MetrixHtmlValuesGetter.GetFromHtml(lenVal, hash, metrixKeyData);
                                    }

                                    step = 30;
                                    break;
                                case 139:
                                    dencData = newLenVal.ToString(TextTable.Get(27736));
                                    step = NumberTable.Get(1035);
                                    break;
                                case 140:
                                    step = 31;
                                    break;
                                case 141:
                                    // Returns NumberTable entry 0 as a bool and ends the chain
                                    // here.
                                    return NumberTable.Get(0) != 0;
                                default:
                                    state = -30;
                                    continue;
                            }

                            break;
                        case -141:
                            step = NumberTable.Get(130);
                            state = -27;
                            continue;
                        case -140:
                            break;
                        default:
                            state = RefSafetyRulesAttribute.Lookup(115);
                            continue;
                    }

                    // NumberTable entry 1101 mixes into step, and state reloads from Lookup(115).
                    step ^= NumberTable.Get(1101);
                    state = RefSafetyRulesAttribute.Lookup(115);
                }
            }

            return MetrixHtmlValuesGetter.GetFromHtml(lenVal, hash, metrixKeyData);
        }
    }
}
