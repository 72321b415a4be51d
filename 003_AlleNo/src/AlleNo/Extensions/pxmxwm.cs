/*
 * Runs a numeric key through a chain of stages, KeyCheckStage1 to KeyCheckStage12, ending in
 * jpjcdj.lhbcyp. Each stage either answers on its own or passes the key to the next stage. Every
 * stage first reduces the key modulo a value from jpjcjf.wfdlyg. A first switch loop then decides
 * whether to forward the reduced key, XOR it, or leave it as it is. A second switch loop may hash,
 * format a message, forward again or return a bool. No stage reads text or context; both travel
 * unchanged down the chain with the out message, and all working values are locals, so nothing is
 * shared between calls.
 */
using System.Linq;

namespace AlleNo.Extensions
{
    /// <summary>
    /// First stage of the chain; its Check hands the key to KeyCheckStage2 whenever one of its two
    /// forwarding tests passes.
    /// </summary>
    internal static class KeyCheckStage1
    {
        /// <summary>
        /// Returns this stage's answer or the answer of the stages after it. The key is cut down,
        /// then a state loop decides whether to forward it at once, XOR it, or keep it. A second
        /// state loop then either forwards the possibly XORed key or returns a result that does not
        /// depend on the key at all.
        /// </summary>
        internal static bool Check(ulong key, string text, jpjchf context, out string message)
        {
            // Starts at 0, so if the length test runs before the hash step, it measures the text
            // "0".
            int hash = default;
            // Assigned before any branch, so the out parameter is set even on the local return
            // path; forwarding replaces it with the next stage's message.
            message = null;
            // If the divisor is larger than the key, the key is unchanged. With a key of 1000 and
            // a divisor of 300 it becomes 100. A zero divisor makes ulong % throw
            // DivideByZeroException. A negative int cast through long to ulong becomes a value
            // near 2^64, which leaves almost any key as it was.
            key %= (ulong)(long)jpjcjf.wfdlyg(684);
            // step drives the dispatch. Its start value is also what the default case resets it
            // to.
            int step = jpjcjf.wfdlyg(18);
            // Stays null until a case decides, which keeps the while loop running. true means XOR
            // the key; false means leave it as reduced.
            bool? scramble = null;
            while (scramble == null)
            {
                // Each pass XORs step with the value for 1104 and switches on the result, so
                // literal next-step values are never case labels themselves. For example, if step
                // were 10 and the operand 147, the switch would see 153. Which case runs depends
                // wholly on what wfdlyg returns.
                step ^= jpjcjf.wfdlyg(1104);
                switch (step)
                {
                    case 153:
                        // When the residue test passes, the key goes to the second loop without an
                        // XOR. When it fails, the loop moves on to another state.
                        if (key % (ulong)(long)jpjcjf.wfdlyg(686) >= (ulong)(long)jpjcjf.wfdlyg(37))
                        {
                            scramble = false;
                            // This break only leaves the switch; the while condition then sees
                            // that scramble is no longer null and exits.
                            break;
                        }
                        step = jpjcjf.wfdlyg(46);
                        break;
                    case 154:
                        // A large enough reduced key skips this stage's own checks. KeyCheckStage2
                        // receives it after the modulo but before any XOR.
                        if (key >= (ulong)(long)jpjcjf.wfdlyg(685))
                        {
                            return KeyCheckStage2.Check(key, text, context, out message);
                        }
                        step = 11;
                        break;
                    case 155:
                        step = 9;
                        break;
                    case 156:
                        scramble = true;
                        break;
                    default:
                        // An unmatched value puts step back to its start value, so an unknown
                        // state restarts the sequence instead of ending the loop.
                        step = jpjcjf.wfdlyg(18);
                        break;
                }
            }
            // Only case 156 sets scramble to true; the false path reaches here with the key
            // unchanged.
            if (scramble.Value)
            {
                // The int is sign-extended by the cast, so a negative operand also flips the top
                // 32 bits of the key. For example, -1 flips all 64 bits.
                key ^= (ulong)jpjcjf.wfdlyg(687);
            }
            // Used only by the hash step; the key itself is what gets formatted and forwarded.
            ulong remainder = key % (ulong)(long)jpjcjf.wfdlyg(498);
            // Same dispatch scheme as the first loop, with its own start value and XOR operand;
            // the default case restarts it from the value for 37.
            int state = jpjcjf.wfdlyg(37);
            while (true)
            {
                state ^= jpjcjf.wfdlyg(1109);
                switch (state)
                {
                    case 153:
                        // ToArray followed by Count is just the length of the combined string. The
                        // hash text alone is 1 to 11 characters: "0" for zero, 11 for
                        // int.MinValue. If the total reaches the value for 6, the current key is
                        // forwarded, XORed if scramble was true.
                        if (Enumerable.Count(Enumerable.ToArray(string.Concat(hash.ToString(), jpjcje.wfdlyd(15647)))) >= jpjcjf.wfdlyg(6))
                        {
                            return KeyCheckStage2.Check(key, text, context, out message);
                        }
                        state = 10;
                        break;
                    case 154:
                        message.Substring(jpjcjf.wfdlyg(0), message.Length - jpjcjf.wfdlyg(1));
                        state = 8;
                        break;
                    case 155:
                        state = 13;
                        break;
                    case 156:
                        // Puts the key into the string that wfdlyd returns for 8935. This is the
                        // message the caller sees if the stage later returns on its own.
                        message = string.Format(jpjcje.wfdlyd(8935), key);
                        state = 12;
                        break;
                    case 157:
                        // Formats remainder with a format string from wfdlyd and takes its string
                        // hash. string.GetHashCode is not guaranteed to be the same across
                        // processes, so the digit count checked in the length test may vary
                        // between runs.
                        hash = remainder.ToString(jpjcje.wfdlyd(8951)).GetHashCode();
                        state = 15;
                        break;
                    case 158:
                        // The local answer depends only on what wfdlyg returns for 0, not on the
                        // key. message holds whatever this loop wrote before.
                        return jpjcjf.wfdlyg(0) != 0;
                    default:
                        state = jpjcjf.wfdlyg(37);
                        break;
                }
            }
        }
    }

    /// <summary>
    /// Second stage; same two-loop shape as the first, with its own divisors, thresholds and XOR
    /// operands, passing the key on to KeyCheckStage3.
    /// </summary>
    internal static class KeyCheckStage2
    {
        /// <summary>
        /// Reduces the key modulo the value for 688, then follows the same decide, XOR, hash and
        /// forward sequence. It either returns KeyCheckStage3's result or its own fixed answer.
        /// </summary>
        internal static bool Check(ulong key, string text, jpjchf context, out string message)
        {
            int hash = default;
            message = null;
            key %= (ulong)(long)jpjcjf.wfdlyg(688);
            // The case labels in this method are negative. An int XOR gives a negative result only
            // when exactly one operand is negative, so the start values from jpjchp.clmcqf and the
            // operand for 224 decide which sign the switch sees.
            int step = jpjchp.clmcqf(118);
            bool? scramble = null;
            while (scramble == null)
            {
                step ^= jpjcjf.wfdlyg(224);
                switch (step)
                {
                    case -155:
                        step = -7;
                        break;
                    case -154:
                        if (key % (ulong)(long)jpjcjf.wfdlyg(657) >= (ulong)(long)jpjcjf.wfdlyg(6))
                        {
                            scramble = false;
                            break;
                        }
                        step = -12;
                        break;
                    case -153:
                        // Forwards the key after the modulo but before the XOR step, as the first
                        // stage does.
                        if (key >= (ulong)(long)jpjcjf.wfdlyg(689))
                        {
                            return KeyCheckStage3.Check(key, text, context, out message);
                        }
                        step = -6;
                        break;
                    case -152:
                        scramble = true;
                        break;
                    default:
                        step = jpjchp.clmcqf(118);
                        break;
                }
            }
            // scramble is true only when case -152 ran; the other way out of the loop sets it to
            // false.
            if (scramble.Value)
            {
                key ^= (ulong)jpjcjf.wfdlyg(690);
            }
            // The residue for the hash step; the key is not changed by this line.
            ulong remainder = key % (ulong)(long)jpjcjf.wfdlyg(691);
            // Restarts from the value for 6 on any unmatched state, with 224 as the XOR operand,
            // the same pair the first loop used.
            int state = jpjcjf.wfdlyg(6);
            while (true)
            {
                state ^= jpjcjf.wfdlyg(224);
                switch (state)
                {
                    case 157:
                        // Forwards when the hash digits plus the wfdlyd string for 8915 reach the
                        // length threshold; otherwise the loop continues to the next state.
                        if (Enumerable.Count(Enumerable.ToArray(string.Concat(hash.ToString(), jpjcje.wfdlyd(8915)))) >= jpjcjf.wfdlyg(6))
                        {
                            return KeyCheckStage3.Check(key, text, context, out message);
                        }
                        state = 2;
                        break;
                    case 158:
                        message = string.Format(jpjcje.wfdlyd(8922), key);
                        state = 60;
                        break;
                    case 159:
                        // Hashes remainder formatted with the wfdlyd string for 8874; the number
                        // that results feeds the length test in case 157.
                        hash = remainder.ToString(jpjcje.wfdlyd(8874)).GetHashCode();
                        state = 1;
                        break;
                    case 160:
                        message.Substring(jpjcjf.wfdlyg(0), message.Length - jpjcjf.wfdlyg(1));
                        state = jpjcjf.wfdlyg(1076);
                        break;
                    case 161:
                        state = 61;
                        break;
                    case 162:
                        // Same key-independent answer as the other stages, taken from the value
                        // for 0.
                        return jpjcjf.wfdlyg(0) != 0;
                    default:
                        state = jpjcjf.wfdlyg(6);
                        break;
                }
            }
        }
    }

    /// <summary>
    /// Third stage, sending the key on to KeyCheckStage4; it differs from the first two only in its
    /// operands and the order of its case labels.
    /// </summary>
    internal static class KeyCheckStage3
    {
        /// <summary>
        /// Reduces the key modulo the value for 692. A reduced key at or above the value for 693 is
        /// forwarded straight away; otherwise the residue test decides whether to XOR it with the
        /// value for 614.
        /// </summary>
        internal static bool Check(ulong key, string text, jpjchf context, out string message)
        {
            int hash = default;
            message = null;
            key %= (ulong)(long)jpjcjf.wfdlyg(692);
            int step = jpjcjf.wfdlyg(18);
            bool? scramble = null;
            while (scramble == null)
            {
                // Operand 771 here, unlike the first loop's 1104, so identical start values lead
                // to different cases in different stages.
                step ^= jpjcjf.wfdlyg(771);
                switch (step)
                {
                    case 158:
                        if (key % (ulong)(long)jpjcjf.wfdlyg(694) >= (ulong)(long)jpjcjf.wfdlyg(4))
                        {
                            scramble = false;
                            break;
                        }
                        step = 54;
                        break;
                    case 159:
                        if (key >= (ulong)(long)jpjcjf.wfdlyg(693))
                        {
                            // KeyCheckStage4 gets the reduced key here, still without the XOR.
                            return KeyCheckStage4.Check(key, text, context, out message);
                        }
                        step = 9;
                        break;
                    case 160:
                        step = 55;
                        break;
                    case 161:
                        scramble = true;
                        break;
                    default:
                        step = jpjcjf.wfdlyg(18);
                        break;
                }
            }
            if (scramble.Value)
            {
                key ^= (ulong)jpjcjf.wfdlyg(614);
            }
            // Divisor 695 gives the residue whose formatted text is hashed in case 155.
            ulong remainder = key % (ulong)(long)jpjcjf.wfdlyg(695);
            // The second loop starts from the value for 38 but uses operand 1104, so its path
            // differs from the first loop even where the numbers match.
            int state = jpjcjf.wfdlyg(38);
            while (true)
            {
                state ^= jpjcjf.wfdlyg(1104);
                switch (state)
                {
                    case 153:
                        message = string.Format(jpjcje.wfdlyd(8838), key);
                        state = jpjcjf.wfdlyg(46);
                        break;
                    case 154:
                        state = 8;
                        break;
                    case 155:
                        hash = remainder.ToString(jpjcje.wfdlyd(8855)).GetHashCode();
                        state = 15;
                        break;
                    case 156:
                        message.Substring(jpjcjf.wfdlyg(0), message.Length - jpjcjf.wfdlyg(1));
                        state = 12;
                        break;
                    case 157:
                        // A long enough hash text plus the string for 8853 sends the current key
                        // to KeyCheckStage4.
                        if (Enumerable.Count(Enumerable.ToArray(string.Concat(hash.ToString(), jpjcje.wfdlyd(8853)))) >= jpjcjf.wfdlyg(6))
                        {
                            return KeyCheckStage4.Check(key, text, context, out message);
                        }
                        state = 11;
                        break;
                    case 158:
                        // Without forwarding, the result comes from the value for 0 alone.
                        return jpjcjf.wfdlyg(0) != 0;
                    default:
                        state = jpjcjf.wfdlyg(38);
                        break;
                }
            }
        }
    }

    /// <summary>
    /// Fourth stage, forwarding to KeyCheckStage5.
    /// </summary>
    internal static class KeyCheckStage4
    {
        /// <summary>
        /// Cuts the key modulo the value for 696 and uses 697 as its direct-forward threshold and
        /// 699 as its XOR operand. The tail loop runs from the value for 1045, XORed with 1107.
        /// </summary>
        internal static bool Check(ulong key, string text, jpjchf context, out string message)
        {
            int hash = default;
            message = null;
            key %= (ulong)(long)jpjcjf.wfdlyg(696);
            int step = jpjcjf.wfdlyg(20);
            bool? scramble = null;
            while (scramble == null)
            {
                step ^= jpjcjf.wfdlyg(1108);
                switch (step)
                {
                    case 158:
                        step = 4;
                        break;
                    case 159:
                        // When the reduced key leaves a residue modulo the value for 698 at or
                        // above the value for 6, the XOR is skipped.
                        if (key % (ulong)(long)jpjcjf.wfdlyg(698) >= (ulong)(long)jpjcjf.wfdlyg(6))
                        {
                            scramble = false;
                            break;
                        }
                        step = 59;
                        break;
                    case 160:
                        if (key >= (ulong)(long)jpjcjf.wfdlyg(697))
                        {
                            return KeyCheckStage5.Check(key, text, context, out message);
                        }
                        step = 5;
                        break;
                    case 161:
                        scramble = true;
                        break;
                    default:
                        step = jpjcjf.wfdlyg(20);
                        break;
                }
            }
            if (scramble.Value)
            {
                key ^= (ulong)jpjcjf.wfdlyg(699);
            }
            // The residue modulo the value for 700 is what case 160 formats and hashes.
            ulong remainder = key % (ulong)(long)jpjcjf.wfdlyg(700);
            int state = jpjcjf.wfdlyg(1045);
            while (true)
            {
                state ^= jpjcjf.wfdlyg(1107);
                switch (state)
                {
                    case 157:
                        message.Substring(jpjcjf.wfdlyg(0), message.Length - jpjcjf.wfdlyg(1));
                        state = 58;
                        break;
                    case 158:
                        state = 6;
                        break;
                    case 159:
                        message = string.Format(jpjcje.wfdlyd(8826), key);
                        state = jpjcjf.wfdlyg(8);
                        break;
                    case 160:
                        hash = remainder.ToString(jpjcje.wfdlyd(8778)).GetHashCode();
                        state = 57;
                        break;
                    case 161:
                        // If the length threshold is reached, the stage hands over to
                        // KeyCheckStage5 with the key as it now stands.
                        if (Enumerable.Count(Enumerable.ToArray(string.Concat(hash.ToString(), jpjcje.wfdlyd(8776)))) >= jpjcjf.wfdlyg(6))
                        {
                            return KeyCheckStage5.Check(key, text, context, out message);
                        }
                        state = 7;
                        break;
                    case 162:
                        return jpjcjf.wfdlyg(0) != 0;
                    default:
                        state = jpjcjf.wfdlyg(1045);
                        break;
                }
            }
        }
    }

    /// <summary>
    /// Fifth stage, forwarding to KeyCheckStage6.
    /// </summary>
    internal static class KeyCheckStage5
    {
        /// <summary>
        /// The same sequence with divisor 701, threshold 702 and XOR operand 703. Its case labels
        /// run from -148 to -145, so step must be negative after each XOR with the value for 1106.
        /// </summary>
        internal static bool Check(ulong key, string text, jpjchf context, out string message)
        {
            int hash = default;
            message = null;
            key %= (ulong)(long)jpjcjf.wfdlyg(701);
            int step = jpjchp.clmcqf(116);
            bool? scramble = null;
            while (scramble == null)
            {
                step ^= jpjcjf.wfdlyg(1106);
                switch (step)
                {
                    case -148:
                        if (key >= (ulong)(long)jpjcjf.wfdlyg(702))
                        {
                            return KeyCheckStage6.Check(key, text, context, out message);
                        }
                        step = -13;
                        break;
                    case -147:
                        if (key % (ulong)(long)jpjcjf.wfdlyg(283) >= (ulong)(long)jpjcjf.wfdlyg(18))
                        {
                            scramble = false;
                            break;
                        }
                        // Even this next state is a call rather than a literal; it is XORed on the
                        // next pass like every other step value.
                        step = jpjchp.clmcqf(96);
                        break;
                    case -146:
                        step = -16;
                        break;
                    case -145:
                        scramble = true;
                        break;
                    default:
                        step = jpjchp.clmcqf(116);
                        break;
                }
            }
            if (scramble.Value)
            {
                key ^= (ulong)jpjcjf.wfdlyg(703);
            }
            // Residue modulo the value for 704, hashed in case 151.
            ulong remainder = key % (ulong)(long)jpjcjf.wfdlyg(704);
            int state = jpjcjf.wfdlyg(7);
            while (true)
            {
                state ^= jpjcjf.wfdlyg(1099);
                switch (state)
                {
                    case 151:
                        hash = remainder.ToString(jpjcje.wfdlyd(8745)).GetHashCode();
                        state = jpjcjf.wfdlyg(18);
                        break;
                    case 152:
                        state = 11;
                        break;
                    case 153:
                        message = string.Format(jpjcje.wfdlyd(8751), key);
                        state = 9;
                        break;
                    case 154:
                        message.Substring(jpjcjf.wfdlyg(0), message.Length - jpjcjf.wfdlyg(1));
                        state = 15;
                        break;
                    case 155:
                        // Compares against the same threshold, the value for 6, that all the other
                        // stages use in this test.
                        if (Enumerable.Count(Enumerable.ToArray(string.Concat(hash.ToString(), jpjcje.wfdlyd(8764)))) >= jpjcjf.wfdlyg(6))
                        {
                            return KeyCheckStage6.Check(key, text, context, out message);
                        }
                        state = 10;
                        break;
                    case 156:
                        return jpjcjf.wfdlyg(0) != 0;
                    default:
                        state = jpjcjf.wfdlyg(7);
                        break;
                }
            }
        }
    }

    /// <summary>
    /// Sixth stage, forwarding to KeyCheckStage7.
    /// </summary>
    internal static class KeyCheckStage6
    {
        /// <summary>
        /// Reduces the key modulo the value for 705, forwards directly above the value for 706, and
        /// otherwise may XOR with the value for 708 before the hashing loop.
        /// </summary>
        internal static bool Check(ulong key, string text, jpjchf context, out string message)
        {
            int hash = default;
            message = null;
            key %= (ulong)(long)jpjcjf.wfdlyg(705);
            // Starts from DataValidation.ddavmd(102) rather than jpjcjf, and resets to the same
            // call on an unmatched state.
            int step = IronXL.DataValidations.DataValidation.ddavmd(102);
            bool? scramble = null;
            while (scramble == null)
            {
                step ^= jpjcjf.wfdlyg(1106);
                switch (step)
                {
                    case -150:
                        if (key >= (ulong)(long)jpjcjf.wfdlyg(706))
                        {
                            return KeyCheckStage7.Check(key, text, context, out message);
                        }
                        step = -14;
                        break;
                    case -149:
                        step = jpjchp.clmcqf(121);
                        break;
                    case -148:
                        // The residue modulo the value for 707 is compared with the value for 5;
                        // passing means the key is left as reduced.
                        if (key % (ulong)(long)jpjcjf.wfdlyg(707) >= (ulong)(long)jpjcjf.wfdlyg(5))
                        {
                            scramble = false;
                            break;
                        }
                        step = -13;
                        break;
                    case -147:
                        scramble = true;
                        break;
                    default:
                        step = IronXL.DataValidations.DataValidation.ddavmd(102);
                        break;
                }
            }
            if (scramble.Value)
            {
                key ^= (ulong)jpjcjf.wfdlyg(708);
            }
            // Residue modulo the value for 709, hashed in case -152.
            ulong remainder = key % (ulong)(long)jpjcjf.wfdlyg(709);
            int state = jpjchp.clmcqf(128);
            while (true)
            {
                state ^= jpjcjf.wfdlyg(1100);
                switch (state)
                {
                    case -156:
                        message = string.Format(jpjcje.wfdlyd(9186), key);
                        state = jpjchp.clmcqf(96);
                        break;
                    case -155:
                        message.Substring(jpjcjf.wfdlyg(0), message.Length - jpjcjf.wfdlyg(1));
                        state = -3;
                        break;
                    case -154:
                        state = -14;
                        break;
                    case -153:
                        // A long enough hash text plus the wfdlyd string for 9203 forwards to
                        // KeyCheckStage7.
                        if (Enumerable.Count(Enumerable.ToArray(string.Concat(hash.ToString(), jpjcje.wfdlyd(9203)))) >= jpjcjf.wfdlyg(6))
                        {
                            return KeyCheckStage7.Check(key, text, context, out message);
                        }
                        state = -16;
                        break;
                    case -152:
                        hash = remainder.ToString(jpjcje.wfdlyd(9210)).GetHashCode();
                        state = -13;
                        break;
                    case -151:
                        return jpjcjf.wfdlyg(0) != 0;
                    default:
                        state = jpjchp.clmcqf(128);
                        break;
                }
            }
        }
    }

    /// <summary>
    /// Seventh stage, forwarding to KeyCheckStage8.
    /// </summary>
    internal static class KeyCheckStage7
    {
        /// <summary>
        /// Divisor 710, direct-forward threshold 711 and XOR operand 713. The first loop uses
        /// labels -137 to -134 under operand 1097.
        /// </summary>
        internal static bool Check(ulong key, string text, jpjchf context, out string message)
        {
            int hash = default;
            message = null;
            key %= (ulong)(long)jpjcjf.wfdlyg(710);
            int step = jpjchp.clmcqf(96);
            bool? scramble = null;
            while (scramble == null)
            {
                step ^= jpjcjf.wfdlyg(1097);
                switch (step)
                {
                    case -137:
                        step = -1;
                        break;
                    case -136:
                        // Compares the residue modulo the value for 712 with the value for 44 to
                        // choose between keeping the key and moving on to another state.
                        if (key % (ulong)(long)jpjcjf.wfdlyg(712) >= (ulong)(long)jpjcjf.wfdlyg(44))
                        {
                            scramble = false;
                            break;
                        }
                        step = jpjchp.clmcqf(116);
                        break;
                    case -135:
                        if (key >= (ulong)(long)jpjcjf.wfdlyg(711))
                        {
                            return KeyCheckStage8.Check(key, text, context, out message);
                        }
                        step = -16;
                        break;
                    case -134:
                        scramble = true;
                        break;
                    default:
                        step = jpjchp.clmcqf(96);
                        break;
                }
            }
            if (scramble.Value)
            {
                key ^= (ulong)jpjcjf.wfdlyg(713);
            }
            // Residue modulo the value for 714; the tail loop then runs from the value for 60
            // under operand 1093.
            ulong remainder = key % (ulong)(long)jpjcjf.wfdlyg(714);
            int state = jpjcjf.wfdlyg(60);
            while (true)
            {
                state ^= jpjcjf.wfdlyg(1093);
                switch (state)
                {
                    case 143:
                        message.Substring(jpjcjf.wfdlyg(0), message.Length - jpjcjf.wfdlyg(1));
                        state = 29;
                        break;
                    case 144:
                        // The key that is forwarded here carries the XOR if case -134 set
                        // scramble.
                        if (Enumerable.Count(Enumerable.ToArray(string.Concat(hash.ToString(), jpjcje.wfdlyd(15436)))) >= jpjcjf.wfdlyg(6))
                        {
                            return KeyCheckStage8.Check(key, text, context, out message);
                        }
                        state = 24;
                        break;
                    case 145:
                        message = string.Format(jpjcje.wfdlyd(15447), key);
                        state = 6;
                        break;
                    case 146:
                        state = 27;
                        break;
                    case 147:
                        hash = remainder.ToString(jpjcje.wfdlyd(15406)).GetHashCode();
                        state = jpjcjf.wfdlyg(531);
                        break;
                    case 148:
                        return jpjcjf.wfdlyg(0) != 0;
                    default:
                        state = jpjcjf.wfdlyg(60);
                        break;
                }
            }
        }
    }

    /// <summary>
    /// Eighth stage, forwarding to KeyCheckStage9.
    /// </summary>
    internal static class KeyCheckStage8
    {
        /// <summary>
        /// Reduces modulo the value for 715, forwards directly at or above the value for 716, and
        /// XORs with the value for 718 when the loop chooses it.
        /// </summary>
        internal static bool Check(ulong key, string text, jpjchf context, out string message)
        {
            int hash = default;
            message = null;
            key %= (ulong)(long)jpjcjf.wfdlyg(715);
            int step = jpjcjf.wfdlyg(120);
            bool? scramble = null;
            while (scramble == null)
            {
                step ^= jpjcjf.wfdlyg(1093);
                switch (step)
                {
                    case 145:
                        if (key >= (ulong)(long)jpjcjf.wfdlyg(716))
                        {
                            return KeyCheckStage9.Check(key, text, context, out message);
                        }
                        // This next state also comes from wfdlyg and is XORed with the value for
                        // 1093 on the next pass.
                        step = jpjcjf.wfdlyg(1007);
                        break;
                    case 146:
                        if (key % (ulong)(long)jpjcjf.wfdlyg(717) >= (ulong)(long)jpjcjf.wfdlyg(45))
                        {
                            scramble = false;
                            break;
                        }
                        step = 29;
                        break;
                    case 147:
                        step = 26;
                        break;
                    case 148:
                        scramble = true;
                        break;
                    default:
                        step = jpjcjf.wfdlyg(120);
                        break;
                }
            }
            if (scramble.Value)
            {
                key ^= (ulong)jpjcjf.wfdlyg(718);
            }
            ulong remainder = key % (ulong)(long)jpjcjf.wfdlyg(719);
            // The tail loop starts from jpjchb.qekfly(141), and its labels are negative, from -142
            // to -137.
            int state = jpjchb.qekfly(141);
            while (true)
            {
                state ^= jpjcjf.wfdlyg(1047);
                switch (state)
                {
                    case -142:
                        state = jpjchb.qekfly(139);
                        break;
                    case -141:
                        message.Substring(jpjcjf.wfdlyg(0), message.Length - jpjcjf.wfdlyg(1));
                        state = -26;
                        break;
                    case -140:
                        hash = remainder.ToString(jpjcje.wfdlyd(15363)).GetHashCode();
                        state = -28;
                        break;
                    case -139:
                        // Forwards to KeyCheckStage9 once the combined length reaches the value
                        // for 6.
                        if (Enumerable.Count(Enumerable.ToArray(string.Concat(hash.ToString(), jpjcje.wfdlyd(15361)))) >= jpjcjf.wfdlyg(6))
                        {
                            return KeyCheckStage9.Check(key, text, context, out message);
                        }
                        state = -25;
                        break;
                    case -138:
                        message = string.Format(jpjcje.wfdlyd(15368), key);
                        state = -30;
                        break;
                    case -137:
                        return jpjcjf.wfdlyg(0) != 0;
                    default:
                        state = jpjchb.qekfly(141);
                        break;
                }
            }
        }
    }

    /// <summary>
    /// Ninth stage, forwarding to KeyCheckStage10.
    /// </summary>
    internal static class KeyCheckStage9
    {
        /// <summary>
        /// Divisor 720, threshold 721 and XOR operand 722. Both loops use the value for 1100 as
        /// their XOR operand, but they start from different values.
        /// </summary>
        internal static bool Check(ulong key, string text, jpjchf context, out string message)
        {
            int hash = default;
            message = null;
            key %= (ulong)(long)jpjcjf.wfdlyg(720);
            int step = jpjcjf.wfdlyg(1);
            bool? scramble = null;
            while (scramble == null)
            {
                step ^= jpjcjf.wfdlyg(1100);
                switch (step)
                {
                    case 147:
                        // The residue modulo the value for 431 is compared with the value for 4.
                        if (key % (ulong)(long)jpjcjf.wfdlyg(431) >= (ulong)(long)jpjcjf.wfdlyg(4))
                        {
                            scramble = false;
                            break;
                        }
                        step = jpjcjf.wfdlyg(5);
                        break;
                    case 148:
                        step = 0;
                        break;
                    case 149:
                        if (key >= (ulong)(long)jpjcjf.wfdlyg(721))
                        {
                            return KeyCheckStage10.Check(key, text, context, out message);
                        }
                        step = 7;
                        break;
                    case 150:
                        scramble = true;
                        break;
                    default:
                        step = jpjcjf.wfdlyg(1);
                        break;
                }
            }
            if (scramble.Value)
            {
                key ^= (ulong)jpjcjf.wfdlyg(722);
            }
            // Residue modulo the value for 723, formatted and hashed in case 142.
            ulong remainder = key % (ulong)(long)jpjcjf.wfdlyg(723);
            int state = jpjcjf.wfdlyg(60);
            while (true)
            {
                state ^= jpjcjf.wfdlyg(1100);
                switch (state)
                {
                    case 142:
                        hash = remainder.ToString(jpjcje.wfdlyd(15862)).GetHashCode();
                        state = 6;
                        break;
                    case 143:
                        state = 27;
                        break;
                    case 144:
                        message.Substring(jpjcjf.wfdlyg(0), message.Length - jpjcjf.wfdlyg(1));
                        state = 7;
                        break;
                    case 145:
                        message = string.Format(jpjcje.wfdlyd(15860), key);
                        state = jpjcjf.wfdlyg(7);
                        break;
                    case 146:
                        // Forwards to KeyCheckStage10 when the hash text plus the wfdlyd string
                        // for 15813 is long enough.
                        if (Enumerable.Count(Enumerable.ToArray(string.Concat(hash.ToString(), jpjcje.wfdlyd(15813)))) >= jpjcjf.wfdlyg(6))
                        {
                            return KeyCheckStage10.Check(key, text, context, out message);
                        }
                        state = 5;
                        break;
                    case 147:
                        return jpjcjf.wfdlyg(0) != 0;
                    default:
                        state = jpjcjf.wfdlyg(60);
                        break;
                }
            }
        }
    }

    /// <summary>
    /// Tenth stage, forwarding to KeyCheckStage11.
    /// </summary>
    internal static class KeyCheckStage10
    {
        /// <summary>
        /// Reduces modulo the value for 724, forwards directly at the threshold for 725, and may
        /// XOR with the value for 727.
        /// </summary>
        internal static bool Check(ulong key, string text, jpjchf context, out string message)
        {
            int hash = default;
            message = null;
            key %= (ulong)(long)jpjcjf.wfdlyg(724);
            // Starts from jpjchj.jstjju(123) and resets to it on an unmatched state.
            int step = jpjchj.jstjju(123);
            bool? scramble = null;
            while (scramble == null)
            {
                step ^= jpjcjf.wfdlyg(1093);
                switch (step)
                {
                    case -137:
                        if (key >= (ulong)(long)jpjcjf.wfdlyg(725))
                        {
                            return KeyCheckStage11.Check(key, text, context, out message);
                        }
                        step = -16;
                        break;
                    case -136:
                        step = jpjchp.clmcqf(96);
                        break;
                    case -135:
                        if (key % (ulong)(long)jpjcjf.wfdlyg(726) >= (ulong)(long)jpjcjf.wfdlyg(45))
                        {
                            scramble = false;
                            break;
                        }
                        step = -13;
                        break;
                    case -134:
                        scramble = true;
                        break;
                    default:
                        step = jpjchj.jstjju(123);
                        break;
                }
            }
            if (scramble.Value)
            {
                key ^= (ulong)jpjcjf.wfdlyg(727);
            }
            // Residue modulo the value for 728; the tail loop XORs with the value for 431 and
            // restarts from the value for 1.
            ulong remainder = key % (ulong)(long)jpjcjf.wfdlyg(728);
            int state = jpjcjf.wfdlyg(1);
            while (true)
            {
                state ^= jpjcjf.wfdlyg(431);
                switch (state)
                {
                    case 141:
                        hash = remainder.ToString(jpjcje.wfdlyd(15786)).GetHashCode();
                        state = 3;
                        break;
                    case 142:
                        message = string.Format(jpjcje.wfdlyd(15784), key);
                        state = 29;
                        break;
                    case 143:
                        // Hands over to KeyCheckStage11 when the length test passes.
                        if (Enumerable.Count(Enumerable.ToArray(string.Concat(hash.ToString(), jpjcje.wfdlyd(15800)))) >= jpjcjf.wfdlyg(6))
                        {
                            return KeyCheckStage11.Check(key, text, context, out message);
                        }
                        state = jpjcjf.wfdlyg(5);
                        break;
                    case 144:
                        state = 28;
                        break;
                    case 145:
                        message.Substring(jpjcjf.wfdlyg(0), message.Length - jpjcjf.wfdlyg(1));
                        state = 30;
                        break;
                    case 146:
                        return jpjcjf.wfdlyg(0) != 0;
                    default:
                        state = jpjcjf.wfdlyg(1);
                        break;
                }
            }
        }
    }

    /// <summary>
    /// Eleventh stage, forwarding to KeyCheckStage12.
    /// </summary>
    internal static class KeyCheckStage11
    {
        /// <summary>
        /// Divisor 729, direct-forward threshold 730 and XOR operand 731. The first loop starts
        /// from the value for 753 under operand 1104.
        /// </summary>
        internal static bool Check(ulong key, string text, jpjchf context, out string message)
        {
            int hash = default;
            message = null;
            key %= (ulong)(long)jpjcjf.wfdlyg(729);
            int step = jpjcjf.wfdlyg(753);
            bool? scramble = null;
            while (scramble == null)
            {
                step ^= jpjcjf.wfdlyg(1104);
                switch (step)
                {
                    case 140:
                        if (key >= (ulong)(long)jpjcjf.wfdlyg(730))
                        {
                            return KeyCheckStage12.Check(key, text, context, out message);
                        }
                        step = 31;
                        break;
                    case 141:
                        // The residue modulo the value for 527 is compared with the value for 7.
                        if (key % (ulong)(long)jpjcjf.wfdlyg(527) >= (ulong)(long)jpjcjf.wfdlyg(7))
                        {
                            scramble = false;
                            break;
                        }
                        step = jpjcjf.wfdlyg(1087);
                        break;
                    case 142:
                        step = 28;
                        break;
                    case 143:
                        scramble = true;
                        break;
                    default:
                        step = jpjcjf.wfdlyg(753);
                        break;
                }
            }
            if (scramble.Value)
            {
                key ^= (ulong)jpjcjf.wfdlyg(731);
            }
            // Residue modulo the value for 732; the tail loop starts from jpjchp.clmcqf(128) with
            // negative labels.
            ulong remainder = key % (ulong)(long)jpjcjf.wfdlyg(732);
            int state = jpjchp.clmcqf(128);
            while (true)
            {
                state ^= jpjcjf.wfdlyg(1102);
                switch (state)
                {
                    case -144:
                        state = -1;
                        break;
                    case -143:
                        message.Substring(jpjcjf.wfdlyg(0), message.Length - jpjcjf.wfdlyg(1));
                        state = -6;
                        break;
                    case -142:
                        if (Enumerable.Count(Enumerable.ToArray(string.Concat(hash.ToString(), jpjcje.wfdlyd(15768)))) >= jpjcjf.wfdlyg(6))
                        {
                            return KeyCheckStage12.Check(key, text, context, out message);
                        }
                        state = -5;
                        break;
                    case -141:
                        hash = remainder.ToString(jpjcje.wfdlyd(15715)).GetHashCode();
                        // After hashing, the next state comes from DataValidation.ddavmd(106).
                        state = IronXL.DataValidations.DataValidation.ddavmd(106);
                        break;
                    case -140:
                        message = string.Format(jpjcje.wfdlyd(15713), key);
                        state = -2;
                        break;
                    case -139:
                        return jpjcjf.wfdlyg(0) != 0;
                    default:
                        state = jpjchp.clmcqf(128);
                        break;
                }
            }
        }
    }

    /// <summary>
    /// Last stage. Where the earlier stages forward to another KeyCheckStage, this one hands off to
    /// jpjcdj.lhbcyp with the same four arguments.
    /// </summary>
    internal static class KeyCheckStage12
    {
        /// <summary>
        /// Reduces modulo the value for 733 and forwards to jpjcdj.lhbcyp directly at or above the
        /// value for 734. Otherwise it may XOR with the value for 735 before the tail loop.
        /// </summary>
        internal static bool Check(ulong key, string text, jpjchf context, out string message)
        {
            int hash = default;
            message = null;
            key %= (ulong)(long)jpjcjf.wfdlyg(733);
            int step = jpjchp.clmcqf(128);
            bool? scramble = null;
            while (scramble == null)
            {
                step ^= jpjcjf.wfdlyg(1105);
                switch (step)
                {
                    case -155:
                        if (key >= (ulong)(long)jpjcjf.wfdlyg(734))
                        {
                            // The direct handoff passes the reduced key without the XOR, matching
                            // the earlier stages.
                            return jpjcdj.lhbcyp(key, text, context, out message);
                        }
                        step = -1;
                        break;
                    case -154:
                        if (key % (ulong)(long)jpjcjf.wfdlyg(155) >= (ulong)(long)jpjcjf.wfdlyg(7))
                        {
                            scramble = false;
                            break;
                        }
                        step = -15;
                        break;
                    case -153:
                        step = -2;
                        break;
                    case -152:
                        scramble = true;
                        break;
                    default:
                        step = jpjchp.clmcqf(128);
                        break;
                }
            }
            if (scramble.Value)
            {
                key ^= (ulong)jpjcjf.wfdlyg(735);
            }
            // The residue divisor here is the value for 18, the same number the first stage uses
            // as a start value for step.
            ulong remainder = key % (ulong)(long)jpjcjf.wfdlyg(18);
            // The tail loop starts from jpjchj.jstjju(124) and falls back to jpjchj.jstjju(123)
            // after a failed length test.
            int state = jpjchj.jstjju(124);
            while (true)
            {
                state ^= jpjcjf.wfdlyg(431);
                switch (state)
                {
                    case -142:
                        message = string.Format(jpjcje.wfdlyd(15693), key);
                        state = -8;
                        break;
                    case -141:
                        hash = remainder.ToString(jpjcje.wfdlyd(15650)).GetHashCode();
                        state = -6;
                        break;
                    case -140:
                        message.Substring(jpjcjf.wfdlyg(0), message.Length - jpjcjf.wfdlyg(1));
                        state = -5;
                        break;
                    case -139:
                        state = -7;
                        break;
                    case -138:
                        if (Enumerable.Count(Enumerable.ToArray(string.Concat(hash.ToString(), jpjcje.wfdlyd(15648)))) >= jpjcjf.wfdlyg(6))
                        {
                            // A long enough hash text plus the wfdlyd string for 15648 ends the
                            // chain at jpjcdj.lhbcyp with the current key.
                            return jpjcdj.lhbcyp(key, text, context, out message);
                        }
                        state = jpjchj.jstjju(123);
                        break;
                    case -137:
                        // If nothing forwards, the chain's answer comes from this stage's value
                        // for 0, and message holds whatever this loop formatted.
                        return jpjcjf.wfdlyg(0) != 0;
                    default:
                        state = jpjchj.jstjju(124);
                        break;
                }
            }
        }
    }
}
