/*
 * Runs a chain of twelve static Evaluate methods that share one signature and pass value, text,
 * options and the out result from link to link: Step1 calls Step2, Step2 calls Step3, and so on,
 * and Step12 hands off to jpjbyp.sygigh. Each link first reduces value modulo an integer looked up
 * through jpjcjf.wfdlyg. It then runs a dispatch loop whose state is XORed with a looked-up key on
 * every pass, which either forwards the call or stops, possibly flagging a mask. A second loop of
 * the same kind formats result, hashes a formatted remainder and either forwards or returns a bool
 * taken from jpjcjf.wfdlyg(0). The classes hold no fields, so nothing is shared between calls
 * except the arguments.
 */
using System.Linq;
namespace AlleNo.Extensions
{
    /// <summary>
    /// First link of the chain; both of its forwarding branches call NumberCheckStep2.Evaluate with
    /// the same text, options and out result.
    /// </summary>
    internal static class NumberCheckStep1
    {
        /// <summary>
        /// The return value is either whatever NumberCheckStep2 returns or, from the terminal case
        /// of the second loop, whether jpjcjf.wfdlyg(0) is non-zero. result ends as null, as the
        /// string from the formatting case, or as the forwarded link's output, depending on which
        /// cases ran before the return.
        /// </summary>
        internal static bool Evaluate(ulong value, string text, jpjchf options, out string result)
        {
            // hash stays 0 until the hashing case runs, so if the length test is reached first it
            // measures the text "0".
            int hash = 0;
            // Assigning result up front satisfies the out rule for every return path that never
            // reaches the formatting case.
            result = null;
            // Keeps value below the looked-up modulus before any comparison. The int is widened
            // through long, so a negative lookup would sign-extend into a very large ulong
            // divisor, and a zero one would throw DivideByZeroException.
            value %= (ulong)(long)jpjcjf.wfdlyg(126);
            // Seed of the first dispatch loop; the default branch writes this same seed back, so
            // an unmatched state restarts the sequence.
            int state = jpjcjf.wfdlyg(4);
            bool applyMask = false;
            bool reduced = false;
            while (!reduced)
            {
                // The XOR comes before the switch, so a case that stores a literal such as 3 is
                // dispatched next as 3 XOR the key, not as 3.
                state ^= jpjcjf.wfdlyg(568);
                switch (state)
                {
                    case 131:
                        // Forwarding branch: at or above the bound from wfdlyg(127) the whole
                        // call, result included, is delegated to NumberCheckStep2 without masking;
                        // below it the loop moves to another state.
                        if (value >= (ulong)(long)jpjcjf.wfdlyg(127))
                        {
                            return NumberCheckStep2.Evaluate(value, text, options, out result);
                        }
                        state = jpjcjf.wfdlyg(1);
                        break;
                    case 132:
                        // Stop test: if value's residue modulo wfdlyg(128) reaches wfdlyg(44), the
                        // loop ends with applyMask still false; otherwise the state becomes 3 and
                        // the loop goes on.
                        if (value % (ulong)(long)jpjcjf.wfdlyg(128) >= (ulong)(long)jpjcjf.wfdlyg(44))
                        {
                            reduced = true;
                        }
                        else
                        {
                            state = 3;
                        }
                        break;
                    case 133:
                        // Writing 0 means the next pass dispatches on the key alone, because 0 XOR
                        // key equals key.
                        state = 0;
                        break;
                    case 134:
                        // The only exit that sets applyMask, which makes value be XORed before the
                        // second loop.
                        applyMask = true;
                        reduced = true;
                        break;
                    default:
                        // The loop ends only through the two exits that set reduced or through the
                        // forwarding return; anything else falls back to the seed.
                        state = jpjcjf.wfdlyg(4);
                        break;
                }
            }
            if (applyMask)
            {
                // Masking happens before remainder and result are computed, so both see the masked
                // number and the forwarded calls receive it too.
                value ^= (ulong)jpjcjf.wfdlyg(129);
            }
            // remainder is fixed here from the possibly masked value and is read only by the
            // hashing case.
            ulong remainder = value % (ulong)(long)jpjcjf.wfdlyg(130);
            // Seed of the second loop, XORed with wfdlyg(1096) on each pass; this loop has no exit
            // flag and leaves only by returning.
            int step = jpjcjf.wfdlyg(43);
            while (true)
            {
                step ^= jpjcjf.wfdlyg(1096);
                switch (step)
                {
                    case 138:
                        // Formats value into the looked-up format string as argument {0}; this is
                        // the only place the method itself gives result a non-null value.
                        result = string.Format(jpjcje.wfdlyd(15026), value);
                        step = 8;
                        break;
                    case 139:
                        result.Substring(jpjcjf.wfdlyg(0), result.Length - jpjcjf.wfdlyg(1));
                        step = 12;
                        break;
                    case 140:
                        // Formats remainder with a looked-up format string and takes the string's
                        // hash code; string.GetHashCode is not guaranteed to be the same across
                        // processes or runtimes, so hash and its digit count can differ between
                        // runs.
                        hash = remainder.ToString(jpjcje.wfdlyd(14979)).GetHashCode();
                        step = 14;
                        break;
                    case 141:
                        // Counts the characters of hash in decimal, a leading minus sign included,
                        // plus a looked-up suffix. For example, hash 0 gives "0", so the count is
                        // 1 plus the suffix length; reaching wfdlyg(6) forwards the masked value
                        // to NumberCheckStep2.
                        if (Enumerable.Count(Enumerable.ToArray(hash.ToString() + jpjcje.wfdlyd(14977))) >= jpjcjf.wfdlyg(6))
                        {
                            return NumberCheckStep2.Evaluate(value, text, options, out result);
                        }
                        step = jpjcjf.wfdlyg(38);
                        break;
                    case 142:
                        // Pass-through case that only chooses the next state.
                        step = 13;
                        break;
                    case 143:
                        // Terminal exit: the bool depends only on whether the integer at wfdlyg(0)
                        // is non-zero, not on value, text or options.
                        return jpjcjf.wfdlyg(0) != 0;
                    default:
                        step = jpjcjf.wfdlyg(43);
                        break;
                }
            }
        }
    }
    /// <summary>
    /// Second link; it has the same two-loop shape as NumberCheckStep1 but different lookup
    /// indexes, keys and case numbers, and it forwards to NumberCheckStep3.
    /// </summary>
    internal static class NumberCheckStep2
    {
        internal static bool Evaluate(ulong value, string text, jpjchf options, out string result)
        {
            int hash = 0;
            result = null;
            // Applies its own modulus, so value is reduced again on top of the reduction
            // NumberCheckStep1 applied before forwarding.
            value %= (ulong)(long)jpjcjf.wfdlyg(131);
            // The same lookup, wfdlyg(1007), seeds this loop and is restored by its default
            // branch; the key is wfdlyg(1100).
            int state = jpjcjf.wfdlyg(1007);
            bool applyMask = false;
            bool reduced = false;
            while (!reduced)
            {
                state ^= jpjcjf.wfdlyg(1100);
                switch (state)
                {
                    case 141:
                        // Pass-through state; 25 is XORed with the key on the next pass before any
                        // case sees it.
                        state = 25;
                        break;
                    case 142:
                        // Stop test with modulus wfdlyg(133) and threshold wfdlyg(37); falling
                        // short sets state 4 and keeps the loop running unmasked.
                        if (value % (ulong)(long)jpjcjf.wfdlyg(133) >= (ulong)(long)jpjcjf.wfdlyg(37))
                        {
                            reduced = true;
                        }
                        else
                        {
                            state = 4;
                        }
                        break;
                    case 143:
                        // Forwards to NumberCheckStep3 when the reduced value is at least
                        // wfdlyg(132), skipping the mask and both formatting steps.
                        if (value >= (ulong)(long)jpjcjf.wfdlyg(132))
                        {
                            return NumberCheckStep3.Evaluate(value, text, options, out result);
                        }
                        state = jpjcjf.wfdlyg(60);
                        break;
                    case 144:
                        // Sets applyMask together with reduced, so the XOR with wfdlyg(134)
                        // happens only when this case is the exit taken.
                        applyMask = true;
                        reduced = true;
                        break;
                    default:
                        state = jpjcjf.wfdlyg(1007);
                        break;
                }
            }
            if (applyMask)
            {
                value ^= (ulong)jpjcjf.wfdlyg(134);
            }
            // Remainder against wfdlyg(135), computed after any masking; it only feeds the hashing
            // case.
            ulong remainder = value % (ulong)(long)jpjcjf.wfdlyg(135);
            int step = jpjcjf.wfdlyg(6);
            while (true)
            {
                step ^= jpjcjf.wfdlyg(1099);
                switch (step)
                {
                    case 143:
                        // Same character-count test as in the first link, with its own suffix; at
                        // wfdlyg(6) or more the call goes to NumberCheckStep3.
                        if (Enumerable.Count(Enumerable.ToArray(hash.ToString() + jpjcje.wfdlyd(14950))) >= jpjcjf.wfdlyg(6))
                        {
                            return NumberCheckStep3.Evaluate(value, text, options, out result);
                        }
                        step = 1;
                        break;
                    case 144:
                        // Hash of remainder formatted with its own looked-up format string; hash
                        // keeps 0 until this case has run.
                        hash = remainder.ToString(jpjcje.wfdlyd(14958)).GetHashCode();
                        step = 28;
                        break;
                    case 145:
                        result.Substring(jpjcjf.wfdlyg(0), result.Length - jpjcjf.wfdlyg(1));
                        step = 7;
                        break;
                    case 146:
                        // The only assignment of result inside this link, built from the possibly
                        // masked value.
                        result = string.Format(jpjcje.wfdlyd(14956), value);
                        step = 2;
                        break;
                    case 147:
                        // Stores wfdlyg(0), so the next pass dispatches on that lookup XOR
                        // wfdlyg(1099).
                        step = jpjcjf.wfdlyg(0);
                        break;
                    case 148:
                        // Terminal return from wfdlyg(0), the same source used by every link's own
                        // exit.
                        return jpjcjf.wfdlyg(0) != 0;
                    default:
                        step = jpjcjf.wfdlyg(6);
                        break;
                }
            }
        }
    }
    /// <summary>
    /// Third link; its two loops dispatch on negative case labels, and it forwards to
    /// NumberCheckStep4.
    /// </summary>
    internal static class NumberCheckStep3
    {
        internal static bool Evaluate(ulong value, string text, jpjchf options, out string result)
        {
            int hash = 0;
            result = null;
            // Reduction by wfdlyg(136) before any comparison or masking.
            value %= (ulong)(long)jpjcjf.wfdlyg(136);
            // Seed taken from jpjchb.qekfly(143) rather than wfdlyg; since the labels are
            // negative, the state after XOR with wfdlyg(1101) has to be negative to match a case.
            int state = jpjchb.qekfly(143);
            bool applyMask = false;
            bool reduced = false;
            while (!reduced)
            {
                state ^= jpjcjf.wfdlyg(1101);
                switch (state)
                {
                    case -148:
                        // Pass-through state that leads on to the next dispatch.
                        state = -30;
                        break;
                    case -147:
                        // Stop test against wfdlyg(138) and wfdlyg(7); falling short stores -31,
                        // which is XORed with the key on the next pass.
                        if (value % (ulong)(long)jpjcjf.wfdlyg(138) >= (ulong)(long)jpjcjf.wfdlyg(7))
                        {
                            reduced = true;
                        }
                        else
                        {
                            state = -31;
                        }
                        break;
                    case -146:
                        // At or above wfdlyg(137), the link hands everything to NumberCheckStep4
                        // before masking.
                        if (value >= (ulong)(long)jpjcjf.wfdlyg(137))
                        {
                            return NumberCheckStep4.Evaluate(value, text, options, out result);
                        }
                        state = -29;
                        break;
                    case -145:
                        applyMask = true;
                        reduced = true;
                        break;
                    default:
                        state = jpjchb.qekfly(143);
                        break;
                }
            }
            if (applyMask)
            {
                // XOR with wfdlyg(139) only after the masking exit; the forwarded calls in the
                // second loop then receive the masked value.
                value ^= (ulong)jpjcjf.wfdlyg(139);
            }
            ulong remainder = value % (ulong)(long)jpjcjf.wfdlyg(140);
            // Second loop seeded from wfdlyg(1066) and keyed with wfdlyg(1101), the same key as
            // the first loop, but it runs a separate switch with positive labels.
            int step = jpjcjf.wfdlyg(1066);
            while (true)
            {
                step ^= jpjcjf.wfdlyg(1101);
                switch (step)
                {
                    case 146:
                        // hash becomes the hash code of remainder's formatted text; before this
                        // case runs the length test sees hash 0.
                        hash = remainder.ToString(jpjcje.wfdlyd(14056)).GetHashCode();
                        step = 26;
                        break;
                    case 147:
                        step = 29;
                        break;
                    case 148:
                        // Forwards to NumberCheckStep4 when the text of hash plus the suffix has
                        // at least wfdlyg(6) characters.
                        if (Enumerable.Count(Enumerable.ToArray(hash.ToString() + jpjcje.wfdlyd(14062))) >= jpjcjf.wfdlyg(6))
                        {
                            return NumberCheckStep4.Evaluate(value, text, options, out result);
                        }
                        step = 27;
                        break;
                    case 149:
                        // result is built here from value; the next state comes from wfdlyg(120)
                        // rather than a literal.
                        result = string.Format(jpjcje.wfdlyd(14065), value);
                        step = jpjcjf.wfdlyg(120);
                        break;
                    case 150:
                        result.Substring(jpjcjf.wfdlyg(0), result.Length - jpjcjf.wfdlyg(1));
                        step = 25;
                        break;
                    case 151:
                        // Leaves the chain and returns the looked-up flag instead of forwarding.
                        return jpjcjf.wfdlyg(0) != 0;
                    default:
                        step = jpjcjf.wfdlyg(1066);
                        break;
                }
            }
        }
    }
    /// <summary>
    /// Fourth link; it forwards to NumberCheckStep5.
    /// </summary>
    internal static class NumberCheckStep4
    {
        internal static bool Evaluate(ulong value, string text, jpjchf options, out string result)
        {
            int hash = 0;
            result = null;
            // Reduces by wfdlyg(141); later comparisons use this reduced value.
            value %= (ulong)(long)jpjcjf.wfdlyg(141);
            // jpjchp.clmcqf(111) seeds both loops of this link, but the keys differ (wfdlyg(431)
            // here and wfdlyg(1093) below), so the same seed leads to different first cases.
            int state = jpjchp.clmcqf(111);
            bool applyMask = false;
            bool reduced = false;
            while (!reduced)
            {
                state ^= jpjcjf.wfdlyg(431);
                switch (state)
                {
                    case -138:
                        // Forwarding branch bounded by wfdlyg(142); on a value below it, state -12
                        // continues the loop.
                        if (value >= (ulong)(long)jpjcjf.wfdlyg(142))
                        {
                            return NumberCheckStep5.Evaluate(value, text, options, out result);
                        }
                        state = -12;
                        break;
                    case -137:
                        state = -5;
                        break;
                    case -136:
                        // Stop test with modulus wfdlyg(143) and threshold wfdlyg(45); if it
                        // fails, -11 is stored for the next XOR.
                        if (value % (ulong)(long)jpjcjf.wfdlyg(143) >= (ulong)(long)jpjcjf.wfdlyg(45))
                        {
                            reduced = true;
                        }
                        else
                        {
                            state = -11;
                        }
                        break;
                    case -135:
                        // The masking exit; value will be XORed with wfdlyg(144) once the loop
                        // ends.
                        applyMask = true;
                        reduced = true;
                        break;
                    default:
                        state = jpjchp.clmcqf(111);
                        break;
                }
            }
            if (applyMask)
            {
                value ^= (ulong)jpjcjf.wfdlyg(144);
            }
            // Remainder modulo wfdlyg(145) of the value after any masking.
            ulong remainder = value % (ulong)(long)jpjcjf.wfdlyg(145);
            int step = jpjchp.clmcqf(111);
            while (true)
            {
                step ^= jpjcjf.wfdlyg(1093);
                switch (step)
                {
                    case -142:
                        // Length test of hash text plus suffix against wfdlyg(6); success forwards
                        // to NumberCheckStep5.
                        if (Enumerable.Count(Enumerable.ToArray(hash.ToString() + jpjcje.wfdlyd(14012))) >= jpjcjf.wfdlyg(6))
                        {
                            return NumberCheckStep5.Evaluate(value, text, options, out result);
                        }
                        step = -1;
                        break;
                    case -141:
                        // Sets hash from remainder's formatted text; -5 is the next state before
                        // XOR.
                        hash = remainder.ToString(jpjcje.wfdlyd(13956)).GetHashCode();
                        step = -5;
                        break;
                    case -140:
                        step = -3;
                        break;
                    case -139:
                        result.Substring(jpjcjf.wfdlyg(0), result.Length - jpjcjf.wfdlyg(1));
                        step = -2;
                        break;
                    case -138:
                        // Formats value into result; this label also appears in the first loop,
                        // but the two switches are separate, so they do not interfere.
                        result = string.Format(jpjcje.wfdlyd(13962), value);
                        step = -4;
                        break;
                    case -137:
                        // The link's own exit, returning whether wfdlyg(0) is non-zero.
                        return jpjcjf.wfdlyg(0) != 0;
                    default:
                        step = jpjchp.clmcqf(111);
                        break;
                }
            }
        }
    }
    /// <summary>
    /// Fifth link; it forwards to NumberCheckStep6.
    /// </summary>
    internal static class NumberCheckStep5
    {
        internal static bool Evaluate(ulong value, string text, jpjchf options, out string result)
        {
            int hash = 0;
            result = null;
            // Modulus wfdlyg(146) bounds value before the forwarding bound wfdlyg(147) is checked.
            value %= (ulong)(long)jpjcjf.wfdlyg(146);
            // Seed from jpjchp.clmcqf(109), restored by the default branch; each pass XORs with
            // wfdlyg(1100).
            int state = jpjchp.clmcqf(109);
            bool applyMask = false;
            bool reduced = false;
            while (!reduced)
            {
                state ^= jpjcjf.wfdlyg(1100);
                switch (state)
                {
                    case -138:
                        // Delegates to NumberCheckStep6 when value is at least wfdlyg(147);
                        // otherwise -29 keeps the loop going.
                        if (value >= (ulong)(long)jpjcjf.wfdlyg(147))
                        {
                            return NumberCheckStep6.Evaluate(value, text, options, out result);
                        }
                        state = -29;
                        break;
                    case -137:
                        // Stop test using wfdlyg(148) and wfdlyg(18); -19 is stored when the
                        // residue is below the threshold.
                        if (value % (ulong)(long)jpjcjf.wfdlyg(148) >= (ulong)(long)jpjcjf.wfdlyg(18))
                        {
                            reduced = true;
                        }
                        else
                        {
                            state = -19;
                        }
                        break;
                    case -136:
                        state = -20;
                        break;
                    case -135:
                        applyMask = true;
                        reduced = true;
                        break;
                    default:
                        state = jpjchp.clmcqf(109);
                        break;
                }
            }
            if (applyMask)
            {
                // Mask from wfdlyg(149), applied only when the loop ended through the applyMask
                // case.
                value ^= (ulong)jpjcjf.wfdlyg(149);
            }
            ulong remainder = value % (ulong)(long)jpjcjf.wfdlyg(150);
            // Second loop seeded from wfdlyg(120) with key wfdlyg(1097).
            int step = jpjcjf.wfdlyg(120);
            while (true)
            {
                step ^= jpjcjf.wfdlyg(1097);
                switch (step)
                {
                    case 142:
                        step = 6;
                        break;
                    case 143:
                        // Fills result from value, masked or not.
                        result = string.Format(jpjcje.wfdlyd(13869), value);
                        step = 25;
                        break;
                    case 144:
                        // hash is set from remainder, which was computed modulo wfdlyg(150).
                        hash = remainder.ToString(jpjcje.wfdlyd(13826)).GetHashCode();
                        step = 26;
                        break;
                    case 145:
                        result.Substring(jpjcjf.wfdlyg(0), result.Length - jpjcjf.wfdlyg(1));
                        step = jpjcjf.wfdlyg(1007);
                        break;
                    case 146:
                        // Forwards to NumberCheckStep6 once the character count of hash text plus
                        // suffix reaches wfdlyg(6).
                        if (Enumerable.Count(Enumerable.ToArray(hash.ToString() + jpjcje.wfdlyd(14312))) >= jpjcjf.wfdlyg(6))
                        {
                            return NumberCheckStep6.Evaluate(value, text, options, out result);
                        }
                        step = 7;
                        break;
                    case 147:
                        // Ends this link with the looked-up flag.
                        return jpjcjf.wfdlyg(0) != 0;
                    default:
                        step = jpjcjf.wfdlyg(120);
                        break;
                }
            }
        }
    }
    /// <summary>
    /// Sixth link; it forwards to NumberCheckStep7.
    /// </summary>
    internal static class NumberCheckStep6
    {
        internal static bool Evaluate(ulong value, string text, jpjchf options, out string result)
        {
            int hash = 0;
            result = null;
            // Reduction by wfdlyg(151).
            value %= (ulong)(long)jpjcjf.wfdlyg(151);
            // Seed wfdlyg(5) with key wfdlyg(1047); state 4, stored after a failed forwarding
            // test, is then dispatched as 4 XOR that key.
            int state = jpjcjf.wfdlyg(5);
            bool applyMask = false;
            bool reduced = false;
            while (!reduced)
            {
                state ^= jpjcjf.wfdlyg(1047);
                switch (state)
                {
                    case 147:
                        if (value >= (ulong)(long)jpjcjf.wfdlyg(152))
                        {
                            return NumberCheckStep7.Evaluate(value, text, options, out result);
                        }
                        state = 4;
                        break;
                    case 148:
                        // Moves to the state looked up at wfdlyg(8); wfdlyg(8) is also the stop
                        // threshold in the case below.
                        state = jpjcjf.wfdlyg(8);
                        break;
                    case 149:
                        // Stop test with modulus wfdlyg(153); a residue at or above wfdlyg(8) ends
                        // the loop without masking.
                        if (value % (ulong)(long)jpjcjf.wfdlyg(153) >= (ulong)(long)jpjcjf.wfdlyg(8))
                        {
                            reduced = true;
                        }
                        else
                        {
                            state = 7;
                        }
                        break;
                    case 150:
                        applyMask = true;
                        reduced = true;
                        break;
                    default:
                        state = jpjcjf.wfdlyg(5);
                        break;
                }
            }
            if (applyMask)
            {
                // Mask from wfdlyg(154).
                value ^= (ulong)jpjcjf.wfdlyg(154);
            }
            ulong remainder = value % (ulong)(long)jpjcjf.wfdlyg(155);
            // Second loop seeded from jpjchp.clmcqf(96) with key wfdlyg(1046); its labels are
            // negative, unlike the first loop's.
            int step = jpjchp.clmcqf(96);
            while (true)
            {
                step ^= jpjcjf.wfdlyg(1046);
                switch (step)
                {
                    case -138:
                        result = string.Format(jpjcje.wfdlyd(14333), value);
                        // After formatting, the next state comes from jpjchp.clmcqf(128) rather
                        // than a literal.
                        step = jpjchp.clmcqf(128);
                        break;
                    case -137:
                        result.Substring(jpjcjf.wfdlyg(0), result.Length - jpjcjf.wfdlyg(1));
                        step = -16;
                        break;
                    case -136:
                        // Count test with its own suffix; meeting wfdlyg(6) forwards to
                        // NumberCheckStep7.
                        if (Enumerable.Count(Enumerable.ToArray(hash.ToString() + jpjcje.wfdlyd(14297))) >= jpjcjf.wfdlyg(6))
                        {
                            return NumberCheckStep7.Evaluate(value, text, options, out result);
                        }
                        step = -3;
                        break;
                    case -135:
                        step = -14;
                        break;
                    case -134:
                        // Hash of remainder, which was taken modulo wfdlyg(155).
                        hash = remainder.ToString(jpjcje.wfdlyd(14243)).GetHashCode();
                        step = -13;
                        break;
                    case -133:
                        // Returns the flag from wfdlyg(0) without forwarding.
                        return jpjcjf.wfdlyg(0) != 0;
                    default:
                        step = jpjchp.clmcqf(96);
                        break;
                }
            }
        }
    }
    /// <summary>
    /// Seventh link; it forwards to NumberCheckStep8.
    /// </summary>
    internal static class NumberCheckStep7
    {
        internal static bool Evaluate(ulong value, string text, jpjchf options, out string result)
        {
            int hash = 0;
            result = null;
            // Reduction by wfdlyg(156); the forwarding bound is wfdlyg(157).
            value %= (ulong)(long)jpjcjf.wfdlyg(156);
            int state = jpjcjf.wfdlyg(4);
            bool applyMask = false;
            bool reduced = false;
            while (!reduced)
            {
                state ^= jpjcjf.wfdlyg(1094);
                switch (state)
                {
                    case 138:
                        // Stores wfdlyg(0), which is then XORed with wfdlyg(1094) on the next
                        // pass.
                        state = jpjcjf.wfdlyg(0);
                        break;
                    case 139:
                        // Stop test with wfdlyg(158) and wfdlyg(18), the same threshold index that
                        // NumberCheckStep5 uses.
                        if (value % (ulong)(long)jpjcjf.wfdlyg(158) >= (ulong)(long)jpjcjf.wfdlyg(18))
                        {
                            reduced = true;
                        }
                        else
                        {
                            state = 7;
                        }
                        break;
                    case 140:
                        // Forwards to NumberCheckStep8 on a large enough reduced value; otherwise
                        // state 1 continues.
                        if (value >= (ulong)(long)jpjcjf.wfdlyg(157))
                        {
                            return NumberCheckStep8.Evaluate(value, text, options, out result);
                        }
                        state = 1;
                        break;
                    case 141:
                        applyMask = true;
                        reduced = true;
                        break;
                    default:
                        state = jpjcjf.wfdlyg(4);
                        break;
                }
            }
            if (applyMask)
            {
                // Mask from wfdlyg(159).
                value ^= (ulong)jpjcjf.wfdlyg(159);
            }
            ulong remainder = value % (ulong)(long)jpjcjf.wfdlyg(160);
            // Second loop seeded from jpjchj.jstjju(124) with key wfdlyg(1097).
            int step = jpjchj.jstjju(124);
            while (true)
            {
                step ^= jpjcjf.wfdlyg(1097);
                switch (step)
                {
                    case -140:
                        step = -4;
                        break;
                    case -139:
                        // Count test with its own suffix; meeting wfdlyg(6) forwards to
                        // NumberCheckStep8.
                        if (Enumerable.Count(Enumerable.ToArray(hash.ToString() + jpjcje.wfdlyd(14239))) >= jpjcjf.wfdlyg(6))
                        {
                            return NumberCheckStep8.Evaluate(value, text, options, out result);
                        }
                        step = -2;
                        break;
                    case -138:
                        result = string.Format(jpjcje.wfdlyd(14182), value);
                        step = -16;
                        break;
                    case -137:
                        // Sets hash from remainder, which was taken modulo wfdlyg(160).
                        hash = remainder.ToString(jpjcje.wfdlyd(14199)).GetHashCode();
                        step = -3;
                        break;
                    case -136:
                        result.Substring(jpjcjf.wfdlyg(0), result.Length - jpjcjf.wfdlyg(1));
                        step = -15;
                        break;
                    case -135:
                        // Terminal return for this link.
                        return jpjcjf.wfdlyg(0) != 0;
                    default:
                        step = jpjchj.jstjju(124);
                        break;
                }
            }
        }
    }
    /// <summary>
    /// Eighth link; it forwards to NumberCheckStep9.
    /// </summary>
    internal static class NumberCheckStep8
    {
        internal static bool Evaluate(ulong value, string text, jpjchf options, out string result)
        {
            int hash = 0;
            result = null;
            // Reduction by wfdlyg(161).
            value %= (ulong)(long)jpjcjf.wfdlyg(161);
            // Seed from DataValidation.ddavmd(102) with key wfdlyg(431), the same key as the
            // fourth link's first loop.
            int state = IronXL.DataValidations.DataValidation.ddavmd(102);
            bool applyMask = false;
            bool reduced = false;
            while (!reduced)
            {
                state ^= jpjcjf.wfdlyg(431);
                switch (state)
                {
                    case -136:
                        // At or above wfdlyg(162) the call goes to NumberCheckStep9; below it, -11
                        // is stored.
                        if (value >= (ulong)(long)jpjcjf.wfdlyg(162))
                        {
                            return NumberCheckStep9.Evaluate(value, text, options, out result);
                        }
                        state = -11;
                        break;
                    case -135:
                        // Stop test with wfdlyg(163) and wfdlyg(37); a failed test stores -9.
                        if (value % (ulong)(long)jpjcjf.wfdlyg(163) >= (ulong)(long)jpjcjf.wfdlyg(37))
                        {
                            reduced = true;
                        }
                        else
                        {
                            state = -9;
                        }
                        break;
                    case -134:
                        state = -10;
                        break;
                    case -133:
                        applyMask = true;
                        reduced = true;
                        break;
                    default:
                        state = IronXL.DataValidations.DataValidation.ddavmd(102);
                        break;
                }
            }
            if (applyMask)
            {
                // Mask from wfdlyg(164).
                value ^= (ulong)jpjcjf.wfdlyg(164);
            }
            ulong remainder = value % (ulong)(long)jpjcjf.wfdlyg(165);
            // Second loop seeded from wfdlyg(84) with key wfdlyg(1093).
            int step = jpjcjf.wfdlyg(84);
            while (true)
            {
                step ^= jpjcjf.wfdlyg(1093);
                switch (step)
                {
                    case 146:
                        // Count test with its own suffix; meeting wfdlyg(6) forwards to
                        // NumberCheckStep9.
                        if (Enumerable.Count(Enumerable.ToArray(hash.ToString() + jpjcje.wfdlyd(14146))) >= jpjcjf.wfdlyg(6))
                        {
                            return NumberCheckStep9.Evaluate(value, text, options, out result);
                        }
                        step = 26;
                        break;
                    case 147:
                        result = string.Format(jpjcje.wfdlyd(14152), value);
                        step = 28;
                        break;
                    case 148:
                        // The next state comes from the lookup wfdlyg(1087).
                        step = jpjcjf.wfdlyg(1087);
                        break;
                    case 149:
                        result.Substring(jpjcjf.wfdlyg(0), result.Length - jpjcjf.wfdlyg(1));
                        step = 30;
                        break;
                    case 150:
                        // Hash of remainder, which was taken modulo wfdlyg(165).
                        hash = remainder.ToString(jpjcje.wfdlyd(14169)).GetHashCode();
                        step = 27;
                        break;
                    case 151:
                        // The link's own exit, returning the flag from wfdlyg(0).
                        return jpjcjf.wfdlyg(0) != 0;
                    default:
                        step = jpjcjf.wfdlyg(84);
                        break;
                }
            }
        }
    }
    /// <summary>
    /// Ninth link; it forwards to NumberCheckStep10.
    /// </summary>
    internal static class NumberCheckStep9
    {
        internal static bool Evaluate(ulong value, string text, jpjchf options, out string result)
        {
            int hash = 0;
            result = null;
            // Reduction by wfdlyg(166); the forwarding bound is wfdlyg(167).
            value %= (ulong)(long)jpjcjf.wfdlyg(166);
            // Seed jpjchj.jstjju(124), the same lookup that seeds the seventh link's second loop,
            // here with key wfdlyg(1094).
            int state = jpjchj.jstjju(124);
            bool applyMask = false;
            bool reduced = false;
            while (!reduced)
            {
                state ^= jpjcjf.wfdlyg(1094);
                switch (state)
                {
                    case -141:
                        // Moves to the state from DataValidation.ddavmd(108).
                        state = IronXL.DataValidations.DataValidation.ddavmd(108);
                        break;
                    case -140:
                        // Stop test with wfdlyg(168) and wfdlyg(38); a failed test stores -4.
                        if (value % (ulong)(long)jpjcjf.wfdlyg(168) >= (ulong)(long)jpjcjf.wfdlyg(38))
                        {
                            reduced = true;
                        }
                        else
                        {
                            state = -4;
                        }
                        break;
                    case -139:
                        if (value >= (ulong)(long)jpjcjf.wfdlyg(167))
                        {
                            return NumberCheckStep10.Evaluate(value, text, options, out result);
                        }
                        state = -2;
                        break;
                    case -138:
                        applyMask = true;
                        reduced = true;
                        break;
                    default:
                        state = jpjchj.jstjju(124);
                        break;
                }
            }
            if (applyMask)
            {
                // Mask from wfdlyg(169).
                value ^= (ulong)jpjcjf.wfdlyg(169);
            }
            ulong remainder = value % (ulong)(long)jpjcjf.wfdlyg(170);
            // Second loop seeded from wfdlyg(1007) with key wfdlyg(1100), the same pair the second
            // link's first loop uses.
            int step = jpjcjf.wfdlyg(1007);
            while (true)
            {
                step ^= jpjcjf.wfdlyg(1100);
                switch (step)
                {
                    case 143:
                        hash = remainder.ToString(jpjcje.wfdlyd(14127)).GetHashCode();
                        step = 4;
                        break;
                    case 144:
                        // Forwards to NumberCheckStep10 once the count reaches wfdlyg(6).
                        if (Enumerable.Count(Enumerable.ToArray(hash.ToString() + jpjcje.wfdlyd(14128))) >= jpjcjf.wfdlyg(6))
                        {
                            return NumberCheckStep10.Evaluate(value, text, options, out result);
                        }
                        step = 6;
                        break;
                    case 145:
                        step = 5;
                        break;
                    case 146:
                        result = string.Format(jpjcje.wfdlyd(14139), value);
                        step = 7;
                        break;
                    case 147:
                        result.Substring(jpjcjf.wfdlyg(0), result.Length - jpjcjf.wfdlyg(1));
                        step = jpjcjf.wfdlyg(0);
                        break;
                    case 148:
                        // Terminal return.
                        return jpjcjf.wfdlyg(0) != 0;
                    default:
                        step = jpjcjf.wfdlyg(1007);
                        break;
                }
            }
        }
    }
    /// <summary>
    /// Tenth link; it forwards to NumberCheckStep11.
    /// </summary>
    internal static class NumberCheckStep10
    {
        internal static bool Evaluate(ulong value, string text, jpjchf options, out string result)
        {
            int hash = 0;
            result = null;
            // Reduction by wfdlyg(171); the forwarding bound is wfdlyg(172).
            value %= (ulong)(long)jpjcjf.wfdlyg(171);
            int state = jpjcjf.wfdlyg(7);
            bool applyMask = false;
            bool reduced = false;
            while (!reduced)
            {
                state ^= jpjcjf.wfdlyg(1097);
                switch (state)
                {
                    case 139:
                        state = 3;
                        break;
                    case 140:
                        if (value >= (ulong)(long)jpjcjf.wfdlyg(172))
                        {
                            return NumberCheckStep11.Evaluate(value, text, options, out result);
                        }
                        // After a failed forwarding test, the next state is the lookup wfdlyg(8).
                        state = jpjcjf.wfdlyg(8);
                        break;
                    case 141:
                        // Stop test with wfdlyg(173) and wfdlyg(8); a failed test stores 6.
                        if (value % (ulong)(long)jpjcjf.wfdlyg(173) >= (ulong)(long)jpjcjf.wfdlyg(8))
                        {
                            reduced = true;
                        }
                        else
                        {
                            state = 6;
                        }
                        break;
                    case 142:
                        applyMask = true;
                        reduced = true;
                        break;
                    default:
                        state = jpjcjf.wfdlyg(7);
                        break;
                }
            }
            if (applyMask)
            {
                // Mask from wfdlyg(174).
                value ^= (ulong)jpjcjf.wfdlyg(174);
            }
            ulong remainder = value % (ulong)(long)jpjcjf.wfdlyg(175);
            // Second loop seeded from wfdlyg(531) with key wfdlyg(1104).
            int step = jpjcjf.wfdlyg(531);
            while (true)
            {
                step ^= jpjcjf.wfdlyg(1104);
                switch (step)
                {
                    case 136:
                        result = string.Format(jpjcje.wfdlyd(13536), value);
                        step = 27;
                        break;
                    case 137:
                        result.Substring(jpjcjf.wfdlyg(0), result.Length - jpjcjf.wfdlyg(1));
                        step = 31;
                        break;
                    case 138:
                        // Count test with its own suffix; meeting wfdlyg(6) forwards to
                        // NumberCheckStep11.
                        if (Enumerable.Count(Enumerable.ToArray(hash.ToString() + jpjcje.wfdlyd(13553))) >= jpjcjf.wfdlyg(6))
                        {
                            return NumberCheckStep11.Evaluate(value, text, options, out result);
                        }
                        step = 26;
                        break;
                    case 139:
                        hash = remainder.ToString(jpjcje.wfdlyd(13560)).GetHashCode();
                        // After hashing, the next state is wfdlyg(120).
                        step = jpjcjf.wfdlyg(120);
                        break;
                    case 140:
                        step = 30;
                        break;
                    case 141:
                        // Terminal return.
                        return jpjcjf.wfdlyg(0) != 0;
                    default:
                        step = jpjcjf.wfdlyg(531);
                        break;
                }
            }
        }
    }
    /// <summary>
    /// Eleventh link; it forwards to NumberCheckStep12.
    /// </summary>
    internal static class NumberCheckStep11
    {
        internal static bool Evaluate(ulong value, string text, jpjchf options, out string result)
        {
            int hash = 0;
            result = null;
            // Reduction by wfdlyg(176); the forwarding bound is wfdlyg(177).
            value %= (ulong)(long)jpjcjf.wfdlyg(176);
            int state = jpjcjf.wfdlyg(120);
            bool applyMask = false;
            bool reduced = false;
            while (!reduced)
            {
                state ^= jpjcjf.wfdlyg(1100);
                switch (state)
                {
                    case 140:
                        if (value >= (ulong)(long)jpjcjf.wfdlyg(177))
                        {
                            return NumberCheckStep12.Evaluate(value, text, options, out result);
                        }
                        state = 25;
                        break;
                    case 141:
                        // Stop test with wfdlyg(178) and wfdlyg(44); on failure the state becomes
                        // the looked-up wfdlyg(1007).
                        if (value % (ulong)(long)jpjcjf.wfdlyg(178) >= (ulong)(long)jpjcjf.wfdlyg(44))
                        {
                            reduced = true;
                        }
                        else
                        {
                            state = jpjcjf.wfdlyg(1007);
                        }
                        break;
                    case 142:
                        state = 26;
                        break;
                    case 143:
                        applyMask = true;
                        reduced = true;
                        break;
                    default:
                        state = jpjcjf.wfdlyg(120);
                        break;
                }
            }
            if (applyMask)
            {
                // Mask from wfdlyg(179).
                value ^= (ulong)jpjcjf.wfdlyg(179);
            }
            ulong remainder = value % (ulong)(long)jpjcjf.wfdlyg(180);
            // Second loop seeded from jpjchp.clmcqf(96) with key wfdlyg(1097).
            int step = jpjchp.clmcqf(96);
            while (true)
            {
                step ^= jpjcjf.wfdlyg(1097);
                switch (step)
                {
                    case -139:
                        result.Substring(jpjcjf.wfdlyg(0), result.Length - jpjcjf.wfdlyg(1));
                        step = -14;
                        break;
                    case -138:
                        // The next state comes from jpjchj.jstjju(123).
                        step = jpjchj.jstjju(123);
                        break;
                    case -137:
                        // Count test with its own suffix; meeting wfdlyg(6) forwards to
                        // NumberCheckStep12.
                        if (Enumerable.Count(Enumerable.ToArray(hash.ToString() + jpjcje.wfdlyd(13526))) >= jpjcjf.wfdlyg(6))
                        {
                            return NumberCheckStep12.Evaluate(value, text, options, out result);
                        }
                        step = -16;
                        break;
                    case -136:
                        result = string.Format(jpjcje.wfdlyd(13528), value);
                        step = -3;
                        break;
                    case -135:
                        hash = remainder.ToString(jpjcje.wfdlyd(13481)).GetHashCode();
                        step = -1;
                        break;
                    case -134:
                        // Terminal return.
                        return jpjcjf.wfdlyg(0) != 0;
                    default:
                        step = jpjchp.clmcqf(96);
                        break;
                }
            }
        }
    }
    /// <summary>
    /// Last link in this file: both forwarding paths leave these classes and call jpjbyp.sygigh
    /// with the same four arguments.
    /// </summary>
    internal static class NumberCheckStep12
    {
        internal static bool Evaluate(ulong value, string text, jpjchf options, out string result)
        {
            int hash = 0;
            result = null;
            // Reduction by wfdlyg(181); the forwarding bound is wfdlyg(182).
            value %= (ulong)(long)jpjcjf.wfdlyg(181);
            // Seed from jpjchb.qekfly(145) with key wfdlyg(1094); the failed stop test below
            // stores jpjchb.qekfly(141).
            int state = jpjchb.qekfly(145);
            bool applyMask = false;
            bool reduced = false;
            while (!reduced)
            {
                state ^= jpjcjf.wfdlyg(1094);
                switch (state)
                {
                    case -148:
                        state = -26;
                        break;
                    case -147:
                        if (value % (ulong)(long)jpjcjf.wfdlyg(183) >= (ulong)(long)jpjcjf.wfdlyg(5))
                        {
                            reduced = true;
                        }
                        else
                        {
                            state = jpjchb.qekfly(141);
                        }
                        break;
                    case -146:
                        if (value >= (ulong)(long)jpjcjf.wfdlyg(182))
                        {
                            return jpjbyp.sygigh(value, text, options, out result);
                        }
                        state = -25;
                        break;
                    case -145:
                        applyMask = true;
                        reduced = true;
                        break;
                    default:
                        state = jpjchb.qekfly(145);
                        break;
                }
            }
            if (applyMask)
            {
                // Mask from wfdlyg(184), applied only after the applyMask exit.
                value ^= (ulong)jpjcjf.wfdlyg(184);
            }
            ulong remainder = value % (ulong)(long)jpjcjf.wfdlyg(185);
            // Second loop seeded from wfdlyg(60) with key wfdlyg(1097).
            int step = jpjcjf.wfdlyg(60);
            while (true)
            {
                step ^= jpjcjf.wfdlyg(1097);
                switch (step)
                {
                    case 144:
                        result = string.Format(jpjcje.wfdlyd(13444), value);
                        step = 27;
                        break;
                    case 145:
                        // When the count reaches wfdlyg(6), hands the possibly masked value to
                        // jpjbyp.sygigh instead of returning here.
                        if (Enumerable.Count(Enumerable.ToArray(hash.ToString() + jpjcje.wfdlyd(13461))) >= jpjcjf.wfdlyg(6))
                        {
                            return jpjbyp.sygigh(value, text, options, out result);
                        }
                        step = 24;
                        break;
                    case 146:
                        hash = remainder.ToString(jpjcje.wfdlyd(13468)).GetHashCode();
                        step = 25;
                        break;
                    case 147:
                        result.Substring(jpjcjf.wfdlyg(0), result.Length - jpjcjf.wfdlyg(1));
                        step = 29;
                        break;
                    case 148:
                        step = 28;
                        break;
                    case 149:
                        // Ends the chain's own logic with the flag from wfdlyg(0).
                        return jpjcjf.wfdlyg(0) != 0;
                    default:
                        step = jpjcjf.wfdlyg(60);
                        break;
                }
            }
        }
    }
}
