/*
 * Two chains of static links, each class holding one method that passes a numeric seed, a key
 * string and a nknutt context on to the next. Every link cuts the seed down with a modulo and then
 * runs a switch loop whose cases are picked by XORing a state value with looked-up integers. After
 * that loop the link either forwards the seed at once, transforms and tests it locally, or returns
 * early and ends the chain. The first chain starts at pkpkgb, returns a bool with an out message,
 * and closes in bonspw, which checks a sticky static flag before handing key and context to
 * nknurt.okgyji. The second chain starts at the public pcerit with a looked-up seed, returns
 * nothing, and closes by calling nknuky.dudcgg, with key and context passed unchanged through
 * every link.
 */
using AlleNo.Extensions;
using System;
using System.Linq;

namespace AlleNo.Extensions {
    internal static class nknukj {
        /// <summary>
        /// Head of the boolean chain. Its result and message come either from its own return case
        /// or, through the tail call, from the first later link that stops, down to nknurt.okgyji
        /// if none stops earlier.
        /// </summary>
        internal static bool pkpkgb (ulong seed, string key, nknutt context, out string message) {
            // hash starts at zero, so if the length test runs before the hashing step it measures
            // the text "0" plus the looked-up suffix.
            int hash = default;
            // As an out parameter, message must be assigned before any return; it stays null
            // unless the formatting step runs.
            message = null;
            // Reduces the seed below a looked-up divisor, e.g. 1000 modulo 7 gives 6. A zero
            // divisor would throw DivideByZeroException. A negative int cast to ulong becomes a
            // value near 2^64, and any smaller seed then passes through unchanged.
            seed %= (ulong) nknuvs.gpkltw(241);
            // routed ends the dispatch loop. forward sends the seed straight to the next link and
            // skips the local steps. scramble asks for an XOR of the seed before its remainder is
            // taken. No case below sets forward and scramble together.
            bool routed = false, scramble = false, forward = false;
            // The starting state is looked up, and the default case returns to this same value, so
            // an unmatched state restarts the walk from here.
            int state = nknuvs.gpkltw(40);
            while (!routed) {
                // The XOR is applied before matching, so the case labels are compared with the
                // XORed value. The literals the cases store are therefore inputs to the next XOR,
                // not labels.
                state ^= nknuvs.gpkltw(35);
                switch (state) {
                    case 119:
                        // Leaves routing with neither flag when the seed's remainder by one
                        // looked-up value reaches another. The seed then reaches the remainder
                        // step without being XORed; otherwise the walk continues.
                        if (seed % (ulong) nknuvs.gpkltw(243) >= (ulong) nknuvs.gpkltw(20)) { routed = true; break; }
                        state = 14;
                        break;
                    // A pure transition: only the state changes.
                    case 120:
                        state = 12;
                        break;
                    case 121:
                        // A seed at or above this threshold skips all local work and goes to the
                        // next link exactly as reduced above.
                        if (seed >= (ulong) nknuvs.gpkltw(242)) { routed = forward = true; break; }
                        state = nknuvs.gpkltw(6);
                        break;
                    case 122:
                        // Ends routing with the seed marked for the XOR below.
                        routed = scramble = true;
                        break;
                    default:
                        state = nknuvs.gpkltw(40);
                        break;
                }
            }
            if (!forward) {
                if (scramble) {
                    // XOR with a fixed looked-up value is reversible: applying the same value
                    // again would restore the seed.
                    seed ^= (ulong) nknuvs.gpkltw(244);
                }
                // The remainder feeds only the hash step. The seed itself keeps its value for the
                // next link.
                ulong remainder = seed % (ulong) nknuvs.gpkltw(245);
                bool passed = false;
                int step = nknuvs.gpkltw(20);
                // This loop ends when the length test sets passed, after which the chain
                // continues. The other exit is the return case, which ends the whole chain.
                while (!passed) {
                    step ^= nknuvs.gpkltw(1093);
                    switch (step) {
                        case 121:
                            // Formats the seed into a looked-up template. On the continuing path
                            // the next link resets message to null, so this text survives only if
                            // the return case runs afterwards.
                            message = string.Format (nknuvr.gpkltt(8001), seed);
                            step = 13;
                            break;
                        case 122:
                            message.Substring(nknuvs.gpkltw(0), message.Length - nknuvs.gpkltw(1));
                            step = 9;
                            break;
                        case 123:
                            // Hashes the remainder's formatted text. On .NET Core and later,
                            // string hash codes are randomized per process, so this value and its
                            // digit count can differ between runs.
                            hash = remainder.ToString (nknuvr.gpkltt(7345)).GetHashCode ();
                            step = 11;
                            break;
                        case 124:
                            // Counting the array's characters gives the string's length, and a
                            // negative hash adds one for its minus sign. For example, -12345 gives
                            // six characters before the suffix's own. Reaching the looked-up
                            // minimum ends the loop.
                            if (Enumerable.Count(Enumerable.ToArray(hash.ToString () + nknuvr.gpkltt(7332))) >= nknuvs.gpkltw(6)) { passed = true; break; }
                            step = nknuvs.gpkltw(16);
                            break;
                        case 125:
                            step = 10;
                            break;
                        case 126:
                            // Ends the chain here without calling any later link. It returns true
                            // exactly when the looked-up value is nonzero.
                            return nknuvs.gpkltw(0) != 0;
                        default:
                            // Unmatched steps restart from the initial step value, just as the
                            // routing default restarts routing.
                            step = nknuvs.gpkltw(20);
                            break;
                    }
                }
            }
            // Passes on the reduced and possibly XORed seed. The callee sets message to null on
            // entry, so its result replaces anything set here.
            return nknukk.hnowru (seed, key, context, out message);
        }
    }
    
    internal static class nknukk {
        /// <summary>
        /// Second link, repeating the head's pattern with its own divisors and thresholds. Its
        /// routing labels are negative, so the XORed state must have its sign bit set for any of
        /// them to match.
        /// </summary>
        internal static bool hnowru (ulong seed, string key, nknutt context, out string message) {
            int hash = default;
            message = null;
            seed %= (ulong) nknuvs.gpkltw(246);
            bool routed = false, scramble = false, forward = false;
            // The starting state comes from nknusm.axaslw instead of the shared table, and the
            // default case reuses the same call.
            int state = nknusm.axaslw(87);
            while (!routed) {
                state ^= nknuvs.gpkltw(1011);
                switch (state) {
                    case -120:
                        state = -13;
                        break;
                    case -119:
                        // Forwarding happens when the reduced seed meets this threshold. The seed
                        // then bypasses the XOR and remainder steps.
                        if (seed >= (ulong) nknuvs.gpkltw(247)) { routed = forward = true; break; }
                        // A non-forwarding pass takes its next state from nknuux.vxoyrw.
                        state = nknuux.vxoyrw(89);
                        break;
                    case -118:
                        // Exits with neither flag when this remainder test passes, so the seed
                        // keeps its reduced value un-XORed.
                        if (seed % (ulong) nknuvs.gpkltw(63) >= (ulong) nknuvs.gpkltw(7)) { routed = true; break; }
                        state = -16;
                        break;
                    case -117:
                        routed = scramble = true;
                        break;
                    default:
                        state = nknusm.axaslw(87);
                        break;
                }
            }
            if (!forward) {
                if (scramble) {
                    // Only a scrambled route XORs the seed, and the changed seed is what the third
                    // link receives.
                    seed ^= (ulong) nknuvs.gpkltw(248);
                }
                // The remainder by a looked-up divisor is what gets hashed, not the seed.
                ulong remainder = seed % (ulong) nknuvs.gpkltw(249);
                bool passed = false;
                int step = nknuvs.gpkltw(4);
                // Each step case stores a literal or looked-up value that the next XOR turns into
                // the following label. The loop runs until the length check passes or the return
                // case fires.
                while (!passed) {
                    step ^= nknuvs.gpkltw(702);
                    switch (step) {
                        case 123:
                            message.Substring(nknuvs.gpkltw(0), message.Length - nknuvs.gpkltw(1));
                            step = 248;
                            break;
                        case 124:
                            // Formats the seed, after any XOR, into this link's own looked-up
                            // template.
                            message = string.Format (nknuvr.gpkltt(7319), seed);
                            step = nknuvs.gpkltw(6);
                            break;
                        case 125:
                            // Passes when the hash's decimal text plus a suffix reaches the
                            // looked-up length. Until the hashing case runs, hash is still zero.
                            if (Enumerable.Count(Enumerable.ToArray(hash.ToString () + nknuvr.gpkltt(7300))) >= nknuvs.gpkltw(6)) { passed = true; break; }
                            step = 4;
                            break;
                        case 126:
                            hash = remainder.ToString (nknuvr.gpkltt(7414)).GetHashCode ();
                            step = 5;
                            break;
                        case 127:
                            step = 7;
                            break;
                        case 128:
                            // Stops the chain here, with the result being the looked-up value
                            // tested against zero.
                            return nknuvs.gpkltw(0) != 0;
                        default:
                            step = nknuvs.gpkltw(4);
                            break;
                    }
                }
            }
            // Continues with the third link, which again clears message first.
            return nknukl.focdit (seed, key, context, out message);
        }
    }
    
    internal static class nknukl {
        /// <summary>
        /// Third link with the same shape. Its routing labels are negative while its step labels
        /// are positive.
        /// </summary>
        internal static bool focdit (ulong seed, string key, nknutt context, out string message) {
            int hash = default;
            message = null;
            // A seed already below this link's divisor passes unchanged, e.g. 5 modulo 9 stays 5.
            seed %= (ulong) nknuvs.gpkltw(250);
            bool routed = false, scramble = false, forward = false;
            // The start and reset value for routing come from Resources.nntrle, so routing depends
            // on that helper as well as the shared table.
            int state = TorteNo.Properties.Resources.nntrle(91);
            while (!routed) {
                state ^= nknuvs.gpkltw(582);
                switch (state) {
                    case -124:
                        // This transition takes its next state from nknusm.axaslw.
                        state = nknusm.axaslw(90);
                        break;
                    case -123:
                        // Exits with neither flag on this remainder comparison, leaving the seed
                        // for the remainder step without XOR.
                        if (seed % (ulong) nknuvs.gpkltw(252) >= (ulong) nknuvs.gpkltw(20)) { routed = true; break; }
                        state = -11;
                        break;
                    case -122:
                        // Forwards at or above this threshold, with no XOR and no hashing.
                        if (seed >= (ulong) nknuvs.gpkltw(251)) { routed = forward = true; break; }
                        state = -9;
                        break;
                    case -121:
                        routed = scramble = true;
                        break;
                    default:
                        state = TorteNo.Properties.Resources.nntrle(91);
                        break;
                }
            }
            if (!forward) {
                if (scramble) {
                    // The XOR value differs per link, so a scrambled seed changes differently in
                    // each.
                    seed ^= (ulong) nknuvs.gpkltw(253);
                }
                // The remainder here uses yet another divisor; it affects only the hash, never
                // what is forwarded.
                ulong remainder = seed % (ulong) nknuvs.gpkltw(254);
                bool passed = false;
                int step = nknuvs.gpkltw(1);
                while (!passed) {
                    step ^= nknuvs.gpkltw(963);
                    switch (step) {
                        case 119:
                            // Formats the current seed into a template; the fourth link discards
                            // it on the continuing path.
                            message = string.Format (nknuvr.gpkltt(7953), seed);
                            step = 2;
                            break;
                        case 120:
                            message.Substring(nknuvs.gpkltw(0), message.Length - nknuvs.gpkltw(1));
                            step = nknuvs.gpkltw(4);
                            break;
                        case 121:
                            // Length test over the hash digits plus a suffix. Meeting the
                            // looked-up minimum lets the chain continue.
                            if (Enumerable.Count(Enumerable.ToArray(hash.ToString () + nknuvr.gpkltt(7940))) >= nknuvs.gpkltw(6)) { passed = true; break; }
                            step = 13;
                            break;
                        case 122:
                            step = 0;
                            break;
                        case 123:
                            // Hashes the remainder formatted with a looked-up format string. The
                            // result depends on the runtime's string hashing.
                            hash = remainder.ToString (nknuvr.gpkltt(7951)).GetHashCode ();
                            step = 3;
                            break;
                        case 124:
                            // Early stop: returns true exactly when the looked-up value is
                            // nonzero, without reaching any later link.
                            return nknuvs.gpkltw(0) != 0;
                        default:
                            step = nknuvs.gpkltw(1);
                            break;
                    }
                }
            }
            // Hands the seed, key and context to the fourth link.
            return nknukm.lgadhg (seed, key, context, out message);
        }
    }
    
    internal static class nknukm {
        /// <summary>
        /// Fourth link. Unlike the others, it takes its remainder divisor from a low table index.
        /// </summary>
        internal static bool lgadhg (ulong seed, string key, nknutt context, out string message) {
            int hash = default;
            message = null;
            // Cuts the incoming seed down by this link's divisor.
            seed %= (ulong) nknuvs.gpkltw(255);
            bool routed = false, scramble = false, forward = false;
            // Routing starts from a table value and resets to it when no case matches.
            int state = nknuvs.gpkltw(5);
            while (!routed) {
                state ^= nknuvs.gpkltw(702);
                switch (state) {
                    case 120:
                        state = 0;
                        break;
                    case 121:
                        // Ends routing without flags when the seed's remainder reaches the
                        // looked-up bound.
                        if (seed % (ulong) nknuvs.gpkltw(257) >= (ulong) nknuvs.gpkltw(12)) { routed = true; break; }
                        state = nknuvs.gpkltw(6);
                        break;
                    case 122:
                        // Forwards the seed unchanged past the local steps once it reaches the
                        // threshold.
                        if (seed >= (ulong) nknuvs.gpkltw(256)) { routed = forward = true; break; }
                        state = 1;
                        break;
                    case 123:
                        routed = scramble = true;
                        break;
                    default:
                        state = nknuvs.gpkltw(5);
                        break;
                }
            }
            if (!forward) {
                if (scramble) {
                    // Scrambles with this link's own XOR value before the remainder is taken.
                    seed ^= (ulong) nknuvs.gpkltw(258);
                }
                // The remainder divisor comes from a low table index. If that value were one,
                // every remainder would be zero.
                ulong remainder = seed % (ulong) nknuvs.gpkltw(8);
                bool passed = false;
                // The step loop starts from a table value, and its default resets to that same
                // value.
                int step = nknuvs.gpkltw(46);
                while (!passed) {
                    step ^= nknuvs.gpkltw(582);
                    switch (step) {
                        case 122:
                            step = 8;
                            break;
                        case 123:
                            // The remainder formatted with a looked-up format string is hashed.
                            // The hash feeds the length test that decides whether the chain
                            // continues.
                            hash = remainder.ToString (nknuvr.gpkltt(8052)).GetHashCode ();
                            step = 12;
                            break;
                        case 124:
                            message.Substring(nknuvs.gpkltw(0), message.Length - nknuvs.gpkltw(1));
                            step = 13;
                            break;
                        case 125:
                            // Formats the seed into this link's message template.
                            message = string.Format (nknuvr.gpkltt(8041), seed);
                            step = 14;
                            break;
                        case 126:
                            // Length check: hash digits, a possible minus sign and a suffix must
                            // reach the looked-up count.
                            if (Enumerable.Count(Enumerable.ToArray(hash.ToString () + nknuvr.gpkltt(8030))) >= nknuvs.gpkltw(6)) { passed = true; break; }
                            step = 15;
                            break;
                        case 127:
                            // Returns from the whole chain when this step is reached, using the
                            // looked-up value's truth.
                            return nknuvs.gpkltw(0) != 0;
                        default:
                            step = nknuvs.gpkltw(46);
                            break;
                    }
                }
            }
            // Continues with the fifth link.
            return nknukn.pqktvf (seed, key, context, out message);
        }
    }
    
    internal static class nknukn {
        /// <summary>
        /// Fifth link. Its routing start comes from Resources.nntrle, and one transition uses
        /// vunuvv on the data-validations collection type.
        /// </summary>
        internal static bool pqktvf (ulong seed, string key, nknutt context, out string message) {
            int hash = default;
            message = null;
            // Reduces the seed by this link's own divisor.
            seed %= (ulong) nknuvs.gpkltw(259);
            bool routed = false, scramble = false, forward = false;
            int state = TorteNo.Properties.Resources.nntrle(93);
            while (!routed) {
                state ^= nknuvs.gpkltw(1093);
                switch (state) {
                    case -121:
                        // Forwarding threshold: a seed meeting it goes straight to the sixth link.
                        if (seed >= (ulong) nknuvs.gpkltw(260)) { routed = forward = true; break; }
                        state = -2;
                        break;
                    case -120:
                        state = -1;
                        break;
                    case -119:
                        // Ends routing with neither flag when the remainder comparison holds.
                        if (seed % (ulong) nknuvs.gpkltw(261) >= (ulong) nknuvs.gpkltw(46)) { routed = true; break; }
                        // A failed comparison takes the next state from
                        // DataValidationsCollection.vunuvv.
                        state = IronXL.DataValidations.DataValidationsCollection.vunuvv(73);
                        break;
                    case -118:
                        routed = scramble = true;
                        break;
                    default:
                        state = TorteNo.Properties.Resources.nntrle(93);
                        break;
                }
            }
            if (!forward) {
                if (scramble) {
                    // Scramble XOR for this link.
                    seed ^= (ulong) nknuvs.gpkltw(262);
                }
                // The remainder taken here feeds only the hash.
                ulong remainder = seed % (ulong) nknuvs.gpkltw(263);
                bool passed = false;
                int step = nknuvs.gpkltw(8);
                while (!passed) {
                    step ^= nknuvs.gpkltw(1092);
                    switch (step) {
                        case 122:
                            // Formats the seed into a looked-up template.
                            message = string.Format (nknuvr.gpkltt(7351), seed);
                            step = 7;
                            break;
                        case 123:
                            step = 2;
                            break;
                        case 124:
                            // Hashes the formatted remainder. The next state after this step comes
                            // from the table, not a literal.
                            hash = remainder.ToString (nknuvr.gpkltt(7343)).GetHashCode ();
                            step = nknuvs.gpkltw(7);
                            break;
                        case 125:
                            // Passes once the hash text plus suffix is long enough. The literal 3
                            // stored on failure becomes a label only after the next XOR.
                            if (Enumerable.Count(Enumerable.ToArray(hash.ToString () + nknuvr.gpkltt(7341))) >= nknuvs.gpkltw(6)) { passed = true; break; }
                            step = 3;
                            break;
                        case 126:
                            message.Substring(nknuvs.gpkltw(0), message.Length - nknuvs.gpkltw(1));
                            step = 6;
                            break;
                        case 127:
                            // Ends the chain early with the looked-up boolean.
                            return nknuvs.gpkltw(0) != 0;
                        default:
                            step = nknuvs.gpkltw(8);
                            break;
                    }
                }
            }
            // Passes everything to the sixth link.
            return nknuko.cnxard (seed, key, context, out message);
        }
    }
    
    internal static class nknuko {
        /// <summary>
        /// Sixth link. Its routing labels are positive, but its step labels are negative and start
        /// from nknuux.vxoyrw.
        /// </summary>
        internal static bool cnxard (ulong seed, string key, nknutt context, out string message) {
            int hash = default;
            message = null;
            // Reduces the seed by a looked-up divisor.
            seed %= (ulong) nknuvs.gpkltw(264);
            bool routed = false, scramble = false, forward = false;
            int state = nknuvs.gpkltw(16);
            while (!routed) {
                state ^= nknuvs.gpkltw(702);
                switch (state) {
                    case 118:
                        // Forwards at or above this threshold.
                        if (seed >= (ulong) nknuvs.gpkltw(265)) { routed = forward = true; break; }
                        state = 15;
                        break;
                    case 119:
                        // Leaves routing without XOR when the remainder test passes.
                        if (seed % (ulong) nknuvs.gpkltw(266) >= (ulong) nknuvs.gpkltw(14)) { routed = true; break; }
                        state = 1;
                        break;
                    case 120:
                        state = nknuvs.gpkltw(0);
                        break;
                    case 121:
                        routed = scramble = true;
                        break;
                    default:
                        state = nknuvs.gpkltw(16);
                        break;
                }
            }
            if (!forward) {
                if (scramble) {
                    // XORs the seed when routing ended through the scramble case.
                    seed ^= (ulong) nknuvs.gpkltw(267);
                }
                // Remainder by this link's divisor, used only for hashing.
                ulong remainder = seed % (ulong) nknuvs.gpkltw(268);
                bool passed = false;
                // Step start and reset both call nknuux.vxoyrw(86).
                int step = nknuux.vxoyrw(86);
                while (!passed) {
                    step ^= nknuvs.gpkltw(1094);
                    switch (step) {
                        case -120:
                            step = -12;
                            break;
                        case -119:
                            // Length check, as in the earlier links, over the hash text and a
                            // suffix.
                            if (Enumerable.Count(Enumerable.ToArray(hash.ToString () + nknuvr.gpkltt(7311))) >= nknuvs.gpkltw(6)) { passed = true; break; }
                            step = -16;
                            break;
                        case -118:
                            message.Substring(nknuvs.gpkltw(0), message.Length - nknuvs.gpkltw(1));
                            step = nknuux.vxoyrw(89);
                            break;
                        case -117:
                            // Hashes the remainder's formatted text.
                            hash = remainder.ToString (nknuvr.gpkltt(7412)).GetHashCode ();
                            step = -11;
                            break;
                        case -116:
                            // Formats the seed into the message template.
                            message = string.Format (nknuvr.gpkltt(7418), seed);
                            step = -10;
                            break;
                        case -115:
                            // Early return that ends the chain with the looked-up truth value.
                            return nknuvs.gpkltw(0) != 0;
                        default:
                            step = nknuux.vxoyrw(86);
                            break;
                    }
                }
            }
            // Hands off to the final boolean link.
            return nknukp.bonspw (seed, key, context, out message);
        }
    }
    
    internal static class nknukp {
        /// <summary>
        /// Static flag shared by every call. Once set to true, nothing here resets it, so every
        /// later call takes the looping branch.
        /// </summary>
        internal static bool ovfelp;
        /// <summary>
        /// Last link of the boolean chain. It uses the seed only for the flag test, then either
        /// runs its own message loop or delegates to nknurt.okgyji, which receives key and context
        /// but not the seed.
        /// </summary>
        internal static bool bonspw (ulong seed, string key, nknutt context, out string message) {
            // Adds the current millisecond, 0 to 999, so the same incoming seed can give different
            // text on different calls. For example, seed 40 at 250 ms becomes 290.
            seed += (ulong) System.DateTime.Now.Millisecond;
            // combined is the seed's plain digits followed by key and context formatted into a
            // looked-up template.
            string combined = seed.ToString () + string.Format (nknuvr.gpkltt(7376), key, context);
            if (!ovfelp) {
                // The flag becomes true only if combined equals, character for character, the seed
                // formatted with another looked-up format string. The check runs only while the
                // flag is still false.
                ovfelp = combined == seed.ToString(nknuvr.gpkltt(7366));
            }
            // With the flag set, message is cleared and a two-level loop runs. Its only exit is
            // the return inside the inner switch, so the call returns only if that case is
            // reached.
            if (ovfelp) {
                message = null;
                // action selects the inner case and state selects the outer one. state is XORed on
                // every pass, action only when advance is set.
                int action = nknuux.vxoyrw(89);
                int state = 15;
                while (true) {
                    state ^= nknuvs.gpkltw(963);
                    bool advance = false;
                    switch (state) {
                        case 114:
                            state = 8;
                            break;
                        case 115:
                            switch (action) {
                                case -122:
                                    // Formats context, but not key, into the message that this
                                    // branch returns.
                                    message = string.Format (nknuvr.gpkltt(7364), context);
                                    action = -16;
                                    advance = true;
                                    break;
                                case -121:
                                    message.Substring(nknuvs.gpkltw(0), message.Length - nknuvs.gpkltw(1));
                                    action = -2;
                                    advance = true;
                                    break;
                                case -120:
                                    // A transition that only replaces action with another helper
                                    // value before advancing.
                                    action = nknuux.vxoyrw(88);
                                    advance = true;
                                    break;
                                case -119:
                                    // Returns true exactly when the looked-up value is nonzero.
                                    // message holds whatever the formatting case last stored.
                                    return nknuvs.gpkltw(1) != 0;
                                default:
                                    // An unmatched action sends the outer state to 14, to be XORed
                                    // on the next pass.
                                    state = 14;
                                    break;
                            }
                            break;
                        case 116:
                            // Resets action to its starting helper value and the outer state to
                            // its starting literal 15.
                            action = nknuux.vxoyrw(89);
                            state = 15;
                            break;
                        case 117:
                            // Advances without doing any other work.
                            advance = true;
                            break;
                        default:
                            state = nknuvs.gpkltw(46);
                            break;
                    }
                    // After any case that sets advance, action is XORed with a looked-up value and
                    // state is set to a fixed looked-up value. The next pass then XORs that state
                    // again before matching.
                    if (advance) {
                        action ^= nknuvs.gpkltw(1093);
                        state = nknuvs.gpkltw(46);
                    }
                }
            }
            // With the flag clear, both result and message come from nknurt.okgyji, and the
            // millisecond-adjusted seed goes no further.
            return nknurt.okgyji (key, context, out message);
        }
    }
    
    internal static class nknukq {
        /// <summary>
        /// Public entry to the void chain. It always starts from the same looked-up seed, so across
        /// calls only key and context differ.
        /// </summary>
        public static void pcerit (string key, nknutt context) {
            ulong seed = (ulong) nknuvs.gpkltw(269);
            // Starts the void links, which repeat the routing of the boolean links but carry no
            // message or result.
            nknukr.mdalrz (seed, key, context);
        }
    }
    
    internal static class nknukr {
        /// <summary>
        /// First void link. A return here simply stops the chain, with nothing reported back to
        /// pcerit's caller.
        /// </summary>
        internal static void mdalrz (ulong seed, string key, nknutt context) {
            int hash = default;
            // Reduces the fixed starting seed by this link's divisor. The starting seed never
            // changes, so without scrambling this result is the same on every call.
            seed %= (ulong) nknuvs.gpkltw(270);
            bool routed = false, scramble = false, forward = false;
            int state = nknuux.vxoyrw(89);
            while (!routed) {
                state ^= nknuvs.gpkltw(963);
                switch (state) {
                    case -118:
                        // Leaves routing without flags when the remainder test holds.
                        if (seed % (ulong) nknuvs.gpkltw(119) >= (ulong) nknuvs.gpkltw(8)) { routed = true; break; }
                        state = -9;
                        break;
                    case -117:
                        // Forwards at or above the threshold, skipping the hash loop.
                        if (seed >= (ulong) nknuvs.gpkltw(271)) { routed = forward = true; break; }
                        state = -16;
                        break;
                    case -116:
                        state = nknusm.axaslw(90);
                        break;
                    case -115:
                        routed = scramble = true;
                        break;
                    default:
                        state = nknuux.vxoyrw(89);
                        break;
                }
            }
            if (!forward) {
                if (scramble) {
                    // Scrambles the seed with this link's XOR value.
                    seed ^= (ulong) nknuvs.gpkltw(272);
                }
                ulong remainder = seed % (ulong) nknuvs.gpkltw(273);
                bool passed = false;
                // The step loop starts from nknuux.vxoyrw(94) and resets to it on any unmatched
                // step.
                int step = nknuux.vxoyrw(94);
                while (!passed) {
                    step ^= nknuvs.gpkltw(33);
                    switch (step) {
                        case -119:
                            step = -6;
                            break;
                        case -118:
                            // Hashes the formatted remainder for the length test.
                            hash = remainder.ToString (nknuvr.gpkltt(7225)).GetHashCode ();
                            step = -8;
                            break;
                        case -117:
                            // Continues the chain only when the hash text plus suffix reaches the
                            // looked-up length.
                            if (Enumerable.Count(Enumerable.ToArray(hash.ToString () + nknuvr.gpkltt(7231))) >= nknuvs.gpkltw(6)) { passed = true; break; }
                            step = nknuux.vxoyrw(88);
                            break;
                        case -116:
                            // Stops the void chain here; no later link runs.
                            return;
                        default:
                            step = nknuux.vxoyrw(94);
                            break;
                    }
                }
            }
            // Passes the seed, key and context to the next void link.
            nknuks.reoxom (seed, key, context);
        }
    }
    
    internal static class nknuks {
        /// <summary>
        /// Second void link, with the same routing and hashing shape and its own divisors.
        /// </summary>
        internal static void reoxom (ulong seed, string key, nknutt context) {
            int hash = default;
            // Cuts the seed down by a looked-up divisor.
            seed %= (ulong) nknuvs.gpkltw(274);
            bool routed = false, scramble = false, forward = false;
            int state = nknuvs.gpkltw(41);
            while (!routed) {
                state ^= nknuvs.gpkltw(33);
                switch (state) {
                    case 120:
                        state = 11;
                        break;
                    case 121:
                        // Forwards at or above the threshold.
                        if (seed >= (ulong) nknuvs.gpkltw(275)) { routed = forward = true; break; }
                        state = nknuvs.gpkltw(46);
                        break;
                    case 122:
                        // Ends routing without XOR when the remainder comparison holds.
                        if (seed % (ulong) nknuvs.gpkltw(276) >= (ulong) nknuvs.gpkltw(41)) { routed = true; break; }
                        state = 8;
                        break;
                    case 123:
                        routed = scramble = true;
                        break;
                    default:
                        state = nknuvs.gpkltw(41);
                        break;
                }
            }
            if (!forward) {
                if (scramble) {
                    // XORs the seed on the scramble route.
                    seed ^= (ulong) nknuvs.gpkltw(277);
                }
                ulong remainder = seed % (ulong) nknuvs.gpkltw(278);
                bool passed = false;
                int step = nknuvs.gpkltw(4);
                while (!passed) {
                    step ^= nknuvs.gpkltw(582);
                    switch (step) {
                        case 114:
                            step = 0;
                            break;
                        case 115:
                            // Length test over the hash digits plus a suffix.
                            if (Enumerable.Count(Enumerable.ToArray(hash.ToString () + nknuvr.gpkltt(7215))) >= nknuvs.gpkltw(6)) { passed = true; break; }
                            step = 7;
                            break;
                        case 116:
                            // Hashes the formatted remainder.
                            hash = remainder.ToString (nknuvr.gpkltt(7190)).GetHashCode ();
                            step = nknuvs.gpkltw(1);
                            break;
                        case 117:
                            // Early stop of the void chain.
                            return;
                        default:
                            step = nknuvs.gpkltw(4);
                            break;
                    }
                }
            }
            // Continues to the third void link.
            nknukt.hnggds (seed, key, context);
        }
    }
    
    internal static class nknukt {
        /// <summary>
        /// Third void link. Routing starts from nknusm.axaslw, and the step loop starts from vunuvv
        /// on the data-validations collection type.
        /// </summary>
        internal static void hnggds (ulong seed, string key, nknutt context) {
            int hash = default;
            // Reduces the seed by this link's divisor.
            seed %= (ulong) nknuvs.gpkltw(279);
            bool routed = false, scramble = false, forward = false;
            int state = nknusm.axaslw(87);
            while (!routed) {
                state ^= nknuvs.gpkltw(963);
                switch (state) {
                    case -122:
                        // Routes on without XOR when the remainder test holds.
                        if (seed % (ulong) nknuvs.gpkltw(281) >= (ulong) nknuvs.gpkltw(12)) { routed = true; break; }
                        state = -13;
                        break;
                    case -121:
                        state = -3;
                        break;
                    case -120:
                        // Forwards at or above the threshold.
                        if (seed >= (ulong) nknuvs.gpkltw(280)) { routed = forward = true; break; }
                        state = -4;
                        break;
                    case -119:
                        routed = scramble = true;
                        break;
                    default:
                        state = nknusm.axaslw(87);
                        break;
                }
            }
            if (!forward) {
                if (scramble) {
                    // Applies this link's scramble XOR.
                    seed ^= (ulong) nknuvs.gpkltw(282);
                }
                ulong remainder = seed % (ulong) nknuvs.gpkltw(283);
                bool passed = false;
                int step = IronXL.DataValidations.DataValidationsCollection.vunuvv(73);
                while (!passed) {
                    step ^= nknuvs.gpkltw(835);
                    switch (step) {
                        case -119:
                            // Continues the chain only if the length check passes.
                            if (Enumerable.Count(Enumerable.ToArray(hash.ToString () + nknuvr.gpkltt(7197))) >= nknuvs.gpkltw(6)) { passed = true; break; }
                            step = -6;
                            break;
                        case -118:
                            // This transition takes its next step from Resources.nntrle.
                            step = TorteNo.Properties.Resources.nntrle(102);
                            break;
                        case -117:
                            // Hashes the formatted remainder.
                            hash = remainder.ToString (nknuvr.gpkltt(7172)).GetHashCode ();
                            step = -1;
                            break;
                        case -116:
                            // Ends the void chain here.
                            return;
                        default:
                            step = IronXL.DataValidations.DataValidationsCollection.vunuvv(73);
                            break;
                    }
                }
            }
            // Passes on to the fourth void link.
            nknuku.kgviuc (seed, key, context);
        }
    }
    
    internal static class nknuku {
        /// <summary>
        /// Fourth void link. Its routing start is shared with the third link, but it uses a
        /// different XOR value.
        /// </summary>
        internal static void kgviuc (ulong seed, string key, nknutt context) {
            int hash = default;
            // Cuts the seed down by a looked-up divisor.
            seed %= (ulong) nknuvs.gpkltw(284);
            bool routed = false, scramble = false, forward = false;
            int state = nknusm.axaslw(87);
            while (!routed) {
                state ^= nknuvs.gpkltw(1094);
                switch (state) {
                    case -115:
                        state = -15;
                        break;
                    case -114:
                        // Forwards at or above the threshold.
                        if (seed >= (ulong) nknuvs.gpkltw(285)) { routed = forward = true; break; }
                        state = -13;
                        break;
                    case -113:
                        // Ends routing without flags when the remainder test holds.
                        if (seed % (ulong) nknuvs.gpkltw(286) >= (ulong) nknuvs.gpkltw(14)) { routed = true; break; }
                        state = -20;
                        break;
                    case -112:
                        routed = scramble = true;
                        break;
                    default:
                        state = nknusm.axaslw(87);
                        break;
                }
            }
            if (!forward) {
                if (scramble) {
                    // Applies the scramble XOR for this link.
                    seed ^= (ulong) nknuvs.gpkltw(287);
                }
                ulong remainder = seed % (ulong) nknuvs.gpkltw(288);
                bool passed = false;
                int step = TorteNo.Properties.Resources.nntrle(102);
                while (!passed) {
                    step ^= nknuvs.gpkltw(582);
                    switch (step) {
                        case -116:
                            // Length test over the hash text and a suffix.
                            if (Enumerable.Count(Enumerable.ToArray(hash.ToString () + nknuvr.gpkltt(7283))) >= nknuvs.gpkltw(6)) { passed = true; break; }
                            step = -3;
                            break;
                        case -115:
                            step = nknuux.vxoyrw(88);
                            break;
                        case -114:
                            // Hashes the remainder's formatted text.
                            hash = remainder.ToString (nknuvr.gpkltt(7290)).GetHashCode ();
                            step = -2;
                            break;
                        case -113:
                            // Stops the void chain.
                            return;
                        default:
                            step = TorteNo.Properties.Resources.nntrle(102);
                            break;
                    }
                }
            }
            // Continues to the fifth void link.
            nknukv.bhbehz (seed, key, context);
        }
    }
    
    internal static class nknukv {
        /// <summary>
        /// Fifth void link. Routing starts from nknuux.vxoyrw, and the step loop starts from
        /// Resources.nntrle.
        /// </summary>
        internal static void bhbehz (ulong seed, string key, nknutt context) {
            int hash = default;
            // Reduces the seed by this link's divisor.
            seed %= (ulong) nknuvs.gpkltw(289);
            bool routed = false, scramble = false, forward = false;
            int state = nknuux.vxoyrw(88);
            while (!routed) {
                state ^= nknuvs.gpkltw(33);
                switch (state) {
                    case -116:
                        // Forwards at or above the threshold.
                        if (seed >= (ulong) nknuvs.gpkltw(290)) { routed = forward = true; break; }
                        state = -3;
                        break;
                    case -115:
                        state = -2;
                        break;
                    case -114:
                        // Ends routing without XOR when the remainder comparison holds.
                        if (seed % (ulong) nknuvs.gpkltw(291) >= (ulong) nknuvs.gpkltw(41)) { routed = true; break; }
                        state = -4;
                        break;
                    case -113:
                        routed = scramble = true;
                        break;
                    default:
                        state = nknuux.vxoyrw(88);
                        break;
                }
            }
            if (!forward) {
                if (scramble) {
                    // XORs the seed on the scramble route.
                    seed ^= (ulong) nknuvs.gpkltw(292);
                }
                ulong remainder = seed % (ulong) nknuvs.gpkltw(293);
                bool passed = false;
                int step = TorteNo.Properties.Resources.nntrle(98);
                while (!passed) {
                    step ^= nknuvs.gpkltw(33);
                    switch (step) {
                        case -120:
                            // Hashes the formatted remainder.
                            hash = remainder.ToString (nknuvr.gpkltt(7265)).GetHashCode ();
                            step = -7;
                            break;
                        case -119:
                            step = -6;
                            break;
                        case -118:
                            // Lets the chain continue once the hash text is long enough.
                            if (Enumerable.Count(Enumerable.ToArray(hash.ToString () + nknuvr.gpkltt(7271))) >= nknuvs.gpkltw(6)) { passed = true; break; }
                            step = -8;
                            break;
                        case -117:
                            // Ends the void chain early.
                            return;
                        default:
                            step = TorteNo.Properties.Resources.nntrle(98);
                            break;
                    }
                }
            }
            // Continues to the sixth void link.
            nknukw.kdmrdp (seed, key, context);
        }
    }
    
    internal static class nknukw {
        /// <summary>
        /// Sixth void link, with routing labels and step labels both negative.
        /// </summary>
        internal static void kdmrdp (ulong seed, string key, nknutt context) {
            int hash = default;
            // Reduces the seed by a looked-up divisor.
            seed %= (ulong) nknuvs.gpkltw(294);
            bool routed = false, scramble = false, forward = false;
            int state = nknuux.vxoyrw(86);
            while (!routed) {
                state ^= nknuvs.gpkltw(1011);
                switch (state) {
                    case -117:
                        // Routes on without XOR when the remainder test holds.
                        if (seed % (ulong) nknuvs.gpkltw(296) >= (ulong) nknuvs.gpkltw(5)) { routed = true; break; }
                        state = -11;
                        break;
                    case -116:
                        // Forwards at or above the threshold.
                        if (seed >= (ulong) nknuvs.gpkltw(295)) { routed = forward = true; break; }
                        state = -16;
                        break;
                    case -115:
                        state = -10;
                        break;
                    case -114:
                        routed = scramble = true;
                        break;
                    default:
                        state = nknuux.vxoyrw(86);
                        break;
                }
            }
            if (!forward) {
                if (scramble) {
                    // Applies this link's scramble XOR.
                    seed ^= (ulong) nknuvs.gpkltw(297);
                }
                ulong remainder = seed % (ulong) nknuvs.gpkltw(298);
                bool passed = false;
                int step = TorteNo.Properties.Resources.nntrle(102);
                while (!passed) {
                    step ^= nknuvs.gpkltw(1092);
                    switch (step) {
                        case -123:
                            // Hashes the formatted remainder.
                            hash = remainder.ToString (nknuvr.gpkltt(7255)).GetHashCode ();
                            step = -1;
                            break;
                        case -122:
                            // Continues only if the hash text plus suffix is long enough.
                            if (Enumerable.Count(Enumerable.ToArray(hash.ToString () + nknuvr.gpkltt(7253))) >= nknuvs.gpkltw(6)) { passed = true; break; }
                            step = -15;
                            break;
                        case -121:
                            step = -2;
                            break;
                        case -120:
                            // Stops the void chain here.
                            return;
                        default:
                            step = TorteNo.Properties.Resources.nntrle(102);
                            break;
                    }
                }
            }
            // Continues to the last void link shown.
            nknukx.barvuq (seed, key, context);
        }
    }
    
    internal static class nknukx {
        /// <summary>
        /// Seventh void link. Its step loop starts and resets from vunuvv on the data-validations
        /// collection type.
        /// </summary>
        internal static void barvuq (ulong seed, string key, nknutt context) {
            int hash = default;
            // Reduces the seed by this link's divisor.
            seed %= (ulong) nknuvs.gpkltw(299);
            bool routed = false, scramble = false, forward = false;
            int state = nknuvs.gpkltw(54);
            while (!routed) {
                state ^= nknuvs.gpkltw(35);
                switch (state) {
                    case 122:
                        state = 14;
                        break;
                    case 123:
                        // Forwards at or above the threshold.
                        if (seed >= (ulong) nknuvs.gpkltw(300)) { routed = forward = true; break; }
                        state = 8;
                        break;
                    case 124:
                        // Ends routing without flags when the remainder test holds.
                        if (seed % (ulong) nknuvs.gpkltw(57) >= (ulong) nknuvs.gpkltw(28)) { routed = true; break; }
                        state = nknuvs.gpkltw(46);
                        break;
                    case 125:
                        routed = scramble = true;
                        break;
                    default:
                        state = nknuvs.gpkltw(54);
                        break;
                }
            }
            if (!forward) {
                if (scramble) {
                    // XORs the seed when scrambling was chosen.
                    seed ^= (ulong) nknuvs.gpkltw(301);
                }
                ulong remainder = seed % (ulong) nknuvs.gpkltw(302);
                bool passed = false;
                int step = IronXL.DataValidations.DataValidationsCollection.vunuvv(79);
                while (!passed) {
                    step ^= nknuvs.gpkltw(33);
                    switch (step) {
                        case -117:
                            // Length check that decides whether dudcgg is reached.
                            if (Enumerable.Count(Enumerable.ToArray(hash.ToString () + nknuvr.gpkltt(7237))) >= nknuvs.gpkltw(6)) { passed = true; break; }
                            step = -3;
                            break;
                        case -116:
                            step = -1;
                            break;
                        case -115:
                            // Hashes the formatted remainder.
                            hash = remainder.ToString (nknuvr.gpkltt(7244)).GetHashCode ();
                            step = -8;
                            break;
                        case -114:
                            // Ends the void chain before dudcgg.
                            return;
                        default:
                            step = IronXL.DataValidations.DataValidationsCollection.vunuvv(79);
                            break;
                    }
                }
            }
            // Hands the seed, key and context to nknuky.dudcgg.
            nknuky.dudcgg (seed, key, context);
        }
    }
}
