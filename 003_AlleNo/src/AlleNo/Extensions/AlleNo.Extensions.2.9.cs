/*
 * Passes a ulong seed through fourteen chained stage methods, each of which either returns early
 * from inside its loop or hands its seed, with the string and kxedzo arguments unchanged, to the
 * next stage; the last stage hands off to kxedyf.rptivl. Each stage first reduces the seed modulo
 * a value from kxeebk.xlhhvs. It then compares the seed with a second lookup to pick one of two
 * modes. In mode 0 it may XOR the seed and then runs a state machine driven by a state integer and
 * a token integer. That machine formats the seed's remainder with a format string from
 * kxeebj.xlhhvp and tests the length of that text joined to another xlhhvp string; meeting the
 * length ends the loop, while one token case returns kxeebk.xlhhvs(0) != 0 at once. No data is
 * shared between stages except the seed handed along, so each stage's outcome depends only on the
 * seed it receives and the lookup values.
 */
using System.Linq;

namespace AlleNo.Extensions {
    internal static class VerificationStage01 {
        /// <summary>
        /// Runs the first stage: it reduces seed, decides whether to run the token loop, and,
        /// unless a token case returns early, passes the possibly altered seed with text and
        /// context untouched to VerificationStage02.Verify.
        /// </summary>
        internal static bool Verify(ulong seed, string text, kxedzo context) {
            string? digits = null;
            // The modulus comes from kxeebk.xlhhvs. A zero result would make % throw
            // DivideByZeroException. A negative int cast to ulong in an unchecked context becomes
            // a very large modulus, which leaves most seeds as they are.
            seed %= (ulong)kxeebk.xlhhvs(992);
            int mode;
            // Both conversions to decimal are exact, so this is a plain numeric comparison. Seeds
            // below the threshold take mode 0 and run the loop; all others skip straight to the
            // next stage.
            if ((decimal)seed < new decimal(kxeebk.xlhhvs(993))) {
                mode = 0;
            } else {
                mode = 1;
            }
            if (mode == 0) {
                // Seeds whose residue falls below the cutoff are XORed with a further lookup
                // value. The change persists, because this same seed is what gets forwarded to the
                // next stage.
                if (seed % (ulong)kxeebk.xlhhvs(975) < (ulong)kxeebk.xlhhvs(585)) {
                    seed ^= (ulong)kxeebk.xlhhvs(994);
                }
                // remainder is taken after the optional XOR, and its only use is to build the
                // digits string inside the loop.
                ulong remainder = seed % (ulong)kxeebk.xlhhvs(995);
                // token picks the step inside the dispatch case, while state picks the dispatch
                // case itself. Each pass XORs state with a fixed lookup value before switching on
                // it.
                int token = IronXL.DataValidations.DataValidation.tafrfk(3);
                int state = 4;
                bool passed = false;
                // The loop stops only when the length test sets passed; the one other way out is
                // the return in the token switch.
                while (!passed) {
                    state ^= kxeebk.xlhhvs(1079);
                    switch (state) {
                    case 44:
                        state = kxeebk.xlhhvs(44);
                        continue;
                    case 45:
                        // A break here leaves only this inner switch, so the token XOR below still
                        // runs, and the outer break then reaches the state reset at the loop's
                        // end. A continue skips both and starts the next pass at once.
                        switch (token) {
                        case -54:
                            // Concatenating a null digits yields just the appended string, so
                            // before digits is assigned only that string's length counts.
                            // ToArray().Count() is simply the number of chars in the joined
                            // string.
                            if ((digits + kxeebj.xlhhvp(32292)).ToArray().Count() >= kxeebk.xlhhvs(6)) {
                                passed = true;
                                // This continue re-tests the while condition, which now fails, so
                                // control leaves the loop and reaches the call to the next stage.
                                continue;
                            }
                            token = kxeebk.xlhhvy(6);
                            break;
                        case -53:
                            // Formats remainder with a format string from kxeebj.xlhhvp. This is
                            // the only assignment to digits, so the length test depends on whether
                            // this case has run first.
                            digits = remainder.ToString(kxeebj.xlhhvp(32274));
                            token = -2;
                            break;
                        case -52:
                            token = -8;
                            break;
                        case -51:
                            // Leaves the whole chain here with the boolean kxeebk.xlhhvs(0) != 0,
                            // so later stages and kxedyf.rptivl are never reached on this path.
                            return kxeebk.xlhhvs(0) != 0;
                        default:
                            // Unmatched tokens steer through state instead: 5 is stored and XORed
                            // again at the top of the next pass, bypassing the bottom reset.
                            state = 5;
                            continue;
                        }
                        token ^= kxeebk.xlhhvs(803);
                        break;
                    // Restores token and state to their starting values, so the machine begins
                    // again from its entry point.
                    case 46:
                        token = IronXL.DataValidations.DataValidation.tafrfk(3);
                        state = 4;
                        continue;
                    // Only changes token; the reset at the bottom of the loop then chooses the
                    // next dispatch case.
                    case 47:
                        token ^= kxeebk.xlhhvs(803);
                        break;
                    }
                    // Every break from the outer switch, and any state that matches no case, ends
                    // up here, with state reloaded from kxeebk.xlhhvs(4).
                    state = kxeebk.xlhhvs(4);
                }
            }
            // This line is reached at once in mode 1, or after passed is set in mode 0. Here
            // remainder and digits are dropped and only seed travels on.
            return VerificationStage02.Verify(seed, text, context);
        }
    }
    internal static class VerificationStage02 {
        /// <summary>
        /// The second stage has the first stage's shape but its own modulus, threshold, XOR and
        /// loop constants, and it forwards to VerificationStage03.Verify.
        /// </summary>
        internal static bool Verify(ulong seed, string text, kxedzo context) {
            string? digits = null;
            // This % can only shrink seed or leave it as it is. Any growth between stages comes
            // only from the conditional XORs.
            seed %= (ulong)kxeebk.xlhhvs(996);
            int mode;
            if ((decimal)seed < new decimal(kxeebk.xlhhvs(481))) {
                mode = 0;
            } else {
                mode = 1;
            }
            if (mode == 0) {
                if (seed % (ulong)kxeebk.xlhhvs(507) < (ulong)kxeebk.xlhhvs(997)) {
                    seed ^= (ulong)kxeebk.xlhhvs(998);
                }
                ulong remainder = seed % (ulong)kxeebk.xlhhvs(999);
                // The starting token comes from kxeeav.tntbtr(56) and state starts at 25; case 50
                // restores exactly these two values.
                int token = kxeeav.tntbtr(56);
                int state = 25;
                bool passed = false;
                while (!passed) {
                    state ^= kxeebk.xlhhvs(56);
                    switch (state) {
                    // This case stores 28 and continues, so the next pass XORs 28 instead of the
                    // value loaded by the bottom reset.
                    case 49:
                        state = 28;
                        continue;
                    case 50:
                        token = kxeeav.tntbtr(56);
                        state = 25;
                        continue;
                    case 51:
                        switch (token) {
                        case -47:
                            // Replaces token with a value from IronXL.Layout.NamespaceDoc.suuvst,
                            // which the shared XOR below then alters further.
                            token = IronXL.Layout.NamespaceDoc.suuvst(18);
                            break;
                        case -46:
                            // The length test works as in the first stage, with its own appended
                            // string and the same threshold lookup xlhhvs(6).
                            if ((digits + kxeebj.xlhhvp(32479)).ToArray().Count() >= kxeebk.xlhhvs(6)) {
                                passed = true;
                                continue;
                            }
                            token = -30;
                            break;
                        case -45:
                            digits = remainder.ToString(kxeebj.xlhhvp(32461));
                            token = -28;
                            break;
                        case -44:
                            // Early exit from the chain with the same boolean expression the other
                            // stages return.
                            return kxeebk.xlhhvs(0) != 0;
                        default:
                            state = 31;
                            continue;
                        }
                        token ^= kxeebk.xlhhvs(528);
                        break;
                    case 52:
                        token ^= kxeebk.xlhhvs(528);
                        break;
                    }
                    // The bottom reset here uses xlhhvs(487), the same lookup that starts token in
                    // the ninth stage and serves as the fifth stage's default state.
                    state = kxeebk.xlhhvs(487);
                }
            }
            return VerificationStage03.Verify(seed, text, context);
        }
    }
    internal static class VerificationStage03 {
        /// <summary>
        /// The third stage has the same structure and forwards to VerificationStage04.Verify. Its
        /// state labels are negative because state starts from kxedyq.pqltpi(52).
        /// </summary>
        internal static bool Verify(ulong seed, string text, kxedzo context) {
            string? digits = null;
            // Reduces the seed received from the second stage by this stage's own modulus.
            seed %= (ulong)kxeebk.xlhhvs(1000);
            int mode;
            if ((decimal)seed < new decimal(kxeebk.xlhhvs(1001))) {
                mode = 0;
            } else {
                mode = 1;
            }
            if (mode == 0) {
                if (seed % (ulong)kxeebk.xlhhvs(1002) < (ulong)kxeebk.xlhhvs(519)) {
                    seed ^= (ulong)kxeebk.xlhhvs(1003);
                }
                ulong remainder = seed % (ulong)kxeebk.xlhhvs(1004);
                int token = kxeebk.xlhhvs(6);
                int state = kxedyq.pqltpi(52);
                bool passed = false;
                while (!passed) {
                    state ^= kxeebk.xlhhvs(59);
                    switch (state) {
                    // This case jumps state to -31 and skips the bottom reset for one pass.
                    case -48:
                        state = -31;
                        continue;
                    case -47:
                        token = kxeebk.xlhhvs(6);
                        state = kxedyq.pqltpi(52);
                        continue;
                    case -46:
                        switch (token) {
                        case 49:
                            // The length test again joins digits, which may still be null, to a
                            // fixed string.
                            if ((digits + kxeebj.xlhhvp(32402)).ToArray().Count() >= kxeebk.xlhhvs(6)) {
                                passed = true;
                                continue;
                            }
                            token = 5;
                            break;
                        case 50:
                            digits = remainder.ToString(kxeebj.xlhhvp(32599));
                            token = 0;
                            break;
                        case 51:
                            // Token 51 takes xlhhvs(5), and then the common XOR with xlhhvs(59)
                            // applies. That same lookup also drives the state XOR at the top of
                            // this loop.
                            token = kxeebk.xlhhvs(5);
                            break;
                        case 52:
                            // Returns early here; the seed computed so far is discarded.
                            return kxeebk.xlhhvs(0) != 0;
                        default:
                            state = -32;
                            continue;
                        }
                        token ^= kxeebk.xlhhvs(59);
                        break;
                    case -45:
                        token ^= kxeebk.xlhhvs(59);
                        break;
                    }
                    // The bottom reset comes from IronXL.Layout.NamespaceDoc.suuvst(22), the same
                    // call the ninth stage uses for its default state.
                    state = IronXL.Layout.NamespaceDoc.suuvst(22);
                }
            }
            return VerificationStage04.Verify(seed, text, context);
        }
    }
    internal static class VerificationStage04 {
        /// <summary>
        /// The fourth stage forwards to VerificationStage05.Verify.
        /// </summary>
        internal static bool Verify(ulong seed, string text, kxedzo context) {
            string? digits = null;
            seed %= (ulong)kxeebk.xlhhvs(1005);
            int mode;
            if ((decimal)seed < new decimal(kxeebk.xlhhvs(1006))) {
                mode = 0;
            } else {
                mode = 1;
            }
            if (mode == 0) {
                // The residue modulus here is xlhhvs(57), the same lookup that XORs state at the
                // top of the loop below.
                if (seed % (ulong)kxeebk.xlhhvs(57) < (ulong)kxeebk.xlhhvs(1007)) {
                    seed ^= (ulong)kxeebk.xlhhvs(1008);
                }
                ulong remainder = seed % (ulong)kxeebk.xlhhvs(1009);
                int token = kxeebk.xlhhvs(8);
                int state = -27;
                bool passed = false;
                while (!passed) {
                    state ^= kxeebk.xlhhvs(57);
                    switch (state) {
                    // Restores the starting token xlhhvs(8) and state -27.
                    case -56:
                        token = kxeebk.xlhhvs(8);
                        state = -27;
                        continue;
                    case -55:
                        // Loads state from suuvst(18) and continues straight to the next pass.
                        state = IronXL.Layout.NamespaceDoc.suuvst(18);
                        continue;
                    case -54:
                        switch (token) {
                        case 52:
                            token = 7;
                            break;
                        case 53:
                            // Meeting the length threshold ends the loop and leads to the next
                            // stage.
                            if ((digits + kxeebj.xlhhvp(32534)).ToArray().Count() >= kxeebk.xlhhvs(6)) {
                                passed = true;
                                continue;
                            }
                            token = 4;
                            break;
                        case 54:
                            digits = remainder.ToString(kxeebj.xlhhvp(32517));
                            token = kxeebk.xlhhvs(4);
                            break;
                        case 55:
                            // Early exit with the shared boolean expression.
                            return kxeebk.xlhhvs(0) != 0;
                        default:
                            state = -26;
                            continue;
                        }
                        // Both the inner path and case -53 XOR token with xlhhvs(15), so either
                        // route changes token in the same way.
                        token ^= kxeebk.xlhhvs(15);
                        break;
                    case -53:
                        token ^= kxeebk.xlhhvs(15);
                        break;
                    }
                    // The bottom reset uses kxeeav.tntbtr(46).
                    state = kxeeav.tntbtr(46);
                }
            }
            return VerificationStage05.Verify(seed, text, context);
        }
    }
    internal static class VerificationStage05 {
        /// <summary>
        /// The fifth stage forwards to VerificationStage06.Verify.
        /// </summary>
        internal static bool Verify(ulong seed, string text, kxedzo context) {
            string? digits = null;
            seed %= (ulong)kxeebk.xlhhvs(1010);
            int mode;
            if ((decimal)seed < new decimal(kxeebk.xlhhvs(551))) {
                mode = 0;
            } else {
                mode = 1;
            }
            if (mode == 0) {
                // The residue modulus xlhhvs(1001) is the same lookup the third stage uses as its
                // mode threshold.
                if (seed % (ulong)kxeebk.xlhhvs(1001) < (ulong)kxeebk.xlhhvs(47)) {
                    seed ^= (ulong)kxeebk.xlhhvs(1011);
                }
                ulong remainder = seed % (ulong)kxeebk.xlhhvs(1012);
                // Token starts from kxedyq.pqltpi(52), the value the third stage uses as its
                // starting state; here state starts at 28.
                int token = kxedyq.pqltpi(52);
                int state = 28;
                bool passed = false;
                while (!passed) {
                    state ^= kxeebk.xlhhvs(1080);
                    switch (state) {
                    case 51:
                        // Here the token dispatch is the first outer case, but the flow matches
                        // the other stages: set digits, test the length, or return.
                        switch (token) {
                        case -52:
                            token = -29;
                            break;
                        case -51:
                            digits = remainder.ToString(kxeebj.xlhhvp(32515));
                            token = -31;
                            break;
                        case -50:
                            // When the joined string is shorter than the threshold, token becomes
                            // -32 and is then XORed with xlhhvs(58).
                            if ((digits + kxeebj.xlhhvp(32513)).ToArray().Count() >= kxeebk.xlhhvs(6)) {
                                passed = true;
                                continue;
                            }
                            token = -32;
                            break;
                        case -49:
                            // Early exit with the shared boolean expression.
                            return kxeebk.xlhhvs(0) != 0;
                        default:
                            // Unmatched tokens set state from xlhhvs(487) and take another pass.
                            state = kxeebk.xlhhvs(487);
                            continue;
                        }
                        token ^= kxeebk.xlhhvs(58);
                        break;
                    case 52:
                        token = kxedyq.pqltpi(52);
                        state = 28;
                        continue;
                    case 53:
                        state = 31;
                        continue;
                    case 54:
                        token ^= kxeebk.xlhhvs(58);
                        break;
                    }
                    // The bottom reset uses xlhhvs(1037), also the eleventh stage's threshold and
                    // starting state.
                    state = kxeebk.xlhhvs(1037);
                }
            }
            return VerificationStage06.Verify(seed, text, context);
        }
    }
    internal static class VerificationStage06 {
        /// <summary>
        /// The sixth stage forwards to VerificationStage07.Verify.
        /// </summary>
        internal static bool Verify(ulong seed, string text, kxedzo context) {
            string? digits = null;
            seed %= (ulong)kxeebk.xlhhvs(1013);
            int mode;
            // The threshold here comes from xlhhvs(125); only seeds below it run the loop.
            if ((decimal)seed < new decimal(kxeebk.xlhhvs(125))) {
                mode = 0;
            } else {
                mode = 1;
            }
            if (mode == 0) {
                if (seed % (ulong)kxeebk.xlhhvs(1014) < (ulong)kxeebk.xlhhvs(1015)) {
                    seed ^= (ulong)kxeebk.xlhhvs(1016);
                }
                ulong remainder = seed % (ulong)kxeebk.xlhhvs(1017);
                int token = kxeebk.xlhhvs(5);
                int state = 29;
                bool passed = false;
                while (!passed) {
                    state ^= kxeebk.xlhhvs(56);
                    switch (state) {
                    case 45:
                        token = kxeebk.xlhhvs(5);
                        state = 29;
                        continue;
                    case 46:
                        // This case stores the literal 3 and continues, so that value is XORed on
                        // the next pass.
                        state = 3;
                        continue;
                    case 47:
                        switch (token) {
                        case 51:
                            digits = remainder.ToString(kxeebj.xlhhvp(32706));
                            token = 5;
                            break;
                        case 52:
                            // Passing the length test sets passed; otherwise token becomes
                            // xlhhvs(44) and then the XOR with xlhhvs(59) applies.
                            if ((digits + kxeebj.xlhhvp(32662)).ToArray().Count() >= kxeebk.xlhhvs(6)) {
                                passed = true;
                                continue;
                            }
                            token = kxeebk.xlhhvs(44);
                            break;
                        case 53:
                            token = 4;
                            break;
                        case 54:
                            // Early exit with the shared boolean expression.
                            return kxeebk.xlhhvs(0) != 0;
                        default:
                            // The default state is xlhhvs(0), the same lookup that the early
                            // return compares with zero.
                            state = kxeebk.xlhhvs(0);
                            continue;
                        }
                        token ^= kxeebk.xlhhvs(59);
                        break;
                    case 48:
                        token ^= kxeebk.xlhhvs(59);
                        break;
                    }
                    // The bottom reset uses xlhhvs(5), the same value that starts token.
                    state = kxeebk.xlhhvs(5);
                }
            }
            return VerificationStage07.Verify(seed, text, context);
        }
    }
    internal static class VerificationStage07 {
        /// <summary>
        /// The seventh stage forwards to VerificationStage08.Verify.
        /// </summary>
        internal static bool Verify(ulong seed, string text, kxedzo context) {
            string? digits = null;
            seed %= (ulong)kxeebk.xlhhvs(1018);
            int mode;
            if ((decimal)seed < new decimal(kxeebk.xlhhvs(55))) {
                mode = 0;
            } else {
                mode = 1;
            }
            if (mode == 0) {
                if (seed % (ulong)kxeebk.xlhhvs(1019) < (ulong)kxeebk.xlhhvs(1020)) {
                    seed ^= (ulong)kxeebk.xlhhvs(1021);
                }
                ulong remainder = seed % (ulong)kxeebk.xlhhvs(1022);
                int token = kxeebk.xlhhvs(18);
                // State starts at -7 and is XORed each pass with xlhhvs(519), giving the negative
                // case labels below.
                int state = -7;
                bool passed = false;
                while (!passed) {
                    state ^= kxeebk.xlhhvs(519);
                    switch (state) {
                    case -46:
                        token = kxeebk.xlhhvs(18);
                        state = -7;
                        continue;
                    case -45:
                        switch (token) {
                        case 57:
                            token = 10;
                            break;
                        case 58:
                            // The length test here appends kxeebj.xlhhvp(31777) to digits before
                            // counting chars.
                            if ((digits + kxeebj.xlhhvp(31777)).ToArray().Count() >= kxeebk.xlhhvs(6)) {
                                passed = true;
                                continue;
                            }
                            token = 15;
                            break;
                        case 59:
                            digits = remainder.ToString(kxeebj.xlhhvp(31756));
                            // After formatting, token becomes xlhhvs(38), which the shared XOR
                            // with xlhhvs(15) then alters.
                            token = kxeebk.xlhhvs(38);
                            break;
                        case 60:
                            // Early exit with the shared boolean expression.
                            return kxeebk.xlhhvs(0) != 0;
                        default:
                            state = -2;
                            continue;
                        }
                        token ^= kxeebk.xlhhvs(15);
                        break;
                    case -44:
                        // Loads state from suuvst(27), the call the thirteenth stage uses to start
                        // token.
                        state = IronXL.Layout.NamespaceDoc.suuvst(27);
                        continue;
                    case -43:
                        token ^= kxeebk.xlhhvs(15);
                        break;
                    }
                    // The bottom reset uses DataValidation.tafrfk(3), the same value that starts
                    // token in the first and twelfth stages.
                    state = IronXL.DataValidations.DataValidation.tafrfk(3);
                }
            }
            return VerificationStage08.Verify(seed, text, context);
        }
    }
    internal static class VerificationStage08 {
        /// <summary>
        /// The eighth stage forwards to VerificationStage09.Verify.
        /// </summary>
        internal static bool Verify(ulong seed, string text, kxedzo context) {
            string? digits = null;
            seed %= (ulong)kxeebk.xlhhvs(1023);
            int mode;
            if ((decimal)seed < new decimal(kxeebk.xlhhvs(1024))) {
                mode = 0;
            } else {
                mode = 1;
            }
            if (mode == 0) {
                if (seed % (ulong)kxeebk.xlhhvs(1025) < (ulong)kxeebk.xlhhvs(1026)) {
                    seed ^= (ulong)kxeebk.xlhhvs(1027);
                }
                ulong remainder = seed % (ulong)kxeebk.xlhhvs(1028);
                // Token starts from kxeeav.tntbtr(48); case -46 sets state to this same call's
                // result.
                int token = kxeeav.tntbtr(48);
                int state = -19;
                bool passed = false;
                while (!passed) {
                    state ^= kxeebk.xlhhvs(1082);
                    switch (state) {
                    case -46:
                        state = kxeeav.tntbtr(48);
                        continue;
                    case -45:
                        switch (token) {
                        case -47:
                            // A long enough joined string ends the loop; otherwise token becomes
                            // -19 before the XOR with xlhhvs(1050).
                            if ((digits + kxeebj.xlhhvp(31992)).ToArray().Count() >= kxeebk.xlhhvs(6)) {
                                passed = true;
                                continue;
                            }
                            token = -19;
                            break;
                        case -46:
                            token = -21;
                            break;
                        case -45:
                            digits = remainder.ToString(kxeebj.xlhhvp(31975));
                            // After digits is set, token comes from kxedyq.pqltpi(50).
                            token = kxedyq.pqltpi(50);
                            break;
                        case -44:
                            // Early exit with the shared boolean expression.
                            return kxeebk.xlhhvs(0) != 0;
                        default:
                            state = -20;
                            continue;
                        }
                        // xlhhvs(1050) is also the fourteenth stage's mode threshold.
                        token ^= kxeebk.xlhhvs(1050);
                        break;
                    case -44:
                        token = kxeeav.tntbtr(48);
                        state = -19;
                        continue;
                    case -43:
                        token ^= kxeebk.xlhhvs(1050);
                        break;
                    }
                    // The bottom reset uses DataValidation.tafrfk(21), the value the fourteenth
                    // stage assigns to token after a failed length test.
                    state = IronXL.DataValidations.DataValidation.tafrfk(21);
                }
            }
            return VerificationStage09.Verify(seed, text, context);
        }
    }
    internal static class VerificationStage09 {
        /// <summary>
        /// The ninth stage forwards to VerificationStage10.Verify.
        /// </summary>
        internal static bool Verify(ulong seed, string text, kxedzo context) {
            string? digits = null;
            seed %= (ulong)kxeebk.xlhhvs(1029);
            int mode;
            if ((decimal)seed < new decimal(kxeebk.xlhhvs(517))) {
                mode = 0;
            } else {
                mode = 1;
            }
            if (mode == 0) {
                if (seed % (ulong)kxeebk.xlhhvs(1030) < (ulong)kxeebk.xlhhvs(506)) {
                    seed ^= (ulong)kxeebk.xlhhvs(1031);
                }
                ulong remainder = seed % (ulong)kxeebk.xlhhvs(1032);
                // Token starts from xlhhvs(487) and state starts at -28; case -46 restores both.
                int token = kxeebk.xlhhvs(487);
                int state = -28;
                bool passed = false;
                while (!passed) {
                    state ^= kxeebk.xlhhvs(59);
                    switch (state) {
                    case -46:
                        token = kxeebk.xlhhvs(487);
                        state = -28;
                        continue;
                    case -45:
                        switch (token) {
                        case 46:
                            // Formats remainder into digits, then sets token to 31 before the XOR
                            // with xlhhvs(14).
                            digits = remainder.ToString(kxeebj.xlhhvp(30859));
                            token = 31;
                            break;
                        case 47:
                            // The length test uses the same threshold lookup, xlhhvs(6), as every
                            // other stage.
                            if ((digits + kxeebj.xlhhvp(30857)).ToArray().Count() >= kxeebk.xlhhvs(6)) {
                                passed = true;
                                continue;
                            }
                            token = 1;
                            break;
                        case 48:
                            token = 0;
                            break;
                        case 49:
                            // Early exit with the shared boolean expression.
                            return kxeebk.xlhhvs(0) != 0;
                        default:
                            state = IronXL.Layout.NamespaceDoc.suuvst(22);
                            continue;
                        }
                        token ^= kxeebk.xlhhvs(14);
                        break;
                    case -44:
                        state = -27;
                        continue;
                    case -43:
                        token ^= kxeebk.xlhhvs(14);
                        break;
                    }
                    // The bottom reset uses kxedyq.pqltpi(52), the third stage's starting state
                    // and the fifth stage's starting token.
                    state = kxedyq.pqltpi(52);
                }
            }
            return VerificationStage10.Verify(seed, text, context);
        }
    }
    internal static class VerificationStage10 {
        /// <summary>
        /// The tenth stage forwards to VerificationStage11.Verify.
        /// </summary>
        internal static bool Verify(ulong seed, string text, kxedzo context) {
            string? digits = null;
            seed %= (ulong)kxeebk.xlhhvs(1033);
            int mode;
            if ((decimal)seed < new decimal(kxeebk.xlhhvs(886))) {
                mode = 0;
            } else {
                mode = 1;
            }
            if (mode == 0) {
                if (seed % (ulong)kxeebk.xlhhvs(496) < (ulong)kxeebk.xlhhvs(1007)) {
                    seed ^= (ulong)kxeebk.xlhhvs(1034);
                }
                ulong remainder = seed % (ulong)kxeebk.xlhhvs(1035);
                // Token and state both start from kxedyq.pqltpi(51), and case -50 restores both
                // from that same call.
                int token = kxedyq.pqltpi(51);
                int state = kxedyq.pqltpi(51);
                bool passed = false;
                while (!passed) {
                    state ^= kxeebk.xlhhvs(14);
                    switch (state) {
                    // This case jumps state to -3 for the next pass.
                    case -51:
                        state = -3;
                        continue;
                    case -50:
                        token = kxedyq.pqltpi(51);
                        state = kxedyq.pqltpi(51);
                        continue;
                    case -49:
                        switch (token) {
                        case -46:
                            token = -31;
                            break;
                        case -45:
                            digits = remainder.ToString(kxeebj.xlhhvp(31072));
                            // After formatting, token comes from suuvst(18), which the fourth and
                            // fourteenth stages use as a state value.
                            token = IronXL.Layout.NamespaceDoc.suuvst(18);
                            break;
                        case -44:
                            // A long enough joined string ends the loop; otherwise token becomes
                            // -26.
                            if ((digits + kxeebj.xlhhvp(31070)).ToArray().Count() >= kxeebk.xlhhvs(6)) {
                                passed = true;
                                continue;
                            }
                            token = -26;
                            break;
                        case -43:
                            // Early exit with the shared boolean expression.
                            return kxeebk.xlhhvs(0) != 0;
                        default:
                            state = -2;
                            continue;
                        }
                        token ^= kxeebk.xlhhvs(15);
                        break;
                    case -48:
                        token ^= kxeebk.xlhhvs(15);
                        break;
                    }
                    // The bottom reset uses DataValidation.tafrfk(3), as in the seventh stage.
                    state = IronXL.DataValidations.DataValidation.tafrfk(3);
                }
            }
            return VerificationStage11.Verify(seed, text, context);
        }
    }
    internal static class VerificationStage11 {
        /// <summary>
        /// The eleventh stage forwards to VerificationStage12.Verify.
        /// </summary>
        internal static bool Verify(ulong seed, string text, kxedzo context) {
            string? digits = null;
            seed %= (ulong)kxeebk.xlhhvs(1036);
            int mode;
            // The threshold lookup xlhhvs(1037) also gives this stage's starting state and the
            // fifth stage's bottom reset.
            if ((decimal)seed < new decimal(kxeebk.xlhhvs(1037))) {
                mode = 0;
            } else {
                mode = 1;
            }
            if (mode == 0) {
                if (seed % (ulong)kxeebk.xlhhvs(17) < (ulong)kxeebk.xlhhvs(546)) {
                    seed ^= (ulong)kxeebk.xlhhvs(1038);
                }
                ulong remainder = seed % (ulong)kxeebk.xlhhvs(1039);
                int token = kxeebk.xlhhvs(8);
                int state = kxeebk.xlhhvs(1037);
                bool passed = false;
                while (!passed) {
                    // State and token are both XORed with xlhhvs(1079) in this stage, and the
                    // first and twelfth stages use the same value for their state XOR.
                    state ^= kxeebk.xlhhvs(1079);
                    switch (state) {
                    case 47:
                        switch (token) {
                        case 44:
                            // A long enough joined string ends the loop; otherwise token becomes 4
                            // before the XOR.
                            if ((digits + kxeebj.xlhhvp(31030)).ToArray().Count() >= kxeebk.xlhhvs(6)) {
                                passed = true;
                                continue;
                            }
                            token = 4;
                            break;
                        case 45:
                            token = 6;
                            break;
                        case 46:
                            digits = remainder.ToString(kxeebj.xlhhvp(31012));
                            token = 7;
                            break;
                        case 47:
                            // Early exit with the shared boolean expression.
                            return kxeebk.xlhhvs(0) != 0;
                        default:
                            state = 27;
                            continue;
                        }
                        token ^= kxeebk.xlhhvs(1079);
                        break;
                    case 48:
                        token = kxeebk.xlhhvs(8);
                        state = kxeebk.xlhhvs(1037);
                        continue;
                    case 49:
                        // This case stores 26 and continues, bypassing the bottom reset to
                        // xlhhvs(7).
                        state = 26;
                        continue;
                    case 50:
                        token ^= kxeebk.xlhhvs(1079);
                        break;
                    }
                    state = kxeebk.xlhhvs(7);
                }
            }
            return VerificationStage12.Verify(seed, text, context);
        }
    }
    internal static class VerificationStage12 {
        /// <summary>
        /// The twelfth stage forwards to VerificationStage13.Verify.
        /// </summary>
        internal static bool Verify(ulong seed, string text, kxedzo context) {
            string? digits = null;
            seed %= (ulong)kxeebk.xlhhvs(1040);
            int mode;
            // Only seeds below xlhhvs(15) run the loop; all others go straight on.
            if ((decimal)seed < new decimal(kxeebk.xlhhvs(15))) {
                mode = 0;
            } else {
                mode = 1;
            }
            if (mode == 0) {
                if (seed % (ulong)kxeebk.xlhhvs(1041) < (ulong)kxeebk.xlhhvs(1042)) {
                    seed ^= (ulong)kxeebk.xlhhvs(1043);
                }
                ulong remainder = seed % (ulong)kxeebk.xlhhvs(1044);
                // Token starts from DataValidation.tafrfk(3), as in the first stage; state starts
                // from xlhhvs(48).
                int token = IronXL.DataValidations.DataValidation.tafrfk(3);
                int state = kxeebk.xlhhvs(48);
                bool passed = false;
                while (!passed) {
                    state ^= kxeebk.xlhhvs(1079);
                    switch (state) {
                    case 55:
                        switch (token) {
                        case -43:
                            // Formats remainder into digits, then sets token to -3 before the XOR
                            // with xlhhvs(1080), the fifth stage's state XOR value.
                            digits = remainder.ToString(kxeebj.xlhhvp(30990));
                            token = -3;
                            break;
                        case -42:
                            token = -4;
                            break;
                        case -41:
                            // Failing the length test sets token to -14.
                            if ((digits + kxeebj.xlhhvp(30988)).ToArray().Count() >= kxeebk.xlhhvs(6)) {
                                passed = true;
                                continue;
                            }
                            token = -14;
                            break;
                        case -40:
                            // Early exit with the shared boolean expression.
                            return kxeebk.xlhhvs(0) != 0;
                        default:
                            state = 19;
                            continue;
                        }
                        token ^= kxeebk.xlhhvs(1080);
                        break;
                    case 56:
                        token = IronXL.DataValidations.DataValidation.tafrfk(3);
                        state = kxeebk.xlhhvs(48);
                        continue;
                    case 57:
                        state = 18;
                        continue;
                    case 58:
                        token ^= kxeebk.xlhhvs(1080);
                        break;
                    }
                    // The bottom reset uses xlhhvs(1065).
                    state = kxeebk.xlhhvs(1065);
                }
            }
            return VerificationStage13.Verify(seed, text, context);
        }
    }
    internal static class VerificationStage13 {
        /// <summary>
        /// The thirteenth stage forwards to VerificationStage14.Verify.
        /// </summary>
        internal static bool Verify(ulong seed, string text, kxedzo context) {
            string? digits = null;
            seed %= (ulong)kxeebk.xlhhvs(1045);
            int mode;
            if ((decimal)seed < new decimal(kxeebk.xlhhvs(502))) {
                mode = 0;
            } else {
                mode = 1;
            }
            if (mode == 0) {
                if (seed % (ulong)kxeebk.xlhhvs(1046) < (ulong)kxeebk.xlhhvs(1025)) {
                    seed ^= (ulong)kxeebk.xlhhvs(1047);
                }
                ulong remainder = seed % (ulong)kxeebk.xlhhvs(1048);
                // Token starts from suuvst(27) and state starts at -31; case -40 restores both.
                int token = IronXL.Layout.NamespaceDoc.suuvst(27);
                int state = -31;
                bool passed = false;
                while (!passed) {
                    // xlhhvs(1082) is also the eighth stage's state XOR and the fourteenth stage's
                    // token XOR.
                    state ^= kxeebk.xlhhvs(1082);
                    switch (state) {
                    case -42:
                        switch (token) {
                        case -49:
                            digits = remainder.ToString(kxeebj.xlhhvp(31207));
                            // After formatting, token comes from suuvst(26).
                            token = IronXL.Layout.NamespaceDoc.suuvst(26);
                            break;
                        case -48:
                            token = -25;
                            break;
                        case -47:
                            // A long enough joined string ends the loop; otherwise token becomes
                            // -27.
                            if ((digits + kxeebj.xlhhvp(31205)).ToArray().Count() >= kxeebk.xlhhvs(6)) {
                                passed = true;
                                continue;
                            }
                            token = -27;
                            break;
                        case -46:
                            // Early exit with the shared boolean expression.
                            return kxeebk.xlhhvs(0) != 0;
                        default:
                            // Unmatched tokens set state from kxedyq.pqltpi(51) and take another
                            // pass.
                            state = kxedyq.pqltpi(51);
                            continue;
                        }
                        token ^= kxeebk.xlhhvs(315);
                        break;
                    case -41:
                        state = -17;
                        continue;
                    case -40:
                        token = IronXL.Layout.NamespaceDoc.suuvst(27);
                        state = -31;
                        continue;
                    case -39:
                        token ^= kxeebk.xlhhvs(315);
                        break;
                    }
                    // The bottom reset uses kxedyq.pqltpi(57).
                    state = kxedyq.pqltpi(57);
                }
            }
            return VerificationStage14.Verify(seed, text, context);
        }
    }
    internal static class VerificationStage14 {
        /// <summary>
        /// The last stage ends the chain: it calls kxedyf.rptivl instead of another stage.
        /// </summary>
        internal static bool Verify(ulong seed, string text, kxedzo context) {
            string? digits = null;
            seed %= (ulong)kxeebk.xlhhvs(1049);
            int mode;
            if ((decimal)seed < new decimal(kxeebk.xlhhvs(1050))) {
                mode = 0;
            } else {
                mode = 1;
            }
            if (mode == 0) {
                // The residue modulus here comes from xlhhvs(758); the cutoff uses xlhhvs(1051).
                if (seed % (ulong)kxeebk.xlhhvs(758) < (ulong)kxeebk.xlhhvs(1051)) {
                    seed ^= (ulong)kxeebk.xlhhvs(1052);
                }
                ulong remainder = seed % (ulong)kxeebk.xlhhvs(1053);
                // Token starts from kxeeav.tntbtr(48), as in the eighth stage, and state starts at
                // -31.
                int token = kxeeav.tntbtr(48);
                int state = -31;
                bool passed = false;
                while (!passed) {
                    state ^= kxeebk.xlhhvs(519);
                    switch (state) {
                    case -54:
                        token = kxeeav.tntbtr(48);
                        state = -31;
                        continue;
                    case -53:
                        // Loads state from suuvst(18) and continues.
                        state = IronXL.Layout.NamespaceDoc.suuvst(18);
                        continue;
                    case -52:
                        switch (token) {
                        case -48:
                            token = -24;
                            break;
                        case -47:
                            // Failing the length test sets token from DataValidation.tafrfk(21)
                            // before the XOR with xlhhvs(1082).
                            if ((digits + kxeebj.xlhhvp(31164)).ToArray().Count() >= kxeebk.xlhhvs(6)) {
                                passed = true;
                                continue;
                            }
                            token = IronXL.DataValidations.DataValidation.tafrfk(21);
                            break;
                        case -46:
                            digits = remainder.ToString(kxeebj.xlhhvp(31147));
                            token = -23;
                            break;
                        case -45:
                            // Early exit with the shared boolean expression; kxedyf.rptivl is not
                            // called on this path.
                            return kxeebk.xlhhvs(0) != 0;
                        default:
                            state = -26;
                            continue;
                        }
                        token ^= kxeebk.xlhhvs(1082);
                        break;
                    case -51:
                        token ^= kxeebk.xlhhvs(1082);
                        break;
                    }
                    // The bottom reset uses kxedyq.pqltpi(51).
                    state = kxedyq.pqltpi(51);
                }
            }
            // The seed reaches this call after all fourteen stages, carrying whatever reductions
            // and XORs applied along the way. Text and context arrive exactly as the first stage
            // received them. This call's result is the chain's result whenever no stage returned
            // early.
            return kxedyf.rptivl(seed, text, context);
        }
    }
}
