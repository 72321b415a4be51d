/*
 * Checks a ulong against a series of looked-up numeric constants and then hands it on to
 * pmjctb.hkejdj, together with the unchanged text and context. That call is the next stage of a
 * chain that runs from pmjcta through pmjcth and ends in pmjcti.wstwul. The value is reduced
 * modulo a constant and may be XORed. When it is small enough, it drives a state machine whose
 * only exits are return statements.
 */
using System;
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class pmjcta
    {
        internal static bool yyckcr(ulong value, string text, pmjcve context)
        {
            string digits = null;
            // The modulo leaves value below the looked-up divisor, and the next stage receives
            // this reduced value rather than the caller's.
            value %= (ulong)pmjcxb.qwfbnn(1019);
            // Casting to decimal compares the ulong exactly with the int constant. When the test
            // fails, the loop is skipped and control goes straight to the next stage.
            if ((decimal)value < pmjcxb.qwfbnn(1020))
            {
                if (value % (ulong)pmjcxb.qwfbnn(1021) < (ulong)pmjcxb.qwfbnn(1022))
                {
                    value ^= (ulong)pmjcxb.qwfbnn(1023);
                }
                // The remainder is computed once, here, so the formatting state inside the loop
                // uses the value after any XOR above.
                ulong remainder = value % (ulong)pmjcxb.qwfbnn(1024);
                int state = pmjcvo.yqlekq(87);
                int step = -28;
                while (true)
                {
                    // Each pass XORs step with a fixed constant, so the case taken depends on the
                    // value assigned at the end of the previous pass.
                    step ^= pmjcxb.qwfbnn(989);
                    switch (step)
                    {
                        case -111:
                            state = pmjcvo.yqlekq(87);
                            step = -28;
                            continue;
                        case -110:
                            switch (state)
                            {
                                case -108:
                                    digits = remainder.ToString(pmjcxa.qwfbnk(7296));
                                    state = -28;
                                    break;
                                case -107:
                                    // ToArray on a string yields its characters, so this counts
                                    // them. If digits is still null, the concatenation gives just
                                    // the suffix. With digits "42" and a one-character suffix, the
                                    // count is 3.
                                    if (Enumerable.ToArray(digits + pmjcxa.qwfbnk(7302)).Count() >= pmjcxb.qwfbnn(6))
                                        return pmjctb.hkejdj(value, text, context);
                                    state = -26;
                                    break;
                                case -106:
                                    state = pmjcwe.frqdxc(112);
                                    break;
                                case -105:
                                    return pmjcxb.qwfbnn(0) != 0;
                                default:
                                    step = pmjcvo.yqlekq(79);
                                    continue;
                            }
                            state ^= pmjcxb.qwfbnn(557);
                            break;
                        case -109:
                            step = -29;
                            continue;
                        case -108:
                            state ^= pmjcxb.qwfbnn(557);
                            break;
                    }
                    step = pmjcwe.frqdxc(114);
                }
            }
            return pmjctb.hkejdj(value, text, context);
        }
    }
}
