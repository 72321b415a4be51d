/*
 * Runs a license key and a product value through two chains of static classes that pass a ulong
 * seed from one class to the next. LicenseValidator.Validate starts the checking chain,
 * LicenseCheckStep1 through LicenseCheckStep9, which ends in cypldi.uogeek, and turns any
 * exception from that chain into a LicensingException for the product. The relay chain,
 * LicenseRelayStep1 through LicenseRelayStep5, ends in LicenseRelayFinal, which keeps a static
 * accepted flag and hands the key and product to cypldx.mancoe once that flag is set. Each step
 * reduces the seed with a modulo, may XOR it, and runs switch-based state loops whose dispatch
 * values depend on cyplgz.clyycn and related lookups, so the path is set by those returned values
 * rather than by the literals shown. Apart from LicenseRelayFinal, no step reads the key; it is
 * only carried forward.
 */
using System;
using System.Linq;
using IronSoftware.Exceptions;


#pragma warning disable 0618
namespace AlleNo.Extensions
{
    /// <summary>
    /// First link of the relay chain. It holds no state of its own.
    /// </summary>
    internal static class LicenseRelayStep1
    {
        /// <summary>
        /// Reduces the seed and runs two dispatch loops, then either forwards to LicenseRelayStep2
        /// or returns without forwarding. The key and product pass through unchanged, so whether
        /// the chain continues depends only on the seed and on the values returned by the lookup
        /// calls.
        /// </summary>
        internal static void Forward(ulong seed, string licenseKey, cyplfd product)
        {
            // Holds a string hash that matters only for its printed length in the second loop. If
            // the length test is reached before the hash is computed, it is still 0, which prints
            // as "0".
            var hash = default(int);

            // Bounds the seed to below the looked-up divisor. For example, a divisor of 1000 turns
            // a seed of 123456 into 456. The int result is cast to ulong, and a zero divisor would
            // throw DivideByZeroException, which nothing in this method catches.
            seed %= (ulong)cyplgz.clyycn(934);

            // Starting state of the first loop. Each pass XORs it with a fixed looked-up key
            // before the switch, so a literal case label is reached only when state and key
            // combine to that value.
            int state = cyplec.pttwuf.tqeseq(83);
            while (true)
            {
                // The XOR also applies after every continue, so a value a case assigns is XORed
                // again before the next dispatch. With an XOR key of 5, for example, assigning -4
                // makes the next switch value -4 ^ 5 = -7.
                state ^= cyplgz.clyycn(1095);
                switch (state)
                {
                    // Only redirects to another state; it changes neither the seed nor the hash.
                    case -135:
                        state = -4;
                        continue;

                    case -134:
                        // Early exit: a seed at or above the threshold skips the rest of this step
                        // and goes straight to the next one. The return keeps this step from also
                        // forwarding at its end.
                        if (seed >= (ulong)cyplgz.clyycn(935))
                        {
                            LicenseRelayStep2.Forward(seed, licenseKey, product);
                            return;
                        }

                        // A seed below the threshold moves to a state drawn from another lookup
                        // class, so the next branch depends on that lookup rather than on the
                        // seed.
                        state = cyplet.ocfcds(85);
                        continue;

                    case -133:
                        // Tests the seed's remainder against a second bound. When the remainder is
                        // large enough, break leaves the switch, and the break after the switch
                        // ends the loop with the seed unchanged.
                        if (seed % (ulong)cyplgz.clyycn(936) >= (ulong)cyplgz.clyycn(29))
                        {
                            break;
                        }

                        // Otherwise the loop carries on with a literal state, which is XORed again
                        // before the next dispatch.
                        state = -7;
                        continue;

                    case -132:
                        // Scrambles the seed with a looked-up mask and ends the loop. It is the
                        // only case in the first loop that alters the seed, and applying the same
                        // mask again would undo it.
                        seed ^= (ulong)cyplgz.clyycn(937);
                        break;

                    // Any unlisted state restarts the loop from its initial value, so the loop
                    // ends only through one of the exiting cases.
                    default:
                        state = cyplec.pttwuf.tqeseq(83);
                        continue;
                }

                // Reached only after a case breaks out of the switch, since continue skips it.
                // Apart from the early return, this is the only way out of the first loop.
                break;
            }

            // The remainder feeds only the hash below; the seed is forwarded as it stood after the
            // first loop.
            var remainder = seed % (ulong)cyplgz.clyycn(662);
            // Second loop, built the same way with its own start value and XOR key. Its cases
            // compute the hash, test its length, redirect, or return.
            int step = cypktx.hrranr(95);
            while (true)
            {
                step ^= cyplgz.clyycn(777);
                switch (step)
                {
                    case -134:
                        // Formats the remainder with a looked-up format string and keeps only that
                        // string's hash code. On .NET Core, string hash codes are randomized per
                        // process, so the printed length of the hash need not be the same from run
                        // to run.
                        hash = remainder.ToString(cyplgy.clyyck(11699)).GetHashCode();
                        step = -10;
                        continue;

                    case -133:
                        step = cyplet.ocfcds(80);
                        continue;

                    case -132:
                        // Counts the characters of the hash printed as text plus a looked-up
                        // suffix; a negative hash adds one character for the minus sign. Reaching
                        // the threshold breaks out of the loop, so the method forwards below;
                        // otherwise the loop moves to another state.
                        if ((hash.ToString() + cyplgy.clyyck(11693)).ToArray().Count() >= cyplgz.clyycn(6))
                        {
                            break;
                        }

                        step = -9;
                        continue;

                    case -131:
                        // Ends this step without calling LicenseRelayStep2, so the rest of the
                        // relay chain, including LicenseRelayFinal, is skipped on this path.
                        return;

                    // Unknown states restart the second loop from its starting value.
                    default:
                        step = cypktx.hrranr(95);
                        continue;
                }

                break;
            }

            // Normal exit: passes the possibly reduced and XORed seed, with the untouched key and
            // product, to the next relay step.
            LicenseRelayStep2.Forward(seed, licenseKey, product);
        }
    }

    /// <summary>
    /// Second relay link. It repeats the first link's layout with its own divisors, masks, start
    /// states and XOR keys, and forwards to LicenseRelayStep3.
    /// </summary>
    internal static class LicenseRelayStep2
    {
        internal static void Forward(ulong seed, string licenseKey, cyplfd product)
        {
            var hash = default(int);

            // Reduces the seed again with this step's divisor; only a later XOR can raise it
            // afterwards.
            seed %= (ulong)cyplgz.clyycn(938);

            int state = cyplgz.clyycn(115);
            while (true)
            {
                state ^= cyplgz.clyycn(81);
                switch (state)
                {
                    case 149:
                        // Second-bound test on the seed's remainder. On success, the loop ends
                        // with the seed unchanged.
                        if (seed % (ulong)cyplgz.clyycn(940) >= (ulong)cyplgz.clyycn(5))
                        {
                            break;
                        }

                        state = 23;
                        continue;

                    case 150:
                        state = 25;
                        continue;

                    case 151:
                        // Early forward to LicenseRelayStep3 when the seed reaches the threshold.
                        // The return stops the forward at the end of the method from also running.
                        if (seed >= (ulong)cyplgz.clyycn(939))
                        {
                            LicenseRelayStep3.Forward(seed, licenseKey, product);
                            return;
                        }

                        state = cyplgz.clyycn(50);
                        continue;

                    case 152:
                        // Applies this step's mask and leaves the loop.
                        seed ^= (ulong)cyplgz.clyycn(941);
                        break;

                    default:
                        state = cyplgz.clyycn(115);
                        continue;
                }

                break;
            }

            // Used only to build the hash string; it never changes the forwarded seed.
            var remainder = seed % (ulong)cyplgz.clyycn(942);
            int step = cyplgz.clyycn(8);
            while (true)
            {
                step ^= cyplgz.clyycn(1091);
                switch (step)
                {
                    case 142:
                        // Hash of the formatted remainder. Only its printed length matters to the
                        // test below.
                        hash = remainder.ToString(cyplgy.clyyck(11671)).GetHashCode();
                        step = 27;
                        continue;

                    case 143:
                        step = 4;
                        continue;

                    case 144:
                        // Enough characters breaks the loop and leads to the forward at the end of
                        // the method; too few sends the loop to another state.
                        if ((hash.ToString() + cyplgy.clyyck(11667)).ToArray().Count() >= cyplgz.clyycn(6))
                        {
                            break;
                        }

                        step = 26;
                        continue;

                    case 145:
                        // Stops the chain here without forwarding.
                        return;

                    default:
                        step = cyplgz.clyycn(8);
                        continue;
                }

                break;
            }

            // Forwards to the third relay step.
            LicenseRelayStep3.Forward(seed, licenseKey, product);
        }
    }

    /// <summary>
    /// Third relay link with the same structure; it forwards to LicenseRelayStep4.
    /// </summary>
    internal static class LicenseRelayStep3
    {
        internal static void Forward(ulong seed, string licenseKey, cyplfd product)
        {
            var hash = default(int);

            // This step's own modulo bound on the seed.
            seed %= (ulong)cyplgz.clyycn(943);

            int state = cyplet.ocfcds(80);
            while (true)
            {
                state ^= cyplgz.clyycn(1091);
                switch (state)
                {
                    case -136:
                        state = -13;
                        continue;

                    case -135:
                        if (seed % (ulong)cyplgz.clyycn(479) >= (ulong)cyplgz.clyycn(8))
                        {
                            break;
                        }

                        state = cypktx.hrranr(95);
                        continue;

                    case -134:
                        // A seed at or above this threshold goes straight to LicenseRelayStep4 and
                        // skips the hash loop.
                        if (seed >= (ulong)cyplgz.clyycn(944))
                        {
                            LicenseRelayStep4.Forward(seed, licenseKey, product);
                            return;
                        }

                        state = -14;
                        continue;

                    case -133:
                        // Applies this step's mask and ends the first loop.
                        seed ^= (ulong)cyplgz.clyycn(945);
                        break;

                    default:
                        state = cyplet.ocfcds(80);
                        continue;
                }

                break;
            }

            // Remainder used only for the hash string below.
            var remainder = seed % (ulong)cyplgz.clyycn(287);
            int step = cyplec.pttwuf.tqeseq(89);
            while (true)
            {
                step ^= cyplgz.clyycn(81);
                switch (step)
                {
                    case -148:
                        step = -29;
                        continue;

                    case -147:
                        // The length test appears before the hash case here. If the step sequence
                        // reaches it first, the hash is still 0 and the test measures "0" plus the
                        // suffix.
                        if ((hash.ToString() + cyplgy.clyyck(11658)).ToArray().Count() >= cyplgz.clyycn(6))
                        {
                            break;
                        }

                        step = -32;
                        continue;

                    case -146:
                        // Computes the hash from the formatted remainder, then moves to a state
                        // from another lookup class.
                        hash = remainder.ToString(cyplgy.clyyck(11649)).GetHashCode();
                        step = cyplet.ocfcds(73);
                        continue;

                    case -145:
                        // Returns without reaching LicenseRelayStep4.
                        return;

                    default:
                        step = cyplec.pttwuf.tqeseq(89);
                        continue;
                }

                break;
            }

            // Forwards to the fourth relay step.
            LicenseRelayStep4.Forward(seed, licenseKey, product);
        }
    }

    /// <summary>
    /// Fourth relay link; it forwards to LicenseRelayStep5.
    /// </summary>
    internal static class LicenseRelayStep4
    {
        internal static void Forward(ulong seed, string licenseKey, cyplfd product)
        {
            var hash = default(int);

            // Bounds the seed with this step's divisor.
            seed %= (ulong)cyplgz.clyycn(946);

            int state = cyplgz.clyycn(0);
            while (true)
            {
                state ^= cyplgz.clyycn(1090);
                switch (state)
                {
                    case 133:
                        if (seed % (ulong)cyplgz.clyycn(592) >= (ulong)cyplgz.clyycn(35))
                        {
                            break;
                        }

                        state = 15;
                        continue;

                    case 134:
                        state = cyplgz.clyycn(1);
                        continue;

                    case 135:
                        // Early forward to LicenseRelayStep5 for seeds at or above the threshold.
                        if (seed >= (ulong)cyplgz.clyycn(947))
                        {
                            LicenseRelayStep5.Forward(seed, licenseKey, product);
                            return;
                        }

                        state = 2;
                        continue;

                    case 136:
                        // XORs the seed with this step's mask and ends the first loop.
                        seed ^= (ulong)cyplgz.clyycn(948);
                        break;

                    default:
                        state = cyplgz.clyycn(0);
                        continue;
                }

                break;
            }

            // Remainder used only for the hash string below.
            var remainder = seed % (ulong)cyplgz.clyycn(949);
            int step = cyplgz.clyycn(480);
            while (true)
            {
                step ^= cyplgz.clyycn(1099);
                switch (step)
                {
                    case 147:
                        hash = remainder.ToString(cyplgy.clyyck(11624)).GetHashCode();
                        step = 24;
                        continue;

                    case 148:
                        step = 25;
                        continue;

                    case 149:
                        // A length at or above the threshold leads to the forward; a shorter one
                        // redirects the loop.
                        if ((hash.ToString() + cyplgy.clyyck(11626)).ToArray().Count() >= cyplgz.clyycn(6))
                        {
                            break;
                        }

                        step = cyplgz.clyycn(493);
                        continue;

                    case 150:
                        // Stops the relay chain at this step.
                        return;

                    default:
                        step = cyplgz.clyycn(480);
                        continue;
                }

                break;
            }

            // Forwards to the fifth relay step.
            LicenseRelayStep5.Forward(seed, licenseKey, product);
        }
    }

    /// <summary>
    /// Fifth relay link. Instead of another numbered step, it leads to LicenseRelayFinal.
    /// </summary>
    internal static class LicenseRelayStep5
    {
        internal static void Forward(ulong seed, string licenseKey, cyplfd product)
        {
            var hash = default(int);

            // Final modulo bound before the seed reaches LicenseRelayFinal.
            seed %= (ulong)cyplgz.clyycn(950);

            int state = cyplgz.clyycn(5);
            while (true)
            {
                state ^= cyplgz.clyycn(1099);
                switch (state)
                {
                    case 143:
                        // A seed at or above this threshold goes straight to LicenseRelayFinal.
                        if (seed >= (ulong)cyplgz.clyycn(951))
                        {
                            LicenseRelayFinal.Forward(seed, licenseKey, product);
                            return;
                        }

                        state = 28;
                        continue;

                    case 144:
                        state = cyplgz.clyycn(474);
                        continue;

                    case 145:
                        if (seed % (ulong)cyplgz.clyycn(621) >= (ulong)cyplgz.clyycn(35))
                        {
                            break;
                        }

                        state = 31;
                        continue;

                    case 146:
                        // Applies the last mask and ends the first loop.
                        seed ^= (ulong)cyplgz.clyycn(952);
                        break;

                    default:
                        state = cyplgz.clyycn(5);
                        continue;
                }

                break;
            }

            // Remainder used only for the hash string below.
            var remainder = seed % (ulong)cyplgz.clyycn(953);
            int step = cyplgz.clyycn(0);
            while (true)
            {
                step ^= cyplgz.clyycn(1099);
                switch (step)
                {
                    case 140:
                        // Decides whether the method continues to LicenseRelayFinal. The hash may
                        // still be 0 if this case runs before the hash case.
                        if ((hash.ToString() + cyplgy.clyyck(11597)).ToArray().Count() >= cyplgz.clyycn(6))
                        {
                            break;
                        }

                        step = 2;
                        continue;

                    case 141:
                        hash = remainder.ToString(cyplgy.clyyck(11588)).GetHashCode();
                        step = cyplgz.clyycn(1);
                        continue;

                    case 142:
                        step = 3;
                        continue;

                    case 143:
                        // Returns without reaching LicenseRelayFinal.
                        return;

                    default:
                        step = cyplgz.clyycn(0);
                        continue;
                }

                break;
            }

            // Hands the seed, key and product to LicenseRelayFinal.
            LicenseRelayFinal.Forward(seed, licenseKey, product);
        }
    }

    /// <summary>
    /// Last relay link. Unlike the other steps, it keeps state across calls and reads the license
    /// key.
    /// </summary>
    internal static class LicenseRelayFinal
    {
        /// <summary>
        /// Once set to true, it is never cleared in this code, so every later call, with any seed
        /// or key, skips the comparison and goes straight to cypldx.mancoe. As a static field, it
        /// is shared by all callers and threads in the process.
        /// </summary>
        internal static bool accepted;

        /// <summary>
        /// Builds a string from the seed and the key, compares it with the seed's formatted form,
        /// and on a match hands the key and product to cypldx.mancoe.
        /// </summary>
        internal static void Forward(ulong seed, string licenseKey, cyplfd product)
        {
            // Adds the current millisecond, 0 to 999, so the same incoming seed can give different
            // values on different calls. For example, a seed of 40 at 250 ms becomes 290.
            seed += (ulong)DateTime.Now.Millisecond;
            // Prints the seed with default formatting and places it, with two looked-up strings,
            // around the key.
            string combined = seed + cyplgy.clyyck(11584) + licenseKey + cyplgy.clyyck(11564);
            // The comparison runs only while the flag is still false. Its result is stored, so a
            // single match is enough for all later calls.
            if (!accepted)
                accepted = combined == seed.ToString(cyplgy.clyyck(11557));
            // If no match has happened yet, nothing is passed on.
            if (!accepted)
                return;
            // Reached only when the flag is true.
            cypldx.mancoe(licenseKey, product);
        }
    }

    /// <summary>
    /// Entry point of the checking chain. Callers get either the chain's boolean or a
    /// LicensingException.
    /// </summary>
    internal static class LicenseValidator
    {
        /// <summary>
        /// Returns whatever the last step reached produces: cypldi.uogeek's result, or a value
        /// returned early from a step's loop.
        /// </summary>
        public static bool Validate(string licenseKey, cyplfd product)
        {
            try
            {
                // Every call starts from the same looked-up seed. No check step reads the key, so
                // the path through the steps does not depend on it; the key matters only once it
                // reaches cypldi.uogeek.
                var seed = (ulong)cyplgz.clyycn(954);

                return LicenseCheckStep1.Check(seed, licenseKey, product);
            }
            catch (System.Exception ex)
            {
                // Any exception, including one that is already a LicensingException, is rewrapped
                // with the product and the original message. A null message becomes an empty
                // string, surrounding whitespace is trimmed, and the original exception is not
                // attached as an inner exception.
                throw new LicensingException(product, (ex.Message ?? "").Trim());
            }
        }
    }

    /// <summary>
    /// First checking step. Every step up to LicenseCheckStep9 has this shape: it either moves on
    /// to the next step or returns a boolean itself.
    /// </summary>
    internal static class LicenseCheckStep1
    {
        /// <summary>
        /// Reduces the seed, then either forwards at once or, after an optional XOR, runs a nested
        /// state loop that can forward, return a value, or keep looping.
        /// </summary>
        internal static bool Check(ulong seed, string licenseKey, cyplfd product)
        {
            // Starts as null. If the length test runs before it is set, concatenating null gives
            // just the suffix, so the test then measures the suffix alone.
            var digits = default(string);

            // Bounds the seed with a looked-up divisor. A zero divisor would throw, and Validate
            // turns that into a LicensingException.
            seed %= (ulong)cyplgz.clyycn(955);

            // The decimal conversion compares the full ulong range exactly with the int threshold,
            // including a negative threshold. A seed at or above the threshold goes straight to
            // the next step and skips the loop.
            if ((decimal)seed >= cyplgz.clyycn(521))
            {
                return LicenseCheckStep2.Check(seed, licenseKey, product);
            }

            // Seeds whose remainder falls below the second bound are XORed with a mask; other
            // seeds keep their value. This must happen before the remainder is taken, because both
            // that remainder and the forwarded seed use the result.
            if (seed % (ulong)cyplgz.clyycn(495) < (ulong)cyplgz.clyycn(567))
            {
                seed ^= (ulong)cyplgz.clyycn(956);
            }

            // Source of the digits string, of which only the formatted length is tested.
            var remainder = seed % (ulong)cyplgz.clyycn(957);

            // Inner selector: picks which action runs when the outer state reaches the dispatch
            // case.
            int step = cyplgz.clyycn(8);
            // Outer selector. It starts at 0, so the first dispatch value is just the looked-up
            // XOR key.
            int state = 0;
            while (true)
            {
                // XORed on every pass, as in the relay loops.
                state ^= cyplgz.clyycn(475);
                switch (state)
                {
                    case 141:
                        // After the inner break, control leaves the outer switch and reaches the
                        // step XOR and the state reset after the switch, so every action is
                        // followed by a change of step.
                        switch (step)
                        {
                            case 139:
                                // Formats the remainder into the string the length test uses.
                                digits = remainder.ToString(cyplgy.clyyck(11553));
                                step = 3;
                                break;

                            case 140:
                                step = 2;
                                break;

                            case 141:
                                // Moves on to LicenseCheckStep2 only if the digits plus a suffix
                                // reach a minimum character count; otherwise step is set and the
                                // loop continues.
                                if ((digits + cyplgy.clyyck(11534)).ToArray().Count() >= cyplgz.clyycn(6))
                                {
                                    return LicenseCheckStep2.Check(seed, licenseKey, product);
                                }

                                step = cyplgz.clyycn(0);
                                break;

                            case 142:
                                // Ends the whole chain with a boolean taken from a lookup rather
                                // than from any test; LicenseCheckStep2 is never called on this
                                // path.
                                return cyplgz.clyycn(0) != 0;

                            // An unmatched step resets the outer state, and continue skips the
                            // step XOR for that pass.
                            default:
                                state = cyplgz.clyycn(480);
                                continue;
                        }

                        break;

                    // Restarts both selectors from their initial values.
                    case 142:
                        step = cyplgz.clyycn(8);
                        state = 0;
                        continue;

                    // Plain redirect of the outer state.
                    case 143:
                        state = 31;
                        continue;

                    // Leaves the switch without acting, so only the step XOR and the state reset
                    // after the switch take effect.
                    case 144:
                        break;

                    // Unmatched outer states are replaced by a fixed looked-up state.
                    default:
                        state = cyplgz.clyycn(474);
                        continue;
                }

                // Runs after every break out of the outer switch. It advances step by XOR (step 3
                // with key 142 gives 141, for example) and resets state to the same looked-up
                // value, so consecutive passes differ only in step.
                step ^= cyplgz.clyycn(86);
                state = cyplgz.clyycn(474);
            }
        }
    }

    /// <summary>
    /// Second checking step, built the same way with its own divisors, masks, selector starts and
    /// XOR keys; it leads to LicenseCheckStep3.
    /// </summary>
    internal static class LicenseCheckStep2
    {
        internal static bool Check(ulong seed, string licenseKey, cyplfd product)
        {
            var digits = default(string);

            seed %= (ulong)cyplgz.clyycn(958);

            // High seeds skip the loop and go straight to LicenseCheckStep3.
            if ((decimal)seed >= cyplgz.clyycn(959))
            {
                return LicenseCheckStep3.Check(seed, licenseKey, product);
            }

            // Low remainders are XORed with this step's mask before the remainder is taken.
            if (seed % (ulong)cyplgz.clyycn(484) < (ulong)cyplgz.clyycn(110))
            {
                seed ^= (ulong)cyplgz.clyycn(960);
            }

            var remainder = seed % (ulong)cyplgz.clyycn(961);

            int step = cyplgz.clyycn(23);
            int state = cyplet.ocfcds(76);
            while (true)
            {
                state ^= cyplgz.clyycn(1096);
                switch (state)
                {
                    case -139:
                        switch (step)
                        {
                            case 143:
                                // The test case is listed before the case that sets digits. Which
                                // runs first depends on the step sequence, and a null digits
                                // string makes the test measure the suffix alone.
                                if ((digits + cyplgy.clyyck(11352)).ToArray().Count() >= cyplgz.clyycn(6))
                                {
                                    return LicenseCheckStep3.Check(seed, licenseKey, product);
                                }

                                step = 4;
                                break;

                            case 144:
                                step = 6;
                                break;

                            case 145:
                                digits = remainder.ToString(cyplgy.clyyck(11339));
                                step = cyplgz.clyycn(1034);
                                break;

                            case 146:
                                // Returns a boolean derived from a lookup and stops the chain.
                                return cyplgz.clyycn(0) != 0;

                            default:
                                // Unmatched step values move the outer state to a literal, which
                                // is XORed on the next pass.
                                state = -29;
                                continue;
                        }

                        break;

                    case -138:
                        step = cyplgz.clyycn(23);
                        state = cyplet.ocfcds(76);
                        continue;

                    case -137:
                        state = -30;
                        continue;

                    case -136:
                        break;

                    default:
                        state = cyplec.pttwuf.tqeseq(75);
                        continue;
                }

                // Advances step by this step's XOR key after each completed dispatch.
                step ^= cyplgz.clyycn(653);
                state = cyplec.pttwuf.tqeseq(75);
            }
        }
    }

    /// <summary>
    /// Third checking step; it leads to LicenseCheckStep4.
    /// </summary>
    internal static class LicenseCheckStep3
    {
        internal static bool Check(ulong seed, string licenseKey, cyplfd product)
        {
            var digits = default(string);

            seed %= (ulong)cyplgz.clyycn(962);

            // High seeds go straight to LicenseCheckStep4.
            if ((decimal)seed >= cyplgz.clyycn(963))
            {
                return LicenseCheckStep4.Check(seed, licenseKey, product);
            }

            // Applies this step's mask to seeds whose remainder is below the bound.
            if (seed % (ulong)cyplgz.clyycn(821) < (ulong)cyplgz.clyycn(759))
            {
                seed ^= (ulong)cyplgz.clyycn(964);
            }

            var remainder = seed % (ulong)cyplgz.clyycn(965);

            int step = cypktx.hrranr(97);
            int state = cyplgz.clyycn(5);
            while (true)
            {
                state ^= cyplgz.clyycn(1098);
                switch (state)
                {
                    // Restarts both selectors. It is listed first among the outer cases, but case
                    // order has no effect in a C# switch.
                    case 142:
                        step = cypktx.hrranr(97);
                        state = cyplgz.clyycn(5);
                        continue;

                    case 143:
                        switch (step)
                        {
                            case -136:
                                step = cypktx.hrranr(95);
                                break;

                            case -135:
                                // Enough characters moves on to LicenseCheckStep4; otherwise step
                                // becomes a literal and the loop continues.
                                if ((digits + cyplgy.clyyck(11326)).ToArray().Count() >= cyplgz.clyycn(6))
                                {
                                    return LicenseCheckStep4.Check(seed, licenseKey, product);
                                }

                                step = -13;
                                break;

                            case -134:
                                digits = remainder.ToString(cyplgy.clyyck(11305));
                                step = -15;
                                break;

                            case -133:
                                // Ends the chain with a boolean derived from a lookup.
                                return cyplgz.clyycn(0) != 0;

                            default:
                                state = 29;
                                continue;
                        }

                        break;

                    case 144:
                        state = 3;
                        continue;

                    case 145:
                        break;

                    default:
                        state = cyplgz.clyycn(1056);
                        continue;
                }

                // Step advance and state reset shared by every completed dispatch.
                step ^= cyplgz.clyycn(1092);
                state = cyplgz.clyycn(1056);
            }
        }
    }

    /// <summary>
    /// Fourth checking step; it leads to LicenseCheckStep5.
    /// </summary>
    internal static class LicenseCheckStep4
    {
        internal static bool Check(ulong seed, string licenseKey, cyplfd product)
        {
            var digits = default(string);

            seed %= (ulong)cyplgz.clyycn(966);

            // High seeds skip the loop and go straight to LicenseCheckStep5.
            if ((decimal)seed >= cyplgz.clyycn(27))
            {
                return LicenseCheckStep5.Check(seed, licenseKey, product);
            }

            // This step's optional mask, applied before the remainder is taken.
            if (seed % (ulong)cyplgz.clyycn(967) < (ulong)cyplgz.clyycn(41))
            {
                seed ^= (ulong)cyplgz.clyycn(968);
            }

            var remainder = seed % (ulong)cyplgz.clyycn(969);

            int step = cyplgz.clyycn(36);
            int state = cyplec.pttwuf.tqeseq(89);
            while (true)
            {
                state ^= cyplgz.clyycn(86);
                switch (state)
                {
                    case -148:
                        step = cyplgz.clyycn(36);
                        state = cyplec.pttwuf.tqeseq(89);
                        continue;

                    case -147:
                        switch (step)
                        {
                            case 133:
                                digits = remainder.ToString(cyplgy.clyyck(11292));
                                step = 13;
                                break;

                            case 134:
                                // Length gate for moving on to LicenseCheckStep5.
                                if ((digits + cyplgy.clyyck(11294)).ToArray().Count() >= cyplgz.clyycn(6))
                                {
                                    return LicenseCheckStep5.Check(seed, licenseKey, product);
                                }

                                step = 3;
                                break;

                            case 135:
                                step = 12;
                                break;

                            case 136:
                                // Ends the chain here with a boolean derived from a lookup.
                                return cyplgz.clyycn(0) != 0;

                            default:
                                state = -30;
                                continue;
                        }

                        break;

                    case -146:
                        state = -32;
                        continue;

                    case -145:
                        break;

                    default:
                        state = cypktx.hrranr(120);
                        continue;
                }

                // Advances step with this step's XOR key and resets state.
                step ^= cyplgz.clyycn(1091);
                state = cypktx.hrranr(120);
            }
        }
    }

    /// <summary>
    /// Fifth checking step; it leads to LicenseCheckStep6.
    /// </summary>
    internal static class LicenseCheckStep5
    {
        internal static bool Check(ulong seed, string licenseKey, cyplfd product)
        {
            var digits = default(string);

            seed %= (ulong)cyplgz.clyycn(970);

            // High seeds go straight to LicenseCheckStep6.
            if ((decimal)seed >= cyplgz.clyycn(44))
            {
                return LicenseCheckStep6.Check(seed, licenseKey, product);
            }

            // Optional mask for seeds whose remainder is below the bound.
            if (seed % (ulong)cyplgz.clyycn(971) < (ulong)cyplgz.clyycn(972))
            {
                seed ^= (ulong)cyplgz.clyycn(973);
            }

            var remainder = seed % (ulong)cyplgz.clyycn(974);

            // The inner selector starts from another lookup class, and the outer state begins at
            // the literal -21.
            int step = cyplgf.nbjorm(133);
            int state = -21;
            while (true)
            {
                state ^= cyplgz.clyycn(567);
                switch (state)
                {
                    case -150:
                        state = -20;
                        continue;

                    case -149:
                        switch (step)
                        {
                            case -133:
                                digits = remainder.ToString(cyplgy.clyyck(11266));
                                step = -20;
                                break;

                            case -132:
                                step = -19;
                                break;

                            case -131:
                                // Length gate for moving on to LicenseCheckStep6. On failure, step
                                // comes from another lookup.
                                if ((digits + cyplgy.clyyck(11774)).ToArray().Count() >= cyplgz.clyycn(6))
                                {
                                    return LicenseCheckStep6.Check(seed, licenseKey, product);
                                }

                                step = cyplec.pttwuf.tqeseq(88);
                                break;

                            case -130:
                                // Ends the chain with a boolean derived from a lookup.
                                return cyplgz.clyycn(0) != 0;

                            default:
                                state = -22;
                                continue;
                        }

                        break;

                    case -148:
                        step = cyplgf.nbjorm(133);
                        state = -21;
                        continue;

                    case -147:
                        break;

                    default:
                        state = cyplet.ocfcds(76);
                        continue;
                }

                // Advances step and resets state after each completed dispatch.
                step ^= cyplgz.clyycn(1097);
                state = cyplet.ocfcds(76);
            }
        }
    }

    /// <summary>
    /// Sixth checking step; it leads to LicenseCheckStep7.
    /// </summary>
    internal static class LicenseCheckStep6
    {
        internal static bool Check(ulong seed, string licenseKey, cyplfd product)
        {
            var digits = default(string);

            seed %= (ulong)cyplgz.clyycn(975);

            // High seeds go straight to LicenseCheckStep7.
            if ((decimal)seed >= cyplgz.clyycn(976))
            {
                return LicenseCheckStep7.Check(seed, licenseKey, product);
            }

            // Optional mask for seeds whose remainder is below the bound.
            if (seed % (ulong)cyplgz.clyycn(475) < (ulong)cyplgz.clyycn(25))
            {
                seed ^= (ulong)cyplgz.clyycn(977);
            }

            var remainder = seed % (ulong)cyplgz.clyycn(978);

            int step = cyplgz.clyycn(654);
            int state = -8;
            while (true)
            {
                state ^= cyplgz.clyycn(1090);
                switch (state)
                {
                    case -132:
                        switch (step)
                        {
                            case 147:
                                digits = remainder.ToString(cyplgy.clyyck(11744));
                                step = 25;
                                break;

                            case 148:
                                step = 24;
                                break;

                            case 149:
                                // Length gate for moving on to LicenseCheckStep7.
                                if ((digits + cyplgy.clyyck(11746)).ToArray().Count() >= cyplgz.clyycn(6))
                                {
                                    return LicenseCheckStep7.Check(seed, licenseKey, product);
                                }

                                step = 26;
                                break;

                            case 150:
                                // Ends the chain with a boolean derived from a lookup.
                                return cyplgz.clyycn(0) != 0;

                            default:
                                state = cypktx.hrranr(109);
                                continue;
                        }

                        break;

                    case -131:
                        state = -6;
                        continue;

                    case -130:
                        step = cyplgz.clyycn(654);
                        state = -8;
                        continue;

                    case -129:
                        break;

                    default:
                        state = cyplet.ocfcds(87);
                        continue;
                }

                // Advances step and resets state after each completed dispatch.
                step ^= cyplgz.clyycn(1094);
                state = cyplet.ocfcds(87);
            }
        }
    }

    /// <summary>
    /// Seventh checking step; it leads to LicenseCheckStep8.
    /// </summary>
    internal static class LicenseCheckStep7
    {
        internal static bool Check(ulong seed, string licenseKey, cyplfd product)
        {
            var digits = default(string);

            seed %= (ulong)cyplgz.clyycn(979);

            // High seeds go straight to LicenseCheckStep8.
            if ((decimal)seed >= cyplgz.clyycn(489))
            {
                return LicenseCheckStep8.Check(seed, licenseKey, product);
            }

            // Optional mask for seeds whose remainder is below the bound.
            if (seed % (ulong)cyplgz.clyycn(653) < (ulong)cyplgz.clyycn(511))
            {
                seed ^= (ulong)cyplgz.clyycn(980);
            }

            var remainder = seed % (ulong)cyplgz.clyycn(981);

            int step = cypktx.hrranr(94);
            int state = 26;
            while (true)
            {
                state ^= cyplgz.clyycn(1091);
                switch (state)
                {
                    case 142:
                        state = 5;
                        continue;

                    case 143:
                        switch (step)
                        {
                            case -132:
                                digits = remainder.ToString(cyplgy.clyyck(11718));
                                step = -12;
                                break;

                            case -131:
                                step = cyplet.ocfcds(81);
                                break;

                            case -130:
                                // Length gate for moving on to LicenseCheckStep8.
                                if ((digits + cyplgy.clyyck(11712)).ToArray().Count() >= cyplgz.clyycn(6))
                                {
                                    return LicenseCheckStep8.Check(seed, licenseKey, product);
                                }

                                step = -11;
                                break;

                            case -129:
                                // Ends the chain with a boolean derived from a lookup.
                                return cyplgz.clyycn(0) != 0;

                            default:
                                state = 27;
                                continue;
                        }

                        break;

                    case 144:
                        step = cypktx.hrranr(94);
                        state = 26;
                        continue;

                    case 145:
                        break;

                    default:
                        state = cyplgz.clyycn(7);
                        continue;
                }

                // Advances step and resets state after each completed dispatch.
                step ^= cyplgz.clyycn(777);
                state = cyplgz.clyycn(7);
            }
        }
    }

    /// <summary>
    /// Eighth checking step; it leads to LicenseCheckStep9.
    /// </summary>
    internal static class LicenseCheckStep8
    {
        internal static bool Check(ulong seed, string licenseKey, cyplfd product)
        {
            var digits = default(string);

            seed %= (ulong)cyplgz.clyycn(982);

            // High seeds go straight to LicenseCheckStep9.
            if ((decimal)seed >= cyplgz.clyycn(394))
            {
                return LicenseCheckStep9.Check(seed, licenseKey, product);
            }

            // Optional mask for seeds whose remainder is below the bound.
            if (seed % (ulong)cyplgz.clyycn(39) < (ulong)cyplgz.clyycn(392))
            {
                seed ^= (ulong)cyplgz.clyycn(983);
            }

            var remainder = seed % (ulong)cyplgz.clyycn(984);

            int step = cyplgz.clyycn(23);
            int state = 16;
            while (true)
            {
                state ^= cyplgz.clyycn(1092);
                switch (state)
                {
                    case 149:
                        state = cyplgz.clyycn(474);
                        continue;

                    case 150:
                        step = cyplgz.clyycn(23);
                        state = 16;
                        continue;

                    case 151:
                        switch (step)
                        {
                            case 148:
                                // Length gate for moving on to LicenseCheckStep9.
                                if ((digits + cyplgy.clyyck(11684)).ToArray().Count() >= cyplgz.clyycn(6))
                                {
                                    return LicenseCheckStep9.Check(seed, licenseKey, product);
                                }

                                step = 6;
                                break;

                            case 149:
                                step = cyplgz.clyycn(7);
                                break;

                            case 150:
                                digits = remainder.ToString(cyplgy.clyyck(11665));
                                step = 5;
                                break;

                            case 151:
                                // Ends the chain with a boolean derived from a lookup.
                                return cyplgz.clyycn(0) != 0;

                            default:
                                state = 30;
                                continue;
                        }

                        break;

                    case 152:
                        break;

                    default:
                        state = cyplgz.clyycn(654);
                        continue;
                }

                // Advances step and resets state after each completed dispatch.
                step ^= cyplgz.clyycn(1097);
                state = cyplgz.clyycn(654);
            }
        }
    }

    /// <summary>
    /// Last checking step. Instead of calling another step, it hands the seed, key and product to
    /// cypldi.uogeek, whose result becomes Validate's result.
    /// </summary>
    internal static class LicenseCheckStep9
    {
        internal static bool Check(ulong seed, string licenseKey, cyplfd product)
        {
            var digits = default(string);

            seed %= (ulong)cyplgz.clyycn(985);

            if ((decimal)seed >= cyplgz.clyycn(495))
            {
                // High seeds go straight to cypldi.uogeek with the reduced seed.
                return cypldi.uogeek(seed, licenseKey, product);
            }

            if (seed % (ulong)cyplgz.clyycn(986) < (ulong)cyplgz.clyycn(23))
            {
                // Optional mask for seeds whose remainder is below the bound; the masked seed is
                // what cypldi.uogeek later receives.
                seed ^= (ulong)cyplgz.clyycn(987);
            }

            var remainder = seed % (ulong)cyplgz.clyycn(988);

            int step = cyplgz.clyycn(39);
            int state = -8;
            while (true)
            {
                state ^= cyplgz.clyycn(1090);
                switch (state)
                {
                    case -132:
                        switch (step)
                        {
                            case 133:
                                step = cyplgz.clyycn(38);
                                break;

                            case 134:
                                // Fills the digits string used by the length gate.
                                digits = remainder.ToString(cyplgy.clyyck(11651));
                                step = 19;
                                break;

                            case 135:
                                // Passing this gate hands the current seed and the original key
                                // and product to cypldi.uogeek; failing it sets step and continues
                                // the loop.
                                if ((digits + cyplgy.clyyck(11645)).ToArray().Count() >= cyplgz.clyycn(6))
                                {
                                    return cypldi.uogeek(seed, licenseKey, product);
                                }

                                step = 28;
                                break;

                            case 136:
                                // Returns a boolean derived from a lookup without calling
                                // cypldi.uogeek.
                                return cyplgz.clyycn(0) != 0;

                            default:
                                state = -6;
                                continue;
                        }

                        break;

                    case -131:
                        step = cyplgz.clyycn(39);
                        state = -8;
                        continue;

                    case -130:
                        state = -7;
                        continue;

                    case -129:
                        break;

                    default:
                        state = cyplet.ocfcds(87);
                        continue;
                }

                // Advances step by this step's XOR key and resets state, as in the earlier steps.
                step ^= cyplgz.clyycn(994);
                state = cyplet.ocfcds(87);
            }
        }
    }
}
