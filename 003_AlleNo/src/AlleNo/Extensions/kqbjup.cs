/*
 * Chains of static methods that each take a seed, a key and a context, reduce the seed modulo a
 * value from kqbkfv.deqiby, and then run two switch-driven loops whose case labels are reached by
 * XORing an integer state with further looked-up values. Either loop can hand the key, the context
 * and the current seed to the next class, so the bool chain runs kqbjup, kqbjuq, kqbjur, kqbjus,
 * kqbjut and then kqbkbx.iourhe, unless kqbjut's static flag is set, in which case kqbjut runs a
 * loop of its own. A second, void chain starts at the public kqbjuu.ishvcy with a looked-up seed
 * and runs from kqbjuv through kqbjve, which can pass on to kqbjvf.ilekii. The static flag
 * kqbjut.poajho is the only state kept between calls; every other value is a local or a parameter.
 * Most constants and format strings come from kqbkfv.deqiby, kqbkfu.deqibv, kqbkef.logcsf,
 * kqbkfg.yrbxel, kqbjry.wcfvew and kqbkdg.fbccsp.
 */
using System;
using System.Linq;

namespace AlleNo.Extensions
{
    /// <summary>
    /// First link of the bool chain: any call either ends in this class's own return case or is
    /// handed, with its seed at that moment, to kqbjuq.hdjcwx.
    /// </summary>
    static class kqbjup
    {

        /// <summary>
        /// The bool and result come from whichever method finally handles the call; when this
        /// method returns on its own, result is null unless the format case ran earlier in the
        /// second loop.
        /// </summary>
        internal static bool prpedp(ulong seed, string key, kqbkdw context, out string result)
        {
            // An out parameter must be assigned on every path, and null is what the caller sees if
            // the second loop returns before the format case runs.
            result = null;
            // Stays 0 until the hashing case runs, so a length check that comes before it measures
            // the text "0" plus the suffix.
            int hash = 0;
            // Reduces the caller's seed below the looked-up modulus, so every comparison and
            // format below works on the reduced value; a modulus of 0 would throw
            // DivideByZeroException.
            seed %= (ulong)kqbkfv.deqiby(250);
            // Cleared by both exits of the first loop, and mix records which exit was taken; the
            // forwarding branch returns directly instead.
            bool scrambling = true;
            bool mix = false;
            // Starting value for the first loop; each pass XORs it with kqbkfv.deqiby(830) before
            // the switch, so the labels are matched against the XORed value and not against this
            // start.
            int state = kqbkfv.deqiby(6);
            while (scrambling)
            {
                state ^= kqbkfv.deqiby(830);
                switch (state)
                {
                    case 102:
                        // Forwarding needs the reduced seed to reach the bound from index 251; the
                        // callee's bool and result become this method's.
                        if (seed >= (ulong)kqbkfv.deqiby(251))
                        {
                            return kqbjuq.hdjcwx(seed, key, context, out result);
                        }

                        state = 2;
                        break;

                    case 103:
                        // When the seed's remainder reaches the threshold from index 20, the loop
                        // ends with mix still false, so the seed goes into the second loop without
                        // the XOR.
                        if (seed % (ulong)kqbkfv.deqiby(252) >= (ulong)kqbkfv.deqiby(20))
                        {
                            scrambling = false;
                            break;
                        }

                        state = 12;
                        break;

                    case 104:
                        state = 13;
                        break;

                    case 105:
                        // Sets mix before leaving, which makes the block after the loop XOR the
                        // seed with kqbkfv.deqiby(253).
                        mix = true;
                        scrambling = false;
                        break;

                    default:
                        // Restores the starting value; as long as kqbkfv.deqiby(830) returns the
                        // same value each time, the next pass computes the same state as the first
                        // pass did.
                        state = kqbkfv.deqiby(6);
                        break;
                }
            }

            if (mix)
            {
                // Applied after the reduction, so the XOR can lift the seed back above the earlier
                // modulus; the format case and any forwarding below see this changed seed.
                seed ^= (ulong)kqbkfv.deqiby(253);
            }

            // remainder is read only by the hashing case, which formats it with the string from
            // kqbkfu.deqibv(638).
            ulong remainder = seed % (ulong)kqbkfv.deqiby(254);
            // The second loop has no exit flag and only ends through one of its return statements;
            // it XORs step with kqbkfv.deqiby(556) on every pass.
            int step = kqbkef.logcsf(67);
            while (true)
            {
                step ^= kqbkfv.deqiby(556);
                switch (step)
                {
                    case -101:
                        // Puts the seed's current value, after any mix, into the looked-up format
                        // string; the caller receives this text only if this method returns
                        // through its own return case.
                        result = string.Format(kqbkfu.deqibv(614), seed);
                        step = kqbkef.logcsf(61);
                        break;

                    case -100:
                        result.Substring(kqbkfv.deqiby(0), result.Length - kqbkfv.deqiby(1));
                        step = -62;
                        break;

                    case -99:
                        step = -1;
                        break;

                    case -98:
                        // Counts the characters of the hash's decimal text plus a looked-up
                        // suffix. An int prints as 1 to 11 characters (0 gives 1, -2147483648
                        // gives 11), so whether this reaches the bound from index 6 depends on the
                        // hash and on the suffix length.
                        if ((hash.ToString() + kqbkfu.deqibv(629)).ToArray().Count() >= kqbkfv.deqiby(6))
                        {
                            return kqbjuq.hdjcwx(seed, key, context, out result);
                        }

                        step = -7;
                        break;

                    case -97:
                        // On runtimes that randomize string hashing, this value can differ from
                        // one process to the next, so the length of its text, and with it the
                        // check in the forwarding case, can differ between runs.
                        hash = remainder.ToString(kqbkfu.deqibv(638)).GetHashCode();
                        step = -4;
                        break;

                    case -96:
                        // Returns without assigning result again, so the caller gets null or the
                        // formatted seed, depending on whether the format case ran first.
                        return kqbkfv.deqiby(0) != 0;

                    default:
                        // Same restart as the first loop's default, here back to
                        // kqbkef.logcsf(67).
                        step = kqbkef.logcsf(67);
                        break;
                }
            }
        }

    }



    /// <summary>
    /// Second link of the bool chain, with the same two-loop shape as kqbjup.prpedp and its own
    /// lookups; both forwarding branches pass to kqbjur.tcdbaw.
    /// </summary>
    static class kqbjuq
    {

        /// <summary>
        /// Returns the result of kqbjur.tcdbaw, or its own bool with result either null or the seed
        /// formatted by kqbkfu.deqibv(929).
        /// </summary>
        internal static bool hdjcwx(ulong seed, string key, kqbkdw context, out string result)
        {
            result = null;
            int hash = 0;
            // When called from kqbjup.prpedp, the seed has already been reduced there, so this
            // narrows it again instead of starting from the caller's original value.
            seed %= (ulong)kqbkfv.deqiby(255);
            bool scrambling = true;
            bool mix = false;
            // The first loop starts here and XORs with kqbkfv.deqiby(202) on each pass; the
            // default case brings it back to this value.
            int state = kqbkfv.deqiby(14);
            while (scrambling)
            {
                state ^= kqbkfv.deqiby(202);
                switch (state)
                {
                    case 106:
                        // Reaching the index-12 threshold ends the loop with mix false, so the XOR
                        // with index 258 is skipped.
                        if (seed % (ulong)kqbkfv.deqiby(257) >= (ulong)kqbkfv.deqiby(12))
                        {
                            scrambling = false;
                            break;
                        }

                        state = 10;
                        break;

                    case 107:
                        state = 12;
                        break;

                    case 108:
                        // The reduced seed compared with index 256 decides whether the whole call
                        // moves on to kqbjur.tcdbaw at this point.
                        if (seed >= (ulong)kqbkfv.deqiby(256))
                        {
                            return kqbjur.tcdbaw(seed, key, context, out result);
                        }

                        state = kqbkfv.deqiby(40);
                        break;

                    case 109:
                        // Taking this exit means the seed is XORed with kqbkfv.deqiby(258) before
                        // the remainder is computed.
                        mix = true;
                        scrambling = false;
                        break;

                    default:
                        state = kqbkfv.deqiby(14);
                        break;
                }
            }

            if (mix)
            {
                seed ^= (ulong)kqbkfv.deqiby(258);
            }

            // The modulus here comes from index 8; the hashing case formats this remainder with
            // kqbkfu.deqibv(931).
            ulong remainder = seed % (ulong)kqbkfv.deqiby(8);
            // The second loop starts from kqbkfv.deqiby(6) and XORs with index 1088 on each pass.
            int step = kqbkfv.deqiby(6);
            while (true)
            {
                step ^= kqbkfv.deqiby(1088);
                switch (step)
                {
                    case 99:
                        step = 5;
                        break;

                    case 100:
                        // The hash text plus the suffix from index 922 must reach the index-6
                        // length for control to pass to kqbjur.tcdbaw; hash is still 0 here unless
                        // the hashing case ran on an earlier pass.
                        if ((hash.ToString() + kqbkfu.deqibv(922)).ToArray().Count() >= kqbkfv.deqiby(6))
                        {
                            return kqbjur.tcdbaw(seed, key, context, out result);
                        }

                        step = 1;
                        break;

                    case 101:
                        hash = remainder.ToString(kqbkfu.deqibv(931)).GetHashCode();
                        step = kqbkfv.deqiby(5);
                        break;

                    case 102:
                        result.Substring(kqbkfv.deqiby(0), result.Length - kqbkfv.deqiby(1));
                        step = 14;
                        break;

                    case 103:
                        // Formats the possibly mixed seed with kqbkfu.deqibv(929); result keeps
                        // this text only if the method later returns through its own return case.
                        result = string.Format(kqbkfu.deqibv(929), seed);
                        step = 0;
                        break;

                    case 104:
                        // This method's own exit; the bool depends only on kqbkfv.deqiby(0) and
                        // not on the seed, key or context.
                        return kqbkfv.deqiby(0) != 0;

                    default:
                        step = kqbkfv.deqiby(6);
                        break;
                }
            }
        }

    }



    /// <summary>
    /// Third link of the bool chain; its forwarding branches go to kqbjus.aqxwxx.
    /// </summary>
    static class kqbjur
    {

        /// <summary>
        /// Same contract as the previous links: the caller gets either kqbjus.aqxwxx's outcome or
        /// this method's own bool, with result null or the seed formatted by index 982.
        /// </summary>
        internal static bool tcdbaw(ulong seed, string key, kqbkdw context, out string result)
        {
            result = null;
            int hash = 0;
            // Reduction by index 259, before any comparison reads the seed.
            seed %= (ulong)kqbkfv.deqiby(259);
            bool scrambling = true;
            bool mix = false;
            // The start comes from kqbkfv.deqiby(0) and is XORed with index 1087 on each pass; the
            // default case resets to it.
            int state = kqbkfv.deqiby(0);
            while (scrambling)
            {
                state ^= kqbkfv.deqiby(1087);
                switch (state)
                {
                    case 106:
                        // A seed at or above the index-260 bound leaves for kqbjus.aqxwxx without
                        // reaching the mix step.
                        if (seed >= (ulong)kqbkfv.deqiby(260))
                        {
                            return kqbjus.aqxwxx(seed, key, context, out result);
                        }

                        state = 1;
                        break;

                    case 107:
                        // A remainder against index 261 at or above index 46 ends the loop
                        // unmixed.
                        if (seed % (ulong)kqbkfv.deqiby(261) >= (ulong)kqbkfv.deqiby(46))
                        {
                            scrambling = false;
                            break;
                        }

                        state = 7;
                        break;

                    case 108:
                        state = kqbkfv.deqiby(4);
                        break;

                    case 109:
                        // mix set here means the seed is XORed with kqbkfv.deqiby(262) below.
                        mix = true;
                        scrambling = false;
                        break;

                    default:
                        state = kqbkfv.deqiby(0);
                        break;
                }
            }

            if (mix)
            {
                seed ^= (ulong)kqbkfv.deqiby(262);
            }

            // The remainder uses index 263 and feeds only the hashing case with format index 976.
            ulong remainder = seed % (ulong)kqbkfv.deqiby(263);
            // The second loop starts at kqbkfv.deqiby(14) and XORs with index 53 on each pass.
            int step = kqbkfv.deqiby(14);
            while (true)
            {
                step ^= kqbkfv.deqiby(53);
                switch (step)
                {
                    case 109:
                        // Forwards when the hash text plus the index-974 suffix is long enough;
                        // otherwise step moves to 21 for the next XOR.
                        if ((hash.ToString() + kqbkfu.deqibv(974)).ToArray().Count() >= kqbkfv.deqiby(6))
                        {
                            return kqbjus.aqxwxx(seed, key, context, out result);
                        }

                        step = 21;
                        break;

                    case 110:
                        result.Substring(kqbkfv.deqiby(0), result.Length - kqbkfv.deqiby(1));
                        step = 22;
                        break;

                    case 111:
                        hash = remainder.ToString(kqbkfu.deqibv(976)).GetHashCode();
                        step = 9;
                        break;

                    case 112:
                        step = 20;
                        break;

                    case 113:
                        // Formats the possibly mixed seed with kqbkfu.deqibv(982).
                        result = string.Format(kqbkfu.deqibv(982), seed);
                        step = kqbkfv.deqiby(41);
                        break;

                    case 114:
                        // Own exit, with the same index-0 test as the other links.
                        return kqbkfv.deqiby(0) != 0;

                    default:
                        step = kqbkfv.deqiby(14);
                        break;
                }
            }
        }

    }



    /// <summary>
    /// Fourth link of the bool chain; both forwarding branches go to kqbjut.ptvrkj, which holds the
    /// static flag.
    /// </summary>
    static class kqbjus
    {

        /// <summary>
        /// The result comes from kqbjut.ptvrkj if either forwarding branch fires, or otherwise from
        /// the return case, with result null or the seed formatted by index 769.
        /// </summary>
        internal static bool aqxwxx(ulong seed, string key, kqbkdw context, out string result)
        {
            result = null;
            int hash = 0;
            // Reduction by index 264, after whatever reductions earlier links applied.
            seed %= (ulong)kqbkfv.deqiby(264);
            bool scrambling = true;
            bool mix = false;
            // The first loop starts at kqbkfv.deqiby(8) and XORs with index 485 on each pass.
            int state = kqbkfv.deqiby(8);
            while (scrambling)
            {
                state ^= kqbkfv.deqiby(485);
                switch (state)
                {
                    case 102:
                        // A reduced seed at or above index 265 hands the call to kqbjut.ptvrkj.
                        if (seed >= (ulong)kqbkfv.deqiby(265))
                        {
                            return kqbjut.ptvrkj(seed, key, context, out result);
                        }

                        state = 11;
                        break;

                    case 103:
                        state = 4;
                        break;

                    case 104:
                        // The remainder against index 266 compared with index 14 decides the
                        // unmixed exit.
                        if (seed % (ulong)kqbkfv.deqiby(266) >= (ulong)kqbkfv.deqiby(14))
                        {
                            scrambling = false;
                            break;
                        }

                        state = kqbkfv.deqiby(41);
                        break;

                    case 105:
                        mix = true;
                        scrambling = false;
                        break;

                    default:
                        state = kqbkfv.deqiby(8);
                        break;
                }
            }

            if (mix)
            {
                // XOR with index 267 when the mixing exit was taken.
                seed ^= (ulong)kqbkfv.deqiby(267);
            }

            ulong remainder = seed % (ulong)kqbkfv.deqiby(268);
            // The second loop starts at kqbkef.logcsf(72) and also XORs with index 485.
            int step = kqbkef.logcsf(72);
            while (true)
            {
                step ^= kqbkfv.deqiby(485);
                switch (step)
                {
                    case -100:
                        hash = remainder.ToString(kqbkfu.deqibv(771)).GetHashCode();
                        // The next step comes from kqbkdg.fbccsp(95), the only use of that helper
                        // in these chains.
                        step = kqbkdg.fbccsp(95);
                        break;

                    case -99:
                        result = string.Format(kqbkfu.deqibv(769), seed);
                        step = -3;
                        break;

                    case -98:
                        result.Substring(kqbkfv.deqiby(0), result.Length - kqbkfv.deqiby(1));
                        step = -62;
                        break;

                    case -97:
                        step = -4;
                        break;

                    case -96:
                        // The length check with suffix index 784 is the second way to reach
                        // kqbjut.ptvrkj.
                        if ((hash.ToString() + kqbkfu.deqibv(784)).ToArray().Count() >= kqbkfv.deqiby(6))
                        {
                            return kqbjut.ptvrkj(seed, key, context, out result);
                        }

                        step = -2;
                        break;

                    case -95:
                        // Own exit, returning kqbkfv.deqiby(0) != 0.
                        return kqbkfv.deqiby(0) != 0;

                    default:
                        step = kqbkef.logcsf(72);
                        break;
                }
            }
        }

    }



    /// <summary>
    /// Last link of the bool chain: unlike the earlier links it adds the clock to the seed and
    /// keeps a static flag, and with the flag clear it passes the call to kqbkbx.iourhe.
    /// </summary>
    static class kqbjut
    {
        /// <summary>
        /// Process-wide flag shared by every call; ptvrkj only ever changes it from false to true,
        /// and once it is true each later call skips the comparison and goes straight into the loop
        /// branch.
        /// </summary>
        internal static bool poajho = false;

        /// <summary>
        /// Returns either kqbkbx.iourhe's outcome or, when the flag is set, the bool from the inner
        /// return, with result null or context formatted by index 842.
        /// </summary>
        internal static bool ptvrkj(ulong seed, string key, kqbkdw context, out string result)
        {
            // Assigned first because the loop branch can return before the format case runs.
            result = null;
            // DateTime.Now.Millisecond is 0 to 999, so calls with the same seed can differ; for
            // example, a seed of 40 at millisecond 250 becomes 290.
            seed += (ulong)DateTime.Now.Millisecond;
            // combined is the adjusted seed's decimal digits followed by key and context formatted
            // with kqbkfu.deqibv(822), which uses context's ToString.
            string combined = seed.ToString() + string.Format(kqbkfu.deqibv(822), key, context);
            if (!poajho)
            {
                // Compares combined with the seed alone formatted by kqbkfu.deqibv(836); the flag
                // is set only on an exact ordinal string match, and stays set afterwards.
                poajho = combined == seed.ToString(kqbkfu.deqibv(836));
            }

            if (poajho)
            {
                // Two counters: state picks the outer case and step picks the inner case, each
                // starting from a looked-up helper value.
                int step = kqbkef.logcsf(79);
                int state = kqbjry.wcfvew(106);
                while (true)
                {
                    // state is XORed with index 485 on every pass, and advance is reset each time,
                    // so only a case that sets it moves step forward.
                    state ^= kqbkfv.deqiby(485);
                    bool advance = false;
                    switch (state)
                    {
                        case -109:
                            // The inner switch runs only when the outer state lands on -109, so
                            // step changes only through the advance block or the restart case.
                            switch (step)
                            {
                                case -105:
                                    // Formats the context alone; the key and the seed are not part
                                    // of this text.
                                    result = string.Format(kqbkfu.deqibv(842), context);
                                    step = kqbkef.logcsf(72);
                                    advance = true;
                                    break;

                                case -104:
                                    step = -2;
                                    advance = true;
                                    break;

                                case -103:
                                    result.Substring(kqbkfv.deqiby(0), result.Length - kqbkfv.deqiby(1));
                                    step = -4;
                                    advance = true;
                                    break;

                                case -102:
                                    // The only way out of this branch: it returns kqbkfv.deqiby(1)
                                    // != 0 and leaves result as the format case set it, or null.
                                    return kqbkfv.deqiby(1) != 0;

                                default:
                                    // An unmatched step sends the outer state to -10 without
                                    // advancing step, so the next pass XORs -10.
                                    state = -10;
                                    break;
                            }

                            break;

                        case -108:
                            state = -9;
                            break;

                        case -107:
                            // Restart case: resets both counters to their starting values, just as
                            // on entry to the branch.
                            step = kqbkef.logcsf(79);
                            state = kqbjry.wcfvew(106);
                            break;

                        case -106:
                            // Requests an advance without running the inner switch, so step moves
                            // on once without any inner case running.
                            advance = true;
                            break;

                        default:
                            state = kqbkfg.yrbxel(80);
                            break;
                    }

                    if (advance)
                    {
                        // After an advance, step is XORed with index 1088 and state goes back to
                        // kqbkfg.yrbxel(80), so the inner switch sees the new step only on a later
                        // pass.
                        step ^= kqbkfv.deqiby(1088);
                        state = kqbkfg.yrbxel(80);
                    }
                }
            }

            // With the flag clear, the call goes to kqbkbx.iourhe with the original key and
            // context; the seed, clock-adjusted or not, is not passed on.
            return kqbkbx.iourhe(key, context, out result);
        }

    }



    /// <summary>
    /// Entry point for the void chain; it holds no state.
    /// </summary>
    static class kqbjuu
    {

        /// <summary>
        /// The caller supplies no seed: it is looked up at index 269, so every call starts from the
        /// same value as long as that lookup is fixed.
        /// </summary>
        public static void ishvcy(string key, kqbkdw context)
        {
            ulong seed = (ulong)kqbkfv.deqiby(269);
            kqbjuv.ytxxxl(seed, key, context);
        }

    }



    /// <summary>
    /// First link of the void chain; with no output, a call that returns here without forwarding
    /// has no visible effect from this method.
    /// </summary>
    static class kqbjuv
    {

        /// <summary>
        /// Either calls kqbjuw.mbvgpv and returns, or returns through the second loop's plain
        /// return; it keeps no result and changes nothing outside its locals.
        /// </summary>
        internal static void ytxxxl(ulong seed, string key, kqbkdw context)
        {
            int hash = 0;
            // Reduces the looked-up entry seed by index 270 before the comparisons.
            seed %= (ulong)kqbkfv.deqiby(270);
            bool scrambling = true;
            bool mix = false;
            // The first loop starts at kqbkfv.deqiby(5) and XORs with index 32 on each pass.
            int state = kqbkfv.deqiby(5);
            while (scrambling)
            {
                state ^= kqbkfv.deqiby(32);
                switch (state)
                {
                    case 108:
                        state = kqbkfv.deqiby(0);
                        break;

                    case 109:
                        // The remainder against index 119 compared with index 8 gives the unmixed
                        // exit.
                        if (seed % (ulong)kqbkfv.deqiby(119) >= (ulong)kqbkfv.deqiby(8))
                        {
                            scrambling = false;
                            break;
                        }

                        state = 3;
                        break;

                    case 110:
                        // At or above the index-271 bound the call moves on to kqbjuw.mbvgpv and
                        // this method returns at once.
                        if (seed >= (ulong)kqbkfv.deqiby(271))
                        {
                            kqbjuw.mbvgpv(seed, key, context);
                            return;
                        }

                        state = 1;
                        break;

                    case 111:
                        mix = true;
                        scrambling = false;
                        break;

                    default:
                        state = kqbkfv.deqiby(5);
                        break;
                }
            }

            if (mix)
            {
                // The mixing exit XORs the seed with index 272, which can push it above the
                // earlier modulus.
                seed ^= (ulong)kqbkfv.deqiby(272);
            }

            // Remainder by index 273, formatted by kqbkfu.deqibv(877) in the hashing case.
            ulong remainder = seed % (ulong)kqbkfv.deqiby(273);
            int step = kqbkef.logcsf(76);
            while (true)
            {
                step ^= kqbkfv.deqiby(997);
                switch (step)
                {
                    case -100:
                        hash = remainder.ToString(kqbkfu.deqibv(877)).GetHashCode();
                        step = -11;
                        break;

                    case -99:
                        // Second route to kqbjuw.mbvgpv: the hash text plus the index-883 suffix
                        // must reach the index-6 length.
                        if ((hash.ToString() + kqbkfu.deqibv(883)).ToArray().Count() >= kqbkfv.deqiby(6))
                        {
                            kqbjuw.mbvgpv(seed, key, context);
                            return;
                        }

                        step = -9;
                        break;

                    case -98:
                        step = -10;
                        break;

                    case -97:
                        // Plain return: the chain stops here and nothing further runs.
                        return;

                    default:
                        step = kqbkef.logcsf(76);
                        break;
                }
            }
        }

    }



    /// <summary>
    /// Second void link, forwarding to kqbjux.slaisx.
    /// </summary>
    static class kqbjuw
    {

        /// <summary>
        /// Same pattern as kqbjuv.ytxxxl, with its own moduli and keys; it ends either in
        /// kqbjux.slaisx or in the plain return case.
        /// </summary>
        internal static void mbvgpv(ulong seed, string key, kqbkdw context)
        {
            int hash = 0;
            // Reduction by index 274 on top of the reduction kqbjuv.ytxxxl already applied.
            seed %= (ulong)kqbkfv.deqiby(274);
            bool scrambling = true;
            bool mix = false;
            // Starts at kqbkfv.deqiby(12) and XORs with index 573 on each pass.
            int state = kqbkfv.deqiby(12);
            while (scrambling)
            {
                state ^= kqbkfv.deqiby(573);
                switch (state)
                {
                    case 106:
                        // The remainder against index 276 compared with index 41 decides the
                        // unmixed exit.
                        if (seed % (ulong)kqbkfv.deqiby(276) >= (ulong)kqbkfv.deqiby(41))
                        {
                            scrambling = false;
                            break;
                        }

                        state = 6;
                        break;

                    case 107:
                        state = 0;
                        break;

                    case 108:
                        // A seed at or above index 275 forwards to kqbjux.slaisx.
                        if (seed >= (ulong)kqbkfv.deqiby(275))
                        {
                            kqbjux.slaisx(seed, key, context);
                            return;
                        }

                        state = kqbkfv.deqiby(1);
                        break;

                    case 109:
                        mix = true;
                        scrambling = false;
                        break;

                    default:
                        state = kqbkfv.deqiby(12);
                        break;
                }
            }

            if (mix)
            {
                // XOR with index 277 only after the mixing exit.
                seed ^= (ulong)kqbkfv.deqiby(277);
            }

            ulong remainder = seed % (ulong)kqbkfv.deqiby(278);
            // The second loop starts at kqbkfv.deqiby(14) with XOR key index 1088.
            int step = kqbkfv.deqiby(14);
            while (true)
            {
                step ^= kqbkfv.deqiby(1088);
                switch (step)
                {
                    case 109:
                        hash = remainder.ToString(kqbkfu.deqibv(146)).GetHashCode();
                        step = 8;
                        break;

                    case 110:
                        // The length check with suffix index 144 forwards to kqbjux.slaisx.
                        if ((hash.ToString() + kqbkfu.deqibv(144)).ToArray().Count() >= kqbkfv.deqiby(6))
                        {
                            kqbjux.slaisx(seed, key, context);
                            return;
                        }

                        step = kqbkfv.deqiby(11);
                        break;

                    case 111:
                        step = 9;
                        break;

                    case 112:
                        return;

                    default:
                        step = kqbkfv.deqiby(14);
                        break;
                }
            }
        }

    }



    /// <summary>
    /// Third void link, forwarding to kqbjuy.gjmtdq.
    /// </summary>
    static class kqbjux
    {

        /// <summary>
        /// Ends in kqbjuy.gjmtdq or in the plain return; the seed it passes on is reduced by index
        /// 279 and possibly XORed with index 282.
        /// </summary>
        internal static void slaisx(ulong seed, string key, kqbkdw context)
        {
            int hash = 0;
            seed %= (ulong)kqbkfv.deqiby(279);
            bool scrambling = true;
            bool mix = false;
            // Starts at kqbkfv.deqiby(6) and XORs with index 883 on each pass.
            int state = kqbkfv.deqiby(6);
            while (scrambling)
            {
                state ^= kqbkfv.deqiby(883);
                switch (state)
                {
                    case 109:
                        state = 0;
                        break;

                    case 110:
                        // A seed at or above the index-280 bound moves the call on to
                        // kqbjuy.gjmtdq.
                        if (seed >= (ulong)kqbkfv.deqiby(280))
                        {
                            kqbjuy.gjmtdq(seed, key, context);
                            return;
                        }

                        state = 2;
                        break;

                    case 111:
                        // The remainder against index 281 compared with index 12 gives the unmixed
                        // exit.
                        if (seed % (ulong)kqbkfv.deqiby(281) >= (ulong)kqbkfv.deqiby(12))
                        {
                            scrambling = false;
                            break;
                        }

                        state = 29;
                        break;

                    case 112:
                        mix = true;
                        scrambling = false;
                        break;

                    default:
                        state = kqbkfv.deqiby(6);
                        break;
                }
            }

            if (mix)
            {
                seed ^= (ulong)kqbkfv.deqiby(282);
            }

            ulong remainder = seed % (ulong)kqbkfv.deqiby(283);
            // The second loop starts from kqbkfg.yrbxel(77) and XORs with index 997.
            int step = kqbkfg.yrbxel(77);
            while (true)
            {
                step ^= kqbkfv.deqiby(997);
                switch (step)
                {
                    case -98:
                        hash = remainder.ToString(kqbkfu.deqibv(159)).GetHashCode();
                        step = -56;
                        break;

                    case -97:
                        step = -9;
                        break;

                    case -96:
                        // Forwards when the hash text plus the index-166 suffix reaches the
                        // index-6 length.
                        if ((hash.ToString() + kqbkfu.deqibv(166)).ToArray().Count() >= kqbkfv.deqiby(6))
                        {
                            kqbjuy.gjmtdq(seed, key, context);
                            return;
                        }

                        step = -55;
                        break;

                    case -95:
                        return;

                    default:
                        step = kqbkfg.yrbxel(77);
                        break;
                }
            }
        }

    }



    /// <summary>
    /// Fourth void link, forwarding to kqbjuz.cdcroq.
    /// </summary>
    static class kqbjuy
    {

        /// <summary>
        /// Reduces by index 284, possibly XORs with index 287, and ends in kqbjuz.cdcroq or the
        /// plain return.
        /// </summary>
        internal static void gjmtdq(ulong seed, string key, kqbkdw context)
        {
            int hash = 0;
            seed %= (ulong)kqbkfv.deqiby(284);
            bool scrambling = true;
            bool mix = false;
            // Starts at kqbkfv.deqiby(41) and XORs with index 53 on each pass.
            int state = kqbkfv.deqiby(41);
            while (scrambling)
            {
                state ^= kqbkfv.deqiby(53);
                switch (state)
                {
                    case 109:
                        state = 9;
                        break;

                    case 110:
                        // The index-285 bound decides whether to forward to kqbjuz.cdcroq.
                        if (seed >= (ulong)kqbkfv.deqiby(285))
                        {
                            kqbjuz.cdcroq(seed, key, context);
                            return;
                        }

                        state = kqbkfv.deqiby(14);
                        break;

                    case 111:
                        // The remainder against index 286 compared with index 14 is the unmixed
                        // exit.
                        if (seed % (ulong)kqbkfv.deqiby(286) >= (ulong)kqbkfv.deqiby(14))
                        {
                            scrambling = false;
                            break;
                        }

                        state = 20;
                        break;

                    case 112:
                        mix = true;
                        scrambling = false;
                        break;

                    default:
                        state = kqbkfv.deqiby(41);
                        break;
                }
            }

            if (mix)
            {
                seed ^= (ulong)kqbkfv.deqiby(287);
            }

            ulong remainder = seed % (ulong)kqbkfv.deqiby(288);
            // The second loop starts at kqbkef.logcsf(72) and XORs with index 202.
            int step = kqbkef.logcsf(72);
            while (true)
            {
                step ^= kqbkfv.deqiby(202);
                switch (step)
                {
                    case -106:
                        // Forwards when the index-190 suffix added to the hash text is long
                        // enough.
                        if ((hash.ToString() + kqbkfu.deqibv(190)).ToArray().Count() >= kqbkfv.deqiby(6))
                        {
                            kqbjuz.cdcroq(seed, key, context);
                            return;
                        }

                        step = -2;
                        break;

                    case -105:
                        step = -16;
                        break;

                    case -104:
                        hash = remainder.ToString(kqbkfu.deqibv(199)).GetHashCode();
                        step = kqbkef.logcsf(79);
                        break;

                    case -103:
                        return;

                    default:
                        step = kqbkef.logcsf(72);
                        break;
                }
            }
        }

    }



    /// <summary>
    /// Fifth void link, forwarding to kqbjva.bydqeg.
    /// </summary>
    static class kqbjuz
    {

        /// <summary>
        /// Reduces by index 289, possibly XORs with index 292, and either forwards or returns.
        /// </summary>
        internal static void cdcroq(ulong seed, string key, kqbkdw context)
        {
            int hash = 0;
            seed %= (ulong)kqbkfv.deqiby(289);
            bool scrambling = true;
            bool mix = false;
            // Starts at kqbkfv.deqiby(28) and XORs with index 485 on each pass.
            int state = kqbkfv.deqiby(28);
            while (scrambling)
            {
                state ^= kqbkfv.deqiby(485);
                switch (state)
                {
                    case 107:
                        // A seed at or above index 290 forwards to kqbjva.bydqeg.
                        if (seed >= (ulong)kqbkfv.deqiby(290))
                        {
                            kqbjva.bydqeg(seed, key, context);
                            return;
                        }

                        state = 14;
                        break;

                    case 108:
                        state = 15;
                        break;

                    case 109:
                        // The remainder against index 291 compared with index 41 gives the unmixed
                        // exit.
                        if (seed % (ulong)kqbkfv.deqiby(291) >= (ulong)kqbkfv.deqiby(41))
                        {
                            scrambling = false;
                            break;
                        }

                        state = kqbkfv.deqiby(40);
                        break;

                    case 110:
                        mix = true;
                        scrambling = false;
                        break;

                    default:
                        state = kqbkfv.deqiby(28);
                        break;
                }
            }

            if (mix)
            {
                seed ^= (ulong)kqbkfv.deqiby(292);
            }

            ulong remainder = seed % (ulong)kqbkfv.deqiby(293);
            // The second loop starts at kqbkfv.deqiby(4), also XORing with index 485.
            int step = kqbkfv.deqiby(4);
            while (true)
            {
                step ^= kqbkfv.deqiby(485);
                switch (step)
                {
                    case 101:
                        hash = remainder.ToString(kqbkfu.deqibv(227)).GetHashCode();
                        step = 4;
                        break;

                    case 102:
                        step = kqbkfv.deqiby(8);
                        break;

                    case 103:
                        // Forwards when the hash text plus the index-225 suffix reaches the
                        // index-6 length.
                        if ((hash.ToString() + kqbkfu.deqibv(225)).ToArray().Count() >= kqbkfv.deqiby(6))
                        {
                            kqbjva.bydqeg(seed, key, context);
                            return;
                        }

                        step = 11;
                        break;

                    case 104:
                        return;

                    default:
                        step = kqbkfv.deqiby(4);
                        break;
                }
            }
        }

    }



    /// <summary>
    /// Sixth void link, forwarding to kqbjvb.phfsnf.
    /// </summary>
    static class kqbjva
    {

        /// <summary>
        /// Reduces by index 294, possibly XORs with index 297, and either forwards or returns.
        /// </summary>
        internal static void bydqeg(ulong seed, string key, kqbkdw context)
        {
            int hash = 0;
            seed %= (ulong)kqbkfv.deqiby(294);
            bool scrambling = true;
            bool mix = false;
            // Starts at kqbkfv.deqiby(41) and XORs with index 202 on each pass.
            int state = kqbkfv.deqiby(41);
            while (scrambling)
            {
                state ^= kqbkfv.deqiby(202);
                switch (state)
                {
                    case 109:
                        // The index-295 bound decides whether to forward to kqbjvb.phfsnf.
                        if (seed >= (ulong)kqbkfv.deqiby(295))
                        {
                            kqbjvb.phfsnf(seed, key, context);
                            return;
                        }

                        state = 9;
                        break;

                    case 110:
                        // The remainder against index 296 compared with index 5 is the unmixed
                        // exit; otherwise the state is set from index 475.
                        if (seed % (ulong)kqbkfv.deqiby(296) >= (ulong)kqbkfv.deqiby(5))
                        {
                            scrambling = false;
                            break;
                        }

                        state = kqbkfv.deqiby(475);
                        break;

                    case 111:
                        state = 8;
                        break;

                    case 112:
                        mix = true;
                        scrambling = false;
                        break;

                    default:
                        state = kqbkfv.deqiby(41);
                        break;
                }
            }

            if (mix)
            {
                seed ^= (ulong)kqbkfv.deqiby(297);
            }

            ulong remainder = seed % (ulong)kqbkfv.deqiby(298);
            // The second loop starts at kqbkfv.deqiby(1) and XORs with index 883.
            int step = kqbkfv.deqiby(1);
            while (true)
            {
                step ^= kqbkfv.deqiby(883);
                switch (step)
                {
                    case 108:
                        hash = remainder.ToString(kqbkfu.deqibv(0)).GetHashCode();
                        step = 3;
                        break;

                    case 109:
                        step = 0;
                        break;

                    case 110:
                        // Forwards when the hash text plus the index-6 suffix string reaches the
                        // index-6 length.
                        if ((hash.ToString() + kqbkfu.deqibv(6)).ToArray().Count() >= kqbkfv.deqiby(6))
                        {
                            kqbjvb.phfsnf(seed, key, context);
                            return;
                        }

                        step = kqbkfv.deqiby(5);
                        break;

                    case 111:
                        return;

                    default:
                        step = kqbkfv.deqiby(1);
                        break;
                }
            }
        }

    }



    /// <summary>
    /// Seventh void link, forwarding to kqbjvc.mwftem.
    /// </summary>
    static class kqbjvb
    {

        /// <summary>
        /// Reduces by index 299, possibly XORs with index 301, and either forwards or returns.
        /// </summary>
        internal static void phfsnf(ulong seed, string key, kqbkdw context)
        {
            int hash = 0;
            seed %= (ulong)kqbkfv.deqiby(299);
            bool scrambling = true;
            bool mix = false;
            // Starts from kqbkef.logcsf(67) and XORs with index 485 on each pass.
            int state = kqbkef.logcsf(67);
            while (scrambling)
            {
                state ^= kqbkfv.deqiby(485);
                switch (state)
                {
                    case -100:
                        // Uses the index-57 modulus, as kqbjve.qemefq does, compared here with
                        // index 28.
                        if (seed % (ulong)kqbkfv.deqiby(57) >= (ulong)kqbkfv.deqiby(28))
                        {
                            scrambling = false;
                            break;
                        }

                        state = kqbkfg.yrbxel(84);
                        break;

                    case -99:
                        state = -2;
                        break;

                    case -98:
                        // A seed at or above index 300 forwards to kqbjvc.mwftem.
                        if (seed >= (ulong)kqbkfv.deqiby(300))
                        {
                            kqbjvc.mwftem(seed, key, context);
                            return;
                        }

                        state = -1;
                        break;

                    case -97:
                        mix = true;
                        scrambling = false;
                        break;

                    default:
                        state = kqbkef.logcsf(67);
                        break;
                }
            }

            if (mix)
            {
                seed ^= (ulong)kqbkfv.deqiby(301);
            }

            ulong remainder = seed % (ulong)kqbkfv.deqiby(302);
            // The second loop starts from kqbkfg.yrbxel(81) and XORs with index 202.
            int step = kqbkfg.yrbxel(81);
            while (true)
            {
                step ^= kqbkfv.deqiby(202);
                switch (step)
                {
                    case -100:
                        step = kqbkfg.yrbxel(85);
                        break;

                    case -99:
                        hash = remainder.ToString(kqbkfu.deqibv(13)).GetHashCode();
                        step = -7;
                        break;

                    case -98:
                        // Forwards when the hash text plus the index-20 suffix is long enough.
                        if ((hash.ToString() + kqbkfu.deqibv(20)).ToArray().Count() >= kqbkfv.deqiby(6))
                        {
                            kqbjvc.mwftem(seed, key, context);
                            return;
                        }

                        step = -8;
                        break;

                    case -97:
                        return;

                    default:
                        step = kqbkfg.yrbxel(81);
                        break;
                }
            }
        }

    }



    /// <summary>
    /// Eighth void link, forwarding to kqbjvd.wkbevt.
    /// </summary>
    static class kqbjvc
    {

        /// <summary>
        /// Reduces by index 303, possibly XORs with index 306, and either forwards or returns.
        /// </summary>
        internal static void mwftem(ulong seed, string key, kqbkdw context)
        {
            int hash = 0;
            seed %= (ulong)kqbkfv.deqiby(303);
            bool scrambling = true;
            bool mix = false;
            // Starts from kqbkfg.yrbxel(77) and XORs with index 573 on each pass.
            int state = kqbkfg.yrbxel(77);
            while (scrambling)
            {
                state ^= kqbkfv.deqiby(573);
                switch (state)
                {
                    case -99:
                        // The index-304 bound decides whether to forward to kqbjvd.wkbevt.
                        if (seed >= (ulong)kqbkfv.deqiby(304))
                        {
                            kqbjvd.wkbevt(seed, key, context);
                            return;
                        }

                        state = -11;
                        break;

                    case -98:
                        // The remainder against index 305 compared with index 8 gives the unmixed
                        // exit.
                        if (seed % (ulong)kqbkfv.deqiby(305) >= (ulong)kqbkfv.deqiby(8))
                        {
                            scrambling = false;
                            break;
                        }

                        state = -53;
                        break;

                    case -97:
                        state = -12;
                        break;

                    case -96:
                        mix = true;
                        scrambling = false;
                        break;

                    default:
                        state = kqbkfg.yrbxel(77);
                        break;
                }
            }

            if (mix)
            {
                seed ^= (ulong)kqbkfv.deqiby(306);
            }

            ulong remainder = seed % (ulong)kqbkfv.deqiby(307);
            // The second loop starts from kqbkef.logcsf(75), also XORing with index 573.
            int step = kqbkef.logcsf(75);
            while (true)
            {
                step ^= kqbkfv.deqiby(573);
                switch (step)
                {
                    case -101:
                        // Forwards when the hash text plus the index-44 suffix reaches the index-6
                        // length.
                        if ((hash.ToString() + kqbkfu.deqibv(44)).ToArray().Count() >= kqbkfv.deqiby(6))
                        {
                            kqbjvd.wkbevt(seed, key, context);
                            return;
                        }

                        step = -11;
                        break;

                    case -100:
                        hash = remainder.ToString(kqbkfu.deqibv(53)).GetHashCode();
                        step = kqbkfg.yrbxel(80);
                        break;

                    case -99:
                        step = -10;
                        break;

                    case -98:
                        return;

                    default:
                        step = kqbkef.logcsf(75);
                        break;
                }
            }
        }

    }



    /// <summary>
    /// Ninth void link, forwarding to kqbjve.qemefq.
    /// </summary>
    static class kqbjvd
    {

        /// <summary>
        /// Reduces by index 308, possibly XORs with index 311, and either forwards or returns.
        /// </summary>
        internal static void wkbevt(ulong seed, string key, kqbkdw context)
        {
            int hash = 0;
            seed %= (ulong)kqbkfv.deqiby(308);
            bool scrambling = true;
            bool mix = false;
            // Starts at kqbkfv.deqiby(12) and XORs with index 53 on each pass.
            int state = kqbkfv.deqiby(12);
            while (scrambling)
            {
                state ^= kqbkfv.deqiby(53);
                switch (state)
                {
                    case 98:
                        state = 6;
                        break;

                    case 99:
                        // A seed at or above index 309 forwards to kqbjve.qemefq.
                        if (seed >= (ulong)kqbkfv.deqiby(309))
                        {
                            kqbjve.qemefq(seed, key, context);
                            return;
                        }

                        state = 0;
                        break;

                    case 100:
                        // The remainder against index 310 compared with index 28 is the unmixed
                        // exit.
                        if (seed % (ulong)kqbkfv.deqiby(310) >= (ulong)kqbkfv.deqiby(28))
                        {
                            scrambling = false;
                            break;
                        }

                        state = kqbkfv.deqiby(1);
                        break;

                    case 101:
                        mix = true;
                        scrambling = false;
                        break;

                    default:
                        state = kqbkfv.deqiby(12);
                        break;
                }
            }

            if (mix)
            {
                seed ^= (ulong)kqbkfv.deqiby(311);
            }

            ulong remainder = seed % (ulong)kqbkfv.deqiby(312);
            // The second loop starts at kqbkfv.deqiby(16) and XORs with index 485.
            int step = kqbkfv.deqiby(16);
            while (true)
            {
                step ^= kqbkfv.deqiby(485);
                switch (step)
                {
                    case 108:
                        step = 15;
                        break;

                    case 109:
                        hash = remainder.ToString(kqbkfu.deqibv(82)).GetHashCode();
                        step = kqbkfv.deqiby(40);
                        break;

                    case 110:
                        // Forwards when the hash text plus the index-80 suffix is long enough.
                        if ((hash.ToString() + kqbkfu.deqibv(80)).ToArray().Count() >= kqbkfv.deqiby(6))
                        {
                            kqbjve.qemefq(seed, key, context);
                            return;
                        }

                        step = 12;
                        break;

                    case 111:
                        return;

                    default:
                        step = kqbkfv.deqiby(16);
                        break;
                }
            }
        }

    }



    /// <summary>
    /// Last void link in this chain; its forwarding branches call kqbjvf.ilekii.
    /// </summary>
    static class kqbjve
    {

        /// <summary>
        /// Reduces by index 313, possibly XORs with index 315, and ends either in kqbjvf.ilekii or
        /// in the plain return.
        /// </summary>
        internal static void qemefq(ulong seed, string key, kqbkdw context)
        {
            int hash = 0;
            seed %= (ulong)kqbkfv.deqiby(313);
            bool scrambling = true;
            bool mix = false;
            // Starts from kqbkef.logcsf(75) and XORs with index 485 on each pass.
            int state = kqbkef.logcsf(75);
            while (scrambling)
            {
                state ^= kqbkfv.deqiby(485);
                switch (state)
                {
                    case -109:
                        // The remainder against index 57 compared with index 7 gives the unmixed
                        // exit; otherwise the state is set from kqbjry.wcfvew(106).
                        if (seed % (ulong)kqbkfv.deqiby(57) >= (ulong)kqbkfv.deqiby(7))
                        {
                            scrambling = false;
                            break;
                        }

                        state = kqbjry.wcfvew(106);
                        break;

                    case -108:
                        // A seed at or above index 314 hands the call to kqbjvf.ilekii.
                        if (seed >= (ulong)kqbkfv.deqiby(314))
                        {
                            kqbjvf.ilekii(seed, key, context);
                            return;
                        }

                        state = -16;
                        break;

                    case -107:
                        state = -10;
                        break;

                    case -106:
                        mix = true;
                        scrambling = false;
                        break;

                    default:
                        state = kqbkef.logcsf(75);
                        break;
                }
            }

            if (mix)
            {
                seed ^= (ulong)kqbkfv.deqiby(315);
            }

            ulong remainder = seed % (ulong)kqbkfv.deqiby(316);
            // The second loop starts from kqbkfg.yrbxel(80) and XORs with index 1087.
            int step = kqbkfg.yrbxel(80);
            while (true)
            {
                step ^= kqbkfv.deqiby(1087);
                switch (step)
                {
                    case -104:
                        step = kqbkfg.yrbxel(87);
                        break;

                    case -103:
                        // Forwards to kqbjvf.ilekii when the hash text plus the index-118 suffix
                        // reaches the index-6 length.
                        if ((hash.ToString() + kqbkfu.deqibv(118)).ToArray().Count() >= kqbkfv.deqiby(6))
                        {
                            kqbjvf.ilekii(seed, key, context);
                            return;
                        }

                        step = -15;
                        break;

                    case -102:
                        hash = remainder.ToString(kqbkfu.deqibv(120)).GetHashCode();
                        step = -13;
                        break;

                    case -101:
                        // Plain return: the void chain ends here when neither forwarding branch
                        // has fired.
                        return;

                    default:
                        step = kqbkfg.yrbxel(80);
                        break;
                }
            }
        }

    }

}
