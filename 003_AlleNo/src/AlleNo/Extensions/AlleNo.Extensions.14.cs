/*
 * Runs a license key and a context through a chain of thirteen step classes, plus a separate
 * reporting path. LicenseValidator.Validate builds a starting seed from a lookup and calls
 * LicenseCheckStep1. Each step shrinks the seed with a modulus and may XOR it. It then runs a
 * small state loop that either returns a bool at once or passes the seed, key and context to the
 * next step. Step 13 hands off to udrlwq.jvuhie, and any exception thrown along the chain comes
 * back from Validate as a LicensingException. LicenseReportGate.Forward runs a similar seed gate
 * that either calls LicenseReport.Raise or returns, and Raise uses its static handled flag to skip
 * udrmbm.xdeuth once that flag has latched true.
 */
using System;
using IronSoftware.Exceptions;

namespace AlleNo.Extensions
{
    /// <summary>
    /// Gate that decides, from a seed alone, whether a license report is raised; it is not part of
    /// the LicenseValidator chain.
    /// </summary>
    internal static class LicenseReportGate
    {
        /// <summary>
        /// Returns nothing; its only effect is whether LicenseReport.Raise runs, and with which
        /// seed. Raise can be reached from two places, but the first call returns straight after
        /// it, so one Forward call raises at most once. Only the first loop changes seed, so Raise
        /// gets the reduced seed, or that seed XORed at the -121 state.
        /// </summary>
        internal static void Forward(ulong seed, string licenseKey, udrmcw context)
        {
            // Holds a string hash once state 123 runs; it is read only by the second loop's exit
            // test.
            int probe = default;
            // A zero lookup makes this modulo throw DivideByZeroException, and nothing in Forward
            // catches it. Casting through long to ulong turns a negative lookup into a divisor
            // near 2^64, which leaves seed unchanged unless seed is at least that large.
            seed %= (ulong)(long)udrmes.kmpgxu(468);
            // outer is an encoded state: each pass XORs it with kmpgxu(966) before the
            // comparisons, so the numbers written inside the cases are pre-XOR values, not the
            // states they lead to.
            int outer = udrmcd.eknvkw(85);
            while (true)
            {
                outer ^= udrmes.kmpgxu(966);
                if (outer == -124)
                {
                    // Leaves the loop without raising here when seed modulo one lookup reaches
                    // another lookup; otherwise re-encodes outer and loops.
                    if (seed % (ulong)(long)udrmes.kmpgxu(470) >= (ulong)(long)udrmes.kmpgxu(37))
                    {
                        break;
                    }
                    outer = IronXL.WorksheetsCollection.kfxysz(93);
                }
                else if (outer == -123)
                {
                    outer = -1;
                }
                else if (outer == -122)
                {
                    // This is the direct path to Raise; the return keeps execution from reaching
                    // the second loop and the Raise call at the end.
                    if (seed >= (ulong)(long)udrmes.kmpgxu(469))
                    {
                        LicenseReport.Raise(seed, licenseKey, context);
                        return;
                    }
                    outer = -2;
                }
                else if (outer == -121)
                {
                    // The XOR is the only change to seed after the modulo, and the changed value
                    // is what the remainder and the final Raise use.
                    seed ^= (ulong)udrmes.kmpgxu(471);
                    break;
                }
                else
                {
                    // Any decoded value not matched above resets outer to its starting value, so
                    // the loop starts over.
                    outer = udrmcd.eknvkw(85);
                }
            }
            // remainder only feeds probe; it never changes seed or what Raise receives.
            ulong remainder = seed % (ulong)(long)udrmes.kmpgxu(472);
            int inner = udrmes.kmpgxu(46);
            while (true)
            {
                // Second encoded loop, decoded by XOR with kmpgxu(1024) at the top of each pass.
                inner ^= udrmes.kmpgxu(1024);
                if (inner == 121)
                {
                    // Exit test on the character count of probe's decimal text plus a suffix.
                    // Before state 123 runs, probe is 0, giving the single character "0". A
                    // negative hash adds a minus sign, so a hash of -12 gives three characters
                    // where 12 gives two. A break leads to the Raise call at the end.
                    if ((probe.ToString() + udrmer.kmpgxr(44672)).Length >= udrmes.kmpgxu(6))
                    {
                        break;
                    }
                    inner = 9;
                }
                else if (inner == 122)
                {
                    inner = udrmes.kmpgxu(43);
                }
                else if (inner == 123)
                {
                    // On .NET Core and later, string.GetHashCode is randomized per process, so the
                    // digit count, and with it the exit test, can differ between runs for the same
                    // remainder.
                    probe = remainder.ToString(udrmer.kmpgxr(44682)).GetHashCode();
                    inner = 12;
                }
                else if (inner == 124)
                {
                    // State 124 leaves Forward without calling Raise at all.
                    return;
                }
                else
                {
                    inner = udrmes.kmpgxu(46);
                }
            }
            // Reached only by a break from the second loop; the first loop's direct Raise path has
            // already returned.
            LicenseReport.Raise(seed, licenseKey, context);
        }
    }
    /// <summary>
    /// Raises a license report unless the static handled flag has latched.
    /// </summary>
    internal static class LicenseReport
    {
        /// <summary>
        /// Static, so it is shared by every caller in the process. It is assigned only while false,
        /// so once true it stays true, and every later Raise returns early.
        /// </summary>
        internal static bool handled;
        internal static void Raise(ulong seed, string licenseKey, udrmcw context)
        {
            // Adds the current millisecond, 0 to 999, so the composed text depends on call timing;
            // for example, seed 4000 at 250 ms becomes 4250.
            seed += (ulong)DateTime.Now.Millisecond;
            // Decimal digits of seed, then a lookup string, the key and another lookup string; a
            // null key adds nothing to the concatenation.
            string composed = seed.ToString() + udrmer.kmpgxr(44771) + licenseKey + udrmer.kmpgxr(44769);
            if (!handled)
            {
                // Compares the composed text with seed formatted by a lookup format string. The
                // comparison runs only while the flag is false, so the first true result latches.
                handled = composed == seed.ToString(udrmer.kmpgxr(44776));
            }
            // Checked after the update, so a call that sets the flag also returns here instead of
            // reaching xdeuth.
            if (handled)
            {
                return;
            }
            // Runs only while handled is still false.
            udrmbm.xdeuth(licenseKey, context);
        }
    }
    /// <summary>
    /// Entry point of the check chain.
    /// </summary>
    internal static class LicenseValidator
    {
        /// <summary>
        /// Returns whatever the chain yields: an early bool from one of the thirteen steps or the
        /// result of udrlwq.jvuhie. Every exception from the chain, including a zero modulus or a
        /// rejected format string, is rethrown as LicensingException.
        /// </summary>
        public static bool Validate(string licenseKey, udrmcw context)
        {
            try
            {
                // Starting seed; a negative lookup sign-extends to a large ulong, and step 1
                // reduces it by its modulus before anything else.
                ulong seed = (ulong)udrmes.kmpgxu(473);
                return LicenseCheckStep1.Run(seed, licenseKey, context);
            }
            catch (Exception ex)
            {
                // Only the context and the message text go into the new exception; the caught
                // exception object is not handed on.
                udrmcw failedContext = context;
                string message = ex.Message;
                // A null message becomes empty so Trim cannot throw; a message " bad " becomes
                // "bad".
                if (message == null)
                {
                    message = "";
                }
                throw new LicensingException(failedContext, message.Trim());
            }
        }
    }
    /// <summary>
    /// First link of the chain started by LicenseValidator.Validate.
    /// </summary>
    internal static class LicenseCheckStep1
    {
        /// <summary>
        /// Returns either kmpgxu(0) != 0 from inside its loop, which ends the whole chain early, or
        /// whatever LicenseCheckStep2 returns. The loop's remainder and probe decide only when the
        /// loop ends; they never reach seed or the returned value.
        /// </summary>
        internal static bool Run(ulong seed, string licenseKey, udrmcw context)
        {
            // Stays null until state 123 stores text; concatenating null yields just the suffix,
            // so the exit test works before then.
            string probe = default;
            // This reduction persists: the reduced seed is passed to step 2 even when the block
            // below is skipped.
            seed %= (ulong)(long)udrmes.kmpgxu(474);
            // The decimal cast allows comparing a ulong with an int lookup, which C# does not
            // allow directly; decimal holds both ranges exactly. A negative lookup makes the block
            // unreachable, and seed goes on with only the modulo applied.
            if ((decimal)seed < udrmes.kmpgxu(475))
            {
                // This conditional XOR is the only other change this step makes to seed.
                if (seed % (ulong)(long)udrmes.kmpgxu(476) < (ulong)(long)udrmes.kmpgxu(17))
                {
                    seed ^= (ulong)udrmes.kmpgxu(477);
                }
                ulong remainder = seed % (ulong)(long)udrmes.kmpgxu(478);
                // inner and outer are both encoded states. outer is XORed with kmpgxu(35) at the
                // top of each pass. inner is XORed with kmpgxu(1024) right after a handled case
                // sets it, so literals such as 15 or 12 are pre-XOR values.
                int inner = udrmes.kmpgxu(46);
                int outer = 15;
                while (true)
                {
                    outer ^= udrmes.kmpgxu(35);
                    // Decoded outer 120 is the dispatch state, where the inner state picks the
                    // action.
                    if (outer == 120)
                    {
                        if (inner == 121)
                        {
                            // The loop's only break; it falls through to step 2 with the current
                            // seed.
                            if ((probe + udrmer.kmpgxr(44737)).Length >= udrmes.kmpgxu(6))
                            {
                                break;
                            }
                            inner = udrmes.kmpgxu(38);
                        }
                        else if (inner == 122)
                        {
                            inner = 15;
                        }
                        else if (inner == 123)
                        {
                            probe = remainder.ToString(udrmer.kmpgxr(43318));
                            inner = 12;
                        }
                        else if (inner == 124)
                        {
                            // The only return inside the loop; it skips steps 2 to 13 and
                            // udrlwq.jvuhie.
                            return udrmes.kmpgxu(0) != 0;
                        }
                        else
                        {
                            // For an unmatched inner state, continue skips the re-encoding below,
                            // so inner keeps its value while outer moves on.
                            outer = 14;
                            continue;
                        }
                        // After a handled inner case, inner is re-encoded and outer is set to the
                        // value that decodes back toward dispatch on a later pass.
                        inner ^= udrmes.kmpgxu(1024);
                        outer = udrmes.kmpgxu(45);
                    }
                    else if (outer == 121)
                    {
                        outer = udrmes.kmpgxu(33);
                    }
                    else if (outer == 122)
                    {
                        // Decoded outer 122 resets both states to their starting values,
                        // restarting the loop.
                        inner = udrmes.kmpgxu(46);
                        outer = 15;
                    }
                    else if (outer == 123)
                    {
                        inner ^= udrmes.kmpgxu(1024);
                        outer = udrmes.kmpgxu(45);
                    }
                    else
                    {
                        outer = udrmes.kmpgxu(45);
                    }
                }
            }
            // Reached after the loop's break or when the block was skipped.
            return LicenseCheckStep2.Run(seed, licenseKey, context);
        }
    }
    internal static class LicenseCheckStep2
    {
        /// <summary>
        /// Same shape as step 1, with its own lookups: outer starts at 1 and is XORed with
        /// kmpgxu(838), and inner is re-encoded with kmpgxu(1090). Decoded outer 118 is the
        /// dispatch state, 117 resets and 119 only advances inner.
        /// </summary>
        internal static bool Run(ulong seed, string licenseKey, udrmcw context)
        {
            string probe = default;
            seed %= (ulong)(long)udrmes.kmpgxu(479);
            // A bound lookup below zero skips the block; seed then reaches step 3 with only this
            // step's modulo applied.
            if ((decimal)seed < udrmes.kmpgxu(480))
            {
                if (seed % (ulong)(long)udrmes.kmpgxu(481) < (ulong)(long)udrmes.kmpgxu(482))
                {
                    seed ^= (ulong)udrmes.kmpgxu(483);
                }
                ulong remainder = seed % (ulong)(long)udrmes.kmpgxu(484);
                int inner = udrmes.kmpgxu(5);
                int outer = 1;
                while (true)
                {
                    outer ^= udrmes.kmpgxu(838);
                    if (outer == 116)
                    {
                        outer = udrmes.kmpgxu(5);
                    }
                    else if (outer == 117)
                    {
                        inner = udrmes.kmpgxu(5);
                        outer = 1;
                    }
                    else if (outer == 118)
                    {
                        if (inner == 117)
                        {
                            // Inner state 117 formats the remainder into probe; the 0 stored next
                            // is pre-XOR, decoded by the kmpgxu(1090) XOR below.
                            probe = remainder.ToString(udrmer.kmpgxr(43304));
                            inner = 0;
                        }
                        else if (inner == 118)
                        {
                            inner = 1;
                        }
                        else if (inner == 119)
                        {
                            // The only break; step 3 then receives the seed from this step.
                            if ((probe + udrmer.kmpgxr(43310)).Length >= udrmes.kmpgxu(6))
                            {
                                break;
                            }
                            inner = 15;
                        }
                        else if (inner == 120)
                        {
                            // Early result; steps 3 to 13 do not run.
                            return udrmes.kmpgxu(0) != 0;
                        }
                        else
                        {
                            // Unmatched inner: outer changes and inner is left as is for the next
                            // pass.
                            outer = 3;
                            continue;
                        }
                        inner ^= udrmes.kmpgxu(1090);
                        outer = udrmes.kmpgxu(0);
                    }
                    else if (outer == 119)
                    {
                        inner ^= udrmes.kmpgxu(1090);
                        outer = udrmes.kmpgxu(0);
                    }
                    else
                    {
                        outer = udrmes.kmpgxu(0);
                    }
                }
            }
            return LicenseCheckStep3.Run(seed, licenseKey, context);
        }
    }
    internal static class LicenseCheckStep3
    {
        /// <summary>
        /// Third link; its states are negative. outer starts at -13 and is XORed with kmpgxu(1024),
        /// inner starts from IronXL.WorksheetsCollection.kfxysz(93) and is re-encoded with
        /// kmpgxu(1090), and decoded outer -124 dispatches.
        /// </summary>
        internal static bool Run(ulong seed, string licenseKey, udrmcw context)
        {
            string probe = default;
            // Like every step, a zero divisor here throws, and LicenseValidator.Validate converts
            // that into LicensingException.
            seed %= (ulong)(long)udrmes.kmpgxu(485);
            if ((decimal)seed < udrmes.kmpgxu(486))
            {
                if (seed % (ulong)(long)udrmes.kmpgxu(11) < (ulong)(long)udrmes.kmpgxu(487))
                {
                    seed ^= (ulong)udrmes.kmpgxu(488);
                }
                ulong remainder = seed % (ulong)(long)udrmes.kmpgxu(489);
                int inner = IronXL.WorksheetsCollection.kfxysz(93);
                int outer = -13;
                while (true)
                {
                    outer ^= udrmes.kmpgxu(1024);
                    if (outer == -125)
                    {
                        // Decoded outer -125 restores both start values, so the loop begins again.
                        inner = IronXL.WorksheetsCollection.kfxysz(93);
                        outer = -13;
                    }
                    else if (outer == -124)
                    {
                        if (inner == -118)
                        {
                            probe = remainder.ToString(udrmer.kmpgxr(43382));
                            inner = -4;
                        }
                        else if (inner == -117)
                        {
                            // The only break, leading to step 4.
                            if ((probe + udrmer.kmpgxr(43380)).Length >= udrmes.kmpgxu(6))
                            {
                                break;
                            }
                            inner = IronXL.WorksheetsCollection.kfxysz(99);
                        }
                        else if (inner == -116)
                        {
                            inner = -5;
                        }
                        else if (inner == -115)
                        {
                            // Early result; steps 4 to 13 are skipped.
                            return udrmes.kmpgxu(0) != 0;
                        }
                        else
                        {
                            outer = -10;
                            continue;
                        }
                        inner ^= udrmes.kmpgxu(1090);
                        outer = udrmcd.eknvkw(95);
                    }
                    else if (outer == -123)
                    {
                        outer = -16;
                    }
                    else if (outer == -122)
                    {
                        inner ^= udrmes.kmpgxu(1090);
                        outer = udrmcd.eknvkw(95);
                    }
                    else
                    {
                        outer = udrmcd.eknvkw(95);
                    }
                }
            }
            // Step 4 gets the seed reduced here, XORed only if the inner test chose to.
            return LicenseCheckStep4.Run(seed, licenseKey, context);
        }
    }
    internal static class LicenseCheckStep4
    {
        /// <summary>
        /// Fourth link: outer starts at 7 and is XORed with kmpgxu(1088), and inner is re-encoded
        /// with kmpgxu(1089). Decoded outer 120 dispatches, 119 resets and 122 advances inner.
        /// </summary>
        internal static bool Run(ulong seed, string licenseKey, udrmcw context)
        {
            string probe = default;
            seed %= (ulong)(long)udrmes.kmpgxu(490);
            if ((decimal)seed < udrmes.kmpgxu(491))
            {
                if (seed % (ulong)(long)udrmes.kmpgxu(339) < (ulong)(long)udrmes.kmpgxu(492))
                {
                    seed ^= (ulong)udrmes.kmpgxu(493);
                }
                ulong remainder = seed % (ulong)(long)udrmes.kmpgxu(494);
                int inner = udrmes.kmpgxu(37);
                int outer = 7;
                while (true)
                {
                    outer ^= udrmes.kmpgxu(1088);
                    if (outer == 119)
                    {
                        inner = udrmes.kmpgxu(37);
                        outer = 7;
                    }
                    else if (outer == 120)
                    {
                        if (inner == 117)
                        {
                            // Inner state 117 runs the exit test; a break hands over to step 5.
                            if ((probe + udrmer.kmpgxr(43356)).Length >= udrmes.kmpgxu(6))
                            {
                                break;
                            }
                            inner = 4;
                        }
                        else if (inner == 118)
                        {
                            inner = 10;
                        }
                        else if (inner == 119)
                        {
                            // Inner state 119 fills probe, whose length the exit test measures on
                            // a later pass.
                            probe = remainder.ToString(udrmer.kmpgxr(43441));
                            inner = udrmes.kmpgxu(38);
                        }
                        else if (inner == 120)
                        {
                            // Inner state 120 ends the chain with kmpgxu(0) != 0.
                            return udrmes.kmpgxu(0) != 0;
                        }
                        else
                        {
                            outer = udrmes.kmpgxu(34);
                            continue;
                        }
                        inner ^= udrmes.kmpgxu(1089);
                        outer = udrmes.kmpgxu(8);
                    }
                    else if (outer == 121)
                    {
                        outer = 4;
                    }
                    else if (outer == 122)
                    {
                        inner ^= udrmes.kmpgxu(1089);
                        outer = udrmes.kmpgxu(8);
                    }
                    else
                    {
                        outer = udrmes.kmpgxu(8);
                    }
                }
            }
            // Reached by the break or a skipped block.
            return LicenseCheckStep5.Run(seed, licenseKey, context);
        }
    }
    internal static class LicenseCheckStep5
    {
        /// <summary>
        /// Fifth link: outer starts at 252 and is XORed with kmpgxu(1089), and inner is re-encoded
        /// with kmpgxu(966). Decoded outer 126 dispatches, 127 resets and 128 advances inner.
        /// </summary>
        internal static bool Run(ulong seed, string licenseKey, udrmcw context)
        {
            string probe = default;
            seed %= (ulong)(long)udrmes.kmpgxu(495);
            // The bound comes from lookup 51 rather than an index near this step's other lookups;
            // the comparison still goes through decimal.
            if ((decimal)seed < udrmes.kmpgxu(51))
            {
                if (seed % (ulong)(long)udrmes.kmpgxu(496) < (ulong)(long)udrmes.kmpgxu(406))
                {
                    seed ^= (ulong)udrmes.kmpgxu(497);
                }
                ulong remainder = seed % (ulong)(long)udrmes.kmpgxu(498);
                int inner = udrmes.kmpgxu(33);
                int outer = 252;
                while (true)
                {
                    outer ^= udrmes.kmpgxu(1089);
                    if (outer == 125)
                    {
                        outer = 1;
                    }
                    else if (outer == 126)
                    {
                        if (inner == 118)
                        {
                            // Inner state 118 runs the exit test; a break hands over to step 6.
                            if ((probe + udrmer.kmpgxr(44722)).Length >= udrmes.kmpgxu(6))
                            {
                                break;
                            }
                            inner = udrmes.kmpgxu(6);
                        }
                        else if (inner == 119)
                        {
                            probe = remainder.ToString(udrmer.kmpgxr(44704));
                            inner = 12;
                        }
                        else if (inner == 120)
                        {
                            inner = 2;
                        }
                        else if (inner == 121)
                        {
                            // Inner state 121 ends the chain early.
                            return udrmes.kmpgxu(0) != 0;
                        }
                        else
                        {
                            outer = udrmes.kmpgxu(6);
                            continue;
                        }
                        inner ^= udrmes.kmpgxu(966);
                        outer = udrmes.kmpgxu(5);
                    }
                    else if (outer == 127)
                    {
                        inner = udrmes.kmpgxu(33);
                        outer = 252;
                    }
                    else if (outer == 128)
                    {
                        inner ^= udrmes.kmpgxu(966);
                        outer = udrmes.kmpgxu(5);
                    }
                    else
                    {
                        outer = udrmes.kmpgxu(5);
                    }
                }
            }
            // Step 6 receives this step's seed.
            return LicenseCheckStep6.Run(seed, licenseKey, context);
        }
    }
    internal static class LicenseCheckStep6
    {
        /// <summary>
        /// Sixth link: inner starts from udrmcl.ipoiut(120), and outer starts at -12 and is XORed
        /// with kmpgxu(1091). Inner is re-encoded with kmpgxu(966), decoded outer -116 dispatches
        /// and -117 resets.
        /// </summary>
        internal static bool Run(ulong seed, string licenseKey, udrmcw context)
        {
            string probe = default;
            seed %= (ulong)(long)udrmes.kmpgxu(499);
            if ((decimal)seed < udrmes.kmpgxu(500))
            {
                if (seed % (ulong)(long)udrmes.kmpgxu(501) < (ulong)(long)udrmes.kmpgxu(502))
                {
                    seed ^= (ulong)udrmes.kmpgxu(503);
                }
                ulong remainder = seed % (ulong)(long)udrmes.kmpgxu(504);
                int inner = udrmcl.ipoiut(120);
                int outer = -12;
                while (true)
                {
                    outer ^= udrmes.kmpgxu(1091);
                    if (outer == -118)
                    {
                        outer = -13;
                    }
                    else if (outer == -117)
                    {
                        inner = udrmcl.ipoiut(120);
                        outer = -12;
                    }
                    else if (outer == -116)
                    {
                        if (inner == -116)
                        {
                            // Inner state -116 fills probe.
                            probe = remainder.ToString(udrmer.kmpgxr(44717));
                            inner = -12;
                        }
                        else if (inner == -115)
                        {
                            inner = -9;
                        }
                        else if (inner == -114)
                        {
                            // Inner state -114 runs the exit test; a break hands over to step 7.
                            if ((probe + udrmer.kmpgxr(44691)).Length >= udrmes.kmpgxu(6))
                            {
                                break;
                            }
                            inner = udrmcl.ipoiut(119);
                        }
                        else if (inner == -113)
                        {
                            // Inner state -113 ends the chain early.
                            return udrmes.kmpgxu(0) != 0;
                        }
                        else
                        {
                            outer = -14;
                            continue;
                        }
                        inner ^= udrmes.kmpgxu(966);
                        outer = udrmcl.ipoiut(119);
                    }
                    else if (outer == -115)
                    {
                        inner ^= udrmes.kmpgxu(966);
                        outer = udrmcl.ipoiut(119);
                    }
                    else
                    {
                        outer = udrmcl.ipoiut(119);
                    }
                }
            }
            // Step 7 receives this step's seed.
            return LicenseCheckStep7.Run(seed, licenseKey, context);
        }
    }
    internal static class LicenseCheckStep7
    {
        /// <summary>
        /// Seventh link: outer starts at -14 and is XORed with kmpgxu(705), and inner is re-encoded
        /// with kmpgxu(1024). Decoded outer -121 dispatches and -119 resets. The upper bound uses
        /// lookup 486, the same bound as step 3.
        /// </summary>
        internal static bool Run(ulong seed, string licenseKey, udrmcw context)
        {
            string probe = default;
            seed %= (ulong)(long)udrmes.kmpgxu(505);
            if ((decimal)seed < udrmes.kmpgxu(486))
            {
                if (seed % (ulong)(long)udrmes.kmpgxu(506) < (ulong)(long)udrmes.kmpgxu(507))
                {
                    seed ^= (ulong)udrmes.kmpgxu(508);
                }
                ulong remainder = seed % (ulong)(long)udrmes.kmpgxu(509);
                int inner = udrmcd.eknvkw(90);
                int outer = -14;
                while (true)
                {
                    outer ^= udrmes.kmpgxu(705);
                    if (outer == -121)
                    {
                        if (inner == -117)
                        {
                            inner = -2;
                        }
                        else if (inner == -116)
                        {
                            // Inner state -116 runs the exit test; a break hands over to step 8.
                            if ((probe + udrmer.kmpgxr(44680)).Length >= udrmes.kmpgxu(6))
                            {
                                break;
                            }
                            inner = -5;
                        }
                        else if (inner == -115)
                        {
                            // Inner state -115 fills probe.
                            probe = remainder.ToString(udrmer.kmpgxr(44797));
                            inner = -7;
                        }
                        else if (inner == -114)
                        {
                            // Inner state -114 ends the chain early.
                            return udrmes.kmpgxu(0) != 0;
                        }
                        else
                        {
                            outer = -15;
                            continue;
                        }
                        inner ^= udrmes.kmpgxu(1024);
                        outer = IronXL.WorksheetsCollection.kfxysz(88);
                    }
                    else if (outer == -120)
                    {
                        outer = -16;
                    }
                    else if (outer == -119)
                    {
                        inner = udrmcd.eknvkw(90);
                        outer = -14;
                    }
                    else if (outer == -118)
                    {
                        inner ^= udrmes.kmpgxu(1024);
                        outer = IronXL.WorksheetsCollection.kfxysz(88);
                    }
                    else
                    {
                        outer = IronXL.WorksheetsCollection.kfxysz(88);
                    }
                }
            }
            // Step 8 receives this step's seed.
            return LicenseCheckStep8.Run(seed, licenseKey, context);
        }
    }
    internal static class LicenseCheckStep8
    {
        /// <summary>
        /// Eighth link: outer starts at 15 with the same kmpgxu(35) XOR as step 1, but dispatch is
        /// at decoded 121 and reset at 122. Inner is re-encoded with kmpgxu(1086).
        /// </summary>
        internal static bool Run(ulong seed, string licenseKey, udrmcw context)
        {
            string probe = default;
            seed %= (ulong)(long)udrmes.kmpgxu(510);
            if ((decimal)seed < udrmes.kmpgxu(511))
            {
                if (seed % (ulong)(long)udrmes.kmpgxu(512) < (ulong)(long)udrmes.kmpgxu(513))
                {
                    seed ^= (ulong)udrmes.kmpgxu(514);
                }
                ulong remainder = seed % (ulong)(long)udrmes.kmpgxu(515);
                int inner = udrmes.kmpgxu(38);
                int outer = 15;
                while (true)
                {
                    outer ^= udrmes.kmpgxu(35);
                    if (outer == 120)
                    {
                        outer = udrmes.kmpgxu(45);
                    }
                    else if (outer == 121)
                    {
                        if (inner == 121)
                        {
                            // Inner state 121 runs the exit test; a break hands over to step 9.
                            if ((probe + udrmer.kmpgxr(44782)).Length >= udrmes.kmpgxu(6))
                            {
                                break;
                            }
                            inner = 15;
                        }
                        else if (inner == 122)
                        {
                            // Inner state 122 fills probe.
                            probe = remainder.ToString(udrmer.kmpgxr(44739));
                            inner = 10;
                        }
                        else if (inner == 123)
                        {
                            inner = 8;
                        }
                        else if (inner == 124)
                        {
                            // Inner state 124 ends the chain early.
                            return udrmes.kmpgxu(0) != 0;
                        }
                        else
                        {
                            outer = 14;
                            continue;
                        }
                        inner ^= udrmes.kmpgxu(1086);
                        outer = udrmes.kmpgxu(33);
                    }
                    else if (outer == 122)
                    {
                        inner = udrmes.kmpgxu(38);
                        outer = 15;
                    }
                    else if (outer == 123)
                    {
                        inner ^= udrmes.kmpgxu(1086);
                        outer = udrmes.kmpgxu(33);
                    }
                    else
                    {
                        outer = udrmes.kmpgxu(33);
                    }
                }
            }
            // Step 9 receives this step's seed.
            return LicenseCheckStep9.Run(seed, licenseKey, context);
        }
    }
    internal static class LicenseCheckStep9
    {
        /// <summary>
        /// Ninth link: outer starts at -12 and is XORed with kmpgxu(1089), and inner is re-encoded
        /// with kmpgxu(1015). Decoded outer -123 dispatches and -122 resets.
        /// </summary>
        internal static bool Run(ulong seed, string licenseKey, udrmcw context)
        {
            string probe = default;
            seed %= (ulong)(long)udrmes.kmpgxu(516);
            if ((decimal)seed < udrmes.kmpgxu(517))
            {
                if (seed % (ulong)(long)udrmes.kmpgxu(518) < (ulong)(long)udrmes.kmpgxu(519))
                {
                    seed ^= (ulong)udrmes.kmpgxu(520);
                }
                ulong remainder = seed % (ulong)(long)udrmes.kmpgxu(521);
                int inner = IronXL.WorksheetsCollection.kfxysz(93);
                int outer = -12;
                while (true)
                {
                    outer ^= udrmes.kmpgxu(1089);
                    if (outer == -123)
                    {
                        if (inner == -124)
                        {
                            // Inner state -124 runs the exit test; a break hands over to step 10.
                            if ((probe + udrmer.kmpgxr(43316)).Length >= udrmes.kmpgxu(6))
                            {
                                break;
                            }
                            inner = -4;
                        }
                        else if (inner == -123)
                        {
                            inner = -2;
                        }
                        else if (inner == -122)
                        {
                            // Inner state -122 fills probe.
                            probe = remainder.ToString(udrmer.kmpgxr(43306));
                            inner = IronXL.WorksheetsCollection.kfxysz(88);
                        }
                        else if (inner == -121)
                        {
                            // Inner state -121 ends the chain early.
                            return udrmes.kmpgxu(0) != 0;
                        }
                        else
                        {
                            outer = -6;
                            continue;
                        }
                        inner ^= udrmes.kmpgxu(1015);
                        outer = udrmcd.eknvkw(87);
                    }
                    else if (outer == -122)
                    {
                        inner = IronXL.WorksheetsCollection.kfxysz(93);
                        outer = -12;
                    }
                    else if (outer == -121)
                    {
                        outer = -5;
                    }
                    else if (outer == -120)
                    {
                        inner ^= udrmes.kmpgxu(1015);
                        outer = udrmcd.eknvkw(87);
                    }
                    else
                    {
                        outer = udrmcd.eknvkw(87);
                    }
                }
            }
            // Step 10 receives this step's seed.
            return LicenseCheckStep10.Run(seed, licenseKey, context);
        }
    }
    internal static class LicenseCheckStep10
    {
        /// <summary>
        /// Tenth link: outer starts at -6 and is XORed with kmpgxu(1089), and inner is re-encoded
        /// with kmpgxu(838). Decoded outer -124 dispatches and -125 resets. Its bound uses lookup
        /// 500, as in step 6.
        /// </summary>
        internal static bool Run(ulong seed, string licenseKey, udrmcw context)
        {
            string probe = default;
            seed %= (ulong)(long)udrmes.kmpgxu(522);
            if ((decimal)seed < udrmes.kmpgxu(500))
            {
                if (seed % (ulong)(long)udrmes.kmpgxu(523) < (ulong)(long)udrmes.kmpgxu(44))
                {
                    seed ^= (ulong)udrmes.kmpgxu(524);
                }
                ulong remainder = seed % (ulong)(long)udrmes.kmpgxu(525);
                int inner = IronXL.WorksheetsCollection.kfxysz(88);
                int outer = -6;
                while (true)
                {
                    outer ^= udrmes.kmpgxu(1089);
                    if (outer == -125)
                    {
                        inner = IronXL.WorksheetsCollection.kfxysz(88);
                        outer = -6;
                    }
                    else if (outer == -124)
                    {
                        if (inner == -119)
                        {
                            // Inner state -119 fills probe.
                            probe = remainder.ToString(udrmer.kmpgxr(43267));
                            inner = udrmcd.eknvkw(85);
                        }
                        else if (inner == -118)
                        {
                            // Inner state -118 runs the exit test; a break hands over to step 11.
                            if ((probe + udrmer.kmpgxr(43265)).Length >= udrmes.kmpgxu(6))
                            {
                                break;
                            }
                            inner = -6;
                        }
                        else if (inner == -117)
                        {
                            inner = -3;
                        }
                        else if (inner == -116)
                        {
                            // Inner state -116 ends the chain early.
                            return udrmes.kmpgxu(0) != 0;
                        }
                        else
                        {
                            // Unlike the other steps, the unmatched-inner path takes outer from a
                            // lookup rather than a literal.
                            outer = IronXL.WorksheetsCollection.kfxysz(88);
                            continue;
                        }
                        inner ^= udrmes.kmpgxu(838);
                        outer = udrmcd.eknvkw(90);
                    }
                    else if (outer == -123)
                    {
                        outer = -7;
                    }
                    else if (outer == -122)
                    {
                        inner ^= udrmes.kmpgxu(838);
                        outer = udrmcd.eknvkw(90);
                    }
                    else
                    {
                        outer = udrmcd.eknvkw(90);
                    }
                }
            }
            // Step 11 receives this step's seed.
            return LicenseCheckStep11.Run(seed, licenseKey, context);
        }
    }
    internal static class LicenseCheckStep11
    {
        /// <summary>
        /// Eleventh link: outer starts at 250 and is XORed with kmpgxu(966), and inner is
        /// re-encoded with kmpgxu(1089). Decoded outer 126 dispatches, 125 resets and 128 advances
        /// inner.
        /// </summary>
        internal static bool Run(ulong seed, string licenseKey, udrmcw context)
        {
            string probe = default;
            seed %= (ulong)(long)udrmes.kmpgxu(526);
            if ((decimal)seed < udrmes.kmpgxu(33))
            {
                if (seed % (ulong)(long)udrmes.kmpgxu(527) < (ulong)(long)udrmes.kmpgxu(528))
                {
                    seed ^= (ulong)udrmes.kmpgxu(529);
                }
                ulong remainder = seed % (ulong)(long)udrmes.kmpgxu(530);
                int inner = udrmes.kmpgxu(34);
                int outer = 250;
                while (true)
                {
                    outer ^= udrmes.kmpgxu(966);
                    if (outer == 125)
                    {
                        inner = udrmes.kmpgxu(34);
                        outer = 250;
                    }
                    else if (outer == 126)
                    {
                        if (inner == 116)
                        {
                            inner = 8;
                        }
                        else if (inner == 117)
                        {
                            // Inner state 117 runs the exit test; a break hands over to step 12.
                            if ((probe + udrmer.kmpgxr(43369)).Length >= udrmes.kmpgxu(6))
                            {
                                break;
                            }
                            inner = udrmes.kmpgxu(37);
                        }
                        else if (inner == 118)
                        {
                            // Inner state 118 fills probe.
                            probe = remainder.ToString(udrmer.kmpgxr(43358));
                            inner = 9;
                        }
                        else if (inner == 119)
                        {
                            // Inner state 119 ends the chain early.
                            return udrmes.kmpgxu(0) != 0;
                        }
                        else
                        {
                            outer = udrmes.kmpgxu(44);
                            continue;
                        }
                        inner ^= udrmes.kmpgxu(1089);
                        outer = udrmes.kmpgxu(7);
                    }
                    else if (outer == 127)
                    {
                        outer = 5;
                    }
                    else if (outer == 128)
                    {
                        inner ^= udrmes.kmpgxu(1089);
                        outer = udrmes.kmpgxu(7);
                    }
                    else
                    {
                        outer = udrmes.kmpgxu(7);
                    }
                }
            }
            // Step 12 receives this step's seed.
            return LicenseCheckStep12.Run(seed, licenseKey, context);
        }
    }
    internal static class LicenseCheckStep12
    {
        /// <summary>
        /// Twelfth link: outer starts from lookup 37 rather than a literal and is XORed with
        /// kmpgxu(838), and inner is re-encoded with kmpgxu(705). Decoded outer 124 dispatches and
        /// 123 resets.
        /// </summary>
        internal static bool Run(ulong seed, string licenseKey, udrmcw context)
        {
            string probe = default;
            seed %= (ulong)(long)udrmes.kmpgxu(531);
            if ((decimal)seed < udrmes.kmpgxu(35))
            {
                if (seed % (ulong)(long)udrmes.kmpgxu(532) < (ulong)(long)udrmes.kmpgxu(51))
                {
                    seed ^= (ulong)udrmes.kmpgxu(533);
                }
                ulong remainder = seed % (ulong)(long)udrmes.kmpgxu(534);
                int inner = udrmes.kmpgxu(7);
                int outer = udrmes.kmpgxu(37);
                while (true)
                {
                    outer ^= udrmes.kmpgxu(838);
                    if (outer == 122)
                    {
                        outer = 12;
                    }
                    else if (outer == 123)
                    {
                        inner = udrmes.kmpgxu(7);
                        outer = udrmes.kmpgxu(37);
                    }
                    else if (outer == 124)
                    {
                        if (inner == 124)
                        {
                            // Inner state 124 fills probe.
                            probe = remainder.ToString(udrmer.kmpgxr(43447));
                            inner = udrmes.kmpgxu(8);
                        }
                        else if (inner == 125)
                        {
                            // Inner state 125 runs the exit test; a break hands over to step 13.
                            if ((probe + udrmer.kmpgxr(43445)).Length >= udrmes.kmpgxu(6))
                            {
                                break;
                            }
                            inner = 7;
                        }
                        else if (inner == 126)
                        {
                            inner = 6;
                        }
                        else if (inner == 127)
                        {
                            // Inner state 127 ends the chain early.
                            return udrmes.kmpgxu(0) != 0;
                        }
                        else
                        {
                            outer = 13;
                            continue;
                        }
                        inner ^= udrmes.kmpgxu(705);
                        outer = udrmes.kmpgxu(34);
                    }
                    else if (outer == 125)
                    {
                        inner ^= udrmes.kmpgxu(705);
                        outer = udrmes.kmpgxu(34);
                    }
                    else
                    {
                        outer = udrmes.kmpgxu(34);
                    }
                }
            }
            // Step 13 receives this step's seed.
            return LicenseCheckStep13.Run(seed, licenseKey, context);
        }
    }
    internal static class LicenseCheckStep13
    {
        /// <summary>
        /// Last link: outer starts from udrmcl.ipoiut(120) and is XORed with kmpgxu(1089), and
        /// inner is re-encoded with kmpgxu(1024). Decoded outer -119 dispatches and -121 resets.
        /// </summary>
        internal static bool Run(ulong seed, string licenseKey, udrmcw context)
        {
            string probe = default;
            seed %= (ulong)(long)udrmes.kmpgxu(535);
            if ((decimal)seed < udrmes.kmpgxu(536))
            {
                if (seed % (ulong)(long)udrmes.kmpgxu(537) < (ulong)(long)udrmes.kmpgxu(50))
                {
                    seed ^= (ulong)udrmes.kmpgxu(538);
                }
                ulong remainder = seed % (ulong)(long)udrmes.kmpgxu(539);
                int inner = udrmes.kmpgxu(1);
                int outer = udrmcl.ipoiut(120);
                while (true)
                {
                    outer ^= udrmes.kmpgxu(1089);
                    if (outer == -121)
                    {
                        inner = udrmes.kmpgxu(1);
                        outer = udrmcl.ipoiut(120);
                    }
                    else if (outer == -120)
                    {
                        outer = -12;
                    }
                    else if (outer == -119)
                    {
                        if (inner == 116)
                        {
                            // Inner state 116 fills probe.
                            probe = remainder.ToString(udrmer.kmpgxr(43435));
                            inner = 0;
                        }
                        else if (inner == 117)
                        {
                            // Inner state 117 runs the exit test; a break leads to the hand-off
                            // below.
                            if ((probe + udrmer.kmpgxr(43433)).Length >= udrmes.kmpgxu(6))
                            {
                                break;
                            }
                            inner = 2;
                        }
                        else if (inner == 118)
                        {
                            inner = udrmes.kmpgxu(6);
                        }
                        else if (inner == 119)
                        {
                            // Inner state 119 returns from the chain here, so udrlwq.jvuhie is not
                            // called.
                            return udrmes.kmpgxu(0) != 0;
                        }
                        else
                        {
                            outer = -5;
                            continue;
                        }
                        inner ^= udrmes.kmpgxu(1024);
                        outer = udrmcl.ipoiut(119);
                    }
                    else if (outer == -118)
                    {
                        inner ^= udrmes.kmpgxu(1024);
                        outer = udrmcl.ipoiut(119);
                    }
                    else
                    {
                        outer = udrmcl.ipoiut(119);
                    }
                }
            }
            // When no step returned early, udrlwq.jvuhie gets the seed after all thirteen
            // reductions, and its result becomes the result of LicenseValidator.Validate.
            return udrlwq.jvuhie(seed, licenseKey, context);
        }
    }
}
