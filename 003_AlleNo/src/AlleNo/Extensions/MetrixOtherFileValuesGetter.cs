/*
 * Final format-named link: it receives lenVal from MetrixExcelValuesGetter and forwards it to
 * MetrixStampValuesGetter.GetStamped, which leads to key validation. Before forwarding, it reduces
 * lenVal by NumberTable entry 1047 and may XOR it with entry 1050. If the result is under entry
 * 1048, it runs a step loop that can return early. State masks and start values come from
 * NumberTable, ShiftTable and RefSafetyRulesAttribute.Lookup.
 */
using System;
using System.Linq;
using System.Runtime.CompilerServices;

namespace AlleNo.Extensions
{
    internal static class MetrixOtherFileValuesGetter
    {
        internal static bool GetFromOtherFile(ulong lenVal, string hash, MetrixKeyData metrixKeyData)
        {
            string dencData = default;
            // Bounds lenVal by a table modulus. A zero divisor would throw DivideByZeroException.
            lenVal %= (ulong)NumberTable.Get(1047);
            // Comparing as decimal allows a negative int bound, which would make the loop
            // unreachable.
            if ((decimal)lenVal < NumberTable.Get(1048))
            {
                if (lenVal % (ulong)NumberTable.Get(758) < (ulong)NumberTable.Get(1049))
                {
                    // The XORed value is the one GetStamped later receives and adds the clock's
                    // millisecond to.
                    lenVal ^= (ulong)NumberTable.Get(1050);
                }

                ulong newLenVal = lenVal % (ulong)NumberTable.Get(1051);
                int step = RefSafetyRulesAttribute.Lookup(109);
                int state = ShiftTable.Get(124);
                // Each pass XORs state with NumberTable entry 1099. The inner switch runs only
                // when that yields -145, and its returns are the only exits.
                while (true)
                {
                    state ^= NumberTable.Get(1099);
                    switch (state)
                    {
                        case -145:
                            switch (step)
                            {
                                case -138:
                                    // dencData is null until the formatting step runs, and Concat
                                    // treats null as empty. Reaching NumberTable entry 6
                                    // characters continues to GetStamped.
                                    if (string.Concat(dencData, TextTable.Get(26675)).ToArray().Count() >= NumberTable.Get(6))
                                    {
                                        return MetrixStampValuesGetter.GetStamped(lenVal, hash, metrixKeyData);
                                    }

                                    step = -22;
                                    break;
                                case -137:
                                    // Formats the second remainder with a TextTable format, then
                                    // takes a step value from RefSafetyRulesAttribute.Lookup(116).
                                    dencData = newLenVal.ToString(TextTable.Get(26744));
                                    step = RefSafetyRulesAttribute.Lookup(116);
                                    break;
                                case -136:
                                    step = -21;
                                    break;
                                case -135:
                                    // Returns NumberTable entry 0 as a bool and skips the stamp
                                    // check and the validator.
                                    return NumberTable.Get(0) != 0;
                                default:
                                    state = -3;
                                    continue;
                            }

                            break;
                        case -144:
                            state = -4;
                            continue;
                        case -143:
                            step = RefSafetyRulesAttribute.Lookup(109);
                            state = ShiftTable.Get(124);
                            continue;
                        case -142:
                            break;
                        default:
                            state = RefSafetyRulesAttribute.Lookup(115);
                            continue;
                    }

                    // NumberTable entry 1101 mixes into step, and state reloads from Lookup(115)
                    // for the next pass.
                    step ^= NumberTable.Get(1101);
                    state = RefSafetyRulesAttribute.Lookup(115);
                }
            }

            return MetrixStampValuesGetter.GetStamped(lenVal, hash, metrixKeyData);
        }
    }
}
