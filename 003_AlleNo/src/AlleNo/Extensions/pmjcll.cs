/*
 * Defines twelve chained static checks, ValueCheckStage1 to ValueCheckStage12, that each take a
 * ulong, a string and a pmjcve context, and either hand all three on to the next stage or end with
 * a bool result and an out message. Each Evaluate reduces the value modulo a looked-up divisor,
 * then runs two switch loops whose state is XORed with a looked-up mask before every dispatch.
 * Each loop can forward to the next stage or end the method. Stage 12 forwards to pmjclx.wcnsxe
 * instead of another stage. No state is shared between stages: everything travels through the
 * parameters and the out message.
 */
using System;
using System.Linq;

namespace AlleNo.Extensions
{
    /// <summary>
    /// Entry stage of the chain. Every number it compares, divides or XORs comes from
    /// pmjcxb.qwfbnn, pmjcwe.frqdxc or pmjcvo.yqlekq, so which branch runs is decided by those
    /// lookups at run time, not by the literals in the case labels.
    /// </summary>
    internal static class ValueCheckStage1
    {
        /// <summary>
        /// The text and context arguments are never read here, only passed on unchanged. Because
        /// message is an out parameter, it is set to null first so that every return path leaves it
        /// assigned, and forwarding calls overwrite it with the next stage's result.
        /// </summary>
        internal static bool Evaluate(ulong value, String text, pmjcve context, out String message)
        {
            int hash = default;
            message = null;
            // Reduces the incoming value below the looked-up divisor. All later comparisons in
            // this method work on the reduced number. A divisor lookup of zero would make this
            // modulo throw DivideByZeroException.
            value %= (ulong)pmjcxb.qwfbnn(181);
            // Starting state of the first dispatch loop. It is XORed with the mask before it is
            // first compared, so the case that runs first is this value XOR the mask, not the
            // value itself.
            int outerState = pmjcxb.qwfbnn(4);
            bool scramble = false;
            bool leave = false;
            // Loop of the first phase. It exits only when a case sets leave; the early returns go
            // straight to stage 2 instead.
            while (!leave)
            {
                // The same mask is applied on every pass, so a literal stored into outerState by a
                // case, such as 4 or 25, is the pre-XOR form of the next state. The case label
                // that actually follows is that literal XOR the mask.
                outerState ^= pmjcxb.qwfbnn(835);
                switch (outerState)
                {
                    // Leaves the first loop without scrambling when the value's remainder by one
                    // looked-up divisor reaches a looked-up threshold. Otherwise it stores 4 and
                    // tries another state on the next pass.
                    case 111:
                        if (value % (ulong)pmjcxb.qwfbnn(183) >= (ulong)pmjcxb.qwfbnn(28))
                        {
                            leave = true;
                        }
                        else
                        {
                            outerState = 4;
                        }
                        break;
                    // A value at or above this looked-up bound is handed to stage 2 at once, with
                    // the reduced value rather than the caller's original one.
                    case 112:
                        if (value >= (ulong)pmjcxb.qwfbnn(182))
                        {
                            return ValueCheckStage2.Evaluate(value, text, context, out message);
                        }
                        outerState = 25;
                        break;
                    // Redirects to the lookup-derived state that is also used as the loop's
                    // starting point and default.
                    case 113:
                        outerState = pmjcxb.qwfbnn(12);
                        break;
                    // The only exit that sets scramble, so the XOR below runs only when this
                    // branch ended the loop.
                    case 114:
                        scramble = true;
                        leave = true;
                        break;
                    // Any state that matches no label is reset to the starting lookup. The next
                    // pass XORs it again, so the loop cycles back through its start.
                    default:
                        outerState = pmjcxb.qwfbnn(4);
                        break;
                }
            }
            // Applied only on the scramble exit. XORing with a looked-up constant can move the
            // value outside the range left by the earlier modulo.
            if (scramble)
            {
                value ^= (ulong)pmjcxb.qwfbnn(184);
            }
            // This remainder is computed after any scramble, so it depends on which exit the first
            // loop took. It feeds only the hash computed in the second loop.
            ulong remainder = value % (ulong)pmjcxb.qwfbnn(20);
            // The second loop starts from a different lookup and uses a different mask, so its
            // case labels and stored literals have no relation to the first loop's.
            int innerState = pmjcwe.frqdxc(111);
            while (true)
            {
                innerState ^= pmjcxb.qwfbnn(33);
                switch (innerState)
                {
                    // Builds the out message by formatting the current value into a looked-up
                    // format string. Other cases read message later, so this must run before them.
                    case -112:
                        message = String.Format(pmjcxa.qwfbnk(3733), (object)value);
                        innerState = -25;
                        break;
                    // Counting the characters of the concatenated string gives its length. For
                    // example, if hash is -12345, hash.ToString() is "-12345", six characters, and
                    // the total is six plus the suffix's length, which is then compared to a
                    // looked-up threshold. If this runs before the hash case, hash is still 0 and
                    // contributes the single character "0".
                    case -111:
                        if (Enumerable.Count(Enumerable.ToArray(string.Concat(hash.ToString(), pmjcxa.qwfbnk(3716)))) >= pmjcxb.qwfbnn(6))
                        {
                            return ValueCheckStage2.Evaluate(value, text, context, out message);
                        }
                        innerState = pmjcvo.yqlekq(83);
                        break;
                    case -110:
                        innerState = -31;
                        break;
                    // Formats the remainder with a looked-up format string and takes the hash code
                    // of the text. The stored hash is read only by the length check.
                    case -109:
                        hash = remainder.ToString(pmjcxa.qwfbnk(3725)).GetHashCode();
                        innerState = -30;
                        break;
                    // Reads message.Length, so message must already hold the formatted text. It
                    // starts as null, so reaching this before the format case would throw
                    // NullReferenceException. The returned substring is not stored.
                    case -108:
                        message.Substring(pmjcxb.qwfbnn(0), message.Length - pmjcxb.qwfbnn(1));
                        innerState = -26;
                        break;
                    // Ends the chain at this stage. The bool result is whether the looked-up value
                    // is non-zero, and the out message is whatever the formatting case stored, or
                    // null if that case never ran.
                    case -107:
                        return pmjcxb.qwfbnn(0) != 0;
                    default:
                        innerState = pmjcwe.frqdxc(111);
                        break;
                }
            }
        }
    }
    /// <summary>
    /// Second stage. It has the same two-loop shape as stage 1, with its own divisors, masks,
    /// thresholds and scramble constant. Both of its forwarding exits go to stage 3.
    /// </summary>
    internal static class ValueCheckStage2
    {
        internal static bool Evaluate(ulong value, String text, pmjcve context, out String message)
        {
            int hash = default;
            message = null;
            // The value arriving from stage 1 is reduced again by a different looked-up divisor,
            // so its range can narrow at every step of the chain.
            value %= (ulong)pmjcxb.qwfbnn(185);
            int outerState = pmjcxb.qwfbnn(12);
            bool scramble = false;
            bool leave = false;
            while (!leave)
            {
                // Mask for this stage's first loop. Stored literals such as 4, 5 and 10 become
                // case labels only after this XOR.
                outerState ^= pmjcxb.qwfbnn(582);
                switch (outerState)
                {
                    // A value at or above the looked-up bound goes straight on to stage 3.
                    case 117:
                        if (value >= (ulong)pmjcxb.qwfbnn(186))
                        {
                            return ValueCheckStage3.Evaluate(value, text, context, out message);
                        }
                        outerState = 5;
                        break;
                    case 118:
                        outerState = 4;
                        break;
                    // Exit test: a remainder at or above the threshold leaves the loop
                    // unscrambled, and a smaller one stores 10 and tries another state.
                    case 119:
                        if (value % (ulong)pmjcxb.qwfbnn(187) >= (ulong)pmjcxb.qwfbnn(7))
                        {
                            leave = true;
                        }
                        else
                        {
                            outerState = 10;
                        }
                        break;
                    // Scramble exit. It sets the flag that the following XOR checks.
                    case 120:
                        scramble = true;
                        leave = true;
                        break;
                    default:
                        outerState = pmjcxb.qwfbnn(12);
                        break;
                }
            }
            if (scramble)
            {
                value ^= (ulong)pmjcxb.qwfbnn(188);
            }
            // Divisor used only for the hash input, looked up separately from the first reduction.
            ulong remainder = value % (ulong)pmjcxb.qwfbnn(189);
            int innerState = pmjcxb.qwfbnn(1);
            while (true)
            {
                innerState ^= pmjcxb.qwfbnn(35);
                switch (innerState)
                {
                    // The message is formatted from value after any scramble, so the text reflects
                    // the post-XOR number.
                    case 116:
                        message = String.Format(pmjcxa.qwfbnk(3763), (object)value);
                        innerState = 12;
                        break;
                    case 117:
                        hash = remainder.ToString(pmjcxa.qwfbnk(3747)).GetHashCode();
                        innerState = 2;
                        break;
                    // If the hash text plus suffix is long enough, the call moves on to stage 3.
                    // Otherwise it stores 0 and the loop continues.
                    case 118:
                        if (Enumerable.Count(Enumerable.ToArray(string.Concat(hash.ToString(), pmjcxa.qwfbnk(3745)))) >= pmjcxb.qwfbnn(6))
                        {
                            return ValueCheckStage3.Evaluate(value, text, context, out message);
                        }
                        innerState = 0;
                        break;
                    case 119:
                        innerState = 3;
                        break;
                    // Requires message to be set already: from null, Length would throw.
                    case 120:
                        message.Substring(pmjcxb.qwfbnn(0), message.Length - pmjcxb.qwfbnn(1));
                        innerState = 13;
                        break;
                    // Terminal return of stage 2, with the result taken from the same lookup that
                    // stage 1 uses.
                    case 121:
                        return pmjcxb.qwfbnn(0) != 0;
                    default:
                        innerState = pmjcxb.qwfbnn(1);
                        break;
                }
            }
        }
    }
    /// <summary>
    /// Third stage. It has the same structure, forwards to stage 4, and takes all its constants
    /// from separate lookups.
    /// </summary>
    internal static class ValueCheckStage3
    {
        internal static bool Evaluate(ulong value, String text, pmjcve context, out String message)
        {
            int hash = default;
            message = null;
            // Fresh reduction of the forwarded value, which keeps the comparisons below working on
            // the stage's own range.
            value %= (ulong)pmjcxb.qwfbnn(190);
            int outerState = pmjcxb.qwfbnn(5);
            bool scramble = false;
            bool leave = false;
            while (!leave)
            {
                outerState ^= pmjcxb.qwfbnn(557);
                switch (outerState)
                {
                    // Bound check that forwards to stage 4. If it fails, the next state comes from
                    // a lookup rather than a literal.
                    case 115:
                        if (value >= (ulong)pmjcxb.qwfbnn(191))
                        {
                            return ValueCheckStage4.Evaluate(value, text, context, out message);
                        }
                        outerState = pmjcxb.qwfbnn(8);
                        break;
                    // The exit comparison uses remainder by one lookup against a threshold from
                    // another. Only the greater-or-equal outcome leaves the loop.
                    case 116:
                        if (value % (ulong)pmjcxb.qwfbnn(15) >= (ulong)pmjcxb.qwfbnn(12))
                        {
                            leave = true;
                        }
                        else
                        {
                            outerState = 7;
                        }
                        break;
                    case 117:
                        outerState = 4;
                        break;
                    case 118:
                        scramble = true;
                        leave = true;
                        break;
                    default:
                        outerState = pmjcxb.qwfbnn(5);
                        break;
                }
            }
            // Scramble XOR, which runs only if the scramble case ended the first loop.
            if (scramble)
            {
                value ^= (ulong)pmjcxb.qwfbnn(192);
            }
            ulong remainder = value % (ulong)pmjcxb.qwfbnn(40);
            // Start of the second loop, which again is independent of the first loop's state and
            // mask.
            int innerState = pmjcxb.qwfbnn(1033);
            while (true)
            {
                innerState ^= pmjcxb.qwfbnn(34);
                switch (innerState)
                {
                    case 114:
                        message = String.Format(pmjcxa.qwfbnk(3754), (object)value);
                        innerState = 28;
                        break;
                    // Precondition: message must be non-null here. The result of the Substring
                    // call is discarded.
                    case 115:
                        message.Substring(pmjcxb.qwfbnn(0), message.Length - pmjcxb.qwfbnn(1));
                        innerState = pmjcxb.qwfbnn(127);
                        break;
                    // Length gate to stage 4. The hash is 0 unless the hash case ran first.
                    case 116:
                        if (Enumerable.Count(Enumerable.ToArray(string.Concat(hash.ToString(), pmjcxa.qwfbnk(4442)))) >= pmjcxb.qwfbnn(6))
                        {
                            return ValueCheckStage4.Evaluate(value, text, context, out message);
                        }
                        innerState = 29;
                        break;
                    case 117:
                        innerState = 26;
                        break;
                    case 118:
                        hash = remainder.ToString(pmjcxa.qwfbnk(4419)).GetHashCode();
                        innerState = 27;
                        break;
                    // Ends the whole chain here with the looked-up comparison result.
                    case 119:
                        return pmjcxb.qwfbnn(0) != 0;
                    default:
                        innerState = pmjcxb.qwfbnn(1033);
                        break;
                }
            }
        }
    }
    /// <summary>
    /// Fourth stage. Here the outer starting state comes from pmjcvo.yqlekq, and both forwarding
    /// exits go to stage 5.
    /// </summary>
    internal static class ValueCheckStage4
    {
        internal static bool Evaluate(ulong value, String text, pmjcve context, out String message)
        {
            int hash = default;
            message = null;
            // Reduces the value modulo this stage's divisor before any test.
            value %= (ulong)pmjcxb.qwfbnn(193);
            int outerState = pmjcvo.yqlekq(85);
            bool scramble = false;
            bool leave = false;
            while (!leave)
            {
                // Same mask as stage 4's outer loop uses on negative labels. A negative state
                // XORed with a small positive mask stays negative, which matches the labels -112
                // to -109.
                outerState ^= pmjcxb.qwfbnn(34);
                switch (outerState)
                {
                    // Forwards values at or above the bound. Otherwise it stores -3 for the next
                    // XOR.
                    case -112:
                        if (value >= (ulong)pmjcxb.qwfbnn(194))
                        {
                            return ValueCheckStage5.Evaluate(value, text, context, out message);
                        }
                        outerState = -3;
                        break;
                    case -111:
                        outerState = -2;
                        break;
                    // Remainder test deciding whether the loop exits unscrambled or stores -4 and
                    // continues.
                    case -110:
                        if (value % (ulong)pmjcxb.qwfbnn(195) >= (ulong)pmjcxb.qwfbnn(28))
                        {
                            leave = true;
                        }
                        else
                        {
                            outerState = -4;
                        }
                        break;
                    case -109:
                        scramble = true;
                        leave = true;
                        break;
                    default:
                        outerState = pmjcvo.yqlekq(85);
                        break;
                }
            }
            if (scramble)
            {
                value ^= (ulong)pmjcxb.qwfbnn(196);
            }
            // The remainder for the hash uses its own divisor, so a zero lookup would throw here
            // even if the first reduction succeeded.
            ulong remainder = value % (ulong)pmjcxb.qwfbnn(197);
            int innerState = pmjcvo.yqlekq(82);
            while (true)
            {
                innerState ^= pmjcxb.qwfbnn(1020);
                switch (innerState)
                {
                    case -110:
                        innerState = -25;
                        break;
                    case -109:
                        hash = remainder.ToString(pmjcxa.qwfbnk(4417)).GetHashCode();
                        innerState = -31;
                        break;
                    // Compares the character count of the hash text and suffix against the
                    // threshold. When it passes, control goes to stage 5 with the current value.
                    case -108:
                        if (Enumerable.Count(Enumerable.ToArray(string.Concat(hash.ToString(), pmjcxa.qwfbnk(4423)))) >= pmjcxb.qwfbnn(6))
                        {
                            return ValueCheckStage5.Evaluate(value, text, context, out message);
                        }
                        innerState = pmjcwe.frqdxc(111);
                        break;
                    // Formats the message before the Substring case can read its length.
                    case -107:
                        message = String.Format(pmjcxa.qwfbnk(4431), (object)value);
                        innerState = -29;
                        break;
                    case -106:
                        message.Substring(pmjcxb.qwfbnn(0), message.Length - pmjcxb.qwfbnn(1));
                        innerState = -30;
                        break;
                    // Terminal exit for stage 4.
                    case -105:
                        return pmjcxb.qwfbnn(0) != 0;
                    default:
                        innerState = pmjcvo.yqlekq(82);
                        break;
                }
            }
        }
    }
    /// <summary>
    /// Fifth stage. It forwards to stage 6, and its second loop starts from a value looked up
    /// through the IronXL ConditionalFormattingRule helper.
    /// </summary>
    internal static class ValueCheckStage5
    {
        internal static bool Evaluate(ulong value, String text, pmjcve context, out String message)
        {
            int hash = default;
            message = null;
            // Reduction specific to stage 5.
            value %= (ulong)pmjcxb.qwfbnn(198);
            int outerState = pmjcxb.qwfbnn(498);
            bool scramble = false;
            bool leave = false;
            while (!leave)
            {
                outerState ^= pmjcxb.qwfbnn(1020);
                switch (outerState)
                {
                    // A remainder below the threshold does not exit. It stores a looked-up state
                    // instead of a literal.
                    case 108:
                        if (value % (ulong)pmjcxb.qwfbnn(200) >= (ulong)pmjcxb.qwfbnn(5))
                        {
                            leave = true;
                        }
                        else
                        {
                            outerState = pmjcxb.qwfbnn(66);
                        }
                        break;
                    case 109:
                        outerState = 24;
                        break;
                    // The forwarding bound is checked against the reduced value, not the value
                    // stage 4 passed in.
                    case 110:
                        if (value >= (ulong)pmjcxb.qwfbnn(199))
                        {
                            return ValueCheckStage6.Evaluate(value, text, context, out message);
                        }
                        outerState = 25;
                        break;
                    case 111:
                        scramble = true;
                        leave = true;
                        break;
                    default:
                        outerState = pmjcxb.qwfbnn(498);
                        break;
                }
            }
            // XOR with the constant from lookup 201, the same lookup stage 7 uses.
            if (scramble)
            {
                value ^= (ulong)pmjcxb.qwfbnn(201);
            }
            ulong remainder = value % (ulong)pmjcxb.qwfbnn(202);
            // The second loop's starting state and default both come from the same helper call, so
            // falling through default restarts the cycle.
            int innerState = IronXL.Formatting.ConditionalFormattingRule.karrbg(75);
            while (true)
            {
                innerState ^= pmjcxb.qwfbnn(35);
                switch (innerState)
                {
                    // Computes the hash from the remainder text. Until this runs, hash is 0.
                    case -113:
                        hash = remainder.ToString(pmjcxa.qwfbnk(4479)).GetHashCode();
                        innerState = -27;
                        break;
                    case -112:
                        message = String.Format(pmjcxa.qwfbnk(4477), (object)value);
                        innerState = -26;
                        break;
                    // Length gate to stage 6.
                    case -111:
                        if (Enumerable.Count(Enumerable.ToArray(string.Concat(hash.ToString(), pmjcxa.qwfbnk(4460)))) >= pmjcxb.qwfbnn(6))
                        {
                            return ValueCheckStage6.Evaluate(value, text, context, out message);
                        }
                        innerState = -28;
                        break;
                    // Reads message.Length, so the formatting case must have run earlier in the
                    // cycle.
                    case -110:
                        message.Substring(pmjcxb.qwfbnn(0), message.Length - pmjcxb.qwfbnn(1));
                        innerState = -32;
                        break;
                    case -109:
                        innerState = pmjcwe.frqdxc(112);
                        break;
                    // Stage 5's final result.
                    case -108:
                        return pmjcxb.qwfbnn(0) != 0;
                    default:
                        innerState = IronXL.Formatting.ConditionalFormattingRule.karrbg(75);
                        break;
                }
            }
        }
    }
    /// <summary>
    /// Sixth stage, which forwards to stage 7. Its first loop starts and defaults from the IronXL
    /// helper lookup.
    /// </summary>
    internal static class ValueCheckStage6
    {
        internal static bool Evaluate(ulong value, String text, pmjcve context, out String message)
        {
            int hash = default;
            message = null;
            // Reduction for stage 6.
            value %= (ulong)pmjcxb.qwfbnn(203);
            int outerState = IronXL.Formatting.ConditionalFormattingRule.karrbg(74);
            bool scramble = false;
            bool leave = false;
            while (!leave)
            {
                outerState ^= pmjcxb.qwfbnn(32);
                switch (outerState)
                {
                    // The bound test forwards to stage 7. Otherwise the next state is looked up
                    // via pmjcvo.yqlekq.
                    case -112:
                        if (value >= (ulong)pmjcxb.qwfbnn(204))
                        {
                            return ValueCheckStage7.Evaluate(value, text, context, out message);
                        }
                        outerState = pmjcvo.yqlekq(78);
                        break;
                    case -111:
                        outerState = -3;
                        break;
                    // Exit only when the remainder reaches the threshold, otherwise it stores -1.
                    case -110:
                        if (value % (ulong)pmjcxb.qwfbnn(205) >= (ulong)pmjcxb.qwfbnn(41))
                        {
                            leave = true;
                        }
                        else
                        {
                            outerState = -1;
                        }
                        break;
                    case -109:
                        scramble = true;
                        leave = true;
                        break;
                    default:
                        outerState = IronXL.Formatting.ConditionalFormattingRule.karrbg(74);
                        break;
                }
            }
            if (scramble)
            {
                value ^= (ulong)pmjcxb.qwfbnn(206);
            }
            // Divisor for the hash input in this stage.
            ulong remainder = value % (ulong)pmjcxb.qwfbnn(207);
            int innerState = pmjcwe.frqdxc(111);
            while (true)
            {
                innerState ^= pmjcxb.qwfbnn(33);
                switch (innerState)
                {
                    // The lowercase string.Format is the same method as String.Format in the other
                    // stages.
                    case -112:
                        message = string.Format(pmjcxa.qwfbnk(4373), (object)value);
                        innerState = -30;
                        break;
                    case -111:
                        message.Substring(pmjcxb.qwfbnn(0), message.Length - pmjcxb.qwfbnn(1));
                        innerState = -26;
                        break;
                    // Passes to stage 7 when the hash string and suffix reach the looked-up
                    // length.
                    case -110:
                        if (Enumerable.Count(Enumerable.ToArray(string.Concat(hash.ToString(), pmjcxa.qwfbnk(4356)))) >= pmjcxb.qwfbnn(6))
                        {
                            return ValueCheckStage7.Evaluate(value, text, context, out message);
                        }
                        innerState = pmjcvo.yqlekq(83);
                        break;
                    case -109:
                        hash = remainder.ToString(pmjcxa.qwfbnk(4365)).GetHashCode();
                        innerState = -31;
                        break;
                    case -108:
                        innerState = -25;
                        break;
                    // Terminal exit for stage 6.
                    case -107:
                        return pmjcxb.qwfbnn(0) != 0;
                    default:
                        innerState = pmjcwe.frqdxc(111);
                        break;
                }
            }
        }
    }
    /// <summary>
    /// Seventh stage, which forwards to stage 8.
    /// </summary>
    internal static class ValueCheckStage7
    {
        internal static bool Evaluate(ulong value, String text, pmjcve context, out String message)
        {
            int hash = default;
            message = null;
            // Reduction for stage 7.
            value %= (ulong)pmjcxb.qwfbnn(208);
            int outerState = pmjcxb.qwfbnn(498);
            bool scramble = false;
            bool leave = false;
            while (!leave)
            {
                outerState ^= pmjcxb.qwfbnn(835);
                switch (outerState)
                {
                    // Forwards to stage 8 on a value at or above the bound, otherwise stores 24.
                    case 109:
                        if (value >= (ulong)pmjcxb.qwfbnn(209))
                        {
                            return ValueCheckStage8.Evaluate(value, text, context, out message);
                        }
                        outerState = 24;
                        break;
                    // Remainder threshold test for the unscrambled exit.
                    case 110:
                        if (value % (ulong)pmjcxb.qwfbnn(210) >= (ulong)pmjcxb.qwfbnn(12))
                        {
                            leave = true;
                        }
                        else
                        {
                            outerState = 6;
                        }
                        break;
                    case 111:
                        outerState = 25;
                        break;
                    case 112:
                        scramble = true;
                        leave = true;
                        break;
                    default:
                        outerState = pmjcxb.qwfbnn(498);
                        break;
                }
            }
            if (scramble)
            {
                // Uses scramble constant lookup 201, the same as stage 5, so both stages XOR with
                // the same number.
                value ^= (ulong)pmjcxb.qwfbnn(201);
            }
            ulong remainder = value % (ulong)pmjcxb.qwfbnn(211);
            int innerState = pmjcwe.frqdxc(114);
            while (true)
            {
                // The inner mask comes from lookup 557, the same as stage 3's outer mask and stage
                // 10's inner mask.
                innerState ^= pmjcxb.qwfbnn(557);
                switch (innerState)
                {
                    case -112:
                        message = String.Format(pmjcxa.qwfbnk(4403), (object)value);
                        innerState = -29;
                        break;
                    case -111:
                        innerState = pmjcwe.frqdxc(111);
                        break;
                    case -110:
                        // Message must already be formatted: it starts null in every stage.
                        message.Substring(pmjcxb.qwfbnn(0), message.Length - pmjcxb.qwfbnn(1));
                        innerState = -28;
                        break;
                    case -109:
                        hash = remainder.ToString(pmjcxa.qwfbnk(4386)).GetHashCode();
                        innerState = -27;
                        break;
                    // Length gate to stage 8.
                    case -108:
                        if (Enumerable.Count(Enumerable.ToArray(string.Concat(hash.ToString(), pmjcxa.qwfbnk(4384)))) >= pmjcxb.qwfbnn(6))
                        {
                            return ValueCheckStage8.Evaluate(value, text, context, out message);
                        }
                        innerState = -31;
                        break;
                    // Terminal exit for stage 7.
                    case -107:
                        return pmjcxb.qwfbnn(0) != 0;
                    default:
                        innerState = pmjcwe.frqdxc(114);
                        break;
                }
            }
        }
    }
    /// <summary>
    /// Eighth stage, which forwards to stage 9. Its outer state starts from pmjctw.chhaqm.
    /// </summary>
    internal static class ValueCheckStage8
    {
        internal static bool Evaluate(ulong value, String text, pmjcve context, out String message)
        {
            int hash = default;
            message = null;
            // Reduction for stage 8.
            value %= (ulong)pmjcxb.qwfbnn(212);
            int outerState = pmjctw.chhaqm(98);
            bool scramble = false;
            bool leave = false;
            while (!leave)
            {
                outerState ^= pmjcxb.qwfbnn(33);
                switch (outerState)
                {
                    // Bound check forwarding to stage 9. The fallback state is -1.
                    case -118:
                        if (value >= (ulong)pmjcxb.qwfbnn(213))
                        {
                            return ValueCheckStage9.Evaluate(value, text, context, out message);
                        }
                        outerState = -1;
                        break;
                    // Redirects through the IronXL helper lookup.
                    case -117:
                        outerState = IronXL.Formatting.ConditionalFormattingRule.karrbg(76);
                        break;
                    // Remainder test for the unscrambled exit.
                    case -116:
                        if (value % (ulong)pmjcxb.qwfbnn(214) >= (ulong)pmjcxb.qwfbnn(20))
                        {
                            leave = true;
                        }
                        else
                        {
                            outerState = -2;
                        }
                        break;
                    case -115:
                        scramble = true;
                        leave = true;
                        break;
                    default:
                        outerState = pmjctw.chhaqm(98);
                        break;
                }
            }
            if (scramble)
            {
                value ^= (ulong)pmjcxb.qwfbnn(215);
            }
            // Remainder feeding the hash string.
            ulong remainder = value % (ulong)pmjcxb.qwfbnn(216);
            int innerState = pmjcvo.yqlekq(82);
            while (true)
            {
                innerState ^= pmjcxb.qwfbnn(989);
                switch (innerState)
                {
                    case -110:
                        innerState = -30;
                        break;
                    case -109:
                        message = String.Format(pmjcxa.qwfbnk(4392), (object)value);
                        innerState = -27;
                        break;
                    // Passes to stage 9 when the hash text and suffix are long enough.
                    case -108:
                        if (Enumerable.Count(Enumerable.ToArray(string.Concat(hash.ToString(), pmjcxa.qwfbnk(4575)))) >= pmjcxb.qwfbnn(6))
                        {
                            return ValueCheckStage9.Evaluate(value, text, context, out message);
                        }
                        innerState = pmjcvo.yqlekq(83);
                        break;
                    case -107:
                        message.Substring(pmjcxb.qwfbnn(0), message.Length - pmjcxb.qwfbnn(1));
                        innerState = -25;
                        break;
                    // Sets hash, which the length gate reads.
                    case -106:
                        hash = remainder.ToString(pmjcxa.qwfbnk(4544)).GetHashCode();
                        innerState = -28;
                        break;
                    // Terminal exit for stage 8.
                    case -105:
                        return pmjcxb.qwfbnn(0) != 0;
                    default:
                        innerState = pmjcvo.yqlekq(82);
                        break;
                }
            }
        }
    }
    /// <summary>
    /// Ninth stage, which forwards to stage 10.
    /// </summary>
    internal static class ValueCheckStage9
    {
        internal static bool Evaluate(ulong value, String text, pmjcve context, out String message)
        {
            int hash = default;
            message = null;
            // Reduction for stage 9.
            value %= (ulong)pmjcxb.qwfbnn(217);
            int outerState = pmjcxb.qwfbnn(66);
            bool scramble = false;
            bool leave = false;
            while (!leave)
            {
                outerState ^= pmjcxb.qwfbnn(34);
                switch (outerState)
                {
                    // Forwards values at or above the bound to stage 10.
                    case 117:
                        if (value >= (ulong)pmjcxb.qwfbnn(218))
                        {
                            return ValueCheckStage10.Evaluate(value, text, context, out message);
                        }
                        outerState = 24;
                        break;
                    case 118:
                        outerState = pmjcxb.qwfbnn(1033);
                        break;
                    // Exit on a remainder at or above the threshold. Otherwise it stores 23 and
                    // loops.
                    case 119:
                        if (value % (ulong)pmjcxb.qwfbnn(219) >= (ulong)pmjcxb.qwfbnn(7))
                        {
                            leave = true;
                        }
                        else
                        {
                            outerState = 23;
                        }
                        break;
                    case 120:
                        scramble = true;
                        leave = true;
                        break;
                    default:
                        outerState = pmjcxb.qwfbnn(66);
                        break;
                }
            }
            if (scramble)
            {
                value ^= (ulong)pmjcxb.qwfbnn(220);
            }
            // Remainder for the hash.
            ulong remainder = value % (ulong)pmjcxb.qwfbnn(221);
            int innerState = pmjcxb.qwfbnn(16);
            while (true)
            {
                innerState ^= pmjcxb.qwfbnn(35);
                switch (innerState)
                {
                    // Length gate to stage 10, evaluated with whatever hash holds at that point,
                    // which may still be the initial 0.
                    case 118:
                        if (Enumerable.Count(Enumerable.ToArray(string.Concat(hash.ToString(), pmjcxa.qwfbnk(4550)))) >= pmjcxb.qwfbnn(6))
                        {
                            return ValueCheckStage10.Evaluate(value, text, context, out message);
                        }
                        innerState = pmjcxb.qwfbnn(40);
                        break;
                    // Reads message.Length, which throws if message is still null.
                    case 119:
                        message.Substring(pmjcxb.qwfbnn(0), message.Length - pmjcxb.qwfbnn(1));
                        innerState = 15;
                        break;
                    case 120:
                        innerState = 12;
                        break;
                    case 121:
                        message = String.Format(pmjcxa.qwfbnk(4559), (object)value);
                        innerState = 3;
                        break;
                    case 122:
                        hash = remainder.ToString(pmjcxa.qwfbnk(4606)).GetHashCode();
                        innerState = 2;
                        break;
                    // Terminal exit for stage 9.
                    case 123:
                        return pmjcxb.qwfbnn(0) != 0;
                    default:
                        innerState = pmjcxb.qwfbnn(16);
                        break;
                }
            }
        }
    }
    /// <summary>
    /// Tenth stage, which forwards to stage 11.
    /// </summary>
    internal static class ValueCheckStage10
    {
        internal static bool Evaluate(ulong value, String text, pmjcve context, out String message)
        {
            int hash = default;
            message = null;
            // Reduction for stage 10.
            value %= (ulong)pmjcxb.qwfbnn(222);
            int outerState = pmjcxb.qwfbnn(1);
            bool scramble = false;
            bool leave = false;
            while (!leave)
            {
                outerState ^= pmjcxb.qwfbnn(582);
                switch (outerState)
                {
                    // Forwards to stage 11 on a value at or above the bound, otherwise stores 6.
                    case 115:
                        if (value >= (ulong)pmjcxb.qwfbnn(223))
                        {
                            return ValueCheckStage11.Evaluate(value, text, context, out message);
                        }
                        outerState = 6;
                        break;
                    // Remainder test. The else branch stores a looked-up state rather than a
                    // literal.
                    case 116:
                        if (value % (ulong)pmjcxb.qwfbnn(224) >= (ulong)pmjcxb.qwfbnn(28))
                        {
                            leave = true;
                        }
                        else
                        {
                            outerState = pmjcxb.qwfbnn(7);
                        }
                        break;
                    case 117:
                        outerState = 7;
                        break;
                    case 118:
                        scramble = true;
                        leave = true;
                        break;
                    default:
                        outerState = pmjcxb.qwfbnn(1);
                        break;
                }
            }
            if (scramble)
            {
                value ^= (ulong)pmjcxb.qwfbnn(225);
            }
            ulong remainder = value % (ulong)pmjcxb.qwfbnn(226);
            // The inner loop starts from lookup 0, the same lookup whose non-zero test forms every
            // stage's final result.
            int innerState = pmjcxb.qwfbnn(0);
            while (true)
            {
                innerState ^= pmjcxb.qwfbnn(557);
                switch (innerState)
                {
                    case 112:
                        innerState = 1;
                        break;
                    case 113:
                        hash = remainder.ToString(pmjcxa.qwfbnk(4604)).GetHashCode();
                        innerState = 2;
                        break;
                    case 114:
                        message.Substring(pmjcxb.qwfbnn(0), message.Length - pmjcxb.qwfbnn(1));
                        innerState = 4;
                        break;
                    // Length gate to stage 11.
                    case 115:
                        if (Enumerable.Count(Enumerable.ToArray(string.Concat(hash.ToString(), pmjcxa.qwfbnk(4578)))) >= pmjcxb.qwfbnn(6))
                        {
                            return ValueCheckStage11.Evaluate(value, text, context, out message);
                        }
                        innerState = 5;
                        break;
                    case 116:
                        message = String.Format(pmjcxa.qwfbnk(4587), (object)value);
                        innerState = 3;
                        break;
                    // Terminal exit for stage 10.
                    case 117:
                        return pmjcxb.qwfbnn(0) != 0;
                    default:
                        innerState = pmjcxb.qwfbnn(0);
                        break;
                }
            }
        }
    }
    /// <summary>
    /// Eleventh stage, which forwards to stage 12.
    /// </summary>
    internal static class ValueCheckStage11
    {
        internal static bool Evaluate(ulong value, String text, pmjcve context, out String message)
        {
            int hash = default;
            message = null;
            // Reduction for stage 11.
            value %= (ulong)pmjcxb.qwfbnn(227);
            int outerState = pmjcxb.qwfbnn(480);
            bool scramble = false;
            bool leave = false;
            while (!leave)
            {
                outerState ^= pmjcxb.qwfbnn(34);
                switch (outerState)
                {
                    // Unscrambled exit when the remainder reaches the threshold.
                    case 112:
                        if (value % (ulong)pmjcxb.qwfbnn(229) >= (ulong)pmjcxb.qwfbnn(20))
                        {
                            leave = true;
                        }
                        else
                        {
                            outerState = 28;
                        }
                        break;
                    case 113:
                        outerState = 30;
                        break;
                    // Forwards values at or above the bound. The fallback state comes from lookup
                    // 655, which stage 12 uses as its starting state.
                    case 114:
                        if (value >= (ulong)pmjcxb.qwfbnn(228))
                        {
                            return ValueCheckStage12.Evaluate(value, text, context, out message);
                        }
                        outerState = pmjcxb.qwfbnn(655);
                        break;
                    case 115:
                        scramble = true;
                        leave = true;
                        break;
                    default:
                        outerState = pmjcxb.qwfbnn(480);
                        break;
                }
            }
            if (scramble)
            {
                value ^= (ulong)pmjcxb.qwfbnn(230);
            }
            // Remainder for the hash input.
            ulong remainder = value % (ulong)pmjcxb.qwfbnn(231);
            int innerState = IronXL.Formatting.ConditionalFormattingRule.karrbg(76);
            while (true)
            {
                innerState ^= pmjcxb.qwfbnn(883);
                switch (innerState)
                {
                    case -110:
                        message.Substring(pmjcxb.qwfbnn(0), message.Length - pmjcxb.qwfbnn(1));
                        innerState = -6;
                        break;
                    // Length gate to stage 12.
                    case -109:
                        if (Enumerable.Count(Enumerable.ToArray(string.Concat(hash.ToString(), pmjcxa.qwfbnk(4506)))) >= pmjcxb.qwfbnn(6))
                        {
                            return ValueCheckStage12.Evaluate(value, text, context, out message);
                        }
                        innerState = -7;
                        break;
                    // Message formatting, which must precede the Substring case.
                    case -108:
                        message = String.Format(pmjcxa.qwfbnk(4483), (object)value);
                        innerState = -1;
                        break;
                    case -107:
                        hash = remainder.ToString(pmjcxa.qwfbnk(4530)).GetHashCode();
                        innerState = -2;
                        break;
                    case -106:
                        innerState = -5;
                        break;
                    // Terminal exit for stage 11.
                    case -105:
                        return pmjcxb.qwfbnn(0) != 0;
                    default:
                        innerState = IronXL.Formatting.ConditionalFormattingRule.karrbg(76);
                        break;
                }
            }
        }
    }
    /// <summary>
    /// Final stage. Its forwarding exits call pmjclx.wcnsxe with the same four arguments instead of
    /// another ValueCheckStage class.
    /// </summary>
    internal static class ValueCheckStage12
    {
        internal static bool Evaluate(ulong value, String text, pmjcve context, out String message)
        {
            int hash = default;
            message = null;
            // Reduction for stage 12.
            value %= (ulong)pmjcxb.qwfbnn(232);
            int outerState = pmjcxb.qwfbnn(655);
            bool scramble = false;
            bool leave = false;
            while (!leave)
            {
                outerState ^= pmjcxb.qwfbnn(883);
                switch (outerState)
                {
                    // A value at or above the bound leaves the chain for pmjclx.wcnsxe. The
                    // message set by that call becomes the out message seen by every earlier
                    // caller.
                    case 114:
                        if (value >= (ulong)pmjcxb.qwfbnn(233))
                        {
                            return pmjclx.wcnsxe(value, text, context, out message);
                        }
                        outerState = 30;
                        break;
                    // Remainder test for the unscrambled exit. Otherwise it stores 24.
                    case 115:
                        if (value % (ulong)pmjcxb.qwfbnn(234) >= (ulong)pmjcxb.qwfbnn(20))
                        {
                            leave = true;
                        }
                        else
                        {
                            outerState = 24;
                        }
                        break;
                    case 116:
                        outerState = 25;
                        break;
                    case 117:
                        scramble = true;
                        leave = true;
                        break;
                    default:
                        outerState = pmjcxb.qwfbnn(655);
                        break;
                }
            }
            if (scramble)
            {
                value ^= (ulong)pmjcxb.qwfbnn(235);
            }
            // Remainder feeding the hash.
            ulong remainder = value % (ulong)pmjcxb.qwfbnn(236);
            int innerState = pmjcxb.qwfbnn(4);
            while (true)
            {
                innerState ^= pmjcxb.qwfbnn(582);
                switch (innerState)
                {
                    case 116:
                        hash = remainder.ToString(pmjcxa.qwfbnk(4528)).GetHashCode();
                        innerState = 7;
                        break;
                    // The second route to pmjclx.wcnsxe, taken when the hash text and suffix reach
                    // the threshold length.
                    case 117:
                        if (Enumerable.Count(Enumerable.ToArray(string.Concat(hash.ToString(), pmjcxa.qwfbnk(4534)))) >= pmjcxb.qwfbnn(6))
                        {
                            return pmjclx.wcnsxe(value, text, context, out message);
                        }
                        innerState = 5;
                        break;
                    case 118:
                        innerState = pmjcxb.qwfbnn(7);
                        break;
                    // Formats the message that the Substring case later reads.
                    case 119:
                        message = String.Format(pmjcxa.qwfbnk(4543), (object)value);
                        innerState = 10;
                        break;
                    case 120:
                        message.Substring(pmjcxb.qwfbnn(0), message.Length - pmjcxb.qwfbnn(1));
                        innerState = 11;
                        break;
                    // End of the chain without forwarding. Every stage returns this same looked-up
                    // comparison when it stops locally.
                    case 121:
                        return pmjcxb.qwfbnn(0) != 0;
                    default:
                        innerState = pmjcxb.qwfbnn(4);
                        break;
                }
            }
        }
    }
}
