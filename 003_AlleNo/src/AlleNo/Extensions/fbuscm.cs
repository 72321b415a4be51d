/*
 * Chains thirteen Evaluate methods, CheckStep01 through CheckStep13, that take a seed, a text, a
 * fbusic callback and an out result. Each step reduces the seed modulo a value from fbusjz.bbmefm
 * and then runs two loops driven by a switch, whose state is changed by XOR with further
 * fbusjz.bbmefm values. Depending on comparisons of the seed and of a hash length, a step either
 * passes its reduced seed, the text and the callback to the next step and returns that answer, or
 * returns fbusjz.bbmefm(0) != 0 itself. CheckStep13 passes to fbuscz.yykhsx instead. No step reads
 * text or callback, and no step keeps state between calls.
 */
using System;
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class CheckStep01
    {
        /// <summary>
        /// Gets its answer in one of two ways: by delegating to CheckStep02.Evaluate with the
        /// reduced seed, or by returning fbusjz.bbmefm(0) != 0 from the second loop. Every return
        /// path in this method is one of those two.
        /// </summary>
        internal static bool Evaluate(ulong seed, string text, fbusic callback, out string result)
        {
            // Only the second loop writes this value. The length check reads whatever the last
            // write left here, or 0 if the hashing case has not run yet.
            int hash_code = 0;
            // Because result is an out parameter, it must be assigned before any return. Setting
            // it to null first means that a return through the final case before the formatting
            // case hands the caller null.
            result = null;
            // The later comparisons and hand-offs all see this reduced seed. If fbusjz.bbmefm(654)
            // returns 0, this modulo throws DivideByZeroException. A negative value cast to ulong
            // becomes a very large divisor in an unchecked context.
            seed %= (ulong)fbusjz.bbmefm(654);

            // The starting state is not itself a case label. It is XORed with fbusjz.bbmefm(571)
            // before the first switch, and the default case restores this same start.
            int state = fbusjg.aneguo(87);
            // This loop ends only through the break after the switch, reached from a case that
            // uses break, or through a return that delegates to CheckStep02.
            while (true)
            {
                // Every pass XORs the stored state with the mask, so a constant assigned in a case
                // is the value before the next XOR, not the next label. For instance, if the mask
                // were 5, assigning -6 would lead to case -1, because -6 ^ 5 = -1.
                state ^= fbusjz.bbmefm(571);
                switch (state)
                {
                    // Breaks out of the switch, and so out of the loop, with seed unchanged when
                    // the remainder reaches the bound. Otherwise it changes the state and loops
                    // again.
                    case -112:
                        if (seed % (ulong)fbusjz.bbmefm(656) >= (ulong)fbusjz.bbmefm(5))
                        {
                            // This break leaves only the switch. The break after the switch then
                            // leaves the while loop.
                            break;
                        }
                        state = fbusht.brbipx(79);
                        continue;

                    // A pure redirect. It does nothing except choose the next state.
                    case -111:
                        state = -6;
                        continue;

                    // A seed that is still at or above this bound after the reduction skips the
                    // rest of this step.
                    case -110:
                        if (seed >= (ulong)fbusjz.bbmefm(655))
                        {
                            // The hand-off passes the already reduced seed, so CheckStep02 applies
                            // its own modulo to a value already below fbusjz.bbmefm(654).
                            return CheckStep02.Evaluate(seed, text, callback, out result);
                        }
                        state = -5;
                        continue;

                    // XORs the seed before leaving the loop, so mod below is computed from the
                    // changed seed on this path.
                    case -109:
                        seed ^= (ulong)fbusjz.bbmefm(657);
                        break;

                    // Any state with no matching label restarts the sequence from the initial
                    // value. The loop therefore keeps cycling until a case breaks or returns.
                    default:
                        state = fbusjg.aneguo(87);
                        continue;
                }
                // Reached only when a case used break rather than continue or return.
                break;
            }

            // Uses the seed as it stands after the first loop: XORed on one path, unchanged on the
            // other.
            ulong mod = seed % (ulong)fbusjz.bbmefm(658);

            // The second loop follows the same XOR scheme with a different start and mask. Its
            // only exits are the two returns.
            state = fbusjg.aneguo(81);
            while (true)
            {
                state ^= fbusjz.bbmefm(555);
                switch (state)
                {
                    case -117:
                        // Formats the reduced seed with a format string from fbusjy.bbmefj(31724).
                        // The text stored in result is what the caller receives if the final case
                        // returns later.
                        result = String.Format(fbusjy.bbmefj(31724), seed);
                        state = -3;
                        continue;

                    case -116:
                        // Reading result.Length needs result to have been formatted earlier in
                        // this loop. While result is still null, this call throws
                        // NullReferenceException.
                        result.Substring(fbusjz.bbmefm(0), (result.Length - fbusjz.bbmefm(1)));
                        state = -31;
                        continue;

                    case -115:
                        // Hashes the formatted remainder. On .NET Core and later, string hash
                        // codes are randomized per process, so this value, and its digit count
                        // below, can differ between runs.
                        hash_code = mod.ToString(fbusjy.bbmefj(31645)).GetHashCode();
                        state = -1;
                        continue;

                    case -114:
                        // Counts the characters of the hash's decimal text plus a suffix. A
                        // negative hash adds its minus sign, so -42 contributes three characters
                        // before the suffix. If hashing has not run, the text of 0 is used.
                        if (string.Concat(hash_code.ToString(), fbusjy.bbmefj(31633)).ToArray().Count() >= fbusjz.bbmefm(6))
                        {
                            // Delegation replaces any formatted result: CheckStep02 resets result
                            // to null first.
                            return CheckStep02.Evaluate(seed, text, callback, out result);
                        }
                        state = -6;
                        continue;

                    case -113:
                        // The next state comes from IronXL.RangeRow.jjcrjz(67). It is XORed with
                        // the mask on the next pass like any other assignment.
                        state = IronXL.RangeRow.jjcrjz(67);
                        continue;

                    case -112:
                        // This is the one return in this step that does not call CheckStep02.
                        // result keeps whatever the formatting case last stored, or null.
                        return (fbusjz.bbmefm(0) != 0);

                    default:
                        // Unknown states restart from the loop's initial value.
                        state = fbusjg.aneguo(81);
                        continue;
                }
            }
        }
    }
    internal static class CheckStep02
    {
        /// <summary>
        /// Built like CheckStep01. It gets its answer either from CheckStep03.Evaluate or by
        /// returning fbusjz.bbmefm(0) != 0.
        /// </summary>
        internal static bool Evaluate(ulong seed, string text, fbusic callback, out string result)
        {
            int hash_code = 0;
            result = null;
            // Reducing by fbusjz.bbmefm(659) bounds the seed for this step. A zero divisor throws
            // DivideByZeroException.
            seed %= (ulong)fbusjz.bbmefm(659);

            // The starting state comes from fbusjz.bbmefm(0) and is XORed with fbusjz.bbmefm(1018)
            // before the first switch.
            int state = fbusjz.bbmefm(0);
            while (true)
            {
                state ^= fbusjz.bbmefm(1018);
                switch (state)
                {
                    case 116:
                        state = fbusjz.bbmefm(1);
                        continue;

                    case 117:
                        // A reduced seed at or above fbusjz.bbmefm(660) goes straight to
                        // CheckStep03 without reaching the hashing loop.
                        if (seed >= (ulong)fbusjz.bbmefm(660))
                        {
                            return CheckStep03.Evaluate(seed, text, callback, out result);
                        }
                        state = 3;
                        continue;

                    case 118:
                        // The remainder test decides between leaving the loop with seed unchanged
                        // and taking another state. The XOR case below is the other way out.
                        if (seed % (ulong)fbusjz.bbmefm(661) >= (ulong)fbusjz.bbmefm(40))
                        {
                            break;
                        }
                        state = 2;
                        continue;

                    case 119:
                        // XOR with fbusjz.bbmefm(662) changes the seed that both mod and any later
                        // hand-off see.
                        seed ^= (ulong)fbusjz.bbmefm(662);
                        break;

                    default:
                        state = fbusjz.bbmefm(0);
                        continue;
                }
                break;
            }

            // This is the value that the hashing case formats.
            ulong mod = seed % (ulong)fbusjz.bbmefm(663);

            state = fbusjz.bbmefm(478);
            while (true)
            {
                state ^= fbusjz.bbmefm(23);
                switch (state)
                {
                    case 111:
                        // Throws NullReferenceException if reached while result is still null,
                        // that is, before the formatting case has run in this loop.
                        result.Substring(fbusjz.bbmefm(0), (result.Length - fbusjz.bbmefm(1)));
                        state = 24;
                        continue;

                    case 112:
                        result = String.Format(fbusjy.bbmefj(31664), seed);
                        state = 3;
                        continue;

                    case 113:
                        // Hashing the formatted remainder ties the length check below to the value
                        // of mod.
                        hash_code = mod.ToString(fbusjy.bbmefj(31320)).GetHashCode();
                        state = fbusjz.bbmefm(484);
                        continue;

                    case 114:
                        // A negative hash_code counts its minus sign, so the same magnitude can
                        // pass or fail depending on sign.
                        if (string.Concat(hash_code.ToString(), fbusjy.bbmefj(31309)).ToArray().Count() >= fbusjz.bbmefm(6))
                        {
                            return CheckStep03.Evaluate(seed, text, callback, out result);
                        }
                        state = 28;
                        continue;

                    case 115:
                        state = 31;
                        continue;

                    case 116:
                        // The only exit of this step that does not call CheckStep03.
                        return (fbusjz.bbmefm(0) != 0);

                    default:
                        state = fbusjz.bbmefm(478);
                        continue;
                }
            }
        }
    }
    internal static class CheckStep03
    {
        /// <summary>
        /// Uses the same two-loop layout. It delegates to CheckStep04.Evaluate or returns
        /// fbusjz.bbmefm(0) != 0.
        /// </summary>
        internal static bool Evaluate(ulong seed, string text, fbusic callback, out string result)
        {
            int hash_code = 0;
            result = null;
            // Every comparison below sees the seed reduced by fbusjz.bbmefm(664).
            seed %= (ulong)fbusjz.bbmefm(664);

            // The start comes from fbusht.brbipx(70), and the mask is fbusjz.bbmefm(26).
            int state = fbusht.brbipx(70);
            while (true)
            {
                state ^= fbusjz.bbmefm(26);
                switch (state)
                {
                    case -118:
                        state = -2;
                        continue;

                    case -117:
                        // Early hand-off for a reduced seed at or above fbusjz.bbmefm(665).
                        if (seed >= (ulong)fbusjz.bbmefm(665))
                        {
                            return CheckStep04.Evaluate(seed, text, callback, out result);
                        }
                        state = -8;
                        continue;

                    case -116:
                        // Breaking here leaves the seed unchanged for the mod below.
                        if (seed % (ulong)fbusjz.bbmefm(666) >= (ulong)fbusjz.bbmefm(4))
                        {
                            break;
                        }
                        state = fbusjg.aneguo(87);
                        continue;

                    case -115:
                        // On this path the seed is XORed before mod is taken and before any later
                        // call to CheckStep04.
                        seed ^= (ulong)fbusjz.bbmefm(667);
                        break;

                    default:
                        state = fbusht.brbipx(70);
                        continue;
                }
                break;
            }

            ulong mod = seed % (ulong)fbusjz.bbmefm(668);

            // The second loop starts from fbusip.jkfxen(114) and is masked by fbusjz.bbmefm(987).
            state = fbusip.jkfxen(114);
            while (true)
            {
                state ^= fbusjz.bbmefm(987);
                switch (state)
                {
                    case -108:
                        result = String.Format(fbusjy.bbmefj(31330), seed);
                        state = -24;
                        continue;

                    case -107:
                        state = -27;
                        continue;

                    case -106:
                        // Hash codes of strings may differ between processes, so whether the check
                        // below delegates can change from run to run.
                        hash_code = mod.ToString(fbusjy.bbmefj(31250)).GetHashCode();
                        state = -25;
                        continue;

                    case -105:
                        // Counts characters of the hash text and suffix against fbusjz.bbmefm(6).
                        // Passing delegates to CheckStep04.
                        if (string.Concat(hash_code.ToString(), fbusjy.bbmefj(31248)).ToArray().Count() >= fbusjz.bbmefm(6))
                        {
                            return CheckStep04.Evaluate(seed, text, callback, out result);
                        }
                        state = -28;
                        continue;

                    case -104:
                        // Needs result to be non-null, or NullReferenceException is thrown.
                        result.Substring(fbusjz.bbmefm(0), (result.Length - fbusjz.bbmefm(1)));
                        state = -23;
                        continue;

                    case -103:
                        // This step's only return that does not call CheckStep04.
                        return (fbusjz.bbmefm(0) != 0);

                    default:
                        state = fbusip.jkfxen(114);
                        continue;
                }
            }
        }
    }
    internal static class CheckStep04
    {
        /// <summary>
        /// Delegates to CheckStep05.Evaluate or returns fbusjz.bbmefm(0) != 0, in the same two-loop
        /// form.
        /// </summary>
        internal static bool Evaluate(ulong seed, string text, fbusic callback, out string result)
        {
            int hash_code = 0;
            result = null;
            // The reduction by fbusjz.bbmefm(669) precedes every test. A zero divisor throws.
            seed %= (ulong)fbusjz.bbmefm(669);

            int state = fbusjz.bbmefm(1059);
            while (true)
            {
                state ^= fbusjz.bbmefm(580);
                switch (state)
                {
                    case 108:
                        state = 30;
                        continue;

                    case 109:
                        if (seed % (ulong)fbusjz.bbmefm(671) >= (ulong)fbusjz.bbmefm(5))
                        {
                            break;
                        }
                        state = 29;
                        continue;

                    case 110:
                        // A reduced seed at or above fbusjz.bbmefm(670) leaves this step at once
                        // for CheckStep05.
                        if (seed >= (ulong)fbusjz.bbmefm(670))
                        {
                            return CheckStep05.Evaluate(seed, text, callback, out result);
                        }
                        state = 31;
                        continue;

                    case 111:
                        // XORs the seed with fbusjz.bbmefm(672) and ends the first loop.
                        seed ^= (ulong)fbusjz.bbmefm(672);
                        break;

                    default:
                        state = fbusjz.bbmefm(1059);
                        continue;
                }
                break;
            }

            // mod depends on which way the first loop ended.
            ulong mod = seed % (ulong)fbusjz.bbmefm(673);

            state = fbusjz.bbmefm(478);
            while (true)
            {
                state ^= fbusjz.bbmefm(25);
                switch (state)
                {
                    case 111:
                        // Valid only after the formatting case has given result a value. While
                        // result is null it throws NullReferenceException.
                        result.Substring(fbusjz.bbmefm(0), (result.Length - fbusjz.bbmefm(1)));
                        state = 27;
                        continue;

                    case 112:
                        state = 31;
                        continue;

                    case 113:
                        // Stores the seed formatted with the string from fbusjy.bbmefj(31281) as
                        // the candidate result.
                        result = String.Format(fbusjy.bbmefj(31281), seed);
                        state = 0;
                        continue;

                    case 114:
                        hash_code = mod.ToString(fbusjy.bbmefj(31270)).GetHashCode();
                        state = 28;
                        continue;

                    case 115:
                        // The count includes a minus sign for negative hashes and every suffix
                        // character.
                        if (string.Concat(hash_code.ToString(), fbusjy.bbmefj(31268)).ToArray().Count() >= fbusjz.bbmefm(6))
                        {
                            return CheckStep05.Evaluate(seed, text, callback, out result);
                        }
                        state = fbusjz.bbmefm(484);
                        continue;

                    case 116:
                        // Returns without delegating. result is null or the formatted seed,
                        // depending on whether the formatting case ran.
                        return (fbusjz.bbmefm(0) != 0);

                    default:
                        state = fbusjz.bbmefm(478);
                        continue;
                }
            }
        }
    }
    internal static class CheckStep05
    {
        /// <summary>
        /// Same scheme. The next step is CheckStep06.Evaluate, and the alternative is
        /// fbusjz.bbmefm(0) != 0.
        /// </summary>
        internal static bool Evaluate(ulong seed, string text, fbusic callback, out string result)
        {
            int hash_code = 0;
            result = null;
            // Seed reduced by fbusjz.bbmefm(674). Zero would throw DivideByZeroException.
            seed %= (ulong)fbusjz.bbmefm(674);

            int state = fbusjg.aneguo(81);
            while (true)
            {
                state ^= fbusjz.bbmefm(580);
                switch (state)
                {
                    case -115:
                        state = -1;
                        continue;

                    case -114:
                        // Early hand-off for a large reduced seed.
                        if (seed >= (ulong)fbusjz.bbmefm(675))
                        {
                            return CheckStep06.Evaluate(seed, text, callback, out result);
                        }
                        // The next state is taken from IronXL.RangeRow.jjcrjz(61) before the next
                        // XOR.
                        state = IronXL.RangeRow.jjcrjz(61);
                        continue;

                    case -113:
                        if (seed % (ulong)fbusjz.bbmefm(676) >= (ulong)fbusjz.bbmefm(7))
                        {
                            break;
                        }
                        state = -30;
                        continue;

                    case -112:
                        // Changes the seed used by mod and by a later hand-off.
                        seed ^= (ulong)fbusjz.bbmefm(677);
                        break;

                    default:
                        state = fbusjg.aneguo(81);
                        continue;
                }
                break;
            }

            ulong mod = seed % (ulong)fbusjz.bbmefm(678);

            state = fbusht.brbipx(82);
            while (true)
            {
                state ^= fbusjz.bbmefm(26);
                switch (state)
                {
                    case -108:
                        // Hashes the remainder formatted with the string from
                        // fbusjy.bbmefj(31429).
                        hash_code = mod.ToString(fbusjy.bbmefj(31429)).GetHashCode();
                        state = -29;
                        continue;

                    case -107:
                        // Throws NullReferenceException if result has not yet been formatted.
                        result.Substring(fbusjz.bbmefm(0), (result.Length - fbusjz.bbmefm(1)));
                        state = -19;
                        continue;

                    case -106:
                        state = -30;
                        continue;

                    case -105:
                        // A hash text of enough characters sends the reduced seed to CheckStep06.
                        if (string.Concat(hash_code.ToString(), fbusjy.bbmefj(31483)).ToArray().Count() >= fbusjz.bbmefm(6))
                        {
                            return CheckStep06.Evaluate(seed, text, callback, out result);
                        }
                        state = -20;
                        continue;

                    case -104:
                        result = String.Format(fbusjy.bbmefj(31474), seed);
                        state = -31;
                        continue;

                    case -103:
                        // The non-delegating exit of this step.
                        return (fbusjz.bbmefm(0) != 0);

                    default:
                        state = fbusht.brbipx(82);
                        continue;
                }
            }
        }
    }
    internal static class CheckStep06
    {
        /// <summary>
        /// Delegates to CheckStep07.Evaluate or returns fbusjz.bbmefm(0) != 0.
        /// </summary>
        internal static bool Evaluate(ulong seed, string text, fbusic callback, out string result)
        {
            int hash_code = 0;
            result = null;
            // The reduction by fbusjz.bbmefm(679) bounds the seed seen by the rest of the step.
            seed %= (ulong)fbusjz.bbmefm(679);

            int state = fbusjg.aneguo(85);
            while (true)
            {
                state ^= fbusjz.bbmefm(24);
                switch (state)
                {
                    case -113:
                        state = -4;
                        continue;

                    case -112:
                        // A reduced seed at or above fbusjz.bbmefm(680) goes straight to
                        // CheckStep07.
                        if (seed >= (ulong)fbusjz.bbmefm(680))
                        {
                            return CheckStep07.Evaluate(seed, text, callback, out result);
                        }
                        state = -30;
                        continue;

                    case -111:
                        if (seed % (ulong)fbusjz.bbmefm(681) >= (ulong)fbusjz.bbmefm(4))
                        {
                            break;
                        }
                        state = -31;
                        continue;

                    case -110:
                        // The XOR here uses fbusjz.bbmefm(593), then leaves the loop.
                        seed ^= (ulong)fbusjz.bbmefm(593);
                        break;

                    default:
                        state = fbusjg.aneguo(85);
                        continue;
                }
                break;
            }

            ulong mod = seed % (ulong)fbusjz.bbmefm(682);

            // The second loop starts at fbusjz.bbmefm(39) and is XORed with fbusjz.bbmefm(580) on
            // each pass.
            state = fbusjz.bbmefm(39);
            while (true)
            {
                state ^= fbusjz.bbmefm(580);
                switch (state)
                {
                    case 118:
                        state = 4;
                        continue;

                    case 119:
                        // Requires result to be set; a null result throws NullReferenceException.
                        result.Substring(fbusjz.bbmefm(0), (result.Length - fbusjz.bbmefm(1)));
                        state = 9;
                        continue;

                    case 120:
                        // Counts the hash text plus suffix against fbusjz.bbmefm(6).
                        if (string.Concat(hash_code.ToString(), fbusjy.bbmefj(31649)).ToArray().Count() >= fbusjz.bbmefm(6))
                        {
                            return CheckStep07.Evaluate(seed, text, callback, out result);
                        }
                        state = 8;
                        continue;

                    case 121:
                        hash_code = mod.ToString(fbusjy.bbmefj(31326)).GetHashCode();
                        state = 10;
                        continue;

                    case 122:
                        result = String.Format(fbusjy.bbmefj(31324), seed);
                        state = 5;
                        continue;

                    case 123:
                        // Returns here only if no delegation took place.
                        return (fbusjz.bbmefm(0) != 0);

                    default:
                        state = fbusjz.bbmefm(39);
                        continue;
                }
            }
        }
    }
    internal static class CheckStep07
    {
        /// <summary>
        /// Delegates to CheckStep08.Evaluate or returns fbusjz.bbmefm(0) != 0.
        /// </summary>
        internal static bool Evaluate(ulong seed, string text, fbusic callback, out string result)
        {
            int hash_code = 0;
            result = null;
            // Reduces by fbusjz.bbmefm(683) before any comparison.
            seed %= (ulong)fbusjz.bbmefm(683);

            // The start comes from fbusiz.ppdfcp.qfdkqn(91), and the default case restores it.
            int state = fbusiz.ppdfcp.qfdkqn(91);
            while (true)
            {
                state ^= fbusjz.bbmefm(23);
                switch (state)
                {
                    case -116:
                        // Breaking here ends the loop with the seed unchanged.
                        if (seed % (ulong)fbusjz.bbmefm(685) >= (ulong)fbusjz.bbmefm(49))
                        {
                            break;
                        }
                        state = -29;
                        continue;

                    case -115:
                        state = fbusht.brbipx(86);
                        continue;

                    case -114:
                        // Early hand-off to CheckStep08 for a reduced seed at or above
                        // fbusjz.bbmefm(684).
                        if (seed >= (ulong)fbusjz.bbmefm(684))
                        {
                            return CheckStep08.Evaluate(seed, text, callback, out result);
                        }
                        state = -32;
                        continue;

                    case -113:
                        seed ^= (ulong)fbusjz.bbmefm(686);
                        break;

                    default:
                        state = fbusiz.ppdfcp.qfdkqn(91);
                        continue;
                }
                break;
            }

            // Taken after the first loop, so it reflects any XOR applied there.
            ulong mod = seed % (ulong)fbusjz.bbmefm(687);

            state = fbusjz.bbmefm(1031);
            while (true)
            {
                state ^= fbusjz.bbmefm(23);
                switch (state)
                {
                    case 116:
                        // The hash text's length, including sign and suffix, decides delegation.
                        if (string.Concat(hash_code.ToString(), fbusjy.bbmefj(31300)).ToArray().Count() >= fbusjz.bbmefm(6))
                        {
                            return CheckStep08.Evaluate(seed, text, callback, out result);
                        }
                        state = 27;
                        continue;

                    case 117:
                        hash_code = mod.ToString(fbusjy.bbmefj(31359)).GetHashCode();
                        state = 24;
                        continue;

                    case 118:
                        // Throws NullReferenceException while result is null.
                        result.Substring(fbusjz.bbmefm(0), (result.Length - fbusjz.bbmefm(1)));
                        state = 21;
                        continue;

                    case 119:
                        result = String.Format(fbusjy.bbmefj(31357), seed);
                        state = 26;
                        continue;

                    case 120:
                        state = fbusjz.bbmefm(36);
                        continue;

                    case 121:
                        // The only return that keeps this step's own result.
                        return (fbusjz.bbmefm(0) != 0);

                    default:
                        state = fbusjz.bbmefm(1031);
                        continue;
                }
            }
        }
    }
    internal static class CheckStep08
    {
        /// <summary>
        /// Delegates to CheckStep09.Evaluate or returns fbusjz.bbmefm(0) != 0.
        /// </summary>
        internal static bool Evaluate(ulong seed, string text, fbusic callback, out string result)
        {
            int hash_code = 0;
            result = null;
            // Seed reduced by fbusjz.bbmefm(688).
            seed %= (ulong)fbusjz.bbmefm(688);

            int state = fbusjz.bbmefm(1059);
            while (true)
            {
                state ^= fbusjz.bbmefm(24);
                switch (state)
                {
                    case 110:
                        state = 29;
                        continue;

                    case 111:
                        // A large reduced seed is passed straight to CheckStep09.
                        if (seed >= (ulong)fbusjz.bbmefm(689))
                        {
                            return CheckStep09.Evaluate(seed, text, callback, out result);
                        }
                        state = 3;
                        continue;

                    case 112:
                        // The modulus here, fbusjz.bbmefm(673), is the same value that CheckStep04
                        // uses for its own mod.
                        if (seed % (ulong)fbusjz.bbmefm(673) >= (ulong)fbusjz.bbmefm(6))
                        {
                            break;
                        }
                        state = 2;
                        continue;

                    case 113:
                        seed ^= (ulong)fbusjz.bbmefm(690);
                        break;

                    default:
                        state = fbusjz.bbmefm(1059);
                        continue;
                }
                break;
            }

            // mod uses fbusjz.bbmefm(473), so its range is below that value when the value is
            // positive.
            ulong mod = seed % (ulong)fbusjz.bbmefm(473);

            state = fbusjz.bbmefm(1031);
            while (true)
            {
                state ^= fbusjz.bbmefm(23);
                switch (state)
                {
                    case 117:
                        hash_code = mod.ToString(fbusjy.bbmefj(31243)).GetHashCode();
                        state = 20;
                        continue;

                    case 118:
                        result = String.Format(fbusjy.bbmefj(31241), seed);
                        state = 21;
                        continue;

                    case 119:
                        state = 27;
                        continue;

                    case 120:
                        // Delegates when the character count reaches fbusjz.bbmefm(6).
                        if (string.Concat(hash_code.ToString(), fbusjy.bbmefj(31294)).ToArray().Count() >= fbusjz.bbmefm(6))
                        {
                            return CheckStep09.Evaluate(seed, text, callback, out result);
                        }
                        state = 26;
                        continue;

                    case 121:
                        // Reading Length throws NullReferenceException if result is still null.
                        result.Substring(fbusjz.bbmefm(0), (result.Length - fbusjz.bbmefm(1)));
                        state = 22;
                        continue;

                    case 122:
                        // The non-delegating exit.
                        return (fbusjz.bbmefm(0) != 0);

                    default:
                        state = fbusjz.bbmefm(1031);
                        continue;
                }
            }
        }
    }
    internal static class CheckStep09
    {
        /// <summary>
        /// Delegates to CheckStep10.Evaluate or returns fbusjz.bbmefm(0) != 0.
        /// </summary>
        internal static bool Evaluate(ulong seed, string text, fbusic callback, out string result)
        {
            int hash_code = 0;
            result = null;
            // The reduction by fbusjz.bbmefm(691) bounds the seed for every test below.
            seed %= (ulong)fbusjz.bbmefm(691);

            int state = IronXL.RangeRow.jjcrjz(67);
            while (true)
            {
                state ^= fbusjz.bbmefm(25);
                switch (state)
                {
                    case -112:
                        if (seed % (ulong)fbusjz.bbmefm(693) >= (ulong)fbusjz.bbmefm(4))
                        {
                            break;
                        }
                        state = -4;
                        continue;

                    case -111:
                        // Early hand-off for a reduced seed at or above fbusjz.bbmefm(692).
                        if (seed >= (ulong)fbusjz.bbmefm(692))
                        {
                            return CheckStep10.Evaluate(seed, text, callback, out result);
                        }
                        state = fbusht.brbipx(70);
                        continue;

                    case -110:
                        state = -3;
                        continue;

                    case -109:
                        // XOR with fbusjz.bbmefm(694), then exit the loop.
                        seed ^= (ulong)fbusjz.bbmefm(694);
                        break;

                    default:
                        state = IronXL.RangeRow.jjcrjz(67);
                        continue;
                }
                break;
            }

            ulong mod = seed % (ulong)fbusjz.bbmefm(695);

            // The second loop starts at fbusjz.bbmefm(4) and is masked by fbusjz.bbmefm(987).
            state = fbusjz.bbmefm(4);
            while (true)
            {
                state ^= fbusjz.bbmefm(987);
                switch (state)
                {
                    case 117:
                        result = String.Format(fbusjy.bbmefj(31455), seed);
                        state = 7;
                        continue;

                    case 118:
                        // Hashes the remainder formatted with the string from
                        // fbusjy.bbmefj(31436).
                        hash_code = mod.ToString(fbusjy.bbmefj(31436)).GetHashCode();
                        state = 8;
                        continue;

                    case 119:
                        result.Substring(fbusjz.bbmefm(0), (result.Length - fbusjz.bbmefm(1)));
                        state = fbusjz.bbmefm(34);
                        continue;

                    case 120:
                        // Counts the hash text and suffix. Enough characters sends the seed to
                        // CheckStep10.
                        if (string.Concat(hash_code.ToString(), fbusjy.bbmefj(31426)).ToArray().Count() >= fbusjz.bbmefm(6))
                        {
                            return CheckStep10.Evaluate(seed, text, callback, out result);
                        }
                        state = 5;
                        continue;

                    case 121:
                        state = 9;
                        continue;

                    case 122:
                        // Returns without delegating. result is null unless the formatting case
                        // ran.
                        return (fbusjz.bbmefm(0) != 0);

                    default:
                        state = fbusjz.bbmefm(4);
                        continue;
                }
            }
        }
    }
    internal static class CheckStep10
    {
        /// <summary>
        /// Delegates to CheckStep11.Evaluate or returns fbusjz.bbmefm(0) != 0.
        /// </summary>
        internal static bool Evaluate(ulong seed, string text, fbusic callback, out string result)
        {
            int hash_code = 0;
            result = null;
            // Seed reduced by fbusjz.bbmefm(696). A zero divisor throws.
            seed %= (ulong)fbusjz.bbmefm(696);

            int state = fbusht.brbipx(82);
            while (true)
            {
                state ^= fbusjz.bbmefm(26);
                switch (state)
                {
                    case -109:
                        if (seed % (ulong)fbusjz.bbmefm(698) >= (ulong)fbusjz.bbmefm(5))
                        {
                            break;
                        }
                        state = -30;
                        continue;

                    case -108:
                        // A reduced seed at or above fbusjz.bbmefm(697) leaves for CheckStep11.
                        if (seed >= (ulong)fbusjz.bbmefm(697))
                        {
                            return CheckStep11.Evaluate(seed, text, callback, out result);
                        }
                        state = -25;
                        continue;

                    case -107:
                        state = -31;
                        continue;

                    case -106:
                        // Changes the seed with fbusjz.bbmefm(699) before mod is taken.
                        seed ^= (ulong)fbusjz.bbmefm(699);
                        break;

                    default:
                        state = fbusht.brbipx(82);
                        continue;
                }
                break;
            }

            ulong mod = seed % (ulong)fbusjz.bbmefm(700);

            state = fbusht.brbipx(86);
            while (true)
            {
                state ^= fbusjz.bbmefm(1018);
                switch (state)
                {
                    case -108:
                        hash_code = mod.ToString(fbusjy.bbmefj(31458)).GetHashCode();
                        state = -29;
                        continue;

                    case -107:
                        result = String.Format(fbusjy.bbmefj(31456), seed);
                        state = -19;
                        continue;

                    case -106:
                        // Delegation here depends on the hash length, which can vary per process.
                        if (string.Concat(hash_code.ToString(), fbusjy.bbmefj(31377)).ToArray().Count() >= fbusjz.bbmefm(6))
                        {
                            return CheckStep11.Evaluate(seed, text, callback, out result);
                        }
                        state = -32;
                        continue;

                    case -105:
                        state = fbusiz.ppdfcp.qfdkqn(91);
                        continue;

                    case -104:
                        // Throws NullReferenceException while result is unset.
                        result.Substring(fbusjz.bbmefm(0), (result.Length - fbusjz.bbmefm(1)));
                        state = -20;
                        continue;

                    case -103:
                        // The non-delegating exit.
                        return (fbusjz.bbmefm(0) != 0);

                    default:
                        state = fbusht.brbipx(86);
                        continue;
                }
            }
        }
    }
    internal static class CheckStep11
    {
        /// <summary>
        /// Delegates to CheckStep12.Evaluate or returns fbusjz.bbmefm(0) != 0.
        /// </summary>
        internal static bool Evaluate(ulong seed, string text, fbusic callback, out string result)
        {
            int hash_code = 0;
            result = null;
            // Reduction by fbusjz.bbmefm(701) before any test.
            seed %= (ulong)fbusjz.bbmefm(701);

            int state = fbusjz.bbmefm(63);
            while (true)
            {
                state ^= fbusjz.bbmefm(25);
                switch (state)
                {
                    case 117:
                        // Early hand-off for a reduced seed at or above fbusjz.bbmefm(702).
                        if (seed >= (ulong)fbusjz.bbmefm(702))
                        {
                            return CheckStep12.Evaluate(seed, text, callback, out result);
                        }
                        state = fbusjz.bbmefm(124);
                        continue;

                    case 118:
                        state = 25;
                        continue;

                    case 119:
                        if (seed % (ulong)fbusjz.bbmefm(703) >= (ulong)fbusjz.bbmefm(40))
                        {
                            break;
                        }
                        state = 23;
                        continue;

                    case 120:
                        // XORs the seed with fbusjz.bbmefm(704) and ends the first loop.
                        seed ^= (ulong)fbusjz.bbmefm(704);
                        break;

                    default:
                        state = fbusjz.bbmefm(63);
                        continue;
                }
                break;
            }

            ulong mod = seed % (ulong)fbusjz.bbmefm(705);

            state = fbusjz.bbmefm(478);
            while (true)
            {
                state ^= fbusjz.bbmefm(23);
                switch (state)
                {
                    case 109:
                        // Requires a formatted result; null throws NullReferenceException.
                        result.Substring(fbusjz.bbmefm(0), (result.Length - fbusjz.bbmefm(1)));
                        state = fbusjz.bbmefm(484);
                        continue;

                    case 110:
                        state = 2;
                        continue;

                    case 111:
                        result = String.Format(fbusjy.bbmefj(31409), seed);
                        state = 1;
                        continue;

                    case 112:
                        // The length of the hash text plus suffix decides delegation.
                        if (string.Concat(hash_code.ToString(), fbusjy.bbmefj(31393)).ToArray().Count() >= fbusjz.bbmefm(6))
                        {
                            return CheckStep12.Evaluate(seed, text, callback, out result);
                        }
                        state = 3;
                        continue;

                    case 113:
                        hash_code = mod.ToString(fbusjy.bbmefj(31064)).GetHashCode();
                        state = 28;
                        continue;

                    case 114:
                        // Returns this step's own outcome.
                        return (fbusjz.bbmefm(0) != 0);

                    default:
                        state = fbusjz.bbmefm(478);
                        continue;
                }
            }
        }
    }
    internal static class CheckStep12
    {
        /// <summary>
        /// Delegates to CheckStep13.Evaluate or returns fbusjz.bbmefm(0) != 0.
        /// </summary>
        internal static bool Evaluate(ulong seed, string text, fbusic callback, out string result)
        {
            int hash_code = 0;
            result = null;
            // Seed reduced by fbusjz.bbmefm(706).
            seed %= (ulong)fbusjz.bbmefm(706);

            int state = IronXL.RangeRow.jjcrjz(67);
            while (true)
            {
                state ^= fbusjz.bbmefm(987);
                switch (state)
                {
                    case -115:
                        state = -3;
                        continue;

                    case -114:
                        // A large reduced seed goes straight to CheckStep13.
                        if (seed >= (ulong)fbusjz.bbmefm(707))
                        {
                            return CheckStep13.Evaluate(seed, text, callback, out result);
                        }
                        state = -1;
                        continue;

                    case -113:
                        if (seed % (ulong)fbusjz.bbmefm(111) >= (ulong)fbusjz.bbmefm(34))
                        {
                            break;
                        }
                        state = -32;
                        continue;

                    case -112:
                        seed ^= (ulong)fbusjz.bbmefm(708);
                        break;

                    default:
                        state = IronXL.RangeRow.jjcrjz(67);
                        continue;
                }
                break;
            }

            // mod uses fbusjz.bbmefm(635) as its divisor.
            ulong mod = seed % (ulong)fbusjz.bbmefm(635);

            state = fbusjz.bbmefm(6);
            while (true)
            {
                state ^= fbusjz.bbmefm(580);
                switch (state)
                {
                    case 110:
                        result = String.Format(fbusjy.bbmefj(31044), seed);
                        state = 2;
                        continue;

                    case 111:
                        state = 29;
                        continue;

                    case 112:
                        // Throws NullReferenceException if reached before the formatting case.
                        result.Substring(fbusjz.bbmefm(0), (result.Length - fbusjz.bbmefm(1)));
                        state = 1;
                        continue;

                    case 113:
                        hash_code = mod.ToString(fbusjy.bbmefj(31093)).GetHashCode();
                        state = 0;
                        continue;

                    case 114:
                        // Delegates to CheckStep13 when the counted characters reach
                        // fbusjz.bbmefm(6).
                        if (string.Concat(hash_code.ToString(), fbusjy.bbmefj(31083)).ToArray().Count() >= fbusjz.bbmefm(6))
                        {
                            return CheckStep13.Evaluate(seed, text, callback, out result);
                        }
                        state = fbusjz.bbmefm(1059);
                        continue;

                    case 115:
                        // The non-delegating exit.
                        return (fbusjz.bbmefm(0) != 0);

                    default:
                        state = fbusjz.bbmefm(6);
                        continue;
                }
            }
        }
    }
    internal static class CheckStep13
    {
        /// <summary>
        /// The last step. It delegates to fbuscz.yykhsx instead of another CheckStep, or returns
        /// fbusjz.bbmefm(0) != 0.
        /// </summary>
        internal static bool Evaluate(ulong seed, string text, fbusic callback, out string result)
        {
            int hash_code = 0;
            result = null;
            // Seed reduced by fbusjz.bbmefm(709) before any comparison.
            seed %= (ulong)fbusjz.bbmefm(709);

            int state = fbusjz.bbmefm(496);
            while (true)
            {
                state ^= fbusjz.bbmefm(1018);
                switch (state)
                {
                    case 109:
                        if (seed % (ulong)fbusjz.bbmefm(711) >= (ulong)fbusjz.bbmefm(40))
                        {
                            break;
                        }
                        state = fbusjz.bbmefm(8);
                        continue;

                    case 110:
                        // A reduced seed at or above fbusjz.bbmefm(710) goes to fbuscz.yykhsx with
                        // the same text, callback and out result.
                        if (seed >= (ulong)fbusjz.bbmefm(710))
                        {
                            return fbuscz.yykhsx(seed, text, callback, out result);
                        }
                        state = 24;
                        continue;

                    case 111:
                        state = 26;
                        continue;

                    case 112:
                        // XOR with fbusjz.bbmefm(712), then exit the loop.
                        seed ^= (ulong)fbusjz.bbmefm(712);
                        break;

                    default:
                        state = fbusjz.bbmefm(496);
                        continue;
                }
                break;
            }

            ulong mod = seed % (ulong)fbusjz.bbmefm(713);

            // The second loop starts from fbusiz.ppdfcp.qfdkqn(99) and is masked by
            // fbusjz.bbmefm(25).
            state = fbusiz.ppdfcp.qfdkqn(99);
            while (true)
            {
                state ^= fbusjz.bbmefm(25);
                switch (state)
                {
                    case -111:
                        state = -2;
                        continue;

                    case -110:
                        // Throws NullReferenceException while result is still null.
                        result.Substring(fbusjz.bbmefm(0), (result.Length - fbusjz.bbmefm(1)));
                        state = -7;
                        continue;

                    case -109:
                        result = String.Format(fbusjy.bbmefj(30986), seed);
                        state = -3;
                        continue;

                    case -108:
                        // A long enough hash text sends the seed on to fbuscz.yykhsx.
                        if (string.Concat(hash_code.ToString(), fbusjy.bbmefj(31035)).ToArray().Count() >= fbusjz.bbmefm(6))
                        {
                            return fbuscz.yykhsx(seed, text, callback, out result);
                        }
                        state = -4;
                        continue;

                    case -107:
                        hash_code = mod.ToString(fbusjy.bbmefj(31026)).GetHashCode();
                        state = -5;
                        continue;

                    case -106:
                        // Returns without delegating, ending the chain here.
                        return (fbusjz.bbmefm(0) != 0);

                    default:
                        state = fbusiz.ppdfcp.qfdkqn(99);
                        continue;
                }
            }
        }
    }
}
