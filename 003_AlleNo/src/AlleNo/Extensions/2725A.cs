/*
 * Runs a license key through a chain of check steps and a separate chain of registration steps,
 * each taking a ulong seed, the key string and a jpjchf context. Every step first reduces the seed
 * modulo a value from jpjcjf.wfdlyg, then drives a loop whose int state is XORed with a fixed
 * lookup value on each pass and dispatched on the result. Branches either hand the reduced seed to
 * the next step, alter the seed, or fall through to a second loop built the same way.
 * LicenseCheckStep1 through LicenseCheckStep7 lead to LicenseCheckStep8, which holds the only
 * shared state (cachedMatch) and otherwise defers to jpjcgm.rdybjl, while
 * LicenseRegistration.rlkgdr starts a five-step chain that ends in jpjbzp.vrjtrs.
 */
using AlleNo.Extensions;
using System.Runtime.CompilerServices;
using IronXL;
using System.Security.Cryptography;
using System.Linq;

namespace AlleNo.Extensions
{
    /// <summary>
    /// First link of the check chain; it either forwards to LicenseCheckStep2 with its reduced seed
    /// or settles the result itself in its second loop.
    /// </summary>
    internal static class LicenseCheckStep1
    {
        /// <summary>
        /// Returns true or false with message as an out value; message is set to null before
        /// anything else, so every path leaves it assigned.
        /// </summary>
        internal static bool Check(ulong seed, string key, jpjchf context, out string message)
        {
            int hash = 0;
            message = null;
            // The divisor comes from a lookup, so if it were zero this line would throw
            // DivideByZeroException; casting through long means a negative lookup value would turn
            // into a very large ulong divisor.
            seed %= (ulong)(long)jpjcjf.wfdlyg(241);
            // The start value is never compared directly: each pass first XORs it with the same
            // lookup value, so a value v assigned inside the loop is tested on the next pass as v
            // XOR that value.
            int state = jpjcjf.wfdlyg(44);
            while (true)
            {
                // Because XOR with a fixed value is its own inverse, the assignments of 5, 0 and 6
                // below pick which branch runs on the next pass, and any result that hits no
                // branch sends the loop back to its starting value.
                state ^= jpjcjf.wfdlyg(1099);
                if (state == 147)
                {
                    // Leaving the loop here keeps the seed unchanged and moves on to the remainder
                    // loop below; otherwise the state is reassigned and the loop keeps going.
                    if (seed % (ulong)(long)jpjcjf.wfdlyg(243) >= (ulong)(long)jpjcjf.wfdlyg(6))
                    {
                        break;
                    }
                    state = 5;
                }
                else if (state == 148)
                {
                    // Forwarding passes the already reduced seed, so LicenseCheckStep2 reduces a
                    // value that is below this step's modulus.
                    if (seed >= (ulong)(long)jpjcjf.wfdlyg(242))
                    {
                        return LicenseCheckStep2.Check(seed, key, context, out message);
                    }
                    state = 0;
                }
                else if (state == 149)
                {
                    state = 6;
                }
                else if (state == 150)
                {
                    // Unlike the modulo steps, this changes the seed's bits, and the changed seed
                    // is what the second loop formats into message and passes on.
                    seed ^= (ulong)jpjcjf.wfdlyg(244);
                    break;
                }
                else
                {
                    // Any state outside the four handled values restarts from the initial lookup
                    // value, so the loop ends only through one of the break or return branches.
                    state = jpjcjf.wfdlyg(44);
                }
            }
            // The remainder is used only to build the hash in the second loop; the seed itself is
            // not reduced again here.
            ulong remainder = seed % (ulong)(long)jpjcjf.wfdlyg(245);
            // Second state machine with the same XOR dispatch, this time on a switch; the start
            // value comes from jpjchj.jstjju, not jpjcjf.
            int step = jpjchj.jstjju(123);
            while (true)
            {
                step ^= jpjcjf.wfdlyg(894);
                switch (step)
                {
                    case -144:
                        // Enumerable.Count over the char array is just the string length, so this
                        // compares the length of the hash's decimal text plus a suffix against a
                        // lookup value; for hash -12345 the text "-12345" already adds 6
                        // characters, sign included.
                        if (System.Linq.Enumerable.Count(System.Linq.Enumerable.ToArray(hash.ToString() + jpjcje.wfdlyd(15332))) >= jpjcjf.wfdlyg(6))
                        {
                            return LicenseCheckStep2.Check(seed, key, context, out message);
                        }
                        step = -7;
                        break;
                    case -143:
                        // Reads message.Length, so it relies on message having been set by the
                        // string.Format case on an earlier pass; reaching it while message is
                        // still null would throw NullReferenceException.
                        message.Substring(jpjcjf.wfdlyg(0), message.Length - jpjcjf.wfdlyg(1));
                        step = -8;
                        break;
                    case -142:
                        step = jpjchj.jstjju(124);
                        break;
                    case -141:
                        // Hashes the remainder's formatted text; string hash codes are not
                        // guaranteed stable across processes or runtimes, so the length check that
                        // reads hash may not repeat between runs.
                        hash = remainder.ToString(jpjcje.wfdlyd(15343)).GetHashCode();
                        step = -3;
                        break;
                    case -140:
                        // Puts the current seed into message through a lookup format string.
                        message = string.Format(jpjcje.wfdlyd(15341), seed);
                        step = -4;
                        break;
                    case -139:
                        // The step's own result: true exactly when the lookup for 0 returns a
                        // nonzero value.
                        return jpjcjf.wfdlyg(0) != 0;
                    default:
                        step = jpjchj.jstjju(123);
                        break;
                }
            }
        }
    }

    /// <summary>
    /// Second link, built like LicenseCheckStep1 but with its own divisors, XOR keys and case
    /// values; it forwards to LicenseCheckStep3.
    /// </summary>
    internal static class LicenseCheckStep2
    {
        /// <summary>
        /// message starts as null and is only set by the format case of the second loop or by a
        /// later step through the forwarded out parameter.
        /// </summary>
        internal static bool Check(ulong seed, string key, jpjchf context, out string message)
        {
            int hash = 0;
            message = null;
            // Reduces the seed again with this step's own modulus, so after two steps the seed is
            // below both divisors.
            seed %= (ulong)(long)jpjcjf.wfdlyg(246);
            // The starting state comes from IronXL.DataValidations.DataValidation.ddavmd, while
            // the XOR key on each pass comes from jpjcjf.wfdlyg.
            int state = IronXL.DataValidations.DataValidation.ddavmd(106);
            while (true)
            {
                state ^= jpjcjf.wfdlyg(894);
                if (state == -145)
                {
                    // Seed modulo one lookup compared against another: when the remainder is large
                    // enough the loop ends and the seed goes unchanged into the second loop.
                    if (seed % (ulong)(long)jpjcjf.wfdlyg(248) >= (ulong)(long)jpjcjf.wfdlyg(34))
                    {
                        break;
                    }
                    state = -1;
                }
                else if (state == -144)
                {
                    if (seed >= (ulong)(long)jpjcjf.wfdlyg(247))
                    {
                        // Early hand-off to LicenseCheckStep3 with this step's reduced seed; its
                        // result and message become this method's.
                        return LicenseCheckStep3.Check(seed, key, context, out message);
                    }
                    state = -30;
                }
                else if (state == -143)
                {
                    // A pass that only changes state, adding one more hop before a deciding branch
                    // is reached.
                    state = jpjchp.clmcqf(128);
                }
                else if (state == -142)
                {
                    // XORs the seed with a lookup value and leaves the loop, so the second loop
                    // sees a different seed than the one reduced above.
                    seed ^= (ulong)jpjcjf.wfdlyg(152);
                    break;
                }
                else
                {
                    state = IronXL.DataValidations.DataValidation.ddavmd(106);
                }
            }
            // Taken from the seed as it left the first loop, whether or not it was XORed.
            ulong remainder = seed % (ulong)(long)jpjcjf.wfdlyg(249);
            int step = jpjchp.clmcqf(116);
            while (true)
            {
                step ^= jpjcjf.wfdlyg(1094);
                switch (step)
                {
                    case -139:
                        // Formats the seed into message; the later Substring case reads
                        // message.Length, so this case must run before it.
                        message = string.Format(jpjcje.wfdlyd(15323), seed);
                        step = jpjchp.clmcqf(105);
                        break;
                    case -138:
                        step = -4;
                        break;
                    case -137:
                        // Length of the hash text plus a suffix against a lookup value; meeting it
                        // forwards to LicenseCheckStep3 instead of ending here.
                        if (System.Linq.Enumerable.Count(System.Linq.Enumerable.ToArray(hash.ToString() + jpjcje.wfdlyd(15275))) >= jpjcjf.wfdlyg(6))
                        {
                            return LicenseCheckStep3.Check(seed, key, context, out message);
                        }
                        step = -1;
                        break;
                    case -136:
                        // hash stays 0 until this case runs, so a length check reached first would
                        // see the text "0" plus the suffix.
                        hash = remainder.ToString(jpjcje.wfdlyd(15282)).GetHashCode();
                        step = -3;
                        break;
                    case -135:
                        message.Substring(jpjcjf.wfdlyg(0), message.Length - jpjcjf.wfdlyg(1));
                        step = -16;
                        break;
                    case -134:
                        // Ends the chain at this step, returning whether the lookup for 0 is
                        // nonzero.
                        return jpjcjf.wfdlyg(0) != 0;
                    default:
                        step = jpjchp.clmcqf(116);
                        break;
                }
            }
        }
    }

    /// <summary>
    /// Third link, same pattern with new constants; it forwards to LicenseCheckStep4.
    /// </summary>
    internal static class LicenseCheckStep3
    {
        internal static bool Check(ulong seed, string key, jpjchf context, out string message)
        {
            int hash = 0;
            message = null;
            // Reduction by this step's modulus; since each step takes the previous remainder, the
            // seed can only stay the same or shrink along the chain, apart from the XOR steps.
            seed %= (ulong)(long)jpjcjf.wfdlyg(250);
            // Starting state from jpjchp.clmcqf; each pass XORs it with the lookup value for 1094
            // before dispatching.
            int state = jpjchp.clmcqf(128);
            while (true)
            {
                state ^= jpjcjf.wfdlyg(1094);
                if (state == -139)
                {
                    // Breaks out to the remainder loop when the seed modulo one lookup value meets
                    // or passes another.
                    if (seed % (ulong)(long)jpjcjf.wfdlyg(252) >= (ulong)(long)jpjcjf.wfdlyg(37))
                    {
                        break;
                    }
                    state = -14;
                }
                else if (state == -138)
                {
                    if (seed >= (ulong)(long)jpjcjf.wfdlyg(251))
                    {
                        // Threshold test on the reduced seed; meeting it skips the second loop and
                        // hands everything to LicenseCheckStep4.
                        return LicenseCheckStep4.Check(seed, key, context, out message);
                    }
                    state = -1;
                }
                else if (state == -137)
                {
                    state = IronXL.DataValidations.DataValidation.ddavmd(106);
                }
                else if (state == -136)
                {
                    // Changes the seed before leaving, which also changes the remainder and the
                    // text formatted into message.
                    seed ^= (ulong)jpjcjf.wfdlyg(253);
                    break;
                }
                else
                {
                    state = jpjchp.clmcqf(128);
                }
            }
            // Remainder for the hash step, by yet another lookup divisor.
            ulong remainder = seed % (ulong)(long)jpjcjf.wfdlyg(254);
            // Positive case values (145 to 150) here come from a different start value and XOR
            // key, not from a different mechanism.
            int step = jpjcjf.wfdlyg(1087);
            while (true)
            {
                step ^= jpjcjf.wfdlyg(1102);
                switch (step)
                {
                    case 145:
                        // Writes the seed into message with a lookup format string.
                        message = string.Format(jpjcje.wfdlyd(14939), seed);
                        step = 26;
                        break;
                    case 146:
                        hash = remainder.ToString(jpjcje.wfdlyd(14888)).GetHashCode();
                        step = 28;
                        break;
                    case 147:
                        // Forwards to LicenseCheckStep4 when the hash text plus suffix is long
                        // enough; otherwise the loop goes on with step 30.
                        if (System.Linq.Enumerable.Count(System.Linq.Enumerable.ToArray(hash.ToString() + jpjcje.wfdlyd(14894))) >= jpjcjf.wfdlyg(6))
                        {
                            return LicenseCheckStep4.Check(seed, key, context, out message);
                        }
                        step = 30;
                        break;
                    case 148:
                        step = jpjcjf.wfdlyg(1007);
                        break;
                    case 149:
                        message.Substring(jpjcjf.wfdlyg(0), message.Length - jpjcjf.wfdlyg(1));
                        step = 25;
                        break;
                    case 150:
                        // Result when this step decides: nonzero lookup for 0 means true.
                        return jpjcjf.wfdlyg(0) != 0;
                    default:
                        step = jpjcjf.wfdlyg(1087);
                        break;
                }
            }
        }
    }

    /// <summary>
    /// Fourth link, forwarding to LicenseCheckStep5 on the same terms.
    /// </summary>
    internal static class LicenseCheckStep4
    {
        internal static bool Check(ulong seed, string key, jpjchf context, out string message)
        {
            int hash = 0;
            message = null;
            // Each step uses its own lookup index for the modulus, 255 here, so changing a table
            // entry affects only the step that reads it.
            seed %= (ulong)(long)jpjcjf.wfdlyg(255);
            // The XOR key for this loop is the lookup for 1103, shared with LicenseCheckStep7's
            // second loop.
            int state = jpjcjf.wfdlyg(60);
            while (true)
            {
                state ^= jpjcjf.wfdlyg(1103);
                // Pure transition: sets state to 24 so the next pass dispatches on 24 XOR the key.
                if (state == 136)
                {
                    state = 24;
                }
                else if (state == 137)
                {
                    // Ends the first loop with the seed unchanged when the remainder check passes.
                    if (seed % (ulong)(long)jpjcjf.wfdlyg(168) >= (ulong)(long)jpjcjf.wfdlyg(37))
                    {
                        break;
                    }
                    state = 27;
                }
                else if (state == 138)
                {
                    if (seed >= (ulong)(long)jpjcjf.wfdlyg(256))
                    {
                        // Hands the reduced seed, key and context to LicenseCheckStep5 and returns
                        // whatever it returns.
                        return LicenseCheckStep5.Check(seed, key, context, out message);
                    }
                    state = jpjcjf.wfdlyg(531);
                }
                else if (state == 139)
                {
                    // XOR changes the seed before the second loop.
                    seed ^= (ulong)jpjcjf.wfdlyg(257);
                    break;
                }
                else
                {
                    state = jpjcjf.wfdlyg(60);
                }
            }
            // Remainder for the hash, by lookup 258.
            ulong remainder = seed % (ulong)(long)jpjcjf.wfdlyg(258);
            int step = jpjchp.clmcqf(128);
            while (true)
            {
                step ^= jpjcjf.wfdlyg(1046);
                switch (step)
                {
                    case -137:
                        // Computes hash from the remainder's formatted text; without this case the
                        // length check below would work on hash 0.
                        hash = remainder.ToString(jpjcje.wfdlyd(14862)).GetHashCode();
                        step = -13;
                        break;
                    case -136:
                        // Passes control on to LicenseCheckStep5 when the combined text length
                        // reaches the lookup threshold.
                        if (System.Linq.Enumerable.Count(System.Linq.Enumerable.ToArray(hash.ToString() + jpjcje.wfdlyd(14860))) >= jpjcjf.wfdlyg(6))
                        {
                            return LicenseCheckStep5.Check(seed, key, context, out message);
                        }
                        step = -15;
                        break;
                    case -135:
                        step = -14;
                        break;
                    case -134:
                        // Sets message from the seed; the Substring case after it reads
                        // message.Length and would throw on null.
                        message = string.Format(jpjcje.wfdlyd(14871), seed);
                        step = -16;
                        break;
                    case -133:
                        message.Substring(jpjcjf.wfdlyg(0), message.Length - jpjcjf.wfdlyg(1));
                        step = IronXL.DataValidations.DataValidation.ddavmd(98);
                        break;
                    case -132:
                        // Step result, true only when the lookup for 0 is nonzero.
                        return jpjcjf.wfdlyg(0) != 0;
                    default:
                        step = jpjchp.clmcqf(128);
                        break;
                }
            }
        }
    }

    /// <summary>
    /// Fifth link, forwarding to LicenseCheckStep6.
    /// </summary>
    internal static class LicenseCheckStep5
    {
        internal static bool Check(ulong seed, string key, jpjchf context, out string message)
        {
            int hash = 0;
            message = null;
            // Reduction by lookup 259; a zero value there would throw DivideByZeroException.
            seed %= (ulong)(long)jpjcjf.wfdlyg(259);
            int state = IronXL.DataValidations.DataValidation.ddavmd(106);
            while (true)
            {
                state ^= jpjcjf.wfdlyg(894);
                if (state == -145)
                {
                    // Transition only; it sends the next pass to the value -30 XOR the key.
                    state = -30;
                }
                else if (state == -144)
                {
                    if (seed >= (ulong)(long)jpjcjf.wfdlyg(260))
                    {
                        // Threshold forward to LicenseCheckStep6 before any message is built here.
                        return LicenseCheckStep6.Check(seed, key, context, out message);
                    }
                    state = jpjchp.clmcqf(128);
                }
                else if (state == -143)
                {
                    // Modulo test that lets the loop end with the seed intact.
                    if (seed % (ulong)(long)jpjcjf.wfdlyg(261) >= (ulong)(long)jpjcjf.wfdlyg(18))
                    {
                        break;
                    }
                    state = -1;
                }
                else if (state == -142)
                {
                    // Seed altered by XOR before the second loop.
                    seed ^= (ulong)jpjcjf.wfdlyg(262);
                    break;
                }
                else
                {
                    state = IronXL.DataValidations.DataValidation.ddavmd(106);
                }
            }
            // The remainder, by lookup 263, feeds only the hash.
            ulong remainder = seed % (ulong)(long)jpjcjf.wfdlyg(263);
            int step = jpjcjf.wfdlyg(60);
            while (true)
            {
                step ^= jpjcjf.wfdlyg(1046);
                switch (step)
                {
                    case 145:
                        // Formats the remainder and keeps its string hash code in hash.
                        hash = remainder.ToString(jpjcje.wfdlyd(15357)).GetHashCode();
                        step = 25;
                        break;
                    case 146:
                        // Forwards to LicenseCheckStep6 when the text is long enough; otherwise
                        // step becomes a lookup value and the loop goes on.
                        if (System.Linq.Enumerable.Count(System.Linq.Enumerable.ToArray(hash.ToString() + jpjcje.wfdlyd(15299))) >= jpjcjf.wfdlyg(6))
                        {
                            return LicenseCheckStep6.Check(seed, key, context, out message);
                        }
                        step = jpjcjf.wfdlyg(753);
                        break;
                    case 147:
                        step = 24;
                        break;
                    case 148:
                        message.Substring(jpjcjf.wfdlyg(0), message.Length - jpjcjf.wfdlyg(1));
                        step = 29;
                        break;
                    case 149:
                        // Builds message from the current seed.
                        message = string.Format(jpjcje.wfdlyd(15306), seed);
                        step = 31;
                        break;
                    case 150:
                        // This step's own result.
                        return jpjcjf.wfdlyg(0) != 0;
                    default:
                        step = jpjcjf.wfdlyg(60);
                        break;
                }
            }
        }
    }

    /// <summary>
    /// Sixth link, forwarding to LicenseCheckStep7.
    /// </summary>
    internal static class LicenseCheckStep6
    {
        internal static bool Check(ulong seed, string key, jpjchf context, out string message)
        {
            int hash = 0;
            message = null;
            // Reduction by lookup 264.
            seed %= (ulong)(long)jpjcjf.wfdlyg(264);
            // Start value from jpjchb.qekfly, the fourth table used for starting states in this
            // file.
            int state = jpjchb.qekfly(141);
            while (true)
            {
                state ^= jpjcjf.wfdlyg(1094);
                if (state == -145)
                {
                    // Forwards the reduced seed to LicenseCheckStep7 when it meets the threshold.
                    if (seed >= (ulong)(long)jpjcjf.wfdlyg(265))
                    {
                        return LicenseCheckStep7.Check(seed, key, context, out message);
                    }
                    state = -6;
                }
                else if (state == -144)
                {
                    // Leaves the first loop with the seed unchanged if the remainder test passes.
                    if (seed % (ulong)(long)jpjcjf.wfdlyg(266) >= (ulong)(long)jpjcjf.wfdlyg(7))
                    {
                        break;
                    }
                    state = -8;
                }
                else if (state == -143)
                {
                    state = jpjchp.clmcqf(118);
                }
                else if (state == -142)
                {
                    // XOR with the lookup for 109 before the second loop.
                    seed ^= (ulong)jpjcjf.wfdlyg(109);
                    break;
                }
                else
                {
                    state = jpjchb.qekfly(141);
                }
            }
            // Remainder by lookup 267, used only to build the hash.
            ulong remainder = seed % (ulong)(long)jpjcjf.wfdlyg(267);
            int step = jpjcjf.wfdlyg(1);
            while (true)
            {
                step ^= jpjcjf.wfdlyg(1047);
                switch (step)
                {
                    case 144:
                        // Hash of the formatted remainder; it affects only the length check.
                        hash = remainder.ToString(jpjcje.wfdlyd(15280)).GetHashCode();
                        step = 2;
                        break;
                    case 145:
                        message.Substring(jpjcjf.wfdlyg(0), message.Length - jpjcjf.wfdlyg(1));
                        step = 4;
                        break;
                    case 146:
                        // Writes the seed into message.
                        message = string.Format(jpjcje.wfdlyd(15286), seed);
                        step = 0;
                        break;
                    case 147:
                        // Length threshold that forwards to LicenseCheckStep7.
                        if (System.Linq.Enumerable.Count(System.Linq.Enumerable.ToArray(hash.ToString() + jpjcje.wfdlyd(15239))) >= jpjcjf.wfdlyg(6))
                        {
                            return LicenseCheckStep7.Check(seed, key, context, out message);
                        }
                        step = 3;
                        break;
                    case 148:
                        step = jpjcjf.wfdlyg(8);
                        break;
                    case 149:
                        // Settles the step with a true or false drawn from the lookup for 0.
                        return jpjcjf.wfdlyg(0) != 0;
                    default:
                        step = jpjcjf.wfdlyg(1);
                        break;
                }
            }
        }
    }

    /// <summary>
    /// Seventh link; the last one before LicenseCheckStep8.
    /// </summary>
    internal static class LicenseCheckStep7
    {
        internal static bool Check(ulong seed, string key, jpjchf context, out string message)
        {
            int hash = 0;
            message = null;
            // Reduction by lookup 268, so LicenseCheckStep8 always gets a seed already cut down by
            // seven moduli, possibly XORed along the way.
            seed %= (ulong)(long)jpjcjf.wfdlyg(268);
            // Start value from ddavmd; the four branches below cover -148 to -145.
            int state = IronXL.DataValidations.DataValidation.ddavmd(101);
            while (true)
            {
                state ^= jpjcjf.wfdlyg(1100);
                if (state == -148)
                {
                    if (seed >= (ulong)(long)jpjcjf.wfdlyg(269))
                    {
                        // Direct hand-off to LicenseCheckStep8 with the reduced seed.
                        return LicenseCheckStep8.Check(seed, key, context, out message);
                    }
                    state = -6;
                }
                else if (state == -147)
                {
                    state = IronXL.DataValidations.DataValidation.ddavmd(108);
                }
                else if (state == -146)
                {
                    // Modulo test that ends the first loop and keeps the seed.
                    if (seed % (ulong)(long)jpjcjf.wfdlyg(270) >= (ulong)(long)jpjcjf.wfdlyg(37))
                    {
                        break;
                    }
                    state = -5;
                }
                else if (state == -145)
                {
                    // XOR with the lookup for 271 before leaving the loop.
                    seed ^= (ulong)jpjcjf.wfdlyg(271);
                    break;
                }
                else
                {
                    state = IronXL.DataValidations.DataValidation.ddavmd(101);
                }
            }
            // Remainder by lookup 272.
            ulong remainder = seed % (ulong)(long)jpjcjf.wfdlyg(272);
            int step = jpjcjf.wfdlyg(120);
            while (true)
            {
                step ^= jpjcjf.wfdlyg(1103);
                switch (step)
                {
                    case 136:
                        // Builds hash from the remainder text.
                        hash = remainder.ToString(jpjcje.wfdlyd(15255)).GetHashCode();
                        step = 25;
                        break;
                    case 137:
                        // Reaching the length threshold forwards to LicenseCheckStep8.
                        if (System.Linq.Enumerable.Count(System.Linq.Enumerable.ToArray(hash.ToString() + jpjcje.wfdlyd(15253))) >= jpjcjf.wfdlyg(6))
                        {
                            return LicenseCheckStep8.Check(seed, key, context, out message);
                        }
                        step = jpjcjf.wfdlyg(1066);
                        break;
                    case 138:
                        message.Substring(jpjcjf.wfdlyg(0), message.Length - jpjcjf.wfdlyg(1));
                        step = 29;
                        break;
                    case 139:
                        step = 27;
                        break;
                    case 140:
                        // Formats the seed into message.
                        message = string.Format(jpjcje.wfdlyd(15204), seed);
                        step = 26;
                        break;
                    case 141:
                        // Result if the chain stops at this step.
                        return jpjcjf.wfdlyg(0) != 0;
                    default:
                        step = jpjcjf.wfdlyg(120);
                        break;
                }
            }
        }
    }

    /// <summary>
    /// Final link of the check chain; unlike the earlier steps it uses the key and context and
    /// keeps process-wide state.
    /// </summary>
    internal static class LicenseCheckStep8
    {
        /// <summary>
        /// Static, so it is shared by every call in the process; the shown code only ever sets it
        /// to true, and once true it skips the comparison below.
        /// </summary>
        internal static bool cachedMatch;

        /// <summary>
        /// Either answers from the cachedMatch branch or returns the result and message of
        /// jpjcgm.rdybjl for the same key and context.
        /// </summary>
        internal static bool Check(ulong seed, string key, jpjchf context, out string message)
        {
            message = null;
            // Adds the current millisecond (0 to 999), so the seed and the strings built from it
            // can differ between calls; in the default unchecked context an overflow would wrap
            // around.
            seed += (ulong)System.DateTime.Now.Millisecond;
            // The seed's decimal text followed by key and context inserted into a lookup format
            // string.
            string combined = string.Concat(seed.ToString(), string.Format(jpjcje.wfdlyd(15171), key, context));
            if (!cachedMatch)
            {
                // Compared only while cachedMatch is false, so one match keeps this branch active
                // for all later calls.
                cachedMatch = combined == seed.ToString(jpjcje.wfdlyd(15185));
            }
            if (cachedMatch)
            {
                // Two-level state machine: state picks an outer case and, in case 143, step picks
                // an inner action, with both values changed by XOR between passes.
                int step = jpjchj.jstjju(124);
                int state = 28;
                while (true)
                {
                    // The same XOR-then-dispatch pattern as the earlier steps, with 28 as the
                    // literal start value.
                    state ^= jpjcjf.wfdlyg(894);
                    switch (state)
                    {
                        case 142:
                            state = 3;
                            continue;
                        case 143:
                            switch (step)
                            {
                                case -145:
                                    step = -32;
                                    break;
                                case -144:
                                    // Puts the context into message with a lookup format string;
                                    // unlike the earlier steps the seed is not used.
                                    message = string.Format(jpjcje.wfdlyd(15198), context);
                                    step = -2;
                                    break;
                                case -143:
                                    // Reads message.Length, so it depends on the inner case -144
                                    // having set message on an earlier pass.
                                    message.Substring(jpjcjf.wfdlyg(0), message.Length - jpjcjf.wfdlyg(1));
                                    step = -3;
                                    break;
                                case -142:
                                    // The only return inside this branch, giving true exactly when
                                    // the lookup for 1 is nonzero.
                                    return jpjcjf.wfdlyg(1) != 0;
                                default:
                                    // An unmatched step value sends the outer state to a lookup
                                    // value rather than ending the loop.
                                    state = jpjcjf.wfdlyg(1087);
                                    continue;
                            }
                            // After an inner action, step is XORed with the lookup for 1102 so the
                            // next inner case is reached on a later pass.
                            step ^= jpjcjf.wfdlyg(1102);
                            state = jpjcjf.wfdlyg(5);
                            continue;
                        case 144:
                            // Resets both step and state to their start values.
                            step = jpjchj.jstjju(124);
                            state = 28;
                            continue;
                        case 145:
                            step ^= jpjcjf.wfdlyg(1102);
                            state = jpjcjf.wfdlyg(5);
                            continue;
                        default:
                            state = jpjcjf.wfdlyg(5);
                            continue;
                    }
                }
            }
            // Reached whenever cachedMatch is false after the comparison; the out message comes
            // straight from this call.
            return jpjcgm.rdybjl(key, context, out message);
        }
    }

    /// <summary>
    /// Entry point of the registration chain; it passes the key and context along unchanged.
    /// </summary>
    internal static class LicenseRegistration
    {
        /// <summary>
        /// Starts from a lookup value as the seed, unlike the check chain, whose seed comes from
        /// the caller.
        /// </summary>
        public static void rlkgdr(string key, jpjchf context)
        {
            ulong seed = (ulong)jpjcjf.wfdlyg(273);
            LicenseRegistrationStep1.Run(seed, key, context);
        }
    }

    /// <summary>
    /// First registration step; it forwards to LicenseRegistrationStep2 or returns without doing
    /// anything else.
    /// </summary>
    internal static class LicenseRegistrationStep1
    {
        /// <summary>
        /// Same two-loop layout as the check steps, but with no message and no result; the only
        /// outward effect is the forwarding call.
        /// </summary>
        internal static void Run(ulong seed, string key, jpjchf context)
        {
            int hash = 0;
            // Reduction by lookup 274.
            seed %= (ulong)(long)jpjcjf.wfdlyg(274);
            int state = jpjchp.clmcqf(118);
            while (true)
            {
                state ^= jpjcjf.wfdlyg(894);
                if (state == -138)
                {
                    if (seed >= (ulong)(long)jpjcjf.wfdlyg(275))
                    {
                        // Forward and stop: the explicit return keeps this step's second loop from
                        // running after the later steps finish.
                        LicenseRegistrationStep2.Run(seed, key, context);
                        return;
                    }
                    state = -11;
                }
                else if (state == -137)
                {
                    state = -6;
                }
                else if (state == -136)
                {
                    // Modulo test that ends the first loop with the seed unchanged.
                    if (seed % (ulong)(long)jpjcjf.wfdlyg(276) >= (ulong)(long)jpjcjf.wfdlyg(7))
                    {
                        break;
                    }
                    state = -12;
                }
                else if (state == -135)
                {
                    // XOR before leaving the first loop; in this chain the altered seed matters
                    // only if it is later forwarded.
                    seed ^= (ulong)jpjcjf.wfdlyg(277);
                    break;
                }
                else
                {
                    state = jpjchp.clmcqf(118);
                }
            }
            // Remainder by lookup 278 for the hash text.
            ulong remainder = seed % (ulong)(long)jpjcjf.wfdlyg(278);
            int step = jpjcjf.wfdlyg(5);
            while (true)
            {
                step ^= jpjcjf.wfdlyg(1102);
                switch (step)
                {
                    case 139:
                        step = 4;
                        break;
                    case 140:
                        // Forwards to LicenseRegistrationStep2 when the hash text plus suffix is
                        // long enough.
                        if (System.Linq.Enumerable.Count(System.Linq.Enumerable.ToArray(hash.ToString() + jpjcje.wfdlyd(15146))) >= jpjcjf.wfdlyg(6))
                        {
                            LicenseRegistrationStep2.Run(seed, key, context);
                            return;
                        }
                        step = 1;
                        break;
                    case 141:
                        // Hash of the remainder's formatted text.
                        hash = remainder.ToString(jpjcje.wfdlyd(15156)).GetHashCode();
                        step = 3;
                        break;
                    case 142:
                        // Ends the registration chain here without calling the next step.
                        return;
                    default:
                        step = jpjcjf.wfdlyg(5);
                        break;
                }
            }
        }
    }

    /// <summary>
    /// Second registration step, forwarding to LicenseRegistrationStep3.
    /// </summary>
    internal static class LicenseRegistrationStep2
    {
        internal static void Run(ulong seed, string key, jpjchf context)
        {
            int hash = 0;
            // Reduction by lookup 279.
            seed %= (ulong)(long)jpjcjf.wfdlyg(279);
            int state = jpjchp.clmcqf(112);
            while (true)
            {
                state ^= jpjcjf.wfdlyg(1101);
                if (state == -136)
                {
                    if (seed >= (ulong)(long)jpjcjf.wfdlyg(280))
                    {
                        // Threshold forward with the reduced seed.
                        LicenseRegistrationStep3.Run(seed, key, context);
                        return;
                    }
                    state = -9;
                }
                else if (state == -135)
                {
                    // Leaves the first loop when the remainder test passes.
                    if (seed % (ulong)(long)jpjcjf.wfdlyg(281) >= (ulong)(long)jpjcjf.wfdlyg(7))
                    {
                        break;
                    }
                    state = -11;
                }
                else if (state == -134)
                {
                    state = -12;
                }
                else if (state == -133)
                {
                    // Seed XOR with the lookup for 282.
                    seed ^= (ulong)jpjcjf.wfdlyg(282);
                    break;
                }
                else
                {
                    state = jpjchp.clmcqf(112);
                }
            }
            // Remainder by lookup 283.
            ulong remainder = seed % (ulong)(long)jpjcjf.wfdlyg(283);
            int step = jpjchb.qekfly(143);
            while (true)
            {
                step ^= jpjcjf.wfdlyg(894);
                switch (step)
                {
                    case -147:
                        // hash set from the remainder text; before this it is 0.
                        hash = remainder.ToString(jpjcje.wfdlyd(15160)).GetHashCode();
                        step = -30;
                        break;
                    case -146:
                        step = jpjchb.qekfly(139);
                        break;
                    case -145:
                        // Length threshold that hands off to LicenseRegistrationStep3.
                        if (System.Linq.Enumerable.Count(System.Linq.Enumerable.ToArray(hash.ToString() + jpjcje.wfdlyd(15166))) >= jpjcjf.wfdlyg(6))
                        {
                            LicenseRegistrationStep3.Run(seed, key, context);
                            return;
                        }
                        step = -3;
                        break;
                    case -144:
                        // Stops the chain at this step.
                        return;
                    default:
                        step = jpjchb.qekfly(143);
                        break;
                }
            }
        }
    }

    /// <summary>
    /// Third registration step, forwarding to LicenseRegistrationStep4.
    /// </summary>
    internal static class LicenseRegistrationStep3
    {
        internal static void Run(ulong seed, string key, jpjchf context)
        {
            int hash = 0;
            // Reduction by lookup 284.
            seed %= (ulong)(long)jpjcjf.wfdlyg(284);
            int state = jpjchp.clmcqf(128);
            while (true)
            {
                state ^= jpjcjf.wfdlyg(1102);
                if (state == -141)
                {
                    if (seed >= (ulong)(long)jpjcjf.wfdlyg(285))
                    {
                        // Forwards the reduced seed when it meets the threshold.
                        LicenseRegistrationStep4.Run(seed, key, context);
                        return;
                    }
                    state = -6;
                }
                else if (state == -140)
                {
                    state = -5;
                }
                else if (state == -139)
                {
                    // Ends the first loop when the seed modulo one lookup meets another.
                    if (seed % (ulong)(long)jpjcjf.wfdlyg(286) >= (ulong)(long)jpjcjf.wfdlyg(4))
                    {
                        break;
                    }
                    state = -7;
                }
                else if (state == -138)
                {
                    // XOR with the lookup for 287.
                    seed ^= (ulong)jpjcjf.wfdlyg(287);
                    break;
                }
                else
                {
                    state = jpjchp.clmcqf(128);
                }
            }
            // Remainder by lookup 288.
            ulong remainder = seed % (ulong)(long)jpjcjf.wfdlyg(288);
            int step = jpjcjf.wfdlyg(44);
            while (true)
            {
                step ^= jpjcjf.wfdlyg(1099);
                switch (step)
                {
                    case 147:
                        step = 0;
                        break;
                    case 148:
                        // Computes hash from the remainder text.
                        hash = remainder.ToString(jpjcje.wfdlyd(15118)).GetHashCode();
                        step = 6;
                        break;
                    case 149:
                        // Passes to LicenseRegistrationStep4 on enough length.
                        if (System.Linq.Enumerable.Count(System.Linq.Enumerable.ToArray(hash.ToString() + jpjcje.wfdlyd(15116))) >= jpjcjf.wfdlyg(6))
                        {
                            LicenseRegistrationStep4.Run(seed, key, context);
                            return;
                        }
                        step = jpjcjf.wfdlyg(8);
                        break;
                    case 150:
                        // Chain ends here.
                        return;
                    default:
                        step = jpjcjf.wfdlyg(44);
                        break;
                }
            }
        }
    }

    /// <summary>
    /// Fourth registration step, forwarding to LicenseRegistrationStep5.
    /// </summary>
    internal static class LicenseRegistrationStep4
    {
        internal static void Run(ulong seed, string key, jpjchf context)
        {
            int hash = 0;
            // Reduction by lookup 289.
            seed %= (ulong)(long)jpjcjf.wfdlyg(289);
            int state = jpjchp.clmcqf(109);
            while (true)
            {
                state ^= jpjcjf.wfdlyg(1047);
                if (state == -143)
                {
                    state = -32;
                }
                else if (state == -142)
                {
                    // The remainder test uses lookup 193 as its divisor, breaking out with the
                    // seed unchanged when it passes.
                    if (seed % (ulong)(long)jpjcjf.wfdlyg(193) >= (ulong)(long)jpjcjf.wfdlyg(5))
                    {
                        break;
                    }
                    state = -27;
                }
                else if (state == -141)
                {
                    if (seed >= (ulong)(long)jpjcjf.wfdlyg(290))
                    {
                        // Forward to LicenseRegistrationStep5.
                        LicenseRegistrationStep5.Run(seed, key, context);
                        return;
                    }
                    state = -29;
                }
                else if (state == -140)
                {
                    // XOR with the lookup for 291.
                    seed ^= (ulong)jpjcjf.wfdlyg(291);
                    break;
                }
                else
                {
                    state = jpjchp.clmcqf(109);
                }
            }
            // Remainder by lookup 292.
            ulong remainder = seed % (ulong)(long)jpjcjf.wfdlyg(292);
            int step = jpjchp.clmcqf(111);
            while (true)
            {
                step ^= jpjcjf.wfdlyg(1046);
                switch (step)
                {
                    case -145:
                        step = -28;
                        break;
                    case -144:
                        // Length check that forwards to LicenseRegistrationStep5.
                        if (System.Linq.Enumerable.Count(System.Linq.Enumerable.ToArray(hash.ToString() + jpjcje.wfdlyd(15132))) >= jpjcjf.wfdlyg(6))
                        {
                            LicenseRegistrationStep5.Run(seed, key, context);
                            return;
                        }
                        step = IronXL.DataValidations.DataValidation.ddavmd(108);
                        break;
                    case -143:
                        // Hash of the remainder text.
                        hash = remainder.ToString(jpjcje.wfdlyd(14567)).GetHashCode();
                        step = -5;
                        break;
                    case -142:
                        // Ends without forwarding.
                        return;
                    default:
                        step = jpjchp.clmcqf(111);
                        break;
                }
            }
        }
    }

    /// <summary>
    /// Last registration step; it hands off to jpjbzp.vrjtrs rather than to another step class.
    /// </summary>
    internal static class LicenseRegistrationStep5
    {
        internal static void Run(ulong seed, string key, jpjchf context)
        {
            int hash = 0;
            // Reduction by lookup 293.
            seed %= (ulong)(long)jpjcjf.wfdlyg(293);
            int state = jpjchb.qekfly(139);
            while (true)
            {
                state ^= jpjcjf.wfdlyg(894);
                if (state == -148)
                {
                    state = -31;
                }
                else if (state == -147)
                {
                    // Breaks out when the remainder test passes.
                    if (seed % (ulong)(long)jpjcjf.wfdlyg(295) >= (ulong)(long)jpjcjf.wfdlyg(44))
                    {
                        break;
                    }
                    state = -30;
                }
                else if (state == -146)
                {
                    if (seed >= (ulong)(long)jpjcjf.wfdlyg(294))
                    {
                        // Final call of the registration chain, with the seed as reduced by all
                        // five steps.
                        jpjbzp.vrjtrs(seed, key, context);
                        return;
                    }
                    state = -32;
                }
                else if (state == -145)
                {
                    // XOR with the lookup for 296.
                    seed ^= (ulong)jpjcjf.wfdlyg(296);
                    break;
                }
                else
                {
                    state = jpjchb.qekfly(139);
                }
            }
            // Remainder by lookup 98.
            ulong remainder = seed % (ulong)(long)jpjcjf.wfdlyg(98);
            int step = jpjchb.qekfly(146);
            while (true)
            {
                step ^= jpjcjf.wfdlyg(1099);
                switch (step)
                {
                    case -136:
                        // Meets the length threshold, so jpjbzp.vrjtrs is called from here.
                        if (System.Linq.Enumerable.Count(System.Linq.Enumerable.ToArray(hash.ToString() + jpjcje.wfdlyd(14573))) >= jpjcjf.wfdlyg(6))
                        {
                            jpjbzp.vrjtrs(seed, key, context);
                            return;
                        }
                        step = -24;
                        break;
                    case -135:
                        // Next step value from jpjbwy.tjgyan, a fifth lookup table used only here.
                        step = jpjbwy.tjgyan(136);
                        break;
                    case -134:
                        // Hash of the remainder text.
                        hash = remainder.ToString(jpjcje.wfdlyd(14583)).GetHashCode();
                        step = -21;
                        break;
                    case -133:
                        // Returns without calling jpjbzp.vrjtrs.
                        return;
                    default:
                        step = jpjchb.qekfly(146);
                        break;
                }
            }
        }
    }
}
