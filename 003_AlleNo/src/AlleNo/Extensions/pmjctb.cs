/*
 * Second link in the chain. It reduces the value it gets from pmjcta.yyckcr by other looked-up
 * constants, and may run the same kind of state machine. It then passes the value, text and
 * context on to pmjctc.bckymn, only forwarding the text and context and never reading them.
 */
using System;
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class pmjctb
    {
        internal static bool hkejdj(ulong value, string text, pmjcve context)
        {
            string digits = null;
            // After this step the value is below the divisor; a zero divisor would raise
            // DivideByZeroException.
            value %= (ulong)pmjcxb.qwfbnn(1025);
            if ((decimal)value < pmjcxb.qwfbnn(514))
            {
                if (value % (ulong)pmjcxb.qwfbnn(1026) < (ulong)pmjcxb.qwfbnn(504))
                {
                    // The XOR runs only when the remainder test above holds, so the value handed
                    // on may differ from the reduced one.
                    value ^= (ulong)pmjcxb.qwfbnn(1027);
                }
                ulong remainder = value % (ulong)pmjcxb.qwfbnn(1028);
                int state = pmjcvo.yqlekq(79);
                int step = -32;
                // The loop has no exit condition and ends only through one of the return
                // statements inside it.
                while (true)
                {
                    step ^= pmjcxb.qwfbnn(835);
                    switch (step)
                    {
                        case -109:
                            step = pmjcvo.yqlekq(87);
                            continue;
                        case -108:
                            switch (state)
                            {
                                case -114:
                                    digits = remainder.ToString(pmjcxa.qwfbnk(8001));
                                    state = -32;
                                    break;
                                case -113:
                                    // Concatenation treats a null digits as empty, so before the
                                    // formatting state has run, only the suffix's characters are
                                    // counted.
                                    if (Enumerable.ToArray(digits + pmjcxa.qwfbnk(8007)).Count() >= pmjcxb.qwfbnn(6))
                                        return pmjctc.bckymn(value, text, context);
                                    state = -2;
                                    break;
                                case -112:
                                    state = -1;
                                    break;
                                case -111:
                                    // Ends the chain early, returning whether the looked-up
                                    // constant is nonzero without calling the later stages.
                                    return pmjcxb.qwfbnn(0) != 0;
                                default:
                                    step = -29;
                                    continue;
                            }
                            state ^= pmjcxb.qwfbnn(34);
                            break;
                        case -107:
                            state = pmjcvo.yqlekq(79);
                            step = -32;
                            continue;
                        case -106:
                            state ^= pmjcxb.qwfbnn(34);
                            break;
                    }
                    step = pmjcwe.frqdxc(114);
                }
            }
            // Reached when the bound test fails, forwarding the possibly XORed value.
            return pmjctc.bckymn(value, text, context);
        }
    }
}
