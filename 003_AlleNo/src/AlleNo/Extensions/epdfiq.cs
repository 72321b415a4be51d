/*
 * Passes a ulong value, a key string and an epdflf object down a chain of static methods: gpstin,
 * sekieh, vlumjm, ymlhje, inwlsi, pltfok, and finally epdfiw.lqvymi, which receives only key and
 * info. Each of the first five links reduces value modulo a looked-up integer. When the result
 * falls below another looked-up bound, the link may XOR value and runs a step-driven loop that
 * either returns a bool from vyicga(0) or breaks out at step 8. In every other case the link
 * forwards the possibly changed value to the next link. pltfok instead adds the current
 * millisecond to value and sets a static flag from a string comparison, and that flag decides
 * between its own loop and the final hand-off, so the chain's result is the first loop return
 * reached or whatever lqvymi yields.
 */
using System;
using System.Linq;

namespace AlleNo.Extensions
{
    /// <summary>
    /// Holds only gpstin, the first link of the chain.
    /// </summary>
    internal static class epdfiq
    {
        /// <summary>
        /// Returns either the bool from the loop's default case or whatever sekieh returns for
        /// value as the steps below leave it.
        /// </summary>
        internal static bool gpstin(ulong value, string key, epdflf info)
        {
            // Starts as null, and string concatenation treats null as empty. The length test in
            // step 4 therefore counts only the looked-up suffix unless step 5 has already stored
            // the formatted remainder here.
            string text = default;
            // The divisor is cast through long to ulong, so a negative lookup becomes a very large
            // unsigned divisor that leaves value unchanged, and a zero lookup throws
            // DivideByZeroException.
            value %= (ulong)(long)epdfne.vyicga(1027);
            int num;
            // The comparison is done in decimal, so no sign or range conversion of value is
            // involved. num is 0 only when value is below vyicga(881), and only then does the loop
            // run; otherwise control goes straight to sekieh.
            if ((decimal)value < epdfne.vyicga(881))
            {
                num = 0;
            }
            else
            {
                num = 1;
            }
            if (num == 0)
            {
                // Only when value's remainder by one looked-up divisor is under another looked-up
                // bound is value XORed. Because value is a by-value parameter passed on at the
                // end, this changed value is what sekieh receives if the loop exits at step 8.
                if (value % (ulong)(long)epdfne.vyicga(490) < (ulong)(long)epdfne.vyicga(1002))
                {
                    value ^= (ulong)epdfne.vyicga(1028);
                }
                // Taken after any XOR, so the digits that step 5 formats come from the adjusted
                // value.
                ulong remainder = value % (ulong)(long)epdfne.vyicga(1029);
                // code picks among steps 4 to 7 once jump lands on the dispatch value; jump is
                // rewritten and re-XORed on each pass through step 1.
                int code = 0;
                int jump = 0;
                // Execution always begins at step 3, which seeds both code and jump before the
                // first dispatch.
                int step = 3;
                // Step 8 is set only by step 4 when its length test passes. That break leaves the
                // switch, the loop condition then fails, and sekieh is called.
                while (step != 8)
                {
                    switch (step)
                    {
                        // After code is XORed, step 2 reloads jump, so each new code is tested
                        // against a fresh jump.
                        case 0:
                            code ^= epdfne.vyicga(1091);
                            step = 2;
                            break;
                        case 1:
                            // jump is XORed in place. A case that only reassigns jump and leaves
                            // step at 1 makes the next turn XOR that new value again here.
                            jump ^= epdfne.vyicga(1101);
                            switch (jump)
                            {
                                case -144:
                                    step = 3;
                                    break;
                                // For example, if the XOR yields -143, jump becomes -6 with step
                                // still 1, so the next turn computes -6 XOR vyicga(1101) and
                                // dispatches again.
                                case -143:
                                    jump = -6;
                                    break;
                                // Only at -142 does code matter: codes -141 to -138 map in order
                                // to steps 4 to 7, and step 7 falls to the default case and
                                // returns. Any other code sets jump to -5 for another turn.
                                case -142:
                                    switch (code)
                                    {
                                        case -141:
                                            step = 4;
                                            break;
                                        case -140:
                                            step = 5;
                                            break;
                                        case -139:
                                            step = 6;
                                            break;
                                        case -138:
                                            step = 7;
                                            break;
                                        default:
                                            jump = -5;
                                            break;
                                    }
                                    break;
                                case -141:
                                    step = 0;
                                    break;
                                // Any unmatched jump goes to step 2, which reloads jump from a
                                // lookup and returns here.
                                default:
                                    step = 2;
                                    break;
                            }
                            break;
                        case 2:
                            jump = IronXL.Converters.NamespaceDoc.xokyfq(93);
                            step = 1;
                            break;
                        case 3:
                            // Seeded from two different lookup methods; which later cases are
                            // reached depends entirely on the integers they return.
                            code = IronXL.Converters.NamespaceDoc.xokyfq(83);
                            jump = epdfng.vyichc(94);
                            step = 1;
                            break;
                        case 4:
                            // ToArray().Count() equals the character count of the concatenated
                            // string. Reaching the threshold ends the loop toward sekieh; falling
                            // short reloads code and goes back through step 0.
                            if ((text + epdfnd.vyicfx(51111)).ToArray().Count() >= epdfne.vyicga(6))
                            {
                                step = 8;
                                break;
                            }
                            code = epdfng.vyichc(84);
                            step = 0;
                            break;
                        case 5:
                            // Stores the remainder formatted with a looked-up format string, so
                            // later length tests in step 4 include these characters. code is then
                            // set to -12 ahead of the XOR in step 0.
                            text = remainder.ToString(epdfnd.vyicfx(51018));
                            code = -12;
                            step = 0;
                            break;
                        case 6:
                            code = -14;
                            step = 0;
                            break;
                        // Reached only for step 7, since the loop never runs with step 8. Returns
                        // true exactly when vyicga(0) is non-zero and skips the rest of the chain.
                        default:
                            return epdfne.vyicga(0) != 0;
                    }
                }
            }
            // Reached when value was not below the bound or the loop exited at step 8. The reduced
            // and possibly XORed value is passed on, not the caller's original.
            return epdfir.sekieh(value, key, info);
        }
    }

    internal static class epdfir
    {
        /// <summary>
        /// Same shape as gpstin with its own divisors, bound, XOR mask and dispatch values. Here
        /// formatting is step 4 and the length test is step 5.
        /// </summary>
        internal static bool sekieh(ulong value, string key, epdflf info)
        {
            string text = default;
            // Applied to the value as gpstin left it, so the modulo reductions compound along the
            // chain.
            value %= (ulong)(long)epdfne.vyicga(1030);
            int num;
            if ((decimal)value < epdfne.vyicga(34))
            {
                num = 0;
            }
            else
            {
                num = 1;
            }
            if (num == 0)
            {
                if (value % (ulong)(long)epdfne.vyicga(473) < (ulong)(long)epdfne.vyicga(540))
                {
                    value ^= (ulong)epdfne.vyicga(1031);
                }
                ulong remainder = value % (ulong)(long)epdfne.vyicga(1032);
                int code = 0;
                int jump = 0;
                int step = 3;
                while (step != 8)
                {
                    switch (step)
                    {
                        case 0:
                            code ^= epdfne.vyicga(1100);
                            step = 2;
                            break;
                        case 1:
                            jump ^= epdfne.vyicga(565);
                            // At 133, codes -133 to -130 pick steps 4 to 7, and any other code
                            // sets jump to 1. At 134, jump is reset to 0; at 135, the loop
                            // restarts from step 3 with code and jump reseeded; at 136, it goes to
                            // step 0.
                            switch (jump)
                            {
                                case 133:
                                    switch (code)
                                    {
                                        case -133:
                                            step = 4;
                                            break;
                                        case -132:
                                            step = 5;
                                            break;
                                        case -131:
                                            step = 6;
                                            break;
                                        case -130:
                                            step = 7;
                                            break;
                                        default:
                                            jump = 1;
                                            break;
                                    }
                                    break;
                                case 134:
                                    jump = 0;
                                    break;
                                case 135:
                                    step = 3;
                                    break;
                                case 136:
                                    step = 0;
                                    break;
                                default:
                                    step = 2;
                                    break;
                            }
                            break;
                        case 2:
                            jump = epdfne.vyicga(6);
                            step = 1;
                            break;
                        case 3:
                            code = epdeyt.vyleen(120);
                            jump = epdfne.vyicga(24);
                            step = 1;
                            break;
                        case 4:
                            text = remainder.ToString(epdfnd.vyicfx(51057));
                            code = -15;
                            step = 0;
                            break;
                        case 5:
                            // Which of the formatting and length steps runs first depends on the
                            // codes produced, not on case order. Without a prior step 4, text is
                            // still null here.
                            if ((text + epdfnd.vyicfx(51059)).ToArray().Count() >= epdfne.vyicga(6))
                            {
                                step = 8;
                                break;
                            }
                            code = IronXL.Converters.NamespaceDoc.xokyfq(83);
                            step = 0;
                            break;
                        case 6:
                            code = -16;
                            step = 0;
                            break;
                        default:
                            return epdfne.vyicga(0) != 0;
                    }
                }
            }
            // Forwards the value as reduced here, and possibly XORed, to the third link.
            return epdfis.vlumjm(value, key, info);
        }
    }

    internal static class epdfis
    {
        /// <summary>
        /// Third link: dispatch value -133 routes codes 143 to 146 to steps 4 to 7, formatting is
        /// step 5 and the length test is step 6.
        /// </summary>
        internal static bool vlumjm(ulong value, string key, epdflf info)
        {
            string text = default;
            value %= (ulong)(long)epdfne.vyicga(1033);
            int num;
            if ((decimal)value < epdfne.vyicga(132))
            {
                num = 0;
            }
            else
            {
                num = 1;
            }
            if (num == 0)
            {
                if (value % (ulong)(long)epdfne.vyicga(1034) < (ulong)(long)epdfne.vyicga(1035))
                {
                    value ^= (ulong)epdfne.vyicga(1036);
                }
                ulong remainder = value % (ulong)(long)epdfne.vyicga(1037);
                int code = 0;
                int jump = 0;
                int step = 3;
                while (step != 8)
                {
                    switch (step)
                    {
                        case 0:
                            code ^= epdfne.vyicga(1101);
                            step = 2;
                            break;
                        case 1:
                            jump ^= epdfne.vyicga(1094);
                            switch (jump)
                            {
                                case -135:
                                    step = 3;
                                    break;
                                case -134:
                                    jump = -1;
                                    break;
                                case -133:
                                    switch (code)
                                    {
                                        case 143:
                                            step = 4;
                                            break;
                                        case 144:
                                            step = 5;
                                            break;
                                        case 145:
                                            step = 6;
                                            break;
                                        case 146:
                                            step = 7;
                                            break;
                                        default:
                                            jump = -4;
                                            break;
                                    }
                                    break;
                                case -132:
                                    step = 0;
                                    break;
                                default:
                                    step = 2;
                                    break;
                            }
                            break;
                        case 2:
                            jump = epdfjs.dcdsnn(96);
                            step = 1;
                            break;
                        case 3:
                            code = epdfne.vyicga(36);
                            // jump is seeded with the literal -7 rather than a lookup, so its
                            // first dispatch value is -7 XOR vyicga(1094).
                            jump = -7;
                            step = 1;
                            break;
                        case 4:
                            code = epdfne.vyicga(7);
                            step = 0;
                            break;
                        case 5:
                            text = remainder.ToString(epdfnd.vyicfx(50954));
                            code = 26;
                            step = 0;
                            break;
                        case 6:
                            if ((text + epdfnd.vyicfx(50956)).ToArray().Count() >= epdfne.vyicga(6))
                            {
                                step = 8;
                                break;
                            }
                            code = 25;
                            step = 0;
                            break;
                        default:
                            return epdfne.vyicga(0) != 0;
                    }
                }
            }
            // Forwards to the fourth link under the same conditions as the earlier links.
            return epdfit.ymlhje(value, key, info);
        }
    }

    internal static class epdfit
    {
        /// <summary>
        /// Fourth link: dispatch value 139 routes codes -145 to -142 to steps 4 to 7, the length
        /// test is step 5 and formatting is step 6.
        /// </summary>
        internal static bool ymlhje(ulong value, string key, epdflf info)
        {
            string text = default;
            value %= (ulong)(long)epdfne.vyicga(1038);
            int num;
            if ((decimal)value < epdfne.vyicga(495))
            {
                num = 0;
            }
            else
            {
                num = 1;
            }
            if (num == 0)
            {
                if (value % (ulong)(long)epdfne.vyicga(1039) < (ulong)(long)epdfne.vyicga(1019))
                {
                    value ^= (ulong)epdfne.vyicga(1040);
                }
                ulong remainder = value % (ulong)(long)epdfne.vyicga(1041);
                int code = 0;
                int jump = 0;
                int step = 3;
                while (step != 8)
                {
                    switch (step)
                    {
                        case 0:
                            code ^= epdfne.vyicga(1103);
                            step = 2;
                            break;
                        case 1:
                            jump ^= epdfne.vyicga(1102);
                            switch (jump)
                            {
                                // Unlike the literal reassignments elsewhere, jump here comes from
                                // vyicga(5), so the next turn XORs that lookup with vyicga(1102).
                                case 138:
                                    jump = epdfne.vyicga(5);
                                    break;
                                case 139:
                                    switch (code)
                                    {
                                        case -145:
                                            step = 4;
                                            break;
                                        case -144:
                                            step = 5;
                                            break;
                                        case -143:
                                            step = 6;
                                            break;
                                        case -142:
                                            step = 7;
                                            break;
                                        default:
                                            jump = 4;
                                            break;
                                    }
                                    break;
                                case 140:
                                    step = 3;
                                    break;
                                case 141:
                                    step = 0;
                                    break;
                                default:
                                    step = 2;
                                    break;
                            }
                            break;
                        case 2:
                            jump = epdfne.vyicga(6);
                            step = 1;
                            break;
                        case 3:
                            code = epdeyt.vyleen(124);
                            jump = 5;
                            step = 1;
                            break;
                        case 4:
                            code = -29;
                            step = 0;
                            break;
                        case 5:
                            if ((text + epdfnd.vyicfx(50979)).ToArray().Count() >= epdfne.vyicga(6))
                            {
                                step = 8;
                                break;
                            }
                            code = epdfjs.dcdsnn(96);
                            step = 0;
                            break;
                        case 6:
                            text = remainder.ToString(epdfnd.vyicfx(50901));
                            code = -4;
                            step = 0;
                            break;
                        default:
                            return epdfne.vyicga(0) != 0;
                    }
                }
            }
            // Forwards to inwlsi with the value as reduced here.
            return epdfiu.inwlsi(value, key, info);
        }
    }

    internal static class epdfiu
    {
        /// <summary>
        /// Fifth link: dispatch value -132 routes codes 134 to 137 to steps 4 to 7, and -134
        /// reassigns jump to -10 for another turn.
        /// </summary>
        internal static bool inwlsi(ulong value, string key, epdflf info)
        {
            string text = default;
            value %= (ulong)(long)epdfne.vyicga(1042);
            int num;
            if ((decimal)value < epdfne.vyicga(1043))
            {
                num = 0;
            }
            else
            {
                num = 1;
            }
            if (num == 0)
            {
                if (value % (ulong)(long)epdfne.vyicga(752) < (ulong)(long)epdfne.vyicga(1044))
                {
                    value ^= (ulong)epdfne.vyicga(1045);
                }
                ulong remainder = value % (ulong)(long)epdfne.vyicga(1046);
                int code = 0;
                int jump = 0;
                int step = 3;
                while (step != 8)
                {
                    switch (step)
                    {
                        case 0:
                            code ^= epdfne.vyicga(1102);
                            step = 2;
                            break;
                        case 1:
                            jump ^= epdfne.vyicga(1103);
                            switch (jump)
                            {
                                case -134:
                                    jump = -10;
                                    break;
                                case -133:
                                    step = 3;
                                    break;
                                case -132:
                                    switch (code)
                                    {
                                        case 134:
                                            step = 4;
                                            break;
                                        case 135:
                                            step = 5;
                                            break;
                                        case 136:
                                            step = 6;
                                            break;
                                        case 137:
                                            step = 7;
                                            break;
                                        default:
                                            jump = -9;
                                            break;
                                    }
                                    break;
                                case -131:
                                    step = 0;
                                    break;
                                default:
                                    step = 2;
                                    break;
                            }
                            break;
                        case 2:
                            jump = epdfng.vyichc(85);
                            step = 1;
                            break;
                        case 3:
                            code = epdfne.vyicga(0);
                            jump = epdfng.vyichc(84);
                            step = 1;
                            break;
                        case 4:
                            code = 14;
                            step = 0;
                            break;
                        case 5:
                            if ((text + epdfnd.vyicfx(50903)).ToArray().Count() >= epdfne.vyicga(6))
                            {
                                step = 8;
                                break;
                            }
                            code = epdfne.vyicga(1);
                            step = 0;
                            break;
                        case 6:
                            text = remainder.ToString(epdfnd.vyicfx(50851));
                            code = 15;
                            step = 0;
                            break;
                        default:
                            return epdfne.vyicga(0) != 0;
                    }
                }
            }
            // Last modulo-based link; pltfok receives this value and does not reduce it further.
            return epdfiv.pltfok(value, key, info);
        }
    }

    internal static class epdfiv
    {
        /// <summary>
        /// Static flag shared by all calls. pltfok assigns it only while it is false and never
        /// clears it, so once a comparison succeeds it stays true for later calls.
        /// </summary>
        internal static bool erghjp;

        /// <summary>
        /// Final link before epdfiw.lqvymi. It never reduces value, and it drops value when
        /// forwarding, passing only key and info.
        /// </summary>
        internal static bool pltfok(ulong value, string key, epdflf info)
        {
            string text = default;
            // DateTime.Now.Millisecond is 0 to 999, so value shifts by a time-dependent amount;
            // for example, 1000 at millisecond 250 becomes 1250. In the default unchecked context
            // the addition wraps silently on overflow.
            value += (ulong)DateTime.Now.Millisecond;
            // The ulong is concatenated using its default decimal ToString, followed by key and
            // the hash code of the time-adjusted value formatted with a looked-up format string.
            string text2 = value + string.Format(epdfnd.vyicfx(50744), key, value.GetHashCode());
            // text2 is built on every call, but the comparison below runs only while the flag is
            // false.
            if ((erghjp ? 1 : 0) == 0)
            {
                // Ordinal string equality between the composite string and value formatted alone
                // with a second looked-up format.
                erghjp = (text2 == value.ToString(epdfnd.vyicfx(50730)));
            }
            int num;
            // A set flag sends control into the loop below; a clear flag goes straight to lqvymi.
            if (erghjp)
            {
                num = 0;
            }
            else
            {
                num = 1;
            }
            if (num == 0)
            {
                int code = 0;
                int jump = 0;
                int step = 3;
                // There is no step 8 exit here, so this loop either returns from the default case
                // or keeps cycling.
                while (true)
                {
                    switch (step)
                    {
                        case 0:
                            code ^= epdfne.vyicga(1094);
                            step = 2;
                            break;
                        case 1:
                            jump ^= epdfne.vyicga(1094);
                            switch (jump)
                            {
                                case -140:
                                    step = 3;
                                    break;
                                case -139:
                                    jump = -16;
                                    break;
                                case -138:
                                    switch (code)
                                    {
                                        case -138:
                                            step = 4;
                                            break;
                                        case -137:
                                            step = 5;
                                            break;
                                        case -136:
                                            step = 6;
                                            break;
                                        case -135:
                                            step = 7;
                                            break;
                                        default:
                                            jump = -15;
                                            break;
                                    }
                                    break;
                                case -137:
                                    step = 0;
                                    break;
                                default:
                                    step = 2;
                                    break;
                            }
                            break;
                        case 2:
                            jump = IronXL.Converters.NamespaceDoc.xokyfq(83);
                            step = 1;
                            break;
                        case 3:
                            code = IronXL.Converters.NamespaceDoc.xokyfq(90);
                            jump = IronXL.Converters.NamespaceDoc.xokyfq(90);
                            step = 1;
                            break;
                        case 4:
                            code = -13;
                            step = 0;
                            break;
                        case 5:
                            // Formats the hash code of the time-adjusted value with a looked-up
                            // format and sets code to -3 ahead of the XOR in step 0.
                            text = string.Format(epdfnd.vyicfx(50732), value.GetHashCode());
                            code = -3;
                            step = 0;
                            break;
                        case 6:
                            text.Substring(epdfne.vyicga(0), text.Length - epdfne.vyicga(1));
                            code = IronXL.Converters.NamespaceDoc.xokyfq(86);
                            step = 0;
                            break;
                        // Returns true exactly when vyicga(1) is non-zero, and lqvymi is then not
                        // called.
                        default:
                            return epdfne.vyicga(1) != 0;
                    }
                }
            }
            // Reached only when the flag is false. key and info go on unchanged, while value,
            // including the added milliseconds, is not passed.
            return epdfiw.lqvymi(key, info);
        }
    }
}
