/*
 * Last stage before pmjcti.wstwul. It adds the current millisecond to the value, builds a string
 * from it and the text, and sets a static flag when that string matches a formatted form of the
 * value. While the flag is set, the method runs a state loop that returns a looked-up truth value.
 * Otherwise it calls pmjcti.wstwul with only the text and context, dropping the value.
 */
using System;

namespace AlleNo.Extensions
{
    internal static class pmjcth
    {
        /// <summary>
        /// The flag is static and the shown code never resets it, so once true it stays true for
        /// every later call and the comparison below is skipped.
        /// </summary>
        internal static bool vyfsgi;
        internal static bool gawtci(ulong value, string text, pmjcve context)
        {
            string formatted = null;
            // DateTime.Now.Millisecond ranges from 0 to 999, so a value of 5 at 250 ms becomes
            // 255, and the result varies from call to call.
            value += (ulong)DateTime.Now.Millisecond;
            // Joins the value's digits with the text and the value's hash code through a looked-up
            // format string.
            string combined = (value.ToString() + string.Format(pmjcxa.qwfbnk(7770), text, value.GetHashCode()));
            if (! vyfsgi)
            {
                vyfsgi = (combined == value.ToString(pmjcxa.qwfbnk(7752)));
            }
            if (vyfsgi)
            {
                int state = pmjcwe.frqdxc(112);
                int step = 28;
                while (true)
                {
                    step ^= pmjcxb.qwfbnn(33);
                    switch (step)
                    {
                        case 108:
                            step = 31;
                            continue;
                        case 109:
                            switch (state)
                            {
                                case -111:
                                    // Formats the value's hash code with another looked-up format
                                    // string.
                                    formatted = string.Format(pmjcxa.qwfbnk(7802), value.GetHashCode());
                                    state = -27;
                                    break;
                                case -110:
                                    state = -28;
                                    break;
                                case -109:
                                    formatted.Substring(pmjcxb.qwfbnn(0), formatted.Length - pmjcxb.qwfbnn(1));
                                    state = pmjcwe.frqdxc(114);
                                    break;
                                case -108:
                                    // This is the only return inside the loop, so when the flag is
                                    // set it is the method's only way out.
                                    return pmjcxb.qwfbnn(1) != 0;
                                default:
                                    step = 29;
                                    continue;
                            }
                            // States that break here are XORed with this constant before the next
                            // dispatch.
                            state ^= pmjcxb.qwfbnn(835);
                            break;
                        case 110:
                            state = pmjcwe.frqdxc(112);
                            step = 28;
                            continue;
                        case 111:
                            state ^= pmjcxb.qwfbnn(835);
                            break;
                    }
                    step = pmjcxb.qwfbnn(486);
                }
            }
            // Reached only while the flag is false; the value, including the added milliseconds,
            // is not passed on.
            return pmjcti.wstwul(text, context);
        }
    }
}
