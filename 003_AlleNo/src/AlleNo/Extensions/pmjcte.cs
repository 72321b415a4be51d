/*
 * Fifth link in the chain, following the same pattern as the stages before it. It narrows the
 * value with a modulo and optionally XORs it. In a state loop it then either formats a remainder,
 * counts characters and forwards to pmjctf.ftcpii, or returns early.
 */
using System;
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class pmjcte
    {
        internal static bool rqwclm(ulong value, string text, pmjcve context)
        {
            string digits = null;
            // Reduction by a fixed divisor keeps the value bounded for the comparison that
            // follows.
            value %= (ulong)pmjcxb.qwfbnn(1036);
            if ((decimal)value < pmjcxb.qwfbnn(25))
            {
                if (value % (ulong)pmjcxb.qwfbnn(1037) < (ulong)pmjcxb.qwfbnn(1038))
                {
                    value ^= (ulong)pmjcxb.qwfbnn(1039);
                }
                // The formatted remainder always comes from this value, computed after the
                // optional XOR.
                ulong remainder = value % (ulong)pmjcxb.qwfbnn(1040);
                int state = pmjcvo.yqlekq(82);
                int step = -3;
                while (true)
                {
                    step ^= pmjcxb.qwfbnn(883);
                    switch (step)
                    {
                        case -115:
                            switch (state)
                            {
                                case -112:
                                    // The forward happens only when the count reaches the
                                    // looked-up minimum; otherwise the state moves on.
                                    if (Enumerable.ToArray(digits + pmjcxa.qwfbnk(8170)).Count() >= pmjcxb.qwfbnn(6))
                                        return pmjctf.ftcpii(value, text, context);
                                    state = -25;
                                    break;
                                case -111:
                                    state = -27;
                                    break;
                                case -110:
                                    digits = remainder.ToString(pmjcxa.qwfbnk(8077));
                                    state = -28;
                                    break;
                                case -109:
                                    // Early exit that skips the remaining stages and yields
                                    // whether the constant is nonzero.
                                    return pmjcxb.qwfbnn(0) != 0;
                                default:
                                    step = pmjcvo.yqlekq(83);
                                    continue;
                            }
                            state ^= pmjcxb.qwfbnn(35);
                            break;
                        // This case resets both state and step to their starting values,
                        // restarting the machine.
                        case -114:
                            state = pmjcvo.yqlekq(82);
                            step = -3;
                            continue;
                        case -113:
                            step = -30;
                            continue;
                        case -112:
                            state ^= pmjcxb.qwfbnn(35);
                            break;
                    }
                    step = pmjcwe.frqdxc(111);
                }
            }
            // Skipping the loop when the bound test fails still forwards to the next stage.
            return pmjctf.ftcpii(value, text, context);
        }
    }
}
