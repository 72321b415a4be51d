/*
 * Passes a ulong seed down a chain of fourteen static Validate methods, together with a key string
 * and an xlirmm context, and the last method hands all three to xlirkh.tfapoc. Each step takes the
 * seed modulo a value from the xliroj.ynfrlj table and may XOR it with another table value. It
 * then either forwards the seed at once or runs a state-driven loop whose cases format a remainder
 * as text and test that text's length. The key and context are never read here, and only the seed
 * changes on its way down. Every return is either the next step's result or the comparison of
 * table entry 0 with zero.
 */
using System.Linq;

namespace AlleNo.Extensions
{
    /// <summary>
    /// First link in the chain. Validate is its only member, and each following class repeats this
    /// shape with its own table indices and case labels.
    /// </summary>
    internal static class ValidationStep01
    {
        /// <summary>
        /// The seed is a value-type parameter, so reducing it here does not change the caller's
        /// variable. The key and context are passed unchanged to ValidationStep02.
        /// </summary>
        internal static bool Validate(ulong seed, string key, xlirmm context)
        {
            // Starts as null. String concatenation treats null as empty, so a length test that
            // runs before the formatting case counts only the appended suffix.
            string text = default;
            // Reduces the seed below table entry 959, and every later step sees only this reduced
            // value. A zero entry would make the modulo throw DivideByZeroException.
            seed %= (ulong)xliroj.ynfrlj(959);
            // Comparing a ulong with a decimal converts the seed to decimal, so the test is exact
            // across the whole ulong range. Seeds at or above the bound skip the loop and go
            // straight to ValidationStep02 at the bottom.
            if (seed < (decimal)xliroj.ynfrlj(960))
            {
                // The seed is XORed only when its remainder modulo entry 28 is below entry 122.
                // That changes both the value forwarded to later steps and the remainder computed
                // next.
                if (seed % (ulong)xliroj.ynfrlj(28) < (ulong)xliroj.ynfrlj(122))
                {
                    seed ^= (ulong)xliroj.ynfrlj(961);
                }
                // Taken after the optional XOR. This is the only value the loop formats into text.
                var remainder = seed % (ulong)xliroj.ynfrlj(962);
                // step chooses the inner case and state chooses the outer case. Case -58 below
                // restores exactly these two starting values.
                var step = xliroj.ynfrlj(24);
                var state = -11;
                // Each pass first XORs state with entry 35, so the case that runs is not the
                // literal a case wrote into state. No break exits this loop, so it ends only
                // through a return.
                while (true)
                {
                    state ^= xliroj.ynfrlj(35);
                    switch (state)
                    {
                        // Reset case. continue skips the assignment at the bottom of the loop, so
                        // the next pass XORs from -11 again.
                        case -58:
                            step = xliroj.ynfrlj(24);
                            state = -11;
                            continue;
                        // The only outer case that dispatches on step. Each inner case does one
                        // piece of work and sets step, and the shared XOR after the inner switch
                        // turns that literal into the next inner label.
                        case -57:
                            switch (step)
                            {
                                case 58:
                                    step = xliroj.ynfrlj(43);
                                    break;
                                case 59:
                                    // Formats the remainder with a format string fetched from
                                    // xliroi.ynfrlg and keeps the result in text for the length
                                    // test.
                                    text = remainder.ToString(xliroi.ynfrlg(24718));
                                    step = 15;
                                    break;
                                case 60:
                                    // Counts the characters of text plus a fetched suffix through
                                    // LINQ. If the count reaches entry 6, the possibly XORed seed
                                    // goes on to ValidationStep02; otherwise step is set to 14 and
                                    // the loop goes on.
                                    if ((text + xliroi.ynfrlg(24714)).ToArray().Count() >= xliroj.ynfrlj(6))
                                    {
                                        return ValidationStep02.Validate(seed, key, context);
                                    }
                                    step = 14;
                                    break;
                                case 61:
                                    // Ends the chain for this seed. Instead of forwarding, it
                                    // returns the result of comparing entry 0 with zero.
                                    return xliroj.ynfrlj(0) != 0;
                                default:
                                    // An unmatched step redirects state and continues. That skips
                                    // both the step XOR and the state assignment at the bottom of
                                    // the loop.
                                    state = xlirld.htyawf(51);
                                    continue;
                            }
                            // Runs after every inner case that breaks, so each literal assigned
                            // above is XORed with entry 21 before the next dispatch.
                            step ^= xliroj.ynfrlj(21);
                            break;
                        // Writes -12 and continues, so the next outer case is chosen by -12 XORed
                        // with entry 35.
                        case -56:
                            state = -12;
                            continue;
                        // Advances step with the same entry-21 XOR as the dispatch case, without
                        // running any inner case.
                        case -55:
                            step ^= xliroj.ynfrlj(21);
                            break;
                    }
                    // Reached after every outer case that breaks, and when state matches no case.
                    // The new value from xlirnu.flvafw is XORed again at the top of the loop.
                    state = xlirnu.flvafw(9);
                }
            }
            // Seeds that failed the bound test are forwarded after the modulo only, without the
            // XOR branch or the loop.
            return ValidationStep02.Validate(seed, key, context);
        }
    }
    /// <summary>
    /// Second link with the same shape. Entries 963 to 966 shape the seed, entry 1016 keys state
    /// and entry 1074 keys step, and results go to ValidationStep03.
    /// </summary>
    internal static class ValidationStep02
    {
        internal static bool Validate(ulong seed, string key, xlirmm context)
        {
            string text = default;
            // The seed arriving here was already reduced by ValidationStep01, and this modulo
            // narrows it again by entry 963.
            seed %= (ulong)xliroj.ynfrlj(963);
            if (seed < (decimal)xliroj.ynfrlj(964))
            {
                // The XOR with entry 965 applies only to seeds whose remainder modulo entry 822 is
                // below entry 761.
                if (seed % (ulong)xliroj.ynfrlj(822) < (ulong)xliroj.ynfrlj(761))
                {
                    seed ^= (ulong)xliroj.ynfrlj(965);
                }
                var remainder = seed % (ulong)xliroj.ynfrlj(966);
                var step = xliroj.ynfrlj(52);
                // 115 is XORed with entry 1016 before the first dispatch. Reset case 63 puts back
                // this same pair of starting values.
                var state = 115;
                while (true)
                {
                    state ^= xliroj.ynfrlj(1016);
                    switch (state)
                    {
                        // Here the formatting case is labelled 52, the length test 53 and the
                        // early return 54, while case 51 only moves step to 11.
                        case 62:
                            switch (step)
                            {
                                case 51:
                                    step = 11;
                                    break;
                                case 52:
                                    text = remainder.ToString(xliroi.ynfrlg(24951));
                                    step = 13;
                                    break;
                                case 53:
                                    // The count is text's length plus the suffix's length, or just
                                    // the suffix's length if formatting has not run yet.
                                    if ((text + xliroi.ynfrlg(24945)).ToArray().Count() >= xliroj.ynfrlj(6))
                                    {
                                        return ValidationStep03.Validate(seed, key, context);
                                    }
                                    step = 14;
                                    break;
                                case 54:
                                    return xliroj.ynfrlj(0) != 0;
                                default:
                                    // An unknown step reloads state from entry 36 and continues,
                                    // bypassing the entry-1074 XOR on step.
                                    state = xliroj.ynfrlj(36);
                                    continue;
                            }
                            step ^= xliroj.ynfrlj(1074);
                            break;
                        case 63:
                            step = xliroj.ynfrlj(52);
                            state = 115;
                            continue;
                        case 64:
                            // Only redirects state to 114. The loop head XORs it with entry 1016
                            // before dispatching.
                            state = 114;
                            continue;
                        case 65:
                            step ^= xliroj.ynfrlj(1074);
                            break;
                    }
                    // Every path that breaks out of the outer switch reloads state from entry 52.
                    state = xliroj.ynfrlj(52);
                }
            }
            return ValidationStep03.Validate(seed, key, context);
        }
    }
    /// <summary>
    /// Third link. Entries 967 to 970 shape the seed, entry 1074 keys state and entry 526 keys
    /// step, and results go to ValidationStep04.
    /// </summary>
    internal static class ValidationStep03
    {
        internal static bool Validate(ulong seed, string key, xlirmm context)
        {
            string text = default;
            seed %= (ulong)xliroj.ynfrlj(967);
            if (seed < (decimal)xliroj.ynfrlj(39))
            {
                if (seed % (ulong)xliroj.ynfrlj(968) < (ulong)xliroj.ynfrlj(58))
                {
                    seed ^= (ulong)xliroj.ynfrlj(969);
                }
                var remainder = seed % (ulong)xliroj.ynfrlj(970);
                // step starts from entry 0, the same entry whose comparison with zero forms the
                // early return in inner case 57.
                var step = xliroj.ynfrlj(0);
                var state = 4;
                while (true)
                {
                    state ^= xliroj.ynfrlj(1074);
                    switch (state)
                    {
                        case 57:
                            state = 1;
                            continue;
                        case 58:
                            switch (step)
                            {
                                case 54:
                                    // The format string index 24905 differs from the suffix index
                                    // 24907 used in the length test, so the two strings are
                                    // fetched separately.
                                    text = remainder.ToString(xliroi.ynfrlg(24905));
                                    step = 14;
                                    break;
                                case 55:
                                    step = 1;
                                    break;
                                case 56:
                                    // If the count reaches entry 6 the seed moves on to
                                    // ValidationStep04; otherwise step becomes 15 before the
                                    // entry-526 XOR.
                                    if ((text + xliroi.ynfrlg(24907)).ToArray().Count() >= xliroj.ynfrlj(6))
                                    {
                                        return ValidationStep04.Validate(seed, key, context);
                                    }
                                    step = 15;
                                    break;
                                case 57:
                                    return xliroj.ynfrlj(0) != 0;
                                default:
                                    // An unknown step sends state to entry 6, the same entry used
                                    // as the length threshold, and continues.
                                    state = xliroj.ynfrlj(6);
                                    continue;
                            }
                            step ^= xliroj.ynfrlj(526);
                            break;
                        case 59:
                            // Reset case: step goes back to entry 0 and state to 4, skipping the
                            // reload at the bottom.
                            step = xliroj.ynfrlj(0);
                            state = 4;
                            continue;
                        case 60:
                            step ^= xliroj.ynfrlj(526);
                            break;
                    }
                    // Breaking paths reload state from entry 5.
                    state = xliroj.ynfrlj(5);
                }
            }
            // Seeds at or above entry 39 go straight to ValidationStep04 after the modulo.
            return ValidationStep04.Validate(seed, key, context);
        }
    }
    /// <summary>
    /// Fourth link. Entries 971 to 974 shape the seed, entry 1053 keys state and entry 35 keys
    /// step, and results go to ValidationStep05.
    /// </summary>
    internal static class ValidationStep04
    {
        internal static bool Validate(ulong seed, string key, xlirmm context)
        {
            string text = default;
            seed %= (ulong)xliroj.ynfrlj(971);
            if (seed < (decimal)xliroj.ynfrlj(61))
            {
                // The XOR with entry 973 applies only when the seed modulo entry 32 is below entry
                // 972.
                if (seed % (ulong)xliroj.ynfrlj(32) < (ulong)xliroj.ynfrlj(972))
                {
                    seed ^= (ulong)xliroj.ynfrlj(973);
                }
                var remainder = seed % (ulong)xliroj.ynfrlj(974);
                var step = xliroj.ynfrlj(6);
                var state = 1;
                while (true)
                {
                    state ^= xliroj.ynfrlj(1053);
                    switch (state)
                    {
                        // Reset case: step returns to entry 6 and state to 1.
                        case 57:
                            step = xliroj.ynfrlj(6);
                            state = 1;
                            continue;
                        case 58:
                            state = 7;
                            continue;
                        case 59:
                            switch (step)
                            {
                                case 61:
                                    // The length test is labelled 61, ahead of the formatting case
                                    // 63. If dispatch reaches it first, text is still null and
                                    // only the suffix is counted.
                                    if ((text + xliroi.ynfrlg(24867)).ToArray().Count() >= xliroj.ynfrlj(6))
                                    {
                                        return ValidationStep05.Validate(seed, key, context);
                                    }
                                    step = 124;
                                    break;
                                case 62:
                                    step = xliroj.ynfrlj(5);
                                    break;
                                case 63:
                                    // After formatting, step is set to 1 and then XORed with entry
                                    // 35 to pick the next inner case.
                                    text = remainder.ToString(xliroi.ynfrlg(24845));
                                    step = 1;
                                    break;
                                case 64:
                                    return xliroj.ynfrlj(0) != 0;
                                default:
                                    // An unknown step sets state to the literal 4 and continues.
                                    state = 4;
                                    continue;
                            }
                            step ^= xliroj.ynfrlj(35);
                            break;
                        case 60:
                            step ^= xliroj.ynfrlj(35);
                            break;
                    }
                    // Breaking paths reload state from entry 4.
                    state = xliroj.ynfrlj(4);
                }
            }
            return ValidationStep05.Validate(seed, key, context);
        }
    }
    /// <summary>
    /// Fifth link, using entries 975 to 978 for the seed and forwarding to ValidationStep06. step
    /// starts from xlirld.htyawf(51), and the inner labels run from -58 to -55.
    /// </summary>
    internal static class ValidationStep05
    {
        internal static bool Validate(ulong seed, string key, xlirmm context)
        {
            string text = default;
            seed %= (ulong)xliroj.ynfrlj(975);
            if (seed < (decimal)xliroj.ynfrlj(976))
            {
                if (seed % (ulong)xliroj.ynfrlj(482) < (ulong)xliroj.ynfrlj(37))
                {
                    seed ^= (ulong)xliroj.ynfrlj(977);
                }
                var remainder = seed % (ulong)xliroj.ynfrlj(978);
                var step = xlirld.htyawf(51);
                // -6 is XORed with entry 21 at the loop head. Reset case -58 restores the same two
                // starting values.
                var state = -6;
                while (true)
                {
                    state ^= xliroj.ynfrlj(21);
                    switch (state)
                    {
                        case -58:
                            step = xlirld.htyawf(51);
                            state = -6;
                            continue;
                        case -57:
                            switch (step)
                            {
                                case -58:
                                    // Formats the remainder with the string at index 25082, then
                                    // sets step to -12 before the entry-35 XOR.
                                    text = remainder.ToString(xliroi.ynfrlg(25082));
                                    step = -12;
                                    break;
                                case -57:
                                    step = xlirnu.flvafw(9);
                                    break;
                                case -56:
                                    // A count reaching entry 6 forwards to ValidationStep06;
                                    // otherwise step becomes -11.
                                    if ((text + xliroi.ynfrlg(25076)).ToArray().Count() >= xliroj.ynfrlj(6))
                                    {
                                        return ValidationStep06.Validate(seed, key, context);
                                    }
                                    step = -11;
                                    break;
                                case -55:
                                    return xliroj.ynfrlj(0) != 0;
                                default:
                                    // An unknown step reloads state from xlirnu.flvafw(15).
                                    state = xlirnu.flvafw(15);
                                    continue;
                            }
                            step ^= xliroj.ynfrlj(35);
                            break;
                        case -56:
                            state = -5;
                            continue;
                        case -55:
                            step ^= xliroj.ynfrlj(35);
                            break;
                    }
                    // Breaking paths reload state from xlirld.htyawf(34).
                    state = xlirld.htyawf(34);
                }
            }
            return ValidationStep06.Validate(seed, key, context);
        }
    }
    /// <summary>
    /// Sixth link. Entries 979 to 981 shape the seed, entry 1046 keys state and entry 1074 keys
    /// step, and results go to ValidationStep07.
    /// </summary>
    internal static class ValidationStep06
    {
        internal static bool Validate(ulong seed, string key, xlirmm context)
        {
            string text = default;
            seed %= (ulong)xliroj.ynfrlj(979);
            if (seed < (decimal)xliroj.ynfrlj(495))
            {
                if (seed % (ulong)xliroj.ynfrlj(655) < (ulong)xliroj.ynfrlj(516))
                {
                    seed ^= (ulong)xliroj.ynfrlj(980);
                }
                var remainder = seed % (ulong)xliroj.ynfrlj(981);
                // step starts from entry 37 and state from -10, and case -52 restores both.
                var step = xliroj.ynfrlj(37);
                var state = -10;
                while (true)
                {
                    state ^= xliroj.ynfrlj(1046);
                    switch (state)
                    {
                        case -52:
                            step = xliroj.ynfrlj(37);
                            state = -10;
                            continue;
                        case -51:
                            switch (step)
                            {
                                case 50:
                                    // After formatting, step is loaded from entry 42 rather than a
                                    // literal, but it is still XORed with entry 1074 afterwards.
                                    text = remainder.ToString(xliroi.ynfrlg(25036));
                                    step = xliroj.ynfrlj(42);
                                    break;
                                case 51:
                                    // A count reaching entry 6 forwards to ValidationStep07;
                                    // otherwise step becomes 13.
                                    if ((text + xliroi.ynfrlg(25038)).ToArray().Count() >= xliroj.ynfrlj(6))
                                    {
                                        return ValidationStep07.Validate(seed, key, context);
                                    }
                                    step = 13;
                                    break;
                                case 52:
                                    step = 12;
                                    break;
                                case 53:
                                    return xliroj.ynfrlj(0) != 0;
                                default:
                                    // An unknown step reloads state from xlirnu.flvafw(15) and
                                    // continues.
                                    state = xlirnu.flvafw(15);
                                    continue;
                            }
                            step ^= xliroj.ynfrlj(1074);
                            break;
                        case -50:
                            state = -9;
                            continue;
                        case -49:
                            step ^= xliroj.ynfrlj(1074);
                            break;
                    }
                    state = xlirld.htyawf(34);
                }
            }
            // Seeds at or above entry 495 skip the loop and go on to ValidationStep07.
            return ValidationStep07.Validate(seed, key, context);
        }
    }
    /// <summary>
    /// Seventh link. Entries 982 to 984 shape the seed, entry 1053 keys state and entry 526 keys
    /// step, and the chain continues to ValidationStep08.
    /// </summary>
    internal static class ValidationStep07
    {
        internal static bool Validate(ulong seed, string key, xlirmm context)
        {
            string text = default;
            seed %= (ulong)xliroj.ynfrlj(982);
            // Whether the loop runs depends on the seed modulo entry 982 being below entry 35.
            if (seed < (decimal)xliroj.ynfrlj(35))
            {
                if (seed % (ulong)xliroj.ynfrlj(56) < (ulong)xliroj.ynfrlj(402))
                {
                    seed ^= (ulong)xliroj.ynfrlj(983);
                }
                var remainder = seed % (ulong)xliroj.ynfrlj(984);
                var step = xliroj.ynfrlj(43);
                var state = 9;
                while (true)
                {
                    state ^= xliroj.ynfrlj(1053);
                    switch (state)
                    {
                        case 49:
                            switch (step)
                            {
                                case 62:
                                    // The length test is the first inner label. On a short result
                                    // step becomes 119 before the XOR.
                                    if ((text + xliroi.ynfrlg(24998)).ToArray().Count() >= xliroj.ynfrlj(6))
                                    {
                                        return ValidationStep08.Validate(seed, key, context);
                                    }
                                    step = 119;
                                    break;
                                case 63:
                                    text = remainder.ToString(xliroi.ynfrlg(24979));
                                    step = 8;
                                    break;
                                case 64:
                                    // Loads step from entry 836 instead of a literal.
                                    step = xliroj.ynfrlj(836);
                                    break;
                                case 65:
                                    return xliroj.ynfrlj(0) != 0;
                                default:
                                    // An unknown step sends state to entry 53.
                                    state = xliroj.ynfrlj(53);
                                    continue;
                            }
                            step ^= xliroj.ynfrlj(526);
                            break;
                        case 50:
                            // Only redirects state to 15 before the loop head XORs it with entry
                            // 1053.
                            state = 15;
                            continue;
                        case 51:
                            step = xliroj.ynfrlj(43);
                            state = 9;
                            continue;
                        case 52:
                            step ^= xliroj.ynfrlj(526);
                            break;
                    }
                    state = xliroj.ynfrlj(52);
                }
            }
            return ValidationStep08.Validate(seed, key, context);
        }
    }
    /// <summary>
    /// Eighth link. Entries 985 to 988 shape the seed, and step starts from xliras.kyrnxr(29).
    /// Results go to ValidationStep09.
    /// </summary>
    internal static class ValidationStep08
    {
        internal static bool Validate(ulong seed, string key, xlirmm context)
        {
            string text = default;
            seed %= (ulong)xliroj.ynfrlj(985);
            if (seed < (decimal)xliroj.ynfrlj(501))
            {
                if (seed % (ulong)xliroj.ynfrlj(986) < (ulong)xliroj.ynfrlj(12))
                {
                    seed ^= (ulong)xliroj.ynfrlj(987);
                }
                var remainder = seed % (ulong)xliroj.ynfrlj(988);
                var step = xliras.kyrnxr(29);
                var state = -4;
                while (true)
                {
                    // state is keyed by entry 1046 and step by entry 26.
                    state ^= xliroj.ynfrlj(1046);
                    switch (state)
                    {
                        case -62:
                            state = -5;
                            continue;
                        case -61:
                            step = xliras.kyrnxr(29);
                            state = -4;
                            continue;
                        case -60:
                            switch (step)
                            {
                                case -61:
                                    // Formats the remainder with the string at index 25209, then
                                    // sets step to -1 before the XOR.
                                    text = remainder.ToString(xliroi.ynfrlg(25209));
                                    step = -1;
                                    break;
                                case -60:
                                    step = -2;
                                    break;
                                case -59:
                                    // A count reaching entry 6 forwards to ValidationStep09;
                                    // otherwise step is loaded from xlirnu.flvafw(18).
                                    if ((text + xliroi.ynfrlg(25211)).ToArray().Count() >= xliroj.ynfrlj(6))
                                    {
                                        return ValidationStep09.Validate(seed, key, context);
                                    }
                                    step = xlirnu.flvafw(18);
                                    break;
                                case -58:
                                    return xliroj.ynfrlj(0) != 0;
                                default:
                                    // An unknown step sets state to -6 and continues.
                                    state = -6;
                                    continue;
                            }
                            step ^= xliroj.ynfrlj(26);
                            break;
                        case -59:
                            step ^= xliroj.ynfrlj(26);
                            break;
                    }
                    // Breaking paths reload state from xlirnu.flvafw(27).
                    state = xlirnu.flvafw(27);
                }
            }
            return ValidationStep09.Validate(seed, key, context);
        }
    }
    /// <summary>
    /// Ninth link, using entries 989 to 992 for the seed and forwarding to ValidationStep10. state
    /// is keyed by entry 1074 and step by entry 526.
    /// </summary>
    internal static class ValidationStep09
    {
        internal static bool Validate(ulong seed, string key, xlirmm context)
        {
            string text = default;
            seed %= (ulong)xliroj.ynfrlj(989);
            if (seed < (decimal)xliroj.ynfrlj(990))
            {
                // The modulus here reuses entry 972, which ValidationStep04 used as its XOR
                // threshold.
                if (seed % (ulong)xliroj.ynfrlj(972) < (ulong)xliroj.ynfrlj(583))
                {
                    seed ^= (ulong)xliroj.ynfrlj(991);
                }
                var remainder = seed % (ulong)xliroj.ynfrlj(992);
                var step = xliroj.ynfrlj(36);
                // Both step and state start from table entries, and reset case 61 reloads both
                // from entries 36 and 12.
                var state = xliroj.ynfrlj(12);
                while (true)
                {
                    state ^= xliroj.ynfrlj(1074);
                    switch (state)
                    {
                        case 60:
                            state = 4;
                            continue;
                        case 61:
                            step = xliroj.ynfrlj(36);
                            state = xliroj.ynfrlj(12);
                            continue;
                        case 62:
                            switch (step)
                            {
                                case 58:
                                    step = 12;
                                    break;
                                case 59:
                                    text = remainder.ToString(xliroi.ynfrlg(25171));
                                    step = 10;
                                    break;
                                case 60:
                                    // A count reaching entry 6 forwards to ValidationStep10;
                                    // otherwise step is loaded from entry 42.
                                    if ((text + xliroi.ynfrlg(25165)).ToArray().Count() >= xliroj.ynfrlj(6))
                                    {
                                        return ValidationStep10.Validate(seed, key, context);
                                    }
                                    step = xliroj.ynfrlj(42);
                                    break;
                                case 61:
                                    return xliroj.ynfrlj(0) != 0;
                                default:
                                    // An unknown step sets state to 5.
                                    state = 5;
                                    continue;
                            }
                            step ^= xliroj.ynfrlj(526);
                            break;
                        case 63:
                            step ^= xliroj.ynfrlj(526);
                            break;
                    }
                    state = xliroj.ynfrlj(4);
                }
            }
            return ValidationStep10.Validate(seed, key, context);
        }
    }
    /// <summary>
    /// Tenth link. Entries 993 to 996 shape the seed, entry 932 keys state and entry 552 keys step,
    /// and results go to ValidationStep11.
    /// </summary>
    internal static class ValidationStep10
    {
        internal static bool Validate(ulong seed, string key, xlirmm context)
        {
            string text = default;
            seed %= (ulong)xliroj.ynfrlj(993);
            if (seed < (decimal)xliroj.ynfrlj(481))
            {
                // The XOR with entry 995 applies only when the seed modulo entry 506 is below
                // entry 994.
                if (seed % (ulong)xliroj.ynfrlj(506) < (ulong)xliroj.ynfrlj(994))
                {
                    seed ^= (ulong)xliroj.ynfrlj(995);
                }
                var remainder = seed % (ulong)xliroj.ynfrlj(996);
                var step = xliras.kyrnxr(23);
                var state = -13;
                while (true)
                {
                    state ^= xliroj.ynfrlj(932);
                    switch (state)
                    {
                        case -59:
                            state = -2;
                            continue;
                        case -58:
                            switch (step)
                            {
                                case -58:
                                    // Formats the remainder with the string at index 24778, then
                                    // sets step to -7 before the entry-552 XOR.
                                    text = remainder.ToString(xliroi.ynfrlg(24778));
                                    step = -7;
                                    break;
                                case -57:
                                    // A count reaching entry 6 forwards to ValidationStep11;
                                    // otherwise step becomes -9.
                                    if ((text + xliroi.ynfrlg(24774)).ToArray().Count() >= xliroj.ynfrlj(6))
                                    {
                                        return ValidationStep11.Validate(seed, key, context);
                                    }
                                    step = -9;
                                    break;
                                case -56:
                                    step = -10;
                                    break;
                                case -55:
                                    return xliroj.ynfrlj(0) != 0;
                                default:
                                    // An unknown step reloads state from xlirnu.flvafw(18).
                                    state = xlirnu.flvafw(18);
                                    continue;
                            }
                            step ^= xliroj.ynfrlj(552);
                            break;
                        case -57:
                            // Reset case: step returns to xliras.kyrnxr(23) and state to -13.
                            step = xliras.kyrnxr(23);
                            state = -13;
                            continue;
                        case -56:
                            step ^= xliroj.ynfrlj(552);
                            break;
                    }
                    state = xlirnu.flvafw(27);
                }
            }
            return ValidationStep11.Validate(seed, key, context);
        }
    }
    /// <summary>
    /// Eleventh link. Entries 997 to 1000 shape the seed, entry 65 keys state and entry 1046 keys
    /// step, and results go to ValidationStep12.
    /// </summary>
    internal static class ValidationStep11
    {
        internal static bool Validate(ulong seed, string key, xlirmm context)
        {
            string text = default;
            seed %= (ulong)xliroj.ynfrlj(997);
            // Only seeds below entry 14 after the modulo run the loop.
            if (seed < (decimal)xliroj.ynfrlj(14))
            {
                if (seed % (ulong)xliroj.ynfrlj(998) < (ulong)xliroj.ynfrlj(517))
                {
                    seed ^= (ulong)xliroj.ynfrlj(999);
                }
                var remainder = seed % (ulong)xliroj.ynfrlj(1000);
                var step = xliroj.ynfrlj(1);
                var state = 15;
                while (true)
                {
                    state ^= xliroj.ynfrlj(65);
                    switch (state)
                    {
                        case 59:
                            step = xliroj.ynfrlj(1);
                            state = 15;
                            continue;
                        case 60:
                            switch (step)
                            {
                                case 54:
                                    step = xliroj.ynfrlj(51);
                                    break;
                                case 55:
                                    // A count reaching entry 6 forwards to ValidationStep12;
                                    // otherwise step becomes 0.
                                    if ((text + xliroi.ynfrlg(24733)).ToArray().Count() >= xliroj.ynfrlj(6))
                                    {
                                        return ValidationStep12.Validate(seed, key, context);
                                    }
                                    step = 0;
                                    break;
                                case 56:
                                    // Formats the remainder with the string at index 24712, then
                                    // sets step to 14.
                                    text = remainder.ToString(xliroi.ynfrlg(24712));
                                    step = 14;
                                    break;
                                case 57:
                                    return xliroj.ynfrlj(0) != 0;
                                default:
                                    state = 10;
                                    continue;
                            }
                            step ^= xliroj.ynfrlj(1046);
                            break;
                        case 61:
                            // Only redirects state through entry 52 and continues.
                            state = xliroj.ynfrlj(52);
                            continue;
                        case 62:
                            step ^= xliroj.ynfrlj(1046);
                            break;
                    }
                    // Breaking paths reload state from entry 36.
                    state = xliroj.ynfrlj(36);
                }
            }
            return ValidationStep12.Validate(seed, key, context);
        }
    }
    /// <summary>
    /// Twelfth link. Entries 1001 to 1005 shape the seed, entry 26 keys state and entry 1076 keys
    /// step, and results go to ValidationStep13.
    /// </summary>
    internal static class ValidationStep12
    {
        internal static bool Validate(ulong seed, string key, xlirmm context)
        {
            string text = default;
            seed %= (ulong)xliroj.ynfrlj(1001);
            if (seed < (decimal)xliroj.ynfrlj(1002))
            {
                // The XOR with entry 1004 applies only when the seed modulo entry 64 is below
                // entry 1003.
                if (seed % (ulong)xliroj.ynfrlj(64) < (ulong)xliroj.ynfrlj(1003))
                {
                    seed ^= (ulong)xliroj.ynfrlj(1004);
                }
                var remainder = seed % (ulong)xliroj.ynfrlj(1005);
                var step = xliroj.ynfrlj(36);
                var state = -1;
                while (true)
                {
                    state ^= xliroj.ynfrlj(26);
                    switch (state)
                    {
                        case -62:
                            state = -8;
                            continue;
                        case -61:
                            switch (step)
                            {
                                case 55:
                                    // The length test comes first among the inner labels. On a
                                    // short result step becomes 15.
                                    if ((text + xliroi.ynfrlg(24930)).ToArray().Count() >= xliroj.ynfrlj(6))
                                    {
                                        return ValidationStep13.Validate(seed, key, context);
                                    }
                                    step = 15;
                                    break;
                                case 56:
                                    text = remainder.ToString(xliroi.ynfrlg(24911));
                                    step = 2;
                                    break;
                                case 57:
                                    step = 12;
                                    break;
                                case 58:
                                    return xliroj.ynfrlj(0) != 0;
                                default:
                                    // An unknown step sets state to -2.
                                    state = -2;
                                    continue;
                            }
                            step ^= xliroj.ynfrlj(1076);
                            break;
                        case -60:
                            step = xliroj.ynfrlj(36);
                            state = -1;
                            continue;
                        case -59:
                            step ^= xliroj.ynfrlj(1076);
                            break;
                    }
                    // Breaking paths reload state from xliras.kyrnxr(29).
                    state = xliras.kyrnxr(29);
                }
            }
            return ValidationStep13.Validate(seed, key, context);
        }
    }
    /// <summary>
    /// Thirteenth link. Entries 1006 to 1008 shape the seed, entry 35 keys state and entry 317 keys
    /// step, and results go to ValidationStep14.
    /// </summary>
    internal static class ValidationStep13
    {
        internal static bool Validate(ulong seed, string key, xlirmm context)
        {
            string text = default;
            seed %= (ulong)xliroj.ynfrlj(1006);
            if (seed < (decimal)xliroj.ynfrlj(550))
            {
                // The modulus here is entry 14, which ValidationStep11 used as its upper bound.
                if (seed % (ulong)xliroj.ynfrlj(14) < (ulong)xliroj.ynfrlj(54))
                {
                    seed ^= (ulong)xliroj.ynfrlj(1007);
                }
                var remainder = seed % (ulong)xliroj.ynfrlj(1008);
                var step = xliroj.ynfrlj(7);
                // state starts from entry 4, and reset case 55 reloads it from there together with
                // step from entry 7.
                var state = xliroj.ynfrlj(4);
                while (true)
                {
                    state ^= xliroj.ynfrlj(35);
                    switch (state)
                    {
                        case 55:
                            step = xliroj.ynfrlj(7);
                            state = xliroj.ynfrlj(4);
                            continue;
                        case 56:
                            state = 4;
                            continue;
                        case 57:
                            switch (step)
                            {
                                case 49:
                                    // A count reaching entry 6 forwards to ValidationStep14;
                                    // otherwise step becomes 3.
                                    if ((text + xliroi.ynfrlg(24884)).ToArray().Count() >= xliroj.ynfrlj(6))
                                    {
                                        return ValidationStep14.Validate(seed, key, context);
                                    }
                                    step = 3;
                                    break;
                                case 50:
                                    step = 5;
                                    break;
                                case 51:
                                    // After formatting, step is loaded from entry 4 before the
                                    // entry-317 XOR.
                                    text = remainder.ToString(xliroi.ynfrlg(24865));
                                    step = xliroj.ynfrlj(4);
                                    break;
                                case 52:
                                    return xliroj.ynfrlj(0) != 0;
                                default:
                                    state = 11;
                                    continue;
                            }
                            step ^= xliroj.ynfrlj(317);
                            break;
                        case 58:
                            step ^= xliroj.ynfrlj(317);
                            break;
                    }
                    // Breaking paths reload state from entry 8.
                    state = xliroj.ynfrlj(8);
                }
            }
            return ValidationStep14.Validate(seed, key, context);
        }
    }
    /// <summary>
    /// Last link. Entries 1009 to 1013 shape the seed, and instead of another step it hands seed,
    /// key and context to xlirkh.tfapoc, whose result becomes the chain's result on that path.
    /// </summary>
    internal static class ValidationStep14
    {
        internal static bool Validate(ulong seed, string key, xlirmm context)
        {
            string text = default;
            seed %= (ulong)xliroj.ynfrlj(1009);
            if (seed < (decimal)xliroj.ynfrlj(127))
            {
                if (seed % (ulong)xliroj.ynfrlj(1010) < (ulong)xliroj.ynfrlj(1011))
                {
                    seed ^= (ulong)xliroj.ynfrlj(1012);
                }
                var remainder = seed % (ulong)xliroj.ynfrlj(1013);
                // step starts from xlirnu.flvafw(9) and state from -3, with state keyed by entry
                // 1076 and step by entry 35.
                var step = xlirnu.flvafw(9);
                var state = -3;
                while (true)
                {
                    state ^= xliroj.ynfrlj(1076);
                    switch (state)
                    {
                        case -59:
                            step = xlirnu.flvafw(9);
                            state = -3;
                            continue;
                        case -58:
                            switch (step)
                            {
                                case -59:
                                    step = -7;
                                    break;
                                case -58:
                                    // A count reaching entry 6 calls xlirkh.tfapoc; otherwise step
                                    // is loaded from xlirld.htyawf(34).
                                    if ((text + xliroi.ynfrlg(24847)).ToArray().Count() >= xliroj.ynfrlj(6))
                                    {
                                        return xlirkh.tfapoc(seed, key, context);
                                    }
                                    step = xlirld.htyawf(34);
                                    break;
                                case -57:
                                    // Formats the remainder with the string at index 25080, then
                                    // sets step to -6.
                                    text = remainder.ToString(xliroi.ynfrlg(25080));
                                    step = -6;
                                    break;
                                case -56:
                                    return xliroj.ynfrlj(0) != 0;
                                default:
                                    state = -16;
                                    continue;
                            }
                            step ^= xliroj.ynfrlj(35);
                            break;
                        case -57:
                            // Only redirects state through xlirld.htyawf(46) and continues.
                            state = xlirld.htyawf(46);
                            continue;
                        case -56:
                            step ^= xliroj.ynfrlj(35);
                            break;
                    }
                    state = xlirld.htyawf(43);
                }
            }
            // Seeds at or above entry 127 reach xlirkh.tfapoc directly, having already been
            // reduced by all fourteen modulo steps.
            return xlirkh.tfapoc(seed, key, context);
        }
    }
}
