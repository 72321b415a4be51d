/*
 * Runs two chains of static stages that pass a ulong seed, a license key and a dxrdos context from
 * one to the next. In the notice chain, LicenseNoticeStage1 to LicenseNoticeStage5 each reduce the
 * seed by a modulus and run two switch loops whose next state is picked by XOR with values from
 * dxrdqs.kfvkos and similar lookups. Each stage then either returns or hands the seed on; the
 * fifth hands it to LicenseNoticeGate, which calls dxrdnz.uniuhi unless its static suppressed flag
 * is set. In the key chain, LicenseKeyValidator.IsLicenseValid starts a seed and calls
 * LicenseKeyStage1, and each of the eight key stages either returns a bool of its own or forwards
 * to the next; the last one forwards to dxrdnj.jwoapu. Any exception thrown along the key chain
 * comes back through IsLicenseValid as a LicensingException, and only the gate reads licenseKey.
 */
using System;
using System.Linq;

namespace AlleNo.Extensions {
    /// <summary>
    /// First stage of the notice chain. Run returns nothing, so the only things it can affect are
    /// whether LicenseNoticeStage2.Run is reached and which seed it receives.
    /// </summary>
    internal static class LicenseNoticeStage1 {
        internal static void Run(ulong seed, string licenseKey, dxrdos context) {
            int hash = 0;
            // The modulus here bounds the seed for every later comparison in this method. A zero
            // modulus would throw DivideByZeroException, and nothing in the notice chain catches
            // it.
            seed %= (ulong) dxrdqs.kfvkos(947);
            int state = dxrdew.ggehsp(38);
            bool done = false;
            // The first loop runs until a case sets done or returns. At the top of each pass,
            // state is XORed with one fixed lookup value, so each value a case stores is the
            // target case XORed with that key. Any result that matches no case goes to default,
            // which reloads the starting state.
            while (!done) {
                state ^= dxrdqs.kfvkos(272);
                switch(state) {
                    case -103:
                        state = -12;
                        break;
                    case -102:
                        // This exit leaves the seed unchanged. Only the case that XORs the seed
                        // alters it before the second loop.
                        if (seed % (ulong) dxrdqs.kfvkos(141) >= (ulong) dxrdqs.kfvkos(28)) {
                            done = true;
                            break;
                        }
                        state = -15;
                        break;
                    case -101:
                        // On this path the stage hands off at once. The return means the second
                        // loop never runs for this call.
                        if (seed >= (ulong) dxrdqs.kfvkos(948)) {
                            LicenseNoticeStage2.Run(seed, licenseKey, context);
                            return;
                        }
                        state = -9;
                        break;
                    case -100:
                        // The XOR changes the seed that the second loop reduces and that Stage2
                        // may later receive.
                        seed ^= (ulong) dxrdqs.kfvkos(949);
                        done = true;
                        break;
                    default:
                        state = dxrdew.ggehsp(38);
                        break;
                }
            }

            // remainder is always smaller than the modulus, which bounds how long its formatted
            // text can be.
            ulong remainder = seed % (ulong) dxrdqs.kfvkos(86);
            int step = dxrdqs.kfvkos(1073);
            // This loop has no exit condition of its own. It leaves only through a return, either
            // directly or after calling Stage2, so a cycle of states that reached neither would
            // never end.
            while (true) {
                step ^= dxrdqs.kfvkos(30);
                switch(step) {
                    case 97:
                        // string.GetHashCode is not guaranteed to give the same value across
                        // processes or runtimes, so hash is not a stable function of the
                        // remainder.
                        hash = remainder.ToString(dxrdqr.kfvkop(29184)).GetHashCode();
                        step = dxrdqs.kfvkos(521);
                        break;
                    case 98:
                        step = 61;
                        break;
                    case 99:
                        // ToArray on a string yields its chars, so this counts the length of the
                        // text. An int prints as 1 to 11 characters: 0 gives "0" and int.MinValue
                        // gives "-2147483648". If this case runs before hash is assigned, the text
                        // begins with "0".
                        if (System.Linq.Enumerable.Count(System.Linq.Enumerable.ToArray(hash.ToString() + dxrdqr.kfvkop(29214))) >= dxrdqs.kfvkos(6)) {
                            LicenseNoticeStage2.Run(seed, licenseKey, context);
                            return;
                        }
                        step = 59;
                        break;
                    case 100:
                        // This ends the chain here, and neither Stage2 nor the gate is reached.
                        return;
                    default:
                        step = dxrdqs.kfvkos(1073);
                        break;
                }
            }
        }
    }

    /// <summary>
    /// Second notice stage, built the same way as Stage1 with its own moduli, keys and case
    /// numbers. It hands off to LicenseNoticeStage3.
    /// </summary>
    internal static class LicenseNoticeStage2 {
        internal static void Run(ulong seed, string licenseKey, dxrdos context) {
            int hash = 0;
            // The seed is reduced again by a different modulus, so it only narrows as it passes
            // through the stages.
            seed %= (ulong) dxrdqs.kfvkos(950);
            int state = dxrdqs.kfvkos(33);
            bool done = false;
            while (!done) {
                // The XOR key differs from Stage1's, so the stored state values mean nothing
                // outside this method.
                state ^= dxrdqs.kfvkos(1098);
                switch(state) {
                    case 100:
                        // The seed's residue under a second modulus decides between leaving the
                        // loop with the seed unchanged and going on to the next state.
                        if (seed % (ulong) dxrdqs.kfvkos(869) >= (ulong) dxrdqs.kfvkos(28)) {
                            done = true;
                            break;
                        }
                        state = 13;
                        break;
                    case 101:
                        if (seed >= (ulong) dxrdqs.kfvkos(951)) {
                            LicenseNoticeStage3.Run(seed, licenseKey, context);
                            return;
                        }
                        state = 14;
                        break;
                    case 102:
                        state = 12;
                        break;
                    case 103:
                        // This XOR happens at most once, because the same case then ends the first
                        // loop.
                        seed ^= (ulong) dxrdqs.kfvkos(952);
                        done = true;
                        break;
                    default:
                        state = dxrdqs.kfvkos(33);
                        break;
                }
            }

            ulong remainder = seed % (ulong) dxrdqs.kfvkos(953);
            // The second loop starts from a value given by dxrdeo.oniski and uses the
            // dxrdqs.kfvkos(30) key, the same one as Stage1's second loop.
            int step = dxrdeo.oniski(93);
            while (true) {
                step ^= dxrdqs.kfvkos(30);
                switch(step) {
                    case -105:
                        // Same length test as in Stage1. hash still holds 0 unless the formatting
                        // case ran earlier in this loop.
                        if (System.Linq.Enumerable.Count(System.Linq.Enumerable.ToArray(hash.ToString() + dxrdqr.kfvkop(29230))) >= dxrdqs.kfvkos(6)) {
                            LicenseNoticeStage3.Run(seed, licenseKey, context);
                            return;
                        }
                        step = -59;
                        break;
                    case -104:
                        // The format string comes from dxrdqr.kfvkop and sets how the remainder
                        // prints, so it sets the text that gets hashed.
                        hash = remainder.ToString(dxrdqr.kfvkop(29225)).GetHashCode();
                        step = dxrdeo.oniski(97);
                        break;
                    case -103:
                        step = -58;
                        break;
                    case -102:
                        // This returns without reaching Stage3.
                        return;
                    default:
                        step = dxrdeo.oniski(93);
                        break;
                }
            }
        }
    }

    /// <summary>
    /// Third notice stage. Its first loop starts and resets through dxrdew.ggehsp, and it forwards
    /// to LicenseNoticeStage4.
    /// </summary>
    internal static class LicenseNoticeStage3 {
        internal static void Run(ulong seed, string licenseKey, dxrdos context) {
            int hash = 0;
            seed %= (ulong) dxrdqs.kfvkos(954);
            int state = dxrdew.ggehsp(48);
            bool done = false;
            while (!done) {
                state ^= dxrdqs.kfvkos(568);
                switch(state) {
                    case -108:
                        // Here the hand-off test is checked before any other case. A seed at or
                        // above the bound goes straight on to Stage4.
                        if (seed >= (ulong) dxrdqs.kfvkos(955)) {
                            LicenseNoticeStage4.Run(seed, licenseKey, context);
                            return;
                        }
                        state = dxrdew.ggehsp(35);
                        break;
                    case -107:
                        // This exit compares against dxrdqs.kfvkos(6), the same bound the length
                        // tests use, not the one Stage1 and Stage2 used here.
                        if (seed % (ulong) dxrdqs.kfvkos(956) >= (ulong) dxrdqs.kfvkos(6)) {
                            done = true;
                            break;
                        }
                        state = -16;
                        break;
                    case -106:
                        state = -15;
                        break;
                    case -105:
                        // This changes the seed before the remainder below is taken from it.
                        seed ^= (ulong) dxrdqs.kfvkos(957);
                        done = true;
                        break;
                    default:
                        state = dxrdew.ggehsp(48);
                        break;
                }
            }

            ulong remainder = seed % (ulong) dxrdqs.kfvkos(958);
            int step = dxrdqs.kfvkos(1);
            while (true) {
                // The second loop's key is dxrdqs.kfvkos(1026), so its case numbers 113 to 116
                // differ from the other notice stages.
                step ^= dxrdqs.kfvkos(1026);
                switch(step) {
                    case 113:
                        hash = remainder.ToString(dxrdqr.kfvkop(29245)).GetHashCode();
                        step = 3;
                        break;
                    case 114:
                        step = 2;
                        break;
                    case 115:
                        // hash.ToString() has at most 11 characters, so whether this passes
                        // depends on the suffix from dxrdqr.kfvkop as well as on the hash.
                        if (System.Linq.Enumerable.Count(System.Linq.Enumerable.ToArray(hash.ToString() + dxrdqr.kfvkop(29243))) >= dxrdqs.kfvkos(6)) {
                            LicenseNoticeStage4.Run(seed, licenseKey, context);
                            return;
                        }
                        step = 4;
                        break;
                    case 116:
                        // This leaves the notice chain without calling Stage4.
                        return;
                    default:
                        step = dxrdqs.kfvkos(1);
                        break;
                }
            }
        }
    }

    /// <summary>
    /// Fourth notice stage, with the same two-loop shape. It forwards to LicenseNoticeStage5.
    /// </summary>
    internal static class LicenseNoticeStage4 {
        internal static void Run(ulong seed, string licenseKey, dxrdos context) {
            int hash = 0;
            seed %= (ulong) dxrdqs.kfvkos(959);
            int state = dxrdew.ggehsp(38);
            bool done = false;
            while (!done) {
                state ^= dxrdqs.kfvkos(1099);
                switch(state) {
                    case -100:
                        // The residue is compared with dxrdqs.kfvkos(8) here, a different bound
                        // from the earlier stages.
                        if (seed % (ulong) dxrdqs.kfvkos(748) >= (ulong) dxrdqs.kfvkos(8)) {
                            done = true;
                            break;
                        }
                        state = -9;
                        break;
                    case -99:
                        state = -11;
                        break;
                    case -98:
                        if (seed >= (ulong) dxrdqs.kfvkos(960)) {
                            LicenseNoticeStage5.Run(seed, licenseKey, context);
                            return;
                        }
                        // After a failed hand-off test, the next state comes from dxrdpz.ryfncm,
                        // not from a literal.
                        state = dxrdpz.ryfncm(49);
                        break;
                    case -97:
                        // This XOR is applied only on the path that sets done, so the other exit
                        // keeps the reduced seed as it is.
                        seed ^= (ulong) dxrdqs.kfvkos(961);
                        done = true;
                        break;
                    default:
                        state = dxrdew.ggehsp(38);
                        break;
                }
            }

            ulong remainder = seed % (ulong) dxrdqs.kfvkos(962);
            int step = dxrdqs.kfvkos(969);
            while (true) {
                step ^= dxrdqs.kfvkos(30);
                switch(step) {
                    case 97:
                        // In this stage the length test comes before the hashing case in the
                        // switch, but the order of the cases does not matter. What runs depends
                        // only on the sequence of step values.
                        if (System.Linq.Enumerable.Count(System.Linq.Enumerable.ToArray(hash.ToString() + dxrdqr.kfvkop(29643))) >= dxrdqs.kfvkos(6)) {
                            LicenseNoticeStage5.Run(seed, licenseKey, context);
                            return;
                        }
                        step = 59;
                        break;
                    case 98:
                        // After hashing, the next step comes from dxrdqs.kfvkos(1073), the
                        // starting step Stage1 used.
                        hash = remainder.ToString(dxrdqr.kfvkop(29634)).GetHashCode();
                        step = dxrdqs.kfvkos(1073);
                        break;
                    case 99:
                        step = 60;
                        break;
                    case 100:
                        // This returns without reaching Stage5.
                        return;
                    default:
                        step = dxrdqs.kfvkos(969);
                        break;
                }
            }
        }
    }

    /// <summary>
    /// Last numbered notice stage. Both of its hand-off points call LicenseNoticeGate.Run, not
    /// another stage.
    /// </summary>
    internal static class LicenseNoticeStage5 {
        internal static void Run(ulong seed, string licenseKey, dxrdos context) {
            int hash = 0;
            // Final reduction of the seed before the gate adds the clock to it.
            seed %= (ulong) dxrdqs.kfvkos(963);
            int state = dxrdpz.ryfncm(49);
            bool done = false;
            while (!done) {
                state ^= dxrdqs.kfvkos(958);
                switch(state) {
                    case -109:
                        // The residue is compared with dxrdqs.kfvkos(23) in this stage.
                        if (seed % (ulong) dxrdqs.kfvkos(965) >= (ulong) dxrdqs.kfvkos(23)) {
                            done = true;
                            break;
                        }
                        state = -10;
                        break;
                    case -108:
                        // A seed at or above this bound goes to the gate without running the
                        // second loop.
                        if (seed >= (ulong) dxrdqs.kfvkos(964)) {
                            LicenseNoticeGate.Run(seed, licenseKey, context);
                            return;
                        }
                        state = -13;
                        break;
                    case -107:
                        state = dxrdpz.ryfncm(47);
                        break;
                    case -106:
                        // The seed that reaches the gate through the second loop carries this XOR
                        // only if this case ran.
                        seed ^= (ulong) dxrdqs.kfvkos(966);
                        done = true;
                        break;
                    default:
                        state = dxrdpz.ryfncm(49);
                        break;
                }
            }

            // The remainder modulus comes from dxrdqs.kfvkos(577), a different index range from
            // the stage-specific ones above.
            ulong remainder = seed % (ulong) dxrdqs.kfvkos(577);
            int step = dxrdpz.ryfncm(39);
            while (true) {
                step ^= dxrdqs.kfvkos(1097);
                switch(step) {
                    case -111:
                        // A passing length test hands the seed to the gate, and a failing one
                        // moves to another step.
                        if (System.Linq.Enumerable.Count(System.Linq.Enumerable.ToArray(hash.ToString() + dxrdqr.kfvkop(29657))) >= dxrdqs.kfvkos(6)) {
                            LicenseNoticeGate.Run(seed, licenseKey, context);
                            return;
                        }
                        step = -10;
                        break;
                    case -110:
                        step = -16;
                        break;
                    case -109:
                        // The hash is computed from the remainder, but only the seed, not the
                        // hash, is passed to the gate.
                        hash = remainder.ToString(dxrdqr.kfvkop(29648)).GetHashCode();
                        step = -13;
                        break;
                    case -108:
                        // This ends the chain without reaching the gate.
                        return;
                    default:
                        step = dxrdpz.ryfncm(39);
                        break;
                }
            }
        }
    }

    /// <summary>
    /// End of the notice chain. It decides whether dxrdnz.uniuhi is called with the license key and
    /// context.
    /// </summary>
    internal static class LicenseNoticeGate {
        /// <summary>
        /// Static, so one value is shared by every call in the process. Once it is true, every
        /// later Run returns before calling dxrdnz.uniuhi, and nothing here sets it back to false.
        /// </summary>
        internal static bool suppressed;
        internal static void Run(ulong seed, string licenseKey, dxrdos context) {
            // DateTime.Now.Millisecond is 0 to 999, so the seed moves by at most 999 and the
            // comparison below depends on the clock at the moment of the call.
            seed += (ulong) DateTime.Now.Millisecond;
            // The string begins with the seed's default decimal digits, followed by lookup text,
            // the license key and more lookup text. A null licenseKey adds nothing, because
            // concatenation treats null as empty.
            string str = seed.ToString() + dxrdqr.kfvkop(29671) + licenseKey + dxrdqr.kfvkop(29669);
            if (!suppressed) {
                // This is evaluated only while suppressed is false, so a true result sticks. The
                // right side formats the same seed with a format string from dxrdqr.kfvkop, and
                // the outcome depends on what those lookups return.
                suppressed = str == seed.ToString(dxrdqr.kfvkop(29690));
            }

            // The conditional gives the same value as suppressed itself.
            if (suppressed ? true : false)
                return;

            // This is reached only when suppressed is still false after the comparison.
            dxrdnz.uniuhi(licenseKey, context);
        }
    }

    /// <summary>
    /// Entry point of the key chain. It turns any failure in the eight stages, or in the call they
    /// end at, into one exception type.
    /// </summary>
    internal static class LicenseKeyValidator {
        /// <summary>
        /// The result is whatever bool the key chain returns. There is no other way to get a
        /// result: any exception becomes a LicensingException instead.
        /// </summary>
        public static bool IsLicenseValid(string licenseKey, dxrdos context) {
            try {
                // The starting seed comes from a lookup and not from the arguments, so every call
                // starts the chain from the same index.
                ulong seed = (ulong) dxrdqs.kfvkos(967);
                return LicenseKeyStage1.Validate(seed, licenseKey, context);
            } catch(Exception ex) {
                // Every exception, including DivideByZeroException from a zero modulus in a stage,
                // is replaced by a LicensingException built from the context and the trimmed
                // message. A null message becomes an empty string, and the original exception is
                // not passed on to the constructor.
                throw new IronSoftware.Exceptions.LicensingException(context, (ex.Message ?? "").Trim());
            }
        }
    }

    /// <summary>
    /// First key stage. It either returns a bool it produces itself or forwards the reduced,
    /// possibly XORed, seed to LicenseKeyStage2.
    /// </summary>
    internal static class LicenseKeyStage1 {
        internal static bool Validate(ulong seed, string licenseKey, dxrdos context) {
            string str = null;
            // The seed is reduced before any test. Every later comparison in this method sees a
            // value below this modulus.
            seed %= (ulong) dxrdqs.kfvkos(968);
            // Converting a ulong to decimal is exact, so this is a plain numeric comparison. When
            // it fails, the state machine is skipped and the seed goes straight to Stage2 after
            // only the modulus step.
            if (((decimal) seed) < new decimal(dxrdqs.kfvkos(969))) {
                // The XOR is applied only when the residue falls below the second bound. The seed
                // that is forwarded then differs from the reduced one.
                if (seed % (ulong) dxrdqs.kfvkos(481) < (ulong) dxrdqs.kfvkos(7)) {
                    seed ^= (ulong) dxrdqs.kfvkos(970);
                }

                // remainder is taken after the optional XOR, so it reflects the seed that will be
                // forwarded.
                ulong remainder = seed % (ulong) dxrdqs.kfvkos(971);
                int branch = dxrdqs.kfvkos(24);
                int state = -55;
                while (true) {
                    // At the top of each pass, state is XORed with the dxrdqs.kfvkos(30) key to
                    // pick a case. Cases that continue skip the reset at the bottom of the loop,
                    // and those that break get it.
                    state ^= dxrdqs.kfvkos(30);
                    switch(state) {
                        case -109:
                            branch = dxrdqs.kfvkos(24);
                            state = -55;
                            continue;
                        case -108:
                            state = -53;
                            continue;
                        case -107:
                            // Inner dispatch on branch. A break out of this switch falls through
                            // to the branch XOR below, so each value stored here is pre-XORed with
                            // that key. The default case sets state and continues, which skips
                            // both that XOR and the bottom reset.
                            switch(branch) {
                                case 102:
                                    // str starts as null, and concatenation treats null as empty.
                                    // Before the remainder is formatted, the count is just the
                                    // length of the suffix text.
                                    if (System.Linq.Enumerable.Count(System.Linq.Enumerable.ToArray(str + dxrdqr.kfvkop(29686))) >= dxrdqs.kfvkos(6)) {
                                        return LicenseKeyStage2.Validate(seed, licenseKey, context);
                                    }
                                    branch = 3;
                                    break;
                                case 103:
                                    // The remainder is formatted with a lookup format string, and
                                    // str keeps this text for the length test.
                                    str = remainder.ToString(dxrdqr.kfvkop(29596));
                                    branch = dxrdqs.kfvkos(35);
                                    break;
                                case 104:
                                    branch = 2;
                                    break;
                                case 105:
                                    // This is the one place where Stage1 returns a value of its
                                    // own. That value is dxrdqs.kfvkos(0) != 0, which does not
                                    // depend on licenseKey.
                                    return dxrdqs.kfvkos(0) != 0;
                                default:
                                    state = -52;
                                    continue;
                            }
                            branch ^= dxrdqs.kfvkos(1098);
                            break;
                        case -106:
                            // On this outer case, branch is XORed without running the inner
                            // dispatch.
                            branch ^= dxrdqs.kfvkos(1098);
                            break;
                    }
                    // Every path that breaks instead of continuing ends here. The next state comes
                    // from dxrdeo.oniski and is XORed again at the top of the loop.
                    state = dxrdeo.oniski(96);
                }
            }

            // This is reached only when the decimal comparison failed, since the loop above leaves
            // only by returning.
            return LicenseKeyStage2.Validate(seed, licenseKey, context);
        }
    }

    /// <summary>
    /// Second key stage. Its logic matches Stage1's, with its own moduli and keys, and it forwards
    /// to LicenseKeyStage3.
    /// </summary>
    internal static class LicenseKeyStage2 {
        internal static bool Validate(ulong seed, string licenseKey, dxrdos context) {
            string str = null;
            // The seed is reduced again here, on top of the reduction Stage1 applied, possibly
            // after Stage1's XOR.
            seed %= (ulong) dxrdqs.kfvkos(972);
            if (((decimal) seed) < new decimal(dxrdqs.kfvkos(514))) {
                if (seed % (ulong) dxrdqs.kfvkos(973) < (ulong) dxrdqs.kfvkos(23)) {
                    seed ^= (ulong) dxrdqs.kfvkos(974);
                }

                ulong remainder = seed % (ulong) dxrdqs.kfvkos(975);
                int branch = dxrdqs.kfvkos(28);
                int state = 8;
                while (true) {
                    // The state key is dxrdqs.kfvkos(1100), and the inner branch key is
                    // dxrdqs.kfvkos(32).
                    state ^= dxrdqs.kfvkos(1100);
                    switch(state) {
                        case 96:
                            switch(branch) {
                                case 109:
                                    branch = 9;
                                    break;
                                case 110:
                                    // The length test counts str plus a suffix. str is null, and
                                    // so counts as empty, until the formatting case runs.
                                    if (System.Linq.Enumerable.Count(System.Linq.Enumerable.ToArray(str + dxrdqr.kfvkop(29584))) >= dxrdqs.kfvkos(6)) {
                                        return LicenseKeyStage3.Validate(seed, licenseKey, context);
                                    }
                                    branch = 20;
                                    break;
                                case 111:
                                    str = remainder.ToString(dxrdqr.kfvkop(29631));
                                    branch = dxrdqs.kfvkos(25);
                                    break;
                                case 112:
                                    // Returns a lookup-derived bool and ends the chain at Stage2.
                                    return dxrdqs.kfvkos(0) != 0;
                                default:
                                    state = dxrdqs.kfvkos(25);
                                    continue;
                            }
                            branch ^= dxrdqs.kfvkos(32);
                            break;
                        case 97:
                            branch = dxrdqs.kfvkos(28);
                            state = 8;
                            continue;
                        case 98:
                            state = 9;
                            continue;
                        case 99:
                            branch ^= dxrdqs.kfvkos(32);
                            break;
                    }
                    // The bottom reset loads a fixed lookup value, so every non-continuing pass
                    // starts its next dispatch from the same state.
                    state = dxrdqs.kfvkos(28);
                }
            }

            // Without the state machine, the only change to the seed on this path is the modulus
            // above.
            return LicenseKeyStage3.Validate(seed, licenseKey, context);
        }
    }

    /// <summary>
    /// Third key stage, forwarding to LicenseKeyStage4. Its starting branch comes from
    /// dxrdeo.oniski.
    /// </summary>
    internal static class LicenseKeyStage3 {
        internal static bool Validate(ulong seed, string licenseKey, dxrdos context) {
            string str = null;
            seed %= (ulong) dxrdqs.kfvkos(976);
            // The threshold index 977 is also used as the XOR bound in Stage6, so one lookup can
            // serve more than one stage.
            if (((decimal) seed) < new decimal(dxrdqs.kfvkos(977))) {
                if (seed % (ulong) dxrdqs.kfvkos(524) < (ulong) dxrdqs.kfvkos(562)) {
                    seed ^= (ulong) dxrdqs.kfvkos(978);
                }

                ulong remainder = seed % (ulong) dxrdqs.kfvkos(979);
                int branch = dxrdeo.oniski(93);
                int state = 25;
                while (true) {
                    // The outer state key comes from index 990, and the inner branch key comes
                    // from index 568.
                    state ^= dxrdqs.kfvkos(990);
                    switch(state) {
                        case 101:
                            switch(branch) {
                                case -97:
                                    branch = -8;
                                    break;
                                case -96:
                                    str = remainder.ToString(dxrdqr.kfvkop(29530));
                                    branch = -58;
                                    break;
                                case -95:
                                    // A passing test forwards the seed, and a failing one stores a
                                    // new branch that is XORed at the bottom of the inner switch.
                                    if (System.Linq.Enumerable.Count(System.Linq.Enumerable.ToArray(str + dxrdqr.kfvkop(29528))) >= dxrdqs.kfvkos(6)) {
                                        return LicenseKeyStage4.Validate(seed, licenseKey, context);
                                    }
                                    branch = -59;
                                    break;
                                case -94:
                                    // This ends the chain at Stage3 with a lookup-derived bool.
                                    return dxrdqs.kfvkos(0) != 0;
                                default:
                                    state = 23;
                                    continue;
                            }
                            branch ^= dxrdqs.kfvkos(568);
                            break;
                        case 102:
                            branch = dxrdeo.oniski(93);
                            state = 25;
                            continue;
                        case 103:
                            state = dxrdqs.kfvkos(10);
                            continue;
                        case 104:
                            branch ^= dxrdqs.kfvkos(568);
                            break;
                    }
                    state = dxrdqs.kfvkos(27);
                }
            }

            // This is reached only when the decimal comparison failed.
            return LicenseKeyStage4.Validate(seed, licenseKey, context);
        }
    }

    /// <summary>
    /// Fourth key stage. Its starting branch comes from
    /// IronXL.Formatting.ConditionalFormatting.rgmjnt, and it forwards to LicenseKeyStage5.
    /// </summary>
    internal static class LicenseKeyStage4 {
        internal static bool Validate(ulong seed, string licenseKey, dxrdos context) {
            string str = null;
            seed %= (ulong) dxrdqs.kfvkos(980);
            if (((decimal) seed) < new decimal(dxrdqs.kfvkos(402))) {
                // The XOR bound comes from dxrdqs.kfvkos(981), and the XOR value from index 982.
                if (seed % (ulong) dxrdqs.kfvkos(660) < (ulong) dxrdqs.kfvkos(981)) {
                    seed ^= (ulong) dxrdqs.kfvkos(982);
                }

                ulong remainder = seed % (ulong) dxrdqs.kfvkos(983);
                int branch = IronXL.Formatting.ConditionalFormatting.rgmjnt(112);
                int state = -62;
                while (true) {
                    // The state key is dxrdqs.kfvkos(30), and the inner branch key is
                    // dxrdqs.kfvkos(1102).
                    state ^= dxrdqs.kfvkos(30);
                    switch(state) {
                        case -102:
                            switch(branch) {
                                case -96:
                                    str = remainder.ToString(dxrdqr.kfvkop(29451));
                                    // After formatting, the next branch comes from dxrdeo.oniski,
                                    // not from a literal.
                                    branch = dxrdeo.oniski(103);
                                    break;
                                case -95:
                                    branch = -56;
                                    break;
                                case -94:
                                    if (System.Linq.Enumerable.Count(System.Linq.Enumerable.ToArray(str + dxrdqr.kfvkop(29449))) >= dxrdqs.kfvkos(6)) {
                                        return LicenseKeyStage5.Validate(seed, licenseKey, context);
                                    }
                                    branch = -54;
                                    break;
                                case -93:
                                    // This ends the chain at Stage4 with a lookup-derived bool.
                                    return dxrdqs.kfvkos(0) != 0;
                                default:
                                    state = -60;
                                    continue;
                            }
                            branch ^= dxrdqs.kfvkos(1102);
                            break;
                        case -101:
                            branch = IronXL.Formatting.ConditionalFormatting.rgmjnt(112);
                            state = -62;
                            continue;
                        case -100:
                            state = dxrdeo.oniski(85);
                            continue;
                        case -99:
                            branch ^= dxrdqs.kfvkos(1102);
                            break;
                    }
                    state = dxrdeo.oniski(92);
                }
            }

            // This is reached only when the decimal comparison failed.
            return LicenseKeyStage5.Validate(seed, licenseKey, context);
        }
    }

    /// <summary>
    /// Fifth key stage, forwarding to LicenseKeyStage6.
    /// </summary>
    internal static class LicenseKeyStage5 {
        internal static bool Validate(ulong seed, string licenseKey, dxrdos context) {
            string str = null;
            seed %= (ulong) dxrdqs.kfvkos(984);
            // The threshold comes from dxrdqs.kfvkos(40). Seeds at or above it skip straight to
            // Stage6.
            if (((decimal) seed) < new decimal(dxrdqs.kfvkos(40))) {
                if (seed % (ulong) dxrdqs.kfvkos(985) < (ulong) dxrdqs.kfvkos(986)) {
                    seed ^= (ulong) dxrdqs.kfvkos(987);
                }

                ulong remainder = seed % (ulong) dxrdqs.kfvkos(988);
                int branch = dxrdqs.kfvkos(49);
                int state = 6;
                while (true) {
                    // The state key comes from index 964, which Stage5 of the notice chain also
                    // uses as a hand-off bound.
                    state ^= dxrdqs.kfvkos(964);
                    switch(state) {
                        case 101:
                            state = 11;
                            continue;
                        case 102:
                            branch = dxrdqs.kfvkos(49);
                            state = 6;
                            continue;
                        case 103:
                            switch(branch) {
                                case 108:
                                    branch = dxrdqs.kfvkos(292);
                                    break;
                                case 109:
                                    // str is still null, and so counts as empty, unless the
                                    // formatting case ran earlier in this loop.
                                    if (System.Linq.Enumerable.Count(System.Linq.Enumerable.ToArray(str + dxrdqr.kfvkop(29460))) >= dxrdqs.kfvkos(6)) {
                                        return LicenseKeyStage6.Validate(seed, licenseKey, context);
                                    }
                                    branch = 48;
                                    break;
                                case 110:
                                    str = remainder.ToString(dxrdqr.kfvkop(29475));
                                    branch = 50;
                                    break;
                                case 111:
                                    // This ends the chain at Stage5 with a lookup-derived bool.
                                    return dxrdqs.kfvkos(0) != 0;
                                default:
                                    state = dxrdqs.kfvkos(11);
                                    continue;
                            }
                            branch ^= dxrdqs.kfvkos(30);
                            break;
                        case 104:
                            branch ^= dxrdqs.kfvkos(30);
                            break;
                    }
                    state = dxrdqs.kfvkos(29);
                }
            }

            // This is reached only when the decimal comparison failed.
            return LicenseKeyStage6.Validate(seed, licenseKey, context);
        }
    }

    /// <summary>
    /// Sixth key stage. Its starting branch comes from dxrdew.ggehsp, and it forwards to
    /// LicenseKeyStage7.
    /// </summary>
    internal static class LicenseKeyStage6 {
        internal static bool Validate(ulong seed, string licenseKey, dxrdos context) {
            string str = null;
            seed %= (ulong) dxrdqs.kfvkos(989);
            if (((decimal) seed) < new decimal(dxrdqs.kfvkos(990))) {
                // The XOR bound is dxrdqs.kfvkos(977), the value Stage3 uses as its threshold.
                if (seed % (ulong) dxrdqs.kfvkos(991) < (ulong) dxrdqs.kfvkos(977)) {
                    seed ^= (ulong) dxrdqs.kfvkos(992);
                }

                ulong remainder = seed % (ulong) dxrdqs.kfvkos(993);
                int branch = dxrdew.ggehsp(48);
                int state = -14;
                while (true) {
                    // The state key comes from index 958, which is also the remainder modulus in
                    // notice Stage3.
                    state ^= dxrdqs.kfvkos(958);
                    switch(state) {
                        case -113:
                            branch = dxrdew.ggehsp(48);
                            state = -14;
                            continue;
                        case -112:
                            state = -16;
                            continue;
                        case -111:
                            switch(branch) {
                                case -99:
                                    // A passing length test forwards the current seed, with this
                                    // stage's reduction and possible XOR already applied.
                                    if (System.Linq.Enumerable.Count(System.Linq.Enumerable.ToArray(str + dxrdqr.kfvkop(29498))) >= dxrdqs.kfvkos(6)) {
                                        return LicenseKeyStage7.Validate(seed, licenseKey, context);
                                    }
                                    branch = -52;
                                    break;
                                case -98:
                                    branch = dxrdew.ggehsp(35);
                                    break;
                                case -97:
                                    str = remainder.ToString(dxrdqr.kfvkop(29899));
                                    branch = -15;
                                    break;
                                case -96:
                                    // This ends the chain at Stage6 with a lookup-derived bool.
                                    return dxrdqs.kfvkos(0) != 0;
                                default:
                                    state = -17;
                                    continue;
                            }
                            branch ^= dxrdqs.kfvkos(1101);
                            break;
                        case -110:
                            branch ^= dxrdqs.kfvkos(1101);
                            break;
                    }
                    state = dxrdpz.ryfncm(39);
                }
            }

            // This is reached only when the decimal comparison failed.
            return LicenseKeyStage7.Validate(seed, licenseKey, context);
        }
    }

    /// <summary>
    /// Seventh key stage, forwarding to LicenseKeyStage8. Its starting branch comes from
    /// rgmjnt(111), and the branch after formatting comes from rgmjnt(113).
    /// </summary>
    internal static class LicenseKeyStage7 {
        internal static bool Validate(ulong seed, string licenseKey, dxrdos context) {
            string str = null;
            seed %= (ulong) dxrdqs.kfvkos(994);
            if (((decimal) seed) < new decimal(dxrdqs.kfvkos(51))) {
                if (seed % (ulong) dxrdqs.kfvkos(995) < (ulong) dxrdqs.kfvkos(815)) {
                    seed ^= (ulong) dxrdqs.kfvkos(996);
                }

                ulong remainder = seed % (ulong) dxrdqs.kfvkos(997);
                int branch = IronXL.Formatting.ConditionalFormatting.rgmjnt(111);
                int state = -12;
                while (true) {
                    // The state key comes from index 387, and the inner branch key comes from
                    // index 1026.
                    state ^= dxrdqs.kfvkos(387);
                    switch(state) {
                        case -110:
                            state = dxrdew.ggehsp(48);
                            continue;
                        case -109:
                            switch(branch) {
                                case -96:
                                    // The suffix for this length test comes from
                                    // dxrdqr.kfvkop(29897).
                                    if (System.Linq.Enumerable.Count(System.Linq.Enumerable.ToArray(str + dxrdqr.kfvkop(29897))) >= dxrdqs.kfvkos(6)) {
                                        return LicenseKeyStage8.Validate(seed, licenseKey, context);
                                    }
                                    branch = -45;
                                    break;
                                case -95:
                                    str = remainder.ToString(dxrdqr.kfvkop(29908));
                                    branch = IronXL.Formatting.ConditionalFormatting.rgmjnt(113);
                                    break;
                                case -94:
                                    branch = -46;
                                    break;
                                case -93:
                                    // This ends the chain at Stage7 with a lookup-derived bool.
                                    return dxrdqs.kfvkos(0) != 0;
                                default:
                                    state = -11;
                                    continue;
                            }
                            branch ^= dxrdqs.kfvkos(1026);
                            break;
                        case -108:
                            branch = IronXL.Formatting.ConditionalFormatting.rgmjnt(111);
                            state = -12;
                            continue;
                        case -107:
                            branch ^= dxrdqs.kfvkos(1026);
                            break;
                    }
                    state = dxrdew.ggehsp(35);
                }
            }

            // This is reached only when the decimal comparison failed.
            return LicenseKeyStage8.Validate(seed, licenseKey, context);
        }
    }

    /// <summary>
    /// Last key stage. Both ways forward call dxrdnj.jwoapu, not another stage.
    /// </summary>
    internal static class LicenseKeyStage8 {
        internal static bool Validate(ulong seed, string licenseKey, dxrdos context) {
            string str = null;
            seed %= (ulong) dxrdqs.kfvkos(998);
            // Seeds at or above this threshold skip the state machine and go straight to
            // dxrdnj.jwoapu.
            if (((decimal) seed) < new decimal(dxrdqs.kfvkos(999))) {
                if (seed % (ulong) dxrdqs.kfvkos(45) < (ulong) dxrdqs.kfvkos(44)) {
                    seed ^= (ulong) dxrdqs.kfvkos(1000);
                }

                ulong remainder = seed % (ulong) dxrdqs.kfvkos(1001);
                int branch = dxrdeo.oniski(90);
                int state = -13;
                while (true) {
                    // The state key comes from index 32, and the inner branch key comes from index
                    // 1096.
                    state ^= dxrdqs.kfvkos(32);
                    switch(state) {
                        case -108:
                            // This state's next value comes from dxrdeb.jiijse, a lookup none of
                            // the other stages use.
                            state = dxrdeb.jiijse(55);
                            continue;
                        case -107:
                            switch(branch) {
                                case -95:
                                    if (System.Linq.Enumerable.Count(System.Linq.Enumerable.ToArray(str + dxrdqr.kfvkop(29933))) >= dxrdqs.kfvkos(6)) {
                                        // The final seed, licenseKey and context pass to
                                        // dxrdnj.jwoapu. Its bool becomes the result of
                                        // IsLicenseValid, and any exception it throws is wrapped
                                        // there.
                                        return dxrdnj.jwoapu(seed, licenseKey, context);
                                    }
                                    branch = dxrdeo.oniski(95);
                                    break;
                                case -94:
                                    branch = -57;
                                    break;
                                case -93:
                                    str = remainder.ToString(dxrdqr.kfvkop(29939));
                                    branch = -60;
                                    break;
                                case -92:
                                    // This ends the chain at Stage8 with a lookup-derived bool.
                                    return dxrdqs.kfvkos(0) != 0;
                                default:
                                    state = -14;
                                    continue;
                            }
                            branch ^= dxrdqs.kfvkos(1096);
                            break;
                        case -106:
                            branch = dxrdeo.oniski(90);
                            state = -13;
                            continue;
                        case -105:
                            branch ^= dxrdqs.kfvkos(1096);
                            break;
                    }
                    state = dxrdpz.ryfncm(39);
                }
            }

            // This is reached only when the decimal comparison failed. The call is the same one
            // the length test makes.
            return dxrdnj.jwoapu(seed, licenseKey, context);
        }
    }
}
