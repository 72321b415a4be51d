/*
 * Six bool methods, each in its own class, form a chain from jdnicp.ulrjud through jdnicu.ilnybq
 * to jdnicv.tslfvd; each takes the seed, license key and license. Every step reduces the seed
 * modulo a helper value, and a reduced seed at or above a bound is forwarded at once. Otherwise
 * the step may XOR the seed, takes a remainder, and runs a two-level switch loop in which an outer
 * state picks a branch and an inner action does the work, both held in XOR-encoded form. The loop
 * leaves only by returning: either the next step's result once a length test passes, or
 * jdnilx.uuqnfg(0) != 0, which stops the chain.
 */
using System;
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class jdnicp
    {
        /// <summary>
        /// First link. Its return value is either jdnicq's result or the helper-based constant, so
        /// callers see a result decided at some step down the chain.
        /// </summary>
        internal static bool ulrjud(ulong seed, string licenseKey, jdnijy license)
        {
            string text = default;
            // Every test below works on this reduced seed, and it is also what jdnicq receives.
            seed %= (ulong)jdnilx.uuqnfg(474);
            // The comparison is done in decimal, so a negative helper value stays negative instead
            // of wrapping to a huge ulong. When this fails, the loop is skipped and the seed goes
            // straight to jdnicq.
            if ((decimal)seed < new decimal(jdnilx.uuqnfg(475)))
            {
                // A small remainder triggers an XOR of the seed; the changed seed is what the
                // remainder and jdnicq then use.
                if (seed % (ulong)jdnilx.uuqnfg(476) < (ulong)jdnilx.uuqnfg(27))
                {
                    seed ^= (ulong)jdnilx.uuqnfg(477);
                }

                // Computed once before the loop and only read inside it.
                var remainder = seed % (ulong)jdnilx.uuqnfg(478);
                int action = jdnhyr.nnveaj(70);
                // Both the outer state and the inner action are kept encoded. The outer state is
                // XORed at the top of each pass, and the action is XORed after each handled inner
                // case, so assigned literals only make sense under this key.
                int state = -116;
                while (true)
                {
                    state ^= jdnilx.uuqnfg(555);
                    switch (state)
                    {
                        case -63:
                            // The inner switch does the actual work; the other outer cases only
                            // reset or re-encode the action and state.
                            switch (action)
                            {
                                case -63:
                                    // Formats the remainder with a helper-supplied format string
                                    // for the length test.
                                    text = remainder.ToString(jdnilw.uuqnfd(11459));
                                    action = -117;
                                    break;
                                case -62:
                                    action = jdnhyr.nnveaj(69);
                                    break;
                                case -61:
                                    // If this runs before text is assigned, text is still null,
                                    // and C# concatenation treats null as empty, so the test sees
                                    // only the helper string.
                                    if ((text + jdnilw.uuqnfd(11457)).ToArray().Count() >= jdnilx.uuqnfg(6))
                                    {
                                        // Passing the length test hands the seed, still as
                                        // modified above, to the next link.
                                        return jdnicq.ydxelz(seed, licenseKey, license);
                                    }

                                    action = -116;
                                    break;
                                case -60:
                                    // Ends the whole chain with a value set by the helper, without
                                    // calling jdnicq.
                                    return jdnilx.uuqnfg(0) != 0;
                                default:
                                    // An unmatched action sets an encoded state and uses continue,
                                    // skipping the action XOR below so the action keeps its
                                    // current value.
                                    state = -118;
                                    continue;
                            }

                            // Re-encodes the action after each handled case, so the literal
                            // assigned in that case becomes a case label on the next pass.
                            action ^= jdnilx.uuqnfg(555);
                            state = jdnhyr.nnveaj(70);
                            break;
                        case -62:
                            // Resets the action to its start value and the state to its start
                            // literal, restarting the work from the beginning.
                            action = jdnhyr.nnveaj(70);
                            state = -116;
                            break;
                        case -61:
                            state = -117;
                            break;
                        case -60:
                            action ^= jdnilx.uuqnfg(555);
                            state = jdnhyr.nnveaj(70);
                            break;
                        default:
                            // An unmatched state falls back to a fixed encoded value instead of
                            // leaving the loop; only a return ends this loop.
                            state = jdnhyr.nnveaj(70);
                            break;
                    }
                }
            }

            // The direct path for a seed at or above the bound: no XOR, no loop.
            return jdnicq.ydxelz(seed, licenseKey, license);
        }
    }

    internal static class jdnicq
    {
        /// <summary>
        /// Second link, with the same structure and its own constants; it forwards to jdnicr.
        /// </summary>
        internal static bool ydxelz(ulong seed, string licenseKey, jdnijy license)
        {
            string text = default;
            seed %= (ulong)jdnilx.uuqnfg(479);
            // The decimal comparison keeps the helper's sign; failing it skips straight to jdnicr.
            if ((decimal)seed < new decimal(jdnilx.uuqnfg(51)))
            {
                if (seed % (ulong)jdnilx.uuqnfg(480) < (ulong)jdnilx.uuqnfg(481))
                {
                    // The XORed seed is what the remainder and jdnicr receive.
                    seed ^= (ulong)jdnilx.uuqnfg(482);
                }

                var remainder = seed % (ulong)jdnilx.uuqnfg(483);
                int action = jdniid.rhbhtj(17);
                int state = 5;
                while (true)
                {
                    // The outer key here differs from jdnicp's, so this method's literals are
                    // encoded for this key only.
                    state ^= jdnilx.uuqnfg(21);
                    switch (state)
                    {
                        case 64:
                            // Restarts the action at its start value.
                            action = jdniid.rhbhtj(17);
                            state = 5;
                            break;
                        case 65:
                            state = jdnilx.uuqnfg(12);
                            break;
                        case 66:
                            switch (action)
                            {
                                case -75:
                                    action = -13;
                                    break;
                                case -74:
                                    text = remainder.ToString(jdnilw.uuqnfd(11501));
                                    action = -15;
                                    break;
                                case -73:
                                    // A null text adds nothing to the concatenation; passing the
                                    // test forwards to jdnicr.
                                    if ((text + jdnilw.uuqnfd(11491)).ToArray().Count() >= jdnilx.uuqnfg(6))
                                    {
                                        return jdnicr.pwmfbv(seed, licenseKey, license);
                                    }

                                    action = IronXL.WorkBook.kcnbhf(33);
                                    break;
                                case -72:
                                    // Returns the helper-based constant, ending the chain here.
                                    return jdnilx.uuqnfg(0) != 0;
                                default:
                                    // Skips the action re-encoding at the bottom of the case by
                                    // continuing straight to the next pass.
                                    state = 6;
                                    continue;
                            }

                            // Re-encodes the action with the same key as the outer state.
                            action ^= jdnilx.uuqnfg(21);
                            state = jdnilx.uuqnfg(7);
                            break;
                        case 67:
                            action ^= jdnilx.uuqnfg(21);
                            state = jdnilx.uuqnfg(7);
                            break;
                        default:
                            state = jdnilx.uuqnfg(7);
                            break;
                    }
                }
            }

            // Used when the reduced seed is not below the bound.
            return jdnicr.pwmfbv(seed, licenseKey, license);
        }
    }

    internal static class jdnicr
    {
        /// <summary>
        /// Third link; it forwards to jdnics.
        /// </summary>
        internal static bool pwmfbv(ulong seed, string licenseKey, jdnijy license)
        {
            string text = default;
            seed %= (ulong)jdnilx.uuqnfg(484);
            if ((decimal)seed < new decimal(jdnilx.uuqnfg(485)))
            {
                // The XOR is applied only when this remainder is below the helper bound.
                if (seed % (ulong)jdnilx.uuqnfg(11) < (ulong)jdnilx.uuqnfg(486))
                {
                    seed ^= (ulong)jdnilx.uuqnfg(487);
                }

                var remainder = seed % (ulong)jdnilx.uuqnfg(488);
                int action = IronXL.WorkBook.kcnbhf(37);
                int state = 4;
                while (true)
                {
                    // The outer state and the inner action use different keys in this method, so
                    // each set of literals must be read under its own key.
                    state ^= jdnilx.uuqnfg(544);
                    switch (state)
                    {
                        case 75:
                            action = IronXL.WorkBook.kcnbhf(37);
                            state = 4;
                            break;
                        case 76:
                            switch (action)
                            {
                                case -69:
                                    action = -16;
                                    break;
                                case -68:
                                    // Formats the remainder for the length test below.
                                    text = remainder.ToString(jdnilw.uuqnfd(11404));
                                    action = -10;
                                    break;
                                case -67:
                                    // Once the length bound is reached, it forwards to jdnics with
                                    // the possibly XORed seed.
                                    if ((text + jdnilw.uuqnfd(11394)).ToArray().Count() >= jdnilx.uuqnfg(6))
                                    {
                                        return jdnics.cnhwan(seed, licenseKey, license);
                                    }

                                    action = -11;
                                    break;
                                case -66:
                                    // Returns without calling jdnics.
                                    return jdnilx.uuqnfg(0) != 0;
                                default:
                                    state = 1;
                                    continue;
                            }

                            // Re-encodes the action with the inner key, not the outer one.
                            action ^= jdnilx.uuqnfg(47);
                            state = jdnilx.uuqnfg(4);
                            break;
                        case 77:
                            state = 7;
                            break;
                        case 78:
                            action ^= jdnilx.uuqnfg(47);
                            state = jdnilx.uuqnfg(4);
                            break;
                        default:
                            state = jdnilx.uuqnfg(4);
                            break;
                    }
                }
            }

            // The direct forward for a seed at or above the bound.
            return jdnics.cnhwan(seed, licenseKey, license);
        }
    }

    internal static class jdnics
    {
        /// <summary>
        /// Fourth link; it forwards to jdnict.
        /// </summary>
        internal static bool cnhwan(ulong seed, string licenseKey, jdnijy license)
        {
            string text = default;
            seed %= (ulong)jdnilx.uuqnfg(489);
            // A seed at or above this bound skips all the work below and forwards at once.
            if ((decimal)seed < new decimal(jdnilx.uuqnfg(32)))
            {
                if (seed % (ulong)jdnilx.uuqnfg(340) < (ulong)jdnilx.uuqnfg(490))
                {
                    // The changed seed is carried both into the remainder and into jdnict.
                    seed ^= (ulong)jdnilx.uuqnfg(491);
                }

                var remainder = seed % (ulong)jdnilx.uuqnfg(492);
                int action = jdniid.rhbhtj(15);
                int state = 14;
                while (true)
                {
                    // Each pass decodes the state with this method's outer key.
                    state ^= jdnilx.uuqnfg(47);
                    switch (state)
                    {
                        case 66:
                            switch (action)
                            {
                                case -66:
                                    text = remainder.ToString(jdnilw.uuqnfd(11438));
                                    action = -11;
                                    break;
                                case -65:
                                    // A text still null here contributes nothing; meeting the
                                    // bound forwards to jdnict.
                                    if ((text + jdnilw.uuqnfd(11436)).ToArray().Count() >= jdnilx.uuqnfg(6))
                                    {
                                        return jdnict.usafvp(seed, licenseKey, license);
                                    }

                                    action = jdnhyr.nnveaj(63);
                                    break;
                                case -64:
                                    action = -118;
                                    break;
                                case -63:
                                    // The helper-based result ends the chain at this step.
                                    return jdnilx.uuqnfg(0) != 0;
                                default:
                                    // An unmatched action jumps to an encoded state without
                                    // re-encoding the action.
                                    state = jdnilx.uuqnfg(28);
                                    continue;
                            }

                            action ^= jdnilx.uuqnfg(544);
                            state = jdnilx.uuqnfg(46);
                            break;
                        case 67:
                            // Restarts the action and state at their start values.
                            action = jdniid.rhbhtj(15);
                            state = 14;
                            break;
                        case 68:
                            state = 15;
                            break;
                        case 69:
                            action ^= jdnilx.uuqnfg(544);
                            state = jdnilx.uuqnfg(46);
                            break;
                        default:
                            state = jdnilx.uuqnfg(46);
                            break;
                    }
                }
            }

            // Used when the reduced seed is at or above the bound.
            return jdnict.usafvp(seed, licenseKey, license);
        }
    }

    internal static class jdnict
    {
        /// <summary>
        /// Fifth link; it forwards to jdnicu.
        /// </summary>
        internal static bool usafvp(ulong seed, string licenseKey, jdnijy license)
        {
            string text = default;
            seed %= (ulong)jdnilx.uuqnfg(493);
            // Compared in decimal so that the helper's sign is kept.
            if ((decimal)seed < new decimal(jdnilx.uuqnfg(58)))
            {
                if (seed % (ulong)jdnilx.uuqnfg(494) < (ulong)jdnilx.uuqnfg(406))
                {
                    // XORs the seed for the remainder and the forward call.
                    seed ^= (ulong)jdnilx.uuqnfg(495);
                }

                var remainder = seed % (ulong)jdnilx.uuqnfg(496);
                int action = jdnilx.uuqnfg(12);
                int state = -124;
                while (true)
                {
                    state ^= jdnilx.uuqnfg(23);
                    switch (state)
                    {
                        case -63:
                            // Resets the action and the state to their start values.
                            action = jdnilx.uuqnfg(12);
                            state = -124;
                            break;
                        case -62:
                            state = jdnhyr.nnveaj(67);
                            break;
                        case -61:
                            switch (action)
                            {
                                case 66:
                                    // Tests the length of text plus a helper string and forwards
                                    // to jdnicu when it is reached; a null text counts as empty.
                                    if ((text + jdnilw.uuqnfd(11080)).ToArray().Count() >= jdnilx.uuqnfg(6))
                                    {
                                        return jdnicu.ilnybq(seed, licenseKey, license);
                                    }

                                    action = 1;
                                    break;
                                case 67:
                                    // Assigns the formatted remainder used by the length test.
                                    text = remainder.ToString(jdnilw.uuqnfd(11134));
                                    action = 6;
                                    break;
                                case 68:
                                    action = 0;
                                    break;
                                case 69:
                                    // Ends the chain with the helper-based value.
                                    return jdnilx.uuqnfg(0) != 0;
                                default:
                                    // Moves to an encoded state and skips the action XOR below.
                                    state = -127;
                                    continue;
                            }

                            // The inner key differs from the outer one here as well.
                            action ^= jdnilx.uuqnfg(1081);
                            state = jdnhxo.svgxts(62);
                            break;
                        case -60:
                            action ^= jdnilx.uuqnfg(1081);
                            state = jdnhxo.svgxts(62);
                            break;
                        default:
                            state = jdnhxo.svgxts(62);
                            break;
                    }
                }
            }

            // The direct forward when the seed is not below the bound.
            return jdnicu.ilnybq(seed, licenseKey, license);
        }
    }

    internal static class jdnicu
    {
        /// <summary>
        /// Sixth link shown; its result is jdnicv.tslfvd's or the helper-based constant.
        /// </summary>
        internal static bool ilnybq(ulong seed, string licenseKey, jdnijy license)
        {
            string text = default;
            seed %= (ulong)jdnilx.uuqnfg(497);
            // Failing this bound skips to jdnicv with the seed unchanged since the modulo.
            if ((decimal)seed < new decimal(jdnilx.uuqnfg(498)))
            {
                if (seed % (ulong)jdnilx.uuqnfg(499) < (ulong)jdnilx.uuqnfg(500))
                {
                    // The XOR applies only when this remainder is below the helper bound.
                    seed ^= (ulong)jdnilx.uuqnfg(501);
                }

                var remainder = seed % (ulong)jdnilx.uuqnfg(502);
                int action = jdnilx.uuqnfg(20);
                int state = 15;
                while (true)
                {
                    // Decodes the outer state with this method's key before the switch.
                    state ^= jdnilx.uuqnfg(47);
                    switch (state)
                    {
                        case 65:
                            action = jdnilx.uuqnfg(20);
                            state = 15;
                            break;
                        case 66:
                            state = 9;
                            break;
                        case 67:
                            switch (action)
                            {
                                case 75:
                                    action = 11;
                                    break;
                                case 76:
                                    // Formats the remainder with a helper-supplied format string.
                                    text = remainder.ToString(jdnilw.uuqnfd(11117));
                                    action = jdnilx.uuqnfg(40);
                                    break;
                                case 77:
                                    // Passing the length test forwards the seed, key and license
                                    // to jdnicv.
                                    if ((text + jdnilw.uuqnfd(11105)).ToArray().Count() >= jdnilx.uuqnfg(6))
                                    {
                                        return jdnicv.tslfvd(seed, licenseKey, license);
                                    }

                                    action = 14;
                                    break;
                                case 78:
                                    // Returns the helper-based value without calling jdnicv.
                                    return jdnilx.uuqnfg(0) != 0;
                                default:
                                    // Jumps to an encoded state and leaves the action as it is.
                                    state = jdnilx.uuqnfg(41);
                                    continue;
                            }

                            // Re-encodes the action with the inner key after a handled case.
                            action ^= jdnilx.uuqnfg(23);
                            state = jdnilx.uuqnfg(28);
                            break;
                        case 68:
                            action ^= jdnilx.uuqnfg(23);
                            state = jdnilx.uuqnfg(28);
                            break;
                        default:
                            state = jdnilx.uuqnfg(28);
                            break;
                    }
                }
            }

            // The last forward in the chain shown, taken when the reduced seed is at or above the
            // bound.
            return jdnicv.tslfvd(seed, licenseKey, license);
        }
    }
}
