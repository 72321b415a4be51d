/*
 * Fourth link, sitting between pmjctc.bckymn and pmjcte.rqwclm. The value is reduced and perhaps
 * XORed, and a remainder is formatted into a digit string inside a state loop. A count of
 * characters then decides whether to forward to pmjcte.rqwclm or return early.
 */
using System;
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class pmjctd
    {
        internal static bool oylymp(ulong value, string text, pmjcve context)
        {
            string digits = null;
            value %= (ulong)pmjcxb.qwfbnn(1032);
            if ((decimal)value < pmjcxb.qwfbnn(1033))
            {
                if (value % (ulong)pmjcxb.qwfbnn(27) < (ulong)pmjcxb.qwfbnn(544))
                {
                    value ^= (ulong)pmjcxb.qwfbnn(1034);
                }
                ulong remainder = value % (ulong)pmjcxb.qwfbnn(1035);
                // The starting state and step are set here and again in case 116, which restarts
                // the machine from the same point.
                int state = pmjcxb.qwfbnn(486);
                int step = 27;
                while (true)
                {
                    step ^= pmjcxb.qwfbnn(1084);
                    switch (step)
                    {
                        case 114:
                            switch (state)
                            {
                                case 109:
                                    // With digits "7" and a two-character suffix the count is 3,
                                    // which is compared with the looked-up minimum before
                                    // forwarding.
                                    if (Enumerable.ToArray(digits + pmjcxa.qwfbnk(7982)).Count() >= pmjcxb.qwfbnn(6))
                                        return pmjcte.rqwclm(value, text, context);
                                    state = 0;
                                    break;
                                case 110:
                                    digits = remainder.ToString(pmjcxa.qwfbnk(8130));
                                    state = pmjcxb.qwfbnn(480);
                                    break;
                                case 111:
                                    state = 31;
                                    break;
                                case 112:
                                    return pmjcxb.qwfbnn(0) != 0;
                                // Any state without its own case lands here, and continue skips
                                // both the state XOR and the final step assignment.
                                default:
                                    step = 26;
                                    continue;
                            }
                            state ^= pmjcxb.qwfbnn(989);
                            break;
                        case 115:
                            step = pmjcxb.qwfbnn(480);
                            continue;
                        case 116:
                            state = pmjcxb.qwfbnn(486);
                            step = 27;
                            continue;
                        case 117:
                            state ^= pmjcxb.qwfbnn(989);
                            break;
                    }
                    // Fixes the next step for every pass that reached the end of the outer switch.
                    step = pmjcxb.qwfbnn(1061);
                }
            }
            // Reached when the bound test fails; the value forwarded is the one after the modulo
            // and any XOR.
            return pmjcte.rqwclm(value, text, context);
        }
    }
}
