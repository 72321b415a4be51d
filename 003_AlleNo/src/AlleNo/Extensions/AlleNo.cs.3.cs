/*
 * Two chains of static stages hand a seed, a string key and an imdkez context from one class to
 * the next. The boolean chain runs imdkah.rdbvgs, imdkai, imdkaj, imdkak, imdkal and
 * imdkam.mpvtoc, then ends in imdkdf.msnnrh; the void chain runs imdkan.negdsh, imdkao through
 * imdkav, then ends in imdkaw.vbuucg. Each stage first reduces the seed by a modulus. It then
 * walks a small state machine that may XOR the seed with a constant, skip ahead, or stop the chain
 * by returning early. Key and context are only passed along until mpvtoc reads them, and the one
 * piece of shared state is the static flag imdkam.diomqe.
 */
using System;
using System.Linq;

namespace AlleNo.Extensions
{
    /// <summary>
    /// Entry stage of the boolean chain that eventually reaches imdkdf.msnnrh.
    /// </summary>
    internal static class imdkah
    {
        /// <summary>
        /// Returns either a result decided inside this stage or whatever the rest of the chain
        /// returns, so both the bool and the out message come from whichever stage returns first.
        /// </summary>
        internal static bool rdbvgs(ulong seed, string key, imdkez context, out string message)
        {
            // Stays 0 until the hash step runs, so the length test may see the text "0" plus the
            // suffix if it is reached first.
            int hash = default;
            // Becomes true only when the reduced seed reaches the threshold in case 106; true
            // skips the whole second loop and forwards at once.
            bool passOn = false;
            // The out parameter must be assigned on every path, so callers get null if this stage
            // returns before any format step has run.
            message = null;
            // After this the seed is below the modulus. The int is widened through long, so a
            // negative value would turn into a huge ulong divisor, and a zero divisor throws
            // DivideByZeroException.
            seed %= (ulong)(long)imdkgw.cmwfsg(752);
            int state = imdkgw.cmwfsg(6);
            // The switch never sees state as stored: each pass XORs it with a fixed key first. A
            // value assigned as state = s therefore selects case s XOR key on the next pass, and
            // default restores the starting value.
            while (true)
            {
                state ^= imdkgw.cmwfsg(430);
                switch (state)
                {
                    case 105:
                        // A remainder at or above the bound leaves the loop with passOn false and
                        // the seed unchanged, so the second loop runs next.
                        if (seed % (ulong)(long)imdkgw.cmwfsg(754) >= (ulong)(long)imdkgw.cmwfsg(5)) { break; }
                        state = 5;
                        continue;
                    case 106:
                        // Seeds at or above this threshold are forwarded as they are, without the
                        // hash and format steps.
                        if (seed >= (ulong)(long)imdkgw.cmwfsg(753)) { passOn = true; break; }
                        state = 0;
                        continue;
                    // A pure hop: it does no work and only changes which case the next XOR pass
                    // picks.
                    case 107:
                        state = 2;
                        continue;
                    case 108:
                        // XORing with a constant is the only way this loop changes the seed; break
                        // ends the switch, and the break after it ends the loop.
                        seed ^= (ulong)imdkgw.cmwfsg(755);
                        break;
                    default:
                        state = imdkgw.cmwfsg(6);
                        continue;
                }
                // Reached only through a break inside the switch; every continue skips it and
                // starts another XOR pass.
                break;
            }
            if (!passOn)
            {
                // Only this remainder, not the full seed, feeds the hash below.
                ulong remainder = seed % (ulong)(long)imdkgw.cmwfsg(756);
                int step = imdkgw.cmwfsg(8);
                while (true)
                {
                    // Uses a different key from the first loop, so the same stored numbers lead to
                    // other cases here.
                    step ^= imdkgw.cmwfsg(1080);
                    switch (step)
                    {
                        case 98:
                            // Puts the reduced, possibly XORed seed into the message; the caller
                            // sees this text only if the stage later returns instead of
                            // forwarding.
                            message = string.Format(imdkgv.cmwfsd(11483), seed);
                            step = 3;
                            continue;
                        case 99:
                            message.Substring(imdkgw.cmwfsg(0), message.Length - imdkgw.cmwfsg(1));
                            step = imdkgw.cmwfsg(30);
                            continue;
                        case 100:
                            // Counts the characters of the hash text plus a suffix. An int renders
                            // as at least one digit, with a leading minus when negative, and
                            // reaching the bound leaves the loop and forwards the seed.
                            if (System.Linq.Enumerable.Count(System.Linq.Enumerable.ToArray((hash.ToString() + imdkgv.cmwfsd(11466)))) >= imdkgw.cmwfsg(6)) { break; }
                            step = 2;
                            continue;
                        case 101:
                            // string.GetHashCode is not guaranteed to be stable between processes
                            // or runtimes, so this hash, and the length test that uses it, can
                            // differ from run to run.
                            hash = remainder.ToString(imdkgv.cmwfsd(11443)).GetHashCode();
                            step = 4;
                            continue;
                        case 102:
                            step = 6;
                            continue;
                        case 103:
                            // Ends the whole boolean chain here; the result is imdkgw.cmwfsg(0)
                            // compared with zero, and message keeps whatever it holds at this
                            // point.
                            return imdkgw.cmwfsg(0) != 0;
                        default:
                            step = imdkgw.cmwfsg(8);
                            continue;
                    }
                    break;
                }
            }
            // The next stage starts by setting message to null, so any text formatted above is
            // dropped whenever the chain goes on.
            return imdkai.cchpyp(seed, key, context, out message);
        }
    }

    /// <summary>
    /// Second boolean stage. It has the same two-loop shape as imdkah but its own moduli and keys,
    /// and it takes its starting state from imdkex.qgkxlg.
    /// </summary>
    internal static class imdkai
    {
        /// <summary>
        /// Receives the seed already reduced by imdkah and forwards to imdkaj.dutuqh unless one of
        /// its own return paths ends the chain.
        /// </summary>
        internal static bool cchpyp(ulong seed, string key, imdkez context, out string message)
        {
            int hash = default;
            bool passOn = false;
            message = null;
            // A second modulus keeps the seed below both moduli applied so far (x % m2 is at most
            // x), unless the XOR step in the previous stage raised it.
            seed %= (ulong)(long)imdkgw.cmwfsg(757);
            int state = imdkex.qgkxlg(73);
            // Every case label here is negative, so the XOR of state and key has to keep the sign
            // bit set; the small negative values stored below are XORed the same way on the next
            // pass.
            while (true)
            {
                state ^= imdkgw.cmwfsg(1080);
                switch (state)
                {
                    case -103:
                        // Reaching this threshold forwards at once; otherwise the hop to -5 leads
                        // to another case after the next XOR.
                        if (seed >= (ulong)(long)imdkgw.cmwfsg(758)) { passOn = true; break; }
                        state = -5;
                        continue;
                    case -102:
                        state = -6;
                        continue;
                    case -101:
                        // A remainder at or above the bound ends the loop with the seed untouched
                        // and passOn false.
                        if (seed % (ulong)(long)imdkgw.cmwfsg(759) >= (ulong)(long)imdkgw.cmwfsg(6)) { break; }
                        state = -4;
                        continue;
                    case -100:
                        // Alters the seed before the hash steps and before forwarding, so later
                        // stages see the XORed value.
                        seed ^= (ulong)imdkgw.cmwfsg(760);
                        break;
                    default:
                        state = imdkex.qgkxlg(73);
                        continue;
                }
                break;
            }
            if (!passOn)
            {
                // Uses a modulus of its own, separate from the one in the first loop, to choose
                // the text that is hashed.
                ulong remainder = seed % (ulong)(long)imdkgw.cmwfsg(57);
                int step = imdkgw.cmwfsg(4);
                while (true)
                {
                    step ^= imdkgw.cmwfsg(1080);
                    switch (step)
                    {
                        case 99:
                            step = 3;
                            continue;
                        case 100:
                            // The formatted text lives only until the next stage resets message,
                            // unless case 104 returns first.
                            message = string.Format(imdkgv.cmwfsd(11439), seed);
                            step = 7;
                            continue;
                        case 101:
                            // The same length check as in the first stage, with a different suffix
                            // string.
                            if (System.Linq.Enumerable.Count(System.Linq.Enumerable.ToArray((hash.ToString() + imdkgv.cmwfsd(11416)))) >= imdkgw.cmwfsg(6)) { break; }
                            step = 4;
                            continue;
                        case 102:
                            hash = remainder.ToString(imdkgv.cmwfsd(11393)).GetHashCode();
                            step = 5;
                            continue;
                        case 103:
                            message.Substring(imdkgw.cmwfsg(0), message.Length - imdkgw.cmwfsg(1));
                            step = 8;
                            continue;
                        case 104:
                            // Stops the chain before imdkaj and hands back a result taken from
                            // imdkgw.cmwfsg(0).
                            return imdkgw.cmwfsg(0) != 0;
                        default:
                            step = imdkgw.cmwfsg(4);
                            continue;
                    }
                    break;
                }
            }
            // Only the seed changes between stages; key and context are passed on exactly as they
            // came in.
            return imdkaj.dutuqh(seed, key, context, out message);
        }
    }

    /// <summary>
    /// Third boolean stage; its second loop starts from imdkgi.jqxexv(96), so its case labels are
    /// negative.
    /// </summary>
    internal static class imdkaj
    {
        /// <summary>
        /// Shows the same pattern as the stages before it: reduce, possibly XOR or skip, then
        /// either return here or forward to imdkak.irrhxn.
        /// </summary>
        internal static bool dutuqh(ulong seed, string key, imdkez context, out string message)
        {
            int hash = default;
            bool passOn = false;
            message = null;
            // The modulus comes from a different index, so the seed bound narrows again.
            seed %= (ulong)(long)imdkgw.cmwfsg(761);
            int state = imdkgw.cmwfsg(40);
            while (true)
            {
                state ^= imdkgw.cmwfsg(483);
                switch (state)
                {
                    case 105:
                        // The comparison uses a remainder of the already reduced seed, so only its
                        // low-order pattern decides whether the loop exits unchanged.
                        if (seed % (ulong)(long)imdkgw.cmwfsg(763) >= (ulong)(long)imdkgw.cmwfsg(7)) { break; }
                        state = 15;
                        continue;
                    case 106:
                        // Large enough seeds go straight on with passOn set and no message.
                        if (seed >= (ulong)(long)imdkgw.cmwfsg(762)) { passOn = true; break; }
                        state = 10;
                        continue;
                    case 107:
                        state = 8;
                        continue;
                    case 108:
                        // This XOR can lift the seed above this stage's modulus; the next stage
                        // reduces it again.
                        seed ^= (ulong)imdkgw.cmwfsg(764);
                        break;
                    default:
                        state = imdkgw.cmwfsg(40);
                        continue;
                }
                break;
            }
            if (!passOn)
            {
                // The remainder that the hash step at case -92 turns into text.
                ulong remainder = seed % (ulong)(long)imdkgw.cmwfsg(427);
                int step = imdkgi.jqxexv(96);
                while (true)
                {
                    step ^= imdkgw.cmwfsg(828);
                    switch (step)
                    {
                        case -96:
                            message = string.Format(imdkgv.cmwfsd(11389), seed);
                            step = -60;
                            continue;
                        case -95:
                            message.Substring(imdkgw.cmwfsg(0), message.Length - imdkgw.cmwfsg(1));
                            step = -64;
                            continue;
                        case -94:
                            // A hop whose target comes from imdkgi.jqxexv rather than a literal,
                            // yet it is XORed like every stored step.
                            step = imdkgi.jqxexv(87);
                            continue;
                        case -93:
                            if (System.Linq.Enumerable.Count(System.Linq.Enumerable.ToArray((hash.ToString() + imdkgv.cmwfsd(11372)))) >= imdkgw.cmwfsg(6)) { break; }
                            step = -59;
                            continue;
                        case -92:
                            // The format string passed to ToString controls the text, and
                            // therefore its hash.
                            hash = remainder.ToString(imdkgv.cmwfsd(11348)).GetHashCode();
                            step = -58;
                            continue;
                        case -91:
                            // Early return ends the chain; message is the formatted seed if case
                            // -96 ran before, otherwise null.
                            return imdkgw.cmwfsg(0) != 0;
                        default:
                            step = imdkgi.jqxexv(96);
                            continue;
                    }
                    break;
                }
            }
            // Hands on to imdkak with the possibly XORed seed.
            return imdkak.irrhxn(seed, key, context, out message);
        }
    }

    /// <summary>
    /// Fourth boolean stage; its starting state comes from imdkex.qgkxlg(67).
    /// </summary>
    internal static class imdkak
    {
        /// <summary>
        /// Works like the earlier stages and forwards to imdkal.paunjc when it does not return
        /// itself.
        /// </summary>
        internal static bool irrhxn(ulong seed, string key, imdkez context, out string message)
        {
            int hash = default;
            bool passOn = false;
            message = null;
            // Reduces the incoming seed by this stage's own modulus before any test.
            seed %= (ulong)(long)imdkgw.cmwfsg(765);
            int state = imdkex.qgkxlg(67);
            while (true)
            {
                state ^= imdkgw.cmwfsg(1080);
                switch (state)
                {
                    case -99:
                        // Uses a different divisor and bound from the stages before it, so the
                        // same seed can leave by different routes in different stages.
                        if (seed % (ulong)(long)imdkgw.cmwfsg(303) >= (ulong)(long)imdkgw.cmwfsg(5)) { break; }
                        state = -64;
                        continue;
                    case -98:
                        // The next state comes from imdkeg.abirrp, so even this hop depends on an
                        // external value.
                        state = imdkeg.abirrp(64);
                        continue;
                    case -97:
                        // Threshold test: when it passes, the chain moves on without hashing.
                        if (seed >= (ulong)(long)imdkgw.cmwfsg(766)) { passOn = true; break; }
                        state = -3;
                        continue;
                    case -96:
                        // Changes the seed in place; this is the only mutation besides the
                        // modulus.
                        seed ^= (ulong)imdkgw.cmwfsg(767);
                        break;
                    default:
                        state = imdkex.qgkxlg(67);
                        continue;
                }
                break;
            }
            if (!passOn)
            {
                ulong remainder = seed % (ulong)(long)imdkgw.cmwfsg(308);
                int step = imdkgw.cmwfsg(33);
                while (true)
                {
                    // This key differs from the first loop's, so both loops must be traced
                    // separately.
                    step ^= imdkgw.cmwfsg(1083);
                    switch (step)
                    {
                        case 103:
                            if (System.Linq.Enumerable.Count(System.Linq.Enumerable.ToArray((hash.ToString() + imdkgv.cmwfsd(11313)))) >= imdkgw.cmwfsg(6)) { break; }
                            step = 14;
                            continue;
                        case 104:
                            // Builds a message from the seed; it is kept only if case 108 later
                            // returns.
                            message = string.Format(imdkgv.cmwfsd(11321), seed);
                            step = 12;
                            continue;
                        case 105:
                            step = 15;
                            continue;
                        case 106:
                            message.Substring(imdkgw.cmwfsg(0), message.Length - imdkgw.cmwfsg(1));
                            step = 10;
                            continue;
                        case 107:
                            // Hashes the remainder's text; the result stays in hash for the length
                            // test at case 103.
                            hash = remainder.ToString(imdkgv.cmwfsd(11304)).GetHashCode();
                            step = imdkgw.cmwfsg(1);
                            continue;
                        case 108:
                            // Returns before imdkal runs, so no later stage sees this seed.
                            return imdkgw.cmwfsg(0) != 0;
                        default:
                            step = imdkgw.cmwfsg(33);
                            continue;
                    }
                    break;
                }
            }
            // Calls the last stage that still uses the seed loops; after it, mpvtoc takes over.
            return imdkal.paunjc(seed, key, context, out message);
        }
    }

    /// <summary>
    /// Fifth boolean stage, the last one with the two-loop pattern before imdkam.
    /// </summary>
    internal static class imdkal
    {
        /// <summary>
        /// Forwards to imdkam.mpvtoc unless a return inside its second loop ends the chain.
        /// </summary>
        internal static bool paunjc(ulong seed, string key, imdkez context, out string message)
        {
            int hash = default;
            bool passOn = false;
            message = null;
            // Final modulus applied before the seed reaches mpvtoc.
            seed %= (ulong)(long)imdkgw.cmwfsg(768);
            int state = imdkgw.cmwfsg(33);
            while (true)
            {
                state ^= imdkgw.cmwfsg(430);
                switch (state)
                {
                    case 99:
                        // Bounds and divisors differ again from the earlier stages, but the exit
                        // rule is the same: at or above the bound, the loop ends with the seed
                        // unchanged.
                        if (seed % (ulong)(long)imdkgw.cmwfsg(770) >= (ulong)(long)imdkgw.cmwfsg(7)) { break; }
                        state = 15;
                        continue;
                    case 100:
                        // Sets passOn so the hash and message steps are skipped and mpvtoc
                        // receives the seed as reduced.
                        if (seed >= (ulong)(long)imdkgw.cmwfsg(769)) { passOn = true; break; }
                        state = 10;
                        continue;
                    case 101:
                        state = imdkgw.cmwfsg(49);
                        continue;
                    case 102:
                        // XORed seed values are what mpvtoc receives when this branch runs.
                        seed ^= (ulong)imdkgw.cmwfsg(771);
                        break;
                    default:
                        state = imdkgw.cmwfsg(33);
                        continue;
                }
                break;
            }
            if (!passOn)
            {
                ulong remainder = seed % (ulong)(long)imdkgw.cmwfsg(64);
                // Starting step comes from imdkeg.abirrp(66), and the default branch restores it.
                int step = imdkeg.abirrp(66);
                while (true)
                {
                    step ^= imdkgw.cmwfsg(1080);
                    switch (step)
                    {
                        case -106:
                            // Same length check on the hash text plus a suffix.
                            if (System.Linq.Enumerable.Count(System.Linq.Enumerable.ToArray((hash.ToString() + imdkgv.cmwfsd(11268)))) >= imdkgw.cmwfsg(6)) { break; }
                            step = -6;
                            continue;
                        case -105:
                            step = imdkgi.jqxexv(89);
                            continue;
                        case -104:
                            hash = remainder.ToString(imdkgv.cmwfsd(11277)).GetHashCode();
                            step = -10;
                            continue;
                        case -103:
                            message.Substring(imdkgw.cmwfsg(0), message.Length - imdkgw.cmwfsg(1));
                            step = -5;
                            continue;
                        case -102:
                            // The message formatted here is returned to the caller only through
                            // case -101.
                            message = string.Format(imdkgv.cmwfsd(11763), seed);
                            step = -7;
                            continue;
                        case -101:
                            // Ends the boolean chain without reaching mpvtoc or imdkdf.
                            return imdkgw.cmwfsg(0) != 0;
                        default:
                            step = imdkeg.abirrp(66);
                            continue;
                    }
                    break;
                }
            }
            // mpvtoc adds the clock to the seed, so from this point on the seed no longer depends
            // only on the input.
            return imdkam.mpvtoc(seed, key, context, out message);
        }
    }

    /// <summary>
    /// Last seed stage of the boolean chain, holding the one static flag in the file.
    /// </summary>
    internal static class imdkam
    {
        /// <summary>
        /// Process-wide flag shared by all calls; starts false and is only ever set from false
        /// inside mpvtoc.
        /// </summary>
        internal static bool diomqe;

        /// <summary>
        /// Either loops until it returns a result decided here, once the flag is set, or passes key
        /// and context on to imdkdf.msnnrh.
        /// </summary>
        internal static bool mpvtoc(ulong seed, string key, imdkez context, out string message)
        {
            message = null;
            // Adds the millisecond of the local clock (0 to 999), so equal seeds can give
            // different text. Near ulong.MaxValue the sum wraps in an unchecked context.
            seed += (ulong)System.DateTime.Now.Millisecond;
            // The built text is the seed's digits followed by key and context placed in a format
            // string; context is rendered through its ToString.
            string text = seed.ToString() + string.Format(imdkgv.cmwfsd(11737), key, context);
            // Once the flag is true the comparison is skipped, so one match turns every later call
            // in the process onto the loop path.
            if (!diomqe)
            {
                // String equality is ordinal: the flag turns true only when the built text matches
                // the seed rendered through another format string exactly.
                diomqe = text == seed.ToString(imdkgv.cmwfsd(11727));
            }
            if (diomqe)
            {
                // step is tested directly inside case 105, while state selects cases through XOR
                // with its own key.
                int step = imdkgw.cmwfsg(1);
                int state = 1;
                while (true)
                {
                    // Cases 104 to 107 are reached only through this XOR, and default resets state
                    // to the value from imdkgw.cmwfsg(6).
                    state ^= imdkgw.cmwfsg(1084);
                    switch (state)
                    {
                        case 104:
                            step = imdkgw.cmwfsg(1);
                            state = 1;
                            continue;
                        case 105:
                            // step is compared before any XOR in this case; every branch that does
                            // not return moves it and then reaches the XOR below.
                            if (step == 96)
                            {
                                message.Substring(imdkgw.cmwfsg(0), message.Length - imdkgw.cmwfsg(1));
                                step = 0;
                            }
                            else if (step == 97)
                            {
                                step = imdkgw.cmwfsg(5);
                            }
                            else if (step == 98)
                            {
                                // Formats only the context, not the seed or key, into the message
                                // that the 99 branch returns.
                                message = string.Format(imdkgv.cmwfsd(11725), context);
                                step = 3;
                            }
                            else if (step == 99)
                            {
                                // The only way out of this loop: no case breaks, so the method
                                // either returns here or keeps cycling. The result comes from
                                // imdkgw.cmwfsg(1).
                                return imdkgw.cmwfsg(1) != 0;
                            }
                            else
                            {
                                // Other step values reset state without touching step, so the next
                                // pass can reach case 107, which XORs step.
                                state = imdkgw.cmwfsg(5);
                                continue;
                            }
                            // Moves step to its next value, which the next visit to case 105
                            // tests.
                            step ^= imdkgw.cmwfsg(483);
                            state = imdkgw.cmwfsg(6);
                            continue;
                        case 106:
                            state = 0;
                            continue;
                        case 107:
                            // The same step update as at the end of case 105, reached by a
                            // different state.
                            step ^= imdkgw.cmwfsg(483);
                            state = imdkgw.cmwfsg(6);
                            continue;
                        default:
                            state = imdkgw.cmwfsg(6);
                            continue;
                    }
                }
            }
            // With the flag false the seed is dropped; imdkdf.msnnrh gets only key and context and
            // supplies both the result and the message.
            return imdkdf.msnnrh(key, context, out message);
        }
    }

    /// <summary>
    /// Entry point of the void chain, which ends in imdkaw.vbuucg.
    /// </summary>
    internal static class imdkan
    {
        /// <summary>
        /// Callers give no seed; the chain starts from a fixed value and returns nothing.
        /// </summary>
        public static void negdsh(string key, imdkez context)
        {
            // The starting seed depends only on imdkgw.cmwfsg(772), not on key or context.
            ulong seed = (ulong)imdkgw.cmwfsg(772);
            imdkao.livblw(seed, key, context);
        }
    }

    /// <summary>
    /// First void stage, with the same two loops as the boolean stages but no message.
    /// </summary>
    internal static class imdkao
    {
        /// <summary>
        /// Any return inside the second loop stops the chain silently, so imdkaw.vbuucg runs only
        /// if every void stage forwards.
        /// </summary>
        internal static void livblw(ulong seed, string key, imdkez context)
        {
            int hash = default;
            bool passOn = false;
            // Reduces the fixed start value; a zero modulus here would throw before any work.
            seed %= (ulong)(long)imdkgw.cmwfsg(773);
            int state = imdkex.qgkxlg(73);
            while (true)
            {
                // XOR key for the first loop; stored states are decoded by it on the next pass.
                state ^= imdkgw.cmwfsg(554);
                switch (state)
                {
                    case -103:
                        // A remainder at or above the bound ends the loop with the seed unchanged
                        // and passOn false.
                        if (seed % (ulong)(long)imdkgw.cmwfsg(276) >= (ulong)(long)imdkgw.cmwfsg(7)) { break; }
                        state = imdkeg.abirrp(64);
                        continue;
                    case -102:
                        state = -8;
                        continue;
                    case -101:
                        // Reaching the threshold forwards at once, skipping the hash loop.
                        if (seed >= (ulong)(long)imdkgw.cmwfsg(774)) { passOn = true; break; }
                        state = -5;
                        continue;
                    case -100:
                        // Modifies the seed that all later void stages receive.
                        seed ^= (ulong)imdkgw.cmwfsg(775);
                        break;
                    default:
                        state = imdkex.qgkxlg(73);
                        continue;
                }
                break;
            }
            if (!passOn)
            {
                ulong remainder = seed % (ulong)(long)imdkgw.cmwfsg(776);
                int step = imdkex.qgkxlg(70);
                while (true)
                {
                    step ^= imdkgw.cmwfsg(483);
                    switch (step)
                    {
                        case -99:
                            step = -2;
                            continue;
                        case -98:
                            // Hash text plus suffix; reaching the length bound leaves the loop and
                            // forwards.
                            if (System.Linq.Enumerable.Count(System.Linq.Enumerable.ToArray((hash.ToString() + imdkgv.cmwfsd(11666)))) >= imdkgw.cmwfsg(6)) { break; }
                            step = -61;
                            continue;
                        case -97:
                            // The hash is stored for the length test and is not passed on.
                            hash = remainder.ToString(imdkgv.cmwfsd(11674)).GetHashCode();
                            step = imdkeg.abirrp(60);
                            continue;
                        case -96:
                            // Plain return: no later void stage runs and the caller gets no sign
                            // of it.
                            return;
                        default:
                            step = imdkex.qgkxlg(70);
                            continue;
                    }
                    break;
                }
            }
            // Key and context pass through untouched to the next stage.
            imdkap.dgwnqq(seed, key, context);
        }
    }

    /// <summary>
    /// Second void stage; it follows the same reduce, test, and hash-or-return sequence.
    /// </summary>
    internal static class imdkap
    {
        internal static void dgwnqq(ulong seed, string key, imdkez context)
        {
            int hash = default;
            bool passOn = false;
            // Reduces the seed again, so it stays below both moduli unless the XOR step raised it.
            seed %= (ulong)(long)imdkgw.cmwfsg(777);
            int state = imdkex.qgkxlg(70);
            while (true)
            {
                state ^= imdkgw.cmwfsg(1083);
                switch (state)
                {
                    case -104:
                        state = -2;
                        continue;
                    case -103:
                        // Exits with the seed unchanged when the remainder is at or above the
                        // bound.
                        if (seed % (ulong)(long)imdkgw.cmwfsg(779) >= (ulong)(long)imdkgw.cmwfsg(4)) { break; }
                        state = -3;
                        continue;
                    case -102:
                        // Large seeds are forwarded at once, without the hash loop.
                        if (seed >= (ulong)(long)imdkgw.cmwfsg(778)) { passOn = true; break; }
                        state = -1;
                        continue;
                    case -101:
                        // The XOR constant comes from imdkgw.cmwfsg(135), an index shared with
                        // none of the nearby constants.
                        seed ^= (ulong)imdkgw.cmwfsg(135);
                        break;
                    default:
                        state = imdkex.qgkxlg(70);
                        continue;
                }
                break;
            }
            if (!passOn)
            {
                // This remainder is the only input to the hash text.
                ulong remainder = seed % (ulong)(long)imdkgw.cmwfsg(617);
                int step = imdkgw.cmwfsg(39);
                while (true)
                {
                    step ^= imdkgw.cmwfsg(554);
                    switch (step)
                    {
                        case 104:
                            if (System.Linq.Enumerable.Count(System.Linq.Enumerable.ToArray((hash.ToString() + imdkgv.cmwfsd(11649)))) >= imdkgw.cmwfsg(6)) { break; }
                            step = 9;
                            continue;
                        case 105:
                            hash = remainder.ToString(imdkgv.cmwfsd(11643)).GetHashCode();
                            step = 10;
                            continue;
                        case 106:
                            step = imdkgw.cmwfsg(19);
                            continue;
                        case 107:
                            // Ends the void chain before imdkaq.
                            return;
                        default:
                            step = imdkgw.cmwfsg(39);
                            continue;
                    }
                    break;
                }
            }
            // Forwards to imdkaq.klwqgd with the current seed.
            imdkaq.klwqgd(seed, key, context);
        }
    }

    /// <summary>
    /// Third void stage; its first loop starts from imdkgw.cmwfsg(0).
    /// </summary>
    internal static class imdkaq
    {
        internal static void klwqgd(ulong seed, string key, imdkez context)
        {
            int hash = default;
            bool passOn = false;
            // Applies this stage's modulus before any test.
            seed %= (ulong)(long)imdkgw.cmwfsg(780);
            int state = imdkgw.cmwfsg(0);
            while (true)
            {
                state ^= imdkgw.cmwfsg(1082);
                switch (state)
                {
                    case 97:
                        if (seed >= (ulong)(long)imdkgw.cmwfsg(781)) { passOn = true; break; }
                        state = 2;
                        continue;
                    case 98:
                        state = imdkgw.cmwfsg(6);
                        continue;
                    case 99:
                        // The remainder test uses imdkgw.cmwfsg(624) as divisor and ends the loop
                        // when it is not below the bound.
                        if (seed % (ulong)(long)imdkgw.cmwfsg(624) >= (ulong)(long)imdkgw.cmwfsg(7)) { break; }
                        state = 5;
                        continue;
                    case 100:
                        // Alters the seed for every later stage.
                        seed ^= (ulong)imdkgw.cmwfsg(782);
                        break;
                    default:
                        state = imdkgw.cmwfsg(0);
                        continue;
                }
                break;
            }
            if (!passOn)
            {
                ulong remainder = seed % (ulong)(long)imdkgw.cmwfsg(507);
                int step = imdkgw.cmwfsg(49);
                while (true)
                {
                    step ^= imdkgw.cmwfsg(47);
                    switch (step)
                    {
                        case 102:
                            if (System.Linq.Enumerable.Count(System.Linq.Enumerable.ToArray((hash.ToString() + imdkgv.cmwfsd(11645)))) >= imdkgw.cmwfsg(6)) { break; }
                            step = 13;
                            continue;
                        case 103:
                            step = 3;
                            continue;
                        case 104:
                            hash = remainder.ToString(imdkgv.cmwfsd(11614)).GetHashCode();
                            step = imdkgw.cmwfsg(5);
                            continue;
                        case 105:
                            // Silent early stop; imdkar and the rest never run.
                            return;
                        default:
                            step = imdkgw.cmwfsg(49);
                            continue;
                    }
                    break;
                }
            }
            // Forwards the seed, key and context unchanged apart from the seed steps above.
            imdkar.eoxoik(seed, key, context);
        }
    }

    /// <summary>
    /// Fourth void stage; its starting state comes from imdkeg.abirrp(64).
    /// </summary>
    internal static class imdkar
    {
        internal static void eoxoik(ulong seed, string key, imdkez context)
        {
            int hash = default;
            bool passOn = false;
            seed %= (ulong)(long)imdkgw.cmwfsg(783);
            // The default branch returns to this value whenever XOR produces an unlisted case.
            int state = imdkeg.abirrp(64);
            while (true)
            {
                state ^= imdkgw.cmwfsg(554);
                switch (state)
                {
                    case -102:
                        state = -8;
                        continue;
                    case -101:
                        // The remainder test decides whether the loop ends with the seed
                        // unchanged.
                        if (seed % (ulong)(long)imdkgw.cmwfsg(785) >= (ulong)(long)imdkgw.cmwfsg(6)) { break; }
                        state = -1;
                        continue;
                    case -100:
                        if (seed >= (ulong)(long)imdkgw.cmwfsg(784)) { passOn = true; break; }
                        state = -7;
                        continue;
                    case -99:
                        seed ^= (ulong)imdkgw.cmwfsg(786);
                        break;
                    default:
                        state = imdkeg.abirrp(64);
                        continue;
                }
                break;
            }
            if (!passOn)
            {
                ulong remainder = seed % (ulong)(long)imdkgw.cmwfsg(224);
                int step = imdkex.qgkxlg(75);
                while (true)
                {
                    step ^= imdkgw.cmwfsg(995);
                    switch (step)
                    {
                        case -106:
                            step = -2;
                            continue;
                        case -105:
                            if (System.Linq.Enumerable.Count(System.Linq.Enumerable.ToArray((hash.ToString() + imdkgv.cmwfsd(11612)))) >= imdkgw.cmwfsg(6)) { break; }
                            step = -15;
                            continue;
                        case -104:
                            hash = remainder.ToString(imdkgv.cmwfsd(11589)).GetHashCode();
                            step = -1;
                            continue;
                        case -103:
                            // Stops the chain here without any result.
                            return;
                        default:
                            step = imdkex.qgkxlg(75);
                            continue;
                    }
                    break;
                }
            }
            // Passes on to imdkas.fxtpud.
            imdkas.fxtpud(seed, key, context);
        }
    }

    /// <summary>
    /// Fifth void stage, with its own XOR keys for both loops.
    /// </summary>
    internal static class imdkas
    {
        internal static void fxtpud(ulong seed, string key, imdkez context)
        {
            int hash = default;
            bool passOn = false;
            seed %= (ulong)(long)imdkgw.cmwfsg(787);
            int state = imdkgw.cmwfsg(49);
            while (true)
            {
                state ^= imdkgw.cmwfsg(828);
                switch (state)
                {
                    case 104:
                        state = 13;
                        continue;
                    case 105:
                        if (seed >= (ulong)(long)imdkgw.cmwfsg(788)) { passOn = true; break; }
                        state = imdkgw.cmwfsg(48);
                        continue;
                    case 106:
                        // Here the bound comes from imdkgw.cmwfsg(40), unlike the small indices
                        // used by the other stages.
                        if (seed % (ulong)(long)imdkgw.cmwfsg(789) >= (ulong)(long)imdkgw.cmwfsg(40)) { break; }
                        state = 14;
                        continue;
                    case 107:
                        // The XOR constant changes the seed seen by imdkat and later stages.
                        seed ^= (ulong)imdkgw.cmwfsg(790);
                        break;
                    default:
                        state = imdkgw.cmwfsg(49);
                        continue;
                }
                break;
            }
            if (!passOn)
            {
                ulong remainder = seed % (ulong)(long)imdkgw.cmwfsg(687);
                int step = imdkgw.cmwfsg(1);
                while (true)
                {
                    step ^= imdkgw.cmwfsg(483);
                    switch (step)
                    {
                        case 98:
                            // Hashes the remainder text and moves on to the length check.
                            hash = remainder.ToString(imdkgv.cmwfsd(11570)).GetHashCode();
                            step = 7;
                            continue;
                        case 99:
                            step = imdkgw.cmwfsg(0);
                            continue;
                        case 100:
                            if (System.Linq.Enumerable.Count(System.Linq.Enumerable.ToArray((hash.ToString() + imdkgv.cmwfsd(11559)))) >= imdkgw.cmwfsg(6)) { break; }
                            step = 6;
                            continue;
                        case 101:
                            return;
                        default:
                            step = imdkgw.cmwfsg(1);
                            continue;
                    }
                    break;
                }
            }
            // Forwards to imdkat.jxneaj.
            imdkat.jxneaj(seed, key, context);
        }
    }

    /// <summary>
    /// Sixth void stage; its second loop starts from imdkgi.jqxexv(97).
    /// </summary>
    internal static class imdkat
    {
        internal static void jxneaj(ulong seed, string key, imdkez context)
        {
            int hash = default;
            bool passOn = false;
            // Reduces the seed by this stage's modulus.
            seed %= (ulong)(long)imdkgw.cmwfsg(791);
            int state = imdkgw.cmwfsg(33);
            while (true)
            {
                state ^= imdkgw.cmwfsg(1083);
                switch (state)
                {
                    case 106:
                        // A remainder at or above the bound ends the loop without changing the
                        // seed.
                        if (seed % (ulong)(long)imdkgw.cmwfsg(186) >= (ulong)(long)imdkgw.cmwfsg(7)) { break; }
                        state = 11;
                        continue;
                    case 107:
                        // Threshold reached: passOn skips the hash loop.
                        if (seed >= (ulong)(long)imdkgw.cmwfsg(792)) { passOn = true; break; }
                        state = 12;
                        continue;
                    case 108:
                        state = 10;
                        continue;
                    case 109:
                        seed ^= (ulong)imdkgw.cmwfsg(793);
                        break;
                    default:
                        state = imdkgw.cmwfsg(33);
                        continue;
                }
                break;
            }
            if (!passOn)
            {
                ulong remainder = seed % (ulong)(long)imdkgw.cmwfsg(794);
                int step = imdkgi.jqxexv(97);
                while (true)
                {
                    step ^= imdkgw.cmwfsg(1084);
                    switch (step)
                    {
                        case -97:
                            step = -11;
                            continue;
                        case -96:
                            if (System.Linq.Enumerable.Count(System.Linq.Enumerable.ToArray((hash.ToString() + imdkgv.cmwfsd(11520)))) >= imdkgw.cmwfsg(6)) { break; }
                            step = imdkgi.jqxexv(100);
                            continue;
                        case -95:
                            hash = remainder.ToString(imdkgv.cmwfsd(11535)).GetHashCode();
                            step = -54;
                            continue;
                        case -94:
                            // Early stop before imdkau.
                            return;
                        default:
                            step = imdkgi.jqxexv(97);
                            continue;
                    }
                    break;
                }
            }
            // Passes the seed on to imdkau.mlvyyu.
            imdkau.mlvyyu(seed, key, context);
        }
    }

    /// <summary>
    /// Seventh void stage, with the same reduce-and-branch shape.
    /// </summary>
    internal static class imdkau
    {
        internal static void mlvyyu(ulong seed, string key, imdkez context)
        {
            int hash = default;
            bool passOn = false;
            // Applies this stage's modulus before the state machine runs.
            seed %= (ulong)(long)imdkgw.cmwfsg(795);
            int state = imdkgw.cmwfsg(7);
            while (true)
            {
                state ^= imdkgw.cmwfsg(1080);
                switch (state)
                {
                    case 98:
                        // Divides by imdkgw.cmwfsg(9), a small index, then compares with the
                        // bound.
                        if (seed % (ulong)(long)imdkgw.cmwfsg(9) >= (ulong)(long)imdkgw.cmwfsg(4)) { break; }
                        state = 5;
                        continue;
                    case 99:
                        state = imdkgw.cmwfsg(6);
                        continue;
                    case 100:
                        if (seed >= (ulong)(long)imdkgw.cmwfsg(796)) { passOn = true; break; }
                        state = 2;
                        continue;
                    case 101:
                        // XORs the seed before it reaches imdkav.
                        seed ^= (ulong)imdkgw.cmwfsg(797);
                        break;
                    default:
                        state = imdkgw.cmwfsg(7);
                        continue;
                }
                break;
            }
            if (!passOn)
            {
                ulong remainder = seed % (ulong)(long)imdkgw.cmwfsg(798);
                int step = imdkgw.cmwfsg(1);
                while (true)
                {
                    step ^= imdkgw.cmwfsg(1080);
                    switch (step)
                    {
                        case 96:
                            step = 0;
                            continue;
                        case 97:
                            hash = remainder.ToString(imdkgv.cmwfsd(11533)).GetHashCode();
                            step = 2;
                            continue;
                        case 98:
                            if (System.Linq.Enumerable.Count(System.Linq.Enumerable.ToArray((hash.ToString() + imdkgv.cmwfsd(10995)))) >= imdkgw.cmwfsg(6)) { break; }
                            step = 3;
                            continue;
                        case 99:
                            // Silent stop; the last stage and imdkaw.vbuucg are skipped.
                            return;
                        default:
                            step = imdkgw.cmwfsg(1);
                            continue;
                    }
                    break;
                }
            }
            // Forwards to the final seed stage.
            imdkav.sqkjry(seed, key, context);
        }
    }

    /// <summary>
    /// Last void stage before imdkaw.vbuucg.
    /// </summary>
    internal static class imdkav
    {
        /// <summary>
        /// After its checks the seed, possibly XORed, is handed to imdkaw.vbuucg together with the
        /// original key and context.
        /// </summary>
        internal static void sqkjry(ulong seed, string key, imdkez context)
        {
            int hash = default;
            bool passOn = false;
            seed %= (ulong)(long)imdkgw.cmwfsg(799);
            int state = imdkeg.abirrp(66);
            while (true)
            {
                state ^= imdkgw.cmwfsg(483);
                switch (state)
                {
                    case -101:
                        // At the threshold the stage forwards without hashing.
                        if (seed >= (ulong)(long)imdkgw.cmwfsg(800)) { passOn = true; break; }
                        state = imdkex.qgkxlg(67);
                        continue;
                    case -100:
                        if (seed % (ulong)(long)imdkgw.cmwfsg(341) >= (ulong)(long)imdkgw.cmwfsg(4)) { break; }
                        state = -3;
                        continue;
                    case -99:
                        state = -2;
                        continue;
                    case -98:
                        seed ^= (ulong)imdkgw.cmwfsg(801);
                        break;
                    default:
                        state = imdkeg.abirrp(66);
                        continue;
                }
                break;
            }
            if (!passOn)
            {
                ulong remainder = seed % (ulong)(long)imdkgw.cmwfsg(802);
                int step = imdkeg.abirrp(58);
                while (true)
                {
                    step ^= imdkgw.cmwfsg(554);
                    switch (step)
                    {
                        case -104:
                            hash = remainder.ToString(imdkgv.cmwfsd(11003)).GetHashCode();
                            step = -8;
                            continue;
                        case -103:
                            step = -5;
                            continue;
                        case -102:
                            if (System.Linq.Enumerable.Count(System.Linq.Enumerable.ToArray((hash.ToString() + imdkgv.cmwfsd(10978)))) >= imdkgw.cmwfsg(6)) { break; }
                            step = imdkex.qgkxlg(73);
                            continue;
                        case -101:
                            // A return here means imdkaw.vbuucg is never called for this input.
                            return;
                        default:
                            step = imdkeg.abirrp(58);
                            continue;
                    }
                    break;
                }
            }
            // The only call out of the void chain, reached only if no void stage returned early.
            imdkaw.vbuucg(seed, key, context);
        }
    }
}
