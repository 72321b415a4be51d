/*
 * Chains stage methods that each take a seed, a key string and a kxedzo context and pass them on
 * to the next stage. CheckStage1 through CheckStage5 each reduce the seed and then do one of three
 * things: forward to the next stage, fill a message from the seed, or return a boolean of their
 * own. CheckStage6 ends that chain by comparing a string built from the seed, key and context, and
 * otherwise defers to kxedyg.thvmyr. The NotifyStage classes form a second chain with no result,
 * started by NotifyEntry.Start and ending in kxedvx.aovgdd. Each stage picks its steps through
 * integer state variables that are XORed with looked-up values on every loop pass.
 */
using System;
using System.Linq;
namespace AlleNo.Extensions
{

    /// <summary>
    /// First link of the check chain; its method can forward to CheckStage2, so a call entering
    /// here may run through every later check stage.
    /// </summary>
    internal static class CheckStage1
    {
        /// <summary>
        /// Gets its result in two loops. First the seed is reduced, and a routing loop chooses
        /// between forwarding to CheckStage2 and staying here, possibly masking the seed. A second
        /// state loop then either forwards, fills message, or returns a boolean. When a forward
        /// happens, both the result and message come from the later stage.
        /// </summary>
        internal static bool Run(ulong seed, string key, kxedzo context, out string message)
        {
            // hash stays 0 until the case that hashes remainder runs; if the length test runs
            // first it measures "0" plus the suffix, one character plus the suffix length.
            int hash = default;
            message = null;
            // Reducing modulo a looked-up divisor keeps the seed below that divisor for every
            // later comparison and for what is passed on; a zero divisor would raise
            // DivideByZeroException here.
            seed %= (ulong)kxeebk.xlhhvs(757);
            // Records whether routing ended through the masking case, which decides whether the
            // seed is XORed after the loop.
            bool masked = false;
            // Keeps the first loop running; only the two cases that set it false end the loop
            // here, and the forward case leaves the method through return.
            bool routing = true;
            int dispatch = kxeebk.xlhhvs(487);
            while (routing)
            {
                // dispatch is XORed with the same looked-up key on every pass, so the label
                // matched is the previous value XOR that key. A value that matches no listed label
                // falls to default, which restores the start value, so the next pass reaches the
                // same case as the first pass.
                dispatch ^= kxeebk.xlhhvs(1020);
                switch (dispatch)
                {
                    case 44:
                        // The seed is already reduced, so this forward only fires when the reduced
                        // seed still reaches the looked-up threshold; seed, key and context pass
                        // on unchanged.
                        if (seed >= (ulong)kxeebk.xlhhvs(758))
                        {
                            return CheckStage2.Run(seed, key, context, out message);
                        }
                        // The literal is XORed with the key at the top of the next pass, so which
                        // case follows depends on the looked-up key and not on the literal alone.
                        dispatch = 31;
                        break;
                    case 45:
                        // Tests the residue of the seed against a looked-up bound; at or above the
                        // bound, routing ends with masked still false, so the seed is used
                        // unmasked below.
                        if (seed % (ulong)kxeebk.xlhhvs(759) >= (ulong)kxeebk.xlhhvs(5))
                        {
                            routing = false;
                            break;
                        }
                        dispatch = kxeebk.xlhhvs(481);
                        break;
                    case 46:
                        dispatch = 28;
                        break;
                    case 47:
                        // Ends routing with masked set, so the seed is XORed before the remainder
                        // is taken.
                        masked = true;
                        routing = false;
                        break;
                    default:
                        dispatch = kxeebk.xlhhvs(487);
                        break;
                }
            }
            if (masked)
            {
                // The masked seed is the value that is formatted into message and passed on by the
                // later forward, so masking changes what the next stage receives.
                seed ^= (ulong)kxeebk.xlhhvs(760);
            }
            // Taken after masking, so whether the mask was applied changes the remainder that gets
            // hashed.
            ulong remainder = seed % (ulong)kxeebk.xlhhvs(761);
            // The second loop has its own start value and XOR key and does not reuse dispatch.
            int state = kxedyq.pqltpi(50);
            while (true)
            {
                state ^= kxeebk.xlhhvs(1050);
                switch (state)
                {
                    case -49:
                        // Formats the current seed, after reduction and any masking, with a
                        // looked-up format string; this is the only place in this method that sets
                        // message.
                        message = string.Format(kxeebj.xlhhvp(31374), seed);
                        state = -22;
                        break;
                    case -48:
                        // Counts the characters of the hash's decimal text joined with a looked-up
                        // suffix. For example, a hash of -123 gives "-123", four characters plus
                        // the suffix length, so both the sign and the digit count of the hash
                        // affect whether the forward fires.
                        if (((string.Concat(hash.ToString(), kxeebj.xlhhvp(31609)).ToArray().Count()) >= kxeebk.xlhhvs(6)))
                        {
                            return CheckStage2.Run(seed, key, context, out message);
                        }
                        state = -10;
                        break;
                    case -47:
                        // Formats remainder with a looked-up format string and takes that string's
                        // hash code; on .NET Core string hash codes are randomized per process, so
                        // this value and the length test that reads it can differ between runs.
                        hash = remainder.ToString(kxeebj.xlhhvp(31598)).GetHashCode();
                        state = -23;
                        break;
                    case -46:
                        state = -21;
                        break;
                    case -45:
                        // Takes message without its last character; if message is still null here
                        // this throws NullReferenceException, and an empty message gives a
                        // negative length and ArgumentOutOfRangeException.
                        message.Substring(kxeebk.xlhhvs(0), message.Length - kxeebk.xlhhvs(1));
                        state = kxeebk.xlhhvy(17);
                        break;
                    case -44:
                        // The stage's own result when no forward happened: true exactly when the
                        // looked-up value is nonzero, with message as left by the formatting case
                        // if it ran.
                        return kxeebk.xlhhvs(0) != 0;
                    default:
                        // An unmatched state is reset to the loop's start value, so the next XOR
                        // repeats the first case reached.
                        state = kxedyq.pqltpi(50);
                        break;
                }
            }
        }
    }
    /// <summary>
    /// Second check stage; it has the same two-loop shape as CheckStage1, with its own divisors,
    /// masks and keys, and it can forward to CheckStage3.
    /// </summary>
    internal static class CheckStage2
    {
        /// <summary>
        /// Receives the seed as CheckStage1 left it, possibly already masked, and reduces it again
        /// with a different divisor. It then forwards to CheckStage3 or returns its own boolean
        /// with an optional message.
        /// </summary>
        internal static bool Run(ulong seed, string key, kxedzo context, out string message)
        {
            int hash = default;
            message = null;
            // A second reduction; since the incoming seed is already below the first stage's
            // divisor, the result is below the smaller of the two divisors.
            seed %= (ulong)kxeebk.xlhhvs(762);
            bool masked = false;
            bool routing = true;
            int dispatch = kxeebk.xlhhvs(1037);
            while (routing)
            {
                // The routing key is XORed into dispatch on every pass, so a literal written by a
                // case becomes a label only after this XOR.
                dispatch ^= kxeebk.xlhhvs(315);
                switch (dispatch)
                {
                    case 45:
                        dispatch = 26;
                        break;
                    case 46:
                        // Forwards only when the reduced seed reaches the looked-up threshold, and
                        // then returns CheckStage3's result and message unchanged.
                        if (seed >= (ulong)kxeebk.xlhhvs(763))
                        {
                            return CheckStage3.Run(seed, key, context, out message);
                        }
                        dispatch = 24;
                        break;
                    case 47:
                        // A residue at or above the looked-up bound ends routing unmasked;
                        // otherwise dispatch moves to a looked-up value for the next pass.
                        if (seed % (ulong)kxeebk.xlhhvs(764) >= (ulong)kxeebk.xlhhvs(6))
                        {
                            routing = false;
                            break;
                        }
                        dispatch = kxeebk.xlhhvs(44);
                        break;
                    case 48:
                        // Marks the seed for masking and stops routing.
                        masked = true;
                        routing = false;
                        break;
                    default:
                        dispatch = kxeebk.xlhhvs(1037);
                        break;
                }
            }
            if (masked)
            {
                // The mask is a looked-up value different from the one CheckStage1 uses, so the
                // two stages alter the seed independently.
                seed ^= (ulong)kxeebk.xlhhvs(765);
            }
            // The remainder is computed once here and read only by the hashing case.
            ulong remainder = seed % (ulong)kxeebk.xlhhvs(53);
            int state = kxeebk.xlhhvs(44);
            while (true)
            {
                state ^= kxeebk.xlhhvs(315);
                switch (state)
                {
                    case 48:
                        // Hash of the formatted remainder; on .NET Core this hash can vary from
                        // process to process.
                        hash = remainder.ToString(kxeebj.xlhhvp(31588)).GetHashCode();
                        state = 5;
                        break;
                    case 49:
                        // Drops the last character of message; with a null message this throws,
                        // and with an empty one Substring rejects the negative length.
                        message.Substring(kxeebk.xlhhvs(0), message.Length - kxeebk.xlhhvs(1));
                        state = 2;
                        break;
                    case 50:
                        // The forward here depends on the digit count and sign of hash plus the
                        // fixed suffix length, not on the seed directly.
                        if (((string.Concat(hash.ToString(), kxeebj.xlhhvp(31586)).ToArray().Count()) >= kxeebk.xlhhvs(6)))
                        {
                            return CheckStage3.Run(seed, key, context, out message);
                        }
                        state = 3;
                        break;
                    case 51:
                        state = kxeebk.xlhhvs(7);
                        break;
                    case 52:
                        // Formats the post-masking seed into message; the next stage's formatting
                        // replaces it if a later forward runs.
                        message = string.Format(kxeebj.xlhhvp(31572), seed);
                        state = 6;
                        break;
                    case 53:
                        // True exactly when the looked-up value is nonzero; this is returned only
                        // when no forward to CheckStage3 happened.
                        return kxeebk.xlhhvs(0) != 0;
                    default:
                        state = kxeebk.xlhhvs(44);
                        break;
                }
            }
        }
    }
    /// <summary>
    /// Third check stage, with the same shape as the earlier ones; its routing start value comes
    /// from an external helper rather than from kxeebk.
    /// </summary>
    internal static class CheckStage3
    {
        /// <summary>
        /// Reduces the seed again, routes between forwarding to CheckStage4 and continuing, and
        /// then runs its own state loop to decide the result and message.
        /// </summary>
        internal static bool Run(ulong seed, string key, kxedzo context, out string message)
        {
            int hash = default;
            message = null;
            // Reduces with this stage's own divisor; the seed can only stay the same or shrink at
            // each stage.
            seed %= (ulong)kxeebk.xlhhvs(766);
            bool masked = false;
            bool routing = true;
            // The start value comes from a different lookup helper, and default restores this same
            // value when no label matches.
            int dispatch = IronXL.DataValidations.DataValidation.tafrfk(12);
            while (routing)
            {
                dispatch ^= kxeebk.xlhhvs(59);
                switch (dispatch)
                {
                    case -49:
                        // Forwards with the reduced seed when it reaches the looked-up threshold;
                        // CheckStage4 then decides the result.
                        if (seed >= (ulong)kxeebk.xlhhvs(767))
                        {
                            return CheckStage4.Run(seed, key, context, out message);
                        }
                        dispatch = -31;
                        break;
                    case -48:
                        // Residue test that ends routing without masking when the residue is at or
                        // above the bound.
                        if (seed % (ulong)kxeebk.xlhhvs(768) >= (ulong)kxeebk.xlhhvs(7))
                        {
                            routing = false;
                            break;
                        }
                        dispatch = -29;
                        break;
                    case -47:
                        // Sends dispatch to a value from yet another lookup helper for the next
                        // pass.
                        dispatch = kxedyq.pqltpi(51);
                        break;
                    case -46:
                        masked = true;
                        routing = false;
                        break;
                    default:
                        dispatch = IronXL.DataValidations.DataValidation.tafrfk(12);
                        break;
                }
            }
            if (masked)
            {
                // Masks the seed with this stage's looked-up value; the masked seed feeds both the
                // remainder and the later forwards.
                seed ^= (ulong)kxeebk.xlhhvs(769);
            }
            // The remainder divisor is looked up separately from the reduction divisor above.
            ulong remainder = seed % (ulong)kxeebk.xlhhvs(429);
            int state = kxeebk.xlhhvs(6);
            while (true)
            {
                state ^= kxeebk.xlhhvs(1082);
                switch (state)
                {
                    case 57:
                        state = 1;
                        break;
                    case 58:
                        // For example, a hash of 45 gives "45", two characters plus the suffix
                        // length, which is then compared with the looked-up minimum.
                        if (((string.Concat(hash.ToString(), kxeebj.xlhhvp(31547)).ToArray().Count()) >= kxeebk.xlhhvs(6)))
                        {
                            return CheckStage4.Run(seed, key, context, out message);
                        }
                        state = 4;
                        break;
                    case 59:
                        // Hashes the formatted remainder; until this case runs, hash keeps its
                        // default 0.
                        hash = remainder.ToString(kxeebj.xlhhvp(31539)).GetHashCode();
                        state = 2;
                        break;
                    case 60:
                        // Writes the seed into message through a looked-up format string.
                        message = string.Format(kxeebj.xlhhvp(31537), seed);
                        state = 5;
                        break;
                    case 61:
                        // Needs message to be non-null and non-empty, or the call throws before
                        // state moves on.
                        message.Substring(kxeebk.xlhhvs(0), message.Length - kxeebk.xlhhvs(1));
                        state = 6;
                        break;
                    case 62:
                        // Returns whether the looked-up value is nonzero; message holds whatever
                        // the formatting case left, or null.
                        return kxeebk.xlhhvs(0) != 0;
                    default:
                        state = kxeebk.xlhhvs(6);
                        break;
                }
            }
        }
    }
    /// <summary>
    /// Fourth check stage, forwarding to CheckStage5; its state start value also comes from kxeebk,
    /// but through xlhhvy rather than xlhhvs.
    /// </summary>
    internal static class CheckStage4
    {
        /// <summary>
        /// Repeats the reduce, route, optionally mask, and state-loop sequence with this stage's
        /// constants, ending in a forward to CheckStage5 or its own boolean.
        /// </summary>
        internal static bool Run(ulong seed, string key, kxedzo context, out string message)
        {
            int hash = default;
            message = null;
            // Reduction by this stage's divisor; the forwarded seed is never larger than what
            // arrived.
            seed %= (ulong)kxeebk.xlhhvs(770);
            bool masked = false;
            bool routing = true;
            int dispatch = IronXL.DataValidations.DataValidation.tafrfk(9);
            while (routing)
            {
                // XOR key applied at the top of every routing pass.
                dispatch ^= kxeebk.xlhhvs(1050);
                switch (dispatch)
                {
                    case -57:
                        dispatch = -2;
                        break;
                    case -56:
                        // Threshold check on the reduced seed; passing it skips the rest of this
                        // stage entirely.
                        if (seed >= (ulong)kxeebk.xlhhvs(771))
                        {
                            return CheckStage5.Run(seed, key, context, out message);
                        }
                        dispatch = -16;
                        break;
                    case -55:
                        // Ends routing unmasked when the residue reaches the looked-up bound.
                        if (seed % (ulong)kxeebk.xlhhvs(304) >= (ulong)kxeebk.xlhhvs(5))
                        {
                            routing = false;
                            break;
                        }
                        dispatch = kxeebk.xlhhvy(13);
                        break;
                    case -54:
                        masked = true;
                        routing = false;
                        break;
                    default:
                        dispatch = IronXL.DataValidations.DataValidation.tafrfk(9);
                        break;
                }
            }
            if (masked)
            {
                // Looked-up mask for this stage; applied only when the masking case ended routing.
                seed ^= (ulong)kxeebk.xlhhvs(772);
            }
            ulong remainder = seed % (ulong)kxeebk.xlhhvs(309);
            int state = kxeebk.xlhhvy(6);
            while (true)
            {
                state ^= kxeebk.xlhhvs(1081);
                switch (state)
                {
                    case -54:
                        // Forward decided by the character count of the hash text plus a fixed
                        // suffix, so a negative hash adds one for its minus sign.
                        if (((string.Concat(hash.ToString(), kxeebj.xlhhvp(31511)).ToArray().Count()) >= kxeebk.xlhhvs(6)))
                        {
                            return CheckStage5.Run(seed, key, context, out message);
                        }
                        state = IronXL.DataValidations.DataValidation.tafrfk(15);
                        break;
                    case -53:
                        // Drops the last character of message; if message is null or empty at this
                        // point, the call throws.
                        message.Substring(kxeebk.xlhhvs(0), message.Length - kxeebk.xlhhvs(1));
                        state = -6;
                        break;
                    case -52:
                        // Formats the remainder with a looked-up format and hashes the text.
                        hash = remainder.ToString(kxeebj.xlhhvp(31503)).GetHashCode();
                        state = -1;
                        break;
                    case -51:
                        state = -8;
                        break;
                    case -50:
                        // Records the current seed in message via a looked-up format string.
                        message = string.Format(kxeebj.xlhhvp(31492), seed);
                        state = -2;
                        break;
                    case -49:
                        // Own result when no forward occurred: the nonzero test of a looked-up
                        // value.
                        return kxeebk.xlhhvs(0) != 0;
                    default:
                        state = kxeebk.xlhhvy(6);
                        break;
                }
            }
        }
    }
    /// <summary>
    /// Fifth check stage and the last one with the repeated shape; its forwards go to CheckStage6.
    /// </summary>
    internal static class CheckStage5
    {
        /// <summary>
        /// Reduces the seed, routes, optionally masks, and then either forwards to CheckStage6 with
        /// the resulting seed or returns its own boolean and message.
        /// </summary>
        internal static bool Run(ulong seed, string key, kxedzo context, out string message)
        {
            int hash = default;
            message = null;
            // Last reduction before CheckStage6, which adds to the seed instead of reducing it.
            seed %= (ulong)kxeebk.xlhhvs(773);
            bool masked = false;
            bool routing = true;
            int dispatch = kxeebk.xlhhvs(11);
            while (routing)
            {
                dispatch ^= kxeebk.xlhhvs(519);
                switch (dispatch)
                {
                    case 56:
                        // Residue test against a looked-up bound; at or above it, routing stops
                        // unmasked.
                        if (seed % (ulong)kxeebk.xlhhvs(775) >= (ulong)kxeebk.xlhhvs(7))
                        {
                            routing = false;
                            break;
                        }
                        dispatch = 23;
                        break;
                    case 57:
                        dispatch = 21;
                        break;
                    case 58:
                        // Forwards the reduced seed to CheckStage6 when it reaches the threshold;
                        // CheckStage6 then adds the current millisecond.
                        if (seed >= (ulong)kxeebk.xlhhvs(774))
                        {
                            return CheckStage6.Run(seed, key, context, out message);
                        }
                        dispatch = 20;
                        break;
                    case 59:
                        masked = true;
                        routing = false;
                        break;
                    default:
                        dispatch = kxeebk.xlhhvs(11);
                        break;
                }
            }
            if (masked)
            {
                // Mask applied only on the masking path; the masked value is what CheckStage6
                // receives if a later forward fires.
                seed ^= (ulong)kxeebk.xlhhvs(776);
            }
            ulong remainder = seed % (ulong)kxeebk.xlhhvs(61);
            int state = kxedyq.pqltpi(51);
            while (true)
            {
                state ^= kxeebk.xlhhvs(1081);
                switch (state)
                {
                    case -47:
                        // The last length-based forward in this chain; it leads into the
                        // time-dependent comparison in CheckStage6.
                        if (((string.Concat(hash.ToString(), kxeebj.xlhhvp(31720)).ToArray().Count()) >= kxeebk.xlhhvs(6)))
                        {
                            return CheckStage6.Run(seed, key, context, out message);
                        }
                        state = -26;
                        break;
                    case -46:
                        // Drops the final character of message; this throws if message is still
                        // null or empty.
                        message.Substring(kxeebk.xlhhvs(0), message.Length - kxeebk.xlhhvs(1));
                        state = -29;
                        break;
                    case -45:
                        // Formats the seed into message; the next state comes from a further
                        // lookup helper.
                        message = string.Format(kxeebj.xlhhvp(31715), seed);
                        state = IronXL.Layout.NamespaceDoc.suuvst(18);
                        break;
                    case -44:
                        state = -31;
                        break;
                    case -43:
                        // Hash of the formatted remainder, which feeds the length test above.
                        hash = remainder.ToString(kxeebj.xlhhvp(31691)).GetHashCode();
                        state = -28;
                        break;
                    case -42:
                        // True when the looked-up value is nonzero; returned only if no forward
                        // happened.
                        return kxeebk.xlhhvs(0) != 0;
                    default:
                        state = kxedyq.pqltpi(51);
                        break;
                }
            }
        }
    }
    /// <summary>
    /// Final check stage: it compares strings built from the seed, key and context, and caches a
    /// successful match for the whole process.
    /// </summary>
    internal static class CheckStage6
    {
        /// <summary>
        /// Static, so shared by every call in the process; nothing here sets it back to false, so
        /// after one match every later call takes the matched branch without comparing.
        /// </summary>
        internal static bool isMatched;
        /// <summary>
        /// Adds the current millisecond to the seed and builds a combined string. If the string
        /// matches now, or matched in an earlier call, a two-level state loop sets message from
        /// context and returns. Otherwise both the result and message come from kxedyg.thvmyr.
        /// </summary>
        internal static bool Run(ulong seed, string key, kxedzo context, out string message)
        {
            message = null;
            // DateTime.Now.Millisecond is 0 to 999, so one incoming seed can give up to a thousand
            // values; for example, a seed of 500 read at 250 ms becomes 750.
            seed += (ulong)System.DateTime.Now.Millisecond;
            // Joins the seed's plain decimal text with key and context formatted through a
            // looked-up format string; context is rendered through its ToString.
            string combined = (seed.ToString() + string.Format(kxeebj.xlhhvp(31306), key, context));
            if (!isMatched)
            {
                // Ordinal string equality. For a match, formatting the seed with the looked-up
                // format must reproduce both the decimal seed and the formatted key and context
                // exactly.
                isMatched = (combined == seed.ToString(kxeebj.xlhhvp(31288)));
            }
            if (isMatched)
            {
                // Inner state for the matched branch; it is read only when the outer dispatch
                // reaches the case that switches on it.
                int state = kxeebk.xlhhvs(8);
                int dispatch = 10;
                while (true)
                {
                    // Outer dispatch is XORed with a looked-up key on every pass. One outer case
                    // runs the inner switch; the others redirect dispatch, restart both variables,
                    // or just advance state.
                    dispatch ^= kxeebk.xlhhvs(58);
                    bool advance = false;
                    switch (dispatch)
                    {
                        case 34:
                            dispatch = 13;
                            break;
                        case 35:
                            // The inner steps either adjust state, format message from context,
                            // shorten message, or return.
                            switch (state)
                            {
                                case 41:
                                    // Drops the last character of message; if this runs before
                                    // message has been set from context, the call throws.
                                    message.Substring(kxeebk.xlhhvs(0), message.Length - kxeebk.xlhhvs(1));
                                    state = kxeebk.xlhhvs(5);
                                    advance = true;
                                    break;
                                case 42:
                                    state = 4;
                                    advance = true;
                                    break;
                                case 43:
                                    // Unlike the earlier stages, message here is built from
                                    // context rather than from the seed.
                                    message = string.Format(kxeebj.xlhhvp(31286), context);
                                    state = 7;
                                    advance = true;
                                    break;
                                case 44:
                                    // The only exit from this loop: true exactly when the
                                    // looked-up value is nonzero.
                                    return kxeebk.xlhhvs(1) != 0;
                                default:
                                    // An unmatched inner state sends dispatch to the literal 11,
                                    // which is then XORed at the top of the next pass to choose
                                    // the next outer case.
                                    dispatch = 11;
                                    break;
                            }
                            break;
                        case 36:
                            // Restarts both state and dispatch at their initial values, so the
                            // sequence starts over.
                            state = kxeebk.xlhhvs(8);
                            dispatch = 10;
                            break;
                        case 37:
                            advance = true;
                            break;
                        default:
                            dispatch = kxeebk.xlhhvs(45);
                            break;
                    }
                    // Each advancing step XORs state with a second looked-up key and resets
                    // dispatch. The value a case writes, such as 7 after formatting, therefore
                    // becomes a label only after this XOR.
                    if (advance)
                    {
                        state ^= kxeebk.xlhhvs(57);
                        dispatch = kxeebk.xlhhvs(45);
                    }
                }
            }
            // Reached when no match exists. The seed is not passed on, so the millisecond
            // adjustment only affects the comparison above.
            return kxedyg.thvmyr(key, context, out message);
        }
    }
    /// <summary>
    /// Entry point of the notify chain; callers supply only key and context.
    /// </summary>
    internal static class NotifyEntry
    {
        /// <summary>
        /// Starts NotifyStage1 with a seed from a fixed lookup. Nothing is returned, so any effect
        /// comes from the stages or from kxedvx.aovgdd at the end.
        /// </summary>
        public static void Start(string key, kxedzo context)
        {
            // The seed comes from a lookup and not from the caller, so every call enters the chain
            // with the same starting seed.
            ulong seed = (ulong)kxeebk.xlhhvs(777);
            NotifyStage1.Run(seed, key, context);
        }
    }
    /// <summary>
    /// First notify stage; it has the same routing and masking shape as the check stages, but no
    /// result and no message.
    /// </summary>
    internal static class NotifyStage1
    {
        /// <summary>
        /// Reduces the seed, routes between forwarding to NotifyStage2 and continuing, and then
        /// runs a state loop that either forwards or simply returns.
        /// </summary>
        internal static void Run(ulong seed, string key, kxedzo context)
        {
            int hash = default;
            // With the fixed seed from NotifyEntry, this reduction gives the same value on every
            // call started there.
            seed %= (ulong)kxeebk.xlhhvs(778);
            bool masked = false;
            bool routing = true;
            int dispatch = kxeebk.xlhhvs(6);
            while (routing)
            {
                dispatch ^= kxeebk.xlhhvs(52);
                switch (dispatch)
                {
                    case 36:
                        // Ends routing unmasked when the residue reaches the looked-up bound.
                        if (seed % (ulong)kxeebk.xlhhvs(277) >= (ulong)kxeebk.xlhhvs(7))
                        {
                            routing = false;
                            break;
                        }
                        dispatch = kxeebk.xlhhvs(5);
                        break;
                    case 37:
                        dispatch = 0;
                        break;
                    case 38:
                        // Forwards the reduced seed to NotifyStage2 and returns without running
                        // the rest of this stage.
                        if (seed >= (ulong)kxeebk.xlhhvs(779))
                        {
                            NotifyStage2.Run(seed, key, context);
                            return;
                        }
                        dispatch = 1;
                        break;
                    case 39:
                        masked = true;
                        routing = false;
                        break;
                    default:
                        dispatch = kxeebk.xlhhvs(6);
                        break;
                }
            }
            if (masked)
            {
                // Masks the seed with a looked-up value before the remainder is taken and before
                // any later forward.
                seed ^= (ulong)kxeebk.xlhhvs(780);
            }
            ulong remainder = seed % (ulong)kxeebk.xlhhvs(781);
            int state = kxeebk.xlhhvy(2);
            while (true)
            {
                state ^= kxeebk.xlhhvs(519);
                switch (state)
                {
                    case -38:
                        // Hashes the formatted remainder; the hash only decides whether the chain
                        // continues.
                        hash = remainder.ToString(kxeebj.xlhhvp(31250)).GetHashCode();
                        state = -16;
                        break;
                    case -37:
                        state = IronSoftware.Exceptions.LicensingException.ZVCfkRhkGPUe(36);
                        break;
                    case -36:
                        // Continues the chain when the hash text plus the suffix is long enough;
                        // otherwise the loop moves toward the plain return.
                        if (((string.Concat(hash.ToString(), kxeebj.xlhhvp(31248)).ToArray().Count()) >= kxeebk.xlhhvs(6)))
                        {
                            NotifyStage2.Run(seed, key, context);
                            return;
                        }
                        state = -15;
                        break;
                    case -35:
                        // Ends the chain here without reaching kxedvx.aovgdd.
                        return;
                    default:
                        state = kxeebk.xlhhvy(2);
                        break;
                }
            }
        }
    }
    /// <summary>
    /// Second notify stage, forwarding to NotifyStage3 under the same kinds of tests.
    /// </summary>
    internal static class NotifyStage2
    {
        /// <summary>
        /// Reduces, routes, optionally masks, and then either forwards to NotifyStage3 or returns.
        /// </summary>
        internal static void Run(ulong seed, string key, kxedzo context)
        {
            int hash = default;
            // Reduction by this stage's divisor.
            seed %= (ulong)kxeebk.xlhhvs(782);
            bool masked = false;
            bool routing = true;
            int dispatch = kxeebk.xlhhvs(34);
            while (routing)
            {
                dispatch ^= kxeebk.xlhhvs(536);
                switch (dispatch)
                {
                    case 34:
                        dispatch = kxeebk.xlhhvs(37);
                        break;
                    case 35:
                        // Threshold forward on the reduced seed.
                        if (seed >= (ulong)kxeebk.xlhhvs(783))
                        {
                            NotifyStage3.Run(seed, key, context);
                            return;
                        }
                        dispatch = 13;
                        break;
                    case 36:
                        // Residue bound check; at or above it, routing stops with masked false.
                        if (seed % (ulong)kxeebk.xlhhvs(784) >= (ulong)kxeebk.xlhhvs(4))
                        {
                            routing = false;
                            break;
                        }
                        dispatch = 12;
                        break;
                    case 37:
                        masked = true;
                        routing = false;
                        break;
                    default:
                        dispatch = kxeebk.xlhhvs(34);
                        break;
                }
            }
            if (masked)
            {
                // Looked-up mask for this stage.
                seed ^= (ulong)kxeebk.xlhhvs(136);
            }
            ulong remainder = seed % (ulong)kxeebk.xlhhvs(622);
            int state = kxeebk.xlhhvy(11);
            while (true)
            {
                state ^= kxeebk.xlhhvs(31);
                switch (state)
                {
                    case -43:
                        state = IronXL.DataValidations.DataValidation.tafrfk(9);
                        break;
                    case -42:
                        hash = remainder.ToString(kxeebj.xlhhvp(31479)).GetHashCode();
                        state = -13;
                        break;
                    case -41:
                        // Length-based forward; the hash comes from the remainder formatted just
                        // above.
                        if (((string.Concat(hash.ToString(), kxeebj.xlhhvp(31468)).ToArray().Count()) >= kxeebk.xlhhvs(6)))
                        {
                            NotifyStage3.Run(seed, key, context);
                            return;
                        }
                        state = -4;
                        break;
                    case -40:
                        // Returns without continuing the chain.
                        return;
                    default:
                        state = kxeebk.xlhhvy(11);
                        break;
                }
            }
        }
    }
    /// <summary>
    /// Third notify stage; its routing start value comes from an external helper.
    /// </summary>
    internal static class NotifyStage3
    {
        /// <summary>
        /// Same sequence as the earlier notify stages, continuing to NotifyStage4 or stopping here.
        /// </summary>
        internal static void Run(ulong seed, string key, kxedzo context)
        {
            int hash = default;
            seed %= (ulong)kxeebk.xlhhvs(785);
            bool masked = false;
            bool routing = true;
            // default restores this helper-supplied value whenever no label matches.
            int dispatch = IronXL.DataValidations.DataValidation.tafrfk(14);
            while (routing)
            {
                dispatch ^= kxeebk.xlhhvs(54);
                switch (dispatch)
                {
                    case -35:
                        // Forwards the reduced seed when it reaches the threshold.
                        if (seed >= (ulong)kxeebk.xlhhvs(786))
                        {
                            NotifyStage4.Run(seed, key, context);
                            return;
                        }
                        dispatch = -7;
                        break;
                    case -34:
                        // Residue test; below the bound, dispatch moves to a literal that is XORed
                        // on the next pass.
                        if (seed % (ulong)kxeebk.xlhhvs(629) >= (ulong)kxeebk.xlhhvs(7))
                        {
                            routing = false;
                            break;
                        }
                        dispatch = -57;
                        break;
                    case -33:
                        dispatch = IronXL.Layout.NamespaceDoc.suuvst(27);
                        break;
                    case -32:
                        masked = true;
                        routing = false;
                        break;
                    default:
                        dispatch = IronXL.DataValidations.DataValidation.tafrfk(14);
                        break;
                }
            }
            if (masked)
            {
                // Mask applied only after the masking case.
                seed ^= (ulong)kxeebk.xlhhvs(787);
            }
            ulong remainder = seed % (ulong)kxeebk.xlhhvs(512);
            int state = kxeebk.xlhhvs(34);
            while (true)
            {
                state ^= kxeebk.xlhhvs(58);
                switch (state)
                {
                    case 35:
                        state = 12;
                        break;
                    case 36:
                        // The forward depends on the hash's text length, including a leading minus
                        // sign, plus the suffix.
                        if (((string.Concat(hash.ToString(), kxeebj.xlhhvp(31463)).ToArray().Count()) >= kxeebk.xlhhvs(6)))
                        {
                            NotifyStage4.Run(seed, key, context);
                            return;
                        }
                        state = 9;
                        break;
                    case 37:
                        hash = remainder.ToString(kxeebj.xlhhvp(31454)).GetHashCode();
                        state = 11;
                        break;
                    case 38:
                        // Stops the notify chain at this stage.
                        return;
                    default:
                        state = kxeebk.xlhhvs(34);
                        break;
                }
            }
        }
    }
    /// <summary>
    /// Fourth notify stage, continuing to NotifyStage5.
    /// </summary>
    internal static class NotifyStage4
    {
        /// <summary>
        /// Reduces the seed, routes, optionally masks, and then forwards or returns.
        /// </summary>
        internal static void Run(ulong seed, string key, kxedzo context)
        {
            int hash = default;
            seed %= (ulong)kxeebk.xlhhvs(788);
            bool masked = false;
            bool routing = true;
            int dispatch = kxeebk.xlhhvs(6);
            while (routing)
            {
                dispatch ^= kxeebk.xlhhvs(31);
                switch (dispatch)
                {
                    case 38:
                        // Residue bound test that ends routing unmasked.
                        if (seed % (ulong)kxeebk.xlhhvs(790) >= (ulong)kxeebk.xlhhvs(6))
                        {
                            routing = false;
                            break;
                        }
                        dispatch = 13;
                        break;
                    case 39:
                        // Threshold forward with the reduced seed.
                        if (seed >= (ulong)kxeebk.xlhhvs(789))
                        {
                            NotifyStage5.Run(seed, key, context);
                            return;
                        }
                        dispatch = 2;
                        break;
                    case 40:
                        dispatch = kxeebk.xlhhvs(45);
                        break;
                    case 41:
                        masked = true;
                        routing = false;
                        break;
                    default:
                        dispatch = kxeebk.xlhhvs(6);
                        break;
                }
            }
            if (masked)
            {
                // This stage's looked-up mask.
                seed ^= (ulong)kxeebk.xlhhvs(791);
            }
            ulong remainder = seed % (ulong)kxeebk.xlhhvs(225);
            int state = kxeebk.xlhhvs(43);
            while (true)
            {
                state ^= kxeebk.xlhhvs(1079);
                switch (state)
                {
                    case 36:
                        hash = remainder.ToString(kxeebj.xlhhvp(31435)).GetHashCode();
                        state = 14;
                        break;
                    case 37:
                        // Length-based forward to NotifyStage5.
                        if (((string.Concat(hash.ToString(), kxeebj.xlhhvp(31424)).ToArray().Count()) >= kxeebk.xlhhvs(6)))
                        {
                            NotifyStage5.Run(seed, key, context);
                            return;
                        }
                        state = kxeebk.xlhhvs(45);
                        break;
                    case 38:
                        state = 13;
                        break;
                    case 39:
                        // Stops without reaching kxedvx.aovgdd.
                        return;
                    default:
                        state = kxeebk.xlhhvs(43);
                        break;
                }
            }
        }
    }
    /// <summary>
    /// Fifth notify stage; its start values come from kxeeav.tntbtr.
    /// </summary>
    internal static class NotifyStage5
    {
        /// <summary>
        /// Same reduce, route, mask, and state-loop sequence, forwarding to NotifyStage6.
        /// </summary>
        internal static void Run(ulong seed, string key, kxedzo context)
        {
            int hash = default;
            seed %= (ulong)kxeebk.xlhhvs(792);
            bool masked = false;
            bool routing = true;
            int dispatch = kxeeav.tntbtr(46);
            while (routing)
            {
                dispatch ^= kxeebk.xlhhvs(1020);
                switch (dispatch)
                {
                    case -44:
                        // Compares the residue with a looked-up bound; at or above it, routing
                        // ends with the seed unmasked.
                        if (seed % (ulong)kxeebk.xlhhvs(794) >= (ulong)kxeebk.xlhhvs(38))
                        {
                            routing = false;
                            break;
                        }
                        dispatch = -27;
                        break;
                    case -43:
                        dispatch = IronXL.Layout.NamespaceDoc.suuvst(18);
                        break;
                    case -42:
                        // Forwards the reduced seed when it reaches the threshold.
                        if (seed >= (ulong)kxeebk.xlhhvs(793))
                        {
                            NotifyStage6.Run(seed, key, context);
                            return;
                        }
                        dispatch = -26;
                        break;
                    case -41:
                        masked = true;
                        routing = false;
                        break;
                    default:
                        dispatch = kxeeav.tntbtr(46);
                        break;
                }
            }
            if (masked)
            {
                // Mask applied only on the masking path.
                seed ^= (ulong)kxeebk.xlhhvs(795);
            }
            ulong remainder = seed % (ulong)kxeebk.xlhhvs(692);
            int state = kxeeav.tntbtr(49);
            while (true)
            {
                state ^= kxeebk.xlhhvs(1079);
                switch (state)
                {
                    case -32:
                        hash = remainder.ToString(kxeebj.xlhhvp(31419)).GetHashCode();
                        state = -54;
                        break;
                    case -31:
                        // Forward decided by the hash's text length plus the suffix.
                        if (((string.Concat(hash.ToString(), kxeebj.xlhhvp(31417)).ToArray().Count()) >= kxeebk.xlhhvs(6)))
                        {
                            NotifyStage6.Run(seed, key, context);
                            return;
                        }
                        state = IronSoftware.Exceptions.LicensingException.ZVCfkRhkGPUe(37);
                        break;
                    case -30:
                        state = -55;
                        break;
                    case -29:
                        // Stops the chain here.
                        return;
                    default:
                        state = kxeeav.tntbtr(49);
                        break;
                }
            }
        }
    }
    /// <summary>
    /// Sixth notify stage, continuing to NotifyStage7.
    /// </summary>
    internal static class NotifyStage6
    {
        /// <summary>
        /// Reduces, routes, optionally masks, and then forwards or returns.
        /// </summary>
        internal static void Run(ulong seed, string key, kxedzo context)
        {
            int hash = default;
            seed %= (ulong)kxeebk.xlhhvs(796);
            bool masked = false;
            bool routing = true;
            int dispatch = kxeeav.tntbtr(48);
            while (routing)
            {
                dispatch ^= kxeebk.xlhhvs(1050);
                switch (dispatch)
                {
                    case -47:
                        dispatch = -24;
                        break;
                    case -46:
                        // Residue test; below the bound, dispatch takes a value from xlhhvy.
                        if (seed % (ulong)kxeebk.xlhhvs(187) >= (ulong)kxeebk.xlhhvs(7))
                        {
                            routing = false;
                            break;
                        }
                        dispatch = kxeebk.xlhhvy(17);
                        break;
                    case -45:
                        // Threshold forward on the reduced seed.
                        if (seed >= (ulong)kxeebk.xlhhvs(797))
                        {
                            NotifyStage7.Run(seed, key, context);
                            return;
                        }
                        dispatch = -21;
                        break;
                    case -44:
                        masked = true;
                        routing = false;
                        break;
                    default:
                        dispatch = kxeeav.tntbtr(48);
                        break;
                }
            }
            if (masked)
            {
                // This stage's looked-up mask.
                seed ^= (ulong)kxeebk.xlhhvs(798);
            }
            ulong remainder = seed % (ulong)kxeebk.xlhhvs(799);
            int state = kxeebk.xlhhvy(6);
            while (true)
            {
                state ^= kxeebk.xlhhvs(56);
                switch (state)
                {
                    case -44:
                        hash = remainder.ToString(kxeebj.xlhhvp(31385)).GetHashCode();
                        state = -5;
                        break;
                    case -43:
                        state = IronXL.Layout.NamespaceDoc.suuvst(27);
                        break;
                    case -42:
                        // Length-based forward to NotifyStage7.
                        if (((string.Concat(hash.ToString(), kxeebj.xlhhvp(31383)).ToArray().Count()) >= kxeebk.xlhhvs(6)))
                        {
                            NotifyStage7.Run(seed, key, context);
                            return;
                        }
                        state = -6;
                        break;
                    case -41:
                        // Returns without continuing.
                        return;
                    default:
                        state = kxeebk.xlhhvy(6);
                        break;
                }
            }
        }
    }
    /// <summary>
    /// Seventh notify stage, continuing to NotifyStage8.
    /// </summary>
    internal static class NotifyStage7
    {
        /// <summary>
        /// Same reduce, route, optionally mask, and state-loop sequence with this stage's
        /// constants.
        /// </summary>
        internal static void Run(ulong seed, string key, kxedzo context)
        {
            int hash = default;
            seed %= (ulong)kxeebk.xlhhvs(800);
            bool masked = false;
            bool routing = true;
            int dispatch = kxeebk.xlhhvs(658);
            while (routing)
            {
                dispatch ^= kxeebk.xlhhvs(58);
                switch (dispatch)
                {
                    case 47:
                        dispatch = 0;
                        break;
                    case 48:
                        // Forwards the reduced seed when it reaches the threshold.
                        if (seed >= (ulong)kxeebk.xlhhvs(801))
                        {
                            NotifyStage8.Run(seed, key, context);
                            return;
                        }
                        dispatch = 30;
                        break;
                    case 49:
                        // Residue bound test that ends routing without masking.
                        if (seed % (ulong)kxeebk.xlhhvs(9) >= (ulong)kxeebk.xlhhvs(4))
                        {
                            routing = false;
                            break;
                        }
                        dispatch = 29;
                        break;
                    case 50:
                        masked = true;
                        routing = false;
                        break;
                    default:
                        dispatch = kxeebk.xlhhvs(658);
                        break;
                }
            }
            if (masked)
            {
                // Looked-up mask for this stage.
                seed ^= (ulong)kxeebk.xlhhvs(802);
            }
            ulong remainder = seed % (ulong)kxeebk.xlhhvs(803);
            int state = kxeeav.tntbtr(56);
            while (true)
            {
                state ^= kxeebk.xlhhvs(528);
                switch (state)
                {
                    case -47:
                        // Forwards when the hash text plus the suffix reaches the looked-up
                        // length.
                        if (((string.Concat(hash.ToString(), kxeebj.xlhhvp(31615)).ToArray().Count()) >= kxeebk.xlhhvs(6)))
                        {
                            NotifyStage8.Run(seed, key, context);
                            return;
                        }
                        state = -30;
                        break;
                    case -46:
                        state = -28;
                        break;
                    case -45:
                        hash = remainder.ToString(kxeebj.xlhhvp(31600)).GetHashCode();
                        state = IronXL.Layout.NamespaceDoc.suuvst(18);
                        break;
                    case -44:
                        // Stops the chain here.
                        return;
                    default:
                        state = kxeeav.tntbtr(56);
                        break;
                }
            }
        }
    }
    /// <summary>
    /// Last notify stage; its forwards call kxedvx.aovgdd instead of another stage.
    /// </summary>
    internal static class NotifyStage8
    {
        /// <summary>
        /// Reduces, routes and optionally masks like the earlier stages, and then either calls
        /// kxedvx.aovgdd with the final seed, key and context or returns without calling it.
        /// </summary>
        internal static void Run(ulong seed, string key, kxedzo context)
        {
            int hash = default;
            seed %= (ulong)kxeebk.xlhhvs(804);
            bool masked = false;
            bool routing = true;
            int dispatch = kxeebk.xlhhvs(487);
            while (routing)
            {
                dispatch ^= kxeebk.xlhhvs(1079);
                switch (dispatch)
                {
                    case 53:
                        if (seed >= (ulong)kxeebk.xlhhvs(805))
                        {
                            // Passes the reduced seed, which is not yet masked by this stage,
                            // together with key and context, to kxedvx.aovgdd.
                            kxedvx.aovgdd(seed, key, context);
                            return;
                        }
                        dispatch = 28;
                        break;
                    case 54:
                        dispatch = 29;
                        break;
                    case 55:
                        // Residue test; at or above the bound, routing ends unmasked.
                        if (seed % (ulong)kxeebk.xlhhvs(342) >= (ulong)kxeebk.xlhhvs(4))
                        {
                            routing = false;
                            break;
                        }
                        dispatch = 19;
                        break;
                    case 56:
                        masked = true;
                        routing = false;
                        break;
                    default:
                        dispatch = kxeebk.xlhhvs(487);
                        break;
                }
            }
            if (masked)
            {
                // Mask applied before the remainder and before the later call to kxedvx.aovgdd.
                seed ^= (ulong)kxeebk.xlhhvs(806);
            }
            ulong remainder = seed % (ulong)kxeebk.xlhhvs(807);
            int state = kxeebk.xlhhvs(1037);
            while (true)
            {
                state ^= kxeebk.xlhhvs(528);
                switch (state)
                {
                    case 45:
                        state = 27;
                        break;
                    case 46:
                        // Length-based call to kxedvx.aovgdd with the possibly masked seed.
                        if (((string.Concat(hash.ToString(), kxeebj.xlhhvp(31596)).ToArray().Count()) >= kxeebk.xlhhvs(6)))
                        {
                            kxedvx.aovgdd(seed, key, context);
                            return;
                        }
                        state = 6;
                        break;
                    case 47:
                        hash = remainder.ToString(kxeebj.xlhhvp(31590)).GetHashCode();
                        state = kxeebk.xlhhvs(125);
                        break;
                    case 48:
                        // Returns without calling kxedvx.aovgdd.
                        return;
                    default:
                        state = kxeebk.xlhhvs(1037);
                        break;
                }
            }
        }
    }
}
