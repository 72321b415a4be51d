/*
 * Seventh link in the chain, ending at pmjcth.gawtci. It repeats the earlier pattern: a modulo, an
 * optional XOR, and a state loop. In that loop, either a digit count forwards the value, a
 * looked-up truth value is returned, or the machine restarts.
 */
using System;
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class pmjctg
    {
        internal static bool hirtbq(ulong value, string text, pmjcve context)
        {
            string digits = null;
            // After this step the value is strictly below the looked-up divisor.
            value %= (ulong)pmjcxb.qwfbnn(1045);
            if ((decimal)value < pmjcxb.qwfbnn(1046))
            {
                // The XOR applies only when this remainder test holds.
                if (value % (ulong)pmjcxb.qwfbnn(755) < (ulong)pmjcxb.qwfbnn(1047))
                {
                    value ^= (ulong)pmjcxb.qwfbnn(1048);
                }
                ulong remainder = value % (ulong)pmjcxb.qwfbnn(1049);
                int state = pmjcvo.yqlekq(81);
                int step = -30;
                while (true)
                {
                    step ^= pmjcxb.qwfbnn(835);
                    switch (step)
                    {
                        case -111:
                            state = pmjcvo.yqlekq(81);
                            step = -30;
                            continue;
                        case -110:
                            switch (state)
                            {
                                case -110:
                                    // A count at or above the minimum forwards the value, text and
                                    // context unchanged to pmjcth.gawtci.
                                    if (Enumerable.ToArray(digits + pmjcxa.qwfbnk(8103)).Count() >= pmjcxb.qwfbnn(6))
                                        return pmjcth.gawtci(value, text, context);
                                    state = -27;
                                    break;
                                case -109:
                                    state = -29;
                                    break;
                                case -108:
                                    // Fills digits for the count check, which reads null as empty
                                    // if it runs first.
                                    digits = remainder.ToString(pmjcxa.qwfbnk(7764));
                                    state = -30;
                                    break;
                                case -107:
                                    return pmjcxb.qwfbnn(0) != 0;
                                default:
                                    step = -25;
                                    continue;
                            }
                            // Shared by every inner state that breaks, so the next state label is
                            // the literal XORed with this constant.
                            state ^= pmjcxb.qwfbnn(989);
                            break;
                        case -109:
                            step = pmjcvo.yqlekq(87);
                            continue;
                        case -108:
                            state ^= pmjcxb.qwfbnn(989);
                            break;
                    }
                    // The step for the next pass comes from a lookup, then gets XORed at the top
                    // of the loop.
                    step = pmjcvo.yqlekq(81);
                }
            }
            // Reached when the bound test fails.
            return pmjcth.gawtci(value, text, context);
        }
    }
}
