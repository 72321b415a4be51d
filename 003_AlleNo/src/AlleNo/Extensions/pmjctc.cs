/*
 * Third link in the chain. After a modulo and an optional XOR, a value below the looked-up bound
 * enters a state-driven loop. Every other path calls pmjctd.oylymp with the possibly altered value
 * and the untouched text and context.
 */
using System;
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class pmjctc
    {
        internal static bool bckymn(ulong value, string text, pmjcve context)
        {
            string digits = null;
            value %= (ulong)pmjcxb.qwfbnn(1029);
            if ((decimal)value < pmjcxb.qwfbnn(883))
            {
                // Tests the value's remainder against a second constant, and only then is the
                // value XORed.
                if (value % (ulong)pmjcxb.qwfbnn(494) < (ulong)pmjcxb.qwfbnn(1003))
                {
                    value ^= (ulong)pmjcxb.qwfbnn(1030);
                }
                ulong remainder = value % (ulong)pmjcxb.qwfbnn(1031);
                int state = pmjcvo.yqlekq(83);
                int step = 3;
                while (true)
                {
                    step ^= pmjcxb.qwfbnn(582);
                    switch (step)
                    {
                        // Sets step without the reassignment at the bottom of the loop, so the
                        // next pass XORs this 28 directly.
                        case 110:
                            step = 28;
                            continue;
                        case 111:
                            switch (state)
                            {
                                case -110:
                                    // Stores the remainder formatted with a looked-up format
                                    // string; the length check in another state reads this text.
                                    digits = remainder.ToString(pmjcxa.qwfbnk(8053));
                                    state = -30;
                                    break;
                                case -109:
                                    if (Enumerable.ToArray(digits + pmjcxa.qwfbnk(8059)).Count() >= pmjcxb.qwfbnn(6))
                                        return pmjctd.oylymp(value, text, context);
                                    state = -28;
                                    break;
                                case -108:
                                    state = pmjcvo.yqlekq(87);
                                    break;
                                case -107:
                                    return pmjcxb.qwfbnn(0) != 0;
                                default:
                                    step = 2;
                                    continue;
                            }
                            // Every state that breaks out of the inner switch is XORed with the
                            // same constant here, so the literal assigned above is not itself the
                            // next case label.
                            state ^= pmjcxb.qwfbnn(557);
                            break;
                        case 112:
                            state = pmjcvo.yqlekq(83);
                            step = 3;
                            continue;
                        case 113:
                            state ^= pmjcxb.qwfbnn(557);
                            break;
                    }
                    step = pmjcxb.qwfbnn(480);
                }
            }
            // Reached when the bound test fails, and forwards without entering the loop.
            return pmjctd.oylymp(value, text, context);
        }
    }
}
