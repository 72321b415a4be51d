using IronXL.StaticExcels;
using System;
using System.Linq;

namespace AlleNo.Extensions
{
    /// <summary>
    /// First stage of the void chain; it holds only juuuls and keeps no state between calls.
    /// </summary>
    internal static class ffeukq
    {
        /// <summary>
        /// Works in two loops: the first settles on forward, scramble or neither from the reduced
        /// seed. If forward is still false, a second loop either reaches a bare return, which ends
        /// the chain so no later stage sees licenseKey, or sets forward and falls through to
        /// ffeukr.fgqmei.
        /// </summary>
        internal static void juuuls(ulong seed, string licenseKey, ffeunr product)
        {
            // hash is read only by the length check in the second loop and starts at 0, so if that
            // check ran before the hashing case it would count the characters of "0" plus the
            // looked-up text.
            var hash = default(int);
            // The reduced seed is kept, and it is what ffeukr.fgqmei receives; each later stage
            // reduces it again by its own divisor.
            seed %= (ulong)ffeupq.oktnyn(948);
            // forward means skip the second loop and hand on at once, scramble means XOR the seed
            // before the second loop, and settled only ends the first loop; the three are set in
            // fixed combinations by the cases below.
            var forward = false;
            var scramble = false;
            var settled = false;
            // Each pass XORs state with the same value before the switch, so the case reached
            // depends both on the value stored in the previous pass and on ffeupq.oktnyn(39).
            var state = ffeupq.oktnyn(21);
            while (!settled)
            {
                state ^= ffeupq.oktnyn(39);
                switch (state)
                {
                    case 122:
                        // A reduced seed at or above the looked-up bound goes straight to the next
                        // stage with no XOR and no second loop; a smaller one stores 15, which the
                        // next XOR turns into another case.
                        if (seed >= (ulong)ffeupq.oktnyn(949))
                        {
                            forward = true;
                            settled = true;
                            continue;
                        }
                        state = 15;
                        continue;
                    case 123:
                        // This branch ends the first loop with both flags still false, so the seed
                        // is neither XORed nor sent straight on, and the second loop decides.
                        if (seed % (ulong)ffeupq.oktnyn(595) >= (ulong)ffeupq.oktnyn(25))
                        {
                            settled = true;
                            continue;
                        }
                        state = ffeupq.oktnyn(52);
                        continue;
                    // Carries no check; it only stores 8 for the next XOR to map onto another
                    // case.
                    case 124:
                        state = 8;
                        continue;
                    // Marks the seed for the XOR below and ends the first loop; forward stays
                    // false, so the second loop still runs.
                    case 125:
                        scramble = true;
                        settled = true;
                        continue;
                    // Any state that matches no case is put back to the start value, so the next
                    // pass XORs from the same point as the first pass did.
                    default:
                        state = ffeupq.oktnyn(21);
                        continue;
                }
            }

            // Skipped as a whole when the first loop set forward; a set scramble flag alone never
            // skips it.
            if (!forward)
            {
                if (scramble)
                    seed ^= (ulong)ffeupq.oktnyn(950);
                // remainder is fixed before the loop starts and is the only input to the hashing
                // case.
                var remainder = seed % (ulong)ffeupq.oktnyn(951);
                var step = ffeubq.cmdtyh(72);
                while (!forward)
                {
                    // As in the first loop, each pass XORs step and dispatches on the result; the
                    // values -1, -16 and -2 stored below are what the next XOR maps onto further
                    // cases.
                    step ^= ffeupq.oktnyn(1092);
                    switch (step)
                    {
                        case -122:
                            // Formats remainder with a looked-up format string and hashes that
                            // text; string hash codes are not promised to match between processes,
                            // so the digit count used by the length check can differ from run to
                            // run.
                            hash = remainder.ToString(ffeupp.oktnyk(28378)).GetHashCode();
                            step = -1;
                            continue;
                        case -121:
                            step = -16;
                            continue;
                        case -120:
                            // Adding a string to the int gives its decimal digits, with a leading
                            // minus sign when negative, followed by the looked-up text, and the
                            // check counts those characters. For example, a hash of -42 puts three
                            // characters before the text. Meeting the threshold sets forward,
                            // which ends this loop and leads to the call below.
                            if (Enumerable.Count(Enumerable.ToArray(hash + ffeupp.oktnyk(28376))) >= ffeupq.oktnyn(6))
                            {
                                forward = true;
                                continue;
                            }
                            step = -2;
                            continue;
                        case -119:
                            // Leaves juuuls with no further call, so this is the path on which the
                            // void chain stops at its first stage.
                            return;
                        default:
                            step = ffeubq.cmdtyh(72);
                            continue;
                    }
                }
            }

            // Reached only when forward is true, whether it was set by the first loop or the
            // second; the seed passed on may have been XORed.
            ffeukr.fgqmei(seed, licenseKey, product);
        }
    }

    /// <summary>
    /// Second stage of the void chain, built like ffeukq with its own divisors, XOR keys and case
    /// order.
    /// </summary>
    internal static class ffeukr
    {
        /// <summary>
        /// Follows juuuls step for step: case 123 here plays the role of juuuls case 122, 121 that
        /// of 123, 122 that of 124 and 124 that of 125. A bare return in the second loop ends the
        /// chain, and every other exit reaches ffeuks.asygtk.
        /// </summary>
        internal static void fgqmei(ulong seed, string licenseKey, ffeunr product)
        {
            var hash = default(int);
            // This is the seed as juuuls passed it on, reduced again by this stage's own divisor.
            seed %= (ulong)ffeupq.oktnyn(952);
            var forward = false;
            var scramble = false;
            var settled = false;
            var state = ffeupq.oktnyn(21);
            while (!settled)
            {
                // The XOR key here is ffeupq.oktnyn(1021) instead of juuuls's ffeupq.oktnyn(39),
                // so the same start value leads to a different first case.
                state ^= ffeupq.oktnyn(1021);
                switch (state)
                {
                    case 121:
                        // Ends the first loop with neither flag set, handing the decision to the
                        // second loop.
                        if (seed % (ulong)ffeupq.oktnyn(624) >= (ulong)ffeupq.oktnyn(25))
                        {
                            settled = true;
                            continue;
                        }
                        state = ffeupq.oktnyn(52);
                        continue;
                    case 122:
                        state = 15;
                        continue;
                    case 123:
                        // A reduced seed at or above this bound skips the XOR and the second loop
                        // and goes straight to asygtk.
                        if (seed >= (ulong)ffeupq.oktnyn(953))
                        {
                            forward = true;
                            settled = true;
                            continue;
                        }
                        state = 12;
                        continue;
                    case 124:
                        // Sets the seed to be XORed below, leaving the second loop to decide
                        // whether to go on.
                        scramble = true;
                        settled = true;
                        continue;
                    default:
                        state = ffeupq.oktnyn(21);
                        continue;
                }
            }

            if (!forward)
            {
                if (scramble)
                    seed ^= (ulong)ffeupq.oktnyn(954);
                // Computed once from the seed after any XOR and read only by the hashing case.
                var remainder = seed % (ulong)ffeupq.oktnyn(955);
                var step = ffeupq.oktnyn(17);
                while (!forward)
                {
                    // Case 123 below sets step from ffeupq.oktnyn(4), while the other cases store
                    // literal values; each is XORed again on the next pass before dispatch.
                    step ^= ffeupq.oktnyn(1090);
                    switch (step)
                    {
                        case 122:
                            // Counts the characters of the hash's decimal text plus the looked-up
                            // text; with hash still 0 this counts "0" plus that text, and reaching
                            // the threshold ends the loop and leads to the call below.
                            if (Enumerable.Count(Enumerable.ToArray(hash + ffeupp.oktnyk(28360))) >= ffeupq.oktnyn(6))
                            {
                                forward = true;
                                continue;
                            }
                            step = 1;
                            continue;
                        case 123:
                            // Hashes the formatted remainder; only the length of the hash's
                            // decimal text matters to the check above, not its value.
                            hash = remainder.ToString(ffeupp.oktnyk(28401)).GetHashCode();
                            step = ffeupq.oktnyn(4);
                            continue;
                        case 124:
                            step = 0;
                            continue;
                        case 125:
                            // Stops the void chain here, so ffeuks.asygtk and ffeuls.qjbqps are
                            // not reached on this path.
                            return;
                        default:
                            step = ffeupq.oktnyn(17);
                            continue;
                    }
                }
            }

            // Reached only with forward set, carrying the possibly XORed seed and the unchanged
            // key and product.
            ffeuks.asygtk(seed, licenseKey, product);
        }
    }

    /// <summary>
    /// Last stage of the void chain; it can end the chain for the rest of the process through its
    /// static field.
    /// </summary>
    internal static class ffeuks
    {
        /// <summary>
        /// Static and shared by every call in the process. It starts false, and the shown code only
        /// ever sets it to true, after which asygtk returns at once on every later call.
        /// </summary>
        internal static bool juhylq;

        /// <summary>
        /// Skips the comparison once juhylq is true. Otherwise it builds a string from the seed and
        /// key and compares it with a formatted form of the seed; a match latches juhylq and
        /// returns, and a mismatch hands key and product on to ffeuls.qjbqps.
        /// </summary>
        internal static void asygtk(ulong seed, string licenseKey, ffeunr product)
        {
            // DateTime.Now.Millisecond is 0 to 999, so the seed shifts with the clock; for
            // example, a seed of 5000 read at 250 ms becomes 5250.
            seed += (ulong)DateTime.Now.Millisecond;
            // Concatenates the seed's default decimal text, a looked-up string, licenseKey and a
            // second looked-up string; a null licenseKey adds nothing to the result.
            var value = seed + ffeupp.oktnyk(28414) + licenseKey + ffeupp.oktnyk(28412);
            // The comparison runs only while the flag is false, so a later mismatch can never
            // clear a flag that is already set.
            if (!juhylq)
                juhylq = value == seed.ToString(ffeupp.oktnyk(28395));
            // Returning here means this call, and any later call once the flag is set, never
            // reaches ffeuls.qjbqps.
            if (juhylq)
                return;
            // The only hand-off of the key and product in this stage; the seed is not passed on.
            ffeuls.qjbqps(licenseKey, product);
        }
    }

    /// <summary>
    /// Public entry point of the bool chain; it holds only bsrxqt.
    /// </summary>
    internal static class ffeukt
    {
        /// <summary>
        /// Returns whatever the chain from ffeuku.ajgqkp yields: either ffeupq.oktnyn(0) != 0 from
        /// the stage that stops, or the result of the stage after ffeulf.dfqrrg.
        /// </summary>
        public static bool bsrxqt(string licenseKey, ffeunr product)
        {
            try
            {
                // The starting seed is a looked-up value and does not depend on licenseKey or
                // product, so the path taken through the twelve shown stages depends only on
                // looked-up values.
                var seed = (ulong)ffeupq.oktnyn(956);
                return ffeuku.ajgqkp(seed, licenseKey, product);
            }
            catch (Exception ex)
            {
                // Catches any exception from the whole chain, including its last call, and throws
                // LicensingException with the product and the trimmed message; a null Message
                // becomes an empty string.
                throw new IronSoftware.Exceptions.LicensingException(product, (ex.Message ?? "").Trim());
            }
        }
    }

    /// <summary>
    /// First of twelve stages in the bool chain; ffeukv through ffeulf repeat its layout with other
    /// looked-up values.
    /// </summary>
    internal static class ffeuku
    {
        /// <summary>
        /// If the reduced seed is below a bound, it may XOR the seed, takes a remainder and runs a
        /// two-counter loop. That loop either returns ffeupq.oktnyn(0) != 0, ending the chain, or
        /// sets forward and drops to the call at the end; a seed at or above the bound goes
        /// straight to that call.
        /// </summary>
        internal static bool ajgqkp(ulong seed, string licenseKey, ffeunr product)
        {
            var text = default(string);
            // The %= assignment inside the condition keeps the reduced seed even when the block is
            // skipped; the comparison widens the ulong to decimal, so it is a plain numeric
            // comparison with no overflow.
            if ((seed %= (ulong)ffeupq.oktnyn(957)) < (decimal)ffeupq.oktnyn(527))
            {
                // The XOR is decided by a second modulo test on the reduced seed, and the XORed
                // seed is what the next stage receives.
                if (seed % (ulong)ffeupq.oktnyn(502) < (ulong)ffeupq.oktnyn(570))
                    seed ^= (ulong)ffeupq.oktnyn(958);
                // Computed once and read only by the formatting case in the inner switch.
                var remainder = seed % (ulong)ffeupq.oktnyn(959);
                // Two counters: state picks the outer case, and step is consulted only when state
                // reaches -115, where it picks the inner action.
                var step = ffeupq.oktnyn(21);
                var state = ffeubq.cmdtyh(68);
                var forward = false;
                while (!forward)
                {
                    // Each pass XORs state, so the outer case reached comes from the value stored
                    // at the end of the previous pass.
                    state ^= ffeupq.oktnyn(39);
                    switch (state)
                    {
                        // Restart case: puts both counters back to their start values.
                        case -117:
                            step = ffeupq.oktnyn(21);
                            state = ffeubq.cmdtyh(68);
                            continue;
                        // Only stores -8 for the next XOR to map onto another outer case.
                        case -116:
                            state = -8;
                            continue;
                        // The only outer case that runs the inner switch on step.
                        case -115:
                            switch (step)
                            {
                                // No check; it only moves step to 12, which the XOR at the bottom
                                // of the loop turns into the next inner case.
                                case 116:
                                    step = 12;
                                    break;
                                case 117:
                                    // text is null until the formatting case runs, and a null
                                    // string concatenates as empty, so the count is then just the
                                    // looked-up text's length. The continue below leaves through
                                    // the while loop's condition and skips the step update.
                                    if (Enumerable.Count(Enumerable.ToArray(text + ffeupp.oktnyk(28176))) >= ffeupq.oktnyn(6))
                                    {
                                        forward = true;
                                        continue;
                                    }
                                    step = ffeupq.oktnyn(58);
                                    break;
                                case 118:
                                    // Formats remainder with a looked-up format; only its length
                                    // matters to the check.
                                    text = remainder.ToString(ffeupp.oktnyk(28165));
                                    step = 13;
                                    break;
                                case 119:
                                    // Ends the whole bool chain with this value; the same
                                    // expression ends every stage in this document, so a stop
                                    // anywhere yields the same bool.
                                    return ffeupq.oktnyn(0) != 0;
                                default:
                                    // An unmatched step sends state to -1 and skips the step
                                    // update at the bottom of the loop.
                                    state = -1;
                                    continue;
                            }
                            break;
                        // Does nothing except reach the step update below.
                        case -114:
                            break;
                        // An unmatched state is reset to the value that the bottom of the loop
                        // also uses.
                        default:
                            state = ffeupc.nbaebc(97);
                            continue;
                    }

                    // Runs after every inner action that breaks, and after case -114, XORing step
                    // and resetting state, so the next pass starts the outer dispatch from the
                    // same value.
                    step ^= ffeupq.oktnyn(704);
                    state = ffeupc.nbaebc(97);
                }
            }

            // Reached when the seed was not below the bound or the loop set forward; the key and
            // product go on unchanged.
            return ffeukv.dkvrrb(seed, licenseKey, product);
        }
    }

    /// <summary>
    /// Second bool stage, built like ffeuku.
    /// </summary>
    internal static class ffeukv
    {
        /// <summary>
        /// Same flow as ajgqkp: the inner switch runs at outer case -126, formats at 127, checks
        /// length at 128 and returns at 130.
        /// </summary>
        internal static bool dkvrrb(ulong seed, string licenseKey, ffeunr product)
        {
            var text = default(string);
            // As in each bool stage, the seed is reduced first and stays reduced for the next
            // stage whether or not the block runs.
            if ((seed %= (ulong)ffeupq.oktnyn(960)) < (decimal)ffeupq.oktnyn(961))
            {
                if (seed % (ulong)ffeupq.oktnyn(36) < (ulong)ffeupq.oktnyn(124))
                    seed ^= (ulong)ffeupq.oktnyn(962);
                var remainder = seed % (ulong)ffeupq.oktnyn(963);
                var step = ffeupq.oktnyn(6);
                // The start state comes from IronXL.Options.LoadingOptions.aukgyo(69), and case
                // -125 restores that same value on restart.
                var state = IronXL.Options.LoadingOptions.aukgyo(69);
                var forward = false;
                while (!forward)
                {
                    // XORed with ffeupq.oktnyn(965) on each pass, while step uses
                    // ffeupq.oktnyn(1090) at the bottom of the loop.
                    state ^= ffeupq.oktnyn(965);
                    switch (state)
                    {
                        case -127:
                            state = -5;
                            continue;
                        case -126:
                            switch (step)
                            {
                                case 127:
                                    text = remainder.ToString(ffeupp.oktnyk(28210));
                                    step = ffeupq.oktnyn(1095);
                                    break;
                                case 128:
                                    // Sets forward and continues the while loop, skipping the step
                                    // update, so the loop ends and ffeukw.sfyglu is called.
                                    if (Enumerable.Count(Enumerable.ToArray(text + ffeupp.oktnyk(28208))) >= ffeupq.oktnyn(6))
                                    {
                                        forward = true;
                                        continue;
                                    }
                                    step = 254;
                                    break;
                                case 129:
                                    step = 253;
                                    break;
                                case 130:
                                    // Stops the chain here with the shared looked-up bool.
                                    return ffeupq.oktnyn(0) != 0;
                                default:
                                    state = -7;
                                    continue;
                            }
                            break;
                        case -125:
                            step = ffeupq.oktnyn(6);
                            state = IronXL.Options.LoadingOptions.aukgyo(69);
                            continue;
                        case -124:
                            break;
                        default:
                            state = ffeubq.cmdtyh(71);
                            continue;
                    }

                    // Runs after every inner action that breaks and after case -124.
                    step ^= ffeupq.oktnyn(1090);
                    state = ffeubq.cmdtyh(71);
                }
            }

            // Next stage receives the seed as reduced and possibly XORed here.
            return ffeukw.sfyglu(seed, licenseKey, product);
        }
    }

    /// <summary>
    /// Third bool stage, built like ffeuku.
    /// </summary>
    internal static class ffeukw
    {
        /// <summary>
        /// Same flow: the inner switch runs at outer case -127, formats at -116, checks length at
        /// -118 and returns at -115.
        /// </summary>
        internal static bool sfyglu(ulong seed, string licenseKey, ffeunr product)
        {
            var text = default(string);
            if ((seed %= (ulong)ffeupq.oktnyn(964)) < (decimal)ffeupq.oktnyn(965))
            {
                if (seed % (ulong)ffeupq.oktnyn(823) < (ulong)ffeupq.oktnyn(762))
                    seed ^= (ulong)ffeupq.oktnyn(966);
                var remainder = seed % (ulong)ffeupq.oktnyn(967);
                // The start values differ from the per-pass reset: state starts at -15 and case
                // -125 restores -15, while the bottom of the loop resets it from
                // ffeupc.nbaebc(94).
                var step = ffeupc.nbaebc(97);
                var state = -15;
                var forward = false;
                while (!forward)
                {
                    // State and step are both XORed with ffeupq.oktnyn(1021) in this stage.
                    state ^= ffeupq.oktnyn(1021);
                    switch (state)
                    {
                        case -127:
                            switch (step)
                            {
                                case -118:
                                    // text is null until case -116 has run; reaching the threshold
                                    // ends the loop and leads to ffeukx.irqttb.
                                    if (Enumerable.Count(Enumerable.ToArray(text + ffeupp.oktnyk(28204))) >= ffeupq.oktnyn(6))
                                    {
                                        forward = true;
                                        continue;
                                    }
                                    step = ffeubq.cmdtyh(71);
                                    break;
                                case -117:
                                    step = -2;
                                    break;
                                case -116:
                                    text = remainder.ToString(ffeupp.oktnyk(28225));
                                    step = -1;
                                    break;
                                case -115:
                                    // Stops the chain with the shared looked-up bool.
                                    return ffeupq.oktnyn(0) != 0;
                                default:
                                    state = -10;
                                    continue;
                            }
                            break;
                        case -126:
                            state = -9;
                            continue;
                        case -125:
                            step = ffeupc.nbaebc(97);
                            state = -15;
                            continue;
                        case -124:
                            break;
                        default:
                            state = ffeupc.nbaebc(94);
                            continue;
                    }

                    step ^= ffeupq.oktnyn(1021);
                    state = ffeupc.nbaebc(94);
                }
            }

            // Reached when the seed was not below the bound or the length check passed.
            return ffeukx.irqttb(seed, licenseKey, product);
        }
    }

    /// <summary>
    /// Fourth bool stage, built like ffeuku.
    /// </summary>
    internal static class ffeukx
    {
        /// <summary>
        /// Same flow: the inner switch runs at outer case -127, formats at 129, checks length at
        /// 127 and returns at 130.
        /// </summary>
        internal static bool irqttb(ulong seed, string licenseKey, ffeunr product)
        {
            var text = default(string);
            if ((seed %= (ulong)ffeupq.oktnyn(968)) < (decimal)ffeupq.oktnyn(49))
            {
                if (seed % (ulong)ffeupq.oktnyn(969) < (ulong)ffeupq.oktnyn(62))
                    seed ^= (ulong)ffeupq.oktnyn(970);
                var remainder = seed % (ulong)ffeupq.oktnyn(971);
                var step = ffeupq.oktnyn(1099);
                // Both counters are XORed with ffeupq.oktnyn(965) here, and case -126 restores
                // these start values.
                var state = -2;
                var forward = false;
                while (!forward)
                {
                    state ^= ffeupq.oktnyn(965);
                    switch (state)
                    {
                        case -127:
                            switch (step)
                            {
                                case 127:
                                    // Passing the threshold sets forward and skips the step
                                    // update, so the loop ends and ffeuky.kphblj is called.
                                    if (Enumerable.Count(Enumerable.ToArray(text + ffeupp.oktnyk(28239))) >= ffeupq.oktnyn(6))
                                    {
                                        forward = true;
                                        continue;
                                    }
                                    step = ffeupq.oktnyn(328);
                                    break;
                                case 128:
                                    step = 250;
                                    break;
                                case 129:
                                    text = remainder.ToString(ffeupp.oktnyk(28284));
                                    step = 5;
                                    break;
                                case 130:
                                    // Stops the chain with the shared looked-up bool.
                                    return ffeupq.oktnyn(0) != 0;
                                default:
                                    state = -8;
                                    continue;
                            }
                            break;
                        case -126:
                            step = ffeupq.oktnyn(1099);
                            state = -2;
                            continue;
                        case -125:
                            state = -7;
                            continue;
                        case -124:
                            break;
                        default:
                            state = ffeubq.cmdtyh(76);
                            continue;
                    }

                    step ^= ffeupq.oktnyn(965);
                    state = ffeubq.cmdtyh(76);
                }
            }

            // Carries the reduced seed on to the fifth stage.
            return ffeuky.kphblj(seed, licenseKey, product);
        }
    }

    /// <summary>
    /// Fifth bool stage, built like ffeuku.
    /// </summary>
    internal static class ffeuky
    {
        /// <summary>
        /// Same flow: the inner switch runs at outer case 125, formats at -121, checks length at
        /// -122 and returns at -120.
        /// </summary>
        internal static bool kphblj(ulong seed, string licenseKey, ffeunr product)
        {
            var text = default(string);
            if ((seed %= (ulong)ffeupq.oktnyn(972)) < (decimal)ffeupq.oktnyn(12))
            {
                if (seed % (ulong)ffeupq.oktnyn(40) < (ulong)ffeupq.oktnyn(973))
                    seed ^= (ulong)ffeupq.oktnyn(974);
                var remainder = seed % (ulong)ffeupq.oktnyn(975);
                var step = ffeubq.cmdtyh(70);
                var state = ffeupq.oktnyn(8);
                var forward = false;
                while (!forward)
                {
                    // State uses ffeupq.oktnyn(1012) and step uses ffeupq.oktnyn(704), the same
                    // step key as ajgqkp.
                    state ^= ffeupq.oktnyn(1012);
                    switch (state)
                    {
                        case 123:
                            step = ffeubq.cmdtyh(70);
                            state = ffeupq.oktnyn(8);
                            continue;
                        case 124:
                            state = 7;
                            continue;
                        case 125:
                            switch (step)
                            {
                                case -123:
                                    step = ffeupc.nbaebc(103);
                                    break;
                                case -122:
                                    // A null text counts as empty here as well; passing the
                                    // threshold ends the loop.
                                    if (Enumerable.Count(Enumerable.ToArray(text + ffeupp.oktnyk(28265))) >= ffeupq.oktnyn(6))
                                    {
                                        forward = true;
                                        continue;
                                    }
                                    step = -16;
                                    break;
                                case -121:
                                    text = remainder.ToString(ffeupp.oktnyk(28063));
                                    step = -2;
                                    break;
                                case -120:
                                    // Stops the chain with the shared looked-up bool.
                                    return ffeupq.oktnyn(0) != 0;
                                default:
                                    state = 0;
                                    continue;
                            }
                            break;
                        case 126:
                            break;
                        default:
                            state = ffeupq.oktnyn(4);
                            continue;
                    }

                    step ^= ffeupq.oktnyn(704);
                    state = ffeupq.oktnyn(4);
                }
            }

            // Next stage receives the reduced, possibly XORed seed.
            return ffeukz.ugbbro(seed, licenseKey, product);
        }
    }

    /// <summary>
    /// Sixth bool stage, built like ffeuku.
    /// </summary>
    internal static class ffeukz
    {
        /// <summary>
        /// Same flow: the inner switch runs at outer case 118, formats at -126, checks length at
        /// -127 and returns at -124.
        /// </summary>
        internal static bool ugbbro(ulong seed, string licenseKey, ffeunr product)
        {
            var text = default(string);
            if ((seed %= (ulong)ffeupq.oktnyn(976)) < (decimal)ffeupq.oktnyn(977))
            {
                if (seed % (ulong)ffeupq.oktnyn(483) < (ulong)ffeupq.oktnyn(47))
                    seed ^= (ulong)ffeupq.oktnyn(978);
                var remainder = seed % (ulong)ffeupq.oktnyn(979);
                var step = ffeubq.cmdtyh(76);
                var state = 1;
                var forward = false;
                while (!forward)
                {
                    // State uses ffeupq.oktnyn(704) and step uses ffeupq.oktnyn(1091); case 120
                    // restores both start values.
                    state ^= ffeupq.oktnyn(704);
                    switch (state)
                    {
                        case 118:
                            switch (step)
                            {
                                case -127:
                                    // Passing the threshold sets forward and skips the step
                                    // update, ending the loop.
                                    if (Enumerable.Count(Enumerable.ToArray(text + ffeupp.oktnyk(28036))) >= ffeupq.oktnyn(6))
                                    {
                                        forward = true;
                                        continue;
                                    }
                                    step = -3;
                                    break;
                                case -126:
                                    text = remainder.ToString(ffeupp.oktnyk(28066));
                                    step = ffeubq.cmdtyh(71);
                                    break;
                                case -125:
                                    step = -6;
                                    break;
                                case -124:
                                    // Stops the chain with the shared looked-up bool.
                                    return ffeupq.oktnyn(0) != 0;
                                default:
                                    state = ffeupq.oktnyn(0);
                                    continue;
                            }
                            break;
                        case 119:
                            state = 15;
                            continue;
                        case 120:
                            step = ffeubq.cmdtyh(76);
                            state = 1;
                            continue;
                        case 121:
                            break;
                        default:
                            state = ffeupq.oktnyn(21);
                            continue;
                    }

                    step ^= ffeupq.oktnyn(1091);
                    state = ffeupq.oktnyn(21);
                }
            }

            // Reached when the seed was not below the bound or the check passed.
            return ffeula.cbykxq(seed, licenseKey, product);
        }
    }

    /// <summary>
    /// Seventh bool stage, built like ffeuku.
    /// </summary>
    internal static class ffeula
    {
        /// <summary>
        /// Same flow: the inner switch runs at outer case -125, formats at 126, checks length at
        /// 125 and returns at 127.
        /// </summary>
        internal static bool cbykxq(ulong seed, string licenseKey, ffeunr product)
        {
            var text = default(string);
            if ((seed %= (ulong)ffeupq.oktnyn(980)) < (decimal)ffeupq.oktnyn(496))
            {
                if (seed % (ulong)ffeupq.oktnyn(656) < (ulong)ffeupq.oktnyn(517))
                    seed ^= (ulong)ffeupq.oktnyn(981);
                var remainder = seed % (ulong)ffeupq.oktnyn(982);
                var step = ffeupq.oktnyn(7);
                var state = -1;
                var forward = false;
                while (!forward)
                {
                    // State uses ffeupq.oktnyn(1091) and step uses ffeupq.oktnyn(965); case -124
                    // restores the start values 7-from-lookup and -1.
                    state ^= ffeupq.oktnyn(1091);
                    switch (state)
                    {
                        case -125:
                            switch (step)
                            {
                                case 124:
                                    step = 6;
                                    break;
                                case 125:
                                    // Passing the threshold ends the loop and leads to
                                    // ffeulb.gjeclu.
                                    if (Enumerable.Count(Enumerable.ToArray(text + ffeupp.oktnyk(28078))) >= ffeupq.oktnyn(6))
                                    {
                                        forward = true;
                                        continue;
                                    }
                                    step = 5;
                                    break;
                                case 126:
                                    text = remainder.ToString(ffeupp.oktnyk(28097));
                                    step = 7;
                                    break;
                                case 127:
                                    // Stops the chain with the shared looked-up bool.
                                    return ffeupq.oktnyn(0) != 0;
                                default:
                                    state = ffeupc.nbaebc(103);
                                    continue;
                            }
                            break;
                        case -124:
                            step = ffeupq.oktnyn(7);
                            state = -1;
                            continue;
                        case -123:
                            state = -4;
                            continue;
                        case -122:
                            break;
                        default:
                            state = ffeubq.cmdtyh(68);
                            continue;
                    }

                    step ^= ffeupq.oktnyn(965);
                    state = ffeubq.cmdtyh(68);
                }
            }

            return ffeulb.gjeclu(seed, licenseKey, product);
        }
    }

    /// <summary>
    /// Eighth bool stage, built like ffeuku.
    /// </summary>
    internal static class ffeulb
    {
        /// <summary>
        /// Same flow: the inner switch runs at outer case 120, formats at -117, checks length at
        /// -116 and returns at -115.
        /// </summary>
        internal static bool gjeclu(ulong seed, string licenseKey, ffeunr product)
        {
            var text = default(string);
            if ((seed %= (ulong)ffeupq.oktnyn(983)) < (decimal)ffeupq.oktnyn(43))
            {
                if (seed % (ulong)ffeupq.oktnyn(60) < (ulong)ffeupq.oktnyn(403))
                    seed ^= (ulong)ffeupq.oktnyn(984);
                var remainder = seed % (ulong)ffeupq.oktnyn(985);
                var step = ffeubq.cmdtyh(70);
                var state = 12;
                var forward = false;
                while (!forward)
                {
                    // State uses ffeupq.oktnyn(1021) and step uses ffeupq.oktnyn(39); case 118
                    // restores the start values.
                    state ^= ffeupq.oktnyn(1021);
                    switch (state)
                    {
                        case 118:
                            step = ffeubq.cmdtyh(70);
                            state = 12;
                            continue;
                        case 119:
                            state = 2;
                            continue;
                        case 120:
                            switch (step)
                            {
                                case -118:
                                    step = -2;
                                    break;
                                case -117:
                                    text = remainder.ToString(ffeupp.oktnyk(28110));
                                    step = -8;
                                    break;
                                case -116:
                                    // Passing the threshold ends the loop and leads to
                                    // ffeulc.lernro.
                                    if (Enumerable.Count(Enumerable.ToArray(text + ffeupp.oktnyk(28108))) >= ffeupq.oktnyn(6))
                                    {
                                        forward = true;
                                        continue;
                                    }
                                    step = ffeupc.nbaebc(97);
                                    break;
                                case -115:
                                    // Stops the chain with the shared looked-up bool.
                                    return ffeupq.oktnyn(0) != 0;
                                default:
                                    state = 3;
                                    continue;
                            }
                            break;
                        case 121:
                            break;
                        default:
                            state = ffeupq.oktnyn(46);
                            continue;
                    }

                    step ^= ffeupq.oktnyn(39);
                    state = ffeupq.oktnyn(46);
                }
            }

            return ffeulc.lernro(seed, licenseKey, product);
        }
    }

    /// <summary>
    /// Ninth bool stage, built like ffeuku.
    /// </summary>
    internal static class ffeulc
    {
        /// <summary>
        /// Same flow: the inner switch runs at outer case 117, formats at 125, checks length at 124
        /// and returns at 126.
        /// </summary>
        internal static bool lernro(ulong seed, string licenseKey, ffeunr product)
        {
            var text = default(string);
            if ((seed %= (ulong)ffeupq.oktnyn(986)) < (decimal)ffeupq.oktnyn(502))
            {
                if (seed % (ulong)ffeupq.oktnyn(987) < (ulong)ffeupq.oktnyn(17))
                    seed ^= (ulong)ffeupq.oktnyn(988);
                var remainder = seed % (ulong)ffeupq.oktnyn(989);
                var step = ffeupq.oktnyn(6);
                var state = ffeupq.oktnyn(52);
                var forward = false;
                while (!forward)
                {
                    // Both counters are XORed with ffeupq.oktnyn(517) in this stage.
                    state ^= ffeupq.oktnyn(517);
                    switch (state)
                    {
                        case 116:
                            state = 10;
                            continue;
                        case 117:
                            switch (step)
                            {
                                case 123:
                                    step = 5;
                                    break;
                                case 124:
                                    // Passing the threshold ends the loop and leads to
                                    // ffeuld.ioitgf.
                                    if (Enumerable.Count(Enumerable.ToArray(text + ffeupp.oktnyk(28136))) >= ffeupq.oktnyn(6))
                                    {
                                        forward = true;
                                        continue;
                                    }
                                    step = 0;
                                    break;
                                case 125:
                                    text = remainder.ToString(ffeupp.oktnyk(27933));
                                    step = 2;
                                    break;
                                case 126:
                                    // Stops the chain with the shared looked-up bool.
                                    return ffeupq.oktnyn(0) != 0;
                                default:
                                    state = 8;
                                    continue;
                            }
                            break;
                        case 118:
                            step = ffeupq.oktnyn(6);
                            state = ffeupq.oktnyn(52);
                            continue;
                        case 119:
                            break;
                        default:
                            state = ffeupq.oktnyn(19);
                            continue;
                    }

                    step ^= ffeupq.oktnyn(517);
                    state = ffeupq.oktnyn(19);
                }
            }

            return ffeuld.ioitgf(seed, licenseKey, product);
        }
    }

    /// <summary>
    /// Tenth bool stage, built like ffeuku.
    /// </summary>
    internal static class ffeuld
    {
        /// <summary>
        /// Same flow: the inner switch runs at outer case 117, formats at 124, checks length at 122
        /// and returns at 125.
        /// </summary>
        internal static bool ioitgf(ulong seed, string licenseKey, ffeunr product)
        {
            var text = default(string);
            if ((seed %= (ulong)ffeupq.oktnyn(990)) < (decimal)ffeupq.oktnyn(991))
            {
                if (seed % (ulong)ffeupq.oktnyn(973) < (ulong)ffeupq.oktnyn(584))
                    seed ^= (ulong)ffeupq.oktnyn(992);
                var remainder = seed % (ulong)ffeupq.oktnyn(993);
                var step = ffeupq.oktnyn(52);
                var state = 0;
                var forward = false;
                while (!forward)
                {
                    // State uses ffeupq.oktnyn(1092) and step uses ffeupq.oktnyn(1021); case 116
                    // restores the start values.
                    state ^= ffeupq.oktnyn(1092);
                    switch (state)
                    {
                        case 116:
                            step = ffeupq.oktnyn(52);
                            state = 0;
                            continue;
                        case 117:
                            switch (step)
                            {
                                case 122:
                                    // Passing the threshold ends the loop and leads to
                                    // ffeule.lysjtr.
                                    if (Enumerable.Count(Enumerable.ToArray(text + ffeupp.oktnyk(27959))) >= ffeupq.oktnyn(6))
                                    {
                                        forward = true;
                                        continue;
                                    }
                                    step = 8;
                                    break;
                                case 123:
                                    step = 14;
                                    break;
                                case 124:
                                    text = remainder.ToString(ffeupp.oktnyk(27941));
                                    step = 15;
                                    break;
                                case 125:
                                    // Stops the chain with the shared looked-up bool.
                                    return ffeupq.oktnyn(0) != 0;
                                default:
                                    state = ffeupq.oktnyn(6);
                                    continue;
                            }
                            break;
                        case 118:
                            state = 1;
                            continue;
                        case 119:
                            break;
                        default:
                            state = ffeupq.oktnyn(5);
                            continue;
                    }

                    step ^= ffeupq.oktnyn(1021);
                    state = ffeupq.oktnyn(5);
                }
            }

            return ffeule.lysjtr(seed, licenseKey, product);
        }
    }

    /// <summary>
    /// Eleventh bool stage, built like ffeuku.
    /// </summary>
    internal static class ffeule
    {
        /// <summary>
        /// Same flow: the inner switch runs at outer case -125, formats at -122, checks length at
        /// -121 and returns at -119.
        /// </summary>
        internal static bool lysjtr(ulong seed, string licenseKey, ffeunr product)
        {
            var text = default(string);
            if ((seed %= (ulong)ffeupq.oktnyn(994)) < (decimal)ffeupq.oktnyn(482))
            {
                if (seed % (ulong)ffeupq.oktnyn(507) < (ulong)ffeupq.oktnyn(995))
                    seed ^= (ulong)ffeupq.oktnyn(996);
                var remainder = seed % (ulong)ffeupq.oktnyn(997);
                var step = ffeubq.cmdtyh(71);
                var state = -15;
                var forward = false;
                while (!forward)
                {
                    // State uses ffeupq.oktnyn(1092) and step uses ffeupq.oktnyn(517); case -123
                    // restores the start values.
                    state ^= ffeupq.oktnyn(1092);
                    switch (state)
                    {
                        case -125:
                            switch (step)
                            {
                                case -122:
                                    text = remainder.ToString(ffeupp.oktnyk(27907));
                                    step = ffeupc.nbaebc(97);
                                    break;
                                case -121:
                                    // Passing the threshold ends the loop and leads to
                                    // ffeulf.dfqrrg.
                                    if (Enumerable.Count(Enumerable.ToArray(text + ffeupp.oktnyk(27905))) >= ffeupq.oktnyn(6))
                                    {
                                        forward = true;
                                        continue;
                                    }
                                    step = -9;
                                    break;
                                case -120:
                                    step = -10;
                                    break;
                                case -119:
                                    // Stops the chain with the shared looked-up bool.
                                    return ffeupq.oktnyn(0) != 0;
                                default:
                                    state = ffeubq.cmdtyh(75);
                                    continue;
                            }
                            break;
                        case -124:
                            state = -13;
                            continue;
                        case -123:
                            step = ffeubq.cmdtyh(71);
                            state = -15;
                            continue;
                        case -122:
                            break;
                        default:
                            state = ffeupc.nbaebc(94);
                            continue;
                    }

                    step ^= ffeupq.oktnyn(517);
                    state = ffeupc.nbaebc(94);
                }
            }

            return ffeulf.dfqrrg(seed, licenseKey, product);
        }
    }

    /// <summary>
    /// Twelfth and last of the shown bool stages, built like ffeuku.
    /// </summary>
    internal static class ffeulf
    {
        /// <summary>
        /// Same flow: the inner switch runs at outer case -119, formats at -117, checks length at
        /// -118 and returns at -115; otherwise it hands off to ffeulg.scqplc.
        /// </summary>
        internal static bool dfqrrg(ulong seed, string licenseKey, ffeunr product)
        {
            var text = default(string);
            if ((seed %= (ulong)ffeupq.oktnyn(998)) < (decimal)ffeupq.oktnyn(999))
            {
                if (seed % (ulong)ffeupq.oktnyn(1000) < (ulong)ffeupq.oktnyn(518))
                    seed ^= (ulong)ffeupq.oktnyn(1001);
                var remainder = seed % (ulong)ffeupq.oktnyn(1002);
                var step = ffeupc.nbaebc(94);
                var state = -13;
                var forward = false;
                while (!forward)
                {
                    // State uses ffeupq.oktnyn(1091) and step uses ffeupq.oktnyn(1016); case -121
                    // restores the start values.
                    state ^= ffeupq.oktnyn(1091);
                    switch (state)
                    {
                        case -121:
                            step = ffeupc.nbaebc(94);
                            state = -13;
                            continue;
                        case -120:
                            state = -15;
                            continue;
                        case -119:
                            switch (step)
                            {
                                case -118:
                                    // Passing the threshold ends the loop and leads to
                                    // ffeulg.scqplc.
                                    if (Enumerable.Count(Enumerable.ToArray(text + ffeupp.oktnyk(27947))) >= ffeupq.oktnyn(6))
                                    {
                                        forward = true;
                                        continue;
                                    }
                                    step = ffeubq.cmdtyh(75);
                                    break;
                                case -117:
                                    text = remainder.ToString(ffeupp.oktnyk(27992));
                                    step = -11;
                                    break;
                                case -116:
                                    step = -13;
                                    break;
                                case -115:
                                    // Stops the chain with the shared looked-up bool.
                                    return ffeupq.oktnyn(0) != 0;
                                default:
                                    state = -2;
                                    continue;
                            }
                            break;
                        case -118:
                            break;
                        default:
                            state = ffeubq.cmdtyh(77);
                            continue;
                    }

                    step ^= ffeupq.oktnyn(1016);
                    state = ffeubq.cmdtyh(77);
                }
            }

            // Whatever ffeulg.scqplc returns becomes the result of ffeukt.bsrxqt, and any
            // exception it throws is rewrapped there.
            return ffeulg.scqplc(seed, licenseKey, product);
        }
    }
}
