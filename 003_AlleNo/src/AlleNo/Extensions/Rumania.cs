/*
 * Thirteen static stages pass an unsigned value down a chain. Each stage first reduces the value
 * by a modulus taken from the numeric lookup fhawrd.mftaav, then runs two switch loops whose next
 * case is picked by XOR-ing a state integer with another looked-up key. In the first loop a stage
 * returns whatever the next stage returns, leaves the loop, or XORs the value with a looked-up
 * mask before leaving. In the second loop it hashes the remainder, may again hand off to the next
 * stage, formats the out message and returns a bool. The text and options arguments travel
 * unchanged from stage to stage, and stage thirteen hands off to fhawjk.thryjy, so one call can
 * pass through every later stage.
 */
using System;
using System.Linq;


namespace AlleNo.Extensions
{
    /// <summary>
    /// Head of the chain as declared: none of the stages below forwards to this one, while each of
    /// the others is reached from the stage just before it.
    /// </summary>
    internal static class ValueCheckStage01
    {
        /// <summary>
        /// Gives either the next stage's answer, with its bool and message passed back unchanged,
        /// or a bool read from table entry 0 after the message is set here. Which path runs depends
        /// on the reduced value and on the keys that steer the two switch loops.
        /// </summary>
        internal static bool Check(ulong value, string text, fhawpe options, out string message)
        {
            // An out parameter must be assigned before any return. Clearing it first meets that
            // rule, and a forward later overwrites it with the next stage's message.
            message = null;
            // Reducing first bounds every later comparison: if the divisor were 10, a value of 123
            // would become 3. The int entry is cast to ulong, so an entry of -1 becomes
            // 18446744073709551615 and leaves any smaller value unchanged. A zero entry raises
            // DivideByZeroException.
            value %= (ulong)fhawrd.mftaav(597);
            // Stays 0 until the hash case in the second loop assigns it, so the character-count
            // test sees 0 if it runs before that case.
            int hash = default;
            // Start state for the first loop; the default branch puts this same value back
            // whenever an XOR result matches no case.
            int state = fhawds.jbcdob(28);
            bool checking = true;
            while (checking)
            {
                // The XOR result is both the case selector and the new stored state, so a case
                // that assigns state picks what is XORed on the next pass. For example, with state
                // 5 and key 3 the switch sees 6 and state holds 6 afterwards.
                switch (state ^= fhawrd.mftaav(1084))
                {
                    case -84:
                        // Only redirects: the next pass XORs -1 with the key to reach another
                        // case.
                        state = -1;
                        break;
                    case -83:
                        // Leaves the loop with value unchanged when the value's remainder by one
                        // entry reaches a second entry; otherwise the state moves on to another
                        // case.
                        if (value % (ulong)fhawrd.mftaav(599) >= (ulong)fhawrd.mftaav(7))
                        {
                            // break exits only the switch; clearing checking is what ends the
                            // while loop and skips the remaining cases.
                            checking = false;
                            break;
                        }
                        state = -4;
                        break;
                    case -82:
                        // Values at or above this looked-up threshold are not judged here. The
                        // next stage receives the already reduced value with the same text and
                        // options, and its bool and message become this call's result.
                        if (value >= (ulong)fhawrd.mftaav(598))
                        {
                            return ValueCheckStage02.Check(value, text, options, out message);
                        }
                        state = -2;
                        break;
                    case -81:
                        // XORs a looked-up mask into value and ends the loop. From here on, the
                        // altered value feeds the remainder, the message and any later forward.
                        value ^= (ulong)fhawrd.mftaav(600);
                        checking = false;
                        break;
                    default:
                        // Any XOR result that matches no case restarts from the initial state.
                        state = fhawds.jbcdob(28);
                        break;
                }
            }
            // The remainder is used only by the hash case; value itself stays as the first loop
            // left it.
            ulong remainder = value % (ulong)fhawrd.mftaav(601);
            // Second-loop state, seeded from a different lookup and steered by its own key, so its
            // case labels have no link to those of the first loop.
            int step = fhawde.egubfd(17);
            while (true)
            {
                switch (step ^= fhawrd.mftaav(494))
                {
                    case -78:
                        step = -27;
                        break;
                    case -77:
                        // Builds the message from the current value with a looked-up format
                        // string. A forward taken later in this loop replaces it with the next
                        // stage's message.
                        message = string.Format(fhawrc.mftaas(3310), value);
                        step = -30;
                        break;
                    case -76:
                        // Joining the int hash with a looked-up string and counting the characters
                        // measures the decimal length of hash, minus sign included, plus that
                        // string's length. For example, a hash of -12345 with a two-character
                        // string counts 8. At or above the looked-up minimum the call is
                        // forwarded, as in the threshold case.
                        if (Enumerable.Count(string.Concat(hash, fhawrc.mftaas(3289)).ToArray()) >= fhawrd.mftaav(6))
                        {
                            return ValueCheckStage02.Check(value, text, options, out message);
                        }
                        step = -28;
                        break;
                    case -75:
                        message.Substring(fhawrd.mftaav(0), message.Length - fhawrd.mftaav(1));
                        step = -32;
                        break;
                    case -74:
                        // Formats the remainder with a looked-up format string and takes that
                        // string's hash code. On runtimes that randomize string hashing per
                        // process, such as .NET Core, the count tested in the forwarding case can
                        // differ between runs for the same input.
                        hash = remainder.ToString(fhawrc.mftaas(3270)).GetHashCode();
                        step = fhawds.jbcdob(26);
                        break;
                    case -73:
                        // The local verdict reads table entry 0, the same entry every stage uses
                        // here, so it does not depend on value, text or options.
                        return fhawrd.mftaav(0) != 0;
                    default:
                        step = fhawde.egubfd(17);
                        break;
                }
            }
        }
    }
    /// <summary>
    /// Second link: called from both forwarding cases of the first stage, and forwards to stage 03
    /// under the same two kinds of test, with its own divisors, thresholds, masks and keys.
    /// </summary>
    internal static class ValueCheckStage02
   {
        internal static bool Check(ulong value, string text, fhawpe options, out string message)
        {
            message = null;
            // A value forwarded from the stage above is reduced again here by a different entry.
            // The rules for zero and negative entries still hold.
            value %= (ulong)fhawrd.mftaav(602);
            int hash = default;
            int state = fhawds.jbcdob(40);
            bool checking = true;
            while (checking)
            {
                switch (state ^= fhawrd.mftaav(577))
                {
                    case -78:
                        // Exit test for this stage: the remainder by entry 604 is compared with
                        // entry 5, and value is kept as it is when the loop ends here.
                        if (value % (ulong)fhawrd.mftaav(604) >= (ulong)fhawrd.mftaav(5))
                        {
                            checking = false;
                            break;
                        }
                        state = -5;
                        break;
                    case -77:
                        state = fhawds.jbcdob(28);
                        break;
                    case -76:
                        // Hands off to stage 03 with the reduced value when it reaches entry 603.
                        if (value >= (ulong)fhawrd.mftaav(603))
                        {
                            return ValueCheckStage03.Check(value, text, options, out message);
                        }
                        state = -4;
                        break;
                    case -75:
                        // Mask from entry 605; the altered value is what the message and any later
                        // forward see.
                        value ^= (ulong)fhawrd.mftaav(605);
                        checking = false;
                        break;
                    default:
                        state = fhawds.jbcdob(40);
                        break;
                }
            }
            // This divisor comes from entry 326, outside the 602 to 605 range the first half of
            // this stage reads.
            ulong remainder = value % (ulong)fhawrd.mftaav(326);
            int step = fhawpw.fkqaqy(47);
            while (true)
            {
                switch (step ^= fhawrd.mftaav(1042))
                {
                    case -75:
                        // Hash of the formatted remainder, read by the character-count case; until
                        // this case runs, hash is still 0.
                        hash = remainder.ToString(fhawrc.mftaas(3745)).GetHashCode();
                        step = fhawde.egubfd(18);
                        break;
                    case -74:
                        message.Substring(fhawrd.mftaav(0), message.Length - fhawrd.mftaav(1));
                        step = -24;
                        break;
                    case -73:
                        step = -27;
                        break;
                    case -72:
                        // Forwards to stage 03 when the hash digits plus the looked-up string
                        // reach the minimum from entry 6, the same minimum every stage uses.
                        if (Enumerable.Count(string.Concat(hash, fhawrc.mftaas(3757)).ToArray()) >= fhawrd.mftaav(6))
                        {
                            return ValueCheckStage03.Check(value, text, options, out message);
                        }
                        step = -21;
                        break;
                    case -71:
                        // Message from the current value; stage 02 uses its own format entry, so
                        // each stage's message can differ.
                        message = string.Format(fhawrc.mftaas(3754), value);
                        step = -28;
                        break;
                    case -70:
                        return fhawrd.mftaav(0) != 0;
                    default:
                        step = fhawpw.fkqaqy(47);
                        break;
                }
            }
        }
    }
    /// <summary>
    /// Third link: the first loop starts from fhawde.egubfd(25) with key entry 31, and forwarding
    /// goes to stage 04.
    /// </summary>
    internal static class ValueCheckStage03
    {
        internal static bool Check(ulong value, string text, fhawpe options, out string message)
        {
            message = null;
            // Each stage reduces by its own entry, so a value reaching this point has been folded
            // three times, once per stage entered.
            value %= (ulong)fhawrd.mftaav(606);
            int hash = default;
            int state = fhawde.egubfd(25);
            bool checking = true;
            while (checking)
            {
                switch (state ^= fhawrd.mftaav(31))
                {
                    case -90:
                        // Ends the first loop, keeping value, when the remainder by entry 608
                        // reaches entry 7. The other branch moves the state to a looked-up value
                        // rather than a literal.
                        if (value % (ulong)fhawrd.mftaav(608) >= (ulong)fhawrd.mftaav(7))
                        {
                            checking = false;
                            break;
                        }
                        state = fhawde.egubfd(29);
                        break;
                    case -89:
                        state = -1;
                        break;
                    case -88:
                        if (value >= (ulong)fhawrd.mftaav(607))
                        {
                            return ValueCheckStage04.Check(value, text, options, out message);
                        }
                        state = -2;
                        break;
                    case -87:
                        // Mask from entry 609 changes value before the remainder below is taken,
                        // so the remainder comes from the masked value.
                        value ^= (ulong)fhawrd.mftaav(609);
                        checking = false;
                        break;
                    default:
                        state = fhawde.egubfd(25);
                        break;
                }
            }
            ulong remainder = value % (ulong)fhawrd.mftaav(610);
            int step = fhawrd.mftaav(12);
            while (true)
            {
                // The key from entry 514 makes this loop's labels positive; they are matched the
                // same way as the negative labels elsewhere.
                switch (step ^= fhawrd.mftaav(514))
                {
                    case 81:
                        hash = remainder.ToString(fhawrc.mftaas(3824)).GetHashCode();
                        step = fhawrd.mftaav(7);
                        break;
                    case 82:
                        // The count test forwards to stage 04 with the value after any masking,
                        // not the original argument.
                        if (Enumerable.Count(string.Concat(hash, fhawrc.mftaas(3826)).ToArray()) >= fhawrd.mftaav(6))
                        {
                            return ValueCheckStage04.Check(value, text, options, out message);
                        }
                        step = 3;
                        break;
                    case 83:
                        message.Substring(fhawrd.mftaav(0), message.Length - fhawrd.mftaav(1));
                        step = 0;
                        break;
                    case 84:
                        step = 2;
                        break;
                    case 85:
                        // The message uses the value, not the remainder; only the hash depends on
                        // the remainder.
                        message = string.Format(fhawrc.mftaas(3835), value);
                        step = 5;
                        break;
                    case 86:
                        return fhawrd.mftaav(0) != 0;
                    default:
                        step = fhawrd.mftaav(12);
                        break;
                }
            }
        }
    }
    /// <summary>
    /// Fourth link, forwarding to stage 05; both of its loops start from literal-free lookups in
    /// fhawrd.
    /// </summary>
    internal static class ValueCheckStage04
    {
        internal static bool Check(ulong value, string text, fhawpe options, out string message)
        {
            message = null;
            // Reduces by entry 611; with a negative entry the cast to ulong turns it into a huge
            // divisor that keeps most values as they are.
            value %= (ulong)fhawrd.mftaav(611);
            int hash = default;
            int state = fhawrd.mftaav(54);
            bool checking = true;
            while (checking)
            {
                switch (state ^= fhawrd.mftaav(514))
                {
                    case 88:
                        // Loop exit without masking when the remainder by entry 613 reaches entry
                        // 5.
                        if (value % (ulong)fhawrd.mftaav(613) >= (ulong)fhawrd.mftaav(5))
                        {
                            checking = false;
                            break;
                        }
                        state = 13;
                        break;
                    case 89:
                        // Values at or above entry 612 go on to stage 05, and that stage's result
                        // is returned unchanged.
                        if (value >= (ulong)fhawrd.mftaav(612))
                        {
                            return ValueCheckStage05.Check(value, text, options, out message);
                        }
                        state = fhawrd.mftaav(16);
                        break;
                    case 90:
                        state = 12;
                        break;
                    case 91:
                        // Masks with entry 614 and stops the loop; the remainder then uses entry
                        // 615.
                        value ^= (ulong)fhawrd.mftaav(614);
                        checking = false;
                        break;
                    default:
                        state = fhawrd.mftaav(54);
                        break;
                }
            }
            ulong remainder = value % (ulong)fhawrd.mftaav(615);
            int step = fhawrd.mftaav(480);
            while (true)
            {
                switch (step ^= fhawrd.mftaav(1042))
                {
                    case 76:
                        // hash here is whatever the hash case stored, or 0 if that case has not
                        // run yet on this call; the string joined to it comes from entry 3777.
                        if (Enumerable.Count(string.Concat(hash, fhawrc.mftaas(3777)).ToArray()) >= fhawrd.mftaav(6))
                        {
                            return ValueCheckStage05.Check(value, text, options, out message);
                        }
                        step = 28;
                        break;
                    case 77:
                        step = 31;
                        break;
                    case 78:
                        message = string.Format(fhawrc.mftaas(3791), value);
                        step = 2;
                        break;
                    case 79:
                        // Hash source: remainder formatted with entry 3647.
                        hash = remainder.ToString(fhawrc.mftaas(3647)).GetHashCode();
                        step = 30;
                        break;
                    case 80:
                        message.Substring(fhawrd.mftaav(0), message.Length - fhawrd.mftaav(1));
                        step = 3;
                        break;
                    case 81:
                        return fhawrd.mftaav(0) != 0;
                    default:
                        step = fhawrd.mftaav(480);
                        break;
                }
            }
        }
    }
    /// <summary>
    /// Fifth link: the first loop starts from fhawop.cvoqcl(54) with key entry 959, and forwarding
    /// goes to stage 06.
    /// </summary>
    internal static class ValueCheckStage05
   {
        internal static bool Check(ulong value, string text, fhawpe options, out string message)
        {
            message = null;
            // Reduces by entry 616 before any test.
            value %= (ulong)fhawrd.mftaav(616);
            int hash = default;
            int state = fhawop.cvoqcl(54);
            bool checking = true;
            while (checking)
            {
                switch (state ^= fhawrd.mftaav(959))
                {
                    case -81:
                        // Divisor entry 319 and bound entry 4 decide whether value leaves the loop
                        // unmasked.
                        if (value % (ulong)fhawrd.mftaav(319) >= (ulong)fhawrd.mftaav(4))
                        {
                            checking = false;
                            break;
                        }
                        state = -29;
                        break;
                    case -80:
                        state = fhawde.egubfd(17);
                        break;
                    case -79:
                        // Forward to stage 06 at or above entry 617; text and options are passed
                        // through untouched.
                        if (value >= (ulong)fhawrd.mftaav(617))
                        {
                            return ValueCheckStage06.Check(value, text, options, out message);
                        }
                        state = -2;
                        break;
                    case -78:
                        // Mask entry 618; after this step value may be larger than the divisor
                        // used above, because XOR can set high bits.
                        value ^= (ulong)fhawrd.mftaav(618);
                        checking = false;
                        break;
                    default:
                        state = fhawop.cvoqcl(54);
                        break;
                }
            }
            ulong remainder = value % (ulong)fhawrd.mftaav(619);
            int step = fhawop.cvoqcl(57);
            while (true)
            {
                switch (step ^= fhawrd.mftaav(1026))
                {
                    case -84:
                        step = -32;
                        break;
                    case -83:
                        message = string.Format(fhawrc.mftaas(3604), value);
                        step = -4;
                        break;
                    case -82:
                        // Remainder here uses divisor entry 619 and format entry 3591.
                        hash = remainder.ToString(fhawrc.mftaas(3591)).GetHashCode();
                        step = fhawds.jbcdob(26);
                        break;
                    case -81:
                        // Character count against entry 6 again; a negative hash adds one
                        // character for the sign.
                        if (Enumerable.Count(string.Concat(hash, fhawrc.mftaas(3585)).ToArray()) >= fhawrd.mftaav(6))
                        {
                            return ValueCheckStage06.Check(value, text, options, out message);
                        }
                        step = -31;
                        break;
                    case -80:
                        message.Substring(fhawrd.mftaav(0), message.Length - fhawrd.mftaav(1));
                        step = -3;
                        break;
                    case -79:
                        return fhawrd.mftaav(0) != 0;
                    default:
                        step = fhawop.cvoqcl(57);
                        break;
                }
            }
        }
    }
    /// <summary>
    /// Sixth link, forwarding to stage 07; its first loop is keyed by entry 544.
    /// </summary>
    internal static class ValueCheckStage06
    {
        internal static bool Check(ulong value, string text, fhawpe options, out string message)
        {
            message = null;
            // Reduction by entry 620; a zero entry here would throw before any state is set.
            value %= (ulong)fhawrd.mftaav(620);
            int hash = default;
            int state = fhawpw.fkqaqy(45);
            bool checking = true;
            while (checking)
            {
                switch (state ^= fhawrd.mftaav(544))
                {
                    case -78:
                        // Remainder by entry 622 compared with entry 5 ends the loop unmasked.
                        if (value % (ulong)fhawrd.mftaav(622) >= (ulong)fhawrd.mftaav(5))
                        {
                            checking = false;
                            break;
                        }
                        state = fhawds.jbcdob(14);
                        break;
                    case -77:
                        state = -7;
                        break;
                    case -76:
                        // Forwards to stage 07 when value reaches entry 621.
                        if (value >= (ulong)fhawrd.mftaav(621))
                        {
                            return ValueCheckStage07.Check(value, text, options, out message);
                        }
                        state = -8;
                        break;
                    case -75:
                        // Masks with entry 623 and ends the loop.
                        value ^= (ulong)fhawrd.mftaav(623);
                        checking = false;
                        break;
                    default:
                        state = fhawpw.fkqaqy(45);
                        break;
                }
            }
            // Divisor entry 239 is outside this stage's 620 to 623 range.
            ulong remainder = value % (ulong)fhawrd.mftaav(239);
            int step = fhawrd.mftaav(46);
            while (true)
            {
                switch (step ^= fhawrd.mftaav(494))
                {
                    case 90:
                        message.Substring(fhawrd.mftaav(0), message.Length - fhawrd.mftaav(1));
                        step = 8;
                        break;
                    case 91:
                        step = 12;
                        break;
                    case 92:
                        message = string.Format(fhawrc.mftaas(3685), value);
                        step = fhawrd.mftaav(40);
                        break;
                    case 93:
                        // The forward from the count test has the same effect as the threshold
                        // forward: the next stage's bool and message replace anything set here.
                        if (Enumerable.Count(string.Concat(hash, fhawrc.mftaas(3670)).ToArray()) >= fhawrd.mftaav(6))
                        {
                            return ValueCheckStage07.Check(value, text, options, out message);
                        }
                        step = 11;
                        break;
                    case 94:
                        hash = remainder.ToString(fhawrc.mftaas(3656)).GetHashCode();
                        step = 10;
                        break;
                    case 95:
                        return fhawrd.mftaav(0) != 0;
                    default:
                        step = fhawrd.mftaav(46);
                        break;
                }
            }
        }
    }
    /// <summary>
    /// Seventh link, forwarding to stage 08; the first loop starts from fhawds.jbcdob(26) with key
    /// entry 514.
    /// </summary>
    internal static class ValueCheckStage07
   {
        internal static bool Check(ulong value, string text, fhawpe options, out string message)
        {
            message = null;
            // Reduces by entry 624.
            value %= (ulong)fhawrd.mftaav(624);
            int hash = default;
            int state = fhawds.jbcdob(26);
            bool checking = true;
            while (checking)
            {
                switch (state ^= fhawrd.mftaav(514))
                {
                    case -77:
                        // Loop exit when the remainder by entry 626 reaches entry 8.
                        if (value % (ulong)fhawrd.mftaav(626) >= (ulong)fhawrd.mftaav(8))
                        {
                            checking = false;
                            break;
                        }
                        state = -32;
                        break;
                    case -76:
                        state = -30;
                        break;
                    case -75:
                        if (value >= (ulong)fhawrd.mftaav(625))
                        {
                            return ValueCheckStage08.Check(value, text, options, out message);
                        }
                        state = -27;
                        break;
                    case -74:
                        // Mask from entry 627; the remainder below then uses entry 628.
                        value ^= (ulong)fhawrd.mftaav(627);
                        checking = false;
                        break;
                    default:
                        state = fhawds.jbcdob(26);
                        break;
                }
            }
            ulong remainder = value % (ulong)fhawrd.mftaav(628);
            int step = fhawrd.mftaav(66);
            while (true)
            {
                // Key entry 1083 differs from the 1084 used by the first stage's first loop, so a
                // one-step change in index gives a different case order.
                switch (step ^= fhawrd.mftaav(1083))
                {
                    case 78:
                        hash = remainder.ToString(fhawrc.mftaas(3489)).GetHashCode();
                        step = 5;
                        break;
                    case 79:
                        message.Substring(fhawrd.mftaav(0), message.Length - fhawrd.mftaav(1));
                        step = 7;
                        break;
                    case 80:
                        message = string.Format(fhawrc.mftaas(3491), value);
                        step = 27;
                        break;
                    case 81:
                        // Count test against entry 6, with the joined string from entry 3475.
                        if (Enumerable.Count(string.Concat(hash, fhawrc.mftaas(3475)).ToArray()) >= fhawrd.mftaav(6))
                        {
                            return ValueCheckStage08.Check(value, text, options, out message);
                        }
                        step = 4;
                        break;
                    case 82:
                        step = 6;
                        break;
                    case 83:
                        return fhawrd.mftaav(0) != 0;
                    default:
                        step = fhawrd.mftaav(66);
                        break;
                }
            }
        }
    }
    /// <summary>
    /// Eighth link, forwarding to stage 09; the first loop starts from entry 6 with key entry 1042.
    /// </summary>
    internal static class ValueCheckStage08
    {
        internal static bool Check(ulong value, string text, fhawpe options, out string message)
        {
            message = null;
            // Reduces by entry 629.
            value %= (ulong)fhawrd.mftaav(629);
            int hash = default;
            int state = fhawrd.mftaav(6);
            bool checking = true;
            while (checking)
            {
                switch (state ^= fhawrd.mftaav(1042))
                {
                    case 79:
                        // The unmasked exit needs the remainder by entry 631 to reach entry 14.
                        if (value % (ulong)fhawrd.mftaav(631) >= (ulong)fhawrd.mftaav(14))
                        {
                            checking = false;
                            break;
                        }
                        state = 0;
                        break;
                    case 80:
                        state = fhawrd.mftaav(5);
                        break;
                    case 81:
                        if (value >= (ulong)fhawrd.mftaav(630))
                        {
                            return ValueCheckStage09.Check(value, text, options, out message);
                        }
                        state = 29;
                        break;
                    case 82:
                        // Mask from entry 632 ends the loop; remainder divisor entry 633 follows.
                        value ^= (ulong)fhawrd.mftaav(632);
                        checking = false;
                        break;
                    default:
                        state = fhawrd.mftaav(6);
                        break;
                }
            }
            ulong remainder = value % (ulong)fhawrd.mftaav(633);
            int step = fhawpw.fkqaqy(50);
            while (true)
            {
                switch (step ^= fhawrd.mftaav(386))
                {
                    case -75:
                        message.Substring(fhawrd.mftaav(0), message.Length - fhawrd.mftaav(1));
                        step = -11;
                        break;
                    case -74:
                        // Count of hash characters plus the entry 3575 string, compared with entry
                        // 6.
                        if (Enumerable.Count(string.Concat(hash, fhawrc.mftaas(3575)).ToArray()) >= fhawrd.mftaav(6))
                        {
                            return ValueCheckStage09.Check(value, text, options, out message);
                        }
                        step = -10;
                        break;
                    case -73:
                        step = -8;
                        break;
                    case -72:
                        hash = remainder.ToString(fhawrc.mftaas(3580)).GetHashCode();
                        step = fhawpw.fkqaqy(24);
                        break;
                    case -71:
                        message = string.Format(fhawrc.mftaas(3582), value);
                        step = -6;
                        break;
                    case -70:
                        return fhawrd.mftaav(0) != 0;
                    default:
                        step = fhawpw.fkqaqy(50);
                        break;
                }
            }
        }
    }
    /// <summary>
    /// Ninth link, forwarding to stage 10; both loops here use key entry 959.
    /// </summary>
    internal static class ValueCheckStage09
    {
        internal static bool Check(ulong value, string text, fhawpe options, out string message)
        {
            message = null;
            // Reduces by entry 634.
            value %= (ulong)fhawrd.mftaav(634);
            int hash = default;
            int state = fhawop.cvoqcl(44);
            bool checking = true;
            while (checking)
            {
                switch (state ^= fhawrd.mftaav(959))
                {
                    case -77:
                        state = -30;
                        break;
                    case -76:
                        // Divisor entry 161 and bound entry 12 give the unmasked exit.
                        if (value % (ulong)fhawrd.mftaav(161) >= (ulong)fhawrd.mftaav(12))
                        {
                            checking = false;
                            break;
                        }
                        state = -25;
                        break;
                    case -75:
                        if (value >= (ulong)fhawrd.mftaav(635))
                        {
                            return ValueCheckStage10.Check(value, text, options, out message);
                        }
                        state = fhawop.cvoqcl(58);
                        break;
                    case -74:
                        // Mask entry 636, the same entry stage 12 uses for its mask, so both
                        // stages apply the same XOR.
                        value ^= (ulong)fhawrd.mftaav(636);
                        checking = false;
                        break;
                    default:
                        state = fhawop.cvoqcl(44);
                        break;
                }
            }
            ulong remainder = value % (ulong)fhawrd.mftaav(637);
            int step = fhawop.cvoqcl(54);
            while (true)
            {
                switch (step ^= fhawrd.mftaav(959))
                {
                    case -82:
                        message.Substring(fhawrd.mftaav(0), message.Length - fhawrd.mftaav(1));
                        step = fhawop.cvoqcl(57);
                        break;
                    case -81:
                        message = string.Format(fhawrc.mftaas(3524), value);
                        step = -1;
                        break;
                    case -80:
                        step = -31;
                        break;
                    case -79:
                        hash = remainder.ToString(fhawrc.mftaas(3383)).GetHashCode();
                        step = -29;
                        break;
                    case -78:
                        // Forward on the character count; the joined string comes from entry 3377.
                        if (Enumerable.Count(string.Concat(hash, fhawrc.mftaas(3377)).ToArray()) >= fhawrd.mftaav(6))
                        {
                            return ValueCheckStage10.Check(value, text, options, out message);
                        }
                        step = -2;
                        break;
                    case -77:
                        return fhawrd.mftaav(0) != 0;
                    default:
                        step = fhawop.cvoqcl(54);
                        break;
                }
            }
        }
    }
    /// <summary>
    /// Tenth link, forwarding to stage 11; the first loop starts from entry 20 with key entry 51.
    /// </summary>
    internal static class ValueCheckStage10
    {
        internal static bool Check(ulong value, string text, fhawpe options, out string message)
        {
            message = null;
            // Reduces by entry 638.
            value %= (ulong)fhawrd.mftaav(638);
            int hash = default;
            int state = fhawrd.mftaav(20);
            bool checking = true;
            while (checking)
            {
                switch (state ^= fhawrd.mftaav(51))
                {
                    case 88:
                        // Entry 20 serves both as the start state and as the bound in this
                        // remainder test.
                        if (value % (ulong)fhawrd.mftaav(640) >= (ulong)fhawrd.mftaav(20))
                        {
                            checking = false;
                            break;
                        }
                        state = 14;
                        break;
                    case 89:
                        if (value >= (ulong)fhawrd.mftaav(639))
                        {
                            return ValueCheckStage11.Check(value, text, options, out message);
                        }
                        state = 13;
                        break;
                    case 90:
                        state = 15;
                        break;
                    case 91:
                        // The mask comes from entry 406, not from this stage's 638 to 641 range.
                        value ^= (ulong)fhawrd.mftaav(406);
                        checking = false;
                        break;
                    default:
                        state = fhawrd.mftaav(20);
                        break;
                }
            }
            ulong remainder = value % (ulong)fhawrd.mftaav(641);
            int step = fhawop.cvoqcl(57);
            while (true)
            {
                switch (step ^= fhawrd.mftaav(494))
                {
                    case -76:
                        message.Substring(fhawrd.mftaav(0), message.Length - fhawrd.mftaav(1));
                        step = -18;
                        break;
                    case -75:
                        hash = remainder.ToString(fhawrc.mftaas(3350)).GetHashCode();
                        step = -17;
                        break;
                    case -74:
                        message = string.Format(fhawrc.mftaas(3344), value);
                        step = fhawds.jbcdob(26);
                        break;
                    case -73:
                        step = -32;
                        break;
                    case -72:
                        // Count test forwarding to stage 11 with the value left by the first loop.
                        if (Enumerable.Count(string.Concat(hash, fhawrc.mftaas(3331)).ToArray()) >= fhawrd.mftaav(6))
                        {
                            return ValueCheckStage11.Check(value, text, options, out message);
                        }
                        step = -31;
                        break;
                    case -71:
                        return fhawrd.mftaav(0) != 0;
                    default:
                        step = fhawop.cvoqcl(57);
                        break;
                }
            }
        }
    }
    /// <summary>
    /// Eleventh link, forwarding to stage 12; it starts and keys its first loop like stage 03
    /// (egubfd(25) and entry 31), so its case labels fall in the same range.
    /// </summary>
    internal static class ValueCheckStage11
    {
        internal static bool Check(ulong value, string text, fhawpe options, out string message)
        {
            message = null;
            // Reduces by entry 642.
            value %= (ulong)fhawrd.mftaav(642);
            int hash = default;
            int state = fhawde.egubfd(25);
            bool checking = true;
            while (checking)
            {
                switch (state ^= fhawrd.mftaav(31))
                {
                    case -89:
                        state = -1;
                        break;
                    case -88:
                        if (value >= (ulong)fhawrd.mftaav(643))
                        {
                            return ValueCheckStage12.Check(value, text, options, out message);
                        }
                        state = -15;
                        break;
                    case -87:
                        // Unmasked exit when the remainder by entry 644 reaches entry 6.
                        if (value % (ulong)fhawrd.mftaav(644) >= (ulong)fhawrd.mftaav(6))
                        {
                            checking = false;
                            break;
                        }
                        state = fhawpw.fkqaqy(43);
                        break;
                    case -86:
                        // Mask entry 645; remainder divisor entry 646 follows.
                        value ^= (ulong)fhawrd.mftaav(645);
                        checking = false;
                        break;
                    default:
                        state = fhawde.egubfd(25);
                        break;
                }
            }
            ulong remainder = value % (ulong)fhawrd.mftaav(646);
            int step = fhawrd.mftaav(12);
            while (true)
            {
                switch (step ^= fhawrd.mftaav(959))
                {
                    case 84:
                        step = 5;
                        break;
                    case 85:
                        // Count test with the string from entry 3439, still against entry 6.
                        if (Enumerable.Count(string.Concat(hash, fhawrc.mftaas(3439)).ToArray()) >= fhawrd.mftaav(6))
                        {
                            return ValueCheckStage12.Check(value, text, options, out message);
                        }
                        step = 6;
                        break;
                    case 86:
                        hash = remainder.ToString(fhawrc.mftaas(3412)).GetHashCode();
                        step = 4;
                        break;
                    case 87:
                        message = string.Format(fhawrc.mftaas(3414), value);
                        step = 9;
                        break;
                    case 88:
                        message.Substring(fhawrd.mftaav(0), message.Length - fhawrd.mftaav(1));
                        step = 8;
                        break;
                    case 89:
                        return fhawrd.mftaav(0) != 0;
                    default:
                        step = fhawrd.mftaav(12);
                        break;
                }
            }
        }
    }
    /// <summary>
    /// Twelfth link, forwarding to stage 13; the second loop is the only one seeded from
    /// fhawrh.mftabx.
    /// </summary>
    internal static class ValueCheckStage12
    {
        internal static bool Check(ulong value, string text, fhawpe options, out string message)
        {
            message = null;
            // Reduces by entry 647.
            value %= (ulong)fhawrd.mftaav(647);
            int hash = default;
            int state = fhawds.jbcdob(26);
            bool checking = true;
            while (checking)
            {
                switch (state ^= fhawrd.mftaav(1084))
                {
                    case -81:
                        // Remainder by entry 649 compared with entry 8 ends the loop unmasked.
                        if (value % (ulong)fhawrd.mftaav(649) >= (ulong)fhawrd.mftaav(8))
                        {
                            checking = false;
                            break;
                        }
                        state = -31;
                        break;
                    case -80:
                        if (value >= (ulong)fhawrd.mftaav(648))
                        {
                            return ValueCheckStage13.Check(value, text, options, out message);
                        }
                        state = -4;
                        break;
                    case -79:
                        state = fhawop.cvoqcl(57);
                        break;
                    case -78:
                        // Reuses mask entry 636 from stage 09.
                        value ^= (ulong)fhawrd.mftaav(636);
                        checking = false;
                        break;
                    default:
                        state = fhawds.jbcdob(26);
                        break;
                }
            }
            ulong remainder = value % (ulong)fhawrd.mftaav(650);
            int step = fhawrh.mftabx(88);
            while (true)
            {
                switch (step ^= fhawrd.mftaav(36))
                {
                    case -77:
                        message.Substring(fhawrd.mftaav(0), message.Length - fhawrd.mftaav(1));
                        step = fhawop.cvoqcl(57);
                        break;
                    case -76:
                        hash = remainder.ToString(fhawrc.mftaas(3257)).GetHashCode();
                        step = -17;
                        break;
                    case -75:
                        // Forwards to stage 13 on the character count, with the string from entry
                        // 3259.
                        if (Enumerable.Count(string.Concat(hash, fhawrc.mftaas(3259)).ToArray()) >= fhawrd.mftaav(6))
                        {
                            return ValueCheckStage13.Check(value, text, options, out message);
                        }
                        step = -20;
                        break;
                    case -74:
                        message = string.Format(fhawrc.mftaas(3235), value);
                        step = -23;
                        break;
                    case -73:
                        step = -19;
                        break;
                    case -72:
                        return fhawrd.mftaav(0) != 0;
                    default:
                        step = fhawrh.mftabx(88);
                        break;
                }
            }
        }
    }
    /// <summary>
    /// Last link: both forwarding cases go to fhawjk.thryjy with the same four arguments, and its
    /// result is returned as this stage's result.
    /// </summary>
    internal static class ValueCheckStage13
    {
        internal static bool Check(ulong value, string text, fhawpe options, out string message)
        {
            message = null;
            // Reduces by entry 651, the final reduction before the value leaves the chain.
            value %= (ulong)fhawrd.mftaav(651);
            int hash = default;
            int state = fhawrd.mftaav(28);
            bool checking = true;
            while (checking)
            {
                switch (state ^= fhawrd.mftaav(959))
                {
                    case 87:
                        state = fhawrd.mftaav(4);
                        break;
                    case 88:
                        // Unmasked exit when the remainder by entry 653 reaches entry 8.
                        if (value % (ulong)fhawrd.mftaav(653) >= (ulong)fhawrd.mftaav(8))
                        {
                            checking = false;
                            break;
                        }
                        state = 11;
                        break;
                    case 89:
                        if (value >= (ulong)fhawrd.mftaav(652))
                        {
                            return fhawjk.thryjy(value, text, options, out message);
                        }
                        state = 9;
                        break;
                    case 90:
                        // Mask entry 654; remainder divisor entry 655 follows.
                        value ^= (ulong)fhawrd.mftaav(654);
                        checking = false;
                        break;
                    default:
                        state = fhawrd.mftaav(28);
                        break;
                }
            }
            ulong remainder = value % (ulong)fhawrd.mftaav(655);
            int step = fhawrd.mftaav(7);
            while (true)
            {
                switch (step ^= fhawrd.mftaav(959))
                {
                    case 82:
                        message = string.Format(fhawrc.mftaas(3215), value);
                        step = 2;
                        break;
                    case 83:
                        message.Substring(fhawrd.mftaav(0), message.Length - fhawrd.mftaav(1));
                        step = 6;
                        break;
                    case 84:
                        step = 5;
                        break;
                    case 85:
                        hash = remainder.ToString(fhawrc.mftaas(3302)).GetHashCode();
                        step = 7;
                        break;
                    case 86:
                        // The count test is the second route out to fhawjk.thryjy, using the
                        // string from entry 3296.
                        if (Enumerable.Count(string.Concat(hash, fhawrc.mftaas(3296)).ToArray()) >= fhawrd.mftaav(6))
                        {
                            return fhawjk.thryjy(value, text, options, out message);
                        }
                        step = fhawrd.mftaav(6);
                        break;
                    case 87:
                        // Same entry-0 verdict as every earlier stage, so a chain that never
                        // reaches fhawjk.thryjy returns that value with a message formatted by the
                        // stage that stopped.
                        return fhawrd.mftaav(0) != 0;
                    default:
                        step = fhawrd.mftaav(7);
                        break;
                }
            }
        }
    }
}
