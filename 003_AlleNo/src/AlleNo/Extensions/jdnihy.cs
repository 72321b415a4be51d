/*
 * Validates a license key for a product through a chain of steps. Validate seeds a ulong from a
 * lookup and calls LicenseValidationStep01, which feeds LicenseValidationStep02, then
 * LicenseValidationStep03, which returns the result of jdnihd.kxrkqz. Each step reduces the seed,
 * and if the seed falls below a threshold, runs a nested state loop that may return a bool at
 * once, cutting the chain short. Otherwise it passes the possibly XOR-changed seed on. Validate
 * turns any exception thrown in the chain, including one from a zero modulus, into a
 * LicensingException.
 */
using System;
using System.Linq;
using IronSoftware.Exceptions;

namespace AlleNo.Extensions
{
    internal static class LicenseValidator
    {
        /// <summary>
        /// Returns the chain's bool result unchanged; failures surface only as exceptions.
        /// </summary>
        public static bool Validate(string licenseKey, jdnijy product)
        {
            try {
                // The starting seed is a fixed lookup, so every call follows the same path until
                // jdnihd.kxrkqz.
                ulong seed = (ulong)jdnilx.uuqnfg(954);
                return LicenseValidationStep01.Run(seed, licenseKey, product);

            } catch (Exception e) {
                // Only the trimmed message is passed on, and e itself is not handed to the new
                // exception. A null message becomes an empty string.
                throw new LicensingException(product, e.Message?.Trim() ?? "");

            }
        }

    }
    /// <summary>
    /// First validation link: it narrows the seed and may either end validation with a fixed bool
    /// or pass control on to LicenseValidationStep02.
    /// </summary>
    internal static class LicenseValidationStep01
    {
        internal static bool Run(ulong seed, string licenseKey, jdnijy product)
        {
            // text starts null; string concatenation treats null as empty, so a length check made
            // before text is set measures only the suffix.
            string text = default;
            seed %= (ulong)(long)jdnilx.uuqnfg(955);
            // The comparison goes through decimal, which keeps the sign of the looked-up
            // threshold. If it is -5, no seed passes, whereas the (ulong)(long) casts elsewhere
            // would turn -5 into 18446744073709551611.
            if ((decimal)seed < new decimal(jdnilx.uuqnfg(525)))
            {
                // When the remainder is below a second lookup, the seed is XOR-mixed; the mixed
                // value is used both for reduced and for the next step.
                if (seed % (ulong)(long)jdnilx.uuqnfg(500) < (ulong)(long)jdnilx.uuqnfg(568))
                {
                    seed ^= (ulong)jdnilx.uuqnfg(956);
                }
                ulong reduced = seed % (ulong)(long)jdnilx.uuqnfg(957);
                int step = LicensingException.kfUBLFPaRFGw(48);
                // Two counters drive the loop: state picks the outer case, and step picks the
                // inner action when state matches the dispatch case.
                int state = jdniid.rhbhtj(25);
                bool passed = false;
                while (!passed)
                {
                    // state is XORed before each switch, so the case labels match XORed values.
                    state ^= jdnilx.uuqnfg(47);
                    switch (state)
                    {
                        case -82:
                            switch (step)
                            {
                                case -83:
                                    if ((text + jdnilw.uuqnfd(9081)).ToArray<char>().Count<char>() >= jdnilx.uuqnfg(6))
                                    {
                                        passed = true;
                                        // continue applies to the enclosing while loop, not the
                                        // switch, and since passed is now true the loop exits and
                                        // control falls through to LicenseValidationStep02.
                                        continue;
                                    }
                                    step = -2;
                                    break;
                                case -82:
                                    step = -32;
                                    break;
                                case -81:
                                    text = reduced.ToString(jdnilw.uuqnfd(8979));
                                    step = -29;
                                    break;
                                case -80:
                                    // Returns a bool built from a lookup, ending validation here
                                    // without calling LicenseValidationStep02 or jdnihd.kxrkqz.
                                    return jdnilx.uuqnfg(0) != 0;
                                default:
                                    // For an unmatched step, continue skips the step XOR and the
                                    // state reset below, so the loop re-dispatches from this new
                                    // state.
                                    state = -28;
                                    continue;
                            }
                            // After every matched inner case except the exits, step is
                            // XOR-advanced and state reset, so the next pass can reach the
                            // dispatch case again.
                            step ^= jdnilx.uuqnfg(577);
                            state = jdniil.romidx(23);
                            break;
                        case -81:
                            // Restores both counters to their starting values, restarting the
                            // sequence.
                            step = LicensingException.kfUBLFPaRFGw(48);
                            state = jdniid.rhbhtj(25);
                            break;
                        case -80:
                            state = -5;
                            break;
                        case -79:
                            step ^= jdnilx.uuqnfg(577);
                            state = jdniil.romidx(23);
                            break;
                        default:
                            state = jdniil.romidx(23);
                            break;
                    }
                }
            }
            // Reached both when the seed is at or above the threshold and after the check loop
            // passes; the seed may have been mixed above.
            return LicenseValidationStep02.Run(seed, licenseKey, product);
        }

    }
    /// <summary>
    /// Second validation link, with the same structure as the first, its own lookup keys, and
    /// LicenseValidationStep03 as its successor.
    /// </summary>
    internal static class LicenseValidationStep02
    {
        internal static bool Run(ulong seed, string licenseKey, jdnijy product)
        {
            string text = default;
            seed %= (ulong)(long)jdnilx.uuqnfg(958);
            // A signed decimal comparison: a seed of 0 passes any positive threshold, and no seed
            // passes a negative one.
            if ((decimal)seed < new decimal(jdnilx.uuqnfg(959)))
            {
                // The divisor and bound are both lookups; a zero divisor throws, and Validate
                // turns that into a LicensingException.
                if (seed % (ulong)(long)jdnilx.uuqnfg(32) < (ulong)(long)jdnilx.uuqnfg(122))
                {
                    seed ^= (ulong)jdnilx.uuqnfg(960);
                }
                ulong reduced = seed % (ulong)(long)jdnilx.uuqnfg(961);
                int step = jdnilx.uuqnfg(1033);
                // The state starts from a literal, but it is XORed before its first use, so -28
                // itself is never matched.
                int state = -28;
                bool passed = false;
                while (!passed)
                {
                    state ^= jdnilx.uuqnfg(1086);
                    switch (state)
                    {
                        case -76:
                            state = -25;
                            break;
                        case -75:
                            step = jdnilx.uuqnfg(1033);
                            state = -28;
                            break;
                        case -74:
                            switch (step)
                            {
                                case 81:
                                    // Passing this length check exits the loop; otherwise step is
                                    // set and then XOR-advanced below.
                                    if ((text + jdnilw.uuqnfd(8964)).ToArray<char>().Count<char>() >= jdnilx.uuqnfg(6))
                                    {
                                        passed = true;
                                        continue;
                                    }
                                    step = 30;
                                    break;
                                case 82:
                                    step = 24;
                                    break;
                                case 83:
                                    text = reduced.ToString(jdnilw.uuqnfd(9001));
                                    step = 27;
                                    break;
                                case 84:
                                    // An early fixed result that skips LicenseValidationStep03 and
                                    // jdnihd.kxrkqz.
                                    return jdnilx.uuqnfg(0) != 0;
                                default:
                                    // Jumps state without advancing step; the next pass XORs this
                                    // state value.
                                    state = -26;
                                    continue;
                            }
                            step ^= jdnilx.uuqnfg(544);
                            state = jdniil.romidx(23);
                            break;
                        // Advances step and returns to the reset state without running any inner
                        // action.
                        case -73:
                            step ^= jdnilx.uuqnfg(544);
                            state = jdniil.romidx(23);
                            break;
                        default:
                            state = jdniil.romidx(23);
                            break;
                    }
                }
            }
            // Forwards the seed, mixed or not, to the third link.
            return LicenseValidationStep03.Run(seed, licenseKey, product);
        }

    }
    /// <summary>
    /// Third and last validation link; unless its loop returns a fixed bool, it hands the final
    /// seed to jdnihd.kxrkqz, whose result becomes the result of Validate.
    /// </summary>
    internal static class LicenseValidationStep03
    {
        internal static bool Run(ulong seed, string licenseKey, jdnijy product)
        {
            string text = default;
            seed %= (ulong)(long)jdnilx.uuqnfg(962);
            // Seeds at or above the threshold skip the loop and go straight to jdnihd.kxrkqz.
            if ((decimal)seed < new decimal(jdnilx.uuqnfg(963)))
            {
                if (seed % (ulong)(long)jdnilx.uuqnfg(821) < (ulong)(long)jdnilx.uuqnfg(760))
                {
                    seed ^= (ulong)jdnilx.uuqnfg(964);
                }
                // reduced feeds only the formatted text checked below; the seed passed on keeps
                // its unreduced value.
                ulong reduced = seed % (ulong)(long)jdnilx.uuqnfg(965);
                int step = jdnilx.uuqnfg(4);
                int state = jdniil.romidx(23);
                bool passed = false;
                while (!passed)
                {
                    // The XOR key here differs from the other links, so their state values cannot
                    // be reused in this switch.
                    state ^= jdnilx.uuqnfg(1042);
                    switch (state)
                    {
                        case -76:
                            state = -26;
                            break;
                        case -75:
                            step = jdnilx.uuqnfg(4);
                            state = jdniil.romidx(23);
                            break;
                        case -74:
                            switch (step)
                            {
                                case 82:
                                    if ((text + jdnilw.uuqnfd(9005)).ToArray<char>().Count<char>() >= jdnilx.uuqnfg(6))
                                    {
                                        passed = true;
                                        continue;
                                    }
                                    step = jdnilx.uuqnfg(0);
                                    break;
                                case 83:
                                    // Formats reduced with a looked-up format string; the check
                                    // compares the length of the text plus a suffix, not its
                                    // content.
                                    text = reduced.ToString(jdnilw.uuqnfd(9159));
                                    step = 7;
                                    break;
                                case 84:
                                    step = 1;
                                    break;
                                case 85:
                                    // Ends validation with a bool from a lookup, bypassing
                                    // jdnihd.kxrkqz.
                                    return jdnilx.uuqnfg(0) != 0;
                                default:
                                    state = -25;
                                    continue;
                            }
                            step ^= jdnilx.uuqnfg(51);
                            // state is reset through a different lookup helper than its initial
                            // value, which came from jdniil.romidx(23).
                            state = jdnhxo.svgxts(50);
                            break;
                        case -73:
                            step ^= jdnilx.uuqnfg(51);
                            state = jdnhxo.svgxts(50);
                            break;
                        default:
                            state = jdnhxo.svgxts(50);
                            break;
                    }
                }
            }
            // All three links have passed the seed along; the final decision and its bool come
            // from jdnihd.kxrkqz.
            return jdnihd.kxrkqz(seed, licenseKey, product);
        }

    }
}
