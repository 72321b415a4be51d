/*
 * Runs a key and context through a chain of seven check stages, each a static Check method that
 * reduces the seed, may change it, and then either returns its own verdict or passes seed, key and
 * context on to the next stage. Every stage drives two loops whose next case is found by XORing a
 * state value with a fixed mask on each pass, so the value a case assigns is not the number of the
 * case it leads to. The seed is the only value carried forward. message is reset to null at the
 * start of every stage, so only the stage that finally returns decides what the caller gets back.
 * The seventh stage hands off to KeyCheckStage8.
 */
using System;
using System.Linq;
namespace AlleNo.Extensions
{
    /// <summary>
    /// First link of the chain in this file. Every exit either returns from here or goes on through
    /// the later stages and KeyCheckStage8.
    /// </summary>
    internal static class KeyCheckStage1
    {
        /// <summary>
        /// Returns the verdict of whichever stage returns first, along with that stage's message.
        /// key and context are not read in this stage, only passed along to the next one.
        /// </summary>
        internal static bool Check(ulong seed, string key, epdflf context, out string message)
        {
            // hash stays 0 unless the second loop reaches its hashing case. The length test below
            // reads hash either way.
            int hash = 0;
            message = null;
            // Reduces the seed to the range from 0 up to one less than the divisor, so the divisor
            // must be nonzero or the modulo throws DivideByZeroException. The int is widened
            // through long, so a negative value would become a huge ulong divisor and leave every
            // smaller seed unchanged.
            seed %= (ulong)(long)epdfne.vyicga(233);
            // routed ends the first loop. forward skips the second loop and goes straight to the
            // next stage. mixSeed decides whether the seed is XORed before bucketing.
            bool routed = false;
            bool forward = false;
            bool mixSeed = true;
            // The first pass must land on a case. If the initial value XOR the mask matches no
            // label, default restores the same value, the next pass produces the same key, and the
            // loop never ends.
            int state = epdfne.vyicga(628);
            while (!routed)
            {
                // Each pass XORs the mask onto the current state. A case that stores 246 is
                // therefore dispatched next on 246 XOR this mask, not on 246.
                state ^= epdfne.vyicga(511);
                switch (state)
                {
                    case 135:
                        // If the seed's remainder under one divisor reaches the threshold, the
                        // loop exits with mixing turned off. Otherwise it hops to another case.
                        if (seed % (ulong)(long)epdfne.vyicga(235) >= (ulong)(long)epdfne.vyicga(7))
                        {
                            mixSeed = false;
                            routed = true;
                        }
                        else
                        {
                            state = epdfne.vyicga(303);
                        }

                        break;

                    case 136:
                        // Only a hop between cases, with no effect on the seed or the flags.
                        state = 246;
                        break;

                    case 137:
                        // A seed at or above this bound skips all further work in this stage. It
                        // is forwarded unchanged to stage two.
                        if (seed >= (ulong)(long)epdfne.vyicga(234))
                        {
                            forward = true;
                            routed = true;
                        }
                        else
                        {
                            state = 249;
                        }

                        break;

                    case 138:
                        // Leaves the loop with mixSeed still true, so the seed is XORed below
                        // before bucketing.
                        routed = true;
                        break;

                    default:
                        state = epdfne.vyicga(628);
                        break;
                }
            }

            // Reached only when no case set forward. The seed may be altered here, and the altered
            // value is what the next stage receives.
            if (!forward)
            {
                if (mixSeed)
                {
                    // XOR with an int cast to ulong, which sign-extends. A negative mask therefore
                    // flips the upper 32 bits of the seed as well as the lower ones.
                    seed ^= (ulong)epdfne.vyicga(236);
                }

                // bucket is the seed, mixed or not, reduced by another divisor that must be
                // nonzero. It feeds only the hash.
                ulong bucket = seed % (ulong)(long)epdfne.vyicga(7);
                // Second loop, using the same XOR dispatch with its own mask. It ends either by
                // setting forward, which falls through to the next stage, or by a direct return
                // that skips every later stage.
                int step = epdeyt.vyleen(124);
                while (!forward)
                {
                    step ^= epdfne.vyicga(1086);
                    switch (step)
                    {
                        case -131:
                            // Sets message by formatting the current seed into a template. This is
                            // the only assignment to message in this stage after it is cleared.
                            message = string.Format(epdfnd.vyicfx(45886), (object)seed);
                            step = -254;
                            break;

                        case -130:
                            // Substring is called on message and its result is not kept. message
                            // must already be non-null here, and both bounds must fall inside it,
                            // or the call throws.
                            message.Substring(epdfne.vyicga(0), message.Length - epdfne.vyicga(1));
                            step = -2;
                            break;

                        case -129:
                            step = -253;
                            break;

                        case -128:
                            // Counts the characters of hash's decimal text plus a suffix. For hash
                            // 0 the text is "0", a single character, so the suffix length mostly
                            // decides the test. A negative hash such as -123 contributes four
                            // characters. Meeting the threshold sets forward.
                            if (Enumerable.Count(Enumerable.ToArray(hash.ToString() + epdfnd.vyicfx(45871))) >= epdfne.vyicga(6))
                            {
                                forward = true;
                            }
                            else
                            {
                                step = -255;
                            }

                            break;

                        case -127:
                            // Formats bucket with a format string and takes that string's hash
                            // code. On runtimes with randomized string hashing, this value can
                            // differ from one process run to the next.
                            hash = bucket.ToString(epdfnd.vyicfx(45789)).GetHashCode();
                            step = -4;
                            break;

                        case -126:
                            // Ends the chain with a verdict computed from a helper value, without
                            // calling stage two. message keeps whatever this stage last wrote,
                            // which may still be null.
                            return epdfne.vyicga(0) != 0;

                        default:
                            step = epdeyt.vyleen(124);
                            break;
                    }
                }
            }

            // Forwarded path. The seed, reduced and possibly mixed, goes to stage two, and that
            // stage's result and message become this stage's own.
            return KeyCheckStage2.Check(seed, key, context, out message);
        }
    }
    /// <summary>
    /// Repeats stage one's structure with different divisors, masks and case numbers. The same rule
    /// holds: the first dispatched value must match a case.
    /// </summary>
    internal static class KeyCheckStage2
    {
        internal static bool Check(ulong seed, string key, epdflf context, out string message)
        {
            // hash starts at 0 in every stage. Nothing is carried over from stage one.
            int hash = 0;
            message = null;
            // Reduces the incoming seed again with this stage's own nonzero divisor. A seed that
            // is already smaller than the divisor passes through unchanged.
            seed %= (ulong)(long)epdfne.vyicga(237);
            bool routed = false;
            bool forward = false;
            bool mixSeed = true;
            int state = epdfne.vyicga(0);
            while (!routed)
            {
                state ^= epdfne.vyicga(1056);
                switch (state)
                {
                    case 126:
                        // Remainder test that can turn off mixing. On failure, state 1 is stored,
                        // and that is XORed with the mask before the next dispatch.
                        if (seed % (ulong)(long)epdfne.vyicga(239) >= (ulong)(long)epdfne.vyicga(22))
                        {
                            mixSeed = false;
                            routed = true;
                        }
                        else
                        {
                            state = 1;
                        }

                        break;

                    case 127:
                        // Hop whose target comes from a helper value. It is resolved through the
                        // same XOR on the next pass.
                        state = epdfne.vyicga(672);
                        break;

                    case 128:
                        // At or above this bound, the seed goes to stage three without mixing or
                        // bucketing.
                        if (seed >= (ulong)(long)epdfne.vyicga(238))
                        {
                            forward = true;
                            routed = true;
                        }
                        else
                        {
                            state = 254;
                        }

                        break;

                    case 129:
                        routed = true;
                        break;

                    default:
                        state = epdfne.vyicga(0);
                        break;
                }
            }

            if (!forward)
            {
                if (mixSeed)
                {
                    // Conditional XOR, reached only when the remainder test above did not clear
                    // mixSeed.
                    seed ^= (ulong)epdfne.vyicga(240);
                }

                // bucket uses a divisor different from the first reduction. It matters only for
                // the hash.
                ulong bucket = seed % (ulong)(long)epdfne.vyicga(241);
                int step = epdfne.vyicga(19);
                while (!forward)
                {
                    step ^= epdfne.vyicga(77);
                    switch (step)
                    {
                        case 133:
                            // Formats the seed into this stage's message template. message is null
                            // before this case runs.
                            message = string.Format(epdfnd.vyicfx(45768), (object)seed);
                            step = 6;
                            break;

                        case 134:
                            // Same length test as stage one, with its own suffix. Passing it sets
                            // forward, and the seed moves on.
                            if (Enumerable.Count(Enumerable.ToArray(hash.ToString() + epdfnd.vyicfx(45818))) >= epdfne.vyicga(6))
                            {
                                forward = true;
                            }
                            else
                            {
                                step = epdfne.vyicga(7);
                            }

                            break;

                        case 135:
                            // Needs message to be non-null, so it has to run after the formatting
                            // case. Its result is not stored.
                            message.Substring(epdfne.vyicga(0), message.Length - epdfne.vyicga(1));
                            step = 11;
                            break;

                        case 136:
                            // Hash of bucket's formatted text. It is read only by the length test.
                            hash = bucket.ToString(epdfnd.vyicfx(45809)).GetHashCode();
                            step = 7;
                            break;

                        case 137:
                            step = 8;
                            break;

                        case 138:
                            // Direct verdict that stops the chain at stage two.
                            return epdfne.vyicga(0) != 0;

                        default:
                            step = epdfne.vyicga(19);
                            break;
                    }
                }
            }

            // Hands the current seed on. The result and message are whatever stage three returns.
            return KeyCheckStage3.Check(seed, key, context, out message);
        }
    }
    /// <summary>
    /// Third stage. Its case labels are negative, so exactly one of the initial value and the mask
    /// must have its sign bit set for the XOR to land on them.
    /// </summary>
    internal static class KeyCheckStage3
    {
        internal static bool Check(ulong seed, string key, epdflf context, out string message)
        {
            int hash = 0;
            message = null;
            // Third modulo reduction of the seed. The divisor must not be zero.
            seed %= (ulong)(long)epdfne.vyicga(242);
            bool routed = false;
            bool forward = false;
            bool mixSeed = true;
            // The initial state comes from a helper in another namespace rather than from epdfne.
            // default resets to that same source.
            int state = IronXL.Converters.NamespaceDoc.xokyfq(88);
            while (!routed)
            {
                state ^= epdfne.vyicga(1091);
                switch (state)
                {
                    case -134:
                        // Mixing is turned off when the remainder reaches the threshold. Otherwise
                        // the loop moves on through the stored state.
                        if (seed % (ulong)(long)epdfne.vyicga(14) >= (ulong)(long)epdfne.vyicga(7))
                        {
                            mixSeed = false;
                            routed = true;
                        }
                        else
                        {
                            state = -6;
                        }

                        break;

                    case -133:
                        state = IronXL.Converters.NamespaceDoc.xokyfq(86);
                        break;

                    case -132:
                        // A seed at or above this bound is forwarded straight to stage four.
                        if (seed >= (ulong)(long)epdfne.vyicga(243))
                        {
                            forward = true;
                            routed = true;
                        }
                        else
                        {
                            state = -3;
                        }

                        break;

                    case -131:
                        routed = true;
                        break;

                    default:
                        state = IronXL.Converters.NamespaceDoc.xokyfq(88);
                        break;
                }
            }

            if (!forward)
            {
                if (mixSeed)
                {
                    // Sign-extending XOR, as in the earlier stages, applied only while mixSeed is
                    // still true.
                    seed ^= (ulong)epdfne.vyicga(244);
                }

                ulong bucket = seed % (ulong)(long)epdfne.vyicga(245);
                // The second loop's start value also comes from a helper, and default returns to
                // it. The first pass must hit a case or the loop never ends.
                int step = IronXL.Formatting.ConditionalFormattingRule.kmsyxt(133);
                while (!forward)
                {
                    step ^= epdfne.vyicga(1002);
                    switch (step)
                    {
                        case -127:
                            // Only place in this stage that writes message before a return.
                            message = string.Format(epdfnd.vyicfx(45804), (object)seed);
                            step = -255;
                            break;

                        case -126:
                            // hash depends only on bucket and the format string, not on key or
                            // context.
                            hash = bucket.ToString(epdfnd.vyicfx(45725)).GetHashCode();
                            step = -256;
                            break;

                        case -125:
                            step = IronXL.Formatting.ConditionalFormattingRule.kmsyxt(127);
                            break;

                        case -124:
                            // A passing length test ends the loop with forward set. A failing one
                            // continues through the stored step.
                            if (Enumerable.Count(Enumerable.ToArray(hash.ToString() + epdfnd.vyicfx(45713))) >= epdfne.vyicga(6))
                            {
                                forward = true;
                            }
                            else
                            {
                                step = -251;
                            }

                            break;

                        case -123:
                            // Requires message to be set already. The substring result is not
                            // used.
                            message.Substring(epdfne.vyicga(0), message.Length - epdfne.vyicga(1));
                            step = -254;
                            break;

                        case -122:
                            // Returns without calling stage four.
                            return epdfne.vyicga(0) != 0;

                        default:
                            step = IronXL.Formatting.ConditionalFormattingRule.kmsyxt(133);
                            break;
                    }
                }
            }

            // Passes the possibly mixed seed to stage four.
            return KeyCheckStage4.Check(seed, key, context, out message);
        }
    }
    /// <summary>
    /// Fourth stage, with the same two-loop shape. Its first loop starts and masks with epdfne
    /// values.
    /// </summary>
    internal static class KeyCheckStage4
    {
        internal static bool Check(ulong seed, string key, epdflf context, out string message)
        {
            int hash = 0;
            message = null;
            // Reduces the seed yet again. Each stage's divisor bounds the range of seeds the next
            // stage can see.
            seed %= (ulong)(long)epdfne.vyicga(246);
            bool routed = false;
            bool forward = false;
            bool mixSeed = true;
            int state = epdfne.vyicga(1093);
            while (!routed)
            {
                state ^= epdfne.vyicga(1087);
                switch (state)
                {
                    case 129:
                        // Remainder test. Reaching the threshold keeps the seed unmixed and ends
                        // routing.
                        if (seed % (ulong)(long)epdfne.vyicga(248) >= (ulong)(long)epdfne.vyicga(22))
                        {
                            mixSeed = false;
                            routed = true;
                        }
                        else
                        {
                            state = epdfne.vyicga(1095);
                        }

                        break;

                    case 130:
                        state = 255;
                        break;

                    case 131:
                        // Bound check that forwards the seed to stage five untouched.
                        if (seed >= (ulong)(long)epdfne.vyicga(247))
                        {
                            forward = true;
                            routed = true;
                        }
                        else
                        {
                            state = 252;
                        }

                        break;

                    case 132:
                        routed = true;
                        break;

                    default:
                        state = epdfne.vyicga(1093);
                        break;
                }
            }

            if (!forward)
            {
                if (mixSeed)
                {
                    // XOR applied only on the mixing path.
                    seed ^= (ulong)epdfne.vyicga(249);
                }

                // bucket is computed once, before the second loop, so every case in that loop sees
                // the same value.
                ulong bucket = seed % (ulong)(long)epdfne.vyicga(250);
                int step = IronXL.Formatting.ConditionalFormattingRule.kmsyxt(133);
                while (!forward)
                {
                    step ^= epdfne.vyicga(970);
                    switch (step)
                    {
                        case -125:
                            // Writes message from a template and the current seed.
                            message = string.Format(epdfnd.vyicfx(45752), (object)seed);
                            step = -251;
                            break;

                        case -124:
                            // Hashes the formatted bucket. The length test that follows reads this
                            // value.
                            hash = bucket.ToString(epdfnd.vyicfx(45737)).GetHashCode();
                            step = -249;
                            break;

                        case -123:
                            // Length test on hash text plus suffix. A pass forwards to stage five.
                            if (Enumerable.Count(Enumerable.ToArray(hash.ToString() + epdfnd.vyicfx(45739))) >= epdfne.vyicga(6))
                            {
                                forward = true;
                            }
                            else
                            {
                                step = -255;
                            }

                            break;

                        case -122:
                            // Step target taken from a helper in a third class. It is decoded by
                            // the next XOR like any other.
                            step = epdeyx.rbuorz(132);
                            break;

                        case -121:
                            // message must be non-null here. The substring is discarded.
                            message.Substring(epdfne.vyicga(0), message.Length - epdfne.vyicga(1));
                            step = -246;
                            break;

                        case -120:
                            // Stops the chain with a helper-derived verdict.
                            return epdfne.vyicga(0) != 0;

                        default:
                            step = IronXL.Formatting.ConditionalFormattingRule.kmsyxt(133);
                            break;
                    }
                }
            }

            // Forwards to stage five.
            return KeyCheckStage5.Check(seed, key, context, out message);
        }
    }
    /// <summary>
    /// Fifth stage. Here the bound check is the case listed first, but which case runs first
    /// depends on the initial value XOR the mask.
    /// </summary>
    internal static class KeyCheckStage5
    {
        internal static bool Check(ulong seed, string key, epdflf context, out string message)
        {
            int hash = 0;
            message = null;
            // Modulo reduction with this stage's divisor.
            seed %= (ulong)(long)epdfne.vyicga(251);
            bool routed = false;
            bool forward = false;
            bool mixSeed = true;
            // Starts from the same helper value, and uses the same mask, as stage six's first
            // loop. The first dispatched case number is therefore identical in both stages.
            int state = epdfne.vyicga(5);
            while (!routed)
            {
                state ^= epdfne.vyicga(1096);
                switch (state)
                {
                    case 129:
                        // A seed at or above this bound forwards unchanged to stage six.
                        if (seed >= (ulong)(long)epdfne.vyicga(252))
                        {
                            forward = true;
                            routed = true;
                        }
                        else
                        {
                            state = epdfne.vyicga(1);
                        }

                        break;

                    case 130:
                        // Remainder test that can switch off mixing.
                        if (seed % (ulong)(long)epdfne.vyicga(253) >= (ulong)(long)epdfne.vyicga(16))
                        {
                            mixSeed = false;
                            routed = true;
                        }
                        else
                        {
                            state = 7;
                        }

                        break;

                    case 131:
                        state = 0;
                        break;

                    case 132:
                        routed = true;
                        break;

                    default:
                        state = epdfne.vyicga(5);
                        break;
                }
            }

            if (!forward)
            {
                if (mixSeed)
                {
                    // Conditional XOR of the seed before bucketing.
                    seed ^= (ulong)epdfne.vyicga(254);
                }

                // bucket reuses a divisor index that the earlier stages used as a threshold. It
                // only feeds the hash.
                ulong bucket = seed % (ulong)(long)epdfne.vyicga(8);
                int step = IronXL.Formatting.ConditionalFormattingRule.kmsyxt(129);
                while (!forward)
                {
                    step ^= epdfne.vyicga(1009);
                    switch (step)
                    {
                        case -132:
                            // Length test. Success sets forward and leads to stage six.
                            if (Enumerable.Count(Enumerable.ToArray(hash.ToString() + epdfnd.vyicfx(45659))) >= epdfne.vyicga(6))
                            {
                                forward = true;
                            }
                            else
                            {
                                step = -250;
                            }

                            break;

                        case -131:
                            // Sets message from the seed.
                            message = string.Format(epdfnd.vyicfx(45650), (object)seed);
                            step = -252;
                            break;

                        case -130:
                            hash = bucket.ToString(epdfnd.vyicfx(45637)).GetHashCode();
                            step = -249;
                            break;

                        case -129:
                            // Runs on message, so it must come after the formatting case to avoid
                            // a null reference.
                            message.Substring(epdfne.vyicga(0), message.Length - epdfne.vyicga(1));
                            step = -6;
                            break;

                        case -128:
                            step = IronXL.Converters.NamespaceDoc.xokyfq(88);
                            break;

                        case -127:
                            // Returns directly, skipping stages six and later.
                            return epdfne.vyicga(0) != 0;

                        default:
                            step = IronXL.Formatting.ConditionalFormattingRule.kmsyxt(129);
                            break;
                    }
                }
            }

            // Forwards to stage six.
            return KeyCheckStage6.Check(seed, key, context, out message);
        }
    }
    /// <summary>
    /// Sixth stage. Its first loop begins exactly like stage five's, but its cases carry different
    /// numbers and bodies.
    /// </summary>
    internal static class KeyCheckStage6
    {
        internal static bool Check(ulong seed, string key, epdflf context, out string message)
        {
            int hash = 0;
            message = null;
            // Reduces the seed with this stage's divisor.
            seed %= (ulong)(long)epdfne.vyicga(255);
            bool routed = false;
            bool forward = false;
            bool mixSeed = true;
            int state = epdfne.vyicga(5);
            while (!routed)
            {
                state ^= epdfne.vyicga(1096);
                switch (state)
                {
                    case 127:
                        state = 252;
                        break;

                    case 128:
                        // Remainder test that can disable mixing for this stage.
                        if (seed % (ulong)(long)epdfne.vyicga(257) >= (ulong)(long)epdfne.vyicga(19))
                        {
                            mixSeed = false;
                            routed = true;
                        }
                        else
                        {
                            state = 1;
                        }

                        break;

                    case 129:
                        // At or above this bound, the seed goes to stage seven unchanged.
                        if (seed >= (ulong)(long)epdfne.vyicga(256))
                        {
                            forward = true;
                            routed = true;
                        }
                        else
                        {
                            state = 3;
                        }

                        break;

                    case 130:
                        routed = true;
                        break;

                    default:
                        state = epdfne.vyicga(5);
                        break;
                }
            }

            if (!forward)
            {
                if (mixSeed)
                {
                    // Mixing XOR, skipped if the remainder test cleared mixSeed.
                    seed ^= (ulong)epdfne.vyicga(258);
                }

                ulong bucket = seed % (ulong)(long)epdfne.vyicga(259);
                // The second loop uses the same start value as the first loop but XORs it with a
                // different mask, so it begins on a different case.
                int step = epdfne.vyicga(5);
                while (!forward)
                {
                    step ^= epdfne.vyicga(1086);
                    switch (step)
                    {
                        case 124:
                            // Length test on the hash text. A pass forwards the seed.
                            if (Enumerable.Count(Enumerable.ToArray(hash.ToString() + epdfnd.vyicfx(45687))) >= epdfne.vyicga(6))
                            {
                                forward = true;
                            }
                            else
                            {
                                step = 3;
                            }

                            break;

                        case 125:
                            step = 1;
                            break;

                        case 126:
                            // Hash of the formatted bucket, used only by the length test.
                            hash = bucket.ToString(epdfnd.vyicfx(45677)).GetHashCode();
                            step = 0;
                            break;

                        case 127:
                            // Writes message for this stage from the seed.
                            message = string.Format(epdfnd.vyicfx(45679), (object)seed);
                            step = 252;
                            break;

                        case 128:
                            // Expects message to be set. The substring result is not kept.
                            message.Substring(epdfne.vyicga(0), message.Length - epdfne.vyicga(1));
                            step = 253;
                            break;

                        case 129:
                            // Direct verdict that ends the chain in stage six.
                            return epdfne.vyicga(0) != 0;

                        default:
                            step = epdfne.vyicga(5);
                            break;
                    }
                }
            }

            // Forwards to stage seven.
            return KeyCheckStage7.Check(seed, key, context, out message);
        }
    }
    /// <summary>
    /// Seventh and last stage in this file. Its forward path leads to KeyCheckStage8 rather than to
    /// another stage like this one.
    /// </summary>
    internal static class KeyCheckStage7
    {
        internal static bool Check(ulong seed, string key, epdflf context, out string message)
        {
            int hash = 0;
            message = null;
            // Final modulo reduction before the seed leaves this file.
            seed %= (ulong)(long)epdfne.vyicga(260);
            bool routed = false;
            bool forward = false;
            bool mixSeed = true;
            int state = epdfne.vyicga(1);
            while (!routed)
            {
                state ^= epdfne.vyicga(1086);
                switch (state)
                {
                    case 124:
                        // Remainder test that can turn off mixing before bucketing.
                        if (seed % (ulong)(long)epdfne.vyicga(262) >= (ulong)(long)epdfne.vyicga(21))
                        {
                            mixSeed = false;
                            routed = true;
                        }
                        else
                        {
                            state = 3;
                        }

                        break;

                    case 125:
                        // A seed at or above this bound reaches KeyCheckStage8 without further
                        // change.
                        if (seed >= (ulong)(long)epdfne.vyicga(261))
                        {
                            forward = true;
                            routed = true;
                        }
                        else
                        {
                            state = 0;
                        }

                        break;

                    case 126:
                        state = 2;
                        break;

                    case 127:
                        routed = true;
                        break;

                    default:
                        state = epdfne.vyicga(1);
                        break;
                }
            }

            if (!forward)
            {
                if (mixSeed)
                {
                    // Conditional XOR. The mixed value is what KeyCheckStage8 later receives.
                    seed ^= (ulong)epdfne.vyicga(263);
                }

                ulong bucket = seed % (ulong)(long)epdfne.vyicga(264);
                // Start value for the second loop, from the helper used in stage three. The first
                // XOR must land on a negative case label.
                int step = IronXL.Converters.NamespaceDoc.xokyfq(86);
                while (!forward)
                {
                    step ^= epdfne.vyicga(1056);
                    switch (step)
                    {
                        case -134:
                            // Length test that, on success, sends the seed to KeyCheckStage8.
                            if (Enumerable.Count(Enumerable.ToArray(hash.ToString() + epdfnd.vyicfx(45578))) >= epdfne.vyicga(6))
                            {
                                forward = true;
                            }
                            else
                            {
                                step = -5;
                            }

                            break;

                        case -133:
                            // Formats the seed into this stage's message.
                            message = string.Format(epdfnd.vyicfx(45569), (object)seed);
                            step = -2;
                            break;

                        case -132:
                            hash = bucket.ToString(epdfnd.vyicfx(45618)).GetHashCode();
                            step = -6;
                            break;

                        case -131:
                            // Step target shared with stage one's second-loop start value. It is
                            // decoded by this stage's own mask.
                            step = epdeyt.vyleen(124);
                            break;

                        case -130:
                            // Requires a non-null message. Its result is discarded.
                            message.Substring(epdfne.vyicga(0), message.Length - epdfne.vyicga(1));
                            step = -1;
                            break;

                        case -129:
                            // Returns without calling KeyCheckStage8.
                            return epdfne.vyicga(0) != 0;

                        default:
                            step = IronXL.Converters.NamespaceDoc.xokyfq(86);
                            break;
                    }
                }
            }

            // Hands seed, key and context to KeyCheckStage8. Its result and message are returned
            // unchanged.
            return KeyCheckStage8.Check(seed, key, context, out message);
        }
    }
}
