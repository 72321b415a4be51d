/*
 * Runs a fixed chain of twelve static links that each take a number, a key string and a kqbkdw
 * context and answer with a bool. Each of the first eleven links reduces the number with a modulo.
 * When the result falls below a threshold, the link may flip it with an XOR and then step through
 * a looping state machine. That machine either returns a bool directly or hands the number to the
 * next class. When the threshold test fails, the link hands the number on straight away. Every
 * divisor, bound, key and format comes from kqbkfv.deqiby or kqbkfu.deqibv, so none of the values
 * is fixed in this file. The key and context pass along unchanged. The last link, kqbkbw.hsjcjl,
 * mixes in the clock's millisecond, sets a static flag shared by all calls, and then either
 * returns from its own loop or defers to kqbkbx.iourhh.
 */
using System;
using System.Linq;
using IronSoftware;

namespace AlleNo.Extensions
{
    /// <summary>
    /// Entry link of the chain; its single method either returns from its loop or forwards to
    /// kqbkbm.nmvjjy.
    /// </summary>
    internal static class kqbkbl
    {
        /// <summary>
        /// Key and context are never read here; they are only forwarded to the next link.
        /// </summary>
        internal static bool ykscax(ulong number, string key, kqbkdw context)
        {
            // formatted starts null and is set only by the step case that formats remainder.
            // String concatenation treats null as empty, so if the length test ran first it would
            // measure only the suffix.
            string formatted = default;

            // The modulo bounds number below the fetched divisor. A zero divisor would throw
            // DivideByZeroException. A negative int would wrap to a huge ulong in an unchecked
            // cast; for example, -1 becomes 18446744073709551615.
            number %= (ulong)kqbkfv.deqiby(1001);

            // The decimal cast lets a ulong be compared with an int, since C# offers no direct <
            // between a ulong and a non-constant int; decimal holds both ranges exactly. When the
            // test fails, the loop is skipped and the method goes straight to the final forward.
            if ((decimal)number < kqbkfv.deqiby(1002))
            {
                // Only numbers whose residue lies under the second fetched bound are flipped. As a
                // result, the value forwarded from inside the loop can differ from the one
                // forwarded when the threshold test fails.
                if (number % (ulong)kqbkfv.deqiby(64) < (ulong)kqbkfv.deqiby(1003)) number ^= (ulong)kqbkfv.deqiby(1004);
                // remainder is used only as the value that the step machine formats.
                ulong remainder = number % (ulong)kqbkfv.deqiby(1005);
                // The start values of step and state come from deqiby, so which case runs first
                // depends on those values and not on anything computed in this method.
                int step = kqbkfv.deqiby(7);
                int state = kqbkfv.deqiby(8);

                // The loop has no exit test and ends only through a return, either a direct bool
                // or the forward to kqbkbm.nmvjjy. A step and state sequence that never reaches
                // one of those cases would spin forever.
                while (true)
                {
                    // Each pass XORs state with a fetched key before dispatch, so the labels 107
                    // to 110 are matched against the XORed value, not against the stored one.
                    state ^= kqbkfv.deqiby(573);
                    switch (state)
                    {
                        case 107:
                            // This inner dispatch on step runs only when the XORed state equals
                            // 107.
                            switch (step)
                            {
                                case 104:
                                    step = 5;
                                    break;

                                case 105:
                                    // Formats remainder with a fetched format string; the result
                                    // feeds the length test in another step case.
                                    formatted = remainder.ToString(kqbkfu.deqibv(4090));
                                    step = 7;
                                    break;

                                case 106:
                                    // ToArray turns the string into a char array, so Count is
                                    // simply the length of formatted plus a fetched suffix. When
                                    // that length reaches deqiby(6), the number goes down the
                                    // chain.
                                    if (Enumerable.Count(Enumerable.ToArray(formatted + kqbkfu.deqibv(4093))) >= kqbkfv.deqiby(6))
                                    {
                                        return kqbkbm.nmvjjy(number, key, context);
                                    }

                                    step = 6;
                                    break;

                                case 107:
                                    // Returns true only if deqiby(0) yields a nonzero int. This
                                    // ends the chain here without calling any later link.
                                    return kqbkfv.deqiby(0) != 0;

                                default:
                                    // An unknown step sets state to 6 and skips the step XOR
                                    // below, so the next pass dispatches on 6 XOR the key.
                                    state = 6;
                                    continue;
                            }

                            break;

                        case 108:
                            // Redirects state and restarts the pass without touching step.
                            state = 7;
                            continue;

                        case 109:
                            // Resets both step and state to their start values, which restarts the
                            // machine from the beginning.
                            step = kqbkfv.deqiby(7);
                            state = kqbkfv.deqiby(8);
                            continue;

                        case 110:
                            // Leaves the outer switch without changing step, so the shared tail
                            // still re-keys step and resets state.
                            break;

                        default:
                            // Any other XORed state resets state to deqiby(0) and retries with
                            // step unchanged.
                            state = kqbkfv.deqiby(0);
                            continue;
                    }

                    // Shared tail for paths that broke out of the outer switch. step is XORed with
                    // its own key, which moves it to another step case, and state is reset, so
                    // each handled step is followed by a fresh state dispatch.
                    step ^= kqbkfv.deqiby(883);
                    state = kqbkfv.deqiby(0);
                }
            }

            // Reached only when the reduced number is not below the threshold; it forwards the
            // modulo-reduced number without the XOR.
            return kqbkbm.nmvjjy(number, key, context);

        }

    }

    /// <summary>
    /// Second link. It has the same shape as kqbkbl but uses negative state labels and draws some
    /// start values from kqbkfg.yrbxel and kqbkef.logcsf.
    /// </summary>
    internal static class kqbkbm
    {
        internal static bool nmvjjy(ulong number, string key, kqbkdw context)
        {
            string formatted = default;
            // A second reduction with another divisor. The input is already bounded by the first
            // link, so this only changes it when this divisor is smaller; for example, 500 % 700
            // stays 500.
            number %= (ulong)kqbkfv.deqiby(1006);
            if ((decimal)number < kqbkfv.deqiby(549))
            {
                // The conditional XOR here uses its own bound and mask, separate from those of the
                // first link.
                if (number % (ulong)kqbkfv.deqiby(997) < (ulong)kqbkfv.deqiby(55)) number ^= (ulong)kqbkfv.deqiby(1007);
                ulong remainder = number % (ulong)kqbkfv.deqiby(1008);
                int step = kqbkfg.yrbxel(77);
                // state starts at the literal -15. An XOR result is negative only when exactly one
                // operand is negative, so the negative labels below can match only while the
                // fetched key is non-negative.
                int state = -15;

                while (true)
                {
                    state ^= kqbkfv.deqiby(202);
                    switch (state)
                    {
                        // Resets step and state to their start values.
                        case -109:
                            step = kqbkfg.yrbxel(77);
                            state = -15;
                            continue;

                        case -108:
                            // Redirects state to -13 and retries with step unchanged.
                            state = -13;
                            continue;

                        case -107:
                            switch (step)
                            {
                                case -109:
                                    // This step only moves to -15; the tail XOR then maps it to
                                    // the next step case.
                                    step = -15;
                                    break;

                                case -108:
                                    // Formats remainder for the later length test.
                                    formatted = remainder.ToString(kqbkfu.deqibv(3213));
                                    step = -9;
                                    break;

                                case -107:
                                    // Forwards the current number, including any XOR applied
                                    // above, to kqbkbn.rjgucj once the combined length reaches
                                    // deqiby(6).
                                    if (Enumerable.Count(Enumerable.ToArray(formatted + kqbkfu.deqibv(3219))) >= kqbkfv.deqiby(6))
                                    {
                                        return kqbkbn.rjgucj(number, key, context);
                                    }

                                    // When the length is too short, the next step comes from
                                    // kqbkef.logcsf(76) rather than a literal.
                                    step = kqbkef.logcsf(76);
                                    break;

                                case -106:
                                    return kqbkfv.deqiby(0) != 0;

                                default:
                                    // An unmatched step sets state to -12 and skips the tail.
                                    state = -12;
                                    continue;
                            }

                            break;

                        case -106:
                            // Breaks to the tail so that step advances.
                            break;

                        default:
                            state = kqbkfg.yrbxel(87);
                            continue;
                    }

                    // The step key here differs from the state key, so the two counters move
                    // independently.
                    step ^= kqbkfv.deqiby(556);
                    state = kqbkfg.yrbxel(87);
                }
            }

            // Fallback for numbers at or above the threshold.
            return kqbkbn.rjgucj(number, key, context);

        }

    }

    /// <summary>
    /// Third link; it forwards to kqbkbo.ehgqdx.
    /// </summary>
    internal static class kqbkbn
    {
        internal static bool rjgucj(ulong number, string key, kqbkdw context)
        {
            string formatted = default;

            // Another modulo reduction with its own fetched divisor.
            number %= (ulong)kqbkfv.deqiby(1009);

            if ((decimal)number < kqbkfv.deqiby(127))
            {
                if (number % (ulong)kqbkfv.deqiby(1010) < (ulong)kqbkfv.deqiby(1011)) number ^= (ulong)kqbkfv.deqiby(1012);
                ulong remainder = number % (ulong)kqbkfv.deqiby(1013);
                int step = kqbkfg.yrbxel(87);
                // state starts at -14; as in the previous link, the negative labels require a
                // non-negative state key.
                int state = -14;

                while (true)
                {
                    state ^= kqbkfv.deqiby(830);
                    switch (state)
                    {
                        case -108:
                            switch (step)
                            {
                                case -105:
                                    // Formats remainder; this step then gets its next value from
                                    // kqbkfg.yrbxel(84) instead of a literal.
                                    formatted = remainder.ToString(kqbkfu.deqibv(3277));
                                    step = kqbkfg.yrbxel(84);
                                    break;

                                case -104:
                                    // Moves the step on to -3 without other work.
                                    step = -3;
                                    break;

                                case -103:
                                    // The length of the formatted text plus a suffix decides
                                    // whether the number moves to kqbkbo.ehgqdx.
                                    if (Enumerable.Count(Enumerable.ToArray(formatted + kqbkfu.deqibv(3283))) >= kqbkfv.deqiby(6))
                                    {
                                        return kqbkbo.ehgqdx(number, key, context);
                                    }

                                    step = -1;
                                    break;

                                case -102:
                                    // Direct bool exit from this link, decided only by whether
                                    // deqiby(0) is nonzero.
                                    return kqbkfv.deqiby(0) != 0;

                                default:
                                    // An unknown step takes a state from kqbkfg.yrbxel(74) and
                                    // retries without the tail.
                                    state = kqbkfg.yrbxel(74);
                                    continue;
                            }

                            break;

                        case -107:
                            // Sets state to -16 and retries with step unchanged.
                            state = -16;
                            continue;

                        case -106:
                            // Restores the start pair for step and state.
                            step = kqbkfg.yrbxel(87);
                            state = -14;
                            continue;

                        case -105:
                            break;

                        default:
                            state = kqbkef.logcsf(79);
                            continue;
                    }

                    // The same fetched key, deqiby(830), re-keys both state and step in this link,
                    // so one value controls both transitions.
                    step ^= kqbkfv.deqiby(830);
                    state = kqbkef.logcsf(79);
                }
            }

            // Forwards the reduced number when the threshold test fails.
            return kqbkbo.ehgqdx(number, key, context);

        }

    }

    /// <summary>
    /// Fourth link; it forwards to kqbkbp.lvgwbf.
    /// </summary>
    internal static class kqbkbo
    {
        internal static bool ehgqdx(ulong number, string key, kqbkdw context)
        {
            string formatted = default;
            number %= (ulong)kqbkfv.deqiby(1014);
            // The threshold for this link comes from deqiby(62).
            if ((decimal)number < kqbkfv.deqiby(62))
            {
                if (number % (ulong)kqbkfv.deqiby(1015) < (ulong)kqbkfv.deqiby(1016)) number ^= (ulong)kqbkfv.deqiby(1017);
                ulong remainder = number % (ulong)kqbkfv.deqiby(1018);
                int step = kqbkef.logcsf(79);
                // state starts at the literal 8 and its labels are positive, while the step labels
                // are negative. Only a step XOR result with its sign bit set can reach a handled
                // step.
                int state = 8;

                while (true)
                {
                    state ^= kqbkfv.deqiby(202);
                    switch (state)
                    {
                        case 108:
                            // Restores the start pair for step and state.
                            step = kqbkef.logcsf(79);
                            state = 8;
                            continue;

                        case 109:
                            switch (step)
                            {
                                case -107:
                                    // Formats remainder with this link's own format string.
                                    formatted = remainder.ToString(kqbkfu.deqibv(3296));
                                    step = -14;
                                    break;

                                case -106:
                                    // Forwards to kqbkbp.lvgwbf when the combined length reaches
                                    // deqiby(6).
                                    if (Enumerable.Count(Enumerable.ToArray(formatted + kqbkfu.deqibv(3302))) >= kqbkfv.deqiby(6))
                                    {
                                        return kqbkbp.lvgwbf(number, key, context);
                                    }

                                    step = kqbkfg.yrbxel(84);
                                    break;

                                case -105:
                                    step = -13;
                                    break;

                                case -104:
                                    // Returns whether deqiby(0) is nonzero, which stops the chain
                                    // here.
                                    return kqbkfv.deqiby(0) != 0;

                                default:
                                    // An unmatched step jumps state to 11.
                                    state = 11;
                                    continue;
                            }

                            break;

                        case 110:
                            // Sets state to 9 and retries with step unchanged.
                            state = 9;
                            continue;

                        case 111:
                            break;

                        default:
                            state = kqbkfv.deqiby(41);
                            continue;
                    }

                    // Tail for this link: step uses key deqiby(53) and state resets to deqiby(41).
                    step ^= kqbkfv.deqiby(53);
                    state = kqbkfv.deqiby(41);
                }
            }

            return kqbkbp.lvgwbf(number, key, context);

        }

    }

    /// <summary>
    /// Fifth link; it forwards to kqbkbq.rdmagb.
    /// </summary>
    internal static class kqbkbp
    {
        internal static bool lvgwbf(ulong number, string key, kqbkdw context)
        {
            string formatted = default;

            number %= (ulong)kqbkfv.deqiby(1019);

            if ((decimal)number < kqbkfv.deqiby(1020))
            {
                if (number % (ulong)kqbkfv.deqiby(1021) < (ulong)kqbkfv.deqiby(1022)) number ^= (ulong)kqbkfv.deqiby(1023);
                ulong remainder = number % (ulong)kqbkfv.deqiby(1024);
                int step = kqbkfv.deqiby(1);
                // Both start values are fetched: step from deqiby(1) and state from deqiby(40).
                int state = kqbkfv.deqiby(40);

                while (true)
                {
                    // The state key here is deqiby(53), the value the previous link used for step.
                    state ^= kqbkfv.deqiby(53);
                    switch (state)
                    {
                        case 102:
                            switch (step)
                            {
                                case 102:
                                    // Formats remainder; step is then set to the literal 15.
                                    formatted = remainder.ToString(kqbkfu.deqibv(3323));
                                    step = 15;
                                    break;

                                case 103:
                                    step = 0;
                                    break;

                                case 104:
                                    // Uses suffix 3321 while the format above uses 3323, so the
                                    // two strings are fetched independently.
                                    if (Enumerable.Count(Enumerable.ToArray(formatted + kqbkfu.deqibv(3321))) >= kqbkfv.deqiby(6))
                                    {
                                        return kqbkbq.rdmagb(number, key, context);
                                    }

                                    step = kqbkfv.deqiby(16);
                                    break;

                                case 105:
                                    // The direct bool exit follows the same nonzero test on
                                    // deqiby(0).
                                    return kqbkfv.deqiby(0) != 0;

                                default:
                                    state = 3;
                                    continue;
                            }

                            break;

                        case 103:
                            // Restores the fetched start pair.
                            step = kqbkfv.deqiby(1);
                            state = kqbkfv.deqiby(40);
                            continue;

                        case 104:
                            // Sets state to 12 and retries with step unchanged.
                            state = 12;
                            continue;

                        case 105:
                            break;

                        default:
                            state = kqbkfv.deqiby(5);
                            continue;
                    }

                    // step is re-keyed with deqiby(202), and state resets to deqiby(5).
                    step ^= kqbkfv.deqiby(202);
                    state = kqbkfv.deqiby(5);
                }
            }

            // Fallback forward with the modulo-reduced number.
            return kqbkbq.rdmagb(number, key, context);

        }

    }

    /// <summary>
    /// Sixth link; it forwards to kqbkbr.qwncyz.
    /// </summary>
    internal static class kqbkbq
    {
        internal static bool rdmagb(ulong number, string key, kqbkdw context)
        {
            string formatted = default;
            number %= (ulong)kqbkfv.deqiby(1025);
            if ((decimal)number < kqbkfv.deqiby(514))
            {
                // The XOR bound here is deqiby(504) and the mask is deqiby(1027).
                if (number % (ulong)kqbkfv.deqiby(1026) < (ulong)kqbkfv.deqiby(504)) number ^= (ulong)kqbkfv.deqiby(1027);
                ulong remainder = number % (ulong)kqbkfv.deqiby(1028);
                int step = kqbkfv.deqiby(12);
                // state starts at the literal 3 and is keyed with deqiby(883) on each pass.
                int state = 3;

                while (true)
                {
                    state ^= kqbkfv.deqiby(883);
                    switch (state)
                    {
                        case 107:
                            // Sets state to deqiby(4) and retries with step unchanged.
                            state = kqbkfv.deqiby(4);
                            continue;

                        case 108:
                            step = kqbkfv.deqiby(12);
                            state = 3;
                            continue;

                        case 109:
                            switch (step)
                            {
                                case 100:
                                    step = 6;
                                    break;

                                case 101:
                                    // Formats remainder; step becomes 4 and is then mapped by the
                                    // tail XOR.
                                    formatted = remainder.ToString(kqbkfu.deqibv(3086));
                                    step = 4;
                                    break;

                                case 102:
                                    // A long enough text hands the possibly flipped number to
                                    // kqbkbr.qwncyz.
                                    if (Enumerable.Count(Enumerable.ToArray(formatted + kqbkfu.deqibv(3084))) >= kqbkfv.deqiby(6))
                                    {
                                        return kqbkbr.qwncyz(number, key, context);
                                    }

                                    step = 5;
                                    break;

                                case 103:
                                    return kqbkfv.deqiby(0) != 0;

                                default:
                                    // An unmatched step sets state to 1.
                                    state = 1;
                                    continue;
                            }

                            break;

                        case 110:
                            break;

                        default:
                            state = kqbkfv.deqiby(0);
                            continue;
                    }

                    // The tail re-keys step with deqiby(556) and resets state to deqiby(0).
                    step ^= kqbkfv.deqiby(556);
                    state = kqbkfv.deqiby(0);
                }
            }

            return kqbkbr.qwncyz(number, key, context);

        }

    }

    /// <summary>
    /// Seventh link; it forwards to kqbkbs.vpcpot.
    /// </summary>
    internal static class kqbkbr
    {
        internal static bool qwncyz(ulong number, string key, kqbkdw context)
        {
            string formatted = default;

            number %= (ulong)kqbkfv.deqiby(1029);

            // The threshold reuses deqiby(883), the value the previous link used as its state key.
            if ((decimal)number < kqbkfv.deqiby(883))
            {
                if (number % (ulong)kqbkfv.deqiby(494) < (ulong)kqbkfv.deqiby(1003)) number ^= (ulong)kqbkfv.deqiby(1030);
                ulong remainder = number % (ulong)kqbkfv.deqiby(1031);
                int step = kqbkfv.deqiby(54);
                // The negative state labels -103 to -100 pair with positive step labels 106 to
                // 109.
                int state = -16;

                while (true)
                {
                    state ^= kqbkfv.deqiby(32);
                    switch (state)
                    {
                        case -103:
                            // Restores the start pair for step and state.
                            step = kqbkfv.deqiby(54);
                            state = -16;
                            continue;

                        case -102:
                            state = -10;
                            continue;

                        case -101:
                            switch (step)
                            {
                                case 106:
                                    step = 14;
                                    break;

                                case 107:
                                    // Formats remainder for the length test that follows.
                                    formatted = remainder.ToString(kqbkfu.deqibv(3106));
                                    step = 8;
                                    break;

                                case 108:
                                    // Forwards to kqbkbs.vpcpot once the combined length reaches
                                    // deqiby(6).
                                    if (Enumerable.Count(Enumerable.ToArray(formatted + kqbkfu.deqibv(3104))) >= kqbkfv.deqiby(6))
                                    {
                                        return kqbkbs.vpcpot(number, key, context);
                                    }

                                    step = 9;
                                    break;

                                case 109:
                                    return kqbkfv.deqiby(0) != 0;

                                default:
                                    // An unmatched step sets state to -11.
                                    state = -11;
                                    continue;
                            }

                            break;

                        case -100:
                            break;

                        default:
                            state = kqbkef.logcsf(75);
                            continue;
                    }

                    // Tail: step is keyed with deqiby(53) and state resets to kqbkef.logcsf(75).
                    step ^= kqbkfv.deqiby(53);
                    state = kqbkef.logcsf(75);
                }
            }

            return kqbkbs.vpcpot(number, key, context);

        }

    }

    /// <summary>
    /// Eighth link; it forwards to kqbkbt.daihdm.
    /// </summary>
    internal static class kqbkbs
    {
        internal static bool vpcpot(ulong number, string key, kqbkdw context)
        {
            string formatted = default;
            number %= (ulong)kqbkfv.deqiby(1032);
            if ((decimal)number < kqbkfv.deqiby(1033))
            {
                if (number % (ulong)kqbkfv.deqiby(27) < (ulong)kqbkfv.deqiby(544)) number ^= (ulong)kqbkfv.deqiby(1034);
                ulong remainder = number % (ulong)kqbkfv.deqiby(1035);
                int step = kqbkfv.deqiby(1);
                int state = -14;

                while (true)
                {
                    // state is keyed with deqiby(1087) on each pass.
                    state ^= kqbkfv.deqiby(1087);
                    switch (state)
                    {
                        case -107:
                            step = kqbkfv.deqiby(1);
                            state = -14;
                            continue;

                        case -106:
                            state = kqbkfg.yrbxel(84);
                            continue;

                        case -105:
                            switch (step)
                            {
                                case 103:
                                    step = 15;
                                    break;

                                case 104:
                                    // The length test is labelled before the formatting case. If
                                    // step reaches it first, formatted is still null and only the
                                    // suffix length counts.
                                    if (Enumerable.Count(Enumerable.ToArray(formatted + kqbkfu.deqibv(3125))) >= kqbkfv.deqiby(6))
                                    {
                                        return kqbkbt.daihdm(number, key, context);
                                    }

                                    step = 2;
                                    break;

                                case 105:
                                    // Sets formatted; step becomes 0 before the tail XOR.
                                    formatted = remainder.ToString(kqbkfu.deqibv(3147));
                                    step = 0;
                                    break;

                                case 106:
                                    // Direct bool exit, decided by deqiby(0).
                                    return kqbkfv.deqiby(0) != 0;

                                default:
                                    // An unmatched step sets state to -1.
                                    state = -1;
                                    continue;
                            }

                            break;

                        case -104:
                            break;

                        default:
                            state = kqbkef.logcsf(67);
                            continue;
                    }

                    // step uses key deqiby(997), and state resets to kqbkef.logcsf(67).
                    step ^= kqbkfv.deqiby(997);
                    state = kqbkef.logcsf(67);
                }
            }

            return kqbkbt.daihdm(number, key, context);

        }

    }

    /// <summary>
    /// Ninth link; it forwards to kqbkbu.jutqlw.
    /// </summary>
    internal static class kqbkbt
    {
        internal static bool daihdm(ulong number, string key, kqbkdw context)
        {
            string formatted = default;
            number %= (ulong)kqbkfv.deqiby(1036);
            // The threshold for this link comes from deqiby(25).
            if ((decimal)number < kqbkfv.deqiby(25))
            {
                if (number % (ulong)kqbkfv.deqiby(1037) < (ulong)kqbkfv.deqiby(1038)) number ^= (ulong)kqbkfv.deqiby(1039);
                ulong remainder = number % (ulong)kqbkfv.deqiby(1040);
                int step = kqbkfv.deqiby(1);
                int state = kqbkfv.deqiby(7);

                while (true)
                {
                    state ^= kqbkfv.deqiby(1087);
                    switch (state)
                    {
                        case 107:
                            switch (step)
                            {
                                case 104:
                                    // Formats remainder; step takes the fetched value deqiby(6),
                                    // the same value used as the length limit.
                                    formatted = remainder.ToString(kqbkfu.deqibv(3145));
                                    step = kqbkfv.deqiby(6);
                                    break;

                                case 105:
                                    step = 0;
                                    break;

                                case 106:
                                    // Forwards when the combined text is long enough.
                                    if (Enumerable.Count(Enumerable.ToArray(formatted + kqbkfu.deqibv(3151))) >= kqbkfv.deqiby(6))
                                    {
                                        return kqbkbu.jutqlw(number, key, context);
                                    }

                                    step = 2;
                                    break;

                                case 107:
                                    return kqbkfv.deqiby(0) != 0;

                                default:
                                    state = 6;
                                    continue;
                            }

                            break;

                        case 108:
                            // Restores the start pair for step and state.
                            step = kqbkfv.deqiby(1);
                            state = kqbkfv.deqiby(7);
                            continue;

                        case 109:
                            state = 7;
                            continue;

                        case 110:
                            break;

                        default:
                            state = kqbkfv.deqiby(1);
                            continue;
                    }

                    // step is re-keyed with deqiby(432), while state resets to deqiby(1).
                    step ^= kqbkfv.deqiby(432);
                    state = kqbkfv.deqiby(1);
                }
            }

            return kqbkbu.jutqlw(number, key, context);

        }

    }

    /// <summary>
    /// Tenth link; it forwards to kqbkbv.avimen.
    /// </summary>
    internal static class kqbkbu
    {
        internal static bool jutqlw(ulong number, string key, kqbkdw context)
        {
            string formatted = default;

            number %= (ulong)kqbkfv.deqiby(1041);

            if ((decimal)number < kqbkfv.deqiby(500))
            {
                if (number % (ulong)kqbkfv.deqiby(1042) < (ulong)kqbkfv.deqiby(1021)) number ^= (ulong)kqbkfv.deqiby(1043);
                ulong remainder = number % (ulong)kqbkfv.deqiby(1044);
                int step = kqbkfv.deqiby(54);
                int state = 4;

                while (true)
                {
                    // The state key deqiby(32) is shared with kqbkbr, but the labels here are 101
                    // to 104.
                    state ^= kqbkfv.deqiby(32);
                    switch (state)
                    {
                        case 101:
                            state = kqbkfv.deqiby(46);
                            continue;

                        case 102:
                            switch (step)
                            {
                                case 104:
                                    // Formats remainder; step becomes 13.
                                    formatted = remainder.ToString(kqbkfu.deqibv(3165));
                                    step = 13;
                                    break;

                                case 105:
                                    step = 14;
                                    break;

                                case 106:
                                    // Hands the number to kqbkbv.avimen when the length test
                                    // passes.
                                    if (Enumerable.Count(Enumerable.ToArray(formatted + kqbkfu.deqibv(3171))) >= kqbkfv.deqiby(6))
                                    {
                                        return kqbkbv.avimen(number, key, context);
                                    }

                                    // On a short text, step takes deqiby(20).
                                    step = kqbkfv.deqiby(20);
                                    break;

                                case 107:
                                    return kqbkfv.deqiby(0) != 0;

                                default:
                                    state = 11;
                                    continue;
                            }

                            break;

                        case 103:
                            step = kqbkfv.deqiby(54);
                            state = 4;
                            continue;

                        case 104:
                            break;

                        default:
                            state = kqbkfv.deqiby(41);
                            continue;
                    }

                    // Tail: step uses key deqiby(202), and state resets to deqiby(41).
                    step ^= kqbkfv.deqiby(202);
                    state = kqbkfv.deqiby(41);
                }
            }

            return kqbkbv.avimen(number, key, context);

        }

    }

    /// <summary>
    /// Eleventh and last modulo link; it forwards to kqbkbw.hsjcjl.
    /// </summary>
    internal static class kqbkbv
    {
        internal static bool avimen(ulong number, string key, kqbkdw context)
        {
            string formatted = default;

            number %= (ulong)kqbkfv.deqiby(1045);

            if ((decimal)number < kqbkfv.deqiby(1046))
            {
                // The XOR bound and mask here come from deqiby(1047) and deqiby(1048).
                if (number % (ulong)kqbkfv.deqiby(755) < (ulong)kqbkfv.deqiby(1047)) number ^= (ulong)kqbkfv.deqiby(1048);
                ulong remainder = number % (ulong)kqbkfv.deqiby(1049);
                int step = kqbkfg.yrbxel(87);
                // state starts at -3 and is keyed with deqiby(556), with labels from -100 to -97.
                int state = -3;

                while (true)
                {
                    state ^= kqbkfv.deqiby(556);
                    switch (state)
                    {
                        case -100:
                            switch (step)
                            {
                                case -108:
                                    // Forwards to kqbkbw.hsjcjl when formatted plus its suffix is
                                    // long enough.
                                    if (Enumerable.Count(Enumerable.ToArray(formatted + kqbkfu.deqibv(3185))) >= kqbkfv.deqiby(6))
                                    {
                                        return kqbkbw.hsjcjl(number, key, context);
                                    }

                                    step = -13;
                                    break;

                                case -107:
                                    step = -15;
                                    break;

                                case -106:
                                    // Formats remainder; step then comes from kqbkfg.yrbxel(80).
                                    formatted = remainder.ToString(kqbkfu.deqibv(3462));
                                    step = kqbkfg.yrbxel(80);
                                    break;

                                case -105:
                                    return kqbkfv.deqiby(0) != 0;

                                default:
                                    state = kqbkfg.yrbxel(84);
                                    continue;
                            }

                            break;

                        case -99:
                            state = -1;
                            continue;

                        case -98:
                            // Restores the start pair for step and state.
                            step = kqbkfg.yrbxel(87);
                            state = -3;
                            continue;

                        case -97:
                            break;

                        default:
                            state = kqbkef.logcsf(61);
                            continue;
                    }

                    // Tail: step uses key deqiby(53), and state resets to kqbkef.logcsf(61).
                    step ^= kqbkfv.deqiby(53);
                    state = kqbkef.logcsf(61);
                }
            }

            return kqbkbw.hsjcjl(number, key, context);

        }

    }

    /// <summary>
    /// Final link. It does no modulo reduction and is the only link that reads key or keeps state
    /// between calls.
    /// </summary>
    internal static class kqbkbw
    {
        /// <summary>
        /// Static flag shared by every caller. It starts false and is assigned only while false, so
        /// once set it stays true for the rest of the process and later calls skip the comparison.
        /// </summary>
        internal static bool dkrjdf;

        /// <summary>
        /// Returns either from its loop or from kqbkbx.iourhh; number does not travel past this
        /// method.
        /// </summary>
        internal static bool hsjcjl(ulong number, string key, kqbkdw context)
        {
            string hashText = default;
            // Adds DateTime.Now.Millisecond (0 to 999), so equal inputs can give different numbers
            // across calls. In an unchecked context the ulong addition wraps; for example,
            // ulong.MaxValue plus 5 gives 4.
            number += (ulong)(System.DateTime.Now.Millisecond);
            // Builds signature from the decimal text of number followed by a fetched composite
            // format filled with key and number's hash code.
            string signature = number.ToString() + string.Format(kqbkfu.deqibv(3460), key, number.GetHashCode());
            if (!dkrjdf)
            {
                // The flag becomes true only when signature exactly equals number formatted with a
                // second fetched format string.
                dkrjdf = signature == number.ToString(kqbkfu.deqibv(3482));
            }

            // When the flag is false, the loop is skipped and the call goes straight to
            // kqbkbx.iourhh.
            if (dkrjdf)
            {
                int step = kqbkef.logcsf(61);
                int state = 13;

                while (true)
                {
                    // state starts at 13 and is keyed with deqiby(556) against labels 108 to 111.
                    state ^= kqbkfv.deqiby(556);
                    switch (state)
                    {
                        case 108:
                            switch (step)
                            {
                                case -103:
                                    // hashText holds the hash code of the adjusted number,
                                    // formatted with a fetched format.
                                    hashText = string.Format(kqbkfu.deqibv(3480), number.GetHashCode());
                                    step = -4;
                                    break;

                                case -102:
                                    step = -3;
                                    break;

                                case -101:
                                    hashText.Substring(kqbkfv.deqiby(0), hashText.Length - kqbkfv.deqiby(1));
                                    step = -5;
                                    break;

                                case -100:
                                    // The only return in this loop tests deqiby(1) rather than
                                    // deqiby(0) and forwards nothing.
                                    return kqbkfv.deqiby(1) != 0;

                                default:
                                    // An unmatched step sets state to 12 and skips the tail.
                                    state = 12;
                                    continue;
                            }

                            break;

                        case 109:
                            // Sets state to 15 and retries with step unchanged.
                            state = 15;
                            continue;

                        case 110:
                            // Restores the start pair for step and state.
                            step = kqbkef.logcsf(61);
                            state = 13;
                            continue;

                        case 111:
                            break;

                        default:
                            state = kqbkfv.deqiby(16);
                            continue;
                    }

                    // Tail: step uses key deqiby(202), and state resets to deqiby(16).
                    step ^= kqbkfv.deqiby(202);
                    state = kqbkfv.deqiby(16);
                }
            }

            // Passes only key and context to kqbkbx.iourhh and returns its result.
            return kqbkbx.iourhh(key, context);

        }

    }
}
