/*
 * Two chains of static methods pass a ulong seed, a license key string and a thpdiz value from
 * class to class. The void chain runs abkkew, then hcaknf, then dordjy. A static flag in dordjy
 * can stop it before thpdhf.ytepso gets the key, and either hashing loop can end it earlier by
 * returning. The bool chain starts at phyeoe, which turns any exception into a LicensingException,
 * then runs optnuh through ejgdme. Each of those reduces the seed with a modulus, may run a
 * switch-driven loop over a formatted remainder, and either returns at once or passes its seed to
 * the next link, ending at thpdci.bdbdpc.
 */
using System;
using System.Linq;
using static thpdkw;
using static thpdkv;

namespace AlleNo.Extensions {
    /// <summary>
    /// First link of the void chain; holds only abkkew.
    /// </summary>
    internal static class thpdbs {
        /// <summary>
        /// Produces no value. Its effect is whether thpdbt.hcaknf runs, and with what seed. The key
        /// and exception type pass through unchanged.
        /// </summary>
        internal static void abkkew(ulong seed, string licenseKey, thpdiz exceptionType) {
            // hash feeds only the length test in the hashing loop. It starts at 0, so its text is
            // "0" until the hashing case has run.
            int hash = default(int);
            // The modulus keeps seed below nixbtq(463). If nixbtq returned zero here, the % would
            // throw DivideByZeroException, which this method does not catch.
            seed %= (ulong)nixbtq(463);
            // skipHashing and flip record what the deciding loop chose. Both start false, so an
            // exit through the residue test leaves the seed untouched and still runs the hashing
            // stage.
            bool skipHashing = false;
            bool flip = false;
            // state is XORed with nixbtq(855) at the top of every pass, so each value assigned
            // below is changed before the switch reads it. A literal such as 6 picks the next case
            // only after that XOR.
            int state = nixbtq(1);
            bool deciding = true;
            while(deciding) {
                state ^= nixbtq(855);
                switch(state) {
                    case 147:
                        // A reduced seed at or above the nixbtq(464) bound skips hashing and goes
                        // straight to thpdbt.hcaknf without the XOR.
                        if(seed >= (ulong)nixbtq(464)) {
                            skipHashing = true;
                            deciding = false;
                        } else {
                            state = 6;
                        }
                        break;
                    case 148:
                        // If the seed's residue reaches this bound, the loop ends with both flags
                        // false. Otherwise state moves toward the case that sets flip.
                        if(seed % (ulong)nixbtq(465) >= (ulong)nixbtq(6)) {
                            deciding = false;
                        } else {
                            state = nixbtq(7);
                        }
                        break;
                    case 149:
                        state = 7;
                        break;
                    case 150:
                        // flip makes the seed get XORed with nixbtq(466) before hashing, and that
                        // changed seed is the one hcaknf receives.
                        flip = true;
                        deciding = false;
                        break;
                    default:
                        // Any unmatched value resets state to its start value, which is XORed
                        // again on the next pass, so the sequence restarts rather than stalling.
                        state = nixbtq(1);
                        break;
                }
            }
            if(!skipHashing) {
                if(flip) {
                    seed ^= (ulong)nixbtq(466);
                }
                // remainder is the only input to the hash. It is taken after any XOR, so flip
                // changes it too.
                ulong remainder = seed % (ulong)nixbtq(386);
                // step follows its own XOR-before-dispatch cycle, keyed with nixbtq(1104) and
                // separate from state.
                int step = nixbtq(32);
                bool hashing = true;
                while(hashing) {
                    step ^= nixbtq(1104);
                    switch(step) {
                        case 143:
                            // Counting the array's elements gives the string's character count.
                            // For example, a hash of -7 gives "-7", which is two characters, plus
                            // the length of nixbtn(20485)'s string. Meeting the bound ends the
                            // loop and falls through to hcaknf.
                            if(Enumerable.Count(Enumerable.ToArray(string.Concat(hash.ToString(), nixbtn(20485)))) >= nixbtq(6)) {
                                hashing = false;
                            } else {
                                step = 5;
                            }
                            break;
                        case 144:
                            // remainder is formatted with the numeric format string that
                            // nixbtn(20492) returns, then hashed with string.GetHashCode. On .NET
                            // Core and later this is randomized per process, so the same remainder
                            // can give different hashes in different runs.
                            hash = remainder.ToString(nixbtn(20492)).GetHashCode();
                            step = 24;
                            break;
                        case 145:
                            step = nixbtq(4);
                            break;
                        case 146:
                            // Returning here ends the whole void chain: neither hcaknf nor
                            // anything it would call runs.
                            return;
                        default:
                            step = nixbtq(32);
                            break;
                    }
                }
            }
            // Reached when hashing was skipped or the length test ended the loop. The seed may
            // have been reduced and XORed by now.
            thpdbt.hcaknf(seed, licenseKey, exceptionType);
        }
    }

    /// <summary>
    /// Second link of the void chain. It follows abkkew's shape with its own moduli, bounds and
    /// keys, and forwards to dordjy.
    /// </summary>
    internal static class thpdbt {
        internal static void hcaknf(ulong seed, string licenseKey, thpdiz exceptionType) {
            int hash = default(int);
            // The seed arrives already reduced by abkkew and is reduced again here with
            // nixbtq(467).
            seed %= (ulong)nixbtq(467);
            bool skipHashing = false;
            bool flip = false;
            // state starts from nixbtq(34) and uses the same nixbtq(855) key as abkkew, but the
            // case labels here run from 150 to 153.
            int state = nixbtq(34);
            bool deciding = true;
            while(deciding) {
                state ^= nixbtq(855);
                switch(state) {
                    case 150:
                        state = 4;
                        break;
                    case 151:
                        // When this residue test passes, the loop ends with both flags false.
                        // Otherwise the literal 11 is XORed on the next pass to reach another
                        // case.
                        if(seed % (ulong)nixbtq(469) >= (ulong)nixbtq(37)) {
                            deciding = false;
                        } else {
                            state = 11;
                        }
                        break;
                    case 152:
                        // Seeds at or above nixbtq(468) skip hashing and go directly to dordjy
                        // with the reduced value.
                        if(seed >= (ulong)nixbtq(468)) {
                            skipHashing = true;
                            deciding = false;
                        } else {
                            state = 5;
                        }
                        break;
                    case 153:
                        flip = true;
                        deciding = false;
                        break;
                    default:
                        // An unknown state restarts from nixbtq(34).
                        state = nixbtq(34);
                        break;
                }
            }
            if(!skipHashing) {
                if(flip) {
                    // Runs only when flip was set. The XORed seed is then used both for remainder
                    // and for the dordjy call.
                    seed ^= (ulong)nixbtq(470);
                }
                // This modulus, nixbtq(471), differs from the one used at entry.
                ulong remainder = seed % (ulong)nixbtq(471);
                int step = nixbtq(48);
                bool hashing = true;
                while(hashing) {
                    // step is keyed with nixbtq(780) here, not abkkew's nixbtq(1104).
                    step ^= nixbtq(780);
                    switch(step) {
                        case 151:
                            step = 29;
                            break;
                        case 152:
                            // Formats remainder with nixbtn(20507)'s format string before hashing.
                            // If the length test runs first, hash is still 0.
                            hash = remainder.ToString(nixbtn(20507)).GetHashCode();
                            step = 19;
                            break;
                        case 153:
                            // Measures hash's text plus nixbtn(20505)'s string. For example, hash
                            // 123456 adds six characters before the suffix is counted.
                            if(Enumerable.Count(Enumerable.ToArray(string.Concat(hash.ToString(), nixbtn(20505)))) >= nixbtq(6)) {
                                hashing = false;
                            } else {
                                step = 16;
                            }
                            break;
                        case 154:
                            // Returns without calling dordjy, so the static latch there is neither
                            // read nor set.
                            return;
                        default:
                            step = nixbtq(48);
                            break;
                    }
                }
            }
            // The key and exception type are forwarded exactly as received.
            thpdbu.dordjy(seed, licenseKey, exceptionType);
        }
    }

    /// <summary>
    /// Last link of the void chain. It decides once per process whether every later call stops
    /// before thpdhf.ytepso.
    /// </summary>
    internal static class thpdbu {
        /// <summary>
        /// Static latch shared by all calls. Once true, nothing here resets it, so every later
        /// dordjy call returns at once.
        /// </summary>
        internal static bool qlcrhw;

        /// <summary>
        /// Receives the seed hcaknf passed on, after that method's modulus and possible XOR.
        /// </summary>
        internal static void dordjy(ulong seed, string licenseKey, thpdiz exceptionType) {
            // Millisecond ranges from 0 to 999, so one incoming seed can become up to a thousand
            // values. For example, seed 10 at millisecond 250 becomes 260.
            seed += (ulong)DateTime.Now.Millisecond;
            // Joins the decimal seed, the key and two nixbtn strings. A null key adds nothing,
            // because string concatenation treats null as empty.
            string checkSevPepID = seed.ToString() + nixbtn(20520) + licenseKey + nixbtn(20526);
            // The ternary keeps a true latch true. Otherwise the latch takes the result of
            // comparing the built string with the seed formatted by nixbtn(20535)'s format.
            qlcrhw = qlcrhw ? true : checkSevPepID == seed.ToString(nixbtn(20535));
            // Once the latch is true, the key is never passed on.
            if(qlcrhw) {
                return;
            }
            // Reached only while the latch is false.
            thpdhf.ytepso(licenseKey, exceptionType);
        }
    }

    /// <summary>
    /// Entry point of the bool chain.
    /// </summary>
    internal static class thpdbv {
        /// <summary>
        /// Returns whatever the chain returns. Any exception thrown inside the chain, including a
        /// DivideByZeroException from a modulus, becomes a LicensingException that carries
        /// exceptionType.
        /// </summary>
        public static bool phyeoe(string licenseKey, thpdiz exceptionType) {
            try {
                // The starting seed comes only from nixbtq(472), so it does not depend on the key.
                ulong seed = (ulong)nixbtq(472);
                return thpdbw.optnuh(seed, licenseKey, exceptionType);
            } catch(Exception ex) {
                // Passes the inner message trimmed of surrounding whitespace, or an empty string
                // when Message is null.
                throw new IronSoftware.Exceptions.LicensingException(exceptionType, ex.Message?.Trim() ?? "");
            }
        }
    }

    internal static class thpdbw {
        /// <summary>
        /// Reduces the seed. Below the nixbtq(474) bound it runs the check loop, which may return
        /// directly; otherwise, or after the loop exits, the seed goes to thpdbx.odoyfv.
        /// </summary>
        internal static bool optnuh(ulong seed, string licenseKey, thpdiz exceptionType) {
            // Every link below reduces the seed again with its own modulus, so the forwarded value
            // keeps shrinking or stays the same.
            seed %= (ulong)nixbtq(473);
            // The cast to decimal allows comparing the ulong seed with the bound without a mixed
            // signed/unsigned comparison. Every ulong fits exactly in decimal.
            if((decimal)seed < nixbtq(474)) {
                // A residue below nixbtq(17) XORs the seed, and that changed seed is the one
                // forwarded at the end.
                if(seed % (ulong)nixbtq(475) < (ulong)nixbtq(17)) {
                    seed ^= (ulong)nixbtq(476);
                }
                // remainder is taken after any XOR.
                ulong remainder = seed % (ulong)nixbtq(477);
                // text starts null. string.Concat treats null as empty, so a length test before
                // text is set measures only the nixbtn suffix.
                string text = null;
                // step starts from thpdig.yxywsi(80) and state from 31. state is XORed with
                // nixbtq(95) on each pass before the switch.
                int step = thpdig.yxywsi(80);
                int state = 31;
                bool checking = true;
                while(checking) {
                    state ^= nixbtq(95);
                    switch(state) {
                        case 142:
                            // Nested dispatch: step's value chooses the action. The default case
                            // hands control back to the outer switch through state, without
                            // changing step.
                            switch(step) {
                                case -148:
                                    step = -27;
                                    break;
                                case -147:
                                    // Meeting the bound clears checking, and continue re-tests the
                                    // while condition. The loop ends and control falls to odoyfv.
                                    if(Enumerable.Count(Enumerable.ToArray(string.Concat(text, nixbtn(20546)))) >= nixbtq(6)) {
                                        checking = false;
                                        continue;
                                    }
                                    step = -26;
                                    break;
                                case -146:
                                    // The only place text gets a value: remainder formatted with
                                    // nixbtn(20561)'s format string. The next step comes from
                                    // thpdia.bevgxv(123).
                                    text = remainder.ToString(nixbtn(20561));
                                    step = thpdia.bevgxv(123);
                                    break;
                                case -145:
                                    // Returns straight to phyeoe and skips every later link. The
                                    // value is whether nixbtq(0) is nonzero.
                                    return nixbtq(0) != 0;
                                default:
                                    // continue starts the next pass without the step XOR and state
                                    // reset that follow the inner switch.
                                    state = 30;
                                    continue;
                            }
                            // After a matched step case, step is XORed with nixbtq(447) and state
                            // is reset, so the top XOR can route back to the step switch.
                            step ^= nixbtq(447);
                            state = nixbtq(0);
                            break;
                        case 143:
                            state = 1;
                            break;
                        case 144:
                            // Restores the initial step and state, restarting the sequence.
                            step = thpdig.yxywsi(80);
                            state = 31;
                            break;
                        case 145:
                            step ^= nixbtq(447);
                            state = nixbtq(0);
                            break;
                        default:
                            // Unmatched states become nixbtq(0), and the XOR at the top then
                            // chooses the next case.
                            state = nixbtq(0);
                            break;
                    }
                }
            }
            // Reached when the seed was at or above the bound, or the length test ended the loop.
            return thpdbx.odoyfv(seed, licenseKey, exceptionType);
        }
    }

    /// <summary>
    /// Second link of the bool chain; holds only odoyfv.
    /// </summary>
    internal static class thpdbx {
        /// <summary>
        /// Uses moduli and bounds from nixbtq(478) to nixbtq(483), keys state with nixbtq(1098) and
        /// step with nixbtq(1100), and forwards to thpdby.vroogr.
        /// </summary>
        internal static bool odoyfv(ulong seed, string licenseKey, thpdiz exceptionType) {
            seed %= (ulong)nixbtq(478);
            if((decimal)seed < nixbtq(479)) {
                // The XOR with nixbtq(482) applies only when the residue falls below nixbtq(481).
                if(seed % (ulong)nixbtq(480) < (ulong)nixbtq(481)) {
                    seed ^= (ulong)nixbtq(482);
                }
                ulong remainder = seed % (ulong)nixbtq(483);
                string text = null;
                // step starts at nixbtq(43), and state at the literal 28, which the first XOR
                // turns into the first case that runs.
                int step = nixbtq(43);
                int state = 28;
                bool checking = true;
                while(checking) {
                    state ^= nixbtq(1098);
                    switch(state) {
                        case 141:
                            // This state only redirects. The next XOR chooses the real case.
                            state = nixbtq(1);
                            break;
                        case 142:
                            switch(step) {
                                case 135:
                                    // While text is still null, this counts only the length of
                                    // nixbtn(20572)'s string against the bound.
                                    if(Enumerable.Count(Enumerable.ToArray(string.Concat(text, nixbtn(20572)))) >= nixbtq(6)) {
                                        checking = false;
                                        continue;
                                    }
                                    step = 13;
                                    break;
                                case 136:
                                    // Sets text from remainder. step becomes 0, and 0 XOR k is k,
                                    // so after the rekey below step equals nixbtq(1100) exactly.
                                    text = remainder.ToString(nixbtn(20595));
                                    step = 0;
                                    break;
                                case 137:
                                    step = 14;
                                    break;
                                case 138:
                                    // Early return that skips thpdby and every later link.
                                    return nixbtq(0) != 0;
                                default:
                                    // continue skips the rekey of step.
                                    state = 3;
                                    continue;
                            }
                            step ^= nixbtq(1100);
                            state = nixbtq(5);
                            break;
                        case 143:
                            step = nixbtq(43);
                            state = 28;
                            break;
                        case 144:
                            step ^= nixbtq(1100);
                            state = nixbtq(5);
                            break;
                        default:
                            state = nixbtq(5);
                            break;
                    }
                }
            }
            // Passes the reduced and possibly XORed seed on.
            return thpdby.vroogr(seed, licenseKey, exceptionType);
        }
    }

    /// <summary>
    /// Third link of the bool chain.
    /// </summary>
    internal static class thpdby {
        /// <summary>
        /// Reduces with nixbtq(484), gates on nixbtq(485) and forwards to thpdbz.lwrncc. Its step
        /// comes from thpdkw.nixbtw(121).
        /// </summary>
        internal static bool vroogr(ulong seed, string licenseKey, thpdiz exceptionType) {
            seed %= (ulong)nixbtq(484);
            if((decimal)seed < nixbtq(485)) {
                // The residue here uses nixbtq(11) as its modulus. A value below nixbtq(486) XORs
                // the seed with nixbtq(487).
                if(seed % (ulong)nixbtq(11) < (ulong)nixbtq(486)) {
                    seed ^= (ulong)nixbtq(487);
                }
                ulong remainder = seed % (ulong)nixbtq(488);
                string text = null;
                int step = thpdkw.nixbtw(121);
                int state = 2;
                bool checking = true;
                while(checking) {
                    // The state key is nixbtq(996), and state starts at 2.
                    state ^= nixbtq(996);
                    switch(state) {
                        case 147:
                            switch(step) {
                                case -149:
                                    step = -2;
                                    break;
                                case -148:
                                    // Sets text from remainder with nixbtn(20607)'s format, so
                                    // later length tests count real digits.
                                    text = remainder.ToString(nixbtn(20607));
                                    step = -8;
                                    break;
                                case -147:
                                    if(Enumerable.Count(Enumerable.ToArray(string.Concat(text, nixbtn(20605)))) >= nixbtq(6)) {
                                        checking = false;
                                        continue;
                                    }
                                    // When the length test falls short, step comes from
                                    // WorkBook.sccrqp(76) and is then rekeyed with nixbtq(1102).
                                    step = IronXL.WorkBook.sccrqp(76);
                                    break;
                                case -146:
                                    // Returns early without calling lwrncc.
                                    return nixbtq(0) != 0;
                                default:
                                    // Sets state to 1 and continues, leaving step as it is.
                                    state = 1;
                                    continue;
                            }
                            step ^= nixbtq(1102);
                            // After each matched step, state becomes nixbtq(32), and the top XOR
                            // chooses the next case.
                            state = nixbtq(32);
                            break;
                        case 148:
                            state = 0;
                            break;
                        case 149:
                            // Restores the starting step and state.
                            step = thpdkw.nixbtw(121);
                            state = 2;
                            break;
                        case 150:
                            step ^= nixbtq(1102);
                            state = nixbtq(32);
                            break;
                        default:
                            state = nixbtq(32);
                            break;
                    }
                }
            }
            // Forwards the seed, key and exception type unchanged.
            return thpdbz.lwrncc(seed, licenseKey, exceptionType);
        }
    }

    /// <summary>
    /// Fourth link of the bool chain.
    /// </summary>
    internal static class thpdbz {
        /// <summary>
        /// Reduces with nixbtq(489), gates on nixbtq(490) and forwards to thpdca.yhejhx. Its state
        /// labels are negative.
        /// </summary>
        internal static bool lwrncc(ulong seed, string licenseKey, thpdiz exceptionType) {
            seed %= (ulong)nixbtq(489);
            if((decimal)seed < nixbtq(490)) {
                if(seed % (ulong)nixbtq(338) < (ulong)nixbtq(491)) {
                    seed ^= (ulong)nixbtq(492);
                }
                ulong remainder = seed % (ulong)nixbtq(493);
                string text = null;
                int step = nixbtq(6);
                // state starts at -8, and its case labels are negative. A case matches only if the
                // XOR with nixbtq(1102) yields one of those values; otherwise the default sets
                // state from thpdig.yxywsi(89).
                int state = -8;
                bool checking = true;
                while(checking) {
                    state ^= nixbtq(1102);
                    switch(state) {
                        case -150:
                            step = nixbtq(6);
                            state = -8;
                            break;
                        case -149:
                            switch(step) {
                                case 144:
                                    step = 2;
                                    break;
                                case 145:
                                    text = remainder.ToString(nixbtn(20633));
                                    // step becomes nixbtq(0). After the rekey below it equals
                                    // nixbtq(0) XOR nixbtq(855).
                                    step = nixbtq(0);
                                    break;
                                case 146:
                                    // While text is still null, only nixbtn(20639)'s length is
                                    // counted.
                                    if(Enumerable.Count(Enumerable.ToArray(string.Concat(text, nixbtn(20639)))) >= nixbtq(6)) {
                                        checking = false;
                                        continue;
                                    }
                                    step = 1;
                                    break;
                                case 147:
                                    // Early return that skips yhejhx and every later link.
                                    return nixbtq(0) != 0;
                                default:
                                    // Sets state to -1 and continues without changing step.
                                    state = -1;
                                    continue;
                            }
                            step ^= nixbtq(855);
                            // Outside the step branch, state is refreshed from thpdig.yxywsi(89).
                            state = thpdig.yxywsi(89);
                            break;
                        case -148:
                            state = -7;
                            break;
                        case -147:
                            step ^= nixbtq(855);
                            state = thpdig.yxywsi(89);
                            break;
                        default:
                            state = thpdig.yxywsi(89);
                            break;
                    }
                }
            }
            // Passes the seed on.
            return thpdca.yhejhx(seed, licenseKey, exceptionType);
        }
    }

    /// <summary>
    /// Fifth link of the bool chain.
    /// </summary>
    internal static class thpdca {
        /// <summary>
        /// Reduces with nixbtq(494), gates on nixbtq(50) and forwards to thpdcb.iyisqk.
        /// </summary>
        internal static bool yhejhx(ulong seed, string licenseKey, thpdiz exceptionType) {
            seed %= (ulong)nixbtq(494);
            if((decimal)seed < nixbtq(50)) {
                if(seed % (ulong)nixbtq(495) < (ulong)nixbtq(405)) {
                    seed ^= (ulong)nixbtq(496);
                }
                ulong remainder = seed % (ulong)nixbtq(497);
                string text = null;
                // step and state both start from fixed sources, thpdig.yxywsi(94) and -1. The
                // state key is nixbtq(855).
                int step = thpdig.yxywsi(94);
                int state = -1;
                bool checking = true;
                while(checking) {
                    // XOR with the same key flips the same bits each pass, so the outcome depends
                    // on the value assigned in the previous case.
                    state ^= nixbtq(855);
                    switch(state) {
                        case -150:
                            state = -8;
                            break;
                        case -149:
                            step = thpdig.yxywsi(94);
                            state = -1;
                            break;
                        case -148:
                            switch(step) {
                                case -135:
                                    // Formats remainder with nixbtn(20664)'s format. The assigned
                                    // -13 is rekeyed with nixbtq(447) before the next step
                                    // dispatch.
                                    text = remainder.ToString(nixbtn(20664));
                                    step = -13;
                                    break;
                                case -134:
                                    // Counts text plus nixbtn(20668)'s string against the bound.
                                    // Meeting it ends the loop.
                                    if(Enumerable.Count(Enumerable.ToArray(string.Concat(text, nixbtn(20668)))) >= nixbtq(6)) {
                                        checking = false;
                                        continue;
                                    }
                                    step = -11;
                                    break;
                                case -133:
                                    step = -14;
                                    break;
                                case -132:
                                    // Early return that skips iyisqk and every later link.
                                    return nixbtq(0) != 0;
                                default:
                                    // Sets state to -7 and continues without changing step.
                                    state = -7;
                                    continue;
                            }
                            // step's key here is nixbtq(447), the same one optnuh uses.
                            step ^= nixbtq(447);
                            state = thpdig.yxywsi(89);
                            break;
                        case -147:
                            step ^= nixbtq(447);
                            state = thpdig.yxywsi(89);
                            break;
                        default:
                            state = thpdig.yxywsi(89);
                            break;
                    }
                }
            }
            // Passes the seed on.
            return thpdcb.iyisqk(seed, licenseKey, exceptionType);
        }
    }

    /// <summary>
    /// Sixth link of the bool chain.
    /// </summary>
    internal static class thpdcb {
        /// <summary>
        /// Reduces with nixbtq(498), gates on nixbtq(499) and forwards to thpdcc.kvkxsd.
        /// </summary>
        internal static bool iyisqk(ulong seed, string licenseKey, thpdiz exceptionType) {
            seed %= (ulong)nixbtq(498);
            if((decimal)seed < nixbtq(499)) {
                if(seed % (ulong)nixbtq(500) < (ulong)nixbtq(501)) {
                    seed ^= (ulong)nixbtq(502);
                }
                ulong remainder = seed % (ulong)nixbtq(503);
                string text = null;
                // step starts at nixbtq(0) and state at -25. state is keyed with nixbtq(1098).
                int step = nixbtq(0);
                int state = -25;
                bool checking = true;
                while(checking) {
                    state ^= nixbtq(1098);
                    switch(state) {
                        case -152:
                            step = nixbtq(0);
                            state = -25;
                            break;
                        case -151:
                            state = -27;
                            break;
                        case -150:
                            switch(step) {
                                case 145:
                                    step = 2;
                                    break;
                                case 146:
                                    // Meeting the bound with nixbtn(20693)'s suffix ends the loop.
                                    // Otherwise step is set to 7 and rekeyed.
                                    if(Enumerable.Count(Enumerable.ToArray(string.Concat(text, nixbtn(20693)))) >= nixbtq(6)) {
                                        checking = false;
                                        continue;
                                    }
                                    step = 7;
                                    break;
                                case 147:
                                    // Sets text from remainder with nixbtn(20718)'s format.
                                    text = remainder.ToString(nixbtn(20718));
                                    // After the rekey below, step becomes nixbtq(1) XOR
                                    // nixbtq(1103).
                                    step = nixbtq(1);
                                    break;
                                case 148:
                                    // Early return that skips kvkxsd and every later link.
                                    return nixbtq(0) != 0;
                                default:
                                    state = -28;
                                    continue;
                            }
                            step ^= nixbtq(1103);
                            // state after each matched step comes from thpdia.bevgxv(118).
                            state = thpdia.bevgxv(118);
                            break;
                        case -149:
                            step ^= nixbtq(1103);
                            state = thpdia.bevgxv(118);
                            break;
                        default:
                            state = thpdia.bevgxv(118);
                            break;
                    }
                }
            }
            // Passes the seed on.
            return thpdcc.kvkxsd(seed, licenseKey, exceptionType);
        }
    }

    /// <summary>
    /// Seventh link of the bool chain.
    /// </summary>
    internal static class thpdcc {
        /// <summary>
        /// Reduces with nixbtq(504), gates on nixbtq(485) (the same bound vroogr uses) and forwards
        /// to thpdcd.hpncju.
        /// </summary>
        internal static bool kvkxsd(ulong seed, string licenseKey, thpdiz exceptionType) {
            seed %= (ulong)nixbtq(504);
            if((decimal)seed < nixbtq(485)) {
                if(seed % (ulong)nixbtq(505) < (ulong)nixbtq(506)) {
                    seed ^= (ulong)nixbtq(507);
                }
                ulong remainder = seed % (ulong)nixbtq(508);
                string text = null;
                // step starts from thpdkw.nixbtq(657) and state from -10.
                int step = thpdkw.nixbtq(657);
                int state = -10;
                bool checking = true;
                while(checking) {
                    // nixbtq(570) keys both state, here, and step, after each matched step case.
                    state ^= nixbtq(570);
                    switch(state) {
                        case -147:
                            switch(step) {
                                case 152:
                                    if(Enumerable.Count(Enumerable.ToArray(string.Concat(text, nixbtn(20727)))) >= nixbtq(6)) {
                                        checking = false;
                                        continue;
                                    }
                                    step = 29;
                                    break;
                                case 153:
                                    text = remainder.ToString(nixbtn(20746));
                                    step = 30;
                                    break;
                                case 154:
                                    // Loads step from nixbtq(1064) before the rekey.
                                    step = nixbtq(1064);
                                    break;
                                case 155:
                                    // Early return that skips hpncju and every later link.
                                    return nixbtq(0) != 0;
                                default:
                                    state = -24;
                                    continue;
                            }
                            step ^= nixbtq(570);
                            state = thpdia.bevgxv(119);
                            break;
                        case -146:
                            step = thpdkw.nixbtq(657);
                            state = -10;
                            break;
                        case -145:
                            // This state case redirects through thpdia.bevgxv(129), not the usual
                            // bevgxv(119).
                            state = thpdia.bevgxv(129);
                            break;
                        case -144:
                            step ^= nixbtq(570);
                            state = thpdia.bevgxv(119);
                            break;
                        default:
                            state = thpdia.bevgxv(119);
                            break;
                    }
                }
            }
            // Passes the seed on.
            return thpdcd.hpncju(seed, licenseKey, exceptionType);
        }
    }

    /// <summary>
    /// Eighth link of the bool chain.
    /// </summary>
    internal static class thpdcd {
        /// <summary>
        /// Reduces with nixbtq(509), gates on nixbtq(510) and forwards to thpdce.efvkve.
        /// </summary>
        internal static bool hpncju(ulong seed, string licenseKey, thpdiz exceptionType) {
            seed %= (ulong)nixbtq(509);
            if((decimal)seed < nixbtq(510)) {
                if(seed % (ulong)nixbtq(511) < (ulong)nixbtq(512)) {
                    seed ^= (ulong)nixbtq(513);
                }
                ulong remainder = seed % (ulong)nixbtq(514);
                string text = null;
                // step starts from thpdig.yxywsi(80), as in optnuh, and state from -8.
                int step = thpdig.yxywsi(80);
                int state = -8;
                bool checking = true;
                while(checking) {
                    // state is keyed with nixbtq(1097), and step with nixbtq(1101).
                    state ^= nixbtq(1097);
                    switch(state) {
                        case -144:
                            switch(step) {
                                case -140:
                                    step = -27;
                                    break;
                                case -139:
                                    // Counts text plus nixbtn(20753)'s string. A short result sets
                                    // step to -26 for another round.
                                    if(Enumerable.Count(Enumerable.ToArray(string.Concat(text, nixbtn(20753)))) >= nixbtq(6)) {
                                        checking = false;
                                        continue;
                                    }
                                    step = -26;
                                    break;
                                case -138:
                                    // Sets text from remainder with nixbtn(20772)'s format.
                                    text = remainder.ToString(nixbtn(20772));
                                    step = -28;
                                    break;
                                case -137:
                                    // Early return that skips efvkve and every later link.
                                    return nixbtq(0) != 0;
                                default:
                                    state = -6;
                                    continue;
                            }
                            step ^= nixbtq(1101);
                            // state after each matched step comes from WorkBook.sccrqp(76).
                            state = IronXL.WorkBook.sccrqp(76);
                            break;
                        case -143:
                            step = thpdig.yxywsi(80);
                            state = -8;
                            break;
                        case -142:
                            state = -7;
                            break;
                        case -141:
                            step ^= nixbtq(1101);
                            state = IronXL.WorkBook.sccrqp(76);
                            break;
                        default:
                            state = IronXL.WorkBook.sccrqp(76);
                            break;
                    }
                }
            }
            // Passes the seed on.
            return thpdce.efvkve(seed, licenseKey, exceptionType);
        }
    }

    /// <summary>
    /// Ninth link of the bool chain.
    /// </summary>
    internal static class thpdce {
        /// <summary>
        /// Reduces with nixbtq(515), gates on nixbtq(516) and forwards to thpdcf.rlbaar.
        /// </summary>
        internal static bool efvkve(ulong seed, string licenseKey, thpdiz exceptionType) {
            seed %= (ulong)nixbtq(515);
            if((decimal)seed < nixbtq(516)) {
                if(seed % (ulong)nixbtq(517) < (ulong)nixbtq(518)) {
                    seed ^= (ulong)nixbtq(519);
                }
                ulong remainder = seed % (ulong)nixbtq(520);
                string text = null;
                // step starts from thpdkw.nixbtq(59) and state from -23.
                int step = thpdkw.nixbtq(59);
                int state = -23;
                bool checking = true;
                while(checking) {
                    // state is keyed with nixbtq(481), a value this chain also uses as a bound in
                    // odoyfv.
                    state ^= nixbtq(481);
                    switch(state) {
                        case -138:
                            switch(step) {
                                case 149:
                                    // Sets text from remainder with nixbtn(20784)'s format. The
                                    // assigned 24 is rekeyed with nixbtq(90).
                                    text = remainder.ToString(nixbtn(20784));
                                    step = 24;
                                    break;
                                case 150:
                                    step = 25;
                                    break;
                                case 151:
                                    // Meeting the bound with nixbtn(20790)'s suffix ends the loop.
                                    if(Enumerable.Count(Enumerable.ToArray(string.Concat(text, nixbtn(20790)))) >= nixbtq(6)) {
                                        checking = false;
                                        continue;
                                    }
                                    step = 23;
                                    break;
                                case 152:
                                    // Early return that skips rlbaar and every later link.
                                    return nixbtq(0) != 0;
                                default:
                                    state = -24;
                                    continue;
                            }
                            step ^= nixbtq(90);
                            state = thpdia.bevgxv(118);
                            break;
                        case -137:
                            // This state case redirects through thpdig.yxywsi(80).
                            state = thpdig.yxywsi(80);
                            break;
                        case -136:
                            step = thpdkw.nixbtq(59);
                            state = -23;
                            break;
                        case -135:
                            step ^= nixbtq(90);
                            state = thpdia.bevgxv(118);
                            break;
                        default:
                            state = thpdia.bevgxv(118);
                            break;
                    }
                }
            }
            // Passes the seed on.
            return thpdcf.rlbaar(seed, licenseKey, exceptionType);
        }
    }

    /// <summary>
    /// Tenth link of the bool chain.
    /// </summary>
    internal static class thpdcf {
        /// <summary>
        /// Reduces with nixbtq(521) and forwards to thpdcg.bgcuyc.
        /// </summary>
        internal static bool rlbaar(ulong seed, string licenseKey, thpdiz exceptionType) {
            seed %= (ulong)nixbtq(521);
            // The gate reuses nixbtq(499), the same bound iyisqk uses.
            if((decimal)seed < nixbtq(499)) {
                // A residue below nixbtq(32) XORs the seed with nixbtq(523).
                if(seed % (ulong)nixbtq(522) < (ulong)nixbtq(32)) {
                    seed ^= (ulong)nixbtq(523);
                }
                ulong remainder = seed % (ulong)nixbtq(524);
                string text = null;
                // step starts at nixbtq(6) and state at -1. state is keyed with nixbtq(996).
                int step = nixbtq(6);
                int state = -1;
                bool checking = true;
                while(checking) {
                    state ^= nixbtq(996);
                    switch(state) {
                        case -152:
                            state = -4;
                            break;
                        case -151:
                            step = nixbtq(6);
                            state = -1;
                            break;
                        case -150:
                            switch(step) {
                                case 142:
                                    if(Enumerable.Count(Enumerable.ToArray(string.Concat(text, nixbtn(20813)))) >= nixbtq(6)) {
                                        checking = false;
                                        continue;
                                    }
                                    step = 2;
                                    break;
                                case 143:
                                    step = 28;
                                    break;
                                case 144:
                                    // Sets text from remainder with nixbtn(20838)'s format, then
                                    // loads step from nixbtq(480).
                                    text = remainder.ToString(nixbtn(20838));
                                    step = nixbtq(480);
                                    break;
                                case 145:
                                    // Early return that skips bgcuyc and every later link.
                                    return nixbtq(0) != 0;
                                default:
                                    state = -3;
                                    continue;
                            }
                            step ^= nixbtq(1103);
                            state = thpdig.yxywsi(89);
                            break;
                        case -149:
                            step ^= nixbtq(1103);
                            state = thpdig.yxywsi(89);
                            break;
                        default:
                            state = thpdig.yxywsi(89);
                            break;
                    }
                }
            }
            // Passes the seed on.
            return thpdcg.bgcuyc(seed, licenseKey, exceptionType);
        }
    }

    /// <summary>
    /// Eleventh link of the bool chain.
    /// </summary>
    internal static class thpdcg {
        /// <summary>
        /// Reduces with nixbtq(525), gates on nixbtq(33) and forwards to thpdch.ejgdme.
        /// </summary>
        internal static bool bgcuyc(ulong seed, string licenseKey, thpdiz exceptionType) {
            seed %= (ulong)nixbtq(525);
            if((decimal)seed < nixbtq(33)) {
                if(seed % (ulong)nixbtq(526) < (ulong)nixbtq(527)) {
                    seed ^= (ulong)nixbtq(528);
                }
                ulong remainder = seed % (ulong)nixbtq(529);
                string text = null;
                int step = thpdig.yxywsi(80);
                // state starts from thpdko.xyhelc(104), and the reset case restores that same
                // value.
                int state = thpdko.xyhelc(104);
                bool checking = true;
                while(checking) {
                    // state is keyed with nixbtq(780), and step with nixbtq(656).
                    state ^= nixbtq(780);
                    switch(state) {
                        case -142:
                            state = -8;
                            break;
                        case -141:
                            step = thpdig.yxywsi(80);
                            state = thpdko.xyhelc(104);
                            break;
                        case -140:
                            switch(step) {
                                case -143:
                                    // Sets text from remainder with nixbtn(20852)'s format.
                                    text = remainder.ToString(nixbtn(20852));
                                    step = -28;
                                    break;
                                case -142:
                                    // Meeting the bound with nixbtn(20858)'s suffix ends the loop.
                                    if(Enumerable.Count(Enumerable.ToArray(string.Concat(text, nixbtn(20858)))) >= nixbtq(6)) {
                                        checking = false;
                                        continue;
                                    }
                                    step = -30;
                                    break;
                                case -141:
                                    // Loads step from thpdkw.nixbtw(114) before the rekey.
                                    step = thpdkw.nixbtw(114);
                                    break;
                                case -140:
                                    // Early return that skips ejgdme and every later link.
                                    return nixbtq(0) != 0;
                                default:
                                    state = -7;
                                    continue;
                            }
                            step ^= nixbtq(656);
                            state = thpdig.yxywsi(89);
                            break;
                        case -139:
                            step ^= nixbtq(656);
                            state = thpdig.yxywsi(89);
                            break;
                        default:
                            state = thpdig.yxywsi(89);
                            break;
                    }
                }
            }
            // Passes the seed on.
            return thpdch.ejgdme(seed, licenseKey, exceptionType);
        }
    }

    /// <summary>
    /// Twelfth link of the bool chain.
    /// </summary>
    internal static class thpdch {
        /// <summary>
        /// Reduces with nixbtq(530), gates on nixbtq(35) and forwards to thpdci.bdbdpc.
        /// </summary>
        internal static bool ejgdme(ulong seed, string licenseKey, thpdiz exceptionType) {
            seed %= (ulong)nixbtq(530);
            if((decimal)seed < nixbtq(35)) {
                if(seed % (ulong)nixbtq(531) < (ulong)nixbtq(50)) {
                    seed ^= (ulong)nixbtq(532);
                }
                ulong remainder = seed % (ulong)nixbtq(533);
                string text = null;
                // step starts from thpdig.yxywsi(92) and state from 29. state is keyed with
                // nixbtq(855).
                int step = thpdig.yxywsi(92);
                int state = 29;
                bool checking = true;
                while(checking) {
                    state ^= nixbtq(855);
                    switch(state) {
                        case 140:
                            switch(step) {
                                case -145:
                                    // This step case takes its next value from thpdig.yxywsi(89)
                                    // before the rekey with nixbtq(1101).
                                    step = thpdig.yxywsi(89);
                                    break;
                                case -144:
                                    if(Enumerable.Count(Enumerable.ToArray(string.Concat(text, nixbtn(20886)))) >= nixbtq(6)) {
                                        checking = false;
                                        continue;
                                    }
                                    step = -29;
                                    break;
                                case -143:
                                    // Sets text from remainder with nixbtn(20900)'s format.
                                    text = remainder.ToString(nixbtn(20900));
                                    step = -31;
                                    break;
                                case -142:
                                    // Early return that skips bdbdpc.
                                    return nixbtq(0) != 0;
                                default:
                                    state = 28;
                                    continue;
                            }
                            step ^= nixbtq(1101);
                            state = thpdkw.nixbtq(486);
                            break;
                        case 141:
                            // This state case redirects through thpdkw.nixbtq(657).
                            state = thpdkw.nixbtq(657);
                            break;
                        case 142:
                            step = thpdig.yxywsi(92);
                            state = 29;
                            break;
                        case 143:
                            step ^= nixbtq(1101);
                            state = thpdkw.nixbtq(486);
                            break;
                        default:
                            state = thpdkw.nixbtq(486);
                            break;
                    }
                }
            }
            // Last link here. thpdci.bdbdpc's result becomes phyeoe's result unless an earlier
            // link returned first.
            return thpdci.bdbdpc(seed, licenseKey, exceptionType);
        }
    }
}
