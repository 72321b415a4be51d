/*
 * Either answers from a latched static flag or delegates to thpdhf.ytepsl. First it adds the
 * current millisecond to the seed and compares a concatenation of the seed, key and context with a
 * formatted form of the seed. Once that comparison has succeeded in the process, yyrybc stays
 * true, and every later call enters a nested state loop. That loop can set message from the
 * context before returning a looked-up bool. While the flag is false, the result and message come
 * entirely from thpdhf.ytepsl.
 */
using System;
using System.Linq;
using System.Linq.Expressions;

namespace AlleNo.Extensions
{
    internal static class thpdem
    {
        /// <summary>
        /// Shared by all calls in the process. The shown code sets it only when it is false, so
        /// once it is true the comparison is never repeated.
        /// </summary>
        internal static bool yyrybc = false;
        internal static bool avarel(ulong seed, string key, thpdiz context, out string message)
        {
            // Millisecond ranges from 0 to 999, so a single input seed can become any of a
            // thousand values. ulong addition wraps when the context is unchecked.
            seed += (ulong)DateTime.Now.Millisecond;
            // The combined string starts with the seed's decimal digits, for example "42" for seed
            // 42, followed by the key and context formatted with a looked-up pattern.
            string combined = string.Concat(seed.ToString(), string.Format(thpdkv.nixbtn(20137), key, context));
            if (!yyrybc)
                yyrybc = combined == seed.ToString(thpdkv.nixbtn(20159));
            if (yyrybc)
            {
                message = null;
                // Two state variables drive the loop: inner selects the work step and outer
                // dispatches.
                int inner = IronXL.WorkBook.sccrqp(74);
                int outer = -8;
                while (true)
                {
                    outer ^= thpdkw.nixbtq(95);
                    switch (outer)
                    {
                        case -141:
                            outer = thpdig.yxywsi(77);
                            continue;
                        case -140:
                            inner = IronXL.WorkBook.sccrqp(74);
                            outer = -8;
                            continue;
                        case -139:
                            // An inner case that breaks falls through to the lines after this
                            // switch, which XOR inner and reset outer. The inner default uses
                            // continue, which restarts the outer while loop.
                            switch (inner)
                            {
                                case -138:
                                    message = string.Format(thpdkv.nixbtn(20157), context);
                                    inner = -12;
                                    break;
                                case -137:
                                    inner = IronXL.WorkBook.sccrqp(76);
                                    break;
                                case -136:
                                    message.Substring(thpdkw.nixbtq(0), message.Length - thpdkw.nixbtq(1));
                                    inner = -11;
                                    break;
                                case -135:
                                    // Returns whether the looked-up value is nonzero. message is
                                    // whatever an earlier inner step left, possibly null.
                                    return thpdkw.nixbtq(1) != 0;
                                default:
                                    outer = -6;
                                    continue;
                            }
                            inner ^= thpdkw.nixbtq(1098);
                            outer = IronXL.WorkBook.sccrqp(76);
                            continue;
                        case -138:
                            inner ^= thpdkw.nixbtq(1098);
                            outer = IronXL.WorkBook.sccrqp(76);
                            continue;
                        default:
                            outer = IronXL.WorkBook.sccrqp(76);
                            continue;
                    }
                }
            }
            // Reached only while the latch is false.
            return thpdhf.ytepsl(key, context, out message);
        }
    }
}
