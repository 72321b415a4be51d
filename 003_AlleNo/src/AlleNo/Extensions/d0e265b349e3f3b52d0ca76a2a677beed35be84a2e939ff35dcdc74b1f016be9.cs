/*
 * Passes a key string and a fbusic value, together with a ulong seed, along two chains of stages:
 * a check chain that runs KeyCheckStage1 to KeyCheckStage4 and ends in KeyCheckFinal, and an apply
 * chain that starts at KeyApplyEntry, runs KeyApplyStage1 to KeyApplyStage10 and ends in
 * fburzo.woqjsx. Each stage reduces the seed by a modulus and runs an XOR-driven state loop to
 * pick a CheckRoute. It then either forwards at once, or scrambles the seed, hashes a remainder
 * and forwards only if the hash text is long enough; a stage that does not forward ends its chain.
 * Key and kind never affect routing: they are only carried along to the final calls. Every
 * modulus, threshold and XOR key comes from lookups such as fbusjz.bbmefm, so the path a seed
 * takes is fixed by those values.
 */
using System;
using System.Linq;
using IronXL;
using IronXL.Styles;

namespace AlleNo.Extensions
{
    /// <summary>
    /// Result of each stage's first loop, which keeps running while the value is Pending.
    /// </summary>
    internal enum CheckRoute
    {
        /// <summary>
        /// The only value that keeps the routing loop going; every stage starts from it.
        /// </summary>
        Pending,
        /// <summary>
        /// Makes the stage XOR its seed with a stage constant before the remainder and hash steps.
        /// </summary>
        Scramble,
        /// <summary>
        /// No stage tests for Reduce by name: it leaves the routing loop like the others, but the
        /// seed goes to the remainder step unchanged.
        /// </summary>
        Reduce,
        /// <summary>
        /// Makes the stage pass its reduced seed straight to the next stage and skip the remainder
        /// and hash steps.
        /// </summary>
        Forward
    }

    /// <summary>
    /// First link of the check chain; it either hands off to KeyCheckStage2 or ends the chain with
    /// a bbmefm(0)-based result.
    /// </summary>
    internal static class KeyCheckStage1
    {
        /// <summary>
        /// The result and message come either from the next stage, when this one forwards, or from
        /// this stage's own terminal case.
        /// </summary>
        internal static bool Check(ulong seed, string key, fbusic kind, out string message)
        {
            // Starts null because an out value must be set on every path; a forward replaces it
            // with the next stage's message.
            message = null;
            // Stays 0 until the hash case runs, so a length test reached first measures the text
            // "0" plus the suffix.
            int hash = 0;
            // Reducing first bounds every comparison below by the bbmefm(248) modulus; like any
            // ulong %, a zero divisor throws DivideByZeroException.
            seed %= (ulong)fbusjz.bbmefm(248);
            CheckRoute route = CheckRoute.Pending;
            // State is XORed with a key before every switch, so the literal values assigned in the
            // cases are values before that XOR, not the labels they are later tested against.
            int state = fbusjz.bbmefm(40);
            while (route == CheckRoute.Pending)
            {
                state ^= fbusjz.bbmefm(554);
                switch (state)
                {
                    case 105:
                        state = 11;
                        break;
                    case 106:
                        // Reduce is picked when the remainder reaches the threshold. If the
                        // modulus were 10 and the threshold 4, seed 27 (remainder 7) would go to
                        // Reduce and seed 23 (remainder 3) would move to the next state.
                        if (seed % (ulong)fbusjz.bbmefm(250) >= (ulong)fbusjz.bbmefm(49))
                            route = CheckRoute.Reduce;
                        else
                            state = fbusjz.bbmefm(50);
                        break;
                    case 107:
                        // A seed at or above bbmefm(249) skips scrambling and hashing and goes
                        // straight to the next stage.
                        if (seed >= (ulong)fbusjz.bbmefm(249))
                            route = CheckRoute.Forward;
                        else
                            state = 8;
                        break;
                    case 108:
                        // Only marks the route; the XOR happens after the loop ends.
                        route = CheckRoute.Scramble;
                        break;
                    default:
                        // A state that matches no case restarts from the initial value, so the
                        // loop can finish only through a case that sets route.
                        state = fbusjz.bbmefm(40);
                        break;
                }
            }
            // The seed is handed over as reduced at the top, never scrambled, and KeyCheckStage2's
            // result and message become this method's own.
            if (route == CheckRoute.Forward)
                return KeyCheckStage2.Check(seed, key, kind, out message);
            // XOR keeps the value inside ulong, but the result can exceed the modulus applied at
            // the top again.
            if (route == CheckRoute.Scramble)
                seed ^= (ulong)fbusjz.bbmefm(251);
            // Only this remainder feeds the hash; the seed itself is what gets formatted or
            // forwarded.
            ulong remainder = seed % (ulong)fbusjz.bbmefm(252);
            int step = fbusjz.bbmefm(33);
            while (true)
            {
                // This loop has no exit test: it ends only through the forward in the length-test
                // case or the return in the terminal case.
                step ^= fbusjz.bbmefm(1082);
                switch (step)
                {
                    case 107:
                        // The remainder is formatted with the bbmefj(24644) pattern and hashed.
                        // string.GetHashCode is not guaranteed to match across processes or
                        // runtimes, so the hash text and its length can vary between runs.
                        hash = remainder.ToString(fbusjy.bbmefj(24644)).GetHashCode();
                        step = 11;
                        break;
                    case 108:
                        message.Substring(fbusjz.bbmefm(0), message.Length - fbusjz.bbmefm(1));
                        step = fbusjz.bbmefm(11);
                        break;
                    case 109:
                        // ToArray().Count() equals the joined string's length. For example, a hash
                        // of -1234567 gives 8 characters; a 2-character suffix makes 10, which
                        // forwards whenever bbmefm(6) is at most 10.
                        if (string.Concat(hash.ToString(), fbusjy.bbmefj(24698)).ToArray().Count() >= fbusjz.bbmefm(6))
                            return KeyCheckStage2.Check(seed, key, kind, out message);
                        step = 8;
                        break;
                    case 110:
                        // Puts the possibly scrambled seed into the message through the
                        // bbmefj(24701) format; the caller sees it if this stage later returns
                        // from its terminal case.
                        message = string.Format(fbusjy.bbmefj(24701), seed);
                        step = 10;
                        break;
                    case 111:
                        step = 9;
                        break;
                    case 112:
                        // Ends the chain without calling further; true only when bbmefm(0) is
                        // non-zero.
                        return fbusjz.bbmefm(0) != 0;
                    default:
                        step = fbusjz.bbmefm(33);
                        break;
                }
            }
        }
    }

    /// <summary>
    /// Second check stage: the same two-loop layout as KeyCheckStage1, with moduli and thresholds
    /// from bbmefm 253–256 and 8, forwarding to KeyCheckStage3.
    /// </summary>
    internal static class KeyCheckStage2
    {
        internal static bool Check(ulong seed, string key, fbusic kind, out string message)
        {
            message = null;
            int hash = 0;
            // Reduces again with a new modulus, so a seed forwarded after scrambling in the
            // previous stage is brought back into range here.
            seed %= (ulong)fbusjz.bbmefm(253);
            CheckRoute route = CheckRoute.Pending;
            int state = fbusjz.bbmefm(34);
            while (route == CheckRoute.Pending)
            {
                // The routing key here is bbmefm(483), different from KeyCheckStage1's, so the
                // same starting value can select a different case.
                state ^= fbusjz.bbmefm(483);
                switch (state)
                {
                    case 105:
                        // Forward when the reduced seed reaches bbmefm(254); this threshold is
                        // tested against the seed itself, not a remainder.
                        if (seed >= (ulong)fbusjz.bbmefm(254))
                            route = CheckRoute.Forward;
                        else
                            state = 9;
                        break;
                    case 106:
                        // Threshold test on the remainder modulo bbmefm(255) against bbmefm(30);
                        // below it, the literal 15 becomes the next state.
                        if (seed % (ulong)fbusjz.bbmefm(255) >= (ulong)fbusjz.bbmefm(30))
                            route = CheckRoute.Reduce;
                        else
                            state = 15;
                        break;
                    case 107:
                        state = 8;
                        break;
                    case 108:
                        route = CheckRoute.Scramble;
                        break;
                    default:
                        state = fbusjz.bbmefm(34);
                        break;
                }
            }
            // The forwarded seed is the value reduced by bbmefm(253), with no scramble applied.
            if (route == CheckRoute.Forward)
                return KeyCheckStage3.Check(seed, key, kind, out message);
            if (route == CheckRoute.Scramble)
                seed ^= (ulong)fbusjz.bbmefm(256);
            // The remainder modulus here is bbmefm(8), which sets how many distinct remainders,
            // and so distinct hash inputs, this stage can produce.
            ulong remainder = seed % (ulong)fbusjz.bbmefm(8);
            // The step loop starts from IronXL.RangeRow.jjcrjz(67), and its default case returns
            // to that same value.
            int step = IronXL.RangeRow.jjcrjz(67);
            while (true)
            {
                step ^= fbusjz.bbmefm(828);
                switch (step)
                {
                    // Every label in this loop is negative, so only a step whose XOR with
                    // bbmefm(828) comes out below zero can reach any case.
                    case -105:
                        if (string.Concat(hash.ToString(), fbusjy.bbmefj(24674)).ToArray().Count() >= fbusjz.bbmefm(6))
                            return KeyCheckStage3.Check(seed, key, kind, out message);
                        // The next step here comes from fbusht.brbipx(70) instead of a literal.
                        step = fbusht.brbipx(70);
                        break;
                    case -104:
                        step = -3;
                        break;
                    case -103:
                        message.Substring(fbusjz.bbmefm(0), message.Length - fbusjz.bbmefm(1));
                        step = -7;
                        break;
                    case -102:
                        // Message holds the current seed through the bbmefj(24677) format and is
                        // returned only if the chain ends at this stage.
                        message = string.Format(fbusjy.bbmefj(24677), seed);
                        step = -4;
                        break;
                    case -101:
                        // Same hashing as the first stage but with the bbmefj(24586) format, so
                        // equal remainders can give different hash text in different stages.
                        hash = remainder.ToString(fbusjy.bbmefj(24586)).GetHashCode();
                        step = -14;
                        break;
                    case -100:
                        // Chain ends here with the bbmefm(0)-based result.
                        return fbusjz.bbmefm(0) != 0;
                    default:
                        step = IronXL.RangeRow.jjcrjz(67);
                        break;
                }
            }
        }
    }

    /// <summary>
    /// Third check stage, driven by constants bbmefm 257–261 and lookups in fbusht and fbusiz; it
    /// forwards to KeyCheckStage4.
    /// </summary>
    internal static class KeyCheckStage3
    {
        internal static bool Check(ulong seed, string key, fbusic kind, out string message)
        {
            message = null;
            int hash = 0;
            seed %= (ulong)fbusjz.bbmefm(257);
            CheckRoute route = CheckRoute.Pending;
            // The routing loop starts from fbusht.brbipx(69) and resets to it on any unmatched
            // state.
            int state = fbusht.brbipx(69);
            while (route == CheckRoute.Pending)
            {
                state ^= fbusjz.bbmefm(430);
                switch (state)
                {
                    case -97:
                        // Forward when the seed is at least bbmefm(258); otherwise the next state
                        // comes from fbusiz.ppdfcp.qfdkqn(92).
                        if (seed >= (ulong)fbusjz.bbmefm(258))
                            route = CheckRoute.Forward;
                        else
                            state = fbusiz.ppdfcp.qfdkqn(92);
                        break;
                    case -96:
                        // Remainder test modulo bbmefm(259) against the threshold bbmefm(40).
                        if (seed % (ulong)fbusjz.bbmefm(259) >= (ulong)fbusjz.bbmefm(40))
                            route = CheckRoute.Reduce;
                        else
                            state = -53;
                        break;
                    case -95:
                        state = -56;
                        break;
                    case -94:
                        route = CheckRoute.Scramble;
                        break;
                    default:
                        state = fbusht.brbipx(69);
                        break;
                }
            }
            // Forward carries the seed as reduced by bbmefm(257).
            if (route == CheckRoute.Forward)
                return KeyCheckStage4.Check(seed, key, kind, out message);
            if (route == CheckRoute.Scramble)
                seed ^= (ulong)fbusjz.bbmefm(260);
            // A remainder modulo bbmefm(261) is the only input to the hash below.
            ulong remainder = seed % (ulong)fbusjz.bbmefm(261);
            int step = fbusjz.bbmefm(19);
            while (true)
            {
                step ^= fbusjz.bbmefm(828);
                switch (step)
                {
                    case 106:
                        step = 15;
                        break;
                    case 107:
                        // Writes the seed into message with the bbmefj(24582) format; a later
                        // forward replaces it with KeyCheckStage4's message.
                        message = string.Format(fbusjy.bbmefj(24582), seed);
                        step = 9;
                        break;
                    case 108:
                        message.Substring(fbusjz.bbmefm(0), message.Length - fbusjz.bbmefm(1));
                        step = 10;
                        break;
                    case 109:
                        // Hashes the remainder's text under the bbmefj(24631) format.
                        hash = remainder.ToString(fbusjy.bbmefj(24631)).GetHashCode();
                        step = 11;
                        break;
                    case 110:
                        // Forwards only if the hash text plus the bbmefj(24629) suffix has at
                        // least bbmefm(6) characters.
                        if (string.Concat(hash.ToString(), fbusjy.bbmefj(24629)).ToArray().Count() >= fbusjz.bbmefm(6))
                            return KeyCheckStage4.Check(seed, key, kind, out message);
                        step = fbusjz.bbmefm(50);
                        break;
                    case 111:
                        // Terminal case: no forward, result from bbmefm(0).
                        return fbusjz.bbmefm(0) != 0;
                    default:
                        step = fbusjz.bbmefm(19);
                        break;
                }
            }
        }
    }

    /// <summary>
    /// Last numeric stage of the check chain, using bbmefm 262–266; both forwarding paths lead to
    /// KeyCheckFinal.
    /// </summary>
    internal static class KeyCheckStage4
    {
        internal static bool Check(ulong seed, string key, fbusic kind, out string message)
        {
            message = null;
            int hash = 0;
            // This reduction bounds the seed that KeyCheckFinal receives on the Forward route
            // before it adds the millisecond.
            seed %= (ulong)fbusjz.bbmefm(262);
            CheckRoute route = CheckRoute.Pending;
            int state = fbusjz.bbmefm(34);
            while (route == CheckRoute.Pending)
            {
                state ^= fbusjz.bbmefm(554);
                switch (state)
                {
                    case 103:
                        state = fbusjz.bbmefm(8);
                        break;
                    case 104:
                        // The seed test comes before the remainder test in the case order here,
                        // but which one runs first depends on the XOR result, not on the order of
                        // the cases.
                        if (seed >= (ulong)fbusjz.bbmefm(263))
                            route = CheckRoute.Forward;
                        else
                            state = 11;
                        break;
                    case 105:
                        if (seed % (ulong)fbusjz.bbmefm(264) >= (ulong)fbusjz.bbmefm(39))
                            route = CheckRoute.Reduce;
                        else
                            state = 8;
                        break;
                    case 106:
                        route = CheckRoute.Scramble;
                        break;
                    default:
                        state = fbusjz.bbmefm(34);
                        break;
                }
            }
            // KeyCheckFinal receives the reduced seed unscrambled on this path, or scrambled on
            // the forward from the step loop.
            if (route == CheckRoute.Forward)
                return KeyCheckFinal.Check(seed, key, kind, out message);
            if (route == CheckRoute.Scramble)
                seed ^= (ulong)fbusjz.bbmefm(265);
            // Remainder modulo bbmefm(266) for the hash below.
            ulong remainder = seed % (ulong)fbusjz.bbmefm(266);
            int step = fbusht.brbipx(78);
            while (true)
            {
                step ^= fbusjz.bbmefm(430);
                switch (step)
                {
                    case -99:
                        // After hashing, the next step comes from fbusiz.ppdfcp.qfdkqn(92).
                        hash = remainder.ToString(fbusjy.bbmefj(24612)).GetHashCode();
                        step = fbusiz.ppdfcp.qfdkqn(92);
                        break;
                    case -98:
                        // Formats the seed with bbmefj(24792) as the message for the case where
                        // the chain stops here.
                        message = string.Format(fbusjy.bbmefj(24792), seed);
                        step = -10;
                        break;
                    case -97:
                        message.Substring(fbusjz.bbmefm(0), message.Length - fbusjz.bbmefm(1));
                        step = -53;
                        break;
                    case -96:
                        // Length test with the bbmefj(24768) suffix that decides whether
                        // KeyCheckFinal runs.
                        if (string.Concat(hash.ToString(), fbusjy.bbmefj(24768)).ToArray().Count() >= fbusjz.bbmefm(6))
                            return KeyCheckFinal.Check(seed, key, kind, out message);
                        step = -9;
                        break;
                    case -95:
                        step = -56;
                        break;
                    case -94:
                        // Terminal case of the last numeric stage.
                        return fbusjz.bbmefm(0) != 0;
                    default:
                        step = fbusht.brbipx(78);
                        break;
                }
            }
        }
    }

    /// <summary>
    /// Final check step: it either keeps or records a match in a static flag and answers from its
    /// own state loop, or delegates the whole decision to fbusgg.knljet.
    /// </summary>
    internal static class KeyCheckFinal
    {
        /// <summary>
        /// Static, so it is shared by every call in the process; nothing in this class sets it back
        /// to false. While it stays true, later calls skip the comparison and take the matched path
        /// whatever key they pass.
        /// </summary>
        internal static bool IsMatched;

        internal static bool Check(ulong seed, string key, fbusic kind, out string message)
        {
            message = null;
            // Adds the current millisecond (0–999), so the seed changes from call to call; seed
            // 1000 read at millisecond 250 becomes 1250.
            seed += (ulong)DateTime.Now.Millisecond;
            // combined is the seed's decimal text followed by key and kind formatted through the
            // bbmefj(24816) pattern.
            string combined = string.Concat(seed.ToString(), string.Format(fbusjy.bbmefj(24816), key, kind));
            if (!IsMatched)
                IsMatched = combined == seed.ToString(fbusjy.bbmefj(24806));
            if (IsMatched)
            {
                // Two counters drive this loop: outer is XORed with bbmefm(995) on every pass and
                // picks a reset, a jump or one inner step, and inner selects which inner step
                // runs.
                int inner = fbusht.brbipx(78);
                int outer = 30;
                while (true)
                {
                    outer ^= fbusjz.bbmefm(995);
                    switch (outer)
                    {
                        // Resets both counters to their starting values, so the inner sequence
                        // starts over.
                        case 115:
                            inner = fbusht.brbipx(78);
                            outer = 30;
                            break;
                        case 116:
                            outer = fbusjz.bbmefm(1059);
                            break;
                        case 117:
                            // Inner steps run only when outer lands on 117; the cases for other
                            // outer values just move outer along.
                            switch (inner)
                            {
                                case -106:
                                    inner = fbusht.brbipx(77);
                                    break;
                                case -105:
                                    // Message names the kind through the bbmefj(24730) format; if
                                    // this has run before the returning case, the caller receives
                                    // this text.
                                    message = string.Format(fbusjy.bbmefj(24730), kind);
                                    inner = -5;
                                    break;
                                case -104:
                                    message.Substring(fbusjz.bbmefm(0), message.Length - fbusjz.bbmefm(1));
                                    inner = -6;
                                    break;
                                case -103:
                                    // The only way out of the matched loop: true when bbmefm(1) is
                                    // non-zero.
                                    return fbusjz.bbmefm(1) != 0;
                                default:
                                    // An inner value with no case sets outer to 27, and continue
                                    // skips the inner XOR below, so inner stays unchanged for the
                                    // next pass.
                                    outer = 27;
                                    continue;
                            }
                            // After a non-returning inner step, inner is advanced by XOR with
                            // bbmefm(483) and outer is set to bbmefm(478) for the next outer XOR.
                            inner ^= fbusjz.bbmefm(483);
                            outer = fbusjz.bbmefm(478);
                            break;
                        case 118:
                            inner ^= fbusjz.bbmefm(483);
                            outer = fbusjz.bbmefm(478);
                            break;
                        default:
                            outer = fbusjz.bbmefm(478);
                            break;
                    }
                }
            }
            // Without a match, the result and message come entirely from fbusgg.knljet with the
            // original key and kind; the adjusted seed is not passed on.
            return fbusgg.knljet(key, kind, out message);
        }
    }

    /// <summary>
    /// Entry point of the apply chain; unlike the check chain it returns nothing and produces no
    /// message.
    /// </summary>
    internal static class KeyApplyEntry
    {
        public static void Apply(string key, fbusic kind)
        {
            // Every run starts from the same seed, so the stages' routing varies only through the
            // constants and the string hash values.
            ulong seed = (ulong)fbusjz.bbmefm(267);
            KeyApplyStage1.Apply(seed, key, kind);
        }
    }

    /// <summary>
    /// First apply stage: it routes like a check stage and forwards to KeyApplyStage2, or simply
    /// returns.
    /// </summary>
    internal static class KeyApplyStage1
    {
        internal static void Apply(ulong seed, string key, fbusic kind)
        {
            int hash = 0;
            // Reduces the fixed entry seed by bbmefm(268) before any test.
            seed %= (ulong)fbusjz.bbmefm(268);
            CheckRoute route = CheckRoute.Pending;
            int state = fbusjz.bbmefm(7);
            while (route == CheckRoute.Pending)
            {
                state ^= fbusjz.bbmefm(987);
                switch (state)
                {
                    case 114:
                        // The remainder modulo bbmefm(116) is compared with bbmefm(8); reaching it
                        // means Reduce, so the seed goes unscrambled to the remainder step.
                        if (seed % (ulong)fbusjz.bbmefm(116) >= (ulong)fbusjz.bbmefm(8))
                            route = CheckRoute.Reduce;
                        else
                            state = fbusjz.bbmefm(8);
                        break;
                    case 115:
                        state = 3;
                        break;
                    case 116:
                        // Forward needs the reduced seed to reach bbmefm(269).
                        if (seed >= (ulong)fbusjz.bbmefm(269))
                            route = CheckRoute.Forward;
                        else
                            state = 2;
                        break;
                    case 117:
                        route = CheckRoute.Scramble;
                        break;
                    default:
                        state = fbusjz.bbmefm(7);
                        break;
                }
            }
            // Forward skips this stage's hash step completely and returns as soon as the next
            // stage finishes.
            if (route == CheckRoute.Forward)
            {
                KeyApplyStage2.Apply(seed, key, kind);
                return;
            }
            if (route == CheckRoute.Scramble)
                seed ^= (ulong)fbusjz.bbmefm(270);
            // Remainder modulo bbmefm(271), used only as hash input.
            ulong remainder = seed % (ulong)fbusjz.bbmefm(271);
            int step = fbusjz.bbmefm(7);
            while (true)
            {
                step ^= fbusjz.bbmefm(555);
                switch (step)
                {
                    case 116:
                        // Joining with + gives the same string as string.Concat in the check
                        // stages; the stage forwards only if this length reaches bbmefm(6).
                        if ((hash.ToString() + fbusjy.bbmefj(24712)).ToArray().Count() >= fbusjz.bbmefm(6))
                        {
                            KeyApplyStage2.Apply(seed, key, kind);
                            return;
                        }
                        step = fbusjz.bbmefm(4);
                        break;
                    case 117:
                        // Hashes the remainder's text in the bbmefj(24705) format.
                        hash = remainder.ToString(fbusjy.bbmefj(24705)).GetHashCode();
                        step = 5;
                        break;
                    case 118:
                        step = 7;
                        break;
                    case 119:
                        // Ends the apply chain here; the later stages and fburzo.woqjsx are not
                        // reached.
                        return;
                    default:
                        step = fbusjz.bbmefm(7);
                        break;
                }
            }
        }
    }

    /// <summary>
    /// Second apply stage, using bbmefm 272–276, with XOR keys bbmefm(26) and bbmefm(580); it
    /// forwards to KeyApplyStage3.
    /// </summary>
    internal static class KeyApplyStage2
    {
        internal static void Apply(ulong seed, string key, fbusic kind)
        {
            int hash = 0;
            seed %= (ulong)fbusjz.bbmefm(272);
            CheckRoute route = CheckRoute.Pending;
            // Routing starts from fbusiz.ppdfcp.qfdkqn(80), so only a negative result after XOR
            // with bbmefm(26) can match the negative case labels.
            int state = fbusiz.ppdfcp.qfdkqn(80);
            while (route == CheckRoute.Pending)
            {
                state ^= fbusjz.bbmefm(26);
                switch (state)
                {
                    case -110:
                        // Remainder test modulo bbmefm(274) against bbmefm(34).
                        if (seed % (ulong)fbusjz.bbmefm(274) >= (ulong)fbusjz.bbmefm(34))
                            route = CheckRoute.Reduce;
                        else
                            state = -31;
                        break;
                    case -109:
                        // Seed test against bbmefm(273); below it, the literal -26 is the next
                        // state.
                        if (seed >= (ulong)fbusjz.bbmefm(273))
                            route = CheckRoute.Forward;
                        else
                            state = -26;
                        break;
                    case -108:
                        state = fbusht.brbipx(82);
                        break;
                    case -107:
                        route = CheckRoute.Scramble;
                        break;
                    default:
                        state = fbusiz.ppdfcp.qfdkqn(80);
                        break;
                }
            }
            if (route == CheckRoute.Forward)
            {
                KeyApplyStage3.Apply(seed, key, kind);
                return;
            }
            // Scramble with bbmefm(275) before the remainder step.
            if (route == CheckRoute.Scramble)
                seed ^= (ulong)fbusjz.bbmefm(275);
            ulong remainder = seed % (ulong)fbusjz.bbmefm(276);
            int step = fbusiz.ppdfcp.qfdkqn(91);
            while (true)
            {
                step ^= fbusjz.bbmefm(580);
                switch (step)
                {
                    case -113:
                        step = -3;
                        break;
                    case -112:
                        // Hash input is the remainder modulo bbmefm(276), formatted with
                        // bbmefj(24759).
                        hash = remainder.ToString(fbusjy.bbmefj(24759)).GetHashCode();
                        step = -29;
                        break;
                    case -111:
                        // Length test with the bbmefj(24757) suffix that decides whether
                        // KeyApplyStage3 runs.
                        if ((hash.ToString() + fbusjy.bbmefj(24757)).ToArray().Count() >= fbusjz.bbmefm(6))
                        {
                            KeyApplyStage3.Apply(seed, key, kind);
                            return;
                        }
                        step = -32;
                        break;
                    case -110:
                        return;
                    default:
                        step = fbusiz.ppdfcp.qfdkqn(91);
                        break;
                }
            }
        }
    }

    /// <summary>
    /// Third apply stage, using bbmefm 277–281, with routing key bbmefm(1083) and step key
    /// bbmefm(833); it forwards to KeyApplyStage4.
    /// </summary>
    internal static class KeyApplyStage3
    {
        internal static void Apply(ulong seed, string key, fbusic kind)
        {
            int hash = 0;
            seed %= (ulong)fbusjz.bbmefm(277);
            CheckRoute route = CheckRoute.Pending;
            int state = fbusjz.bbmefm(1059);
            while (route == CheckRoute.Pending)
            {
                state ^= fbusjz.bbmefm(1083);
                switch (state)
                {
                    case 113:
                        // Remainder modulo bbmefm(279) against the threshold bbmefm(30).
                        if (seed % (ulong)fbusjz.bbmefm(279) >= (ulong)fbusjz.bbmefm(30))
                            route = CheckRoute.Reduce;
                        else
                            state = 26;
                        break;
                    case 114:
                        // Seed test against bbmefm(278) for Forward.
                        if (seed >= (ulong)fbusjz.bbmefm(278))
                            route = CheckRoute.Forward;
                        else
                            state = 31;
                        break;
                    case 115:
                        state = 29;
                        break;
                    case 116:
                        route = CheckRoute.Scramble;
                        break;
                    default:
                        state = fbusjz.bbmefm(1059);
                        break;
                }
            }
            if (route == CheckRoute.Forward)
            {
                KeyApplyStage4.Apply(seed, key, kind);
                return;
            }
            if (route == CheckRoute.Scramble)
                seed ^= (ulong)fbusjz.bbmefm(280);
            ulong remainder = seed % (ulong)fbusjz.bbmefm(281);
            // The step loop starts from bbmefm(496), and its unmatched states return there.
            int step = fbusjz.bbmefm(496);
            while (true)
            {
                step ^= fbusjz.bbmefm(833);
                switch (step)
                {
                    case 107:
                        // Forwards when the hash text with the bbmefj(24741) suffix reaches
                        // bbmefm(6) characters; otherwise the literal 24 is the next step.
                        if ((hash.ToString() + fbusjy.bbmefj(24741)).ToArray().Count() >= fbusjz.bbmefm(6))
                        {
                            KeyApplyStage4.Apply(seed, key, kind);
                            return;
                        }
                        step = 24;
                        break;
                    case 108:
                        step = fbusjz.bbmefm(63);
                        break;
                    case 109:
                        // Hashes the remainder text formatted with bbmefj(26460).
                        hash = remainder.ToString(fbusjy.bbmefj(26460)).GetHashCode();
                        step = 29;
                        break;
                    case 110:
                        return;
                    default:
                        step = fbusjz.bbmefm(496);
                        break;
                }
            }
        }
    }

    /// <summary>
    /// Fourth apply stage, using bbmefm 282–286, forwarding to KeyApplyStage5.
    /// </summary>
    internal static class KeyApplyStage4
    {
        internal static void Apply(ulong seed, string key, fbusic kind)
        {
            int hash = 0;
            seed %= (ulong)fbusjz.bbmefm(282);
            CheckRoute route = CheckRoute.Pending;
            int state = fbusjz.bbmefm(5);
            while (route == CheckRoute.Pending)
            {
                state ^= fbusjz.bbmefm(1082);
                switch (state)
                {
                    case 98:
                        state = 4;
                        break;
                    case 99:
                        // Remainder modulo bbmefm(284) against bbmefm(39); below it, the next
                        // state is bbmefm(6).
                        if (seed % (ulong)fbusjz.bbmefm(284) >= (ulong)fbusjz.bbmefm(39))
                            route = CheckRoute.Reduce;
                        else
                            state = fbusjz.bbmefm(6);
                        break;
                    case 100:
                        // Forward when the reduced seed reaches bbmefm(283).
                        if (seed >= (ulong)fbusjz.bbmefm(283))
                            route = CheckRoute.Forward;
                        else
                            state = 5;
                        break;
                    case 101:
                        route = CheckRoute.Scramble;
                        break;
                    default:
                        state = fbusjz.bbmefm(5);
                        break;
                }
            }
            if (route == CheckRoute.Forward)
            {
                KeyApplyStage5.Apply(seed, key, kind);
                return;
            }
            if (route == CheckRoute.Scramble)
                seed ^= (ulong)fbusjz.bbmefm(285);
            ulong remainder = seed % (ulong)fbusjz.bbmefm(286);
            // The step loop starts from fbusht.brbipx(77) and is XORed with bbmefm(1081).
            int step = fbusht.brbipx(77);
            while (true)
            {
                step ^= fbusjz.bbmefm(1081);
                switch (step)
                {
                    case -99:
                        step = -9;
                        break;
                    case -98:
                        // Length test with the bbmefj(26443) suffix.
                        if ((hash.ToString() + fbusjy.bbmefj(26443)).ToArray().Count() >= fbusjz.bbmefm(6))
                        {
                            KeyApplyStage5.Apply(seed, key, kind);
                            return;
                        }
                        step = -54;
                        break;
                    case -97:
                        // Hash of the remainder formatted with bbmefj(26434).
                        hash = remainder.ToString(fbusjy.bbmefj(26434)).GetHashCode();
                        step = -12;
                        break;
                    case -96:
                        return;
                    default:
                        step = fbusht.brbipx(77);
                        break;
                }
            }
        }
    }

    /// <summary>
    /// Fifth apply stage, using bbmefm 287–291, forwarding to KeyApplyStage6.
    /// </summary>
    internal static class KeyApplyStage5
    {
        internal static void Apply(ulong seed, string key, fbusic kind)
        {
            int hash = 0;
            seed %= (ulong)fbusjz.bbmefm(287);
            CheckRoute route = CheckRoute.Pending;
            int state = fbusjz.bbmefm(34);
            while (route == CheckRoute.Pending)
            {
                state ^= fbusjz.bbmefm(1079);
                switch (state)
                {
                    case 105:
                        state = 8;
                        break;
                    case 106:
                        // Remainder modulo bbmefm(289) against bbmefm(34).
                        if (seed % (ulong)fbusjz.bbmefm(289) >= (ulong)fbusjz.bbmefm(34))
                            route = CheckRoute.Reduce;
                        else
                            state = fbusjz.bbmefm(33);
                        break;
                    case 107:
                        // Seed test against bbmefm(288).
                        if (seed >= (ulong)fbusjz.bbmefm(288))
                            route = CheckRoute.Forward;
                        else
                            state = 11;
                        break;
                    case 108:
                        route = CheckRoute.Scramble;
                        break;
                    default:
                        state = fbusjz.bbmefm(34);
                        break;
                }
            }
            if (route == CheckRoute.Forward)
            {
                KeyApplyStage6.Apply(seed, key, kind);
                return;
            }
            if (route == CheckRoute.Scramble)
                seed ^= (ulong)fbusjz.bbmefm(290);
            ulong remainder = seed % (ulong)fbusjz.bbmefm(291);
            int step = fbusjz.bbmefm(48);
            while (true)
            {
                step ^= fbusjz.bbmefm(828);
                switch (step)
                {
                    case 105:
                        step = 12;
                        break;
                    case 106:
                        // Remainder text formatted with bbmefj(26489) and hashed.
                        hash = remainder.ToString(fbusjy.bbmefj(26489)).GetHashCode();
                        step = 14;
                        break;
                    case 107:
                        // Forwards only when the hash text plus the bbmefj(26495) suffix is long
                        // enough.
                        if ((hash.ToString() + fbusjy.bbmefj(26495)).ToArray().Count() >= fbusjz.bbmefm(6))
                        {
                            KeyApplyStage6.Apply(seed, key, kind);
                            return;
                        }
                        step = fbusjz.bbmefm(40);
                        break;
                    case 108:
                        return;
                    default:
                        step = fbusjz.bbmefm(48);
                        break;
                }
            }
        }
    }

    /// <summary>
    /// Sixth apply stage, using bbmefm 292–296, with routing key bbmefm(200); it forwards to
    /// KeyApplyStage7.
    /// </summary>
    internal static class KeyApplyStage6
    {
        internal static void Apply(ulong seed, string key, fbusic kind)
        {
            int hash = 0;
            seed %= (ulong)fbusjz.bbmefm(292);
            CheckRoute route = CheckRoute.Pending;
            int state = fbusjz.bbmefm(33);
            while (route == CheckRoute.Pending)
            {
                state ^= fbusjz.bbmefm(200);
                switch (state)
                {
                    case 104:
                        // Remainder modulo bbmefm(294) against the threshold bbmefm(5).
                        if (seed % (ulong)fbusjz.bbmefm(294) >= (ulong)fbusjz.bbmefm(5))
                            route = CheckRoute.Reduce;
                        else
                            state = 12;
                        break;
                    case 105:
                        state = fbusjz.bbmefm(50);
                        break;
                    case 106:
                        // Seed test against bbmefm(293).
                        if (seed >= (ulong)fbusjz.bbmefm(293))
                            route = CheckRoute.Forward;
                        else
                            state = 15;
                        break;
                    case 107:
                        route = CheckRoute.Scramble;
                        break;
                    default:
                        state = fbusjz.bbmefm(33);
                        break;
                }
            }
            if (route == CheckRoute.Forward)
            {
                KeyApplyStage7.Apply(seed, key, kind);
                return;
            }
            if (route == CheckRoute.Scramble)
                seed ^= (ulong)fbusjz.bbmefm(295);
            ulong remainder = seed % (ulong)fbusjz.bbmefm(296);
            int step = fbusht.brbipx(77);
            while (true)
            {
                step ^= fbusjz.bbmefm(995);
                switch (step)
                {
                    case -99:
                        // Hash of the remainder formatted with bbmefj(26479).
                        hash = remainder.ToString(fbusjy.bbmefj(26479)).GetHashCode();
                        step = -9;
                        break;
                    case -98:
                        step = -10;
                        break;
                    case -97:
                        // Length test with the bbmefj(26477) suffix.
                        if ((hash.ToString() + fbusjy.bbmefj(26477)).ToArray().Count() >= fbusjz.bbmefm(6))
                        {
                            KeyApplyStage7.Apply(seed, key, kind);
                            return;
                        }
                        step = -56;
                        break;
                    case -96:
                        return;
                    default:
                        step = fbusht.brbipx(77);
                        break;
                }
            }
        }
    }

    /// <summary>
    /// Seventh apply stage, using bbmefm 297–300, forwarding to KeyApplyStage8.
    /// </summary>
    internal static class KeyApplyStage7
    {
        internal static void Apply(ulong seed, string key, fbusic kind)
        {
            int hash = 0;
            seed %= (ulong)fbusjz.bbmefm(297);
            CheckRoute route = CheckRoute.Pending;
            int state = fbusht.brbipx(69);
            while (route == CheckRoute.Pending)
            {
                state ^= fbusjz.bbmefm(23);
                switch (state)
                {
                    case -103:
                        state = -11;
                        break;
                    case -102:
                        // Seed test against bbmefm(298); below it, the literal -9 is the next
                        // state.
                        if (seed >= (ulong)fbusjz.bbmefm(298))
                            route = CheckRoute.Forward;
                        else
                            state = -9;
                        break;
                    case -101:
                        // The remainder test uses modulus bbmefm(54), which KeyApplyStage10 also
                        // uses, against threshold bbmefm(19).
                        if (seed % (ulong)fbusjz.bbmefm(54) >= (ulong)fbusjz.bbmefm(19))
                            route = CheckRoute.Reduce;
                        else
                            state = fbusht.brbipx(73);
                        break;
                    case -100:
                        route = CheckRoute.Scramble;
                        break;
                    default:
                        state = fbusht.brbipx(69);
                        break;
                }
            }
            if (route == CheckRoute.Forward)
            {
                KeyApplyStage8.Apply(seed, key, kind);
                return;
            }
            if (route == CheckRoute.Scramble)
                seed ^= (ulong)fbusjz.bbmefm(299);
            ulong remainder = seed % (ulong)fbusjz.bbmefm(300);
            int step = fbusjz.bbmefm(5);
            while (true)
            {
                step ^= fbusjz.bbmefm(430);
                switch (step)
                {
                    case 105:
                        step = 0;
                        break;
                    case 106:
                        // Length test with the bbmefj(26397) suffix.
                        if ((hash.ToString() + fbusjy.bbmefj(26397)).ToArray().Count() >= fbusjz.bbmefm(6))
                        {
                            KeyApplyStage8.Apply(seed, key, kind);
                            return;
                        }
                        step = 5;
                        break;
                    case 107:
                        // Hash of the remainder formatted with bbmefj(26388).
                        hash = remainder.ToString(fbusjy.bbmefj(26388)).GetHashCode();
                        step = fbusjz.bbmefm(6);
                        break;
                    case 108:
                        return;
                    default:
                        step = fbusjz.bbmefm(5);
                        break;
                }
            }
        }
    }

    /// <summary>
    /// Eighth apply stage, using bbmefm 301–305, forwarding to KeyApplyStage9.
    /// </summary>
    internal static class KeyApplyStage8
    {
        internal static void Apply(ulong seed, string key, fbusic kind)
        {
            int hash = 0;
            seed %= (ulong)fbusjz.bbmefm(301);
            CheckRoute route = CheckRoute.Pending;
            int state = fbusjz.bbmefm(1);
            while (route == CheckRoute.Pending)
            {
                state ^= fbusjz.bbmefm(995);
                switch (state)
                {
                    case 105:
                        // Seed test against bbmefm(302).
                        if (seed >= (ulong)fbusjz.bbmefm(302))
                            route = CheckRoute.Forward;
                        else
                            state = fbusjz.bbmefm(5);
                        break;
                    case 106:
                        // Remainder modulo bbmefm(303) against bbmefm(8).
                        if (seed % (ulong)fbusjz.bbmefm(303) >= (ulong)fbusjz.bbmefm(8))
                            route = CheckRoute.Reduce;
                        else
                            state = 4;
                        break;
                    case 107:
                        state = 3;
                        break;
                    case 108:
                        route = CheckRoute.Scramble;
                        break;
                    default:
                        state = fbusjz.bbmefm(1);
                        break;
                }
            }
            if (route == CheckRoute.Forward)
            {
                KeyApplyStage9.Apply(seed, key, kind);
                return;
            }
            if (route == CheckRoute.Scramble)
                seed ^= (ulong)fbusjz.bbmefm(304);
            ulong remainder = seed % (ulong)fbusjz.bbmefm(305);
            // The step loop starts from fbusiz.ppdfcp.qfdkqn(99) and is XORed with bbmefm(47).
            int step = fbusiz.ppdfcp.qfdkqn(99);
            while (true)
            {
                step ^= fbusjz.bbmefm(47);
                switch (step)
                {
                    case -98:
                        hash = remainder.ToString(fbusjy.bbmefj(26371)).GetHashCode();
                        step = -60;
                        break;
                    case -97:
                        step = -5;
                        break;
                    case -96:
                        // Length test with the bbmefj(26369) suffix.
                        if ((hash.ToString() + fbusjy.bbmefj(26369)).ToArray().Count() >= fbusjz.bbmefm(6))
                        {
                            KeyApplyStage9.Apply(seed, key, kind);
                            return;
                        }
                        step = -59;
                        break;
                    case -95:
                        return;
                    default:
                        step = fbusiz.ppdfcp.qfdkqn(99);
                        break;
                }
            }
        }
    }

    /// <summary>
    /// Ninth apply stage, using bbmefm 306–310, forwarding to KeyApplyStage10.
    /// </summary>
    internal static class KeyApplyStage9
    {
        internal static void Apply(ulong seed, string key, fbusic kind)
        {
            int hash = 0;
            seed %= (ulong)fbusjz.bbmefm(306);
            CheckRoute route = CheckRoute.Pending;
            // Routing starts from bbmefm(0) XORed with bbmefm(571).
            int state = fbusjz.bbmefm(0);
            while (route == CheckRoute.Pending)
            {
                state ^= fbusjz.bbmefm(571);
                switch (state)
                {
                    case 107:
                        // Seed test against bbmefm(307).
                        if (seed >= (ulong)fbusjz.bbmefm(307))
                            route = CheckRoute.Forward;
                        else
                            state = 7;
                        break;
                    case 108:
                        if (seed % (ulong)fbusjz.bbmefm(308) >= (ulong)fbusjz.bbmefm(19))
                            route = CheckRoute.Reduce;
                        else
                            state = fbusjz.bbmefm(8);
                        break;
                    case 109:
                        state = 6;
                        break;
                    case 110:
                        route = CheckRoute.Scramble;
                        break;
                    default:
                        state = fbusjz.bbmefm(0);
                        break;
                }
            }
            if (route == CheckRoute.Forward)
            {
                KeyApplyStage10.Apply(seed, key, kind);
                return;
            }
            if (route == CheckRoute.Scramble)
                seed ^= (ulong)fbusjz.bbmefm(309);
            ulong remainder = seed % (ulong)fbusjz.bbmefm(310);
            int step = fbusjz.bbmefm(7);
            while (true)
            {
                step ^= fbusjz.bbmefm(23);
                switch (step)
                {
                    case 102:
                        // Length test with the bbmefj(26422) suffix.
                        if ((hash.ToString() + fbusjy.bbmefj(26422)).ToArray().Count() >= fbusjz.bbmefm(6))
                        {
                            KeyApplyStage10.Apply(seed, key, kind);
                            return;
                        }
                        step = 5;
                        break;
                    case 103:
                        step = fbusjz.bbmefm(39);
                        break;
                    case 104:
                        hash = remainder.ToString(fbusjy.bbmefj(26414)).GetHashCode();
                        step = 10;
                        break;
                    case 105:
                        return;
                    default:
                        step = fbusjz.bbmefm(7);
                        break;
                }
            }
        }
    }

    /// <summary>
    /// Last apply stage: both forwarding paths call fburzo.woqjsx with the seed, key and kind
    /// instead of another stage.
    /// </summary>
    internal static class KeyApplyStage10
    {
        internal static void Apply(ulong seed, string key, fbusic kind)
        {
            int hash = 0;
            seed %= (ulong)fbusjz.bbmefm(311);
            CheckRoute route = CheckRoute.Pending;
            int state = fbusht.brbipx(70);
            while (route == CheckRoute.Pending)
            {
                state ^= fbusjz.bbmefm(1082);
                switch (state)
                {
                    case -105:
                        // Remainder modulo bbmefm(54) against bbmefm(7); below it, the next state
                        // comes from fbusjg.aneguo(81).
                        if (seed % (ulong)fbusjz.bbmefm(54) >= (ulong)fbusjz.bbmefm(7))
                            route = CheckRoute.Reduce;
                        else
                            state = fbusjg.aneguo(81);
                        break;
                    case -104:
                        state = -2;
                        break;
                    case -103:
                        // Seed test against bbmefm(312) for the direct call to fburzo.woqjsx.
                        if (seed >= (ulong)fbusjz.bbmefm(312))
                            route = CheckRoute.Forward;
                        else
                            state = -15;
                        break;
                    case -102:
                        route = CheckRoute.Scramble;
                        break;
                    default:
                        state = fbusht.brbipx(70);
                        break;
                }
            }
            if (route == CheckRoute.Forward)
            {
                // The seed passed here is reduced by bbmefm(311) but not scrambled.
                fburzo.woqjsx(seed, key, kind);
                return;
            }
            if (route == CheckRoute.Scramble)
                seed ^= (ulong)fbusjz.bbmefm(313);
            ulong remainder = seed % (ulong)fbusjz.bbmefm(314);
            int step = fbusjz.bbmefm(19);
            while (true)
            {
                step ^= fbusjz.bbmefm(1082);
                switch (step)
                {
                    case 108:
                        step = 10;
                        break;
                    case 109:
                        // The final length test: passing it calls fburzo.woqjsx, while reaching
                        // the terminal case instead ends the apply chain without that call.
                        if ((hash.ToString() + fbusjy.bbmefj(26586)).ToArray().Count() >= fbusjz.bbmefm(6))
                        {
                            fburzo.woqjsx(seed, key, kind);
                            return;
                        }
                        step = fbusjz.bbmefm(40);
                        break;
                    case 110:
                        // Hash of the remainder modulo bbmefm(314), formatted with bbmefj(26588).
                        hash = remainder.ToString(fbusjy.bbmefj(26588)).GetHashCode();
                        step = 11;
                        break;
                    case 111:
                        return;
                    default:
                        step = fbusjz.bbmefm(19);
                        break;
                }
            }
        }
    }
}
