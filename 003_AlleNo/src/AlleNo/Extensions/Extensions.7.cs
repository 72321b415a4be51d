/*
 * Runs two chains of seed-driven license checks, each passing a ulong seed, the license key and a
 * kcxwca context from stage to stage. In LicenseCheckStage1 to 7 and in LicenseKeyStage1 to 4,
 * each stage reduces the seed by a modulo and may XOR it with a lookup value. It then runs a
 * switch-based loop whose state and step values are re-keyed by XOR with kcxwdw.scsrmk results, so
 * the lookups, not the source order, set the order in which cases run. Each such stage ends by
 * returning either the next stage's result with its altered seed or kcxwdw.scsrmk(0) != 0; the
 * step loops have no other way out. LicenseCheckStage8 closes the first chain: it mixes the
 * current millisecond into the seed, latches the static tokenVerified flag, and then returns
 * kcxwdw.scsrmk(1) != 0 or defers to kcxwau.qmgxkx. LicenseKeyVerifier.Verify starts the second
 * chain with a fixed lookup seed, threads an out message through every stage to kcxvwo.loohuz, and
 * rethrows any exception as a LicensingException.
 */
using System;

namespace AlleNo.Extensions
{
    /// <summary>
    /// First link of the eight-stage chain; stages 1 to 7 hand licenseKey and context on unchanged,
    /// so only the seed differs from one stage to the next.
    /// </summary>
    internal static class LicenseCheckStage1
    {
        /// <summary>
        /// Every exit is a return: the result of LicenseCheckStage2.Check with the reduced seed, or
        /// the lookup test scsrmk(0) != 0. The while(true) loop below is left only by one of these
        /// returns, because each break leaves just the switch.
        /// </summary>
        internal static bool Check(ulong seed, string licenseKey, kcxwca context)
        {
            // text is assigned in a single step case and read by the length test. It starts as
            // null, and string.Concat treats null as empty, so if the test ran first it would
            // measure only the appended suffix.
            string text = default;
            // The modulo bounds the seed below the looked-up divisor. A divisor of zero would
            // throw DivideByZeroException, which this stage does not catch.
            seed %= (ulong)kcxwdw.scsrmk(552);
            // decimal holds every ulong and int value exactly, so this comparison has no
            // wraparound. A seed at or above the bound skips the whole state machine and falls
            // through to stage 2 at the end.
            if ((decimal)seed < kcxwdw.scsrmk(553))
            {
                // This is a second residue test, this time on the reduced seed; only seeds whose
                // residue falls under the lookup limit are XORed.
                if (seed % (ulong)kcxwdw.scsrmk(554) < (ulong)kcxwdw.scsrmk(555))
                {
                    // The XOR can lift the seed above the earlier modulo bound. Nothing reduces it
                    // again before it is passed on, and the next stage applies its own modulo
                    // first.
                    seed ^= (ulong)kcxwdw.scsrmk(556);
                }
                // remainder feeds only the formatted text, never the seed that is passed forward.
                ulong remainder = seed % (ulong)kcxwdw.scsrmk(557);
                // step chooses the inner case and state chooses the outer case; both are stored
                // encoded and only take meaning after their XOR.
                int step = kcxwdw.scsrmk(1);
                int state = 54;
                while (true)
                {
                    // The XOR runs at the top of every pass, so every value written to state,
                    // including the reset at the loop bottom, is decoded here. For example, a
                    // stored 54 reaches the switch as 54 ^ scsrmk(853).
                    state ^= kcxwdw.scsrmk(853);
                    bool advance = false;
                    switch (state)
                    {
                        // This outer case runs the actual work by dispatching on step. Each inner
                        // case that sets advance returns control to the bottom of the loop, where
                        // step is re-keyed.
                        case 161:
                            {
                                switch (step)
                                {
                                    case 153:
                                        {
                                            step = 2;
                                            advance = true;
                                            break;
                                        }

                                    case 154:
                                        {
                                            // Formats the remainder with a looked-up format
                                            // string. A format the runtime rejects would throw
                                            // FormatException out of this stage.
                                            text = remainder.ToString(kcxwdv.scsrmh(27921));
                                            step = kcxwdw.scsrmk(0);
                                            advance = true;
                                            break;
                                        }

                                    case 155:
                                        {
                                            // Counting ToArray of a string gives its character
                                            // count, so this checks whether text plus the suffix
                                            // has at least scsrmk(6) characters. For example, text
                                            // "12345" contributes 5 characters plus the suffix
                                            // length.
                                            if (System.Linq.Enumerable.Count(System.Linq.Enumerable.ToArray(string.Concat(text, kcxwdv.scsrmh(27923)))) >= kcxwdw.scsrmk(6))
                                            {
                                                // Passing the test forwards the altered seed to
                                                // stage 2 rather than finishing here.
                                                return LicenseCheckStage2.Check(seed, licenseKey, context);
                                            }

                                            // A failed length test stores another encoded step and
                                            // keeps looping, so the return at case 156 is reached
                                            // only through this path.
                                            step = 7;
                                            advance = true;
                                            break;
                                        }

                                    case 156:
                                        {
                                            // This is the only result this stage produces itself;
                                            // it ends the chain without running stages 2 to 8.
                                            return kcxwdw.scsrmk(0) != 0;
                                        }

                                    default:
                                        {
                                            // An unmatched step does not return; it stores a new
                                            // state and skips both the step re-key and the bottom
                                            // reset.
                                            state = kcxwdw.scsrmk(49);
                                            continue;
                                        }
                                }
                                break;
                            }

                        case 162:
                            {
                                // Pure routing: it stores another encoded state and continues
                                // without touching step.
                                state = 48;
                                continue;
                            }

                        case 163:
                            {
                                // Restores the starting step and state, so the sequence restarts
                                // from its first case.
                                step = kcxwdw.scsrmk(1);
                                state = 54;
                                continue;
                            }

                        case 164:
                            {
                                // advance is set without changing step, so the XOR below re-keys
                                // the current step value.
                                advance = true;
                                break;
                            }
                    }
                    if (advance)
                    {
                        // step is re-keyed only when a case set advance. Cases that use continue
                        // bypass both this and the state reset.
                        step ^= kcxwdw.scsrmk(1102);
                    }
                    // Every pass that reaches the bottom writes the same state, so the next pass
                    // reaches the case scsrmk(127) ^ scsrmk(853).
                    state = kcxwdw.scsrmk(127);
                }
            }
            return LicenseCheckStage2.Check(seed, licenseKey, context);
        }
    }

    /// <summary>
    /// Same layout as stage 1, with its own divisors, keys and case numbers, and it forwards to
    /// stage 3.
    /// </summary>
    internal static class LicenseCheckStage2
    {
        internal static bool Check(ulong seed, string licenseKey, kcxwca context)
        {
            string text = default;
            // This stage applies its own modulo to the seed it received, so a seed stage 1 XORed
            // past its bound is reduced again here.
            seed %= (ulong)kcxwdw.scsrmk(558);
            if ((decimal)seed < kcxwdw.scsrmk(193))
            {
                if (seed % (ulong)kcxwdw.scsrmk(559) < (ulong)kcxwdw.scsrmk(475))
                {
                    seed ^= (ulong)kcxwdw.scsrmk(560);
                }
                ulong remainder = seed % (ulong)kcxwdw.scsrmk(561);
                int step = kcxwdw.scsrmk(394);
                // Unlike stage 1, both starting values come from lookups, and the restart case at
                // 166 reloads them the same way.
                int state = kcxwdw.scsrmk(4);
                while (true)
                {
                    state ^= kcxwdw.scsrmk(1101);
                    bool advance = false;
                    switch (state)
                    {
                        case 164:
                            {
                                switch (step)
                                {
                                    case 159:
                                        {
                                            text = remainder.ToString(kcxwdv.scsrmh(27371));
                                            step = 2;
                                            advance = true;
                                            break;
                                        }

                                    case 160:
                                        {
                                            step = kcxwdw.scsrmk(6);
                                            advance = true;
                                            break;
                                        }

                                    case 161:
                                        {
                                            // This is the same character-count gate as in stage 1;
                                            // success forwards the seed to stage 3.
                                            if (System.Linq.Enumerable.Count(System.Linq.Enumerable.ToArray(string.Concat(text, kcxwdv.scsrmh(27373)))) >= kcxwdw.scsrmk(6))
                                            {
                                                return LicenseCheckStage3.Check(seed, licenseKey, context);
                                            }

                                            step = 1;
                                            advance = true;
                                            break;
                                        }

                                    case 162:
                                        {
                                            // This return ends the chain early with the
                                            // lookup-derived value.
                                            return kcxwdw.scsrmk(0) != 0;
                                        }

                                    default:
                                        {
                                            state = 7;
                                            continue;
                                        }
                                }
                                break;
                            }

                        case 165:
                            {
                                state = 4;
                                continue;
                            }

                        case 166:
                            {
                                step = kcxwdw.scsrmk(394);
                                state = kcxwdw.scsrmk(4);
                                continue;
                            }

                        case 167:
                            {
                                advance = true;
                                break;
                            }
                    }
                    if (advance)
                    {
                        step ^= kcxwdw.scsrmk(1106);
                    }
                    // The bottom reset pairs with the top XOR by scsrmk(1101) to select the next
                    // outer case.
                    state = kcxwdw.scsrmk(8);
                }
            }
            return LicenseCheckStage3.Check(seed, licenseKey, context);
        }
    }

    /// <summary>
    /// Third stage; its step values come from kcxvrc.hodhge, and its inner cases are negative
    /// numbers.
    /// </summary>
    internal static class LicenseCheckStage3
    {
        internal static bool Check(ulong seed, string licenseKey, kcxwca context)
        {
            string text = default;
            seed %= (ulong)kcxwdw.scsrmk(562);
            if ((decimal)seed < kcxwdw.scsrmk(193))
            {
                if (seed % (ulong)kcxwdw.scsrmk(563) < (ulong)kcxwdw.scsrmk(440))
                {
                    seed ^= (ulong)kcxwdw.scsrmk(564);
                }
                ulong remainder = seed % (ulong)kcxwdw.scsrmk(565);
                // Both this start value and the restart at case 162 come from the same
                // kcxvrc.hodhge(96) call, so a restart reproduces the first pass.
                int step = kcxvrc.hodhge(96);
                int state = 49;
                while (true)
                {
                    state ^= kcxwdw.scsrmk(1097);
                    bool advance = false;
                    switch (state)
                    {
                        case 161:
                            {
                                state = 52;
                                continue;
                            }

                        case 162:
                            {
                                step = kcxvrc.hodhge(96);
                                state = 49;
                                continue;
                            }

                        case 163:
                            {
                                // The inner cases here are negative, so step must decode to a
                                // value between -156 and -153 to do work; any other value takes
                                // the default branch.
                                switch (step)
                                {
                                    case -156:
                                        {
                                            step = -60;
                                            advance = true;
                                            break;
                                        }

                                    case -155:
                                        {
                                            text = remainder.ToString(kcxwdv.scsrmh(27333));
                                            step = -58;
                                            advance = true;
                                            break;
                                        }

                                    case -154:
                                        {
                                            // On success the seed goes on to stage 4; on failure
                                            // step is reloaded from kcxvrc.hodhge(99) and
                                            // re-keyed.
                                            if (System.Linq.Enumerable.Count(System.Linq.Enumerable.ToArray(string.Concat(text, kcxwdv.scsrmh(27335)))) >= kcxwdw.scsrmk(6))
                                            {
                                                return LicenseCheckStage4.Check(seed, licenseKey, context);
                                            }

                                            step = kcxvrc.hodhge(99);
                                            advance = true;
                                            break;
                                        }

                                    case -153:
                                        {
                                            return kcxwdw.scsrmk(0) != 0;
                                        }

                                    default:
                                        {
                                            state = 55;
                                            continue;
                                        }
                                }
                                break;
                            }

                        case 164:
                            {
                                advance = true;
                                break;
                            }
                    }
                    if (advance)
                    {
                        step ^= kcxwdw.scsrmk(1100);
                    }
                    // The bottom reset is decoded by scsrmk(1097) on the next pass.
                    state = kcxwdw.scsrmk(521);
                }
            }
            return LicenseCheckStage4.Check(seed, licenseKey, context);
        }
    }

    /// <summary>
    /// Fourth stage; its outer cases are negative, and its start and reset states come from other
    /// lookup sources.
    /// </summary>
    internal static class LicenseCheckStage4
    {
        internal static bool Check(ulong seed, string licenseKey, kcxwca context)
        {
            string text = default;
            seed %= (ulong)kcxwdw.scsrmk(566);
            // The entry bound here is scsrmk(31), so a different share of seeds skip straight to
            // stage 5 than in earlier stages.
            if ((decimal)seed < kcxwdw.scsrmk(31))
            {
                if (seed % (ulong)kcxwdw.scsrmk(567) < (ulong)kcxwdw.scsrmk(34))
                {
                    seed ^= (ulong)kcxwdw.scsrmk(568);
                }
                ulong remainder = seed % (ulong)kcxwdw.scsrmk(569);
                int step = kcxwdw.scsrmk(6);
                // This start state comes from kcxwaz.muhwhc.cuaipi; the restart case at -163
                // reloads it from the same call.
                int state = kcxwaz.muhwhc.cuaipi(151);
                while (true)
                {
                    state ^= kcxwdw.scsrmk(653);
                    bool advance = false;
                    switch (state)
                    {
                        case -164:
                            {
                                switch (step)
                                {
                                    case 148:
                                        {
                                            text = remainder.ToString(kcxwdv.scsrmh(27295));
                                            step = 2;
                                            advance = true;
                                            break;
                                        }

                                    case 149:
                                        {
                                            // This is the same length gate as the earlier stages;
                                            // success forwards to stage 5.
                                            if (System.Linq.Enumerable.Count(System.Linq.Enumerable.ToArray(string.Concat(text, kcxwdv.scsrmh(27281)))) >= kcxwdw.scsrmk(6))
                                            {
                                                return LicenseCheckStage5.Check(seed, licenseKey, context);
                                            }

                                            step = 0;
                                            advance = true;
                                            break;
                                        }

                                    case 150:
                                        {
                                            step = kcxwdw.scsrmk(1);
                                            advance = true;
                                            break;
                                        }

                                    case 151:
                                        {
                                            // This return ends the chain with the lookup-derived
                                            // value.
                                            return kcxwdw.scsrmk(0) != 0;
                                        }

                                    default:
                                        {
                                            state = -53;
                                            continue;
                                        }
                                }
                                break;
                            }

                        case -163:
                            {
                                step = kcxwdw.scsrmk(6);
                                state = kcxwaz.muhwhc.cuaipi(151);
                                continue;
                            }

                        case -162:
                            {
                                state = -56;
                                continue;
                            }

                        case -161:
                            {
                                advance = true;
                                break;
                            }
                    }
                    if (advance)
                    {
                        step ^= kcxwdw.scsrmk(1095);
                    }
                    // The bottom reset comes from kcxwed.mvrbsv.scsroh(108) and is decoded with
                    // scsrmk(653) on the next pass.
                    state = kcxwed.mvrbsv.scsroh(108);
                }
            }
            return LicenseCheckStage5.Check(seed, licenseKey, context);
        }
    }

    /// <summary>
    /// Fifth stage; it forwards to stage 6 and uses kcxwed.mvrbsv.scsroh for its start step and
    /// some of its transitions.
    /// </summary>
    internal static class LicenseCheckStage5
    {
        internal static bool Check(ulong seed, string licenseKey, kcxwca context)
        {
            string text = default;
            seed %= (ulong)kcxwdw.scsrmk(570);
            if ((decimal)seed < kcxwdw.scsrmk(542))
            {
                if (seed % (ulong)kcxwdw.scsrmk(571) < (ulong)kcxwdw.scsrmk(572))
                {
                    seed ^= (ulong)kcxwdw.scsrmk(573);
                }
                ulong remainder = seed % (ulong)kcxwdw.scsrmk(574);
                // Case -151 reloads this starting step along with the literal starting state -12.
                int step = kcxwed.mvrbsv.scsroh(102);
                int state = -12;
                while (true)
                {
                    state ^= kcxwdw.scsrmk(536);
                    bool advance = false;
                    switch (state)
                    {
                        case -152:
                            {
                                switch (step)
                                {
                                    case -146:
                                        {
                                            text = remainder.ToString(kcxwdv.scsrmh(27254));
                                            step = kcxwed.mvrbsv.scsroh(105);
                                            advance = true;
                                            break;
                                        }

                                    case -145:
                                        {
                                            step = -14;
                                            advance = true;
                                            break;
                                        }

                                    case -144:
                                        {
                                            // On success the seed goes on to stage 6; on failure
                                            // step becomes -20 before the re-key.
                                            if (System.Linq.Enumerable.Count(System.Linq.Enumerable.ToArray(string.Concat(text, kcxwdv.scsrmh(27240)))) >= kcxwdw.scsrmk(6))
                                            {
                                                return LicenseCheckStage6.Check(seed, licenseKey, context);
                                            }

                                            step = -20;
                                            advance = true;
                                            break;
                                        }

                                    case -143:
                                        {
                                            return kcxwdw.scsrmk(0) != 0;
                                        }

                                    default:
                                        {
                                            state = -10;
                                            continue;
                                        }
                                }
                                break;
                            }

                        case -151:
                            {
                                step = kcxwed.mvrbsv.scsroh(102);
                                state = -12;
                                continue;
                            }

                        case -150:
                            {
                                state = kcxwed.mvrbsv.scsroh(113);
                                continue;
                            }

                        case -149:
                            {
                                advance = true;
                                break;
                            }
                    }
                    if (advance)
                    {
                        step ^= kcxwdw.scsrmk(1104);
                    }
                    // The bottom reset is decoded by scsrmk(536) on the next pass.
                    state = kcxvrc.hodhge(97);
                }
            }
            return LicenseCheckStage6.Check(seed, licenseKey, context);
        }
    }

    /// <summary>
    /// Sixth stage; it forwards to stage 7, and one of its transitions draws a value from
    /// IronXL.Cell.ckmfpm.
    /// </summary>
    internal static class LicenseCheckStage6
    {
        internal static bool Check(ulong seed, string licenseKey, kcxwca context)
        {
            string text = default;
            seed %= (ulong)kcxwdw.scsrmk(575);
            if ((decimal)seed < kcxwdw.scsrmk(535))
            {
                if (seed % (ulong)kcxwdw.scsrmk(576) < (ulong)kcxwdw.scsrmk(548))
                {
                    seed ^= (ulong)kcxwdw.scsrmk(577);
                }
                ulong remainder = seed % (ulong)kcxwdw.scsrmk(578);
                int step = kcxwed.mvrbsv.scsroh(106);
                int state = -15;
                while (true)
                {
                    state ^= kcxwdw.scsrmk(1095);
                    bool advance = false;
                    switch (state)
                    {
                        case -157:
                            {
                                step = kcxwed.mvrbsv.scsroh(106);
                                state = -15;
                                continue;
                            }

                        case -156:
                            {
                                state = -13;
                                continue;
                            }

                        case -155:
                            {
                                switch (step)
                                {
                                    case -148:
                                        {
                                            // This step value comes from IronXL.Cell.ckmfpm(114)
                                            // and is then re-keyed by scsrmk(1100) at the bottom.
                                            step = IronXL.Cell.ckmfpm(114);
                                            advance = true;
                                            break;
                                        }

                                    case -147:
                                        {
                                            text = remainder.ToString(kcxwdv.scsrmh(27200));
                                            step = -50;
                                            advance = true;
                                            break;
                                        }

                                    case -146:
                                        {
                                            // This is the same length gate as before; success
                                            // forwards to stage 7.
                                            if (System.Linq.Enumerable.Count(System.Linq.Enumerable.ToArray(string.Concat(text, kcxwdv.scsrmh(27202)))) >= kcxwdw.scsrmk(6))
                                            {
                                                return LicenseCheckStage7.Check(seed, licenseKey, context);
                                            }

                                            step = -49;
                                            advance = true;
                                            break;
                                        }

                                    case -145:
                                        {
                                            return kcxwdw.scsrmk(0) != 0;
                                        }

                                    default:
                                        {
                                            state = -12;
                                            continue;
                                        }
                                }
                                break;
                            }

                        case -154:
                            {
                                advance = true;
                                break;
                            }
                    }
                    if (advance)
                    {
                        step ^= kcxwdw.scsrmk(1100);
                    }
                    // The bottom reset is decoded with scsrmk(1095) on the next pass.
                    state = kcxwed.mvrbsv.scsroh(103);
                }
            }
            return LicenseCheckStage7.Check(seed, licenseKey, context);
        }
    }

    /// <summary>
    /// Seventh stage; it is the last one that can end the chain with scsrmk(0) != 0 before stage 8.
    /// </summary>
    internal static class LicenseCheckStage7
    {
        internal static bool Check(ulong seed, string licenseKey, kcxwca context)
        {
            string text = default;
            seed %= (ulong)kcxwdw.scsrmk(579);
            if ((decimal)seed < kcxwdw.scsrmk(32))
            {
                if (seed % (ulong)kcxwdw.scsrmk(580) < (ulong)kcxwdw.scsrmk(581))
                {
                    seed ^= (ulong)kcxwdw.scsrmk(582);
                }
                ulong remainder = seed % (ulong)kcxwdw.scsrmk(583);
                int step = kcxvrc.hodhge(97);
                int state = kcxwdw.scsrmk(49);
                while (true)
                {
                    state ^= kcxwdw.scsrmk(653);
                    bool advance = false;
                    switch (state)
                    {
                        case 164:
                            {
                                switch (step)
                                {
                                    case -159:
                                        {
                                            step = -12;
                                            advance = true;
                                            break;
                                        }

                                    case -158:
                                        {
                                            text = remainder.ToString(kcxwdv.scsrmh(27162));
                                            // This step value comes from kcxvrc.hodhge(94), so the
                                            // order of the following cases depends on that lookup
                                            // as well as the XOR key.
                                            step = kcxvrc.hodhge(94);
                                            advance = true;
                                            break;
                                        }

                                    case -157:
                                        {
                                            // Success forwards to stage 8, the only stage that
                                            // reads the clock and the shared flag.
                                            if (System.Linq.Enumerable.Count(System.Linq.Enumerable.ToArray(string.Concat(text, kcxwdv.scsrmh(27164)))) >= kcxwdw.scsrmk(6))
                                            {
                                                return LicenseCheckStage8.Check(seed, licenseKey, context);
                                            }

                                            step = -15;
                                            advance = true;
                                            break;
                                        }

                                    case -156:
                                        {
                                            return kcxwdw.scsrmk(0) != 0;
                                        }

                                    default:
                                        {
                                            state = 48;
                                            continue;
                                        }
                                }
                                break;
                            }

                        case 165:
                            {
                                state = 51;
                                continue;
                            }

                        case 166:
                            {
                                step = kcxvrc.hodhge(97);
                                state = kcxwdw.scsrmk(49);
                                continue;
                            }

                        case 167:
                            {
                                advance = true;
                                break;
                            }
                    }
                    if (advance)
                    {
                        step ^= kcxwdw.scsrmk(1097);
                    }
                    // The bottom reset is decoded by scsrmk(653) on the next pass.
                    state = kcxwdw.scsrmk(1017);
                }
            }
            return LicenseCheckStage8.Check(seed, licenseKey, context);
        }
    }

    /// <summary>
    /// Final stage of the first chain. Its outcome depends on a static flag that persists across
    /// calls in the process.
    /// </summary>
    internal static class LicenseCheckStage8
    {
        internal static bool tokenVerified;

        /// <summary>
        /// Unlike stages 1 to 7, there is no modulo and no seed bound. The outcome depends only on
        /// tokenVerified, and the seed is not passed on.
        /// </summary>
        internal static bool Check(ulong seed, string licenseKey, kcxwca context)
        {
            string scratch = default;
            // Adds the current millisecond, 0 to 999, so equal input seeds can produce different
            // tokens on different calls. In the default unchecked context a seed near
            // ulong.MaxValue wraps around.
            seed += (ulong)DateTime.Now.Millisecond;
            // The token is the seed's decimal digits followed by a formatted string built from the
            // license key and the seed's hash. ulong.GetHashCode XORs the low and high 32-bit
            // halves.
            string token = string.Concat(seed.ToString(), string.Format(kcxwdv.scsrmh(27637), licenseKey, seed.GetHashCode()));
            if (!tokenVerified)
            {
                // The comparison runs only while the flag is false, and its result becomes the
                // flag's value.
                tokenVerified = token == seed.ToString(kcxwdv.scsrmh(27623));
            }
            if (tokenVerified)
            {
                // This state machine runs only once the flag is set. Its only return gives
                // scsrmk(1) != 0, and none of its cases read licenseKey.
                int step = kcxwed.mvrbsv.scsroh(108);
                int state = 60;
                while (true)
                {
                    state ^= kcxwdw.scsrmk(1100);
                    bool advance = false;
                    switch (state)
                    {
                        case 153:
                            {
                                state = 57;
                                continue;
                            }

                        case 154:
                            {
                                switch (step)
                                {
                                    case -164:
                                        {
                                            step = kcxvrc.hodhge(101);
                                            advance = true;
                                            break;
                                        }

                                    case -163:
                                        {
                                            scratch.Substring(kcxwdw.scsrmk(0), scratch.Length - kcxwdw.scsrmk(1));
                                            step = -53;
                                            advance = true;
                                            break;
                                        }

                                    case -162:
                                        {
                                            // scratch holds text formatted from the seed's hash;
                                            // it does not affect the returned value.
                                            scratch = string.Format(kcxwdv.scsrmh(27609), seed.GetHashCode());
                                            step = -55;
                                            advance = true;
                                            break;
                                        }

                                    case -161:
                                        {
                                            // This is the only exit from the flagged path.
                                            return kcxwdw.scsrmk(1) != 0;
                                        }

                                    default:
                                        {
                                            state = kcxwdw.scsrmk(931);
                                            continue;
                                        }
                                }
                                break;
                            }

                        case 155:
                            {
                                step = kcxwed.mvrbsv.scsroh(108);
                                state = 60;
                                continue;
                            }

                        case 156:
                            {
                                advance = true;
                                break;
                            }
                    }
                    if (advance)
                    {
                        step ^= kcxwdw.scsrmk(994);
                    }
                    // The bottom reset is decoded by scsrmk(1100) on the next pass.
                    state = kcxwdw.scsrmk(13);
                }
            }
            // Reached only while the flag is still false. It passes just the key and context to
            // kcxwau.qmgxkx, so the seed built up by the chain is dropped here.
            return kcxwau.qmgxkx(licenseKey, context);
        }
    }

    /// <summary>
    /// Entry point of the second chain. Its stages have the same shape as the first chain's but
    /// also thread an out message.
    /// </summary>
    internal static class LicenseKeyVerifier
    {
        public static bool Verify(string licenseKey, kcxwca context, out string message)
        {
            // message starts empty so the catch block always has a string to concatenate.
            message = "";
            try
            {
                // The starting seed is a fixed lookup value, so unlike LicenseCheckStage8 no
                // time-based input enters this chain.
                ulong seed = (ulong)kcxwdw.scsrmk(584);
                // The out argument binds Verify's own message variable, so anything a stage
                // assigns before failing is visible in the catch.
                return LicenseKeyStage1.Check(seed, licenseKey, context, out message);
            }
            catch (Exception ex)
            {
                // Any exception from the chain, such as a zero divisor or a rejected format
                // string, becomes a LicensingException built from the context and a trimmed text.
                // That text is the last stage message, a looked-up separator and ex.Message; the
                // exception object itself is not passed on.
                throw new IronSoftware.Exceptions.LicensingException(context, (message + kcxwdv.scsrmh(27590) + ex.Message).Trim());
            }
        }
    }

    internal static class LicenseKeyStage1
    {
        /// <summary>
        /// Runs in two phases. The gate loop either forwards a high seed immediately or decides
        /// whether to flip it. The step loop then hashes the remainder and either forwards to
        /// LicenseKeyStage2 or returns scsrmk(0) != 0.
        /// </summary>
        internal static bool Check(ulong seed, string licenseKey, kcxwca context, out string message)
        {
            // Each stage clears message on entry, so text written by an earlier stage is replaced
            // when the chain moves on.
            message = "";
            // hash starts at 0. If the length test ran before hashing, hash.ToString() would
            // contribute the single character "0".
            int hash = default;
            seed %= (ulong)kcxwdw.scsrmk(585);
            int gate = kcxwdw.scsrmk(4);
            bool flip = false;
            bool decided = false;
            while (!decided)
            {
                // gate is decoded at the top of each pass. Literals such as 5 and 7 written by the
                // cases are encoded values, not case labels.
                gate ^= kcxwdw.scsrmk(548);
                switch (gate)
                {
                    case 153:
                        {
                            gate = 5;
                            break;
                        }

                    case 154:
                        {
                            // A seed at or above this bound skips the flip and the hash phase and
                            // goes straight to the next stage.
                            if (seed >= (ulong)kcxwdw.scsrmk(586))
                            {
                                return LicenseKeyStage2.Check(seed, licenseKey, context, out message);
                            }

                            gate = 7;
                            break;
                        }

                    case 155:
                        {
                            // A residue at or above the limit ends the gate loop without a flip,
                            // because decided becomes true and the while condition fails.
                            if (seed % (ulong)kcxwdw.scsrmk(438) >= (ulong)kcxwdw.scsrmk(35))
                            {
                                decided = true;
                                break;
                            }

                            gate = 0;
                            break;
                        }

                    case 156:
                        {
                            // This case is the only one that sets flip; it also ends the gate
                            // loop.
                            flip = true;
                            decided = true;
                            break;
                        }

                    default:
                        {
                            // An unmatched gate value restarts from the initial gate lookup.
                            gate = kcxwdw.scsrmk(4);
                            break;
                        }
                }
            }
            if (flip)
            {
                // The flip is applied only after the gate loop ends, so the bound check above
                // always sees the unflipped seed.
                seed ^= (ulong)kcxwdw.scsrmk(587);
            }
            ulong remainder = seed % (ulong)kcxwdw.scsrmk(588);
            int step = kcxvrc.hodhge(87);
            while (true)
            {
                // In this phase one variable serves as both dispatch value and sequence position.
                // Each case writes a literal that the next pass decodes with scsrmk(1100).
                step ^= kcxwdw.scsrmk(1100);
                switch (step)
                {
                    case -158:
                        {
                            message.Substring(kcxwdw.scsrmk(0), message.Length - kcxwdw.scsrmk(1));
                            step = -57;
                            break;
                        }

                    case -157:
                        {
                            // message is set from the seed here, and Verify prefixes it to the
                            // error text if a later step throws.
                            message = string.Format(kcxwdv.scsrmh(27579), seed);
                            step = -62;
                            break;
                        }

                    case -156:
                        {
                            // hash.ToString() has 1 to 11 characters, for example "0" or
                            // "-2147483648", so the total length is that count plus the suffix
                            // length, compared with scsrmk(6).
                            if (System.Linq.Enumerable.Count(System.Linq.Enumerable.ToArray(string.Concat(hash.ToString(), kcxwdv.scsrmh(27555)))) >= kcxwdw.scsrmk(6))
                            {
                                return LicenseKeyStage2.Check(seed, licenseKey, context, out message);
                            }

                            step = -61;
                            break;
                        }

                    case -155:
                        {
                            step = -59;
                            break;
                        }

                    case -154:
                        {
                            // string.GetHashCode is not guaranteed stable across runtimes or
                            // processes, so the value of hash can differ between runs for the same
                            // remainder.
                            hash = remainder.ToString(kcxwdv.scsrmh(27531)).GetHashCode();
                            step = kcxvrc.hodhge(91);
                            break;
                        }

                    case -153:
                        {
                            // Failure here returns the lookup-derived result and ends the chain.
                            return kcxwdw.scsrmk(0) != 0;
                        }

                    default:
                        {
                            // An unmatched step restarts from the starting lookup.
                            step = kcxvrc.hodhge(87);
                            break;
                        }
                }
            }
        }
    }

    /// <summary>
    /// Second key stage; it has the same two phases as LicenseKeyStage1 and forwards to
    /// LicenseKeyStage3.
    /// </summary>
    internal static class LicenseKeyStage2
    {
        internal static bool Check(ulong seed, string licenseKey, kcxwca context, out string message)
        {
            message = "";
            int hash = default;
            seed %= (ulong)kcxwdw.scsrmk(589);
            int gate = kcxwdw.scsrmk(24);
            bool flip = false;
            bool decided = false;
            while (!decided)
            {
                // scsrmk(1097) decodes the gate values in this stage.
                gate ^= kcxwdw.scsrmk(1097);
                switch (gate)
                {
                    case 151:
                        {
                            gate = kcxwdw.scsrmk(5);
                            break;
                        }

                    case 152:
                        {
                            // High seeds forward to LicenseKeyStage3 without the flip or the hash
                            // phase.
                            if (seed >= (ulong)kcxwdw.scsrmk(590))
                            {
                                return LicenseKeyStage3.Check(seed, licenseKey, context, out message);
                            }

                            gate = 12;
                            break;
                        }

                    case 153:
                        {
                            if (seed % (ulong)kcxwdw.scsrmk(537) >= (ulong)kcxwdw.scsrmk(8))
                            {
                                decided = true;
                                break;
                            }

                            gate = 15;
                            break;
                        }

                    case 154:
                        {
                            flip = true;
                            decided = true;
                            break;
                        }

                    default:
                        {
                            gate = kcxwdw.scsrmk(24);
                            break;
                        }
                }
            }
            if (flip)
            {
                // The flip uses scsrmk(591), so its effect differs from stage 1's.
                seed ^= (ulong)kcxwdw.scsrmk(591);
            }
            ulong remainder = seed % (ulong)kcxwdw.scsrmk(453);
            int step = kcxwed.mvrbsv.scsroh(100);
            while (true)
            {
                // scsrmk(1095) decodes the step values in the hash phase.
                step ^= kcxwdw.scsrmk(1095);
                switch (step)
                {
                    case -152:
                        {
                            // On success the seed goes on to LicenseKeyStage3; otherwise step
                            // becomes -4 before it is decoded again.
                            if (System.Linq.Enumerable.Count(System.Linq.Enumerable.ToArray(string.Concat(hash.ToString(), kcxwdv.scsrmh(27535)))) >= kcxwdw.scsrmk(6))
                            {
                                return LicenseKeyStage3.Check(seed, licenseKey, context, out message);
                            }

                            step = -4;
                            break;
                        }

                    case -151:
                        {
                            message.Substring(kcxwdw.scsrmk(0), message.Length - kcxwdw.scsrmk(1));
                            step = kcxwed.mvrbsv.scsroh(109);
                            break;
                        }

                    case -150:
                        {
                            step = -3;
                            break;
                        }

                    case -149:
                        {
                            // message is overwritten with this stage's own formatted seed.
                            message = string.Format(kcxwdv.scsrmh(27526), seed);
                            step = -2;
                            break;
                        }

                    case -148:
                        {
                            // The hash comes from the remainder formatted with this stage's own
                            // format lookup.
                            hash = remainder.ToString(kcxwdv.scsrmh(27486)).GetHashCode();
                            step = -1;
                            break;
                        }

                    case -147:
                        {
                            return kcxwdw.scsrmk(0) != 0;
                        }

                    default:
                        {
                            step = kcxwed.mvrbsv.scsroh(100);
                            break;
                        }
                }
            }
        }
    }

    /// <summary>
    /// Third key stage; its hash phase starts from IronXL.Cell.ckmfpm(112) and it forwards to
    /// LicenseKeyStage4.
    /// </summary>
    internal static class LicenseKeyStage3
    {
        internal static bool Check(ulong seed, string licenseKey, kcxwca context, out string message)
        {
            message = "";
            int hash = default;
            seed %= (ulong)kcxwdw.scsrmk(592);
            int gate = kcxwdw.scsrmk(29);
            bool flip = false;
            bool decided = false;
            while (!decided)
            {
                gate ^= kcxwdw.scsrmk(1105);
                switch (gate)
                {
                    case 151:
                        {
                            // In this stage the bound check is the first gate case listed, but the
                            // decoded starting gate decides which case actually runs first.
                            if (seed >= (ulong)kcxwdw.scsrmk(593))
                            {
                                return LicenseKeyStage4.Check(seed, licenseKey, context, out message);
                            }

                            gate = 6;
                            break;
                        }

                    case 152:
                        {
                            if (seed % (ulong)kcxwdw.scsrmk(46) >= (ulong)kcxwdw.scsrmk(35))
                            {
                                decided = true;
                                break;
                            }

                            gate = kcxwdw.scsrmk(7);
                            break;
                        }

                    case 153:
                        {
                            gate = 7;
                            break;
                        }

                    case 154:
                        {
                            flip = true;
                            decided = true;
                            break;
                        }

                    default:
                        {
                            gate = kcxwdw.scsrmk(29);
                            break;
                        }
                }
            }
            if (flip)
            {
                seed ^= (ulong)kcxwdw.scsrmk(594);
            }
            ulong remainder = seed % (ulong)kcxwdw.scsrmk(595);
            // Both this start value and the default restart come from IronXL.Cell.ckmfpm(112).
            int step = IronXL.Cell.ckmfpm(112);
            while (true)
            {
                step ^= kcxwdw.scsrmk(1098);
                switch (step)
                {
                    case -150:
                        {
                            message.Substring(kcxwdw.scsrmk(0), message.Length - kcxwdw.scsrmk(1));
                            step = -4;
                            break;
                        }

                    case -149:
                        {
                            message = string.Format(kcxwdv.scsrmh(27448), seed);
                            step = -7;
                            break;
                        }

                    case -148:
                        {
                            hash = remainder.ToString(kcxwdv.scsrmh(27435)).GetHashCode();
                            step = kcxwed.mvrbsv.scsroh(90);
                            break;
                        }

                    case -147:
                        {
                            // Success forwards to LicenseKeyStage4 with the flipped or unflipped
                            // seed.
                            if (System.Linq.Enumerable.Count(System.Linq.Enumerable.ToArray(string.Concat(hash.ToString(), kcxwdv.scsrmh(27437)))) >= kcxwdw.scsrmk(6))
                            {
                                return LicenseKeyStage4.Check(seed, licenseKey, context, out message);
                            }

                            step = -8;
                            break;
                        }

                    case -146:
                        {
                            step = -3;
                            break;
                        }

                    case -145:
                        {
                            // This return ends the chain with the lookup-derived result.
                            return kcxwdw.scsrmk(0) != 0;
                        }

                    default:
                        {
                            step = IronXL.Cell.ckmfpm(112);
                            break;
                        }
                }
            }
        }
    }

    /// <summary>
    /// Last key stage; every forward from here goes to kcxvwo.loohuz with the same arguments,
    /// including the out message.
    /// </summary>
    internal static class LicenseKeyStage4
    {
        internal static bool Check(ulong seed, string licenseKey, kcxwca context, out string message)
        {
            message = "";
            int hash = default;
            seed %= (ulong)kcxwdw.scsrmk(596);
            // The gate starts from kcxwed.mvrbsv.scsroh(103), and the gate cases are negative
            // numbers.
            int gate = kcxwed.mvrbsv.scsroh(103);
            bool flip = false;
            bool decided = false;
            while (!decided)
            {
                gate ^= kcxwdw.scsrmk(580);
                switch (gate)
                {
                    case -152:
                        {
                            if (seed >= (ulong)kcxwdw.scsrmk(597))
                            {
                                // High seeds hand off to kcxvwo.loohuz directly, skipping the flip
                                // and the hash phase.
                                return kcxvwo.loohuz(seed, licenseKey, context, out message);
                            }

                            gate = -13;
                            break;
                        }

                    case -151:
                        {
                            if (seed % (ulong)kcxwdw.scsrmk(598) >= (ulong)kcxwdw.scsrmk(7))
                            {
                                decided = true;
                                break;
                            }

                            // This gate value comes from IronXL.Cell.ckmfpm(130) and is decoded
                            // with scsrmk(580) on the next pass.
                            gate = IronXL.Cell.ckmfpm(130);
                            break;
                        }

                    case -150:
                        {
                            gate = -16;
                            break;
                        }

                    case -149:
                        {
                            flip = true;
                            decided = true;
                            break;
                        }

                    default:
                        {
                            gate = kcxwed.mvrbsv.scsroh(103);
                            break;
                        }
                }
            }
            if (flip)
            {
                // The flip uses scsrmk(599) and is applied only after the gate loop ends.
                seed ^= (ulong)kcxwdw.scsrmk(599);
            }
            ulong remainder = seed % (ulong)kcxwdw.scsrmk(600);
            int step = kcxvrc.hodhge(96);
            while (true)
            {
                step ^= kcxwdw.scsrmk(1101);
                switch (step)
                {
                    case -156:
                        {
                            hash = remainder.ToString(kcxwdv.scsrmh(27612)).GetHashCode();
                            step = -57;
                            break;
                        }

                    case -155:
                        {
                            message.Substring(kcxwdw.scsrmk(0), message.Length - kcxwdw.scsrmk(1));
                            step = -56;
                            break;
                        }

                    case -154:
                        {
                            // Success hands the seed to kcxvwo.loohuz, ending this file's part of
                            // the chain.
                            if (System.Linq.Enumerable.Count(System.Linq.Enumerable.ToArray(string.Concat(hash.ToString(), kcxwdv.scsrmh(27614)))) >= kcxwdw.scsrmk(6))
                            {
                                return kcxvwo.loohuz(seed, licenseKey, context, out message);
                            }

                            step = -55;
                            break;
                        }

                    case -153:
                        {
                            step = -58;
                            break;
                        }

                    case -152:
                        {
                            // message is replaced with this stage's formatted seed; the out
                            // parameter carries it back to Verify.
                            message = string.Format(kcxwdv.scsrmh(27607), seed);
                            step = -60;
                            break;
                        }

                    case -151:
                        {
                            // This return ends the chain with the lookup-derived result;
                            // kcxvwo.loohuz is not called on this path.
                            return kcxwdw.scsrmk(0) != 0;
                        }

                    default:
                        {
                            step = kcxvrc.hodhge(96);
                            break;
                        }
                }
            }
        }
    }
}
