/*
 * Runs a fixed chain of fourteen static checks over a 64-bit hash. Each class has one method, and
 * that method hands the same text and context, plus its own reduced hash, to the next class; the
 * last one calls jpjcgf.eaqjnp. Each link reduces the hash modulo a value looked up through
 * jpjcjf.wfdlyg. Only when the reduced value falls below a second looked-up bound does the link
 * run a step/stage dispatch loop. That loop formats part of the hash with a format string from
 * jpjcje.wfdlyd, then either returns the next link's result or returns wfdlyg(0) != 0. No link
 * reads text or context; they are only forwarded.
 */
using System;
using System.Linq;

namespace AlleNo.Extensions
{
    /// <summary>
    /// Head of the chain: the only class in this file whose method no other class here calls.
    /// </summary>
    internal static class jpjcfr
    {
        /// <summary>
        /// Returns either the result of the rest of the chain, starting at jpjcfs.eiawbo, or the
        /// fixed boolean wfdlyg(0) != 0 if the dispatch loop reaches its terminal stage first;
        /// which one depends entirely on the looked-up constants and the incoming hash.
        /// </summary>
        internal static bool wtcbyb(ulong hash, string text, jpjchf context)
        {
            // Starts as null; string.Concat treats null as an empty string, so if the length test
            // runs before the formatting stage, only the suffix's length is measured.
            string fullCheck = default;
            // The reduction comes first, and the reduced value is what gets forwarded, so the next
            // link receives a hash already in 0..d-1 for divisor d. A divisor of zero would throw
            // DivideByZeroException. A negative lookup cast to ulong wraps to a value near 2^64
            // under the default unchecked arithmetic.
            hash %= (ulong)jpjcjf.wfdlyg(984);
            // Converting ulong to decimal is exact, so this is a true numeric comparison against
            // the int bound. At or above the bound, the loop is skipped and control goes straight
            // to the forwarding call at the end.
            if ((decimal)hash < new decimal(jpjcjf.wfdlyg(410)))
            {
                // A second, smaller residue decides whether bits get flipped. Only hashes whose
                // residue falls under the threshold are XORed, and the altered hash is the one
                // later forwarded.
                if (hash % (ulong)jpjcjf.wfdlyg(665) < (ulong)jpjcjf.wfdlyg(985))
                {
                    hash ^= (ulong)jpjcjf.wfdlyg(986);
                }
                // A further residue of the possibly XORed hash; it is used only as the number
                // formatted into fullCheck.
                ulong hashNum = hash % (ulong)jpjcjf.wfdlyg(987);
                // stage picks the inner case and step picks the outer case. Both are stored
                // pre-XOR, so a literal written here is not itself a case label.
                int stage = jpjcjf.wfdlyg(6);
                int step = 10;
                // There is no loop condition; the only ways out are the return statements inside
                // the inner switch.
                while (true)
                {
                    // Every pass XORs step with a fixed key. A stored value v therefore reaches
                    // outer case v ^ key, so 10 here selects whichever label equals 10 XOR
                    // wfdlyg(771).
                    step ^= jpjcjf.wfdlyg(771);
                    switch (step)
                    {
                        // Restores both state variables to their starting values. Using continue
                        // skips the bottom reassignment, so the next pass repeats the opening
                        // step.
                        case 154:
                            stage = jpjcjf.wfdlyg(6);
                            step = 10;
                            continue;
                        // Pure redirect: stores a new pre-XOR step and continues, bypassing the
                        // assignment at the bottom of the loop.
                        case 155:
                            step = 12;
                            continue;
                        // The only outer case that does work; it dispatches on stage.
                        case 156:
                            switch (stage)
                            {
                                // Formats hashNum using a format string from jpjcje.wfdlyd and
                                // keeps it for the length test of a later stage.
                                case 158:
                                    fullCheck = hashNum.ToString(jpjcje.wfdlyd(8645));
                                    stage = 2;
                                    break;
                                case 159:
                                    // ToArray().Count() is simply the character count of the
                                    // concatenated string. Once it reaches the wfdlyg(6) bound,
                                    // control leaves the loop by returning the next link's result.
                                    if (string.Concat(fullCheck, jpjcje.wfdlyd(8651)).ToArray().Count() >= jpjcjf.wfdlyg(6))
                                    {
                                        return jpjcfs.eiawbo(hash, text, context);
                                    }
                                    // A string that is too short moves stage on instead; the value
                                    // 60 becomes a label only after the XOR below.
                                    stage = 60;
                                    break;
                                case 160:
                                    stage = jpjcjf.wfdlyg(973);
                                    break;
                                case 161:
                                    // Terminal stage: ends the whole chain here with the boolean
                                    // form of wfdlyg(0), without calling any later link.
                                    return jpjcjf.wfdlyg(0) != 0;
                                // An unmatched stage leaves stage unchanged and jumps on via step.
                                // The continue also skips the stage XOR below, so stage keeps the
                                // same value into the next pass.
                                default:
                                    step = jpjcjf.wfdlyg(33);
                                    continue;
                            }
                            // Runs after every inner case that breaks, turning stored values such
                            // as 2 or 60 into the next inner label. Reordering this before the
                            // inner switch would change which case runs.
                            stage ^= jpjcjf.wfdlyg(425);
                            break;
                        // Advances stage by the same key without running any inner case, which
                        // shifts which inner case the next visit to the working case hits.
                        case 157:
                            stage ^= jpjcjf.wfdlyg(425);
                            break;
                    }
                    // Reached after any break or an unmatched step value. The value is XORed again
                    // at the top of the next pass.
                    step = jpjcjf.wfdlyg(37);
                }
            }
            // Taken when the reduced hash is at or above the bound. The hash forwarded here has
            // only had the first modulus applied.
            return jpjcfs.eiawbo(hash, text, context);
        }
    }

    /// <summary>
    /// Second link: same shape as jpjcfr with its own lookup indices, forwarding to jpjcft.lrsmax.
    /// </summary>
    internal static class jpjcfs
    {
        /// <summary>
        /// Returns jpjcft.lrsmax's result, or wfdlyg(0) != 0 if its loop reaches the terminal
        /// stage.
        /// </summary>
        internal static bool eiawbo(ulong hash, string text, jpjchf context)
        {
            string fullCheck = default;
            // Reduces the already-reduced hash again, so the forwarded value is bounded by both
            // this divisor and the previous link's.
            hash %= (ulong)jpjcjf.wfdlyg(988);
            if ((decimal)hash < new decimal(jpjcjf.wfdlyg(50)))
            {
                if (hash % (ulong)jpjcjf.wfdlyg(989) < (ulong)jpjcjf.wfdlyg(990))
                {
                    hash ^= (ulong)jpjcjf.wfdlyg(991);
                }
                ulong hashNum = hash % (ulong)jpjcjf.wfdlyg(992);
                int stage = jpjcjf.wfdlyg(18);
                int step = 13;
                while (true)
                {
                    // Step key here is wfdlyg(1107), and the stage key is wfdlyg(498). Outer and
                    // inner labels both use 146..150, but they are unrelated: one set matches
                    // step, the other matches stage.
                    step ^= jpjcjf.wfdlyg(1107);
                    switch (step)
                    {
                        case 146:
                            step = jpjcjf.wfdlyg(34);
                            continue;
                        case 147:
                            switch (stage)
                            {
                                case 147:
                                    // Formatting stage. Its result must exist before the stage at
                                    // 148 reads fullCheck; otherwise the length test sees only the
                                    // suffix.
                                    fullCheck = hashNum.ToString(jpjcje.wfdlyd(8615));
                                    stage = 15;
                                    break;
                                case 148:
                                    // Same length rule as the first link, with a different suffix
                                    // from wfdlyd(8613). Passing it forwards the reduced hash to
                                    // jpjcft.
                                    if (string.Concat(fullCheck, jpjcje.wfdlyd(8613)).ToArray().Count() >= jpjcjf.wfdlyg(6))
                                    {
                                        return jpjcft.lrsmax(hash, text, context);
                                    }
                                    stage = 13;
                                    break;
                                case 149:
                                    stage = jpjcjf.wfdlyg(46);
                                    break;
                                case 150:
                                    return jpjcjf.wfdlyg(0) != 0;
                                default:
                                    step = 12;
                                    continue;
                            }
                            stage ^= jpjcjf.wfdlyg(498);
                            break;
                        // Reset case: puts stage and step back to their opening values, so the
                        // loop can cycle until a return is reached.
                        case 148:
                            stage = jpjcjf.wfdlyg(18);
                            step = 13;
                            continue;
                        case 149:
                            stage ^= jpjcjf.wfdlyg(498);
                            break;
                    }
                    // A looked-up step for the next pass rather than a literal; it is XORed with
                    // wfdlyg(1107) before matching.
                    step = jpjcjf.wfdlyg(37);
                }
            }
            // Bypass path when the reduced hash is not under the wfdlyg(50) bound.
            return jpjcft.lrsmax(hash, text, context);
        }
    }

    /// <summary>
    /// Third link, forwarding to jpjcfu.bkeawp; here the step values and outer labels are negative.
    /// </summary>
    internal static class jpjcft
    {
        /// <summary>
        /// Same result rule as the previous links: the rest of the chain's answer, or the terminal
        /// constant.
        /// </summary>
        internal static bool lrsmax(ulong hash, string text, jpjchf context)
        {
            string fullCheck = default;
            hash %= (ulong)jpjcjf.wfdlyg(993);
            if ((decimal)hash < new decimal(jpjcjf.wfdlyg(994)))
            {
                if (hash % (ulong)jpjcjf.wfdlyg(995) < (ulong)jpjcjf.wfdlyg(981))
                {
                    hash ^= (ulong)jpjcjf.wfdlyg(996);
                }
                ulong hashNum = hash % (ulong)jpjcjf.wfdlyg(997);
                int stage = jpjcjf.wfdlyg(1);
                // XOR works bit for bit on two's-complement ints, so negative starting values like
                // -27 map to negative labels such as -146 exactly as positive ones do.
                int step = -27;
                while (true)
                {
                    step ^= jpjcjf.wfdlyg(1100);
                    switch (step)
                    {
                        case -146:
                            stage = jpjcjf.wfdlyg(1);
                            step = -27;
                            continue;
                        case -145:
                            switch (stage)
                            {
                                // Formatting stage. Assigning 0 still moves stage on, because the
                                // XOR with wfdlyg(1105) follows.
                                case 152:
                                    fullCheck = hashNum.ToString(jpjcje.wfdlyd(8577));
                                    stage = 0;
                                    break;
                                case 153:
                                    // Length test with suffix wfdlyd(8583); reaching the bound
                                    // continues the chain at jpjcfu.bkeawp.
                                    if (string.Concat(fullCheck, jpjcje.wfdlyd(8583)).ToArray().Count() >= jpjcjf.wfdlyg(6))
                                    {
                                        return jpjcfu.bkeawp(hash, text, context);
                                    }
                                    stage = jpjcjf.wfdlyg(5);
                                    break;
                                case 154:
                                    stage = 3;
                                    break;
                                case 155:
                                    return jpjcjf.wfdlyg(0) != 0;
                                default:
                                    step = -6;
                                    continue;
                            }
                            stage ^= jpjcjf.wfdlyg(1105);
                            break;
                        // Redirect-only case; its -28 is a pre-XOR value for the next pass.
                        case -144:
                            step = -28;
                            continue;
                        case -143:
                            stage ^= jpjcjf.wfdlyg(1105);
                            break;
                    }
                    // The bottom step comes from jpjchp.clmcqf rather than jpjcjf, but it is
                    // applied the same way.
                    step = jpjchp.clmcqf(118);
                }
            }
            return jpjcfu.bkeawp(hash, text, context);
        }
    }

    /// <summary>
    /// Fourth link, forwarding to jpjcfv.inuhxb.
    /// </summary>
    internal static class jpjcfu
    {
        /// <summary>
        /// Same result rule as the earlier links, with its own modulus, bound and keys.
        /// </summary>
        internal static bool bkeawp(ulong hash, string text, jpjchf context)
        {
            string fullCheck = default;
            hash %= (ulong)jpjcjf.wfdlyg(998);
            if ((decimal)hash < new decimal(jpjcjf.wfdlyg(61)))
            {
                if (hash % (ulong)jpjcjf.wfdlyg(999) < (ulong)jpjcjf.wfdlyg(820))
                {
                    hash ^= (ulong)jpjcjf.wfdlyg(1000);
                }
                ulong hashNum = hash % (ulong)jpjcjf.wfdlyg(1001);
                int stage = jpjcjf.wfdlyg(45);
                int step = 10;
                while (true)
                {
                    step ^= jpjcjf.wfdlyg(1100);
                    switch (step)
                    {
                        case 155:
                            switch (stage)
                            {
                                // The length test is listed before the formatting case, but source
                                // order does not matter; the current stage value alone decides
                                // which runs first.
                                case 149:
                                    if (string.Concat(fullCheck, jpjcje.wfdlyd(8605)).ToArray().Count() >= jpjcjf.wfdlyg(6))
                                    {
                                        return jpjcfv.inuhxb(hash, text, context);
                                    }
                                    stage = 2;
                                    break;
                                case 150:
                                    // Formatting stage using format string wfdlyd(8560); 15
                                    // becomes the next label after the XOR with wfdlyg(1108).
                                    fullCheck = hashNum.ToString(jpjcje.wfdlyd(8560));
                                    stage = 15;
                                    break;
                                case 151:
                                    stage = jpjcjf.wfdlyg(33);
                                    break;
                                case 152:
                                    return jpjcjf.wfdlyg(0) != 0;
                                default:
                                    step = 8;
                                    continue;
                            }
                            stage ^= jpjcjf.wfdlyg(1108);
                            break;
                        // Reset case: restores stage to wfdlyg(45) and step to 10.
                        case 156:
                            stage = jpjcjf.wfdlyg(45);
                            step = 10;
                            continue;
                        case 157:
                            step = 9;
                            continue;
                        case 158:
                            stage ^= jpjcjf.wfdlyg(1108);
                            break;
                    }
                    step = jpjcjf.wfdlyg(43);
                }
            }
            // Bypass path, taken when the reduced hash is at or above wfdlyg(61).
            return jpjcfv.inuhxb(hash, text, context);
        }
    }

    /// <summary>
    /// Fifth link, forwarding to jpjcfw.iahshu; both stage and step labels are negative here.
    /// </summary>
    internal static class jpjcfv
    {
        /// <summary>
        /// Same result rule as the earlier links.
        /// </summary>
        internal static bool inuhxb(ulong hash, string text, jpjchf context)
        {
            string fullCheck = default;
            hash %= (ulong)jpjcjf.wfdlyg(1002);
            if ((decimal)hash < new decimal(jpjcjf.wfdlyg(1003)))
            {
                // Flip test using wfdlyg(55) as modulus and wfdlyg(54) as threshold.
                if (hash % (ulong)jpjcjf.wfdlyg(55) < (ulong)jpjcjf.wfdlyg(54))
                {
                    hash ^= (ulong)jpjcjf.wfdlyg(1004);
                }
                ulong hashNum = hash % (ulong)jpjcjf.wfdlyg(1005);
                // Starting stage comes from jpjchp.clmcqf(105); the reset case reloads it from the
                // same call so a restart matches the first entry.
                int stage = jpjchp.clmcqf(105);
                int step = -2;
                while (true)
                {
                    step ^= jpjcjf.wfdlyg(1105);
                    switch (step)
                    {
                        case -156:
                            step = -3;
                            continue;
                        case -155:
                            switch (stage)
                            {
                                case -156:
                                    // Formatting stage; storing -14 leads, after the XOR with
                                    // wfdlyg(771), to the next negative label.
                                    fullCheck = hashNum.ToString(jpjcje.wfdlyd(8575));
                                    stage = -14;
                                    break;
                                case -155:
                                    // Length test with suffix wfdlyd(8515); reaching the bound
                                    // forwards to jpjcfw.
                                    if (string.Concat(fullCheck, jpjcje.wfdlyd(8515)).ToArray().Count() >= jpjcjf.wfdlyg(6))
                                    {
                                        return jpjcfw.iahshu(hash, text, context);
                                    }
                                    stage = -16;
                                    break;
                                case -154:
                                    stage = -15;
                                    break;
                                case -153:
                                    return jpjcjf.wfdlyg(0) != 0;
                                default:
                                    // Unmatched stage: step is redirected through
                                    // jpjchj.jstjju(124), another lookup source.
                                    step = jpjchj.jstjju(124);
                                    continue;
                            }
                            stage ^= jpjcjf.wfdlyg(771);
                            break;
                        case -154:
                            stage = jpjchp.clmcqf(105);
                            step = -2;
                            continue;
                        case -153:
                            stage ^= jpjcjf.wfdlyg(771);
                            break;
                    }
                    step = jpjchp.clmcqf(128);
                }
            }
            // Bypass path, with the hash reduced by wfdlyg(1002).
            return jpjcfw.iahshu(hash, text, context);
        }
    }

    /// <summary>
    /// Sixth link, forwarding to jpjcfx.nyhaeo.
    /// </summary>
    internal static class jpjcfw
    {
        /// <summary>
        /// Same result rule as the earlier links.
        /// </summary>
        internal static bool iahshu(ulong hash, string text, jpjchf context)
        {
            string fullCheck = default;
            hash %= (ulong)jpjcjf.wfdlyg(1006);
            if ((decimal)hash < new decimal(jpjcjf.wfdlyg(1007)))
            {
                if (hash % (ulong)jpjcjf.wfdlyg(183) < (ulong)jpjcjf.wfdlyg(493))
                {
                    hash ^= (ulong)jpjcjf.wfdlyg(1008);
                }
                ulong hashNum = hash % (ulong)jpjcjf.wfdlyg(1009);
                int stage = jpjcjf.wfdlyg(38);
                // Negative start value -15 is XORed with wfdlyg(1107) to pick among labels
                // -154..-151.
                int step = -15;
                while (true)
                {
                    step ^= jpjcjf.wfdlyg(1107);
                    switch (step)
                    {
                        case -154:
                            switch (stage)
                            {
                                case 146:
                                    if (string.Concat(fullCheck, jpjcje.wfdlyd(8536)).ToArray().Count() >= jpjcjf.wfdlyg(6))
                                    {
                                        return jpjcfx.nyhaeo(hash, text, context);
                                    }
                                    stage = 15;
                                    break;
                                case 147:
                                    // Formatting stage with wfdlyd(8494); its next stage comes
                                    // from a lookup rather than a literal.
                                    fullCheck = hashNum.ToString(jpjcje.wfdlyd(8494));
                                    stage = jpjcjf.wfdlyg(18);
                                    break;
                                case 148:
                                    stage = 14;
                                    break;
                                case 149:
                                    return jpjcjf.wfdlyg(0) != 0;
                                default:
                                    // Unmatched stage sends step through jpjchp.clmcqf(126),
                                    // skipping the stage XOR.
                                    step = jpjchp.clmcqf(126);
                                    continue;
                            }
                            stage ^= jpjcjf.wfdlyg(1108);
                            break;
                        case -153:
                            step = -1;
                            continue;
                        case -152:
                            stage = jpjcjf.wfdlyg(38);
                            step = -15;
                            continue;
                        case -151:
                            stage ^= jpjcjf.wfdlyg(1108);
                            break;
                    }
                    // Bottom step uses jpjchj.jstjju(123).
                    step = jpjchj.jstjju(123);
                }
            }
            return jpjcfx.nyhaeo(hash, text, context);
        }
    }

    /// <summary>
    /// Seventh link, forwarding to jpjcfy.ebwpll.
    /// </summary>
    internal static class jpjcfx
    {
        /// <summary>
        /// Same result rule as the earlier links.
        /// </summary>
        internal static bool nyhaeo(ulong hash, string text, jpjchf context)
        {
            string fullCheck = default;
            hash %= (ulong)jpjcjf.wfdlyg(1010);
            if ((decimal)hash < new decimal(jpjcjf.wfdlyg(57)))
            {
                if (hash % (ulong)jpjcjf.wfdlyg(43) < (ulong)jpjcjf.wfdlyg(427))
                {
                    hash ^= (ulong)jpjcjf.wfdlyg(1011);
                }
                ulong hashNum = hash % (ulong)jpjcjf.wfdlyg(1012);
                int stage = jpjcjf.wfdlyg(5);
                // Even the starting step is looked up here (jpjchp.clmcqf(112)), and the reset
                // case at -147 reloads it identically.
                int step = jpjchp.clmcqf(112);
                while (true)
                {
                    step ^= jpjcjf.wfdlyg(1107);
                    switch (step)
                    {
                        case -149:
                            switch (stage)
                            {
                                case 154:
                                    // Length test with suffix wfdlyd(8505); failing it stores 4,
                                    // which is XORed with wfdlyg(1105) below.
                                    if (string.Concat(fullCheck, jpjcje.wfdlyd(8505)).ToArray().Count() >= jpjcjf.wfdlyg(6))
                                    {
                                        return jpjcfy.ebwpll(hash, text, context);
                                    }
                                    stage = 4;
                                    break;
                                case 155:
                                    // Formatting stage using wfdlyd(8460).
                                    fullCheck = hashNum.ToString(jpjcje.wfdlyd(8460));
                                    stage = 3;
                                    break;
                                case 156:
                                    stage = jpjcjf.wfdlyg(8);
                                    break;
                                case 157:
                                    return jpjcjf.wfdlyg(0) != 0;
                                default:
                                    step = -11;
                                    continue;
                            }
                            stage ^= jpjcjf.wfdlyg(1105);
                            break;
                        case -148:
                            step = -12;
                            continue;
                        case -147:
                            stage = jpjcjf.wfdlyg(5);
                            step = jpjchp.clmcqf(112);
                            continue;
                        case -146:
                            stage ^= jpjcjf.wfdlyg(1105);
                            break;
                    }
                    // Bottom step from jpjchp.clmcqf(105), the same call the fifth link uses for
                    // its starting stage.
                    step = jpjchp.clmcqf(105);
                }
            }
            return jpjcfy.ebwpll(hash, text, context);
        }
    }

    /// <summary>
    /// Eighth link, forwarding to jpjcfz.lktclu.
    /// </summary>
    internal static class jpjcfy
    {
        /// <summary>
        /// Same result rule as the earlier links.
        /// </summary>
        internal static bool ebwpll(ulong hash, string text, jpjchf context)
        {
            string fullCheck = default;
            hash %= (ulong)jpjcjf.wfdlyg(1013);
            if ((decimal)hash < new decimal(jpjcjf.wfdlyg(824)))
            {
                if (hash % (ulong)jpjcjf.wfdlyg(150) < (ulong)jpjcjf.wfdlyg(566))
                {
                    hash ^= (ulong)jpjcjf.wfdlyg(1014);
                }
                ulong hashNum = hash % (ulong)jpjcjf.wfdlyg(1015);
                int stage = jpjcjf.wfdlyg(1);
                int step = -22;
                while (true)
                {
                    // Step key is wfdlyg(498), the value the second link uses as its stage key.
                    step ^= jpjcjf.wfdlyg(498);
                    switch (step)
                    {
                        case -146:
                            switch (stage)
                            {
                                case 154:
                                    // Length test; the suffix index 9959 lies outside the range
                                    // the earlier links use, which only changes which string
                                    // wfdlyd returns.
                                    if (string.Concat(fullCheck, jpjcje.wfdlyd(9959)).ToArray().Count() >= jpjcjf.wfdlyg(6))
                                    {
                                        return jpjcfz.lktclu(hash, text, context);
                                    }
                                    stage = jpjcjf.wfdlyg(44);
                                    break;
                                case 155:
                                    // Formatting stage with wfdlyd(9978).
                                    fullCheck = hashNum.ToString(jpjcje.wfdlyd(9978));
                                    stage = 0;
                                    break;
                                case 156:
                                    stage = 6;
                                    break;
                                case 157:
                                    return jpjcjf.wfdlyg(0) != 0;
                                default:
                                    step = -12;
                                    continue;
                            }
                            stage ^= jpjcjf.wfdlyg(1108);
                            break;
                        case -145:
                            stage = jpjcjf.wfdlyg(1);
                            step = -22;
                            continue;
                        case -144:
                            step = -21;
                            continue;
                        case -143:
                            stage ^= jpjcjf.wfdlyg(1108);
                            break;
                    }
                    // Bottom step from jpjchp.clmcqf(121).
                    step = jpjchp.clmcqf(121);
                }
            }
            return jpjcfz.lktclu(hash, text, context);
        }
    }

    /// <summary>
    /// Ninth link, forwarding to jpjcga.mpvjrs.
    /// </summary>
    internal static class jpjcfz
    {
        /// <summary>
        /// Same result rule as the earlier links.
        /// </summary>
        internal static bool lktclu(ulong hash, string text, jpjchf context)
        {
            string fullCheck = default;
            hash %= (ulong)jpjcjf.wfdlyg(1016);
            if ((decimal)hash < new decimal(jpjcjf.wfdlyg(42)))
            {
                if (hash % (ulong)jpjcjf.wfdlyg(511) < (ulong)jpjcjf.wfdlyg(183))
                {
                    hash ^= (ulong)jpjcjf.wfdlyg(1017);
                }
                ulong hashNum = hash % (ulong)jpjcjf.wfdlyg(1018);
                int stage = jpjcjf.wfdlyg(33);
                int step = 7;
                while (true)
                {
                    // Step key wfdlyg(224); stage key wfdlyg(1107), below, is the value other
                    // links use for step.
                    step ^= jpjcjf.wfdlyg(224);
                    switch (step)
                    {
                        case 152:
                            switch (stage)
                            {
                                case 149:
                                    fullCheck = hashNum.ToString(jpjcje.wfdlyd(9933));
                                    stage = 15;
                                    break;
                                case 150:
                                    stage = 14;
                                    break;
                                case 151:
                                    // Length test with suffix wfdlyd(9939); a failure resets stage
                                    // to wfdlyg(0) before the XOR.
                                    if (string.Concat(fullCheck, jpjcje.wfdlyd(9939)).ToArray().Count() >= jpjcjf.wfdlyg(6))
                                    {
                                        return jpjcga.mpvjrs(hash, text, context);
                                    }
                                    stage = jpjcjf.wfdlyg(0);
                                    break;
                                case 152:
                                    return jpjcjf.wfdlyg(0) != 0;
                                default:
                                    step = jpjcjf.wfdlyg(4);
                                    continue;
                            }
                            stage ^= jpjcjf.wfdlyg(1107);
                            break;
                        case 153:
                            step = 5;
                            continue;
                        case 154:
                            stage = jpjcjf.wfdlyg(33);
                            step = 7;
                            continue;
                        case 155:
                            stage ^= jpjcjf.wfdlyg(1107);
                            break;
                    }
                    // Bottom step wfdlyg(7).
                    step = jpjcjf.wfdlyg(7);
                }
            }
            return jpjcga.mpvjrs(hash, text, context);
        }
    }

    /// <summary>
    /// Tenth link, forwarding to jpjcgb.krlprq.
    /// </summary>
    internal static class jpjcga
    {
        /// <summary>
        /// Same result rule as the earlier links.
        /// </summary>
        internal static bool mpvjrs(ulong hash, string text, jpjchf context)
        {
            string fullCheck = default;
            hash %= (ulong)jpjcjf.wfdlyg(1019);
            if ((decimal)hash < new decimal(jpjcjf.wfdlyg(1020)))
            {
                if (hash % (ulong)jpjcjf.wfdlyg(938) < (ulong)jpjcjf.wfdlyg(858))
                {
                    hash ^= (ulong)jpjcjf.wfdlyg(1021);
                }
                ulong hashNum = hash % (ulong)jpjcjf.wfdlyg(1022);
                // Starting stage wfdlyg(528), restored the same way by the reset case at 151.
                int stage = jpjcjf.wfdlyg(528);
                int step = 1;
                while (true)
                {
                    step ^= jpjcjf.wfdlyg(1107);
                    switch (step)
                    {
                        case 150:
                            switch (stage)
                            {
                                case 158:
                                    // Length test with suffix wfdlyd(9914); a failure stores 61
                                    // for the XOR with wfdlyg(224).
                                    if (string.Concat(fullCheck, jpjcje.wfdlyd(9914)).ToArray().Count() >= jpjcjf.wfdlyg(6))
                                    {
                                        return jpjcgb.krlprq(hash, text, context);
                                    }
                                    stage = 61;
                                    break;
                                case 159:
                                    stage = jpjcjf.wfdlyg(6);
                                    break;
                                case 160:
                                    // Formatting stage with wfdlyd(9865).
                                    fullCheck = hashNum.ToString(jpjcje.wfdlyd(9865));
                                    stage = 2;
                                    break;
                                case 161:
                                    return jpjcjf.wfdlyg(0) != 0;
                                default:
                                    step = 15;
                                    continue;
                            }
                            stage ^= jpjcjf.wfdlyg(224);
                            break;
                        case 151:
                            stage = jpjcjf.wfdlyg(528);
                            step = 1;
                            continue;
                        case 152:
                            step = 0;
                            continue;
                        case 153:
                            stage ^= jpjcjf.wfdlyg(224);
                            break;
                    }
                    // Bottom step wfdlyg(46).
                    step = jpjcjf.wfdlyg(46);
                }
            }
            return jpjcgb.krlprq(hash, text, context);
        }
    }

    /// <summary>
    /// Eleventh link, forwarding to jpjcgc.hqatuu.
    /// </summary>
    internal static class jpjcgb
    {
        /// <summary>
        /// Same result rule as the earlier links.
        /// </summary>
        internal static bool krlprq(ulong hash, string text, jpjchf context)
        {
            string fullCheck = default;
            hash %= (ulong)jpjcjf.wfdlyg(1023);
            if ((decimal)hash < new decimal(jpjcjf.wfdlyg(994)))
            {
                if (hash % (ulong)jpjcjf.wfdlyg(748) < (ulong)jpjcjf.wfdlyg(995))
                {
                    hash ^= (ulong)jpjcjf.wfdlyg(1024);
                }
                ulong hashNum = hash % (ulong)jpjcjf.wfdlyg(1025);
                // Starting stage comes from DataValidation.ddavmd(108), a lookup outside the jpjc
                // classes; the reset case at 156 uses the same call.
                int stage = IronXL.DataValidations.DataValidation.ddavmd(108);
                int step = 8;
                while (true)
                {
                    step ^= jpjcjf.wfdlyg(1109);
                    switch (step)
                    {
                        case 155:
                            switch (stage)
                            {
                                case -148:
                                    // Stage change drawn from jpjchp.clmcqf(118), the same value
                                    // the third link uses as its bottom step.
                                    stage = jpjchp.clmcqf(118);
                                    break;
                                case -147:
                                    // Length test with suffix wfdlyd(9824); reaching the bound
                                    // forwards to jpjcgc.
                                    if (string.Concat(fullCheck, jpjcje.wfdlyd(9824)).ToArray().Count() >= jpjcjf.wfdlyg(6))
                                    {
                                        return jpjcgc.hqatuu(hash, text, context);
                                    }
                                    stage = -8;
                                    break;
                                case -146:
                                    // Formatting stage with wfdlyd(9846).
                                    fullCheck = hashNum.ToString(jpjcje.wfdlyd(9846));
                                    stage = -6;
                                    break;
                                case -145:
                                    return jpjcjf.wfdlyg(0) != 0;
                                default:
                                    step = jpjcjf.wfdlyg(34);
                                    continue;
                            }
                            stage ^= jpjcjf.wfdlyg(771);
                            break;
                        case 156:
                            stage = IronXL.DataValidations.DataValidation.ddavmd(108);
                            step = 8;
                            continue;
                        case 157:
                            step = 11;
                            continue;
                        case 158:
                            stage ^= jpjcjf.wfdlyg(771);
                            break;
                    }
                    step = jpjcjf.wfdlyg(33);
                }
            }
            return jpjcgc.hqatuu(hash, text, context);
        }
    }

    /// <summary>
    /// Twelfth link, forwarding to jpjcgd.xevlob.
    /// </summary>
    internal static class jpjcgc
    {
        /// <summary>
        /// Same result rule as the earlier links.
        /// </summary>
        internal static bool hqatuu(ulong hash, string text, jpjchf context)
        {
            string fullCheck = default;
            hash %= (ulong)jpjcjf.wfdlyg(1026);
            if ((decimal)hash < new decimal(jpjcjf.wfdlyg(60)))
            {
                if (hash % (ulong)jpjcjf.wfdlyg(573) < (ulong)jpjcjf.wfdlyg(497))
                {
                    hash ^= (ulong)jpjcjf.wfdlyg(1027);
                }
                ulong hashNum = hash % (ulong)jpjcjf.wfdlyg(1028);
                int stage = jpjchp.clmcqf(125);
                // Starting step comes from wfdlyg(7) rather than a literal; the reset case at 156
                // reloads both lookups.
                int step = jpjcjf.wfdlyg(7);
                while (true)
                {
                    step ^= jpjcjf.wfdlyg(1105);
                    switch (step)
                    {
                        case 154:
                            switch (stage)
                            {
                                case -146:
                                    stage = -7;
                                    break;
                                case -145:
                                    // Length test with suffix wfdlyd(9800); a failure stores -26
                                    // for the XOR with wfdlyg(771).
                                    if (string.Concat(fullCheck, jpjcje.wfdlyd(9800)).ToArray().Count() >= jpjcjf.wfdlyg(6))
                                    {
                                        return jpjcgd.xevlob(hash, text, context);
                                    }
                                    stage = -26;
                                    break;
                                case -144:
                                    // Formatting stage; its follow-on stage comes from
                                    // DataValidation.ddavmd(101).
                                    fullCheck = hashNum.ToString(jpjcje.wfdlyd(9823));
                                    stage = IronXL.DataValidations.DataValidation.ddavmd(101);
                                    break;
                                case -143:
                                    return jpjcjf.wfdlyg(0) != 0;
                                default:
                                    step = 5;
                                    continue;
                            }
                            stage ^= jpjcjf.wfdlyg(771);
                            break;
                        case 155:
                            step = 2;
                            continue;
                        case 156:
                            stage = jpjchp.clmcqf(125);
                            step = jpjcjf.wfdlyg(7);
                            continue;
                        case 157:
                            stage ^= jpjcjf.wfdlyg(771);
                            break;
                    }
                    step = jpjcjf.wfdlyg(6);
                }
            }
            return jpjcgd.xevlob(hash, text, context);
        }
    }

    /// <summary>
    /// Thirteenth link, forwarding to jpjcge.qgisbw.
    /// </summary>
    internal static class jpjcgd
    {
        /// <summary>
        /// Same result rule as the earlier links.
        /// </summary>
        internal static bool xevlob(ulong hash, string text, jpjchf context)
        {
            string fullCheck = default;
            hash %= (ulong)jpjcjf.wfdlyg(1029);
            if ((decimal)hash < new decimal(jpjcjf.wfdlyg(1030)))
            {
                if (hash % (ulong)jpjcjf.wfdlyg(1031) < (ulong)jpjcjf.wfdlyg(544))
                {
                    hash ^= (ulong)jpjcjf.wfdlyg(1032);
                }
                ulong hashNum = hash % (ulong)jpjcjf.wfdlyg(1033);
                int stage = jpjcjf.wfdlyg(43);
                int step = 14;
                while (true)
                {
                    step ^= jpjcjf.wfdlyg(1105);
                    // All four outer labels 148..151 are reachable only through values that XOR
                    // with wfdlyg(1105) to them.
                    switch (step)
                    {
                        case 148:
                            stage = jpjcjf.wfdlyg(43);
                            step = 14;
                            continue;
                        case 149:
                            step = 12;
                            continue;
                        case 150:
                            switch (stage)
                            {
                                case 147:
                                    fullCheck = hashNum.ToString(jpjcje.wfdlyd(9782));
                                    stage = jpjcjf.wfdlyg(18);
                                    break;
                                case 148:
                                    // Length test with suffix wfdlyd(9780); a failure stores 10
                                    // for the XOR with wfdlyg(224).
                                    if (string.Concat(fullCheck, jpjcje.wfdlyd(9780)).ToArray().Count() >= jpjcjf.wfdlyg(6))
                                    {
                                        return jpjcge.qgisbw(hash, text, context);
                                    }
                                    stage = 10;
                                    break;
                                case 149:
                                    stage = 9;
                                    break;
                                case 150:
                                    return jpjcjf.wfdlyg(0) != 0;
                                default:
                                    step = 13;
                                    continue;
                            }
                            stage ^= jpjcjf.wfdlyg(224);
                            break;
                        case 151:
                            stage ^= jpjcjf.wfdlyg(224);
                            break;
                    }
                    step = jpjcjf.wfdlyg(43);
                }
            }
            return jpjcge.qgisbw(hash, text, context);
        }
    }

    /// <summary>
    /// Last link in this file; it forwards to jpjcgf.eaqjnp.
    /// </summary>
    internal static class jpjcge
    {
        /// <summary>
        /// Same result rule as the earlier links, but both exits of the chain here lead to
        /// jpjcgf.eaqjnp or to the terminal constant.
        /// </summary>
        internal static bool qgisbw(ulong hash, string text, jpjchf context)
        {
            string fullCheck = default;
            hash %= (ulong)jpjcjf.wfdlyg(1034);
            if ((decimal)hash < new decimal(jpjcjf.wfdlyg(994)))
            {
                if (hash % (ulong)jpjcjf.wfdlyg(266) < (ulong)jpjcjf.wfdlyg(1035))
                {
                    hash ^= (ulong)jpjcjf.wfdlyg(1036);
                }
                ulong hashNum = hash % (ulong)jpjcjf.wfdlyg(1037);
                int stage = jpjcjf.wfdlyg(18);
                int step = -11;
                while (true)
                {
                    // Step key wfdlyg(1099) and stage key wfdlyg(1100) appear only in this link.
                    step ^= jpjcjf.wfdlyg(1099);
                    switch (step)
                    {
                        case -157:
                            switch (stage)
                            {
                                case 156:
                                    // Formatting stage with wfdlyd(9758).
                                    fullCheck = hashNum.ToString(jpjcje.wfdlyd(9758));
                                    stage = 10;
                                    break;
                                case 157:
                                    stage = jpjcjf.wfdlyg(38);
                                    break;
                                case 158:
                                    // Length test with suffix wfdlyd(10210); reaching the bound
                                    // hands the reduced hash, text and context to jpjcgf.eaqjnp.
                                    if (string.Concat(fullCheck, jpjcje.wfdlyd(10210)).ToArray().Count() >= jpjcjf.wfdlyg(6))
                                    {
                                        return jpjcgf.eaqjnp(hash, text, context);
                                    }
                                    stage = 11;
                                    break;
                                case 159:
                                    return jpjcjf.wfdlyg(0) != 0;
                                default:
                                    step = -10;
                                    continue;
                            }
                            stage ^= jpjcjf.wfdlyg(1100);
                            break;
                        case -156:
                            step = -9;
                            continue;
                        case -155:
                            stage = jpjcjf.wfdlyg(18);
                            step = -11;
                            continue;
                        case -154:
                            stage ^= jpjcjf.wfdlyg(1100);
                            break;
                    }
                    step = jpjchp.clmcqf(126);
                }
            }
            // Bypass path, taken when the hash reduced by wfdlyg(1034) is at or above wfdlyg(994).
            return jpjcgf.eaqjnp(hash, text, context);
        }
    }
}
