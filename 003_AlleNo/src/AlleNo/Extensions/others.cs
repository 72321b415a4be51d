/*
 * Runs a fixed chain of fourteen static Validate(seed, text, context) methods, ValidationStep01
 * through ValidationStep14, each returning a bool. Each step reduces seed modulo a looked-up
 * value. Only when the reduced seed is below a threshold does it enter a loop that dispatches on
 * two integers, step and state, which change by XOR with further looked-up values. Every exit from
 * a step either returns qmdzjx.akunde(0) != 0 directly or calls the next step with the current
 * seed and the same text and context. ValidationStep14 hands off to qmdzfx.ohopev instead. No
 * fields are shared, and every constant comes from a lookup call such as qmdzjx.akunde or
 * qmdzjw.akundb.
 */
using System.Linq;

namespace AlleNo.Extensions
{
    /// <summary>
    /// First link of the chain; callers enter here, and control moves forward through the later
    /// steps, never back.
    /// </summary>
    internal static class ValidationStep01
    {
        /// <summary>
        /// Gets its result in one of two ways. It returns qmdzjx.akunde(0) != 0 when the state
        /// machine reaches that case. Otherwise it returns whatever ValidationStep02.Validate
        /// returns for the reduced seed. text and context are passed on untouched.
        /// </summary>
        internal static bool Validate(ulong seed, string text, qmdzia context)
        {
            // Stays null until the formatting state runs. If the length check runs first,
            // string.Concat treats the null as an empty string, so only the suffix is counted.
            string formatted = default;
            // After this, seed is smaller than the modulus. A zero modulus would throw
            // DivideByZeroException. A negative int cast to ulong wraps to a value near 2^64 in an
            // unchecked context, which leaves small seeds unchanged.
            seed %= (ulong)qmdzjx.akunde(958);
            // Converting ulong to decimal is exact over its whole range, so the comparison has no
            // rounding. When it is false, the whole block is skipped and the method falls through
            // to the final call.
            switch ((decimal)seed < new decimal(qmdzjx.akunde(26)) ? 1 : 0)
            {
                case 1:
                    // A second test on the reduced seed. Only when its residue falls below the
                    // bound is seed XORed. The XORed value, not the reduced one, is what later
                    // steps receive.
                    switch ((seed % (ulong)qmdzjx.akunde(959) < (ulong)qmdzjx.akunde(39)) ? 1 : 0)
                    {
                        case 1:
                            seed ^= (ulong)qmdzjx.akunde(960);
                            break;
                    }
                    // Taken after the optional XOR, so the same input seed can give a different
                    // remainder depending on the test above.
                    ulong remainder = seed % (ulong)qmdzjx.akunde(961);
                    // The starting pair of state and step. Case 139 below restores exactly these
                    // two values, so that case restarts the machine from its first dispatch.
                    int state = qmdzjx.akunde(1);
                    int step = 24;
                    // Only a return leaves this loop. Every break here exits a switch, not the
                    // loop.
                    while (true)
                    {
                        // The step value is XORed with the same constant at the top of every pass.
                        // Assigning step = v therefore makes the next dispatch see v ^
                        // qmdzjx.akunde(1091). With the start value 24, the first dispatch sees 24
                        // ^ qmdzjx.akunde(1091).
                        step ^= qmdzjx.akunde(1091);
                        switch (step)
                        {
                            // The only outer case that consults state. The other outer cases only
                            // reassign step or fall to the shared update below.
                            case 138:
                                switch (state)
                                {
                                    case 147:
                                        // Renders the remainder with a format string from
                                        // qmdzjw.akundb. A format that ulong.ToString does not
                                        // accept throws FormatException, which escapes the whole
                                        // chain.
                                        formatted = remainder.ToString(qmdzjw.akundb(32109));
                                        state = qmdzjx.akunde(11);
                                        break;
                                    case 148:
                                        state = 6;
                                        break;
                                    case 149:
                                        // Counting the chars of ToArray gives the same number as
                                        // the concatenation's Length. The check is whether
                                        // formatted plus the looked-up suffix has at least
                                        // qmdzjx.akunde(6) characters.
                                        if (System.Linq.Enumerable.Count(System.Linq.Enumerable.ToArray(string.Concat(formatted, qmdzjw.akundb(32111)))) >= qmdzjx.akunde(6))
                                        {
                                            // Forwards the current seed, after the modulo and any
                                            // XOR, together with the same text and context.
                                            return ValidationStep02.Validate(seed, text, context);
                                        }
                                        state = 4;
                                        break;
                                    case 150:
                                        // Ends the chain here. ValidationStep02 and the later
                                        // steps are not called on this path.
                                        return qmdzjx.akunde(0) != 0;
                                    default:
                                        // An unmatched state sets step and continues directly.
                                        // This skips the XOR update of state below, so state keeps
                                        // its value into the next pass.
                                        step = qmdzjx.akunde(474);
                                        continue;
                                }
                                break;
                            // Restart: puts both variables back to their starting values from
                            // above.
                            case 139:
                                state = qmdzjx.akunde(1);
                                step = 24;
                                continue;
                            // Because of the XOR at the loop top, the next dispatch sees 25 ^
                            // qmdzjx.akunde(1091), not 25.
                            case 140:
                                step = 25;
                                continue;
                            // Does nothing itself, so control drops to the shared state and step
                            // update after the switch.
                            case 141:
                                break;
                            default:
                                // Uses the same assignment as the shared update below, so an
                                // unmatched step resumes where a handled case would.
                                step = qmdzjx.akunde(646);
                                continue;
                        }
                        // Runs after every handled state and after case 141. The state changes
                        // here by XOR, while the inner default and the outer reassigning cases
                        // skip it.
                        state ^= qmdzjx.akunde(845);
                        step = qmdzjx.akunde(646);
                    }
            }

            // Reached only when the threshold test above is false, because the loop inside the
            // case never ends without a return.
            return ValidationStep02.Validate(seed, text, context);
        }
    }

    /// <summary>
    /// Second link: same shape as ValidationStep01, but its starting state and step come from
    /// qmdzhf.rurdag instead of literals.
    /// </summary>
    internal static class ValidationStep02
    {
        /// <summary>
        /// Returns either qmdzjx.akunde(0) != 0 or the result of ValidationStep03.Validate. The
        /// reduced seed is passed on; text and context are passed unchanged.
        /// </summary>
        internal static bool Validate(ulong seed, string text, qmdzia context)
        {
            string formatted = default;
            // Applies this step's own modulus to the seed already reduced by ValidationStep01, so
            // the bound only tightens or stays the same when the modulus is positive.
            seed %= (ulong)qmdzjx.akunde(962);
            switch ((decimal)seed < new decimal(qmdzjx.akunde(42)) ? 1 : 0)
            {
                case 1:
                    switch ((seed % (ulong)qmdzjx.akunde(963) < (ulong)qmdzjx.akunde(964)) ? 1 : 0)
                    {
                        case 1:
                            seed ^= (ulong)qmdzjx.akunde(965);
                            break;
                    }
                    ulong remainder = seed % (ulong)qmdzjx.akunde(966);
                    // Both start values come from qmdzhf.rurdag calls. Case -137 repeats the same
                    // two calls, so a restart reproduces the first pass.
                    int state = qmdzhf.rurdag(140);
                    int step = qmdzhf.rurdag(143);
                    while (true)
                    {
                        // The XOR constant here, qmdzjx.akunde(645), differs from
                        // ValidationStep01's, so equal literals in the two steps lead to different
                        // dispatches.
                        step ^= qmdzjx.akunde(645);
                        switch (step)
                        {
                            // Sets step to -29, so the next dispatch sees -29 ^
                            // qmdzjx.akunde(645).
                            case -139:
                                step = -29;
                                continue;
                            case -138:
                                switch (state)
                                {
                                    case -155:
                                        // Takes its next state from qmdzhu.nvhqgi, and the shared
                                        // XOR below is then applied on top of it.
                                        state = qmdzhu.nvhqgi(112);
                                        break;
                                    case -154:
                                        formatted = remainder.ToString(qmdzjw.akundb(32087));
                                        state = -24;
                                        break;
                                    case -153:
                                        // Applies the same length rule as ValidationStep01 with a
                                        // different suffix. If formatted is still null, only the
                                        // suffix's length counts.
                                        if (System.Linq.Enumerable.Count(System.Linq.Enumerable.ToArray(string.Concat(formatted, qmdzjw.akundb(32081)))) >= qmdzjx.akunde(6))
                                        {
                                            return ValidationStep03.Validate(seed, text, context);
                                        }
                                        state = -25;
                                        break;
                                    case -152:
                                        return qmdzjx.akunde(0) != 0;
                                    default:
                                        // The literal -31 differs from the qmdzhw.fqxeby(117) used
                                        // by the outer default. An unmatched state therefore
                                        // resumes at a different dispatch than an unmatched step
                                        // does.
                                        step = -31;
                                        continue;
                                }
                                break;
                            case -137:
                                state = qmdzhf.rurdag(140);
                                step = qmdzhf.rurdag(143);
                                continue;
                            case -136:
                                break;
                            default:
                                step = qmdzhw.fqxeby(117);
                                continue;
                        }
                        // The state XOR constant here, qmdzjx.akunde(75), is the value
                        // ValidationStep13 uses for its step XOR.
                        state ^= qmdzjx.akunde(75);
                        step = qmdzhw.fqxeby(117);
                    }
            }

            // Fallthrough when the reduced seed is not below the threshold. The seed is forwarded
            // without the optional XOR.
            return ValidationStep03.Validate(seed, text, context);
        }
    }

    /// <summary>
    /// Third link. Its state values come from qmdzhu.nvhqgi and qmdzjc.jwotjh, and its loop is
    /// otherwise the same as in the earlier steps.
    /// </summary>
    internal static class ValidationStep03
    {
        /// <summary>
        /// Produces qmdzjx.akunde(0) != 0 or the result of ValidationStep04.Validate, depending on
        /// which state the loop reaches first.
        /// </summary>
        internal static bool Validate(ulong seed, string text, qmdzia context)
        {
            string formatted = default;
            seed %= (ulong)qmdzjx.akunde(967);
            // The threshold here is qmdzjx.akunde(968). If it returns zero or less, no reduced
            // seed passes, and the step forwards straight to ValidationStep04.
            switch ((decimal)seed < new decimal(qmdzjx.akunde(968)) ? 1 : 0)
            {
                case 1:
                    switch ((seed % (ulong)qmdzjx.akunde(469) < (ulong)qmdzjx.akunde(23)) ? 1 : 0)
                    {
                        case 1:
                            seed ^= (ulong)qmdzjx.akunde(969);
                            break;
                    }
                    ulong remainder = seed % (ulong)qmdzjx.akunde(970);
                    // Starts from qmdzhu.nvhqgi(108) and step -4. Case -152 restores these.
                    int state = qmdzhu.nvhqgi(108);
                    int step = -4;
                    while (true)
                    {
                        // The XOR constant qmdzjx.akunde(1092) is also the one ValidationStep04
                        // and ValidationStep07 use for their step.
                        step ^= qmdzjx.akunde(1092);
                        switch (step)
                        {
                            case -152:
                                state = qmdzhu.nvhqgi(108);
                                step = -4;
                                continue;
                            case -151:
                                step = -2;
                                continue;
                            case -150:
                                switch (state)
                                {
                                    case -152:
                                        // This length check comes first among the inner cases, but
                                        // which state is reached first depends on the looked-up
                                        // constants, not on case order.
                                        if (System.Linq.Enumerable.Count(System.Linq.Enumerable.ToArray(string.Concat(formatted, qmdzjw.akundb(32446)))) >= qmdzjx.akunde(6))
                                        {
                                            return ValidationStep04.Validate(seed, text, context);
                                        }
                                        state = -2;
                                        break;
                                    case -151:
                                        formatted = remainder.ToString(qmdzjw.akundb(32395));
                                        // Assigns the same qmdzjc.jwotjh(100) value that the outer
                                        // default and the shared update give to step. The shared
                                        // XOR below then alters it.
                                        state = qmdzjc.jwotjh(100);
                                        break;
                                    case -150:
                                        state = -1;
                                        break;
                                    case -149:
                                        return qmdzjx.akunde(0) != 0;
                                    default:
                                        // An unmatched state sets step to -1 and skips the shared
                                        // state update.
                                        step = -1;
                                        continue;
                                }
                                break;
                            case -149:
                                break;
                            default:
                                step = qmdzjc.jwotjh(100);
                                continue;
                        }
                        // The state XOR here uses qmdzjx.akunde(1091), the constant
                        // ValidationStep01 applies to step.
                        state ^= qmdzjx.akunde(1091);
                        step = qmdzjc.jwotjh(100);
                    }
            }

            // Reached only when the threshold test fails. ValidationStep04 then receives the seed
            // reduced here.
            return ValidationStep04.Validate(seed, text, context);
        }
    }

    /// <summary>
    /// Fourth link. Its literal inner values 139 to 142 are positive, and the outer cases are
    /// negative.
    /// </summary>
    internal static class ValidationStep04
    {
        /// <summary>
        /// Result: qmdzjx.akunde(0) != 0 from case 142, otherwise the value returned by
        /// ValidationStep05.Validate.
        /// </summary>
        internal static bool Validate(ulong seed, string text, qmdzia context)
        {
            string formatted = default;
            seed %= (ulong)qmdzjx.akunde(971);
            switch ((decimal)seed < new decimal(qmdzjx.akunde(482)) ? 1 : 0)
            {
                case 1:
                    // Reuses qmdzjx.akunde(645), ValidationStep02's step XOR, here as a modulus.
                    switch ((seed % (ulong)qmdzjx.akunde(645) < (ulong)qmdzjx.akunde(504)) ? 1 : 0)
                    {
                        case 1:
                            seed ^= (ulong)qmdzjx.akunde(972);
                            break;
                    }
                    ulong remainder = seed % (ulong)qmdzjx.akunde(973);
                    // Case -142 resets to this same pair: state from qmdzjx.akunde(1) and step
                    // -30.
                    int state = qmdzjx.akunde(1);
                    int step = -30;
                    while (true)
                    {
                        step ^= qmdzjx.akunde(1092);
                        switch (step)
                        {
                            case -142:
                                state = qmdzjx.akunde(1);
                                step = -30;
                                continue;
                            case -141:
                                switch (state)
                                {
                                    case 139:
                                        formatted = remainder.ToString(qmdzjw.akundb(32480));
                                        // Sets state to the literal 7. The length-failure path
                                        // sets it to qmdzjx.akunde(7), which is a separate lookup,
                                        // not this literal.
                                        state = 7;
                                        break;
                                    case 140:
                                        state = 6;
                                        break;
                                    case 141:
                                        if (System.Linq.Enumerable.Count(System.Linq.Enumerable.ToArray(string.Concat(formatted, qmdzjw.akundb(32482)))) >= qmdzjx.akunde(6))
                                        {
                                            return ValidationStep05.Validate(seed, text, context);
                                        }
                                        state = qmdzjx.akunde(7);
                                        break;
                                    case 142:
                                        return qmdzjx.akunde(0) != 0;
                                    default:
                                        // An unmatched state takes its next step from
                                        // qmdzhw.fqxeby(125), while an unmatched step uses
                                        // qmdzhf.rurdag(155).
                                        step = qmdzhw.fqxeby(125);
                                        continue;
                                }
                                break;
                            case -140:
                                step = -29;
                                continue;
                            case -139:
                                break;
                            default:
                                step = qmdzhf.rurdag(155);
                                continue;
                        }
                        // The state moves by XOR with qmdzjx.akunde(769) after each handled state
                        // or case -139.
                        state ^= qmdzjx.akunde(769);
                        step = qmdzhf.rurdag(155);
                    }
            }

            // Fallthrough taken when the reduced seed is not below qmdzjx.akunde(482).
            return ValidationStep05.Validate(seed, text, context);
        }
    }

    /// <summary>
    /// Fifth link. The reset in case -137 repeats its start values, qmdzhw.fqxeby(117) and -18.
    /// </summary>
    internal static class ValidationStep05
    {
        /// <summary>
        /// Returns qmdzjx.akunde(0) != 0 from case -143, or the result of ValidationStep06.Validate
        /// otherwise.
        /// </summary>
        internal static bool Validate(ulong seed, string text, qmdzia context)
        {
            string formatted = default;
            seed %= (ulong)qmdzjx.akunde(974);
            switch ((decimal)seed < new decimal(qmdzjx.akunde(388)) ? 1 : 0)
            {
                case 1:
                    switch ((seed % (ulong)qmdzjx.akunde(37) < (ulong)qmdzjx.akunde(386)) ? 1 : 0)
                    {
                        case 1:
                            seed ^= (ulong)qmdzjx.akunde(975);
                            break;
                    }
                    ulong remainder = seed % (ulong)qmdzjx.akunde(976);
                    // The same qmdzhw.fqxeby(117) start state is used by ValidationStep06. The
                    // different XOR constants in the two steps make them behave differently.
                    int state = qmdzhw.fqxeby(117);
                    int step = -18;
                    while (true)
                    {
                        // Shares qmdzjx.akunde(645) as its step XOR with ValidationStep02, but its
                        // outer case values differ.
                        step ^= qmdzjx.akunde(645);
                        switch (step)
                        {
                            case -139:
                                switch (state)
                                {
                                    case -146:
                                        state = -2;
                                        break;
                                    case -145:
                                        // Passing the length test forwards the current seed to
                                        // ValidationStep06 and ends this loop.
                                        if (System.Linq.Enumerable.Count(System.Linq.Enumerable.ToArray(string.Concat(formatted, qmdzjw.akundb(32458)))) >= qmdzjx.akunde(6))
                                        {
                                            return ValidationStep06.Validate(seed, text, context);
                                        }
                                        state = -31;
                                        break;
                                    case -144:
                                        // Sets formatted from the remainder. This is the only
                                        // assignment of formatted in this method, so a check
                                        // before it sees null.
                                        formatted = remainder.ToString(qmdzjw.akundb(32295));
                                        state = qmdzjc.jwotjh(93);
                                        break;
                                    case -143:
                                        return qmdzjx.akunde(0) != 0;
                                    default:
                                        // An unmatched state jumps with literal -31 and leaves
                                        // state as it is.
                                        step = -31;
                                        continue;
                                }
                                break;
                            case -138:
                                // The next dispatch sees -32 ^ qmdzjx.akunde(645).
                                step = -32;
                                continue;
                            case -137:
                                state = qmdzhw.fqxeby(117);
                                step = -18;
                                continue;
                            case -136:
                                break;
                            default:
                                step = qmdzhw.fqxeby(132);
                                continue;
                        }
                        // The shared update XORs state with qmdzjx.akunde(469) and sets step to
                        // qmdzhw.fqxeby(132).
                        state ^= qmdzjx.akunde(469);
                        step = qmdzhw.fqxeby(132);
                    }
            }

            // Reached only if the reduced seed is not below qmdzjx.akunde(388).
            return ValidationStep06.Validate(seed, text, context);
        }
    }

    /// <summary>
    /// Sixth link. Its outer cases are 138 to 141 after XOR with qmdzjx.akunde(751).
    /// </summary>
    internal static class ValidationStep06
    {
        /// <summary>
        /// Ends in qmdzjx.akunde(0) != 0 via case -141, or in ValidationStep07.Validate on every
        /// other exit.
        /// </summary>
        internal static bool Validate(ulong seed, string text, qmdzia context)
        {
            string formatted = default;
            seed %= (ulong)qmdzjx.akunde(977);
            switch ((decimal)seed < new decimal(qmdzjx.akunde(488)) ? 1 : 0)
            {
                case 1:
                    // The XOR on seed applies only when the residue modulo qmdzjx.akunde(978) is
                    // below qmdzjx.akunde(11).
                    switch ((seed % (ulong)qmdzjx.akunde(978) < (ulong)qmdzjx.akunde(11)) ? 1 : 0)
                    {
                        case 1:
                            seed ^= (ulong)qmdzjx.akunde(979);
                            break;
                    }
                    ulong remainder = seed % (ulong)qmdzjx.akunde(980);
                    int state = qmdzhw.fqxeby(117);
                    int step = 21;
                    while (true)
                    {
                        step ^= qmdzjx.akunde(751);
                        switch (step)
                        {
                            // Restart case: state back to qmdzhw.fqxeby(117) and step back to 21,
                            // the first-pass values.
                            case 138:
                                state = qmdzhw.fqxeby(117);
                                step = 21;
                                continue;
                            case 139:
                                switch (state)
                                {
                                    case -144:
                                        // The next state comes from qmdzhf.rurdag(133), then gets
                                        // the shared XOR with qmdzjx.akunde(845), the constant
                                        // ValidationStep01 also uses for state.
                                        state = qmdzhf.rurdag(133);
                                        break;
                                    case -143:
                                        if (System.Linq.Enumerable.Count(System.Linq.Enumerable.ToArray(string.Concat(formatted, qmdzjw.akundb(32316)))) >= qmdzjx.akunde(6))
                                        {
                                            return ValidationStep07.Validate(seed, text, context);
                                        }
                                        state = -31;
                                        break;
                                    case -142:
                                        formatted = remainder.ToString(qmdzjw.akundb(32265));
                                        state = -29;
                                        break;
                                    case -141:
                                        return qmdzjx.akunde(0) != 0;
                                    default:
                                        // The literal 18 differs from qmdzjx.akunde(38), used by
                                        // the outer default and the shared update.
                                        step = 18;
                                        continue;
                                }
                                break;
                            case 140:
                                // The next dispatch sees 20 ^ qmdzjx.akunde(751).
                                step = 20;
                                continue;
                            case 141:
                                break;
                            default:
                                step = qmdzjx.akunde(38);
                                continue;
                        }
                        state ^= qmdzjx.akunde(845);
                        step = qmdzjx.akunde(38);
                    }
            }

            // Taken when the threshold test fails. The seed reduced here is forwarded.
            return ValidationStep07.Validate(seed, text, context);
        }
    }

    /// <summary>
    /// Seventh link. It XORs step and state with the same value, qmdzjx.akunde(1092).
    /// </summary>
    internal static class ValidationStep07
    {
        /// <summary>
        /// Gives qmdzjx.akunde(0) != 0 from case -141, otherwise ValidationStep08.Validate's
        /// result.
        /// </summary>
        internal static bool Validate(ulong seed, string text, qmdzia context)
        {
            string formatted = default;
            seed %= (ulong)qmdzjx.akunde(981);
            switch ((decimal)seed < new decimal(qmdzjx.akunde(982)) ? 1 : 0)
            {
                case 1:
                    switch ((seed % (ulong)qmdzjx.akunde(964) < (ulong)qmdzjx.akunde(573)) ? 1 : 0)
                    {
                        case 1:
                            seed ^= (ulong)qmdzjx.akunde(983);
                            break;
                    }
                    ulong remainder = seed % (ulong)qmdzjx.akunde(984);
                    // Starts from qmdzhw.fqxeby(125) and step 4, and case 144 restores them.
                    int state = qmdzhw.fqxeby(125);
                    int step = 4;
                    while (true)
                    {
                        // Step and state share this XOR constant, so the state update below uses
                        // the same value as this line.
                        step ^= qmdzjx.akunde(1092);
                        switch (step)
                        {
                            case 144:
                                state = qmdzhw.fqxeby(125);
                                step = 4;
                                continue;
                            case 145:
                                // The next dispatch sees 6 ^ qmdzjx.akunde(1092).
                                step = 6;
                                continue;
                            case 146:
                                switch (state)
                                {
                                    case -144:
                                        // The suffix differs from the other steps. The rule is the
                                        // same: formatted plus suffix must reach qmdzjx.akunde(6)
                                        // characters to forward.
                                        if (System.Linq.Enumerable.Count(System.Linq.Enumerable.ToArray(string.Concat(formatted, qmdzjw.akundb(32359)))) >= qmdzjx.akunde(6))
                                        {
                                            return ValidationStep08.Validate(seed, text, context);
                                        }
                                        state = -28;
                                        break;
                                    case -143:
                                        state = -26;
                                        break;
                                    case -142:
                                        formatted = remainder.ToString(qmdzjw.akundb(32369));
                                        state = -25;
                                        break;
                                    case -141:
                                        return qmdzjx.akunde(0) != 0;
                                    default:
                                        // An unmatched state sets step from qmdzjx.akunde(11). An
                                        // unmatched step uses qmdzjx.akunde(8).
                                        step = qmdzjx.akunde(11);
                                        continue;
                                }
                                break;
                            case 147:
                                break;
                            default:
                                step = qmdzjx.akunde(8);
                                continue;
                        }
                        state ^= qmdzjx.akunde(1092);
                        step = qmdzjx.akunde(8);
                    }
            }

            // Used when the reduced seed is at or above qmdzjx.akunde(982).
            return ValidationStep08.Validate(seed, text, context);
        }
    }

    /// <summary>
    /// Eighth link. It XORs step with qmdzjx.akunde(1093) and state with qmdzjx.akunde(1095).
    /// </summary>
    internal static class ValidationStep08
    {
        /// <summary>
        /// Result: qmdzjx.akunde(0) != 0 from case -139, or whatever ValidationStep09.Validate
        /// returns.
        /// </summary>
        internal static bool Validate(ulong seed, string text, qmdzia context)
        {
            string formatted = default;
            seed %= (ulong)qmdzjx.akunde(985);
            switch ((decimal)seed < new decimal(qmdzjx.akunde(468)) ? 1 : 0)
            {
                case 1:
                    switch ((seed % (ulong)qmdzjx.akunde(493) < (ulong)qmdzjx.akunde(986)) ? 1 : 0)
                    {
                        case 1:
                            seed ^= (ulong)qmdzjx.akunde(987);
                            break;
                    }
                    ulong remainder = seed % (ulong)qmdzjx.akunde(988);
                    int state = qmdzhf.rurdag(140);
                    // Start step comes from qmdzjx.akunde(1), the same lookup ValidationStep01 and
                    // ValidationStep04 use for their start state.
                    int step = qmdzjx.akunde(1);
                    while (true)
                    {
                        step ^= qmdzjx.akunde(1093);
                        switch (step)
                        {
                            case 143:
                                state = qmdzhf.rurdag(140);
                                step = qmdzjx.akunde(1);
                                continue;
                            case 144:
                                switch (state)
                                {
                                    case -142:
                                        formatted = remainder.ToString(qmdzjw.akundb(32334));
                                        state = -17;
                                        break;
                                    case -141:
                                        // Takes the next state from qmdzhu.nvhqgi(101), which the
                                        // shared XOR then changes.
                                        state = qmdzhu.nvhqgi(101);
                                        break;
                                    case -140:
                                        if (System.Linq.Enumerable.Count(System.Linq.Enumerable.ToArray(string.Concat(formatted, qmdzjw.akundb(32328)))) >= qmdzjx.akunde(6))
                                        {
                                            return ValidationStep09.Validate(seed, text, context);
                                        }
                                        state = -18;
                                        break;
                                    case -139:
                                        return qmdzjx.akunde(0) != 0;
                                    default:
                                        // An unmatched state sets step to the literal 28 and skips
                                        // the state update.
                                        step = 28;
                                        continue;
                                }
                                break;
                            case 145:
                                // The next dispatch sees 2 ^ qmdzjx.akunde(1093).
                                step = 2;
                                continue;
                            case 146:
                                break;
                            default:
                                step = qmdzjx.akunde(6);
                                continue;
                        }
                        state ^= qmdzjx.akunde(1095);
                        step = qmdzjx.akunde(6);
                    }
            }

            // Fallthrough used when the threshold test fails.
            return ValidationStep09.Validate(seed, text, context);
        }
    }

    /// <summary>
    /// Ninth link. Its outer cases are 155 to 158 after XOR with qmdzjx.akunde(769).
    /// </summary>
    internal static class ValidationStep09
    {
        /// <summary>
        /// Returns qmdzjx.akunde(0) != 0 from case 153, otherwise the result of
        /// ValidationStep10.Validate.
        /// </summary>
        internal static bool Validate(ulong seed, string text, qmdzia context)
        {
            string formatted = default;
            seed %= (ulong)qmdzjx.akunde(989);
            switch ((decimal)seed < new decimal(qmdzjx.akunde(990)) ? 1 : 0)
            {
                case 1:
                    switch ((seed % (ulong)qmdzjx.akunde(991) < (ulong)qmdzjx.akunde(505)) ? 1 : 0)
                    {
                        case 1:
                            seed ^= (ulong)qmdzjx.akunde(992);
                            break;
                    }
                    ulong remainder = seed % (ulong)qmdzjx.akunde(993);
                    // Start state is qmdzjx.akunde(39) and start step is 20. Case 156 restores
                    // both.
                    int state = qmdzjx.akunde(39);
                    int step = 20;
                    while (true)
                    {
                        step ^= qmdzjx.akunde(769);
                        switch (step)
                        {
                            case 155:
                                // Sets step from qmdzjx.akunde(36), a lookup rather than a literal
                                // like the other steps use here.
                                step = qmdzjx.akunde(36);
                                continue;
                            case 156:
                                state = qmdzjx.akunde(39);
                                step = 20;
                                continue;
                            case 157:
                                switch (state)
                                {
                                    case 150:
                                        state = qmdzjx.akunde(486);
                                        break;
                                    case 151:
                                        if (System.Linq.Enumerable.Count(System.Linq.Enumerable.ToArray(string.Concat(formatted, qmdzjw.akundb(32022)))) >= qmdzjx.akunde(6))
                                        {
                                            return ValidationStep10.Validate(seed, text, context);
                                        }
                                        state = 20;
                                        break;
                                    case 152:
                                        formatted = remainder.ToString(qmdzjw.akundb(32099));
                                        // After formatting, the literal 26 is then XORed with
                                        // qmdzjx.akunde(1089) by the shared update.
                                        state = 26;
                                        break;
                                    case 153:
                                        return qmdzjx.akunde(0) != 0;
                                    default:
                                        step = 22;
                                        continue;
                                }
                                break;
                            case 158:
                                break;
                            default:
                                step = qmdzjx.akunde(461);
                                continue;
                        }
                        // The state XOR constant qmdzjx.akunde(1089) appears only in this step.
                        state ^= qmdzjx.akunde(1089);
                        step = qmdzjx.akunde(461);
                    }
            }

            // Reached only when the reduced seed is not below qmdzjx.akunde(990).
            return ValidationStep10.Validate(seed, text, context);
        }
    }

    /// <summary>
    /// Tenth link. Its values come from qmdzjc.jwotjh and qmdzhu.nvhqgi, and its step XOR is
    /// qmdzjx.akunde(1094).
    /// </summary>
    internal static class ValidationStep10
    {
        /// <summary>
        /// Ends with qmdzjx.akunde(0) != 0 from case -145, or with ValidationStep11.Validate.
        /// </summary>
        internal static bool Validate(ulong seed, string text, qmdzia context)
        {
            string formatted = default;
            seed %= (ulong)qmdzjx.akunde(994);
            switch ((decimal)seed < new decimal(qmdzjx.akunde(995)) ? 1 : 0)
            {
                case 1:
                    switch ((seed % (ulong)qmdzjx.akunde(45) < (ulong)qmdzjx.akunde(996)) ? 1 : 0)
                    {
                        case 1:
                            seed ^= (ulong)qmdzjx.akunde(997);
                            break;
                    }

                    ulong remainder = seed % (ulong)qmdzjx.akunde(998);
                    // Start state qmdzjc.jwotjh(90) and step -12. Case -150 reassigns both to the
                    // same values.
                    int state = qmdzjc.jwotjh(90);
                    int step = -12;
                    while (true)
                    {
                        step ^= qmdzjx.akunde(1094);
                        switch (step)
                        {
                            case -150:
                                state = qmdzjc.jwotjh(90);
                                step = -12;
                                continue;
                            case -149:
                                // Sets the next step from qmdzhu.nvhqgi(107), so the dispatch
                                // after it sees that value XORed with qmdzjx.akunde(1094).
                                step = qmdzhu.nvhqgi(107);
                                continue;
                            case -148:
                                switch (state)
                                {
                                    case -148:
                                        if (System.Linq.Enumerable.Count(System.Linq.Enumerable.ToArray(string.Concat(formatted, qmdzjw.akundb(32120)))) >= qmdzjx.akunde(6))
                                        {
                                            return ValidationStep11.Validate(seed, text, context);
                                        }
                                        // A too-short concatenation sets state to -1, and the
                                        // shared XOR below then changes it.
                                        state = -1;
                                        break;
                                    case -147:
                                        state = -3;
                                        break;
                                    case -146:
                                        formatted = remainder.ToString(qmdzjw.akundb(32085));
                                        state = qmdzhu.nvhqgi(108);
                                        break;
                                    case -145:
                                        return qmdzjx.akunde(0) != 0;
                                    default:
                                        step = -13;
                                        continue;
                                }
                                break;
                            case -147:
                                break;
                            default:
                                step = qmdzhu.nvhqgi(118);
                                continue;
                        }
                        // Uses qmdzjx.akunde(469) for state, the value ValidationStep11 uses for
                        // its step XOR.
                        state ^= qmdzjx.akunde(469);
                        step = qmdzhu.nvhqgi(118);
                    }
            }

            // Fallthrough when the threshold test fails.
            return ValidationStep11.Validate(seed, text, context);
        }
    }

    /// <summary>
    /// Eleventh link. Its start step is 0, so its first dispatch is on the XOR constant itself.
    /// </summary>
    internal static class ValidationStep11
    {
        /// <summary>
        /// Returns qmdzjx.akunde(0) != 0 from case -152, otherwise the result of
        /// ValidationStep12.Validate.
        /// </summary>
        internal static bool Validate(ulong seed, string text, qmdzia context)
        {
            string formatted = default;
            seed %= (ulong)qmdzjx.akunde(999);
            switch ((decimal)seed < new decimal(qmdzjx.akunde(539)) ? 1 : 0)
            {
                case 1:
                    switch ((seed % (ulong)qmdzjx.akunde(990) < (ulong)qmdzjx.akunde(35)) ? 1 : 0)
                    {
                        case 1:
                            seed ^= (ulong)qmdzjx.akunde(1000);
                            break;
                    }
                    ulong remainder = seed % (ulong)qmdzjx.akunde(1001);
                    int state = qmdzjc.jwotjh(102);
                    // Since 0 ^ K = K, the first dispatch sees qmdzjx.akunde(469) exactly. Case
                    // 143 resets step to 0 to reach it again.
                    int step = 0;
                    while (true)
                    {
                        step ^= qmdzjx.akunde(469);
                        switch (step)
                        {
                            case 141:
                                switch (state)
                                {
                                    case -155:
                                        formatted = remainder.ToString(qmdzjw.akundb(32419));
                                        state = -9;
                                        break;
                                    case -154:
                                        if (System.Linq.Enumerable.Count(System.Linq.Enumerable.ToArray(string.Concat(formatted, qmdzjw.akundb(32429)))) >= qmdzjx.akunde(6))
                                        {
                                            return ValidationStep12.Validate(seed, text, context);
                                        }
                                        state = -7;
                                        break;
                                    case -153:
                                        state = -10;
                                        break;
                                    case -152:
                                        return qmdzjx.akunde(0) != 0;
                                    default:
                                        step = 31;
                                        continue;
                                }
                                break;
                            case 142:
                                // The next dispatch sees 30 ^ qmdzjx.akunde(469).
                                step = 30;
                                continue;
                            case 143:
                                state = qmdzjc.jwotjh(102);
                                step = 0;
                                continue;
                            case 144:
                                break;
                            default:
                                step = qmdzjx.akunde(468);
                                continue;
                        }
                        // XORs state with qmdzjx.akunde(1088) and sets step from
                        // qmdzjx.akunde(468), the same value the outer default uses.
                        state ^= qmdzjx.akunde(1088);
                        step = qmdzjx.akunde(468);
                    }
            }

            // Used when the reduced seed is at or above qmdzjx.akunde(539).
            return ValidationStep12.Validate(seed, text, context);
        }
    }

    /// <summary>
    /// Twelfth link. Its inner states are the literals 155 to 158, and its outer cases are -144 to
    /// -141.
    /// </summary>
    internal static class ValidationStep12
    {
        /// <summary>
        /// Produces qmdzjx.akunde(0) != 0 from case 158, or the result of
        /// ValidationStep13.Validate.
        /// </summary>
        internal static bool Validate(ulong seed, string text, qmdzia context)
        {
            string formatted = default;
            seed %= (ulong)qmdzjx.akunde(1002);
            switch ((decimal)seed < new decimal(qmdzjx.akunde(109)) ? 1 : 0)
            {
                case 1:
                    switch ((seed % (ulong)qmdzjx.akunde(1003) < (ulong)qmdzjx.akunde(1004)) ? 1 : 0)
                    {
                        case 1:
                            seed ^= (ulong)qmdzjx.akunde(1005);
                            break;
                    }
                    ulong remainder = seed % (ulong)qmdzjx.akunde(1006);
                    // Start state qmdzjx.akunde(34) and step -25. Case -144 restores both.
                    int state = qmdzjx.akunde(34);
                    int step = -25;
                    while (true)
                    {
                        step ^= qmdzjx.akunde(986);
                        switch (step)
                        {
                            case -144:
                                state = qmdzjx.akunde(34);
                                step = -25;
                                continue;
                            case -143:
                                switch (state)
                                {
                                    case 155:
                                        if (System.Linq.Enumerable.Count(System.Linq.Enumerable.ToArray(string.Concat(formatted, qmdzjw.akundb(32405)))) >= qmdzjx.akunde(6))
                                        {
                                            return ValidationStep13.Validate(seed, text, context);
                                        }
                                        state = 13;
                                        break;
                                    case 156:
                                        state = 15;
                                        break;
                                    case 157:
                                        formatted = remainder.ToString(qmdzjw.akundb(32486));
                                        state = 8;
                                        break;
                                    case 158:
                                        return qmdzjx.akunde(0) != 0;
                                    default:
                                        // An unmatched state sets step to -28, while an unmatched
                                        // step uses qmdzhw.fqxeby(125).
                                        step = -28;
                                        continue;
                                }
                                break;
                            case -142:
                                // The next dispatch sees -26 ^ qmdzjx.akunde(986).
                                step = -26;
                                continue;
                            case -141:
                                break;
                            default:
                                step = qmdzhw.fqxeby(125);
                                continue;
                        }
                        state ^= qmdzjx.akunde(1093);
                        step = qmdzhw.fqxeby(125);
                    }
            }

            // Reached only when the threshold test fails.
            return ValidationStep13.Validate(seed, text, context);
        }
    }

    /// <summary>
    /// Thirteenth link. It XORs step with qmdzjx.akunde(75) and state with qmdzjx.akunde(769).
    /// </summary>
    internal static class ValidationStep13
    {
        /// <summary>
        /// Ends in qmdzjx.akunde(0) != 0 via case -146, or in ValidationStep14.Validate.
        /// </summary>
        internal static bool Validate(ulong seed, string text, qmdzia context)
        {
            string formatted = default;
            seed %= (ulong)qmdzjx.akunde(1007);
            switch ((decimal)seed < new decimal(qmdzjx.akunde(43)) ? 1 : 0)
            {
                case 1:
                    switch ((seed % (ulong)qmdzjx.akunde(1008) < (ulong)qmdzjx.akunde(1009)) ? 1 : 0)
                    {
                        case 1:
                            seed ^= (ulong)qmdzjx.akunde(1010);
                            break;
                    }
                    ulong remainder = seed % (ulong)qmdzjx.akunde(1011);
                    // Start state qmdzhf.rurdag(136) and step -10, restored by case -138.
                    int state = qmdzhf.rurdag(136);
                    int step = -10;
                    while (true)
                    {
                        step ^= qmdzjx.akunde(75);
                        switch (step)
                        {
                            case -138:
                                state = qmdzhf.rurdag(136);
                                step = -10;
                                continue;
                            case -137:
                                // The next dispatch sees -8 ^ qmdzjx.akunde(75).
                                step = -8;
                                continue;
                            case -136:
                                switch (state)
                                {
                                    case -149:
                                        formatted = remainder.ToString(qmdzjw.akundb(32511));
                                        state = -26;
                                        break;
                                    case -148:
                                        // Passing this check forwards the seed to the last link,
                                        // ValidationStep14.
                                        if (System.Linq.Enumerable.Count(System.Linq.Enumerable.ToArray(string.Concat(formatted, qmdzjw.akundb(32505)))) >= qmdzjx.akunde(6))
                                        {
                                            return ValidationStep14.Validate(seed, text, context);
                                        }
                                        state = -28;
                                        break;
                                    case -147:
                                        state = -25;
                                        break;
                                    case -146:
                                        return qmdzjx.akunde(0) != 0;
                                    default:
                                        step = -7;
                                        continue;
                                }
                                break;
                            case -135:
                                break;
                            default:
                                step = qmdzjc.jwotjh(105);
                                continue;
                        }
                        state ^= qmdzjx.akunde(769);
                        step = qmdzjc.jwotjh(105);
                    }
            }

            // Fallthrough when the reduced seed is at or above qmdzjx.akunde(43).
            return ValidationStep14.Validate(seed, text, context);
        }
    }

    /// <summary>
    /// Last link. Each forwarding path here calls qmdzfx.ohopev instead of another ValidationStep.
    /// </summary>
    internal static class ValidationStep14
    {
        /// <summary>
        /// Returns qmdzjx.akunde(0) != 0 from case -152, or whatever qmdzfx.ohopev returns for the
        /// current seed, text and context.
        /// </summary>
        internal static bool Validate(ulong seed, string text, qmdzia context)
        {
            string formatted = default;
            seed %= (ulong)qmdzjx.akunde(1012);
            switch ((decimal)seed < new decimal(qmdzjx.akunde(1013)) ? 1 : 0)
            {
                case 1:
                    switch ((seed % (ulong)qmdzjx.akunde(1014) < (ulong)qmdzjx.akunde(1015)) ? 1 : 0)
                    {
                        case 1:
                            seed ^= (ulong)qmdzjx.akunde(1016);
                            break;
                    }
                    ulong remainder = seed % (ulong)qmdzjx.akunde(1017);
                    // Start state qmdzhu.nvhqgi(112) and step 4. Case 156 restores both.
                    int state = qmdzhu.nvhqgi(112);
                    int step = 4;
                    while (true)
                    {
                        step ^= qmdzjx.akunde(1094);
                        switch (step)
                        {
                            case 154:
                                // The next dispatch sees 3 ^ qmdzjx.akunde(1094).
                                step = 3;
                                continue;
                            case 155:
                                switch (state)
                                {
                                    case -155:
                                        formatted = remainder.ToString(qmdzjw.akundb(32289));
                                        state = -24;
                                        break;
                                    case -154:
                                        state = -23;
                                        break;
                                    case -153:
                                        if (System.Linq.Enumerable.Count(System.Linq.Enumerable.ToArray(string.Concat(formatted, qmdzjw.akundb(32291)))) >= qmdzjx.akunde(6))
                                        {
                                            // Leaves the chain: the current seed, text and context
                                            // go to qmdzfx.ohopev, and its result is returned as
                                            // is.
                                            return qmdzfx.ohopev(seed, text, context);
                                        }
                                        state = -25;
                                        break;
                                    case -152:
                                        return qmdzjx.akunde(0) != 0;
                                    default:
                                        step = qmdzjx.akunde(8);
                                        continue;
                                }
                                break;
                            case 156:
                                state = qmdzhu.nvhqgi(112);
                                step = 4;
                                continue;
                            case 157:
                                break;
                            default:
                                step = qmdzjx.akunde(5);
                                continue;
                        }
                        // XORs state with qmdzjx.akunde(75), which ValidationStep02 also uses for
                        // state, and sets step from qmdzjx.akunde(5).
                        state ^= qmdzjx.akunde(75);
                        step = qmdzjx.akunde(5);
                    }
            }

            // Reached when the threshold test fails. qmdzfx.ohopev then gets the seed reduced only
            // by this step's modulus.
            return qmdzfx.ohopev(seed, text, context);
        }
    }
}
