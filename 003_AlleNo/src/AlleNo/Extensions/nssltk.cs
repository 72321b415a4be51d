/*
 * Passes a 64-bit seed, a label string and a context object down a fixed chain of fifteen static
 * stages. Each stage reduces the seed with a modulo and runs a small state machine that picks one
 * of three outcomes: forward at once, forward after a string-hash length check, or scramble the
 * seed and then run that check. The check can also end the whole chain with a return. No stage
 * keeps fields; the only data that changes between stages is the seed, while label and context are
 * handed on untouched. Divisors, bounds, XOR keys and start states all come from helper lookups
 * such as qmdzjx.akunde, so the path taken depends on what those return.
 */
using System;
using System.Linq;

namespace AlleNo.Extensions
{
    /// <summary>
    /// First stage of the chain; it holds only one entry method and no state.
    /// </summary>
    internal static class qmdzdp
    {
        /// <summary>
        /// Reduces seed, picks an outcome in the first loop and may run the hash check in the
        /// second. It then hands the seed to qmdzdq.akqdtx unless the second loop returns first.
        /// label and context are never read here, only forwarded.
        /// </summary>
        internal static void mfiunh(ulong seed, string label, qmdzia context)
        {
            // Stays 0 until the hash case of the inner loop runs, so a length check reached
            // earlier sees the string "0", which is one character long.
            int hashValue = 0;
            // After this line seed is below the divisor, so the threshold test in case 146 can
            // succeed only when that threshold is smaller. A zero divisor throws
            // DivideByZeroException. The int result is cast to ulong, so a negative lookup would
            // become a very large divisor.
            seed %= (ulong)qmdzjx.akunde(773);
            bool checkHash = false;
            bool scramble = false;
            bool decided = false;
            // The loop XORs state with the same key at the top of every pass, so a value a case
            // assigns is not the next label matched: the switch sees that value XOR key. The
            // default arm reloads this start value, which restarts the sequence.
            int state = qmdzjx.akunde(27);
            // Runs until a case sets decided. The flags at exit choose the path: neither set
            // forwards directly, checkHash alone runs the check, and both set scramble first and
            // then check.
            while (!decided)
            {
                state ^= qmdzjx.akunde(1094);
                switch (state)
                {
                    // A seed at or above the bound ends the loop with both flags false, which
                    // skips the whole hash block and forwards the reduced seed unchanged.
                    case 146:
                        if (seed >= (ulong)qmdzjx.akunde(774))
                        {
                            decided = true;
                        }
                        else
                        {
                            state = 13;
                        }
                        break;
                    // Sets no flag and only reroutes, adding a pass before a deciding case is
                    // reached.
                    case 147:
                        state = qmdzjx.akunde(23);
                        break;
                    case 148:
                        // Tests the remainder of the already reduced seed against a second bound;
                        // meeting it selects the hash check without scrambling.
                        if (seed % (ulong)qmdzjx.akunde(617) >= (ulong)qmdzjx.akunde(7))
                        {
                            checkHash = true;
                            decided = true;
                        }
                        else
                        {
                            state = 12;
                        }
                        break;
                    // The only case that sets scramble, and it also sets checkHash, so scrambling
                    // never happens without the hash block.
                    case 149:
                        scramble = true;
                        checkHash = true;
                        decided = true;
                        break;
                    default:
                        state = qmdzjx.akunde(27);
                        break;
                }
            }
            if (checkHash)
            {
                if (scramble)
                {
                    // The XOR comes after the reduction, so the forwarded seed may exceed this
                    // stage's divisor; the next stage applies its own modulo first.
                    seed ^= (ulong)qmdzjx.akunde(775);
                }
                // Only this remainder is hashed; the seed keeps its full value for the forward
                // call. In the scramble branch the remainder is taken from the XORed seed.
                ulong remainder = seed % (ulong)qmdzjx.akunde(498);
                bool passed = false;
                // A second state loop with its own start value and key, following the same
                // XOR-at-the-top rule as the first.
                int innerState = qmdzjx.akunde(1054);
                while (!passed)
                {
                    innerState ^= qmdzjx.akunde(1089);
                    switch (innerState)
                    {
                        case 145:
                            // Formats the remainder with a format string from qmdzjw.akundb and
                            // takes the string's hash code. On .NET Core and later, string hash
                            // codes are randomized per process, so hashValue can differ between
                            // runs for the same seed.
                            hashValue = remainder.ToString(qmdzjw.akundb(29532)).GetHashCode();
                            innerState = 31;
                            break;
                        case 146:
                            // ToArray().Count() equals the string length. An int prints as 1 to 11
                            // characters, for example 0 gives "0" and int.MinValue gives
                            // "-2147483648". The suffix adds its own length before the comparison
                            // with the bound.
                            if ((hashValue.ToString() + qmdzjw.akundb(31911)).ToArray().Count() >= qmdzjx.akunde(6))
                            {
                                passed = true;
                            }
                            else
                            {
                                innerState = 25;
                            }
                            break;
                        case 147:
                            innerState = qmdzjx.akunde(474);
                            break;
                        case 148:
                            // Leaves the method without calling the next stage, which ends the
                            // chain at this point.
                            return;
                        default:
                            innerState = qmdzjx.akunde(1054);
                            break;
                    }
                }
            }
            // Reached when the outer loop skipped the hash block or the inner loop set passed; the
            // possibly scrambled seed is forwarded.
            qmdzdq.akqdtx(seed, label, context);
        }
    }

    /// <summary>
    /// Second stage, with the same shape as qmdzdp but its own divisor, bounds and keys.
    /// </summary>
    internal static class qmdzdq
    {
        /// <summary>
        /// Called from qmdzdp.mfiunh with a seed that may already be scrambled. It reduces the seed
        /// again and forwards to qmdzdr.gsqful unless its inner loop returns.
        /// </summary>
        internal static void akqdtx(ulong seed, string label, qmdzia context)
        {
            int hashValue = 0;
            // This re-reduction folds anything the previous stage XORed in back below this stage's
            // divisor before any test reads the seed.
            seed %= (ulong)qmdzjx.akunde(776);
            bool checkHash = false;
            bool scramble = false;
            bool decided = false;
            int state = qmdzjx.akunde(1054);
            while (!decided)
            {
                state ^= qmdzjx.akunde(1092);
                switch (state)
                {
                    // The modulo test is labelled first here, but label order has no effect; only
                    // the sequence produced by the start value and key decides which test runs
                    // first.
                    case 138:
                        if (seed % (ulong)qmdzjx.akunde(778) >= (ulong)qmdzjx.akunde(6))
                        {
                            checkHash = true;
                            decided = true;
                        }
                        else
                        {
                            state = 26;
                        }
                        break;
                    case 139:
                        // A seed at or above the bound passes through without hashing; otherwise
                        // the state moves on to look for another case.
                        if (seed >= (ulong)qmdzjx.akunde(777))
                        {
                            decided = true;
                        }
                        else
                        {
                            state = 29;
                        }
                        break;
                    case 140:
                        // Pure reroute through a lookup; sets no flag.
                        state = qmdzjx.akunde(486);
                        break;
                    case 141:
                        scramble = true;
                        checkHash = true;
                        decided = true;
                        break;
                    default:
                        state = qmdzjx.akunde(1054);
                        break;
                }
            }
            if (checkHash)
            {
                if (scramble)
                {
                    // XOR with a looked-up constant. Applying the same XOR twice would restore the
                    // seed, but this stage applies it only once.
                    seed ^= (ulong)qmdzjx.akunde(779);
                }
                // This divisor is a different lookup from the reduction divisor above; the
                // remainder serves only as hash input.
                ulong remainder = seed % (ulong)qmdzjx.akunde(211);
                bool passed = false;
                int innerState = qmdzjx.akunde(38);
                while (!passed)
                {
                    innerState ^= qmdzjx.akunde(1094);
                    switch (innerState)
                    {
                        case 138:
                            hashValue = remainder.ToString(qmdzjw.akundb(31918)).GetHashCode();
                            innerState = 18;
                            break;
                        // A too-short result moves the state on instead of passing. Whether that
                        // leads back to the hash case or to the return case depends on the XOR
                        // sequence.
                        case 139:
                            if ((hashValue.ToString() + qmdzjw.akundb(31920)).ToArray().Count() >= qmdzjx.akunde(6))
                            {
                                passed = true;
                            }
                            else
                            {
                                innerState = qmdzjx.akunde(26);
                            }
                            break;
                        case 140:
                            innerState = 21;
                            break;
                        case 141:
                            // Early exit; qmdzdr.gsqful is not called.
                            return;
                        default:
                            innerState = qmdzjx.akunde(38);
                            break;
                    }
                }
            }
            // label and context reach the next stage exactly as received.
            qmdzdr.gsqful(seed, label, context);
        }
    }

    /// <summary>
    /// Third stage. Its case labels are negative, so the start and key lookups must XOR to a
    /// negative value for any non-default case to match.
    /// </summary>
    internal static class qmdzdr
    {
        internal static void gsqful(ulong seed, string label, qmdzia context)
        {
            int hashValue = 0;
            seed %= (ulong)qmdzjx.akunde(780);
            bool checkHash = false;
            bool scramble = false;
            bool decided = false;
            // The start state comes from qmdzhu.nvhqgi, and the default arm reloads the same call,
            // so both places must agree for the loop to reach a deciding case.
            int state = qmdzhu.nvhqgi(95);
            while (!decided)
            {
                state ^= qmdzjx.akunde(1092);
                switch (state)
                {
                    // Literal reroute with no flag set.
                    case -148:
                        state = -5;
                        break;
                    case -147:
                        if (seed >= (ulong)qmdzjx.akunde(781))
                        {
                            decided = true;
                        }
                        else
                        {
                            state = -7;
                        }
                        break;
                    case -146:
                        // The fallback state on failure is taken from qmdzjc.jwotjh instead of a
                        // literal.
                        if (seed % (ulong)qmdzjx.akunde(782) >= (ulong)qmdzjx.akunde(12))
                        {
                            checkHash = true;
                            decided = true;
                        }
                        else
                        {
                            state = qmdzjc.jwotjh(97);
                        }
                        break;
                    case -145:
                        scramble = true;
                        checkHash = true;
                        decided = true;
                        break;
                    default:
                        state = qmdzhu.nvhqgi(95);
                        break;
                }
            }
            if (checkHash)
            {
                if (scramble)
                {
                    seed ^= (ulong)qmdzjx.akunde(783);
                }
                // Hash input is the remainder, not the seed that is later forwarded.
                ulong remainder = seed % (ulong)qmdzjx.akunde(680);
                bool passed = false;
                // Inner start from qmdzhw.fqxeby; because the default arm reloads it, an unmatched
                // state restarts the inner sequence.
                int innerState = qmdzhw.fqxeby(125);
                while (!passed)
                {
                    innerState ^= qmdzjx.akunde(1093);
                    switch (innerState)
                    {
                        // The length test is labelled before the hash case. If the sequence
                        // reaches it before hashing, hashValue is still 0 and the printed part is
                        // the single character "0".
                        case -139:
                            if ((hashValue.ToString() + qmdzjw.akundb(31872)).ToArray().Count() >= qmdzjx.akunde(6))
                            {
                                passed = true;
                            }
                            else
                            {
                                innerState = -21;
                            }
                            break;
                        case -138:
                            // Replaces the initial zero with the hash of the formatted remainder.
                            hashValue = remainder.ToString(qmdzjw.akundb(31881)).GetHashCode();
                            innerState = -26;
                            break;
                        case -137:
                            innerState = -28;
                            break;
                        case -136:
                            // Returns without forwarding to qmdzds.fmxaoy.
                            return;
                        default:
                            innerState = qmdzhw.fqxeby(125);
                            break;
                    }
                }
            }
            qmdzds.fmxaoy(seed, label, context);
        }
    }

    internal static class qmdzds
    {
        /// <summary>
        /// Fourth stage, forwarding to qmdzdt.khkiir. Its outer loop starts from the same
        /// qmdzhw.fqxeby call that qmdzdr.gsqful uses for its inner loop, combined with a different
        /// key lookup.
        /// </summary>
        internal static void fmxaoy(ulong seed, string label, qmdzia context)
        {
            int hashValue = 0;
            // On entry seed may be anything up to ulong.MaxValue because the previous stage may
            // have XORed it; this modulo brings it back into range.
            seed %= (ulong)qmdzjx.akunde(784);
            bool checkHash = false;
            bool scramble = false;
            bool decided = false;
            int state = qmdzhw.fqxeby(125);
            while (!decided)
            {
                state ^= qmdzjx.akunde(1089);
                switch (state)
                {
                    // Modulo test against a divisor from its own lookup. On failure the next state
                    // comes from qmdzhw.fqxeby.
                    case -153:
                        if (seed % (ulong)qmdzjx.akunde(173) >= (ulong)qmdzjx.akunde(7))
                        {
                            checkHash = true;
                            decided = true;
                        }
                        else
                        {
                            state = qmdzhw.fqxeby(120);
                        }
                        break;
                    case -152:
                        // Threshold path: a pass-through with no hashing.
                        if (seed >= (ulong)qmdzjx.akunde(785))
                        {
                            decided = true;
                        }
                        else
                        {
                            state = -22;
                        }
                        break;
                    // Reroute only.
                    case -151:
                        state = -28;
                        break;
                    case -150:
                        scramble = true;
                        checkHash = true;
                        decided = true;
                        break;
                    default:
                        state = qmdzhw.fqxeby(125);
                        break;
                }
            }
            if (checkHash)
            {
                if (scramble)
                {
                    // The scramble constant is looked up separately from the divisors.
                    seed ^= (ulong)qmdzjx.akunde(786);
                }
                ulong remainder = seed % (ulong)qmdzjx.akunde(787);
                bool passed = false;
                int innerState = qmdzjx.akunde(4);
                while (!passed)
                {
                    innerState ^= qmdzjx.akunde(1095);
                    switch (innerState)
                    {
                        // Reroute to a lookup value; after the next XOR it selects another arm or
                        // the default reset.
                        case 155:
                            innerState = qmdzjx.akunde(0);
                            break;
                        case 156:
                            // The qmdzjw.akundb suffix is appended before counting, so the bound
                            // is compared with the hash digits plus the suffix length.
                            if ((hashValue.ToString() + qmdzjw.akundb(31890)).ToArray().Count() >= qmdzjx.akunde(6))
                            {
                                passed = true;
                            }
                            else
                            {
                                innerState = 5;
                            }
                            break;
                        case 157:
                            // Computes the hash; until this runs, the length check works on "0".
                            hashValue = remainder.ToString(qmdzjw.akundb(31899)).GetHashCode();
                            innerState = 7;
                            break;
                        case 158:
                            // Ends the chain here.
                            return;
                        default:
                            innerState = qmdzjx.akunde(4);
                            break;
                    }
                }
            }
            qmdzdt.khkiir(seed, label, context);
        }
    }

    internal static class qmdzdt
    {
        /// <summary>
        /// Fifth stage, forwarding to qmdzdu.tkynbc. The threshold case is labelled first and the
        /// modulo case second, and scrambling is still the only path that changes the seed.
        /// </summary>
        internal static void khkiir(ulong seed, string label, qmdzia context)
        {
            int hashValue = 0;
            // Reduction by this stage's divisor; a zero divisor throws here as in the other
            // stages.
            seed %= (ulong)qmdzjx.akunde(788);
            bool checkHash = false;
            bool scramble = false;
            bool decided = false;
            int state = qmdzhw.fqxeby(117);
            while (!decided)
            {
                state ^= qmdzjx.akunde(1093);
                switch (state)
                {
                    // At or above the bound the loop ends with no flags set, so the seed passes on
                    // just as reduced.
                    case -141:
                        if (seed >= (ulong)qmdzjx.akunde(789))
                        {
                            decided = true;
                        }
                        else
                        {
                            state = -25;
                        }
                        break;
                    // The remainder test chooses between hashing without a scramble and moving on
                    // to another state.
                    case -140:
                        if (seed % (ulong)qmdzjx.akunde(790) >= (ulong)qmdzjx.akunde(4))
                        {
                            checkHash = true;
                            decided = true;
                        }
                        else
                        {
                            state = -27;
                        }
                        break;
                    case -139:
                        // Reroute through qmdzhw.fqxeby, so this path also depends on that helper.
                        state = qmdzhw.fqxeby(121);
                        break;
                    case -138:
                        scramble = true;
                        checkHash = true;
                        decided = true;
                        break;
                    default:
                        state = qmdzhw.fqxeby(117);
                        break;
                }
            }
            if (checkHash)
            {
                if (scramble)
                {
                    // The XOR comes before the remainder is taken, so in this branch the hash
                    // input reflects the scrambled value.
                    seed ^= (ulong)qmdzjx.akunde(791);
                }
                ulong remainder = seed % (ulong)qmdzjx.akunde(792);
                bool passed = false;
                int innerState = qmdzjx.akunde(22);
                while (!passed)
                {
                    innerState ^= qmdzjx.akunde(986);
                    switch (innerState)
                    {
                        case 151:
                            innerState = qmdzjx.akunde(6);
                            break;
                        case 152:
                            // Passes when the hash text plus suffix is long enough; otherwise the
                            // next pass switches on 14 XOR key.
                            if ((hashValue.ToString() + qmdzjw.akundb(31980)).ToArray().Count() >= qmdzjx.akunde(6))
                            {
                                passed = true;
                            }
                            else
                            {
                                innerState = 14;
                            }
                            break;
                        case 153:
                            hashValue = remainder.ToString(qmdzjw.akundb(31978)).GetHashCode();
                            innerState = 12;
                            break;
                        case 154:
                            // Return ends the chain; qmdzdu.tkynbc is skipped.
                            return;
                        default:
                            innerState = qmdzjx.akunde(22);
                            break;
                    }
                }
            }
            qmdzdu.tkynbc(seed, label, context);
        }
    }

    internal static class qmdzdu
    {
        /// <summary>
        /// Sixth stage, forwarding to qmdzdv.divchd.
        /// </summary>
        internal static void tkynbc(ulong seed, string label, qmdzia context)
        {
            int hashValue = 0;
            seed %= (ulong)qmdzjx.akunde(793);
            bool checkHash = false;
            bool scramble = false;
            bool decided = false;
            int state = qmdzjx.akunde(4);
            while (!decided)
            {
                state ^= qmdzjx.akunde(986);
                switch (state)
                {
                    case 145:
                        // Remainder of the reduced seed against a divisor from its own lookup;
                        // meeting the bound selects hashing.
                        if (seed % (ulong)qmdzjx.akunde(328) >= (ulong)qmdzjx.akunde(4))
                        {
                            checkHash = true;
                            decided = true;
                        }
                        else
                        {
                            state = qmdzjx.akunde(0);
                        }
                        break;
                    case 146:
                        // Threshold pass-through; below it the state becomes 5, which is XORed
                        // with the key on the next pass.
                        if (seed >= (ulong)qmdzjx.akunde(794))
                        {
                            decided = true;
                        }
                        else
                        {
                            state = 5;
                        }
                        break;
                    case 147:
                        // Literal reroute with no flag set.
                        state = 7;
                        break;
                    case 148:
                        scramble = true;
                        checkHash = true;
                        decided = true;
                        break;
                    default:
                        state = qmdzjx.akunde(4);
                        break;
                }
            }
            if (checkHash)
            {
                if (scramble)
                {
                    seed ^= (ulong)qmdzjx.akunde(795);
                }
                // The remainder only feeds the hash; the forwarded seed keeps any XOR applied
                // above.
                ulong remainder = seed % (ulong)qmdzjx.akunde(796);
                bool passed = false;
                int innerState = qmdzjx.akunde(22);
                while (!passed)
                {
                    innerState ^= qmdzjx.akunde(572);
                    switch (innerState)
                    {
                        case 151:
                            // In this inner loop the hash case is labelled first; its assignment
                            // of 3 still goes through the XOR before matching.
                            hashValue = remainder.ToString(qmdzjw.akundb(31999)).GetHashCode();
                            innerState = 3;
                            break;
                        case 152:
                            innerState = 2;
                            break;
                        case 153:
                            if ((hashValue.ToString() + qmdzjw.akundb(31993)).ToArray().Count() >= qmdzjx.akunde(6))
                            {
                                passed = true;
                            }
                            else
                            {
                                // Failure sets the inner state to 0, so the next pass switches on
                                // the key value itself, because 0 XOR key equals key.
                                innerState = 0;
                            }
                            break;
                        case 154:
                            // Returning here stops the chain before qmdzdv.divchd.
                            return;
                        default:
                            innerState = qmdzjx.akunde(22);
                            break;
                    }
                }
            }
            qmdzdv.divchd(seed, label, context);
        }
    }

    internal static class qmdzdv
    {
        /// <summary>
        /// Seventh stage; it reduces, decides, may hash, and forwards to qmdzdw.hpvvnx.
        /// </summary>
        internal static void divchd(ulong seed, string label, qmdzia context)
        {
            int hashValue = 0;
            seed %= (ulong)qmdzjx.akunde(797);
            bool checkHash = false;
            bool scramble = false;
            bool decided = false;
            int state = qmdzjx.akunde(5);
            while (!decided)
            {
                state ^= qmdzjx.akunde(80);
                switch (state)
                {
                    case 139:
                        // Below the bound the state is set to 0, so the next pass switches on the
                        // key alone.
                        if (seed % (ulong)qmdzjx.akunde(547) >= (ulong)qmdzjx.akunde(8))
                        {
                            checkHash = true;
                            decided = true;
                        }
                        else
                        {
                            state = 0;
                        }
                        break;
                    case 140:
                        // At or above the bound the seed skips hashing; below it, state 5 is used.
                        if (seed >= (ulong)qmdzjx.akunde(798))
                        {
                            decided = true;
                        }
                        else
                        {
                            state = 5;
                        }
                        break;
                    case 141:
                        // Reroute through a lookup, no flag.
                        state = qmdzjx.akunde(6);
                        break;
                    case 142:
                        scramble = true;
                        checkHash = true;
                        decided = true;
                        break;
                    default:
                        state = qmdzjx.akunde(5);
                        break;
                }
            }
            if (checkHash)
            {
                if (scramble)
                {
                    // The seed changes by XOR only in the scramble branch.
                    seed ^= (ulong)qmdzjx.akunde(799);
                }
                ulong remainder = seed % (ulong)qmdzjx.akunde(800);
                bool passed = false;
                // Inner start from qmdzjc.jwotjh. The inner labels are negative, so start and key
                // must XOR to a negative value.
                int innerState = qmdzjc.jwotjh(94);
                while (!passed)
                {
                    innerState ^= qmdzjx.akunde(1092);
                    switch (innerState)
                    {
                        case -149:
                            innerState = -4;
                            break;
                        case -148:
                            // Hashes the formatted remainder, then sets state -6 for the next
                            // pass.
                            hashValue = remainder.ToString(qmdzjw.akundb(29522)).GetHashCode();
                            innerState = -6;
                            break;
                        case -147:
                            // Negative hashes print with a leading '-', which counts toward the
                            // bound, so -5 gives two characters before the suffix.
                            if ((hashValue.ToString() + qmdzjw.akundb(29534)).ToArray().Count() >= qmdzjx.akunde(6))
                            {
                                passed = true;
                            }
                            else
                            {
                                innerState = -7;
                            }
                            break;
                        case -146:
                            // Returns; qmdzdw.hpvvnx is not reached on this path.
                            return;
                        default:
                            innerState = qmdzjc.jwotjh(94);
                            break;
                    }
                }
            }
            qmdzdw.hpvvnx(seed, label, context);
        }
    }

    internal static class qmdzdw
    {
        /// <summary>
        /// Eighth stage, forwarding to qmdzdx.uobdlc. Its state values come from three helpers:
        /// qmdzhf.rurdag for the start, qmdzhw.fqxeby for one reroute, and qmdzjx.akunde for the
        /// key.
        /// </summary>
        internal static void hpvvnx(ulong seed, string label, qmdzia context)
        {
            int hashValue = 0;
            seed %= (ulong)qmdzjx.akunde(801);
            bool checkHash = false;
            bool scramble = false;
            bool decided = false;
            int state = qmdzhf.rurdag(136);
            while (!decided)
            {
                state ^= qmdzjx.akunde(1092);
                switch (state)
                {
                    // This first-labelled case only reroutes.
                    case -140:
                        state = qmdzhw.fqxeby(132);
                        break;
                    case -139:
                        // Remainder test; below the bound the state is set to -32 and the loop
                        // continues.
                        if (seed % (ulong)qmdzjx.akunde(802) >= (ulong)qmdzjx.akunde(5))
                        {
                            checkHash = true;
                            decided = true;
                        }
                        else
                        {
                            state = -32;
                        }
                        break;
                    case -138:
                        // Meeting this threshold forwards the reduced seed without hashing.
                        if (seed >= (ulong)qmdzjx.akunde(612))
                        {
                            decided = true;
                        }
                        else
                        {
                            state = -30;
                        }
                        break;
                    case -137:
                        scramble = true;
                        checkHash = true;
                        decided = true;
                        break;
                    default:
                        state = qmdzhf.rurdag(136);
                        break;
                }
            }
            if (checkHash)
            {
                if (scramble)
                {
                    seed ^= (ulong)qmdzjx.akunde(803);
                }
                // Divisor used only to form the hash input.
                ulong remainder = seed % (ulong)qmdzjx.akunde(804);
                bool passed = false;
                int innerState = qmdzjx.akunde(37);
                while (!passed)
                {
                    innerState ^= qmdzjx.akunde(1090);
                    switch (innerState)
                    {
                        case 153:
                            // Computes hashValue; the length check reads it afterwards.
                            hashValue = remainder.ToString(qmdzjw.akundb(31916)).GetHashCode();
                            innerState = 16;
                            break;
                        case 154:
                            innerState = 17;
                            break;
                        case 155:
                            if ((hashValue.ToString() + qmdzjw.akundb(31912)).ToArray().Count() >= qmdzjx.akunde(6))
                            {
                                passed = true;
                            }
                            else
                            {
                                // The fallback inner state comes from a lookup rather than a
                                // literal.
                                innerState = qmdzjx.akunde(461);
                            }
                            break;
                        case 156:
                            // Exits without forwarding.
                            return;
                        default:
                            innerState = qmdzjx.akunde(37);
                            break;
                    }
                }
            }
            qmdzdx.uobdlc(seed, label, context);
        }
    }

    internal static class qmdzdx
    {
        /// <summary>
        /// Ninth stage, forwarding to qmdzdy.vfkhri.
        /// </summary>
        internal static void uobdlc(ulong seed, string label, qmdzia context)
        {
            int hashValue = 0;
            // Every outer test below reads this reduced seed.
            seed %= (ulong)qmdzjx.akunde(805);
            bool checkHash = false;
            bool scramble = false;
            bool decided = false;
            int state = qmdzjx.akunde(34);
            while (!decided)
            {
                state ^= qmdzjx.akunde(645);
                switch (state)
                {
                    case 152:
                        // The threshold case is labelled first; passing it skips the hash block
                        // entirely.
                        if (seed >= (ulong)qmdzjx.akunde(806))
                        {
                            decided = true;
                        }
                        else
                        {
                            state = 15;
                        }
                        break;
                    case 153:
                        // Remainder test; success means hashing without a scramble.
                        if (seed % (ulong)qmdzjx.akunde(463) >= (ulong)qmdzjx.akunde(7))
                        {
                            checkHash = true;
                            decided = true;
                        }
                        else
                        {
                            state = 13;
                        }
                        break;
                    case 154:
                        // Reroute, no flag.
                        state = qmdzjx.akunde(33);
                        break;
                    case 155:
                        scramble = true;
                        checkHash = true;
                        decided = true;
                        break;
                    default:
                        state = qmdzjx.akunde(34);
                        break;
                }
            }
            if (checkHash)
            {
                if (scramble)
                {
                    seed ^= (ulong)qmdzjx.akunde(807);
                }
                ulong remainder = seed % (ulong)qmdzjx.akunde(808);
                bool passed = false;
                // Inner start from qmdzhw.fqxeby; the negative inner labels again need a negative
                // XOR result.
                int innerState = qmdzhw.fqxeby(125);
                while (!passed)
                {
                    innerState ^= qmdzjx.akunde(1088);
                    switch (innerState)
                    {
                        case -142:
                            innerState = -29;
                            break;
                        case -141:
                            if ((hashValue.ToString() + qmdzjw.akundb(31929)).ToArray().Count() >= qmdzjx.akunde(6))
                            {
                                passed = true;
                            }
                            else
                            {
                                innerState = -28;
                            }
                            break;
                        case -140:
                            // After hashing, the next state comes from qmdzhf.rurdag instead of a
                            // literal.
                            hashValue = remainder.ToString(qmdzjw.akundb(31878)).GetHashCode();
                            innerState = qmdzhf.rurdag(133);
                            break;
                        case -139:
                            // Ends the chain early.
                            return;
                        default:
                            innerState = qmdzhw.fqxeby(125);
                            break;
                    }
                }
            }
            qmdzdy.vfkhri(seed, label, context);
        }
    }

    internal static class qmdzdy
    {
        /// <summary>
        /// Tenth stage, forwarding to qmdzdz.duecrh. Its outer start is the same qmdzhf.rurdag call
        /// that the previous stage's hash case uses for its next state.
        /// </summary>
        internal static void vfkhri(ulong seed, string label, qmdzia context)
        {
            int hashValue = 0;
            seed %= (ulong)qmdzjx.akunde(809);
            bool checkHash = false;
            bool scramble = false;
            bool decided = false;
            int state = qmdzhf.rurdag(133);
            while (!decided)
            {
                state ^= qmdzjx.akunde(1091);
                switch (state)
                {
                    case -138:
                        // Remainder test; on failure the next state is drawn from qmdzhu.nvhqgi.
                        if (seed % (ulong)qmdzjx.akunde(811) >= (ulong)qmdzjx.akunde(12))
                        {
                            checkHash = true;
                            decided = true;
                        }
                        else
                        {
                            state = qmdzhu.nvhqgi(122);
                        }
                        break;
                    case -137:
                        // Threshold pass-through; below it, state -29.
                        if (seed >= (ulong)qmdzjx.akunde(810))
                        {
                            decided = true;
                        }
                        else
                        {
                            state = -29;
                        }
                        break;
                    case -136:
                        // Reroute with no flag.
                        state = -19;
                        break;
                    case -135:
                        scramble = true;
                        checkHash = true;
                        decided = true;
                        break;
                    default:
                        state = qmdzhf.rurdag(133);
                        break;
                }
            }
            if (checkHash)
            {
                if (scramble)
                {
                    seed ^= (ulong)qmdzjx.akunde(812);
                }
                // Remainder for the hash; its divisor is a separate lookup from the reduction
                // above.
                ulong remainder = seed % (ulong)qmdzjx.akunde(813);
                bool passed = false;
                int innerState = qmdzjx.akunde(33);
                while (!passed)
                {
                    innerState ^= qmdzjx.akunde(1088);
                    switch (innerState)
                    {
                        case 155:
                            innerState = 10;
                            break;
                        case 156:
                            // Needs the printed hash plus suffix to reach the bound; otherwise the
                            // state becomes 15.
                            if ((hashValue.ToString() + qmdzjw.akundb(31883)).ToArray().Count() >= qmdzjx.akunde(6))
                            {
                                passed = true;
                            }
                            else
                            {
                                innerState = 15;
                            }
                            break;
                        case 157:
                            // Hash step; afterwards the state becomes 13.
                            hashValue = remainder.ToString(qmdzjw.akundb(31888)).GetHashCode();
                            innerState = 13;
                            break;
                        case 158:
                            // Early return; the chain stops.
                            return;
                        default:
                            innerState = qmdzjx.akunde(33);
                            break;
                    }
                }
            }
            qmdzdz.duecrh(seed, label, context);
        }
    }

    internal static class qmdzdz
    {
        /// <summary>
        /// Eleventh stage, forwarding to qmdzea.riccpk.
        /// </summary>
        internal static void duecrh(ulong seed, string label, qmdzia context)
        {
            int hashValue = 0;
            seed %= (ulong)qmdzjx.akunde(814);
            bool checkHash = false;
            bool scramble = false;
            bool decided = false;
            int state = qmdzjx.akunde(1);
            while (!decided)
            {
                state ^= qmdzjx.akunde(75);
                switch (state)
                {
                    case 141:
                        // Remainder test; below the bound the state becomes 31.
                        if (seed % (ulong)qmdzjx.akunde(815) >= (ulong)qmdzjx.akunde(11))
                        {
                            checkHash = true;
                            decided = true;
                        }
                        else
                        {
                            state = 31;
                        }
                        break;
                    case 142:
                        // Threshold pass-through, using the bound from its own lookup.
                        if (seed >= (ulong)qmdzjx.akunde(636))
                        {
                            decided = true;
                        }
                        else
                        {
                            state = 2;
                        }
                        break;
                    case 143:
                        // Assigning 0 makes the next pass switch on the key alone.
                        state = 0;
                        break;
                    case 144:
                        scramble = true;
                        checkHash = true;
                        decided = true;
                        break;
                    default:
                        state = qmdzjx.akunde(1);
                        break;
                }
            }
            if (checkHash)
            {
                if (scramble)
                {
                    // XOR applied only when the scramble case was chosen.
                    seed ^= (ulong)qmdzjx.akunde(816);
                }
                ulong remainder = seed % (ulong)qmdzjx.akunde(817);
                bool passed = false;
                int innerState = qmdzjc.jwotjh(93);
                while (!passed)
                {
                    innerState ^= qmdzjx.akunde(1088);
                    switch (innerState)
                    {
                        case -148:
                            innerState = -3;
                            break;
                        case -147:
                            if ((hashValue.ToString() + qmdzjw.akundb(31973)).ToArray().Count() >= qmdzjx.akunde(6))
                            {
                                passed = true;
                            }
                            else
                            {
                                innerState = -2;
                            }
                            break;
                        case -146:
                            // Hashes the remainder of the seed as it stands after any XOR.
                            hashValue = remainder.ToString(qmdzjw.akundb(31970)).GetHashCode();
                            innerState = -4;
                            break;
                        case -145:
                            // Return; qmdzea.riccpk is skipped.
                            return;
                        default:
                            innerState = qmdzjc.jwotjh(93);
                            break;
                    }
                }
            }
            qmdzea.riccpk(seed, label, context);
        }
    }

    internal static class qmdzea
    {
        /// <summary>
        /// Twelfth stage, forwarding to qmdzeb.wfemcf. It uses the same outer key lookup as
        /// qmdzdz.duecrh but starts from qmdzhw.fqxeby.
        /// </summary>
        internal static void riccpk(ulong seed, string label, qmdzia context)
        {
            int hashValue = 0;
            seed %= (ulong)qmdzjx.akunde(818);
            bool checkHash = false;
            bool scramble = false;
            bool decided = false;
            int state = qmdzhw.fqxeby(117);
            while (!decided)
            {
                state ^= qmdzjx.akunde(75);
                switch (state)
                {
                    case -146:
                        state = -31;
                        break;
                    case -145:
                        // Threshold pass-through; below it, state -1.
                        if (seed >= (ulong)qmdzjx.akunde(819))
                        {
                            decided = true;
                        }
                        else
                        {
                            state = -1;
                        }
                        break;
                    case -144:
                        // Remainder test; success selects hashing without a scramble.
                        if (seed % (ulong)qmdzjx.akunde(820) >= (ulong)qmdzjx.akunde(4))
                        {
                            checkHash = true;
                            decided = true;
                        }
                        else
                        {
                            state = -2;
                        }
                        break;
                    case -143:
                        scramble = true;
                        checkHash = true;
                        decided = true;
                        break;
                    default:
                        state = qmdzhw.fqxeby(117);
                        break;
                }
            }
            if (checkHash)
            {
                if (scramble)
                {
                    seed ^= (ulong)qmdzjx.akunde(821);
                }
                // Divisor for the hash input.
                ulong remainder = seed % (ulong)qmdzjx.akunde(822);
                bool passed = false;
                int innerState = qmdzjx.akunde(7);
                while (!passed)
                {
                    innerState ^= qmdzjx.akunde(1092);
                    switch (innerState)
                    {
                        case 145:
                            innerState = 6;
                            break;
                        case 146:
                            // Passes on a long enough string; otherwise the next pass switches on
                            // 3 XOR key.
                            if ((hashValue.ToString() + qmdzjw.akundb(31988)).ToArray().Count() >= qmdzjx.akunde(6))
                            {
                                passed = true;
                            }
                            else
                            {
                                innerState = 3;
                            }
                            break;
                        case 147:
                            hashValue = remainder.ToString(qmdzjw.akundb(31997)).GetHashCode();
                            innerState = 5;
                            break;
                        case 148:
                            // Return; the chain ends here.
                            return;
                        default:
                            innerState = qmdzjx.akunde(7);
                            break;
                    }
                }
            }
            qmdzeb.wfemcf(seed, label, context);
        }
    }

    internal static class qmdzeb
    {
        /// <summary>
        /// Thirteenth stage, forwarding to qmdzec.gkisao.
        /// </summary>
        internal static void wfemcf(ulong seed, string label, qmdzia context)
        {
            int hashValue = 0;
            seed %= (ulong)qmdzjx.akunde(823);
            bool checkHash = false;
            bool scramble = false;
            bool decided = false;
            int state = qmdzhw.fqxeby(139);
            while (!decided)
            {
                state ^= qmdzjx.akunde(1095);
                switch (state)
                {
                    case -146:
                        state = -11;
                        break;
                    case -145:
                        // Remainder test labelled before the threshold test; on failure the state
                        // becomes -22.
                        if (seed % (ulong)qmdzjx.akunde(825) >= (ulong)qmdzjx.akunde(27))
                        {
                            checkHash = true;
                            decided = true;
                        }
                        else
                        {
                            state = -22;
                        }
                        break;
                    case -144:
                        if (seed >= (ulong)qmdzjx.akunde(824))
                        {
                            decided = true;
                        }
                        else
                        {
                            // Below the threshold, the next state comes from qmdzjc.jwotjh.
                            state = qmdzjc.jwotjh(102);
                        }
                        break;
                    case -143:
                        scramble = true;
                        checkHash = true;
                        decided = true;
                        break;
                    default:
                        state = qmdzhw.fqxeby(139);
                        break;
                }
            }
            if (checkHash)
            {
                if (scramble)
                {
                    seed ^= (ulong)qmdzjx.akunde(826);
                }
                ulong remainder = seed % (ulong)qmdzjx.akunde(827);
                bool passed = false;
                int innerState = qmdzjx.akunde(48);
                while (!passed)
                {
                    innerState ^= qmdzjx.akunde(769);
                    switch (innerState)
                    {
                        case 144:
                            // Hash step; the state becomes 24.
                            hashValue = remainder.ToString(qmdzjw.akundb(31943)).GetHashCode();
                            innerState = 24;
                            break;
                        case 145:
                            innerState = 27;
                            break;
                        case 146:
                            // The length bound is the same lookup used by the length check in the
                            // other stages.
                            if ((hashValue.ToString() + qmdzjw.akundb(31937)).ToArray().Count() >= qmdzjx.akunde(6))
                            {
                                passed = true;
                            }
                            else
                            {
                                innerState = 25;
                            }
                            break;
                        case 147:
                            // Return without forwarding.
                            return;
                        default:
                            innerState = qmdzjx.akunde(48);
                            break;
                    }
                }
            }
            qmdzec.gkisao(seed, label, context);
        }
    }

    internal static class qmdzec
    {
        /// <summary>
        /// Fourteenth stage, forwarding to qmdzed.vhtahp.
        /// </summary>
        internal static void gkisao(ulong seed, string label, qmdzia context)
        {
            int hashValue = 0;
            seed %= (ulong)qmdzjx.akunde(828);
            bool checkHash = false;
            bool scramble = false;
            bool decided = false;
            // Start state from qmdzhf.rurdag; the default arm reloads it on an unmatched value.
            int state = qmdzhf.rurdag(143);
            while (!decided)
            {
                state ^= qmdzjx.akunde(645);
                switch (state)
                {
                    case -138:
                        if (seed % (ulong)qmdzjx.akunde(830) >= (ulong)qmdzjx.akunde(27))
                        {
                            checkHash = true;
                            decided = true;
                        }
                        else
                        {
                            // On failure the state comes from qmdzhf.rurdag with a different
                            // argument than the start.
                            state = qmdzhf.rurdag(145);
                        }
                        break;
                    case -137:
                        state = -31;
                        break;
                    case -136:
                        if (seed >= (ulong)qmdzjx.akunde(829))
                        {
                            decided = true;
                        }
                        else
                        {
                            state = -32;
                        }
                        break;
                    case -135:
                        scramble = true;
                        checkHash = true;
                        decided = true;
                        break;
                    default:
                        state = qmdzhf.rurdag(143);
                        break;
                }
            }
            if (checkHash)
            {
                if (scramble)
                {
                    // Scramble constant applied once to the reduced seed.
                    seed ^= (ulong)qmdzjx.akunde(380);
                }
                ulong remainder = seed % (ulong)qmdzjx.akunde(831);
                bool passed = false;
                int innerState = qmdzhw.fqxeby(121);
                while (!passed)
                {
                    innerState ^= qmdzjx.akunde(1091);
                    switch (innerState)
                    {
                        case -141:
                            hashValue = remainder.ToString(qmdzjw.akundb(31953)).GetHashCode();
                            // After hashing, the next state is taken from qmdzhw.fqxeby.
                            innerState = qmdzhw.fqxeby(117);
                            break;
                        case -140:
                            innerState = -31;
                            break;
                        case -139:
                            if ((hashValue.ToString() + qmdzjw.akundb(31955)).ToArray().Count() >= qmdzjx.akunde(6))
                            {
                                passed = true;
                            }
                            else
                            {
                                innerState = -29;
                            }
                            break;
                        case -138:
                            // Return; qmdzed.vhtahp is skipped.
                            return;
                        default:
                            innerState = qmdzhw.fqxeby(121);
                            break;
                    }
                }
            }
            qmdzed.vhtahp(seed, label, context);
        }
    }

    internal static class qmdzed
    {
        /// <summary>
        /// Fifteenth stage, the last in this chain; it forwards to qmdzee.rsjopj unless the inner
        /// loop returns.
        /// </summary>
        internal static void vhtahp(ulong seed, string label, qmdzia context)
        {
            int hashValue = 0;
            // Final reduction before the outer tests.
            seed %= (ulong)qmdzjx.akunde(832);
            bool checkHash = false;
            bool scramble = false;
            bool decided = false;
            int state = qmdzjc.jwotjh(90);
            while (!decided)
            {
                state ^= qmdzjx.akunde(986);
                switch (state)
                {
                    case -152:
                        state = -4;
                        break;
                    case -151:
                        // Remainder test; below the bound the state becomes -1.
                        if (seed % (ulong)qmdzjx.akunde(834) >= (ulong)qmdzjx.akunde(33))
                        {
                            checkHash = true;
                            decided = true;
                        }
                        else
                        {
                            state = -1;
                        }
                        break;
                    case -150:
                        if (seed >= (ulong)qmdzjx.akunde(833))
                        {
                            decided = true;
                        }
                        else
                        {
                            state = -3;
                        }
                        break;
                    case -149:
                        scramble = true;
                        checkHash = true;
                        decided = true;
                        break;
                    default:
                        state = qmdzjc.jwotjh(90);
                        break;
                }
            }
            if (checkHash)
            {
                if (scramble)
                {
                    seed ^= (ulong)qmdzjx.akunde(835);
                }
                // Divisor for the last hash input in the chain.
                ulong remainder = seed % (ulong)qmdzjx.akunde(732);
                bool passed = false;
                int innerState = qmdzjx.akunde(12);
                while (!passed)
                {
                    innerState ^= qmdzjx.akunde(572);
                    switch (innerState)
                    {
                        case 147:
                            hashValue = remainder.ToString(qmdzjw.akundb(31779)).GetHashCode();
                            // Hashes the remainder, then takes the next state from a lookup.
                            innerState = qmdzjx.akunde(31);
                            break;
                        case 148:
                            innerState = 14;
                            break;
                        case 149:
                            // A long enough string lets the loop finish and forward; otherwise the
                            // state becomes 12.
                            if ((hashValue.ToString() + qmdzjw.akundb(31789)).ToArray().Count() >= qmdzjx.akunde(6))
                            {
                                passed = true;
                            }
                            else
                            {
                                innerState = 12;
                            }
                            break;
                        case 150:
                            // Return; qmdzee.rsjopj is not called.
                            return;
                        default:
                            innerState = qmdzjx.akunde(12);
                            break;
                    }
                }
            }
            // Hands the seed, possibly XORed here, together with the unchanged label and context,
            // to qmdzee.rsjopj.
            qmdzee.rsjopj(seed, label, context);
        }
    }

}
