/*
 * Forms the last seed-based link of the bool chain. It adds the current millisecond to the seed
 * and builds a text from the seed, key and context. The first time that text equals the seed in a
 * table format, it sets a static flag. While the flag is set, a nested phase and step loop runs
 * that either formats result and returns, or keeps cycling. Otherwise it delegates to
 * kcxwau.qmgxkw with only the key and context.
 */
namespace AlleNo.Extensions
{
    using System;

    internal static class kcxvyb
    {
        /// <summary>
        /// Static flag shared by every call in the process. Once true, no code shown here sets it
        /// back to false.
        /// </summary>
        internal static bool cvfdsh;

        /// <summary>
        /// Gives back either a table-derived bool from the nested loop or whatever kcxwau.qmgxkw
        /// returns.
        /// </summary>
        internal static bool lnudym(
            ulong seed,
            string key,
            kcxwca context,
            out string result
        )
        {
            result = null;
            // Adds 0 to 999 from the system clock's millisecond, so repeated calls with the same
            // seed can take different paths. Unsigned addition wraps past ulong.MaxValue.
            seed += (ulong)DateTime.Now.Millisecond;
            // Joins the seed's decimal text with a formatted string holding the key and context.
            // Since the text starts with the seed digits, its length exceeds the seed text alone
            // unless the format yields empty.
            var text = string.Concat(
                seed.ToString(),
                string.Format(
                    kcxwdv.scsrmh(30396),
                    key,
                    context
                )
            );
            // This test is true exactly when the flag is false, so the comparison runs only until
            // the flag first becomes true.
            if ((!cvfdsh ? 0 : 1) == 0)
            {
                // The flag becomes true only when the joined text matches the seed rendered in a
                // table format.
                cvfdsh = text == seed.ToString(kcxwdv.scsrmh(30382));
            }

            // Only this branch can return a value without calling kcxwau.qmgxkw. Its while(true)
            // loop exits only through a return.
            if (cvfdsh)
            {
                int step = kcxwed.mvrbsv.scsroh(109);
                int phase = 7;
                while (true)
                {
                    // The phase is XORed with scsrmk(548) each pass, and the value 7 set in case
                    // 153 is stored pre-XOR.
                    phase ^= kcxwdw.scsrmk(548);
                    switch (phase)
                    {
                        case 152:
                            phase = 4;
                            continue;
                        case 153:
                            step = kcxwed.mvrbsv.scsroh(109);
                            phase = 7;
                            continue;
                        case 154:
                            // The inner switch acts on step. After a matched case, step is XORed
                            // with scsrmk(580) and the phase is reset, so the next inner case
                            // depends on both keys.
                            switch (step)
                            {
                                case -161:
                                    step = -59;
                                    break;
                                case -160:
                                    // Formats the context into result using a string from
                                    // scsrmh(30368).
                                    result = string.Format(
                                        kcxwdv.scsrmh(30368),
                                        context
                                    );

                                    step = -5;
                                    break;
                                case -159:
                                    result.Substring(
                                        kcxwdw.scsrmk(0),
                                        result.Length - kcxwdw.scsrmk(1)
                                    );

                                    step = kcxvrc.hodhge(104);
                                    break;
                                case -158:
                                    // Returns true unless scsrmk(1) yields zero.
                                    return kcxwdw.scsrmk(1) != 0;
                                default:
                                    // An unmatched step moves the phase without XORing step again.
                                    // The continue here skips the step XOR that follows the
                                    // switch.
                                    phase = 5;
                                    continue;
                            }

                            step ^= kcxwdw.scsrmk(580);
                            phase = kcxwdw.scsrmk(4);
                            continue;
                        case 155:
                            step ^= kcxwdw.scsrmk(580);
                            phase = kcxwdw.scsrmk(4);
                            continue;
                        default:
                            phase = kcxwdw.scsrmk(4);
                            continue;
                    }
                }
            }

            // The seed is not passed on; kcxwau.qmgxkw decides the result and the out string from
            // the key and context alone.
            return kcxwau.qmgxkw(key, context, out result);
        }
    }
}
