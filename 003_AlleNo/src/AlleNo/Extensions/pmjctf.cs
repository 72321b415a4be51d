/*
 * Sixth link in the chain. It follows the same pattern of modulo, optional XOR, remainder and
 * state loop, and pmjctg.hirtbq is the stage that follows it. Its starting state and step both
 * come from the pmjcxb.qwfbnn lookup rather than from literals.
 */
using System;
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class pmjctf
    {
        internal static bool ftcpii(ulong value, string text, pmjcve context)
        {
            string digits = null;
            // The value handed on to pmjctg.hirtbq is this reduced one, possibly XORed below.
            value %= (ulong)pmjcxb.qwfbnn(1041);
            if ((decimal)value < pmjcxb.qwfbnn(500))
            {
                if (value % (ulong)pmjcxb.qwfbnn(1042) < (ulong)pmjcxb.qwfbnn(1021))
                {
                    value ^= (ulong)pmjcxb.qwfbnn(1043);
                }
                ulong remainder = value % (ulong)pmjcxb.qwfbnn(1044);
                int state = pmjcxb.qwfbnn(1061);
                // Because the first pass XORs this looked-up step, the first case taken depends on
                // two constants.
                int step = pmjcxb.qwfbnn(12);
                while (true)
                {
                    step ^= pmjcxb.qwfbnn(557);
                    switch (step)
                    {
                        case 115:
                            switch (state)
                            {
                                case 113:
                                    // With a null digits only the suffix is counted; once
                                    // formatted, the digit count adds to it.
                                    if (Enumerable.ToArray(digits + pmjcxa.qwfbnk(8115)).Count() >= pmjcxb.qwfbnn(6))
                                        return pmjctg.hirtbq(value, text, context);
                                    state = pmjcxb.qwfbnn(66);
                                    break;
                                case 114:
                                    digits = remainder.ToString(pmjcxa.qwfbnk(8097));
                                    state = 31;
                                    break;
                                case 115:
                                    state = 29;
                                    break;
                                case 116:
                                    // The only exit that does not reach pmjctg.hirtbq, returning
                                    // whether the looked-up constant is nonzero.
                                    return pmjcxb.qwfbnn(0) != 0;
                                default:
                                    // Continue bypasses the state XOR and the step assignment at
                                    // the bottom of the loop.
                                    step = 4;
                                    continue;
                            }
                            // The literal states assigned above, such as 31 and 29, are XORed here
                            // before the next dispatch.
                            state ^= pmjcxb.qwfbnn(1084);
                            break;
                        case 116:
                            step = 5;
                            continue;
                        case 117:
                            state = pmjcxb.qwfbnn(1061);
                            step = pmjcxb.qwfbnn(12);
                            continue;
                        case 118:
                            state ^= pmjcxb.qwfbnn(1084);
                            break;
                    }
                    step = pmjcxb.qwfbnn(5);
                }
            }
            // Reached when the bound test fails.
            return pmjctg.hirtbq(value, text, context);
        }
    }
}
