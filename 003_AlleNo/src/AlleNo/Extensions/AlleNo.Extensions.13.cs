/*
 * Thirteen static classes form a forwarding chain in which each method takes a ulong, a string and
 * a vrdcao, reduces the ulong modulo a vrdcck.jwfyce result, and then runs two switch loops whose
 * state is XORed with another jwfyce result on every pass. Either loop can pass the same text, the
 * same context and the possibly altered value to the next class, and that call's out message then
 * becomes this method's message. The chain runs wjixhf, mgprof, aarbmg, jdwmyn, pdcprn, fftotw,
 * ypcltn, qnocmu, fidilq, kboeyn, ujjgqj, toxdwr and wpgowd, and then calls vrdbwj.lwcnfy. If no
 * call is forwarded, the method returns whether vrdcck.jwfyce(0) is nonzero. No fields are shared,
 * and text and context are never read here, only passed on.
 */
using System;
using System.Linq;
using System.Collections.Concurrent;
namespace AlleNo.Extensions
{
    /// <summary>
    /// First link of the chain; its only member hands its arguments to vrdbvx.mgprof or settles the
    /// result itself.
    /// </summary>
    internal static class vrdbvw
    {
        /// <summary>
        /// The result comes either from vrdbvx.mgprof, with message set by that call, or from the
        /// final return case, with message left null or set by the string.Format case, depending on
        /// which cases ran first.
        /// </summary>
        internal static bool wjixhf(ulong value, string text, vrdcao context, out string message)
        {
            // Starts at 0 until the hashing case runs, so a count taken before that case sees the
            // one-character string "0".
            var hash = default(int);
            // An out parameter must be assigned before any return, and this null is what callers
            // see if the loop returns before the format case runs.
            message = null;
            // Keeps value below the divisor for the range checks that follow; a zero divisor would
            // throw DivideByZeroException, and a negative int cast to ulong in an unchecked
            // context becomes a very large divisor.
            value %= (ulong)vrdcck.jwfyce(713);
            // The state is stored in its pre-XOR form: each pass XORs it with the jwfyce(965)
            // result, and the outcome picks the case.
            var state = vrdcck.jwfyce(0);
            var ready = false;
            // This loop ends in one of three ways: a range check sets ready, the XOR case sets
            // ready, or the first case forwards the call.
            while (!ready)
            {
                // The compound assignment both changes state and yields the new value, so each
                // case reassigns state with a value that, once XORed on the next pass, picks the
                // next case. For example, case 122 stores 1, which the next pass turns into 1 ^
                // jwfyce(965).
                switch (state ^= vrdcck.jwfyce(965))
                {
                    case 121:
                        state = vrdcck.jwfyce(6);
                        break;
                    case 122:
                        // A value at or above this bound is passed on whole, with text, context
                        // and the out message, to the next link, so any later steps here are
                        // skipped.
                        if (value >= (ulong)vrdcck.jwfyce(714))
                            return vrdbvx.mgprof(value, text, context, out message);
                        state = 1;
                        break;
                    case 123:
                        // This test uses a second modulus on the already reduced value, so it only
                        // splits values that passed the bound check; value itself stays unchanged
                        // on this path.
                        if (value % (ulong)vrdcck.jwfyce(715) >= (ulong)vrdcck.jwfyce(37))
                            ready = true;
                        else
                            state = 6;
                        break;
                    case 124:
                        // This is the one path in the loop that changes value, and the altered
                        // value is what the remainder and the forwarded calls below receive.
                        value ^= (ulong)vrdcck.jwfyce(716);
                        ready = true;
                        break;
                    // Any state that matches no label starts the loop again from its first state,
                    // so the loop exits only through ready or a return.
                    default:
                        state = vrdcck.jwfyce(0);
                        break;
                }
            }
            // The remainder is taken after the first loop, so it reflects any XOR applied to
            // value, and it feeds only the hash computed in the second loop.
            var remainder = value % (ulong)vrdcck.jwfyce(717);
            // The second loop starts from a vrdcbu.yqokyz result rather than a literal, and the
            // default case resets to the same call, so entry and restart agree.
            state = vrdcbu.yqokyz(89);
            while (true)
            {
                switch (state ^= vrdcck.jwfyce(1088))
                {
                    case -125:
                        // Formats value, as changed by the first loop, into a message; a format
                        // string that refers to an index above 0 would throw FormatException.
                        message = string.Format(vrdccj.jwfycb(18541), value);
                        state = vrdcbt.wugriu(80);
                        break;
                    case -124:
                        message.Substring(vrdcck.jwfyce(0), message.Length - vrdcck.jwfyce(1));
                        state = -5;
                        break;
                    case -123:
                        state = -10;
                        break;
                    case -122:
                        // The remainder is rendered with a format string from vrdccj.jwfycb and
                        // then hashed. On runtimes that randomize string hashing, such as .NET
                        // Core, the hash and therefore the count below can differ from one process
                        // run to the next.
                        hash = remainder.ToString(vrdccj.jwfycb(18498)).GetHashCode();
                        state = -12;
                        break;
                    case -121:
                        // Counts the characters of the hash text joined with a suffix. An int's
                        // text is 1 to 11 characters long, so a hash of -12345 gives six
                        // characters plus the suffix length. If the count reaches jwfyce(6), the
                        // call is forwarded.
                        if (string.Concat(hash.ToString(), vrdccj.jwfycb(18496)).ToArray().Count() >= vrdcck.jwfyce(6))
                            return vrdbvx.mgprof(value, text, context, out message);
                        state = -16;
                        break;
                    case -120:
                        // The non-forwarding result is the truth of jwfyce(0) being nonzero;
                        // message holds whatever the format case left, or null.
                        return vrdcck.jwfyce(0) != 0;
                    default:
                        // As in the first loop, an unmatched state goes back to the starting state
                        // rather than failing.
                        state = vrdcbu.yqokyz(89);
                        break;
                }
            }
        }
    }
    /// <summary>
    /// Second link: reached from wjixhf, and it forwards to vrdbvy.aarbmg under the same two kinds
    /// of test.
    /// </summary>
    internal static class vrdbvx
    {
        /// <summary>
        /// Same contract as wjixhf: either aarbmg's result and message are returned, or the final
        /// case returns jwfyce(0) != 0.
        /// </summary>
        internal static bool mgprof(ulong value, string text, vrdcao context, out string message)
        {
            var hash = default(int);
            message = null;
            // The reduction uses jwfyce(718), so the bounds below refer to this range and not to
            // the one in wjixhf.
            value %= (ulong)vrdcck.jwfyce(718);
            var state = vrdcbu.yqokyz(89);
            var ready = false;
            while (!ready)
            {
                // The XOR operand here is jwfyce(837). A stored state of -13 in case -125 becomes
                // -13 ^ jwfyce(837) on the next pass, and that picks the following case.
                switch (state ^= vrdcck.jwfyce(837))
                {
                    case -125:
                        // The upper bound reuses jwfyce(716), which is the same value wjixhf XORs
                        // into value. Values at or above it go to aarbmg unchanged.
                        if (value >= (ulong)vrdcck.jwfyce(716))
                            return vrdbvy.aarbmg(value, text, context, out message);
                        state = -13;
                        break;
                    case -124:
                        state = -14;
                        break;
                    case -123:
                        // If the remainder under jwfyce(719) reaches jwfyce(4), the loop ends and
                        // value is left as it is; otherwise state moves on through
                        // vrdccq.jwfydh(88).
                        if (value % (ulong)vrdcck.jwfyce(719) >= (ulong)vrdcck.jwfyce(4))
                            ready = true;
                        else
                            state = vrdccq.jwfydh(88);
                        break;
                    case -122:
                        // The XOR result is not reduced again, so the value passed on from the
                        // second loop can exceed the earlier modulus.
                        value ^= (ulong)vrdcck.jwfyce(720);
                        ready = true;
                        break;
                    default:
                        state = vrdcbu.yqokyz(89);
                        break;
                }
            }
            // The modulus is fixed here, so a remainder of 0 still produces a nonempty hash
            // source, for example the formatted text of 0.
            var remainder = value % (ulong)vrdcck.jwfyce(721);
            state = vrdcck.jwfyce(44);
            while (true)
            {
                // The second loop starts from jwfyce(44) stored in pre-XOR form and uses
                // jwfyce(965) as its operand; the default case restores the same starting state.
                switch (state ^= vrdcck.jwfyce(965))
                {
                    case 116:
                        message.Substring(vrdcck.jwfyce(0), message.Length - vrdcck.jwfyce(1));
                        state = 3;
                        break;
                    case 117:
                        message = string.Format(vrdccj.jwfycb(18464), value);
                        state = 14;
                        break;
                    case 118:
                        // The hash depends only on the remainder and the format string, so two
                        // values with the same remainder give the same hash within one run.
                        hash = remainder.ToString(vrdccj.jwfycb(18481)).GetHashCode();
                        state = 2;
                        break;
                    case 119:
                        state = vrdcck.jwfyce(32);
                        break;
                    case 120:
                        // Forwarding here passes value as it stands after the first loop, not the
                        // remainder.
                        if (string.Concat(hash.ToString(), vrdccj.jwfycb(18487)).ToArray().Count() >= vrdcck.jwfyce(6))
                            return vrdbvy.aarbmg(value, text, context, out message);
                        state = 15;
                        break;
                    case 121:
                        // message keeps the text from the format case if that case ran before this
                        // return, and stays null otherwise.
                        return vrdcck.jwfyce(0) != 0;
                    default:
                        state = vrdcck.jwfyce(44);
                        break;
                }
            }
        }
    }
    /// <summary>
    /// Third link; it is reached from mgprof and either forwards to vrdbvz.jdwmyn or returns on its
    /// own.
    /// </summary>
    internal static class vrdbvy
    {
        /// <summary>
        /// The argument order (value, text, context, out message) matches every other link, so each
        /// forward passes its inputs through unchanged except for value.
        /// </summary>
        internal static bool aarbmg(ulong value, string text, vrdcao context, out string message)
        {
            var hash = default(int);
            message = null;
            value %= (ulong)vrdcck.jwfyce(722);
            // The starting state comes from Position.gpqpnj(112), and the default case restores
            // that same value.
            var state = IronXL.Drawing.Position.gpqpnj(112);
            var ready = false;
            while (!ready)
            {
                // jwfyce(1090) is the XOR operand for this loop, so the literal states -6 and -5
                // assigned below become case labels only after the XOR.
                switch (state ^= vrdcck.jwfyce(1090))
                {
                    case -124:
                        state = vrdccq.jwfydh(91);
                        break;
                    case -123:
                        // Values at or above jwfyce(723) leave here before the modulus check or
                        // the XOR, keeping value as reduced by jwfyce(722).
                        if (value >= (ulong)vrdcck.jwfyce(723))
                            return vrdbvz.jdwmyn(value, text, context, out message);
                        state = -6;
                        break;
                    case -122:
                        // A remainder under jwfyce(724) of at least jwfyce(44) ends the loop with
                        // value untouched; a smaller one moves to state -5.
                        if (value % (ulong)vrdcck.jwfyce(724) >= (ulong)vrdcck.jwfyce(44))
                            ready = true;
                        else
                            state = -5;
                        break;
                    case -121:
                        // The XOR with jwfyce(725) ends the first loop, and the remainder below is
                        // then taken from the XORed value.
                        value ^= (ulong)vrdcck.jwfyce(725);
                        ready = true;
                        break;
                    default:
                        state = IronXL.Drawing.Position.gpqpnj(112);
                        break;
                }
            }
            // jwfyce(726) sets the range of remainder; the remainder only matters through its
            // formatted text and hash.
            var remainder = value % (ulong)vrdcck.jwfyce(726);
            state = vrdcck.jwfyce(8);
            while (true)
            {
                // This loop XORs with jwfyce(1092) and starts from jwfyce(8); the cases may run in
                // any order the state values lead to.
                switch (state ^= vrdcck.jwfyce(1092))
                {
                    case 118:
                        message.Substring(vrdcck.jwfyce(0), message.Length - vrdcck.jwfyce(1));
                        state = 6;
                        break;
                    case 119:
                        // If this case runs before the hashing case, hash is still 0, so the
                        // counted text is "0" plus the suffix.
                        if (string.Concat(hash.ToString(), vrdccj.jwfycb(18452)).ToArray().Count() >= vrdcck.jwfyce(6))
                            return vrdbvz.jdwmyn(value, text, context, out message);
                        state = 4;
                        break;
                    case 120:
                        // Formatting the remainder uses an unsigned format, so no minus sign
                        // appears in the hashed text.
                        hash = remainder.ToString(vrdccj.jwfycb(18463)).GetHashCode();
                        state = vrdcck.jwfyce(33);
                        break;
                    case 121:
                        // message is built from value and not from the remainder, so it shows the
                        // number that would be forwarded.
                        message = string.Format(vrdccj.jwfycb(18461), value);
                        state = 11;
                        break;
                    case 122:
                        state = 7;
                        break;
                    case 123:
                        // Same closing rule as the previous links: the return value reflects
                        // jwfyce(0) being nonzero.
                        return vrdcck.jwfyce(0) != 0;
                    default:
                        state = vrdcck.jwfyce(8);
                        break;
                }
            }
        }
    }
    /// <summary>
    /// Fourth link, between aarbmg and vrdbwa.pdcprn.
    /// </summary>
    internal static class vrdbvz
    {
        /// <summary>
        /// Returns pdcprn's result when either forward check succeeds, and otherwise returns the
        /// jwfyce(0) != 0 test.
        /// </summary>
        internal static bool jdwmyn(ulong value, string text, vrdcao context, out string message)
        {
            var hash = default(int);
            message = null;
            // Reduction by jwfyce(727) fixes the range for the bound at jwfyce(728).
            value %= (ulong)vrdcck.jwfyce(727);
            var state = vrdcck.jwfyce(42);
            var ready = false;
            while (!ready)
            {
                // The operand jwfyce(965) is the same one wjixhf's first loop uses, but the
                // starting state jwfyce(42) differs, so the case order differs.
                switch (state ^= vrdcck.jwfyce(965))
                {
                    case 117:
                        // If value passes this bound, the forward happens at once and skips the
                        // modulus test and the XOR.
                        if (value >= (ulong)vrdcck.jwfyce(728))
                            return vrdbwa.pdcprn(value, text, context, out message);
                        state = vrdcck.jwfyce(32);
                        break;
                    case 118:
                        state = 12;
                        break;
                    case 119:
                        // This check uses jwfyce(657) as its modulus and jwfyce(37) as its
                        // threshold; failing it moves state to 2 and keeps the loop running.
                        if (value % (ulong)vrdcck.jwfyce(657) >= (ulong)vrdcck.jwfyce(37))
                            ready = true;
                        else
                            state = 2;
                        break;
                    case 120:
                        // XORing with jwfyce(729) may raise or lower value; no range check follows
                        // before it is used.
                        value ^= (ulong)vrdcck.jwfyce(729);
                        ready = true;
                        break;
                    default:
                        state = vrdcck.jwfyce(42);
                        break;
                }
            }
            // The divisor here is jwfyce(619), so the remainder range is unrelated to the earlier
            // reduction.
            var remainder = value % (ulong)vrdcck.jwfyce(619);
            state = vrdcbt.wugriu(83);
            while (true)
            {
                // Starts from vrdcbt.wugriu(83) and XORs with jwfyce(517); the default case
                // restarts from the same call.
                switch (state ^= vrdcck.jwfyce(517))
                {
                    case -126:
                        state = -4;
                        break;
                    case -125:
                        hash = remainder.ToString(vrdccj.jwfycb(18635)).GetHashCode();
                        state = -6;
                        break;
                    case -124:
                        // The threshold jwfyce(6) is shared by every link, so the only per-link
                        // inputs to this check are the hash and its suffix string.
                        if (string.Concat(hash.ToString(), vrdccj.jwfycb(18633)).ToArray().Count() >= vrdcck.jwfyce(6))
                            return vrdbwa.pdcprn(value, text, context, out message);
                        state = -5;
                        break;
                    case -123:
                        // A failing Format call propagates out of this method, and no forward
                        // happens in that case.
                        message = string.Format(vrdccj.jwfycb(18640), value);
                        state = vrdccq.jwfydh(91);
                        break;
                    case -122:
                        message.Substring(vrdcck.jwfyce(0), message.Length - vrdcck.jwfyce(1));
                        state = -7;
                        break;
                    case -121:
                        // Closes the chain for this link when no forward happened.
                        return vrdcck.jwfyce(0) != 0;
                    default:
                        state = vrdcbt.wugriu(83);
                        break;
                }
            }
        }
    }
    /// <summary>
    /// Fifth link; forwards to vrdbwb.fftotw.
    /// </summary>
    internal static class vrdbwa
    {
        /// <summary>
        /// The contract matches the earlier links; text and context pass through untouched.
        /// </summary>
        internal static bool pdcprn(ulong value, string text, vrdcao context, out string message)
        {
            var hash = default(int);
            message = null;
            // Reduction by jwfyce(730) bounds value before the checks against jwfyce(731) and
            // jwfyce(732).
            value %= (ulong)vrdcck.jwfyce(730);
            var state = IronXL.Drawing.Position.gpqpnj(112);
            var ready = false;
            while (!ready)
            {
                // jwfyce(584) is this loop's XOR operand, and Position.gpqpnj(112) is its start
                // and reset value.
                switch (state ^= vrdcck.jwfyce(584))
                {
                    case -118:
                        state = -8;
                        break;
                    case -117:
                        if (value >= (ulong)vrdcck.jwfyce(731))
                            return vrdbwb.fftotw(value, text, context, out message);
                        state = -2;
                        break;
                    case -116:
                        // At or above jwfyce(36) the loop ends with value unchanged; below it,
                        // state becomes vrdcbt.wugriu(74).
                        if (value % (ulong)vrdcck.jwfyce(732) >= (ulong)vrdcck.jwfyce(36))
                            ready = true;
                        else
                            state = vrdcbt.wugriu(74);
                        break;
                    case -115:
                        // The XOR with jwfyce(733) ends the loop and alters the value that is used
                        // below and forwarded.
                        value ^= (ulong)vrdcck.jwfyce(733);
                        ready = true;
                        break;
                    default:
                        state = IronXL.Drawing.Position.gpqpnj(112);
                        break;
                }
            }
            // Remainder under jwfyce(734) is the only input to the hash besides the format string.
            var remainder = value % (ulong)vrdcck.jwfyce(734);
            state = vrdcck.jwfyce(0);
            while (true)
            {
                // Begins from jwfyce(0) and XORs with jwfyce(1088); case labels 115 to 120 are
                // matched only after that XOR.
                switch (state ^= vrdcck.jwfyce(1088))
                {
                    case 115:
                        hash = remainder.ToString(vrdccj.jwfycb(18622)).GetHashCode();
                        state = 5;
                        break;
                    case 116:
                        message = string.Format(vrdccj.jwfycb(18620), value);
                        state = 6;
                        break;
                    case 117:
                        message.Substring(vrdcck.jwfyce(0), message.Length - vrdcck.jwfyce(1));
                        state = 11;
                        break;
                    case 118:
                        // The suffix jwfycb(18572) lengthens the counted text, so a longer suffix
                        // makes the forward more likely for the same hash.
                        if (string.Concat(hash.ToString(), vrdccj.jwfycb(18572)).ToArray().Count() >= vrdcck.jwfyce(6))
                            return vrdbwb.fftotw(value, text, context, out message);
                        state = 7;
                        break;
                    case 119:
                        state = 4;
                        break;
                    case 120:
                        // Reached only when the forward check above did not return first on the
                        // path taken.
                        return vrdcck.jwfyce(0) != 0;
                    default:
                        state = vrdcck.jwfyce(0);
                        break;
                }
            }
        }
    }
    /// <summary>
    /// Sixth link; forwards to vrdbwc.ypcltn.
    /// </summary>
    internal static class vrdbwb
    {
        /// <summary>
        /// Same shape: a bound check, a modulus check or XOR, then a hash-length check, and either
        /// check can forward.
        /// </summary>
        internal static bool fftotw(ulong value, string text, vrdcao context, out string message)
        {
            var hash = default(int);
            message = null;
            // jwfyce(735) sets the working range; jwfyce(736) is the forward bound within it.
            value %= (ulong)vrdcck.jwfyce(735);
            var state = vrdcck.jwfyce(18);
            var ready = false;
            while (!ready)
            {
                // The XOR operand is jwfyce(1014) and the start value is jwfyce(18); the default
                // case restores the start.
                switch (state ^= vrdcck.jwfyce(1014))
                {
                    case 114:
                        state = 9;
                        break;
                    case 115:
                        if (value >= (ulong)vrdcck.jwfyce(736))
                            return vrdbwc.ypcltn(value, text, context, out message);
                        state = vrdcck.jwfyce(42);
                        break;
                    case 116:
                        if (value % (ulong)vrdcck.jwfyce(737) >= (ulong)vrdcck.jwfyce(4))
                            ready = true;
                        else
                            state = 14;
                        break;
                    case 117:
                        // The XOR operand jwfyce(471) is independent of the reduction divisor, so
                        // the result is not kept within that divisor's range.
                        value ^= (ulong)vrdcck.jwfyce(471);
                        ready = true;
                        break;
                    default:
                        state = vrdcck.jwfyce(18);
                        break;
                }
            }
            // jwfyce(738) bounds the remainder whose formatted text is hashed.
            var remainder = value % (ulong)vrdcck.jwfyce(738);
            state = vrdcbu.yqokyz(95);
            while (true)
            {
                // Starts at vrdcbu.yqokyz(95) and XORs with jwfyce(704).
                switch (state ^= vrdcck.jwfyce(704))
                {
                    case -120:
                        state = -16;
                        break;
                    case -119:
                        hash = remainder.ToString(vrdccj.jwfycb(22381)).GetHashCode();
                        state = -13;
                        break;
                    case -118:
                        message.Substring(vrdcck.jwfyce(0), message.Length - vrdcck.jwfyce(1));
                        state = -11;
                        break;
                    case -117:
                        // Uses jwfycb(22387) as the suffix and jwfycb(22381) as the remainder
                        // format, so both strings affect whether this forward fires.
                        if (string.Concat(hash.ToString(), vrdccj.jwfycb(22387)).ToArray().Count() >= vrdcck.jwfyce(6))
                            return vrdbwc.ypcltn(value, text, context, out message);
                        state = -12;
                        break;
                    case -116:
                        message = string.Format(vrdccj.jwfycb(22394), value);
                        state = vrdccq.jwfydh(84);
                        break;
                    case -115:
                        // If no forward happened, the result is the jwfyce(0) test.
                        return vrdcck.jwfyce(0) != 0;
                    default:
                        state = vrdcbu.yqokyz(95);
                        break;
                }
            }
        }
    }
    /// <summary>
    /// Seventh link; forwards to vrdbwd.qnocmu.
    /// </summary>
    internal static class vrdbwc
    {
        /// <summary>
        /// Returns qnocmu's result when forwarded, and otherwise returns jwfyce(0) != 0.
        /// </summary>
        internal static bool ypcltn(ulong value, string text, vrdcao context, out string message)
        {
            var hash = default(int);
            message = null;
            value %= (ulong)vrdcck.jwfyce(739);
            var state = vrdcck.jwfyce(0);
            var ready = false;
            while (!ready)
            {
                // jwfyce(1093) is XORed with a state that starts at jwfyce(0); here the modulus
                // test sits before the bound test among the case labels, but the order of
                // execution comes from the state values.
                switch (state ^= vrdcck.jwfyce(1093))
                {
                    case 118:
                        if (value % (ulong)vrdcck.jwfyce(741) >= (ulong)vrdcck.jwfyce(18))
                            ready = true;
                        else
                            state = 14;
                        break;
                    case 119:
                        // Values at or above jwfyce(740), after reduction by jwfyce(739), go on to
                        // qnocmu unchanged.
                        if (value >= (ulong)vrdcck.jwfyce(740))
                            return vrdbwd.qnocmu(value, text, context, out message);
                        state = 1;
                        break;
                    case 120:
                        state = vrdcck.jwfyce(42);
                        break;
                    case 121:
                        // The XOR with jwfyce(742) is applied only on this path; the paths through
                        // the modulus test leave value as reduced.
                        value ^= (ulong)vrdcck.jwfyce(742);
                        ready = true;
                        break;
                    default:
                        state = vrdcck.jwfyce(0);
                        break;
                }
            }
            // The remainder under jwfyce(743) feeds the hash in the second loop.
            var remainder = value % (ulong)vrdcck.jwfyce(743);
            state = vrdcck.jwfyce(18);
            while (true)
            {
                switch (state ^= vrdcck.jwfyce(965))
                {
                    case 113:
                        // A forward from here carries value, not the hash or the remainder.
                        if (string.Concat(hash.ToString(), vrdccj.jwfycb(22306)).ToArray().Count() >= vrdcck.jwfyce(6))
                            return vrdbwd.qnocmu(value, text, context, out message);
                        state = 9;
                        break;
                    case 114:
                        hash = remainder.ToString(vrdccj.jwfycb(22309)).GetHashCode();
                        state = 11;
                        break;
                    case 115:
                        message = string.Format(vrdccj.jwfycb(22315), value);
                        state = 14;
                        break;
                    case 116:
                        message.Substring(vrdcck.jwfyce(0), message.Length - vrdcck.jwfyce(1));
                        state = vrdcck.jwfyce(44);
                        break;
                    case 117:
                        state = 15;
                        break;
                    case 118:
                        return vrdcck.jwfyce(0) != 0;
                    default:
                        state = vrdcck.jwfyce(18);
                        break;
                }
            }
        }
    }
    /// <summary>
    /// Eighth link; forwards to vrdbwe.fidilq.
    /// </summary>
    internal static class vrdbwd
    {
        /// <summary>
        /// The same pass-through contract as the other links.
        /// </summary>
        internal static bool qnocmu(ulong value, string text, vrdcao context, out string message)
        {
            var hash = default(int);
            message = null;
            value %= (ulong)vrdcck.jwfyce(744);
            var state = vrdcbt.wugriu(72);
            var ready = false;
            while (!ready)
            {
                // Starts from vrdcbt.wugriu(72) and XORs with jwfyce(1088); the reset uses the
                // same call.
                switch (state ^= vrdcck.jwfyce(1088))
                {
                    case -121:
                        // With a remainder under jwfyce(746) of at least jwfyce(8), the loop ends;
                        // otherwise state becomes Position.gpqpnj(112).
                        if (value % (ulong)vrdcck.jwfyce(746) >= (ulong)vrdcck.jwfyce(8))
                            ready = true;
                        else
                            state = IronXL.Drawing.Position.gpqpnj(112);
                        break;
                    case -120:
                        if (value >= (ulong)vrdcck.jwfyce(745))
                            return vrdbwe.fidilq(value, text, context, out message);
                        state = -12;
                        break;
                    case -119:
                        state = -6;
                        break;
                    case -118:
                        value ^= (ulong)vrdcck.jwfyce(747);
                        ready = true;
                        break;
                    default:
                        state = vrdcbt.wugriu(72);
                        break;
                }
            }
            // The divisor jwfyce(480) differs from the reduction divisor jwfyce(744).
            var remainder = value % (ulong)vrdcck.jwfyce(480);
            state = vrdcbu.yqokyz(95);
            while (true)
            {
                switch (state ^= vrdcck.jwfyce(837))
                {
                    case -125:
                        message = string.Format(vrdccj.jwfycb(22294), value);
                        state = -13;
                        break;
                    case -124:
                        // Forwards to fidilq when the combined text reaches jwfyce(6) characters.
                        if (string.Concat(hash.ToString(), vrdccj.jwfycb(22503)).ToArray().Count() >= vrdcck.jwfyce(6))
                            return vrdbwe.fidilq(value, text, context, out message);
                        state = -11;
                        break;
                    case -123:
                        message.Substring(vrdcck.jwfyce(0), message.Length - vrdcck.jwfyce(1));
                        state = -2;
                        break;
                    case -122:
                        state = -16;
                        break;
                    case -121:
                        hash = remainder.ToString(vrdccj.jwfycb(22510)).GetHashCode();
                        state = -14;
                        break;
                    case -120:
                        return vrdcck.jwfyce(0) != 0;
                    default:
                        state = vrdcbu.yqokyz(95);
                        break;
                }
            }
        }
    }
    /// <summary>
    /// Ninth link; forwards to vrdbwf.kboeyn.
    /// </summary>
    internal static class vrdbwe
    {
        internal static bool fidilq(ulong value, string text, vrdcao context, out string message)
        {
            var hash = default(int);
            message = null;
            // Reduction by jwfyce(748) comes first; later the bound jwfyce(749) decides the early
            // forward.
            value %= (ulong)vrdcck.jwfyce(748);
            var state = vrdcbt.wugriu(82);
            var ready = false;
            while (!ready)
            {
                switch (state ^= vrdcck.jwfyce(1088))
                {
                    case -112:
                        // The modulus jwfyce(491) with threshold jwfyce(4) decides between leaving
                        // the loop and moving to state -32.
                        if (value % (ulong)vrdcck.jwfyce(491) >= (ulong)vrdcck.jwfyce(4))
                            ready = true;
                        else
                            state = -32;
                        break;
                    case -111:
                        if (value >= (ulong)vrdcck.jwfyce(749))
                            return vrdbwf.kboeyn(value, text, context, out message);
                        state = -29;
                        break;
                    case -110:
                        state = vrdcbt.wugriu(81);
                        break;
                    case -109:
                        value ^= (ulong)vrdcck.jwfyce(750);
                        ready = true;
                        break;
                    default:
                        state = vrdcbt.wugriu(82);
                        break;
                }
            }
            // The remainder under jwfyce(505) is what the hashing case formats.
            var remainder = value % (ulong)vrdcck.jwfyce(505);
            state = vrdcck.jwfyce(43);
            while (true)
            {
                switch (state ^= vrdcck.jwfyce(1088))
                {
                    case 116:
                        hash = remainder.ToString(vrdccj.jwfycb(22469)).GetHashCode();
                        state = 4;
                        break;
                    case 117:
                        message.Substring(vrdcck.jwfyce(0), message.Length - vrdcck.jwfyce(1));
                        state = 10;
                        break;
                    case 118:
                        state = 5;
                        break;
                    case 119:
                        // The same length test as the other links, using suffix jwfycb(22475).
                        if (string.Concat(hash.ToString(), vrdccj.jwfycb(22475)).ToArray().Count() >= vrdcck.jwfyce(6))
                            return vrdbwf.kboeyn(value, text, context, out message);
                        state = 11;
                        break;
                    case 120:
                        message = string.Format(vrdccj.jwfycb(22482), value);
                        state = 6;
                        break;
                    case 121:
                        return vrdcck.jwfyce(0) != 0;
                    default:
                        state = vrdcck.jwfyce(43);
                        break;
                }
            }
        }
    }
    /// <summary>
    /// Tenth link; forwards to vrdbwg.ujjgqj.
    /// </summary>
    internal static class vrdbwf
    {
        internal static bool kboeyn(ulong value, string text, vrdcao context, out string message)
        {
            var hash = default(int);
            message = null;
            // The working range is set by jwfyce(751), and jwfyce(752) is the forward bound.
            value %= (ulong)vrdcck.jwfyce(751);
            var state = vrdcck.jwfyce(36);
            var ready = false;
            while (!ready)
            {
                switch (state ^= vrdcck.jwfyce(1090))
                {
                    case 118:
                        state = 10;
                        break;
                    case 119:
                        if (value >= (ulong)vrdcck.jwfyce(752))
                            return vrdbwg.ujjgqj(value, text, context, out message);
                        state = 4;
                        break;
                    case 120:
                        if (value % (ulong)vrdcck.jwfyce(753) >= (ulong)vrdcck.jwfyce(37))
                            ready = true;
                        else
                            state = 5;
                        break;
                    case 121:
                        value ^= (ulong)vrdcck.jwfyce(754);
                        ready = true;
                        break;
                    default:
                        state = vrdcck.jwfyce(36);
                        break;
                }
            }
            var remainder = value % (ulong)vrdcck.jwfyce(755);
            state = vrdcck.jwfyce(42);
            while (true)
            {
                // jwfyce(992) is the operand here; stored states such as 240 to 242 become case
                // labels only after the XOR.
                switch (state ^= vrdcck.jwfyce(992))
                {
                    case 125:
                        state = vrdcck.jwfyce(32);
                        break;
                    case 126:
                        message.Substring(vrdcck.jwfyce(0), message.Length - vrdcck.jwfyce(1));
                        state = 242;
                        break;
                    case 127:
                        hash = remainder.ToString(vrdccj.jwfycb(22457)).GetHashCode();
                        state = 241;
                        break;
                    case 128:
                        message = string.Format(vrdccj.jwfycb(22463), value);
                        state = 14;
                        break;
                    case 129:
                        // Forwards when the hash text plus suffix jwfycb(22415) is long enough.
                        if (string.Concat(hash.ToString(), vrdccj.jwfycb(22415)).ToArray().Count() >= vrdcck.jwfyce(6))
                            return vrdbwg.ujjgqj(value, text, context, out message);
                        state = 240;
                        break;
                    case 130:
                        return vrdcck.jwfyce(0) != 0;
                    default:
                        state = vrdcck.jwfyce(42);
                        break;
                }
            }
        }
    }
    /// <summary>
    /// Eleventh link; forwards to vrdbwh.toxdwr.
    /// </summary>
    internal static class vrdbwg
    {
        internal static bool ujjgqj(ulong value, string text, vrdcao context, out string message)
        {
            var hash = default(int);
            message = null;
            value %= (ulong)vrdcck.jwfyce(756);
            var state = vrdccq.jwfydh(92);
            var ready = false;
            while (!ready)
            {
                // The XOR operand is jwfyce(34), and the start and reset value is
                // vrdccq.jwfydh(92).
                switch (state ^= vrdcck.jwfyce(34))
                {
                    case -121:
                        if (value >= (ulong)vrdcck.jwfyce(757))
                            return vrdbwh.toxdwr(value, text, context, out message);
                        state = -3;
                        break;
                    case -120:
                        state = -4;
                        break;
                    case -119:
                        if (value % (ulong)vrdcck.jwfyce(758) >= (ulong)vrdcck.jwfyce(5))
                            ready = true;
                        else
                            state = -2;
                        break;
                    case -118:
                        // XOR with jwfyce(759) changes the value used for the remainder and for
                        // the forwarded calls.
                        value ^= (ulong)vrdcck.jwfyce(759);
                        ready = true;
                        break;
                    default:
                        state = vrdccq.jwfydh(92);
                        break;
                }
            }
            var remainder = value % (ulong)vrdcck.jwfyce(760);
            state = vrdcbt.wugriu(83);
            while (true)
            {
                switch (state ^= vrdcck.jwfyce(704))
                {
                    case -125:
                        // The suffix jwfycb(22124) joins the hash text before the length
                        // comparison.
                        if (string.Concat(hash.ToString(), vrdccj.jwfycb(22124)).ToArray().Count() >= vrdcck.jwfyce(6))
                            return vrdbwh.toxdwr(value, text, context, out message);
                        state = -4;
                        break;
                    case -124:
                        message = string.Format(vrdccj.jwfycb(22135), value);
                        state = -2;
                        break;
                    case -123:
                        hash = remainder.ToString(vrdccj.jwfycb(22084)).GetHashCode();
                        state = vrdcbt.wugriu(72);
                        break;
                    case -122:
                        message.Substring(vrdcck.jwfyce(0), message.Length - vrdcck.jwfyce(1));
                        state = -16;
                        break;
                    case -121:
                        state = -1;
                        break;
                    case -120:
                        return vrdcck.jwfyce(0) != 0;
                    default:
                        state = vrdcbt.wugriu(83);
                        break;
                }
            }
        }
    }
    /// <summary>
    /// Twelfth link; forwards to vrdbwi.wpgowd.
    /// </summary>
    internal static class vrdbwh
    {
        internal static bool toxdwr(ulong value, string text, vrdcao context, out string message)
        {
            var hash = default(int);
            message = null;
            value %= (ulong)vrdcck.jwfyce(761);
            var state = vrdccq.jwfydh(91);
            var ready = false;
            while (!ready)
            {
                // The operand jwfyce(517) with start vrdccq.jwfydh(91) drives the first loop.
                switch (state ^= vrdcck.jwfyce(517))
                {
                    case -124:
                        if (value % (ulong)vrdcck.jwfyce(763) >= (ulong)vrdcck.jwfyce(6))
                            ready = true;
                        else
                            state = -7;
                        break;
                    case -123:
                        state = vrdcbt.wugriu(72);
                        break;
                    case -122:
                        if (value >= (ulong)vrdcck.jwfyce(762))
                            return vrdbwi.wpgowd(value, text, context, out message);
                        state = -6;
                        break;
                    case -121:
                        value ^= (ulong)vrdcck.jwfyce(764);
                        ready = true;
                        break;
                    default:
                        state = vrdccq.jwfydh(91);
                        break;
                }
            }
            // The remainder divisor is jwfyce(52), which bounds the number whose text is hashed.
            var remainder = value % (ulong)vrdcck.jwfyce(52);
            state = vrdcbu.yqokyz(89);
            while (true)
            {
                switch (state ^= vrdcck.jwfyce(1091))
                {
                    case -116:
                        hash = remainder.ToString(vrdccj.jwfycb(22048)).GetHashCode();
                        state = -23;
                        break;
                    case -115:
                        state = -12;
                        break;
                    case -114:
                        message = string.Format(vrdccj.jwfycb(22054), value);
                        state = vrdcbu.yqokyz(90);
                        break;
                    case -113:
                        message.Substring(vrdcck.jwfyce(0), message.Length - vrdcck.jwfyce(1));
                        state = -24;
                        break;
                    case -112:
                        // A passing length check hands the call to wpgowd with value as left by
                        // the first loop.
                        if (string.Concat(hash.ToString(), vrdccj.jwfycb(22065)).ToArray().Count() >= vrdcck.jwfyce(6))
                            return vrdbwi.wpgowd(value, text, context, out message);
                        state = -9;
                        break;
                    case -111:
                        return vrdcck.jwfyce(0) != 0;
                    default:
                        state = vrdcbu.yqokyz(89);
                        break;
                }
            }
        }
    }
    /// <summary>
    /// Last link shown; its forwards go to vrdbwj.lwcnfy.
    /// </summary>
    internal static class vrdbwi
    {
        /// <summary>
        /// Either returns lwcnfy's result with its message, or returns jwfyce(0) != 0 with message
        /// as set here.
        /// </summary>
        internal static bool wpgowd(ulong value, string text, vrdcao context, out string message)
        {
            var hash = default(int);
            message = null;
            value %= (ulong)vrdcck.jwfyce(765);
            var state = vrdcck.jwfyce(6);
            var ready = false;
            while (!ready)
            {
                switch (state ^= vrdcck.jwfyce(1093))
                {
                    case 115:
                        if (value % (ulong)vrdcck.jwfyce(767) >= (ulong)vrdcck.jwfyce(7))
                            ready = true;
                        else
                            state = 1;
                        break;
                    case 116:
                        // Values at or above jwfyce(766), after reduction by jwfyce(765), go
                        // straight to lwcnfy.
                        if (value >= (ulong)vrdcck.jwfyce(766))
                            return vrdbwj.lwcnfy(value, text, context, out message);
                        state = 4;
                        break;
                    case 117:
                        state = vrdcck.jwfyce(5);
                        break;
                    case 118:
                        value ^= (ulong)vrdcck.jwfyce(768);
                        ready = true;
                        break;
                    default:
                        state = vrdcck.jwfyce(6);
                        break;
                }
            }
            // The remainder under jwfyce(428) is formatted with jwfycb(22247) and hashed in the
            // second loop.
            var remainder = value % (ulong)vrdcck.jwfyce(428);
            state = vrdcbt.wugriu(81);
            while (true)
            {
                switch (state ^= vrdcck.jwfyce(992))
                {
                    case -114:
                        message = string.Format(vrdccj.jwfycb(22038), value);
                        state = -1;
                        break;
                    case -113:
                        message.Substring(vrdcck.jwfyce(0), message.Length - vrdcck.jwfyce(1));
                        state = -29;
                        break;
                    case -112:
                        state = IronXL.Drawing.Position.gpqpnj(106);
                        break;
                    case -111:
                        hash = remainder.ToString(vrdccj.jwfycb(22247)).GetHashCode();
                        state = -30;
                        break;
                    case -110:
                        // The final length check in this chain; reaching jwfyce(6) characters
                        // forwards to lwcnfy.
                        if (string.Concat(hash.ToString(), vrdccj.jwfycb(22245)).ToArray().Count() >= vrdcck.jwfyce(6))
                            return vrdbwj.lwcnfy(value, text, context, out message);
                        state = -2;
                        break;
                    case -109:
                        return vrdcck.jwfyce(0) != 0;
                    default:
                        state = vrdcbt.wugriu(81);
                        break;
                }
            }
        }
    }
}
