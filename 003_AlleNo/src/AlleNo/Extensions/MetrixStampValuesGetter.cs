/*
 * Last stage before key validation, reached from MetrixOtherFileValuesGetter. It builds a
 * time-dependent stamp from lenVal and the hash and latches a static match flag. While no match
 * has been seen, it returns MetrixKeyValidator.Validate. After a match, it instead runs a step
 * loop that returns whether NumberTable entry 1 is nonzero.
 */
using System;

namespace AlleNo.Extensions
{
    internal static class MetrixStampValuesGetter
    {
        /// <summary>
        /// Shared by all calls in the process. Once true it is never cleared here, so every later
        /// call takes the loop branch.
        /// </summary>
        internal static bool stampMatched;

        internal static bool GetStamped(ulong lenVal, string hash, MetrixKeyData metrixKeyData)
        {
            string dexd = default;
            // Adds the current millisecond (0 to 999), so identical inputs can produce different
            // stamps on different calls.
            lenVal += (ulong)DateTime.Now.Millisecond;
            // Joins lenVal's decimal text with a TextTable format filled from hash and lenVal's
            // hash code.
            string stamp = lenVal.ToString() + string.Format(TextTable.Get(4347), hash, lenVal.GetHashCode());
            if (!stampMatched)
            {
                // Compared only while the flag is still false. The other side is lenVal formatted
                // with a second TextTable format.
                stampMatched = stamp == lenVal.ToString(TextTable.Get(4297));
            }

            if (stampMatched)
            {
                int step = NumberTable.Get(130);
                int state = 30;
                // The loop exits only through the inner return. state is XORed with NumberTable
                // entry 781 before each dispatch.
                while (true)
                {
                    state ^= NumberTable.Get(781);
                    switch (state)
                    {
                        case 145:
                            step = NumberTable.Get(130);
                            state = 30;
                            continue;
                        case 146:
                            state = 24;
                            continue;
                        case 147:
                            switch (step)
                            {
                                case 145:
                                    step = 26;
                                    break;
                                case 146:
                                    dexd.Substring(NumberTable.Get(0), dexd.Length - NumberTable.Get(1));
                                    step = 31;
                                    break;
                                case 147:
                                    // dexd stays null until this step assigns it a formatted hash
                                    // code.
                                    dexd = string.Format(TextTable.Get(4295), lenVal.GetHashCode());
                                    step = 25;
                                    break;
                                case 148:
                                    return NumberTable.Get(1) != 0;
                                default:
                                    state = 27;
                                    continue;
                            }

                            break;
                        case 148:
                            break;
                        default:
                            state = NumberTable.Get(1035);
                            continue;
                    }

                    step ^= NumberTable.Get(1098);
                    state = NumberTable.Get(1035);
                }
            }

            // Reached whenever no stamp has matched so far in the process.
            return MetrixKeyValidator.Validate(hash, metrixKeyData);
        }
    }
}
