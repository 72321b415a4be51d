/*
 * Runs a fixed chain of boolean checks over a ulong value, and passes the same key string and
 * context object unchanged through every stage. Each stage from tvekzn.kvfvym to tvekzz.rqbcxg
 * reduces the value modulo a looked-up constant. Below a threshold, it then runs a
 * selector-and-step state machine that either returns early or sets its passed flag, and otherwise
 * it calls the next stage with the reduced value. The last stage, tvelaa.wnamax, mixes in the
 * clock, may set the shared static flag tvelaa.vujfjr, and then returns or defers to
 * tvelem.mewqwl. tvelab.dqcjyy is the entry point and turns any failure into a LicensingException.
 */
using System;
using System.Linq;
using IronSoftware.Exceptions;

namespace AlleNo.Extensions
{
    /// <summary>
    /// First stage of the chain; it holds only kvfvym, whose result is either its own early return
    /// or whatever the later stages return.
    /// </summary>
    internal static class tvekzn
    {
        /// <summary>
        /// Produces a bool from value; key and context are not read here and are only forwarded
        /// unchanged to tvekzo.dsrjvm at the end.
        /// </summary>
        internal static bool kvfvym(ulong value, string key, tvelgg context)
        {
            // text stays null until a step formats the remainder into it; the length test below
            // still works on null because string concatenation treats null as an empty string.
            string text = default;
            // After this the value is below the modulus (for a positive modulus), and this reduced
            // value, not the caller's original, is what the next stage receives.
            value %= (ulong)tvelid.vlqgvg(521);
            // The decimal cast is needed because C# will not compare a ulong with an int directly.
            // Values at or above the threshold skip the state machine and go straight to the next
            // stage.
            if ((decimal)value < tvelid.vlqgvg(33))
            {
                // When the residue under one constant is below a second, value is XORed with a
                // third; value itself changes, so the next stage also sees the XORed number.
                if (value % (ulong)tvelid.vlqgvg(522) < (ulong)tvelid.vlqgvg(523))
                {
                    value ^= (ulong)tvelid.vlqgvg(524);
                }
                // remainder is computed once, before the loop, from the possibly XORed value, and
                // is the only number the state machine formats.
                ulong remainder = value % (ulong)tvelid.vlqgvg(525);
                // step chooses the action inside the dispatch case and selector chooses the outer
                // case; both are rewritten on most passes, so they form one combined state.
                int step = tvelid.vlqgvg(19);
                int selector = tvekvf.hhxiko(61);
                bool passed = false;
                // Normally the loop ends in only two ways: passed becomes true and control falls
                // through to the next stage, or the early return ends the whole chain.
                while (!passed)
                {
                    // selector is XORed with a fixed key at the top of every pass, so each value
                    // assigned to selector elsewhere is stored in pre-XOR form and the case labels
                    // match the XORed result.
                    selector ^= tvelid.vlqgvg(1081);
                    switch (selector)
                    {
                        // Resets both state variables to their starting values, so reaching this
                        // case restarts the sequence from the beginning.
                        case -86:
                            step = tvelid.vlqgvg(19);
                            selector = tvekvf.hhxiko(61);
                            continue;
                        // Only redirects the selector; continue skips the step XOR at the bottom
                        // of the loop, so step keeps its value.
                        case -85:
                            selector = -16;
                            continue;
                        // The one outer case that acts on step, picking one of four actions by
                        // step's current value.
                        case -84:
                            switch (step)
                            {
                                case 86:
                                    // Formats remainder with a looked-up format string; this is
                                    // the only assignment to text in this method.
                                    text = remainder.ToString(tvelic.vlqgvd(869));
                                    step = 9;
                                    break;
                                case 87:
                                    // ToArray().Count() counts the characters of text plus a
                                    // looked-up suffix. If the count reaches tvelid.vlqgvg(6),
                                    // passed is set and continue jumps to the loop test, which
                                    // then exits to the next stage.
                                    if ((text + tvelic.vlqgvd(871)).ToArray().Count() >= tvelid.vlqgvg(6))
                                    {
                                        passed = true;
                                        continue;
                                    }
                                    step = 7;
                                    break;
                                case 88:
                                    step = tvelid.vlqgvg(4);
                                    break;
                                case 89:
                                    // Returns straight out of kvfvym, so tvekzo.dsrjvm and every
                                    // later stage are not called on this path.
                                    return tvelid.vlqgvg(0) != 0;
                                // An unrecognised step redirects the selector and skips the bottom
                                // XOR, so step stays as it was for the next pass.
                                default:
                                    selector = -15;
                                    continue;
                            }
                            break;
                        // Empty case: break leaves the switch, so both of the lines after it
                        // change step and selector.
                        case -83:
                            break;
                        default:
                            selector = IronXL.RangeAddress.kusdaz(78);
                            continue;
                    }
                    // Reached only after a break out of the outer switch; step is XORed with
                    // another constant and selector is reset, so the top-of-loop XOR picks the
                    // next case afresh.
                    step ^= tvelid.vlqgvg(37);
                    selector = IronXL.RangeAddress.kusdaz(78);
                }
            }
            // Reached when the value was at or above the threshold or the loop set passed; the
            // reduced value goes on to the second stage.
            return tvekzo.dsrjvm(value, key, context);
        }
    }

    /// <summary>
    /// Second stage. It has the same shape as tvekzn.kvfvym but its own moduli, thresholds, XOR
    /// keys and case labels, and it ends in tvekzp.hjalfh.
    /// </summary>
    internal static class tvekzo
    {
        internal static bool dsrjvm(ulong value, string key, tvelgg context)
        {
            string text = default;
            // Reduces the value from kvfvym again under this stage's own modulus; the bound from
            // the previous stage no longer matters after this line.
            value %= (ulong)tvelid.vlqgvg(526);
            if ((decimal)value < tvelid.vlqgvg(26))
            {
                if (value % (ulong)tvelid.vlqgvg(527) < (ulong)tvelid.vlqgvg(55))
                {
                    value ^= (ulong)tvelid.vlqgvg(528);
                }
                ulong remainder = value % (ulong)tvelid.vlqgvg(529);
                int step = tvelid.vlqgvg(40);
                // The selector starts from the literal 54; the first XOR at the loop top turns it
                // into the label of the first case that runs.
                int selector = 54;
                bool passed = false;
                while (!passed)
                {
                    selector ^= tvelid.vlqgvg(512);
                    switch (selector)
                    {
                        case 93:
                            step = tvelid.vlqgvg(40);
                            selector = 54;
                            continue;
                        case 94:
                            selector = tvelid.vlqgvg(19);
                            continue;
                        case 95:
                            switch (step)
                            {
                                case 92:
                                    // Same exit test as the first stage: text plus a suffix must
                                    // reach tvelid.vlqgvg(6) characters before passed is set.
                                    if ((text + tvelic.vlqgvd(783)).ToArray().Count() >= tvelid.vlqgvg(6))
                                    {
                                        passed = true;
                                        continue;
                                    }
                                    step = tvelid.vlqgvg(19);
                                    break;
                                case 93:
                                    step = 10;
                                    break;
                                case 94:
                                    text = remainder.ToString(tvelic.vlqgvd(827));
                                    step = 11;
                                    break;
                                case 95:
                                    // Early result that bypasses tvekzp and all later stages.
                                    return tvelid.vlqgvg(0) != 0;
                                default:
                                    // Unknown step values only move the selector here, leaving
                                    // step for the next pass.
                                    selector = 11;
                                    continue;
                            }
                            break;
                        case 96:
                            break;
                        default:
                            selector = tvelid.vlqgvg(40);
                            continue;
                    }
                    step ^= tvelid.vlqgvg(492);
                    selector = tvelid.vlqgvg(40);
                }
            }
            // Passes on the value as reduced, and possibly XORed, by this stage.
            return tvekzp.hjalfh(value, key, context);
        }
    }

    /// <summary>
    /// Third stage, feeding tvekzq.fyosah. Its outer and inner case labels are negative, and XOR
    /// treats the sign bit like any other bit.
    /// </summary>
    internal static class tvekzp
    {
        internal static bool hjalfh(ulong value, string key, tvelgg context)
        {
            string text = default;
            // Fresh reduction under this stage's modulus, applied to the value from dsrjvm.
            value %= (ulong)tvelid.vlqgvg(530);
            if ((decimal)value < tvelid.vlqgvg(531))
            {
                if (value % (ulong)tvelid.vlqgvg(532) < (ulong)tvelid.vlqgvg(54))
                {
                    value ^= (ulong)tvelid.vlqgvg(533);
                }
                ulong remainder = value % (ulong)tvelid.vlqgvg(534);
                // The starting step comes from tvekvf.hhxiko instead of tvelid.vlqgvg; both are
                // used only as plain integers.
                int step = tvekvf.hhxiko(62);
                int selector = -12;
                bool passed = false;
                while (!passed)
                {
                    selector ^= tvelid.vlqgvg(1082);
                    switch (selector)
                    {
                        // The step dispatch comes first in the source here, but label order has no
                        // effect; only the XORed selector value decides which case runs.
                        case -90:
                            switch (step)
                            {
                                case -89:
                                    step = -5;
                                    break;
                                case -88:
                                    // Formats remainder with this stage's format string; text is
                                    // still null before this step runs.
                                    text = remainder.ToString(tvelic.vlqgvd(982));
                                    step = -11;
                                    break;
                                case -87:
                                    if ((text + tvelic.vlqgvd(976)).ToArray().Count() >= tvelid.vlqgvg(6))
                                    {
                                        passed = true;
                                        continue;
                                    }
                                    step = tvekvf.hhxiko(61);
                                    break;
                                case -86:
                                    // Ends the chain early with tvelid.vlqgvg(0) != 0, so tvekzq
                                    // and later stages are skipped.
                                    return tvelid.vlqgvg(0) != 0;
                                default:
                                    selector = -11;
                                    continue;
                            }
                            break;
                        case -89:
                            // This redirect and the default case take their targets from odpxkg on
                            // WorkSheet, and continue skips the step XOR.
                            selector = IronXL.WorkSheet.odpxkg(56);
                            continue;
                        case -88:
                            step = tvekvf.hhxiko(62);
                            selector = -12;
                            continue;
                        case -87:
                            break;
                        default:
                            selector = IronXL.WorkSheet.odpxkg(49);
                            continue;
                    }
                    step ^= tvelid.vlqgvg(38);
                    selector = IronXL.WorkSheet.odpxkg(49);
                }
            }
            // Forwards the value, key and context unchanged apart from this stage's reduction.
            return tvekzq.fyosah(value, key, context);
        }
    }

    /// <summary>
    /// Fourth stage, feeding tvekzr.xiilvj. It uses the same XOR key at the loop top as the second
    /// stage but different labels.
    /// </summary>
    internal static class tvekzq
    {
        internal static bool fyosah(ulong value, string key, tvelgg context)
        {
            string text = default;
            // Reduces the value again before the threshold test; every later test in this stage
            // uses the reduced number.
            value %= (ulong)tvelid.vlqgvg(535);
            if ((decimal)value < tvelid.vlqgvg(41))
            {
                if (value % (ulong)tvelid.vlqgvg(536) < (ulong)tvelid.vlqgvg(537))
                {
                    value ^= (ulong)tvelid.vlqgvg(538);
                }
                ulong remainder = value % (ulong)tvelid.vlqgvg(539);
                // Initial step and selector are restored together by the reset case, so the same
                // sequence can replay if that case is reached.
                int step = IronXL.WorkSheet.odpxkg(51);
                int selector = -13;
                bool passed = false;
                while (!passed)
                {
                    selector ^= tvelid.vlqgvg(512);
                    switch (selector)
                    {
                        case -94:
                            selector = -12;
                            continue;
                        case -93:
                            step = IronXL.WorkSheet.odpxkg(51);
                            selector = -13;
                            continue;
                        case -92:
                            switch (step)
                            {
                                case -92:
                                    // Passes only when text plus the looked-up suffix reaches
                                    // tvelid.vlqgvg(6) characters; otherwise step is set for
                                    // another round.
                                    if ((text + tvelic.vlqgvd(1016)).ToArray().Count() >= tvelid.vlqgvg(6))
                                    {
                                        passed = true;
                                        continue;
                                    }
                                    step = -2;
                                    break;
                                case -91:
                                    step = -4;
                                    break;
                                case -90:
                                    text = remainder.ToString(tvelic.vlqgvd(917));
                                    step = -3;
                                    break;
                                case -89:
                                    // Early return from the whole chain on this path.
                                    return tvelid.vlqgvg(0) != 0;
                                default:
                                    selector = -11;
                                    continue;
                            }
                            break;
                        case -91:
                            break;
                        default:
                            selector = tvekvf.hhxiko(63);
                            continue;
                    }
                    step ^= tvelid.vlqgvg(1080);
                    selector = tvekvf.hhxiko(63);
                }
            }
            // Control reaches the fifth stage only if the early return above was not taken.
            return tvekzr.xiilvj(value, key, context);
        }
    }

    /// <summary>
    /// Fifth stage, feeding tvekzs.lyflps.
    /// </summary>
    internal static class tvekzr
    {
        internal static bool xiilvj(ulong value, string key, tvelgg context)
        {
            string text = default;
            // Reduction under this stage's modulus; a value left unchanged by earlier stages is
            // still reduced here.
            value %= (ulong)tvelid.vlqgvg(540);
            if ((decimal)value < tvelid.vlqgvg(541))
            {
                if (value % (ulong)tvelid.vlqgvg(542) < (ulong)tvelid.vlqgvg(543))
                {
                    value ^= (ulong)tvelid.vlqgvg(544);
                }
                ulong remainder = value % (ulong)tvelid.vlqgvg(545);
                int step = tvelid.vlqgvg(5);
                int selector = -10;
                bool passed = false;
                while (!passed)
                {
                    // The top-of-loop XOR key here is tvelid.vlqgvg(38), also used as the bottom
                    // step key in tvekzp; the same constants are reused in different roles.
                    selector ^= tvelid.vlqgvg(38);
                    switch (selector)
                    {
                        case -89:
                            step = tvelid.vlqgvg(5);
                            selector = -10;
                            continue;
                        case -88:
                            switch (step)
                            {
                                case 88:
                                    text = remainder.ToString(tvelic.vlqgvd(784));
                                    // After formatting, the next step comes from a lookup rather
                                    // than a literal.
                                    step = tvelid.vlqgvg(6);
                                    break;
                                case 89:
                                    if ((text + tvelic.vlqgvd(786)).ToArray().Count() >= tvelid.vlqgvg(6))
                                    {
                                        passed = true;
                                        continue;
                                    }
                                    // A failed length test sends step to 1, so the loop keeps
                                    // running until a later pass sets passed or returns.
                                    step = 1;
                                    break;
                                case 90:
                                    step = 0;
                                    break;
                                case 91:
                                    // Returning here skips the sixth through final stages.
                                    return tvelid.vlqgvg(0) != 0;
                                default:
                                    selector = -5;
                                    continue;
                            }
                            break;
                        case -87:
                            selector = IronXL.RangeAddress.kusdaz(83);
                            continue;
                        case -86:
                            break;
                        default:
                            selector = tvekvf.hhxiko(62);
                            continue;
                    }
                    step ^= tvelid.vlqgvg(27);
                    selector = tvekvf.hhxiko(62);
                }
            }
            // Hands the value to the sixth stage.
            return tvekzs.lyflps(value, key, context);
        }
    }

    /// <summary>
    /// Sixth stage, feeding tvekzt.qumskq.
    /// </summary>
    internal static class tvekzs
    {
        internal static bool lyflps(ulong value, string key, tvelgg context)
        {
            string text = default;
            // Reduces the value again; the threshold on the next line is compared against this
            // result.
            value %= (ulong)tvelid.vlqgvg(546);
            if ((decimal)value < tvelid.vlqgvg(547))
            {
                if (value % (ulong)tvelid.vlqgvg(548) < (ulong)tvelid.vlqgvg(549))
                {
                    value ^= (ulong)tvelid.vlqgvg(550);
                }
                ulong remainder = value % (ulong)tvelid.vlqgvg(551);
                int step = tvelid.vlqgvg(30);
                // Both starting values are looked up here, so the first case to run depends
                // entirely on the looked-up constants.
                int selector = tvelid.vlqgvg(7);
                bool passed = false;
                while (!passed)
                {
                    // Each pass begins by XORing selector with tvelid.vlqgvg(1082), the same key
                    // the third stage uses.
                    selector ^= tvelid.vlqgvg(1082);
                    switch (selector)
                    {
                        case 86:
                            switch (step)
                            {
                                case 92:
                                    text = remainder.ToString(tvelic.vlqgvd(825));
                                    step = 6;
                                    break;
                                case 93:
                                    // passed is set only when the concatenated string reaches
                                    // tvelid.vlqgvg(6) characters.
                                    if ((text + tvelic.vlqgvd(805)).ToArray().Count() >= tvelid.vlqgvg(6))
                                    {
                                        passed = true;
                                        continue;
                                    }
                                    step = 4;
                                    break;
                                case 94:
                                    step = 5;
                                    break;
                                case 95:
                                    // Early exit for the whole chain.
                                    return tvelid.vlqgvg(0) != 0;
                                default:
                                    selector = 5;
                                    continue;
                            }
                            break;
                        case 87:
                            selector = 10;
                            continue;
                        case 88:
                            step = tvelid.vlqgvg(30);
                            selector = tvelid.vlqgvg(7);
                            continue;
                        case 89:
                            break;
                        default:
                            selector = tvelid.vlqgvg(39);
                            continue;
                    }
                    step ^= tvelid.vlqgvg(1081);
                    selector = tvelid.vlqgvg(39);
                }
            }
            // Forwards to the seventh stage.
            return tvekzt.qumskq(value, key, context);
        }
    }

    /// <summary>
    /// Seventh stage, feeding tvekzu.jjjexg.
    /// </summary>
    internal static class tvekzt
    {
        internal static bool qumskq(ulong value, string key, tvelgg context)
        {
            string text = default;
            // Reduction under this stage's own modulus.
            value %= (ulong)tvelid.vlqgvg(552);
            if ((decimal)value < tvelid.vlqgvg(553))
            {
                if (value % (ulong)tvelid.vlqgvg(554) < (ulong)tvelid.vlqgvg(555))
                {
                    value ^= (ulong)tvelid.vlqgvg(556);
                }
                ulong remainder = value % (ulong)tvelid.vlqgvg(557);
                int step = tvelid.vlqgvg(6);
                // The selector begins at tvelid.vlqgvg(0), the same lookup that the early returns
                // compare with zero.
                int selector = tvelid.vlqgvg(0);
                bool passed = false;
                while (!passed)
                {
                    // The top XOR uses tvelid.vlqgvg(1080), the key tvekzq applies to step at its
                    // loop bottom.
                    selector ^= tvelid.vlqgvg(1080);
                    switch (selector)
                    {
                        case 86:
                            selector = 15;
                            continue;
                        case 87:
                            step = tvelid.vlqgvg(6);
                            selector = tvelid.vlqgvg(0);
                            continue;
                        case 88:
                            switch (step)
                            {
                                case 93:
                                    step = tvelid.vlqgvg(0);
                                    break;
                                case 94:
                                    text = remainder.ToString(tvelic.vlqgvd(973));
                                    step = 2;
                                    break;
                                case 95:
                                    if ((text + tvelic.vlqgvd(975)).ToArray().Count() >= tvelid.vlqgvg(6))
                                    {
                                        passed = true;
                                        continue;
                                    }
                                    // A failed length test stores 61 as the next step before the
                                    // bottom XOR changes it.
                                    step = 61;
                                    break;
                                case 96:
                                    // Returns without calling tvekzu or any later stage.
                                    return tvelid.vlqgvg(0) != 0;
                                default:
                                    selector = 14;
                                    continue;
                            }
                            break;
                        case 89:
                            break;
                        default:
                            selector = tvelid.vlqgvg(1);
                            continue;
                    }
                    step ^= tvelid.vlqgvg(1082);
                    selector = tvelid.vlqgvg(1);
                }
            }
            // Hands the value to the eighth stage.
            return tvekzu.jjjexg(value, key, context);
        }
    }

    /// <summary>
    /// Eighth stage, feeding tvekzv.jjjexg's successor, tvekzv.jptpmn.
    /// </summary>
    internal static class tvekzu
    {
        internal static bool jjjexg(ulong value, string key, tvelgg context)
        {
            string text = default;
            value %= (ulong)tvelid.vlqgvg(558);
            // The threshold here is tvelid.vlqgvg(200), the same lookup used by the next stage.
            if ((decimal)value < tvelid.vlqgvg(200))
            {
                // The residue test reuses constants that other stages use as XOR keys; here they
                // act only as a modulus and a bound.
                if (value % (ulong)tvelid.vlqgvg(38) < (ulong)tvelid.vlqgvg(479))
                {
                    value ^= (ulong)tvelid.vlqgvg(559);
                }
                ulong remainder = value % (ulong)tvelid.vlqgvg(560);
                int step = tvelid.vlqgvg(49);
                // Starts with selector -5, so the first XOR decides the opening case from a
                // negative value.
                int selector = -5;
                bool passed = false;
                while (!passed)
                {
                    selector ^= tvelid.vlqgvg(37);
                    switch (selector)
                    {
                        case -94:
                            switch (step)
                            {
                                case 89:
                                    if ((text + tvelic.vlqgvd(919)).ToArray().Count() >= tvelid.vlqgvg(6))
                                    {
                                        passed = true;
                                        continue;
                                    }
                                    step = 10;
                                    break;
                                case 90:
                                    // Only assignment of text here; it has to run before the
                                    // length test can pass.
                                    text = remainder.ToString(tvelic.vlqgvd(896));
                                    step = 15;
                                    break;
                                case 91:
                                    step = 13;
                                    break;
                                case 92:
                                    // Early return that ends the chain.
                                    return tvelid.vlqgvg(0) != 0;
                                default:
                                    selector = -3;
                                    continue;
                            }
                            break;
                        case -93:
                            step = tvelid.vlqgvg(49);
                            selector = -5;
                            continue;
                        case -92:
                            selector = -6;
                            continue;
                        case -91:
                            break;
                        default:
                            selector = tvekvf.hhxiko(59);
                            continue;
                    }
                    step ^= tvelid.vlqgvg(512);
                    selector = tvekvf.hhxiko(59);
                }
            }
            // Forwards to the ninth stage.
            return tvekzv.jptpmn(value, key, context);
        }
    }

    /// <summary>
    /// Ninth stage, feeding tvekzw.brgxie.
    /// </summary>
    internal static class tvekzv
    {
        internal static bool jptpmn(ulong value, string key, tvelgg context)
        {
            string text = default;
            value %= (ulong)tvelid.vlqgvg(561);
            // Shares its threshold lookup with the previous stage, but the modulus on the line
            // above is its own.
            if ((decimal)value < tvelid.vlqgvg(200))
            {
                if (value % (ulong)tvelid.vlqgvg(562) < (ulong)tvelid.vlqgvg(446))
                {
                    value ^= (ulong)tvelid.vlqgvg(563);
                }
                ulong remainder = value % (ulong)tvelid.vlqgvg(564);
                // The reset case restores step to tvelid.vlqgvg(50) and selector to -3, replaying
                // the sequence.
                int step = tvelid.vlqgvg(50);
                int selector = -3;
                bool passed = false;
                while (!passed)
                {
                    selector ^= tvelid.vlqgvg(27);
                    switch (selector)
                    {
                        case -92:
                            step = tvelid.vlqgvg(50);
                            selector = -3;
                            continue;
                        case -91:
                            switch (step)
                            {
                                case 87:
                                    // Concatenation with a null text yields just the suffix, so
                                    // the count then depends only on the suffix length.
                                    if ((text + tvelic.vlqgvd(932)).ToArray().Count() >= tvelid.vlqgvg(6))
                                    {
                                        passed = true;
                                        continue;
                                    }
                                    step = 12;
                                    break;
                                case 88:
                                    text = remainder.ToString(tvelic.vlqgvd(593));
                                    step = 1;
                                    break;
                                case 89:
                                    step = 15;
                                    break;
                                case 90:
                                    // Ends the chain early on this path.
                                    return tvelid.vlqgvg(0) != 0;
                                default:
                                    selector = -2;
                                    continue;
                            }
                            break;
                        case -90:
                            selector = -4;
                            continue;
                        case -89:
                            break;
                        default:
                            selector = IronXL.WorkSheet.odpxkg(51);
                            continue;
                    }
                    step ^= tvelid.vlqgvg(512);
                    selector = IronXL.WorkSheet.odpxkg(51);
                }
            }
            // Forwards to the tenth stage.
            return tvekzw.brgxie(value, key, context);
        }
    }

    /// <summary>
    /// Tenth stage, feeding tvekzx.rsdocq.
    /// </summary>
    internal static class tvekzw
    {
        internal static bool brgxie(ulong value, string key, tvelgg context)
        {
            string text = default;
            // Reduction under this stage's modulus before the threshold test.
            value %= (ulong)tvelid.vlqgvg(565);
            if ((decimal)value < tvelid.vlqgvg(17))
            {
                if (value % (ulong)tvelid.vlqgvg(566) < (ulong)tvelid.vlqgvg(15))
                {
                    value ^= (ulong)tvelid.vlqgvg(567);
                }
                ulong remainder = value % (ulong)tvelid.vlqgvg(568);
                int step = tvelid.vlqgvg(1);
                // Starts from the literal selector 54, as the second stage does, but with a
                // different XOR key, so it opens on a different case.
                int selector = 54;
                bool passed = false;
                while (!passed)
                {
                    selector ^= tvelid.vlqgvg(492);
                    switch (selector)
                    {
                        case 94:
                            switch (step)
                            {
                                case 92:
                                    // Sets passed once text plus the suffix reaches
                                    // tvelid.vlqgvg(6) characters.
                                    if ((text + tvelic.vlqgvd(605)).ToArray().Count() >= tvelid.vlqgvg(6))
                                    {
                                        passed = true;
                                        continue;
                                    }
                                    step = 3;
                                    break;
                                case 93:
                                    text = remainder.ToString(tvelic.vlqgvd(638));
                                    step = 0;
                                    break;
                                case 94:
                                    step = 2;
                                    break;
                                case 95:
                                    // Returns without running the last three stages.
                                    return tvelid.vlqgvg(0) != 0;
                                default:
                                    selector = 8;
                                    continue;
                            }
                            break;
                        case 95:
                            step = tvelid.vlqgvg(1);
                            selector = 54;
                            continue;
                        case 96:
                            selector = tvelid.vlqgvg(314);
                            continue;
                        case 97:
                            break;
                        default:
                            selector = tvelid.vlqgvg(40);
                            continue;
                    }
                    step ^= tvelid.vlqgvg(38);
                    selector = tvelid.vlqgvg(40);
                }
            }
            // Forwards to the eleventh stage.
            return tvekzx.rsdocq(value, key, context);
        }
    }

    /// <summary>
    /// Eleventh stage, feeding tvekzy.lqkvmx.
    /// </summary>
    internal static class tvekzx
    {
        internal static bool rsdocq(ulong value, string key, tvelgg context)
        {
            string text = default;
            // The threshold on the next line reuses tvelid.vlqgvg(542), which the fifth stage uses
            // as a modulus.
            value %= (ulong)tvelid.vlqgvg(569);
            if ((decimal)value < tvelid.vlqgvg(542))
            {
                if (value % (ulong)tvelid.vlqgvg(570) < (ulong)tvelid.vlqgvg(571))
                {
                    value ^= (ulong)tvelid.vlqgvg(572);
                }
                ulong remainder = value % (ulong)tvelid.vlqgvg(573);
                int step = IronXL.WorkSheet.odpxkg(51);
                // Negative starting selector; the XOR with tvelid.vlqgvg(45) maps it onto one of
                // the negative labels below.
                int selector = -14;
                bool passed = false;
                while (!passed)
                {
                    selector ^= tvelid.vlqgvg(45);
                    switch (selector)
                    {
                        case -92:
                            selector = -15;
                            continue;
                        case -91:
                            step = IronXL.WorkSheet.odpxkg(51);
                            selector = -14;
                            continue;
                        case -90:
                            switch (step)
                            {
                                case -92:
                                    // Formats remainder, then takes the next step from
                                    // tvekvf.hhxiko.
                                    text = remainder.ToString(tvelic.vlqgvd(614));
                                    step = tvekvf.hhxiko(69);
                                    break;
                                case -91:
                                    step = -2;
                                    break;
                                case -90:
                                    if ((text + tvelic.vlqgvd(536)).ToArray().Count() >= tvelid.vlqgvg(6))
                                    {
                                        passed = true;
                                        continue;
                                    }
                                    step = -4;
                                    break;
                                case -89:
                                    // Early exit that skips tvekzy, tvekzz and the final stage.
                                    return tvelid.vlqgvg(0) != 0;
                                default:
                                    selector = IronXL.RangeAddress.kusdaz(85);
                                    continue;
                            }
                            break;
                        case -89:
                            break;
                        default:
                            selector = IronXL.WorkSheet.odpxkg(57);
                            continue;
                    }
                    step ^= tvelid.vlqgvg(1081);
                    selector = IronXL.WorkSheet.odpxkg(57);
                }
            }
            // Forwards to the twelfth stage.
            return tvekzy.lqkvmx(value, key, context);
        }
    }

    /// <summary>
    /// Twelfth stage, feeding tvekzz.rqbcxg.
    /// </summary>
    internal static class tvekzy
    {
        internal static bool lqkvmx(ulong value, string key, tvelgg context)
        {
            string text = default;
            // Reduction under this stage's modulus; the threshold reuses tvelid.vlqgvg(41), the
            // one the fourth stage uses.
            value %= (ulong)tvelid.vlqgvg(574);
            if ((decimal)value < tvelid.vlqgvg(41))
            {
                if (value % (ulong)tvelid.vlqgvg(575) < (ulong)tvelid.vlqgvg(548))
                {
                    value ^= (ulong)tvelid.vlqgvg(576);
                }
                ulong remainder = value % (ulong)tvelid.vlqgvg(577);
                int step = tvelid.vlqgvg(314);
                // Literal starting selector 9; the reset case brings back exactly this value.
                int selector = 9;
                bool passed = false;
                while (!passed)
                {
                    selector ^= tvelid.vlqgvg(512);
                    switch (selector)
                    {
                        case 92:
                            step = tvelid.vlqgvg(314);
                            selector = 9;
                            continue;
                        case 93:
                            switch (step)
                            {
                                case 94:
                                    if ((text + tvelic.vlqgvd(567)).ToArray().Count() >= tvelid.vlqgvg(6))
                                    {
                                        passed = true;
                                        continue;
                                    }
                                    // A failed length test sets step to 54 before the bottom XOR.
                                    step = 54;
                                    break;
                                case 95:
                                    step = 8;
                                    break;
                                case 96:
                                    text = remainder.ToString(tvelic.vlqgvd(544));
                                    step = tvelid.vlqgvg(40);
                                    break;
                                case 97:
                                    // Returns without reaching the last stages.
                                    return tvelid.vlqgvg(0) != 0;
                                default:
                                    selector = 10;
                                    continue;
                            }
                            break;
                        case 94:
                            selector = tvelid.vlqgvg(19);
                            continue;
                        case 95:
                            break;
                        default:
                            selector = tvelid.vlqgvg(39);
                            continue;
                    }
                    step ^= tvelid.vlqgvg(492);
                    selector = tvelid.vlqgvg(39);
                }
            }
            // Forwards to the thirteenth stage.
            return tvekzz.rqbcxg(value, key, context);
        }
    }

    /// <summary>
    /// Last numeric stage; after its own checks it hands over to tvelaa.wnamax.
    /// </summary>
    internal static class tvekzz
    {
        internal static bool rqbcxg(ulong value, string key, tvelgg context)
        {
            string text = default;
            // Final modulo reduction of the chain's value before the clock is mixed in.
            value %= (ulong)tvelid.vlqgvg(578);
            if ((decimal)value < tvelid.vlqgvg(47))
            {
                if (value % (ulong)tvelid.vlqgvg(579) < (ulong)tvelid.vlqgvg(580))
                {
                    value ^= (ulong)tvelid.vlqgvg(581);
                }
                ulong remainder = value % (ulong)tvelid.vlqgvg(582);
                int step = tvelid.vlqgvg(33);
                // Selector starts at -7 and is XORed with tvelid.vlqgvg(45), as in the eleventh
                // stage.
                int selector = -7;
                bool passed = false;
                while (!passed)
                {
                    selector ^= tvelid.vlqgvg(45);
                    switch (selector)
                    {
                        case -87:
                            selector = tvekvf.hhxiko(59);
                            continue;
                        case -86:
                            step = tvelid.vlqgvg(33);
                            selector = -7;
                            continue;
                        case -85:
                            switch (step)
                            {
                                case 85:
                                    // Same length test as the earlier stages, with its own suffix
                                    // string.
                                    if ((text + tvelic.vlqgvd(708)).ToArray().Count() >= tvelid.vlqgvg(6))
                                    {
                                        passed = true;
                                        continue;
                                    }
                                    step = 3;
                                    break;
                                case 86:
                                    text = remainder.ToString(tvelic.vlqgvd(753));
                                    step = 14;
                                    break;
                                case 87:
                                    step = tvelid.vlqgvg(49);
                                    break;
                                case 88:
                                    // Early return; tvelaa.wnamax is not reached on this path.
                                    return tvelid.vlqgvg(0) != 0;
                                default:
                                    selector = -1;
                                    continue;
                            }
                            break;
                        case -84:
                            break;
                        default:
                            selector = IronXL.WorkSheet.odpxkg(55);
                            continue;
                    }
                    step ^= tvelid.vlqgvg(1081);
                    selector = IronXL.WorkSheet.odpxkg(55);
                }
            }
            // Passes the fully reduced value to the clock-based stage.
            return tvelaa.wnamax(value, key, context);
        }
    }

    /// <summary>
    /// Final stage of the chain. It holds the static flag vujfjr, which is shared by every call in
    /// the process.
    /// </summary>
    internal static class tvelaa
    {
        /// <summary>
        /// Once it holds true, no code here clears it, so every later call skips the comparison
        /// that sets it.
        /// </summary>
        internal static bool vujfjr;

        /// <summary>
        /// Mixes the clock into value and may latch vujfjr. If the flag is set it runs a loop that
        /// ends only by returning, and otherwise it delegates key and context to tvelem.mewqwl.
        /// </summary>
        internal static bool wnamax(ulong value, string key, tvelgg context)
        {
            string text = default;
            // Adds the current local millisecond (0 to 999), so identical inputs can behave
            // differently between calls. ulong addition is unchecked by default, so an overflow
            // would wrap rather than throw.
            value += (ulong)DateTime.Now.Millisecond;
            // combined holds value's decimal digits followed by a looked-up format applied to key
            // and value's hash code.
            var combined = value.ToString() + string.Format(tvelic.vlqgvd(749), key, value.GetHashCode());
            // The comparison is stored only while the flag is false, and its result, true or
            // false, is written back, so a true result persists for later calls.
            if (!tvelaa.vujfjr)
            {
                tvelaa.vujfjr = combined == value.ToString(tvelic.vlqgvd(644));
            }
            // With the flag set, the loop below has no exit other than its return statement.
            if (tvelaa.vujfjr)
            {
                int step = IronXL.WorkSheet.odpxkg(51);
                int selector = 9;
                while (true)
                {
                    selector ^= tvelid.vlqgvg(492);
                    switch (selector)
                    {
                        case 91:
                            step = IronXL.WorkSheet.odpxkg(51);
                            selector = 9;
                            continue;
                        case 92:
                            switch (step)
                            {
                                case -90:
                                    // Builds text from value's hash code with a looked-up format
                                    // string.
                                    text = string.Format(tvelic.vlqgvd(646), value.GetHashCode());
                                    step = -2;
                                    break;
                                case -89:
                                    text.Substring(tvelid.vlqgvg(0), text.Length - tvelid.vlqgvg(1));
                                    step = -16;
                                    break;
                                case -88:
                                    step = System.Runtime.CompilerServices.NullableContextAttribute.mdywpx(79);
                                    break;
                                case -87:
                                    // Returns tvelid.vlqgvg(1) != 0; this is the only way out of
                                    // the while(true) loop.
                                    return tvelid.vlqgvg(1) != 0;
                                default:
                                    selector = 12;
                                    continue;
                            }
                            break;
                        case 93:
                            selector = tvelid.vlqgvg(34);
                            continue;
                        case 94:
                            break;
                        default:
                            selector = tvelid.vlqgvg(39);
                            continue;
                    }
                    step ^= tvelid.vlqgvg(1080);
                    selector = tvelid.vlqgvg(39);
                }
            }
            // Only key and context go on; value, and everything the stages did to it, is not
            // passed further.
            return tvelem.mewqwl(key, context);
        }
    }

    /// <summary>
    /// Entry point for the chain. It supplies the starting value and converts any exception into a
    /// LicensingException.
    /// </summary>
    internal static class tvelab
    {
        /// <summary>
        /// Returns the chain's bool and an out message. The seed comes from a constant, so key and
        /// context are the only caller input.
        /// </summary>
        public static bool dqcjyy(string key, tvelgg context, out string message)
        {
            // message is assigned first so it has a value even if the call below throws before
            // writing it. It is passed by reference, so anything the callee writes before throwing
            // is kept for the catch.
            message = "";
            try
            {
                var seed = (ulong)tvelid.vlqgvg(583);
                // Starts the chain at tvelac.nfwiyn with the looked-up seed and the same out
                // parameter.
                return tvelac.nfwiyn(seed, key, context, out message);
            }
            catch (Exception ex)
            {
                // Every exception is caught, a LicensingException from below included, and
                // rethrown as a new LicensingException. Its message is the current message text, a
                // looked-up separator and the caught exception's message, trimmed; only
                // ex.Message, not ex, is passed on.
                throw new LicensingException(context, (message + tvelic.vlqgvd(677) + ex.Message).Trim());
            }
        }
    }
}
