/*
 * Runs two chains of static steps that each take a ulong seed, a key string and an xlirmm target.
 * The first is the Validate chain, ValidationStep1 to ValidationStep5. The second is the Run
 * chain, which RegistrationEntry.Register starts and which goes from RegistrationStep1 to
 * RegistrationStep10. Each step reduces the seed modulo a value from xliroj.ynfrlj and drives a
 * switch-based state loop that keeps the seed, XORs it or passes it on. It then either ends the
 * chain early or calls the next step with the new seed. All divisors, thresholds, XOR keys and
 * format strings come from xliroj.ynfrlj and xliroi.ynfrlg, so those lookups decide the branches
 * as much as the seed does. ValidationStep5 checks a static IsMatched flag before handing off to
 * xlirkq.wufkfj, and RegistrationStep10 passes its final seed to xlirdy.kofjww.
 */
using System;
using System.Linq;

namespace AlleNo.Extensions
{
    #region Acme Usage
    /// <summary>
    /// First link of the Validate chain. The caller supplies the starting seed, and every link
    /// passes key and target to the next one without changing them.
    /// </summary>
    internal static class ValidationStep1
    {
        /// <summary>
        /// The result is either the early value returned from this method's second loop or whatever
        /// ValidationStep2 and the later links return. The out message follows the same path, so
        /// the caller gets the message of whichever link actually returned.
        /// </summary>
        internal static bool Validate(ulong seed, string key, xlirmm target, out string message)
        {
            // message is an out parameter, so it must be set before any return. It stays null if
            // this link returns before its format case runs.
            message = null;
            // hash stays 0 until the hash case runs. A length check reached before that measures
            // "0", which is one character, plus the fetched suffix.
            var hash = 0;
            // After this line seed is smaller than the fetched modulus; with a modulus of 100, a
            // seed of 1234 becomes 34. A fetched modulus of 0 would make this throw
            // DivideByZeroException.
            seed %= (ulong)xliroj.ynfrlj(251);

            // next means this link is done and the chain should go on. Once it is true, the second
            // loop is skipped or left, and ValidationStep2 is called.
            var next = false;
            // mixing keeps the first loop running. Each case that clears it does one of three
            // things: leaves seed as it is, sets next, or XORs seed first.
            var mixing = true;
            var state = xliroj.ynfrlj(836);
            while (mixing)
            {
                // The XOR runs at the top of every pass, so the switch only ever sees state after
                // the XOR. A literal that a case assigns to state is therefore combined with the
                // fetched key before it is matched against a label.
                state ^= xliroj.ynfrlj(526);
                switch (state)
                {
                    // Ends the loop with seed unchanged when seed's remainder against one fetched
                    // divisor reaches a fetched bound. Otherwise it moves state on without
                    // touching seed.
                    case 62:
                        if (seed % (ulong)xliroj.ynfrlj(253) >= (ulong)xliroj.ynfrlj(52)) mixing = false;
                        else state = 119;
                        break;
                    // Transition only; nothing but state changes.
                    case 63:
                        state = 9;
                        break;
                    // A seed at or above the fetched threshold ends this link's work without any
                    // XOR. The reduced seed goes straight to ValidationStep2 and the second loop
                    // is skipped.
                    case 64:
                        if (seed >= (ulong)xliroj.ynfrlj(252))
                        {
                            next = true;
                            mixing = false;
                        }
                        else state = 8;
                        break;
                    // XORs seed with a fetched mask and ends the loop without setting next, so the
                    // second loop runs on the changed seed.
                    case 65:
                        seed ^= (ulong)xliroj.ynfrlj(254);
                        mixing = false;
                        break;
                    // Any state without a case restarts from the loop's starting value. The loop
                    // ends only once the start value and key lead to a case that clears mixing.
                    default:
                        state = xliroj.ynfrlj(836);
                        break;
                }
            }

            // Runs only when the first loop ended with next still false. It ends either by
            // returning from this method or by setting next, which lets the chain continue.
            if (!next)
            {
                // remainder is seed reduced by a second fetched divisor. Only its formatted text
                // feeds hash.
                var remainder = seed % (ulong)xliroj.ynfrlj(255);
                // step starts from an xlirld.htyawf value and is XORed with its own fetched key on
                // every pass, just as state is in the first loop.
                var step = xlirld.htyawf(43);
                while (!next)
                {
                    step ^= xliroj.ynfrlj(26);
                    switch (step)
                    {
                        // Moves on to the next link once the text of hash joined with a fetched
                        // suffix is at least a fetched length. ToArray on a string gives its
                        // chars, so Count is just the string length: a hash of -123 gives "-123",
                        // four characters plus the suffix.
                        case -56:
                            if (Enumerable.Count(Enumerable.ToArray(string.Concat(hash.ToString(), xliroi.ynfrlg(30249)))) >= xliroj.ynfrlj(6)) next = true;
                            else step = -15;
                            break;
                        // hash is string.GetHashCode of the remainder formatted with a fetched
                        // format string. That value is not guaranteed to be the same across
                        // runtimes or processes. Only its text length, from 1 up to 11 characters
                        // including a minus sign, affects the check above.
                        case -55:
                            hash = remainder.ToString(xliroi.ynfrlg(30246)).GetHashCode();
                            step = -14;
                            break;
                        case -54:
                            message.Substring(xliroj.ynfrlj(0), message.Length - xliroj.ynfrlj(1));
                            step = -9;
                            break;
                        case -53:
                            // Builds the message that an early return hands back, putting the
                            // current seed into a fetched format string.
                            message = string.Format(xliroi.ynfrlg(30240), seed);
                            step = -16;
                            break;
                        // Transition only.
                        case -52:
                            step = -10;
                            break;
                        // Ends the whole Validate chain at this link. The result is whatever
                        // xliroj.ynfrlj(0) != 0 evaluates to, and message is null unless the
                        // format case has already run in this loop.
                        case -51:
                            return xliroj.ynfrlj(0) != 0;
                        default:
                            step = xlirld.htyawf(43);
                            break;
                    }
                }
            }

            // Reached only with next true. ValidationStep2 sets message to null first, so its own
            // message replaces anything set here.
            return ValidationStep2.Validate(seed, key, target, out message);
        }
    }

    /// <summary>
    /// Second Validate link. It has the same two-loop shape as ValidationStep1, with its own lookup
    /// indexes, XOR keys and case labels.
    /// </summary>
    internal static class ValidationStep2
    {
        internal static bool Validate(ulong seed, string key, xlirmm target, out string message)
        {
            message = null;
            var hash = 0;
            // The seed from ValidationStep1 is reduced again by this link's modulus. A seed
            // already below it passes through unchanged, since a % m equals a when a < m.
            seed %= (ulong)xliroj.ynfrlj(256);

            var next = false;
            var mixing = true;
            var state = xliroj.ynfrlj(36);
            while (mixing)
            {
                // The same XOR key index as ValidationStep1 is used here, but the start value
                // differs, so the path through the cases can differ.
                state ^= xliroj.ynfrlj(526);
                switch (state)
                {
                    case 58:
                        state = 12;
                        break;
                    case 59:
                        // Threshold test: with a seed of 40 and a fetched threshold of 30, the
                        // link finishes at once and ValidationStep3 receives 40.
                        if (seed >= (ulong)xliroj.ynfrlj(257))
                        {
                            next = true;
                            mixing = false;
                        }
                        else state = xliroj.ynfrlj(37);
                        break;
                    case 60:
                        if (seed % (ulong)xliroj.ynfrlj(258) >= (ulong)xliroj.ynfrlj(12)) mixing = false;
                        else state = 11;
                        break;
                    case 61:
                        // XOR does not keep seed below this link's modulus: 5 ^ 8 is 13, so a
                        // later link can receive a value larger than the one this line started
                        // from.
                        seed ^= (ulong)xliroj.ynfrlj(259);
                        mixing = false;
                        break;
                    default:
                        state = xliroj.ynfrlj(36);
                        break;
                }
            }

            // Second loop, entered only when the first loop ended without next.
            if (!next)
            {
                var remainder = seed % (ulong)xliroj.ynfrlj(8);
                // Unlike ValidationStep1, step starts from an xliroj.ynfrlj value here.
                var step = xliroj.ynfrlj(43);
                while (!next)
                {
                    step ^= xliroj.ynfrlj(65);
                    switch (step)
                    {
                        case 54:
                            // The same length test as in ValidationStep1, using a different
                            // fetched suffix.
                            if (Enumerable.Count(Enumerable.ToArray(string.Concat(hash.ToString(), xliroi.ynfrlg(30453)))) >= xliroj.ynfrlj(6)) next = true;
                            else step = 8;
                            break;
                        case 55:
                            step = 6;
                            break;
                        case 56:
                            // Hash of the formatted remainder. As in the first link, only the
                            // length of its decimal text matters later.
                            hash = remainder.ToString(xliroi.ynfrlg(30450)).GetHashCode();
                            step = 7;
                            break;
                        case 57:
                            // Early-return message, formatted from the current seed.
                            message = string.Format(xliroi.ynfrlg(30444), seed);
                            step = 11;
                            break;
                        case 58:
                            message.Substring(xliroj.ynfrlj(0), message.Length - xliroj.ynfrlj(1));
                            step = xliroj.ynfrlj(37);
                            break;
                        case 59:
                            // Stops the Validate chain here with the value of xliroj.ynfrlj(0) !=
                            // 0. ValidationStep3 and the later links do not run.
                            return xliroj.ynfrlj(0) != 0;
                        default:
                            step = xliroj.ynfrlj(43);
                            break;
                    }
                }
            }

            // Reached only with next true; the later links supply both the result and message.
            return ValidationStep3.Validate(seed, key, target, out message);
        }
    }

    /// <summary>
    /// Third Validate link, again with the two-loop shape and its own lookups.
    /// </summary>
    internal static class ValidationStep3
    {
        internal static bool Validate(ulong seed, string key, xlirmm target, out string message)
        {
            message = null;
            var hash = 0;
            // Another modulo reduction, by a value this link fetches for itself.
            seed %= (ulong)xliroj.ynfrlj(260);

            var next = false;
            var mixing = true;
            var state = xliroj.ynfrlj(42);
            while (mixing)
            {
                // This link fetches a different XOR key index from the first two, so its labels 49
                // to 52 come from a different combination.
                state ^= xliroj.ynfrlj(1046);
                switch (state)
                {
                    case 49:
                        // Ends the loop with seed unchanged when seed's remainder against one
                        // fetched divisor reaches a fetched bound; otherwise it moves state on.
                        if (seed % (ulong)xliroj.ynfrlj(262) >= (ulong)xliroj.ynfrlj(43)) mixing = false;
                        else state = 13;
                        break;
                    case 50:
                        // Seed at or above the threshold: next is set and the link hands off at
                        // once.
                        if (seed >= (ulong)xliroj.ynfrlj(261))
                        {
                            next = true;
                            mixing = false;
                        }
                        else state = xliroj.ynfrlj(24);
                        break;
                    case 51:
                        state = 10;
                        break;
                    case 52:
                        // The fetched mask changes seed, and the second loop then works on that
                        // new value.
                        seed ^= (ulong)xliroj.ynfrlj(263);
                        mixing = false;
                        break;
                    default:
                        state = xliroj.ynfrlj(42);
                        break;
                }
            }

            if (!next)
            {
                // The remainder divisor is fetched separately from the modulus used above.
                var remainder = seed % (ulong)xliroj.ynfrlj(264);
                var step = xliroj.ynfrlj(8);
                while (!next)
                {
                    step ^= xliroj.ynfrlj(1053);
                    switch (step)
                    {
                        case 55:
                            step = 10;
                            break;
                        case 56:
                            // hash is recomputed from the remainder text; its initial 0 applies
                            // only if the length check runs first.
                            hash = remainder.ToString(xliroi.ynfrlg(30379)).GetHashCode();
                            step = 7;
                            break;
                        case 57:
                            message.Substring(xliroj.ynfrlj(0), message.Length - xliroj.ynfrlj(1));
                            step = xliroj.ynfrlj(1);
                            break;
                        case 58:
                            // Passing this length check hands the seed to ValidationStep4.
                            if (Enumerable.Count(Enumerable.ToArray(string.Concat(hash.ToString(), xliroi.ynfrlg(30373)))) >= xliroj.ynfrlj(6)) next = true;
                            else step = 6;
                            break;
                        case 59:
                            // Message formatted from seed for a possible early return.
                            message = string.Format(xliroi.ynfrlg(30371), seed);
                            step = 4;
                            break;
                        case 60:
                            // Early exit from the Validate chain with xliroj.ynfrlj(0) != 0.
                            return xliroj.ynfrlj(0) != 0;
                        default:
                            step = xliroj.ynfrlj(8);
                            break;
                    }
                }
            }

            // Reached only with next true.
            return ValidationStep4.Validate(seed, key, target, out message);
        }
    }

    /// <summary>
    /// Fourth Validate link with the same pattern.
    /// </summary>
    internal static class ValidationStep4
    {
        internal static bool Validate(ulong seed, string key, xlirmm target, out string message)
        {
            message = null;
            var hash = 0;
            // Reduces the seed once more by this link's own fetched modulus.
            seed %= (ulong)xliroj.ynfrlj(265);

            var next = false;
            var mixing = true;
            var state = xliroj.ynfrlj(37);
            while (mixing)
            {
                state ^= xliroj.ynfrlj(65);
                switch (state)
                {
                    case 58:
                        // Ends the loop with seed unchanged when seed's remainder against one
                        // fetched divisor reaches a fetched bound; otherwise it moves state on.
                        if (seed % (ulong)xliroj.ynfrlj(267) >= (ulong)xliroj.ynfrlj(42)) mixing = false;
                        else state = 12;
                        break;
                    case 59:
                        // Threshold test. Passing it skips both the XOR and the second loop.
                        if (seed >= (ulong)xliroj.ynfrlj(266))
                        {
                            next = true;
                            mixing = false;
                        }
                        else state = 11;
                        break;
                    case 60:
                        state = xliroj.ynfrlj(36);
                        break;
                    case 61:
                        // XOR with this link's mask, after which the second loop runs.
                        seed ^= (ulong)xliroj.ynfrlj(268);
                        mixing = false;
                        break;
                    default:
                        state = xliroj.ynfrlj(37);
                        break;
                }
            }

            if (!next)
            {
                // remainder feeds only the hash.
                var remainder = seed % (ulong)xliroj.ynfrlj(269);
                var step = xliroj.ynfrlj(37);
                while (!next)
                {
                    step ^= xliroj.ynfrlj(801);
                    switch (step)
                    {
                        case 58:
                            message.Substring(xliroj.ynfrlj(0), message.Length - xliroj.ynfrlj(1));
                            step = 11;
                            break;
                        case 59:
                            step = xliroj.ynfrlj(51);
                            break;
                        case 60:
                            // The early-return message again embeds seed through a fetched format
                            // string.
                            message = string.Format(xliroi.ynfrlg(30588), seed);
                            step = 14;
                            break;
                        case 61:
                            // Length test on hash text plus suffix. Passing it sends the seed to
                            // ValidationStep5.
                            if (Enumerable.Count(Enumerable.ToArray(string.Concat(hash.ToString(), xliroi.ynfrlg(30575)))) >= xliroj.ynfrlj(6)) next = true;
                            else step = 8;
                            break;
                        case 62:
                            // Hash of the formatted remainder.
                            hash = remainder.ToString(xliroi.ynfrlg(30564)).GetHashCode();
                            step = 9;
                            break;
                        case 63:
                            // Early exit with xliroj.ynfrlj(0) != 0; ValidationStep5 is not
                            // called.
                            return xliroj.ynfrlj(0) != 0;
                        default:
                            step = xliroj.ynfrlj(37);
                            break;
                    }
                }
            }

            // Reached only with next true.
            return ValidationStep5.Validate(seed, key, target, out message);
        }
    }

    /// <summary>
    /// Last Validate link. It does no modulo reduction and checks the shared IsMatched flag before
    /// deciding between its own loop and xlirkq.wufkfj.
    /// </summary>
    internal static class ValidationStep5
    {
        /// <summary>
        /// Static, so every call in the process shares it. This method sets it only while it is
        /// false, so once true it stays true for later calls unless other code clears it.
        /// </summary>
        internal static bool IsMatched;

        internal static bool Validate(ulong seed, string key, xlirmm target, out string message)
        {
            // Set before any path to satisfy the out rule. The hand-off at the end overwrites it.
            message = null;
            // Adds the current millisecond, 0 to 999, so the same incoming seed can give a
            // different seed and a different combined string on each call.
            seed += (ulong)DateTime.Now.Millisecond;

            // combined is seed's default decimal text followed by key and target put through a
            // fetched format string. string.Format calls target's own string conversion to render
            // it.
            var combined = seed.ToString() + string.Format(xliroi.ynfrlg(30553), key, target);
            // Same test as !IsMatched: the comparison runs only while the flag is still false.
            if ((!IsMatched ? 0 : 1) == 0)
            {
                // IsMatched becomes true only when combined equals seed formatted with a second
                // fetched format string. Since combined starts with seed's default text, the
                // fetched formats and the key and target text decide whether the two can be equal.
                IsMatched = combined == seed.ToString(xliroi.ynfrlg(30539));
            }

            // A true flag, set by this call or an earlier one, enters the loop below and skips
            // xlirkq.wufkfj.
            if (IsMatched)
            {
                // action picks the inner case. It starts from an xlirnu.flvafw value and is XORed
                // with a fetched key after each inner step it handles.
                var action = xlirnu.flvafw(15);
                var state = 10;
                // Every branch ends in continue or return, so the only ways out of this loop are
                // the return in inner case -47 or an exception.
                while (true)
                {
                    // The continue statements come back here, so state is XORed on every pass and
                    // each literal assigned below is combined with the key before the next switch.
                    state ^= xliroj.ynfrlj(552);
                    switch (state)
                    {
                        // Resets action to its starting value and sends state back to its start.
                        case 49:
                            action = xlirnu.flvafw(15);
                            state = 10;
                            continue;
                        case 50:
                            // Each handled action value sets a new action. After the inner switch,
                            // both action and state are stepped for the next pass.
                            switch (action)
                            {
                                case -50:
                                    // The message is built from target alone, through a fetched
                                    // format string.
                                    message = string.Format(xliroi.ynfrlg(30533), target);
                                    action = -12;
                                    break;
                                case -49:
                                    message.Substring(xliroj.ynfrlj(0), message.Length - xliroj.ynfrlj(1));
                                    action = -22;
                                    break;
                                // Transition only for action.
                                case -48:
                                    action = -21;
                                    break;
                                case -47:
                                    // Returns xliroj.ynfrlj(1) != 0. message is what the format
                                    // case left, or null if that case has not run.
                                    return xliroj.ynfrlj(1) != 0;
                                // An unmatched action stays as it is; state moves on without the
                                // action XOR below.
                                default:
                                    state = xliroj.ynfrlj(51);
                                    continue;
                            }
                            action ^= xliroj.ynfrlj(932);
                            state = xliroj.ynfrlj(52);
                            continue;
                        case 51:
                            state = 13;
                            continue;
                        // Steps action again without entering the inner switch.
                        case 52:
                            action ^= xliroj.ynfrlj(932);
                            state = xliroj.ynfrlj(52);
                            continue;
                        default:
                            state = xliroj.ynfrlj(52);
                            continue;
                    }
                }
            }

            // Reached only when IsMatched is still false after the check above. The result and
            // message come entirely from xlirkq.wufkfj.
            return xlirkq.wufkfj(key, target, out message);
        }
    }

    /// <summary>
    /// Start of the Run chain. Its seed is fetched here rather than passed in.
    /// </summary>
    internal static class RegistrationEntry
    {
        public static void Register(string key, xlirmm target)
        {
            // The starting seed is a fetched constant, and none of the RegistrationStep methods
            // reads key or target; they reach xlirdy.kofjww unchanged. Apart from the string hash
            // codes, the path through the steps depends only on fetched values.
            var seed = (ulong)xliroj.ynfrlj(270);
            RegistrationStep1.Run(seed, key, target);
        }
    }

    /// <summary>
    /// First of ten Run links. Each mirrors a Validate link but returns nothing and builds no
    /// message. Returning from its second loop ends the chain, and setting next passes the seed on.
    /// </summary>
    internal static class RegistrationStep1
    {
        internal static void Run(ulong seed, string key, xlirmm target)
        {
            var hash = 0;
            // The fixed starting seed is reduced here, so RegistrationStep2 sees a value below
            // this modulus unless the XOR case changes it.
            seed %= (ulong)xliroj.ynfrlj(271);

            var next = false;
            var mixing = true;
            // state starts from an xlirld.htyawf value, and the case labels are negative, so the
            // XOR key must map the start into that range.
            var state = xlirld.htyawf(34);
            while (mixing)
            {
                state ^= xliroj.ynfrlj(1016);
                switch (state)
                {
                    // Transition through a value from xliras.kyrnxr.
                    case -60:
                        state = xliras.kyrnxr(28);
                        break;
                    case -59:
                        // Ends the loop with seed unchanged when seed's remainder against one
                        // fetched divisor reaches a fetched bound; otherwise it moves state on.
                        if (seed % (ulong)xliroj.ynfrlj(119) >= (ulong)xliroj.ynfrlj(8)) mixing = false;
                        else state = -11;
                        break;
                    case -58:
                        // A seed at or above the threshold skips the second loop.
                        if (seed >= (ulong)xliroj.ynfrlj(272))
                        {
                            next = true;
                            mixing = false;
                        }
                        else state = -9;
                        break;
                    case -57:
                        // XORs seed and ends the loop; the second loop then runs.
                        seed ^= (ulong)xliroj.ynfrlj(273);
                        mixing = false;
                        break;
                    default:
                        state = xlirld.htyawf(34);
                        break;
                }
            }

            // Entered only when the first loop did not set next.
            if (!next)
            {
                var remainder = seed % (ulong)xliroj.ynfrlj(274);
                var step = xliroj.ynfrlj(43);
                while (!next)
                {
                    step ^= xliroj.ynfrlj(801);
                    switch (step)
                    {
                        case 60:
                            // The + operator builds the same joined string as string.Concat does
                            // in the Validate links; its length decides whether the chain
                            // continues.
                            if (Enumerable.Count(Enumerable.ToArray(hash.ToString() + xliroi.ynfrlg(30513))) >= xliroj.ynfrlj(6)) next = true;
                            else step = xliroj.ynfrlj(42);
                            break;
                        case 61:
                            // hash depends only on the remainder and a fetched format string.
                            hash = remainder.ToString(xliroi.ynfrlg(30503)).GetHashCode();
                            step = 8;
                            break;
                        case 62:
                            step = 10;
                            break;
                        case 63:
                            // Returning here ends the chain: RegistrationStep2 to
                            // RegistrationStep10 and xlirdy.kofjww do not run for this call.
                            return;
                        default:
                            step = xliroj.ynfrlj(43);
                            break;
                    }
                }
            }

            // Reached only with next true.
            RegistrationStep2.Run(seed, key, target);
        }
    }

    internal static class RegistrationStep2
    {
        internal static void Run(ulong seed, string key, xlirmm target)
        {
            var hash = 0;
            // Each Run link reduces the seed by its own fetched modulus before its first loop.
            seed %= (ulong)xliroj.ynfrlj(275);

            var next = false;
            var mixing = true;
            var state = xlirld.htyawf(34);
            while (mixing)
            {
                state ^= xliroj.ynfrlj(35);
                switch (state)
                {
                    case -58:
                        if (seed % (ulong)xliroj.ynfrlj(277) >= (ulong)xliroj.ynfrlj(37)) mixing = false;
                        else state = xlirnu.flvafw(15);
                        break;
                    case -57:
                        state = -5;
                        break;
                    case -56:
                        if (seed >= (ulong)xliroj.ynfrlj(276))
                        {
                            next = true;
                            mixing = false;
                        }
                        else state = -6;
                        break;
                    case -55:
                        // XOR with this link's mask; the second loop follows.
                        seed ^= (ulong)xliroj.ynfrlj(278);
                        mixing = false;
                        break;
                    default:
                        state = xlirld.htyawf(34);
                        break;
                }
            }

            if (!next)
            {
                var remainder = seed % (ulong)xliroj.ynfrlj(279);
                var step = xliroj.ynfrlj(8);
                while (!next)
                {
                    step ^= xliroj.ynfrlj(65);
                    switch (step)
                    {
                        case 50:
                            // Passing the length test hands the seed to RegistrationStep3.
                            if (Enumerable.Count(Enumerable.ToArray(hash.ToString() + xliroi.ynfrlg(30499))) >= xliroj.ynfrlj(6)) next = true;
                            else step = 4;
                            break;
                        case 51:
                            step = 2;
                            break;
                        case 52:
                            hash = remainder.ToString(xliroi.ynfrlg(30481)).GetHashCode();
                            step = 3;
                            break;
                        case 53:
                            // Ends the Run chain at this link.
                            return;
                        default:
                            step = xliroj.ynfrlj(8);
                            break;
                    }
                }
            }

            RegistrationStep3.Run(seed, key, target);
        }
    }

    internal static class RegistrationStep3
    {
        internal static void Run(ulong seed, string key, xlirmm target)
        {
            var hash = 0;
            // Reduction by this link's modulus.
            seed %= (ulong)xliroj.ynfrlj(280);

            var next = false;
            var mixing = true;
            var state = xliroj.ynfrlj(24);
            while (mixing)
            {
                state ^= xliroj.ynfrlj(65);
                switch (state)
                {
                    case 57:
                        // Threshold test, here placed on the first label of the switch.
                        if (seed >= (ulong)xliroj.ynfrlj(281))
                        {
                            next = true;
                            mixing = false;
                        }
                        else state = 11;
                        break;
                    case 58:
                        if (seed % (ulong)xliroj.ynfrlj(282) >= (ulong)xliroj.ynfrlj(12)) mixing = false;
                        else state = 13;
                        break;
                    case 59:
                        state = xliroj.ynfrlj(37);
                        break;
                    case 60:
                        // Seed XORed, then the second loop runs.
                        seed ^= (ulong)xliroj.ynfrlj(283);
                        mixing = false;
                        break;
                    default:
                        state = xliroj.ynfrlj(24);
                        break;
                }
            }

            if (!next)
            {
                var remainder = seed % (ulong)xliroj.ynfrlj(284);
                var step = xliroj.ynfrlj(36);
                while (!next)
                {
                    step ^= xliroj.ynfrlj(552);
                    switch (step)
                    {
                        case 49:
                            step = 15;
                            break;
                        case 50:
                            // Length test on the hash text joined with a fetched suffix.
                            if (Enumerable.Count(Enumerable.ToArray(hash.ToString() + xliroi.ynfrlg(30354))) >= xliroj.ynfrlj(6)) next = true;
                            else step = 10;
                            break;
                        case 51:
                            hash = remainder.ToString(xliroi.ynfrlg(30347)).GetHashCode();
                            step = 12;
                            break;
                        case 52:
                            // Early end of the Run chain.
                            return;
                        default:
                            step = xliroj.ynfrlj(36);
                            break;
                    }
                }
            }

            RegistrationStep4.Run(seed, key, target);
        }
    }

    internal static class RegistrationStep4
    {
        internal static void Run(ulong seed, string key, xlirmm target)
        {
            var hash = 0;
            // Reduction by this link's modulus.
            seed %= (ulong)xliroj.ynfrlj(285);

            var next = false;
            var mixing = true;
            var state = xliroj.ynfrlj(4);
            while (mixing)
            {
                state ^= xliroj.ynfrlj(26);
                switch (state)
                {
                    case 58:
                        if (seed % (ulong)xliroj.ynfrlj(287) >= (ulong)xliroj.ynfrlj(42)) mixing = false;
                        else state = 7;
                        break;
                    case 59:
                        state = 1;
                        break;
                    case 60:
                        // A seed at or above the threshold passes straight to RegistrationStep5.
                        if (seed >= (ulong)xliroj.ynfrlj(286))
                        {
                            next = true;
                            mixing = false;
                        }
                        else state = xliroj.ynfrlj(0);
                        break;
                    case 61:
                        // XOR with this link's mask.
                        seed ^= (ulong)xliroj.ynfrlj(288);
                        mixing = false;
                        break;
                    default:
                        state = xliroj.ynfrlj(4);
                        break;
                }
            }

            if (!next)
            {
                var remainder = seed % (ulong)xliroj.ynfrlj(289);
                var step = xliroj.ynfrlj(52);
                while (!next)
                {
                    step ^= xliroj.ynfrlj(26);
                    switch (step)
                    {
                        case 54:
                            // The hash case sets step from a lookup rather than a literal.
                            hash = remainder.ToString(xliroi.ynfrlg(30341)).GetHashCode();
                            step = xliroj.ynfrlj(36);
                            break;
                        case 55:
                            if (Enumerable.Count(Enumerable.ToArray(hash.ToString() + xliroi.ynfrlg(30343))) >= xliroj.ynfrlj(6)) next = true;
                            else step = 3;
                            break;
                        case 56:
                            step = 2;
                            break;
                        case 57:
                            // Early end of the Run chain.
                            return;
                        default:
                            step = xliroj.ynfrlj(52);
                            break;
                    }
                }
            }

            RegistrationStep5.Run(seed, key, target);
        }
    }

    internal static class RegistrationStep5
    {
        internal static void Run(ulong seed, string key, xlirmm target)
        {
            var hash = 0;
            // Reduction by this link's modulus.
            seed %= (ulong)xliroj.ynfrlj(290);

            var next = false;
            var mixing = true;
            var state = xliroj.ynfrlj(5);
            while (mixing)
            {
                state ^= xliroj.ynfrlj(1046);
                switch (state)
                {
                    case 58:
                        state = 3;
                        break;
                    case 59:
                        // Threshold test for this link.
                        if (seed >= (ulong)xliroj.ynfrlj(291))
                        {
                            next = true;
                            mixing = false;
                        }
                        else state = 5;
                        break;
                    case 60:
                        if (seed % (ulong)xliroj.ynfrlj(292) >= (ulong)xliroj.ynfrlj(37)) mixing = false;
                        else state = 4;
                        break;
                    case 61:
                        // XOR with this link's mask.
                        seed ^= (ulong)xliroj.ynfrlj(293);
                        mixing = false;
                        break;
                    default:
                        state = xliroj.ynfrlj(5);
                        break;
                }
            }

            if (!next)
            {
                var remainder = seed % (ulong)xliroj.ynfrlj(294);
                var step = xliroj.ynfrlj(24);
                while (!next)
                {
                    step ^= xliroj.ynfrlj(1076);
                    switch (step)
                    {
                        case 60:
                            step = 9;
                            break;
                        case 61:
                            hash = remainder.ToString(xliroi.ynfrlg(30566)).GetHashCode();
                            step = xliroj.ynfrlj(42);
                            break;
                        case 62:
                            // Passing the length test leads to RegistrationStep6.
                            if (Enumerable.Count(Enumerable.ToArray(hash.ToString() + xliroi.ynfrlg(30560))) >= xliroj.ynfrlj(6)) next = true;
                            else step = 10;
                            break;
                        case 63:
                            // Early end of the Run chain.
                            return;
                        default:
                            step = xliroj.ynfrlj(24);
                            break;
                    }
                }
            }

            RegistrationStep6.Run(seed, key, target);
        }
    }

    internal static class RegistrationStep6
    {
        internal static void Run(ulong seed, string key, xlirmm target)
        {
            var hash = 0;
            // Reduction by this link's modulus.
            seed %= (ulong)xliroj.ynfrlj(295);

            var next = false;
            var mixing = true;
            var state = xliroj.ynfrlj(51);
            while (mixing)
            {
                state ^= xliroj.ynfrlj(65);
                switch (state)
                {
                    case 61:
                        if (seed % (ulong)xliroj.ynfrlj(297) >= (ulong)xliroj.ynfrlj(5)) mixing = false;
                        else state = 113;
                        break;
                    case 62:
                        if (seed >= (ulong)xliroj.ynfrlj(296))
                        {
                            next = true;
                            mixing = false;
                        }
                        else state = 12;
                        break;
                    case 63:
                        state = xliroj.ynfrlj(53);
                        break;
                    case 64:
                        // XOR with this link's mask.
                        seed ^= (ulong)xliroj.ynfrlj(298);
                        mixing = false;
                        break;
                    default:
                        state = xliroj.ynfrlj(51);
                        break;
                }
            }

            if (!next)
            {
                var remainder = seed % (ulong)xliroj.ynfrlj(299);
                var step = xliroj.ynfrlj(5);
                while (!next)
                {
                    step ^= xliroj.ynfrlj(21);
                    switch (step)
                    {
                        case 49:
                            hash = remainder.ToString(xliroi.ynfrlg(30526)).GetHashCode();
                            step = xliroj.ynfrlj(0);
                            break;
                        case 50:
                            step = 1;
                            break;
                        case 51:
                            // Length test leading to RegistrationStep7.
                            if (Enumerable.Count(Enumerable.ToArray(hash.ToString() + xliroi.ynfrlg(30520))) >= xliroj.ynfrlj(6)) next = true;
                            else step = 7;
                            break;
                        case 52:
                            // Early end of the Run chain.
                            return;
                        default:
                            step = xliroj.ynfrlj(5);
                            break;
                    }
                }
            }

            RegistrationStep7.Run(seed, key, target);
        }
    }

    internal static class RegistrationStep7
    {
        internal static void Run(ulong seed, string key, xlirmm target)
        {
            var hash = 0;
            // Reduction by this link's modulus.
            seed %= (ulong)xliroj.ynfrlj(300);

            var next = false;
            var mixing = true;
            // state starts from an xlirnu.flvafw value, and the labels are negative.
            var state = xlirnu.flvafw(9);
            while (mixing)
            {
                state ^= xliroj.ynfrlj(1046);
                switch (state)
                {
                    case -62:
                        if (seed >= (ulong)xliroj.ynfrlj(301))
                        {
                            next = true;
                            mixing = false;
                        }
                        else state = -6;
                        break;
                    case -61:
                        if (seed % (ulong)xliroj.ynfrlj(57) >= (ulong)xliroj.ynfrlj(24)) mixing = false;
                        else state = xlirnu.flvafw(18);
                        break;
                    case -60:
                        state = -3;
                        break;
                    case -59:
                        // XOR with this link's mask.
                        seed ^= (ulong)xliroj.ynfrlj(302);
                        mixing = false;
                        break;
                    default:
                        state = xlirnu.flvafw(9);
                        break;
                }
            }

            if (!next)
            {
                var remainder = seed % (ulong)xliroj.ynfrlj(303);
                var step = xliroj.ynfrlj(53);
                while (!next)
                {
                    step ^= xliroj.ynfrlj(1016);
                    switch (step)
                    {
                        case 58:
                            // Length test leading to RegistrationStep8.
                            if (Enumerable.Count(Enumerable.ToArray(hash.ToString() + xliroi.ynfrlg(30510))) >= xliroj.ynfrlj(6)) next = true;
                            else step = xliroj.ynfrlj(51);
                            break;
                        case 59:
                            step = 9;
                            break;
                        case 60:
                            hash = remainder.ToString(xliroi.ynfrlg(30497)).GetHashCode();
                            step = 8;
                            break;
                        case 61:
                            // Early end of the Run chain.
                            return;
                        default:
                            step = xliroj.ynfrlj(53);
                            break;
                    }
                }
            }

            RegistrationStep8.Run(seed, key, target);
        }
    }

    internal static class RegistrationStep8
    {
        internal static void Run(ulong seed, string key, xlirmm target)
        {
            var hash = 0;
            // Reduction by this link's modulus.
            seed %= (ulong)xliroj.ynfrlj(304);

            var next = false;
            var mixing = true;
            var state = xlirnu.flvafw(22);
            while (mixing)
            {
                state ^= xliroj.ynfrlj(1053);
                switch (state)
                {
                    case -61:
                        if (seed >= (ulong)xliroj.ynfrlj(305))
                        {
                            next = true;
                            mixing = false;
                        }
                        else state = -8;
                        break;
                    case -60:
                        state = -7;
                        break;
                    case -59:
                        if (seed % (ulong)xliroj.ynfrlj(306) >= (ulong)xliroj.ynfrlj(8)) mixing = false;
                        else state = xlirnu.flvafw(9);
                        break;
                    case -58:
                        seed ^= (ulong)xliroj.ynfrlj(307);
                        mixing = false;
                        break;
                    default:
                        state = xlirnu.flvafw(22);
                        break;
                }
            }

            if (!next)
            {
                var remainder = seed % (ulong)xliroj.ynfrlj(308);
                // step starts from an xliras.kyrnxr value here.
                var step = xliras.kyrnxr(29);
                while (!next)
                {
                    step ^= xliroj.ynfrlj(1053);
                    switch (step)
                    {
                        case -62:
                            // If the test fails, the next step comes from xliras.kyrnxr.
                            if (Enumerable.Count(Enumerable.ToArray(hash.ToString() + xliroi.ynfrlg(30488))) >= xliroj.ynfrlj(6)) next = true;
                            else step = xliras.kyrnxr(23);
                            break;
                        case -61:
                            step = -2;
                            break;
                        case -60:
                            hash = remainder.ToString(xliroi.ynfrlg(30483)).GetHashCode();
                            step = -1;
                            break;
                        case -59:
                            // Early end of the Run chain.
                            return;
                        default:
                            step = xliras.kyrnxr(29);
                            break;
                    }
                }
            }

            RegistrationStep9.Run(seed, key, target);
        }
    }

    internal static class RegistrationStep9
    {
        internal static void Run(ulong seed, string key, xlirmm target)
        {
            var hash = 0;
            // Reduction by this link's modulus.
            seed %= (ulong)xliroj.ynfrlj(309);

            var next = false;
            var mixing = true;
            var state = xlirnu.flvafw(30);
            while (mixing)
            {
                state ^= xliroj.ynfrlj(1074);
                switch (state)
                {
                    case -56:
                        state = -16;
                        break;
                    case -55:
                        if (seed >= (ulong)xliroj.ynfrlj(310))
                        {
                            next = true;
                            mixing = false;
                        }
                        else state = -14;
                        break;
                    case -54:
                        if (seed % (ulong)xliroj.ynfrlj(311) >= (ulong)xliroj.ynfrlj(24)) mixing = false;
                        else state = -13;
                        break;
                    case -53:
                        // XOR with this link's mask.
                        seed ^= (ulong)xliroj.ynfrlj(312);
                        mixing = false;
                        break;
                    default:
                        state = xlirnu.flvafw(30);
                        break;
                }
            }

            if (!next)
            {
                var remainder = seed % (ulong)xliroj.ynfrlj(313);
                // The second loop starts from the same lookup as the first loop's state.
                var step = xlirnu.flvafw(30);
                while (!next)
                {
                    step ^= xliroj.ynfrlj(1046);
                    switch (step)
                    {
                        case -58:
                            if (Enumerable.Count(Enumerable.ToArray(hash.ToString() + xliroi.ynfrlg(30477))) >= xliroj.ynfrlj(6)) next = true;
                            else step = -16;
                            break;
                        case -57:
                            step = -2;
                            break;
                        case -56:
                            hash = remainder.ToString(xliroi.ynfrlg(30469)).GetHashCode();
                            step = xlirnu.flvafw(13);
                            break;
                        case -55:
                            // Early end of the Run chain.
                            return;
                        default:
                            step = xlirnu.flvafw(30);
                            break;
                    }
                }
            }

            RegistrationStep10.Run(seed, key, target);
        }
    }

    internal static class RegistrationStep10
    {
        internal static void Run(ulong seed, string key, xlirmm target)
        {
            var hash = 0;
            // Reduction by the last link's modulus.
            seed %= (ulong)xliroj.ynfrlj(314);

            var next = false;
            var mixing = true;
            var state = xliroj.ynfrlj(43);
            while (mixing)
            {
                // The same fetched value serves as this loop's XOR key and, below, as the
                // remainder divisor.
                state ^= xliroj.ynfrlj(317);
                switch (state)
                {
                    case 60:
                        state = 11;
                        break;
                    case 61:
                        if (seed % (ulong)xliroj.ynfrlj(57) >= (ulong)xliroj.ynfrlj(7)) mixing = false;
                        else state = 8;
                        break;
                    case 62:
                        if (seed >= (ulong)xliroj.ynfrlj(315))
                        {
                            next = true;
                            mixing = false;
                        }
                        else state = xliroj.ynfrlj(37);
                        break;
                    case 63:
                        // XOR with the last link's mask before the second loop.
                        seed ^= (ulong)xliroj.ynfrlj(316);
                        mixing = false;
                        break;
                    default:
                        state = xliroj.ynfrlj(43);
                        break;
                }
            }

            if (!next)
            {
                var remainder = seed % (ulong)xliroj.ynfrlj(317);
                var step = xlirnu.flvafw(30);
                while (!next)
                {
                    step ^= xliroj.ynfrlj(1046);
                    switch (step)
                    {
                        case -58:
                            // Passing this length test leads to the final hand-off.
                            if (Enumerable.Count(Enumerable.ToArray(hash.ToString() + xliroi.ynfrlg(30718))) >= xliroj.ynfrlj(6)) next = true;
                            else step = -16;
                            break;
                        case -57:
                            step = -2;
                            break;
                        case -56:
                            hash = remainder.ToString(xliroi.ynfrlg(30708)).GetHashCode();
                            step = xlirnu.flvafw(13);
                            break;
                        case -55:
                            // Early end: xlirdy.kofjww is not called for this call.
                            return;
                        default:
                            step = xlirnu.flvafw(30);
                            break;
                    }
                }
            }

            // Reached only with next true. It receives the seed as this link last left it,
            // together with the unchanged key and target.
            xlirdy.kofjww(seed, key, target);
        }
    }

    #endregion
}
