/*
 * Runs chained license checks on a numeric seed, a license key and a product.
 * LicenseGate.IsLicensed is the entry point: it reads a starting seed from NumberTable and calls
 * LicenseCheckStep1, and each step hands the seed on to the next one. Any exception thrown along
 * that chain reaches the caller as a LicensingException. A separate chain runs KeyHashCheckFirst,
 * then KeyHashCheckSecond, then KeyMatchCheck, which can end in LicenseRejection.Handle. Every
 * stage works the same way: reduce the seed with a modulus, maybe XOR it with a table value, then
 * step a small integer state machine until it breaks to the next stage or returns early.
 */
using System;
using IronSoftware.Exceptions;

namespace AlleNo.Extensions
{
    /// <summary>
    /// First stage of the key-hash chain. It either calls KeyHashCheckSecond with its reduced seed
    /// or returns early from its hash loop.
    /// </summary>
    internal static class KeyHashCheckFirst
    {
        /// <summary>
        /// The seed is a local copy, so changes here reach later stages only through the value
        /// passed to KeyHashCheckSecond.Run. Nothing here reads licenseKey or product; they are
        /// only passed on.
        /// </summary>
        internal static void Run(ulong seed, string licenseKey, LicensedProduct product)
        {
            int hash = default;
            // The int from NumberTable is widened through long before the ulong cast, so a
            // negative entry sign-extends. For example, -1 becomes 18446744073709551615. A zero
            // entry throws DivideByZeroException.
            seed %= (ulong)(long)NumberTable.Get(463);

            bool skipHash = false;
            // Each pass XORs state with NumberTable.Get(704) before the branches are tested. So
            // 119 to 122 are compared against the XORed value, not against the value assigned in
            // the previous branch.
            int state = NumberTable.Get(1);
            while (true)
            {
                state ^= NumberTable.Get(704);
                if (state == 119)
                {
                    state = NumberTable.Get(42);
                }
                else if (state == 120)
                {
                    // On this break skipHash stays false and the seed is unchanged, so the hash
                    // loop below still runs.
                    if (seed % (ulong)(long)NumberTable.Get(465) >= (ulong)(long)NumberTable.Get(6)) break;
                    state = 2;
                }
                else if (state == 121)
                {
                    // A large enough seed skips the hash loop entirely and goes straight to
                    // KeyHashCheckSecond.
                    if (seed >= (ulong)(long)NumberTable.Get(464))
                    {
                        skipHash = true;
                        break;
                    }
                    state = 0;
                }
                else if (state == 122)
                {
                    // This branch is the only one in this loop that changes the seed before it
                    // exits. The hash loop then runs on the XORed value.
                    seed ^= (ulong)NumberTable.Get(466);
                    break;
                }
                else
                {
                    // Any value that matches no branch resets the machine to its starting value.
                    // The next XOR then repeats the first dispatch.
                    state = NumberTable.Get(1);
                }
            }

            // The remainder is taken after the first loop, so any XOR applied there is already
            // included in it.
            if (!skipHash)
            {
                // - HashCode check
                ulong remainder = seed % (ulong)(long)NumberTable.Get(386);
                int step = IronXL.Drawing.Position.Get(112);
                // Uses the same XOR-then-dispatch scheme as the first loop, with
                // NumberTable.Get(1092) as the mask and Position.Get(112) as the starting state.
                while (true)
                {
                    step ^= NumberTable.Get(1092);
                    if (step == -125)
                    {
                        // hash starts at 0, so before the branch at -124 runs, the text tested
                        // here begins with "0". Concatenation never gives null, so Length is
                        // always safe to read.
                        if ((hash.ToString() + StringTable.Get(19525)).Length >= NumberTable.Get(6)) break;
                        step = StateTableA.Get(72);
                    }
                    else if (step == -124)
                    {
                        // The format string comes from StringTable. A malformed format makes
                        // ToString throw FormatException. The hash result is used only in the
                        // length test above.
                        hash = remainder.ToString(StringTable.Get(19532)).GetHashCode();
                        step = -2;
                    }
                    else if (step == -123)
                    {
                        step = -8;
                    }
                    else if (step == -122)
                    {
                        // Returning here ends the whole key-hash chain. KeyHashCheckSecond and
                        // KeyMatchCheck are not called on this path.
                        return;
                    }
                    else
                    {
                        step = IronXL.Drawing.Position.Get(112);
                    }
                }
            }

            // Reached after the hash loop breaks or when skipHash was set. Both paths pass on the
            // seed as reduced, and possibly XORed, above.
            KeyHashCheckSecond.Run(seed, licenseKey, product);
        }
    }

    /// <summary>
    /// Second stage of the key-hash chain. Its shape matches KeyHashCheckFirst, with different
    /// table indices and dispatch values, and it leads on to KeyMatchCheck.
    /// </summary>
    internal static class KeyHashCheckSecond
    {
        internal static void Run(ulong seed, string licenseKey, LicensedProduct product)
        {
            int hash = default;
            // This modulus is applied to the seed already reduced by KeyHashCheckFirst. When
            // NumberTable.Get(467) is larger than that seed, this step leaves it unchanged.
            seed %= (ulong)(long)NumberTable.Get(467);

            bool skipHash = false;
            int state = StateTableB.Get(89);
            while (true)
            {
                // NumberTable.Get(965) is the XOR mask for both loops in this method. The state
                // starts from StateTableB.Get(89), and any value that matches no branch resets to
                // that start.
                state ^= NumberTable.Get(965);
                if (state == -113)
                {
                    // As in the first stage, a seed at or above the threshold sets skipHash and
                    // skips straight to KeyMatchCheck.
                    if (seed >= (ulong)(long)NumberTable.Get(468))
                    {
                        skipHash = true;
                        break;
                    }
                    state = -21;
                }
                else if (state == -112)
                {
                    state = -22;
                }
                else if (state == -111)
                {
                    if (seed % (ulong)(long)NumberTable.Get(469) >= (ulong)(long)NumberTable.Get(36)) break;
                    state = IronXL.Drawing.Position.Get(111);
                }
                else if (state == -110)
                {
                    // Only this branch alters the seed. It uses a direct int-to-ulong cast, which
                    // also sign-extends negative entries.
                    seed ^= (ulong)NumberTable.Get(470);
                    break;
                }
                else
                {
                    state = StateTableB.Get(89);
                }
            }

            if (!skipHash)
            {
                // - HashCode check
                ulong remainder = seed % (ulong)(long)NumberTable.Get(471);
                int step = NumberTable.Get(45);
                while (true)
                {
                    step ^= NumberTable.Get(965);
                    if (step == 116)
                    {
                        // The formatted remainder's hash code matters only through the length of
                        // its decimal text in the branch at 117.
                        hash = remainder.ToString(StringTable.Get(19544)).GetHashCode();
                        step = 15;
                    }
                    else if (step == 117)
                    {
                        if ((hash.ToString() + StringTable.Get(19550)).Length >= NumberTable.Get(6)) break;
                        step = 13;
                    }
                    else if (step == 118)
                    {
                        step = 12;
                    }
                    else if (step == 119)
                    {
                        // An early return here means KeyMatchCheck, and so
                        // LicenseRejection.Handle, is never reached on this call.
                        return;
                    }
                    else
                    {
                        step = NumberTable.Get(45);
                    }
                }
            }

            // Hands on the seed after both modulus reductions and any XOR from the first loop.
            KeyMatchCheck.Run(seed, licenseKey, product);
        }
    }

    /// <summary>
    /// Final stage of the key-hash chain. It records a successful comparison in shared static state
    /// and otherwise passes the key to LicenseRejection.Handle.
    /// </summary>
    internal static class KeyMatchCheck
    {
        /// <summary>
        /// Static and never reset in this code. Once it is true, every later call returns at once
        /// without comparing, for all callers in the process, and there is no locking around it.
        /// </summary>
        internal static bool Matched;

        internal static void Run(ulong seed, string licenseKey, LicensedProduct product)
        {
            // Millisecond is in the range 0 to 999, so the seed changes from call to call. For
            // example, seed 1234 at millisecond 567 becomes 1801, and composed then begins with
            // "1801".
            seed += (ulong)DateTime.Now.Millisecond;
            // A null licenseKey concatenates as an empty string, so no exception is raised here.
            string composed = seed.ToString() + StringTable.Get(19497) + licenseKey + StringTable.Get(19503);

            if (!Matched)
            {
                // Both sides are built from the same adjusted seed. composed uses default decimal
                // formatting plus StringTable text and the key, and the other side uses a
                // StringTable format string.
                Matched = composed == seed.ToString(StringTable.Get(19508));
            }

            // This covers both a match on this call and a match recorded by an earlier call.
            if (Matched)
            {
                return;
            }

            // Reached only when no match was ever recorded. Whatever Handle does decides the
            // outcome for the caller.
            LicenseRejection.Handle(licenseKey, product);
        }
    }

    /// <summary>
    /// Public-facing entry to the numbered step chain. It turns any failure inside the chain into a
    /// LicensingException.
    /// </summary>
    internal static class LicenseGate
    {
        /// <summary>
        /// Returns the bool produced by whichever step first returns NumberTable.Get(0) != 0. Steps
        /// that do not return pass the decision to the next step.
        /// </summary>
        public static bool IsLicensed(string licenseKey, LicensedProduct product)
        {
            try
            {
                // The starting seed is a fixed table entry, so every call starts the chain from
                // the same value. A negative entry sign-extends here as well.
                ulong seed = (ulong)NumberTable.Get(472);

                return LicenseCheckStep1.Run(seed, licenseKey, product);
            }
            catch (Exception ex)
            {
                // Any exception from the chain is caught, including DivideByZeroException from a
                // zero modulus and FormatException from a bad format string. It is rethrown with
                // the caller's product and the trimmed message, and a null message becomes an
                // empty string.
                LicensedProduct failedProduct = product;
                string message = ex.Message;
                throw new LicensingException(failedProduct, message?.Trim() ?? "");
            }
        }
    }

    /// <summary>
    /// First numbered step. Every LicenseCheckStepN follows the same pattern: reduce the seed, and
    /// inside a threshold guard run a nested state machine that either returns a bool or breaks out
    /// to call the next step.
    /// </summary>
    internal static class LicenseCheckStep1
    {
        internal static bool Run(ulong seed, string licenseKey, LicensedProduct product)
        {
            string text = default;
            // A zero modulus throws here. LicenseGate turns that into a LicensingException.
            seed %= (ulong)(long)NumberTable.Get(473);

            // The comparison is done in decimal, so a negative threshold from NumberTable is never
            // exceeded by the unsigned seed. In that case the whole block is skipped and the seed
            // goes straight to Step2.
            if ((decimal)seed < new decimal(NumberTable.Get(474)))
            {
                // Any XOR applied here is carried into the seed passed to LicenseCheckStep2, even
                // when the state machine later breaks.
                if (seed % (ulong)(long)NumberTable.Get(475) < (ulong)(long)NumberTable.Get(17))
                {
                    seed ^= (ulong)NumberTable.Get(476);
                }

                // remainder exists only inside the guarded block. It feeds just the ToString call
                // at 238.
                ulong remainder = seed % (ulong)(long)NumberTable.Get(477);
                int inner = NumberTable.Get(36);
                int outer = 14;
                // Two-level state machine. outer is XORed with NumberTable.Get(1088) on each pass,
                // and only at 122 does it test inner. Reaching 122 from the starting 14 needs a
                // mask of 116 (14 XOR 122).
                while (true)
                {
                    outer ^= NumberTable.Get(1088);
                    if (outer == 122)
                    {
                        if (inner == 112)
                        {
                            inner = NumberTable.Get(37);
                        }
                        else if (inner == 113)
                        {
                            // text is null until the branch at 238 runs, and Concat treats null as
                            // empty. A break skips the return below and falls through to
                            // LicenseCheckStep2.
                            if (string.Concat(text, StringTable.Get(19456)).Length >= NumberTable.Get(6)) break;
                            inner = 10;
                        }
                        else if (inner == 114)
                        {
                            // The format comes from StringTable. An invalid format throws
                            // FormatException, and LicenseGate wraps it.
                            text = remainder.ToString(StringTable.Get(19479));
                            inner = 8;
                        }
                        else if (inner == 115)
                        {
                            // The only early exit from this step. Its result depends solely on
                            // whether that table entry is nonzero, and no later step runs.
                            return NumberTable.Get(0) != 0;
                        }
                        else
                        {
                            // continue skips the inner XOR at 251, so an unmatched inner keeps its
                            // value while outer moves to 15.
                            outer = 15;
                            continue;
                        }

                        // Each assigned inner value is XORed with NumberTable.Get(1091) before its
                        // next test. Assigning 8 therefore reaches the test as 8 XOR that mask.
                        inner ^= NumberTable.Get(1091);
                        outer = NumberTable.Get(37);
                    }
                    else if (outer == 123)
                    {
                        outer = 8;
                    }
                    else if (outer == 124)
                    {
                        // Restarts both states at their initial values, so the same path can
                        // repeat from the beginning.
                        inner = NumberTable.Get(36);
                        outer = 14;
                    }
                    else if (outer == 125)
                    {
                        inner ^= NumberTable.Get(1091);
                        outer = NumberTable.Get(37);
                    }
                    else
                    {
                        outer = NumberTable.Get(37);
                    }
                }
            }

            // Reached when the guard fails or the inner loop breaks. The seed passed on is the
            // reduced, possibly XORed value.
            return LicenseCheckStep2.Run(seed, licenseKey, product);
        }
    }

    /// <summary>
    /// Same pattern as Step1, with its own indices. The outer mask is NumberTable.Get(1091), the
    /// inner mask is NumberTable.Get(704), and inner is tested only when outer is 121.
    /// </summary>
    internal static class LicenseCheckStep2
    {
        internal static bool Run(ulong seed, string licenseKey, LicensedProduct product)
        {
            string text = default;
            seed %= (ulong)(long)NumberTable.Get(478);

            if ((decimal)seed < new decimal(NumberTable.Get(479)))
            {
                // The adjustment is applied only when the seed's remainder by NumberTable.Get(480)
                // is below NumberTable.Get(481). Both are sign-extended through long.
                if (seed % (ulong)(long)NumberTable.Get(480) < (ulong)(long)NumberTable.Get(481))
                {
                    seed ^= (ulong)NumberTable.Get(482);
                }

                ulong remainder = seed % (ulong)(long)NumberTable.Get(483);
                int inner = NumberTable.Get(44);
                int outer = 3;
                while (true)
                {
                    outer ^= NumberTable.Get(1091);
                    if (outer == 119)
                    {
                        inner = NumberTable.Get(44);
                        outer = 3;
                    }
                    else if (outer == 120)
                    {
                        outer = 1;
                    }
                    else if (outer == 121)
                    {
                        if (inner == 116)
                        {
                            text = remainder.ToString(StringTable.Get(19682));
                            inner = 13;
                        }
                        else if (inner == 117)
                        {
                            // Breaking here leaves the guarded block, and control continues at the
                            // call to LicenseCheckStep3.
                            if (string.Concat(text, StringTable.Get(19680)).Length >= NumberTable.Get(6)) break;
                            inner = 15;
                        }
                        else if (inner == 118)
                        {
                            inner = NumberTable.Get(45);
                        }
                        else if (inner == 119)
                        {
                            // Returns the same table-derived bool as Step1. Reaching it depends on
                            // the XOR chain of inner values through the masks above.
                            return NumberTable.Get(0) != 0;
                        }
                        else
                        {
                            // Unmatched inner values send outer to 14 without changing inner. The
                            // next pass XORs outer again.
                            outer = 14;
                            continue;
                        }

                        inner ^= NumberTable.Get(704);
                        outer = NumberTable.Get(0);
                    }
                    else if (outer == 122)
                    {
                        inner ^= NumberTable.Get(704);
                        outer = NumberTable.Get(0);
                    }
                    else
                    {
                        outer = NumberTable.Get(0);
                    }
                }
            }

            // Passes this step's reduced seed on. A larger modulus in Step3 leaves it unchanged.
            return LicenseCheckStep3.Run(seed, licenseKey, product);
        }
    }

    /// <summary>
    /// Same pattern, but the dispatch values are negative, so the mask NumberTable.Get(837) must
    /// flip the sign bit for the branches to match.
    /// </summary>
    internal static class LicenseCheckStep3
    {
        internal static bool Run(ulong seed, string licenseKey, LicensedProduct product)
        {
            string text = default;
            seed %= (ulong)(long)NumberTable.Get(484);

            if ((decimal)seed < new decimal(NumberTable.Get(485)))
            {
                // The modulus index 11 is shared with no other step here. A zero entry throws
                // before the XOR test.
                if (seed % (ulong)(long)NumberTable.Get(11) < (ulong)(long)NumberTable.Get(486))
                {
                    seed ^= (ulong)NumberTable.Get(487);
                }

                ulong remainder = seed % (ulong)(long)NumberTable.Get(488);
                int inner = StateTableB.Get(95);
                int outer = -1;
                while (true)
                {
                    outer ^= NumberTable.Get(837);
                    if (outer == -122)
                    {
                        inner = StateTableB.Get(95);
                        outer = -1;
                    }
                    else if (outer == -121)
                    {
                        outer = StateTableB.Get(95);
                    }
                    else if (outer == -120)
                    {
                        if (inner == -119)
                        {
                            inner = -13;
                        }
                        else if (inner == -118)
                        {
                            // Break falls through to Step4 with the seed as it stood after the
                            // optional XOR above.
                            if (string.Concat(text, StringTable.Get(19708)).Length >= NumberTable.Get(6)) break;
                            inner = StateTableB.Get(90);
                        }
                        else if (inner == -117)
                        {
                            text = remainder.ToString(StringTable.Get(19667));
                            inner = -16;
                        }
                        else if (inner == -116)
                        {
                            // Early return that ends the numbered chain with this table-derived
                            // result.
                            return NumberTable.Get(0) != 0;
                        }
                        else
                        {
                            // outer becomes -16 while inner is kept, so the next XOR with the mask
                            // decides the branch.
                            outer = -16;
                            continue;
                        }

                        inner ^= NumberTable.Get(965);
                        outer = StateTableA.Get(75);
                    }
                    else if (outer == -119)
                    {
                        inner ^= NumberTable.Get(965);
                        outer = StateTableA.Get(75);
                    }
                    else
                    {
                        outer = StateTableA.Get(75);
                    }
                }
            }

            // Reached on a failed guard or a break. In both cases the seed is handed on.
            return LicenseCheckStep4.Run(seed, licenseKey, product);
        }
    }

    /// <summary>
    /// Same pattern. Here outer also starts from a table value, NumberTable.Get(32), and the
    /// restart branch at 117 reloads that same value.
    /// </summary>
    internal static class LicenseCheckStep4
    {
        internal static bool Run(ulong seed, string licenseKey, LicensedProduct product)
        {
            string text = default;
            seed %= (ulong)(long)NumberTable.Get(489);

            if ((decimal)seed < new decimal(NumberTable.Get(490)))
            {
                // The modulus index 338 and threshold 491 gate the XOR with NumberTable.Get(492).
                if (seed % (ulong)(long)NumberTable.Get(338) < (ulong)(long)NumberTable.Get(491))
                {
                    seed ^= (ulong)NumberTable.Get(492);
                }

                ulong remainder = seed % (ulong)(long)NumberTable.Get(493);
                int inner = NumberTable.Get(18);
                int outer = NumberTable.Get(32);
                while (true)
                {
                    outer ^= NumberTable.Get(1023);
                    if (outer == 117)
                    {
                        inner = NumberTable.Get(18);
                        outer = NumberTable.Get(32);
                    }
                    else if (outer == 118)
                    {
                        outer = 3;
                    }
                    else if (outer == 119)
                    {
                        if (inner == 123)
                        {
                            // Appends StringTable text to the formatted remainder and compares its
                            // length with NumberTable.Get(6), the same bound every stage uses.
                            if (string.Concat(text, StringTable.Get(19678)).Length >= NumberTable.Get(6)) break;
                            inner = 10;
                        }
                        else if (inner == 124)
                        {
                            text = remainder.ToString(StringTable.Get(19629));
                            inner = 15;
                        }
                        else if (inner == 125)
                        {
                            inner = NumberTable.Get(37);
                        }
                        else if (inner == 126)
                        {
                            // Returns the shared table bool and stops the chain.
                            return NumberTable.Get(0) != 0;
                        }
                        else
                        {
                            outer = 0;
                            continue;
                        }

                        // The inner mask NumberTable.Get(34) is applied after every matched inner
                        // branch. outer is then reset from NumberTable.Get(5).
                        inner ^= NumberTable.Get(34);
                        outer = NumberTable.Get(5);
                    }
                    else if (outer == 120)
                    {
                        inner ^= NumberTable.Get(34);
                        outer = NumberTable.Get(5);
                    }
                    else
                    {
                        outer = NumberTable.Get(5);
                    }
                }
            }

            // Passes the seed on to Step5.
            return LicenseCheckStep5.Run(seed, licenseKey, product);
        }
    }

    /// <summary>
    /// Same pattern. The starting inner comes from RangeAddress.Get(122) and is reloaded from it on
    /// restart at -123.
    /// </summary>
    internal static class LicenseCheckStep5
    {
        internal static bool Run(ulong seed, string licenseKey, LicensedProduct product)
        {
            string text = default;
            seed %= (ulong)(long)NumberTable.Get(494);

            // The threshold comes from NumberTable.Get(50). If it is zero or negative, no seed
            // passes and the step only reduces the seed.
            if ((decimal)seed < new decimal(NumberTable.Get(50)))
            {
                if (seed % (ulong)(long)NumberTable.Get(495) < (ulong)(long)NumberTable.Get(405))
                {
                    seed ^= (ulong)NumberTable.Get(496);
                }

                ulong remainder = seed % (ulong)(long)NumberTable.Get(497);
                int inner = IronXL.RangeAddress.Get(122);
                int outer = -6;
                while (true)
                {
                    outer ^= NumberTable.Get(1090);
                    if (outer == -125)
                    {
                        outer = -1;
                    }
                    else if (outer == -124)
                    {
                        if (inner == -114)
                        {
                            inner = StateTableC.Get(88);
                        }
                        else if (inner == -113)
                        {
                            if (string.Concat(text, StringTable.Get(19641)).Length >= NumberTable.Get(6)) break;
                            inner = -17;
                        }
                        else if (inner == -112)
                        {
                            // Sets text for the length test at 533. Until this runs, that test
                            // sees only the StringTable suffix.
                            text = remainder.ToString(StringTable.Get(19606));
                            inner = -15;
                        }
                        else if (inner == -111)
                        {
                            // Early return with the table-derived bool. Step6 and later are
                            // skipped.
                            return NumberTable.Get(0) != 0;
                        }
                        else
                        {
                            // Position.Get(112) is also the starting state for the first hash loop
                            // in KeyHashCheckFirst. Here it becomes outer without changing inner.
                            outer = IronXL.Drawing.Position.Get(112);
                            continue;
                        }

                        inner ^= NumberTable.Get(517);
                        outer = StateTableC.Get(91);
                    }
                    else if (outer == -123)
                    {
                        inner = IronXL.RangeAddress.Get(122);
                        outer = -6;
                    }
                    else if (outer == -122)
                    {
                        inner ^= NumberTable.Get(517);
                        outer = StateTableC.Get(91);
                    }
                    else
                    {
                        outer = StateTableC.Get(91);
                    }
                }
            }

            // Passes the seed on to Step6.
            return LicenseCheckStep6.Run(seed, licenseKey, product);
        }
    }

    /// <summary>
    /// Same pattern, with NumberTable.Get(992) as the outer mask and NumberTable.Get(517) as the
    /// inner mask. Inner starts from StateTableC.Get(92).
    /// </summary>
    internal static class LicenseCheckStep6
    {
        internal static bool Run(ulong seed, string licenseKey, LicensedProduct product)
        {
            string text = default;
            seed %= (ulong)(long)NumberTable.Get(498);

            // The guard threshold NumberTable.Get(499) is shared with Step10.
            if ((decimal)seed < new decimal(NumberTable.Get(499)))
            {
                if (seed % (ulong)(long)NumberTable.Get(500) < (ulong)(long)NumberTable.Get(501))
                {
                    seed ^= (ulong)NumberTable.Get(502);
                }

                ulong remainder = seed % (ulong)(long)NumberTable.Get(503);
                int inner = StateTableC.Get(92);
                int outer = -6;
                while (true)
                {
                    outer ^= NumberTable.Get(992);
                    if (outer == -121)
                    {
                        inner = StateTableC.Get(92);
                        outer = -6;
                    }
                    else if (outer == -120)
                    {
                        if (inner == -115)
                        {
                            text = remainder.ToString(StringTable.Get(19610));
                            inner = -16;
                        }
                        else if (inner == -114)
                        {
                            // On a break, control continues to Step7 with the current seed.
                            if (string.Concat(text, StringTable.Get(19614)).Length >= NumberTable.Get(6)) break;
                            inner = IronXL.RangeAddress.Get(122);
                        }
                        else if (inner == -113)
                        {
                            inner = -15;
                        }
                        else if (inner == -112)
                        {
                            // Early return that ends the chain with the table bool.
                            return NumberTable.Get(0) != 0;
                        }
                        else
                        {
                            outer = StateTableA.Get(80);
                            continue;
                        }

                        inner ^= NumberTable.Get(517);
                        outer = StateTableC.Get(91);
                    }
                    else if (outer == -119)
                    {
                        outer = -7;
                    }
                    else if (outer == -118)
                    {
                        inner ^= NumberTable.Get(517);
                        outer = StateTableC.Get(91);
                    }
                    else
                    {
                        outer = StateTableC.Get(91);
                    }
                }
            }

            // Passes the seed on to Step7.
            return LicenseCheckStep7.Run(seed, licenseKey, product);
        }
    }

    /// <summary>
    /// Same pattern. The outer mask NumberTable.Get(992) matches Step6, but the inner mask is
    /// NumberTable.Get(704).
    /// </summary>
    internal static class LicenseCheckStep7
    {
        internal static bool Run(ulong seed, string licenseKey, LicensedProduct product)
        {
            string text = default;
            seed %= (ulong)(long)NumberTable.Get(504);

            // This step reuses Step3's threshold index 485, but applies it to a seed reduced by a
            // different modulus.
            if ((decimal)seed < new decimal(NumberTable.Get(485)))
            {
                if (seed % (ulong)(long)NumberTable.Get(505) < (ulong)(long)NumberTable.Get(506))
                {
                    seed ^= (ulong)NumberTable.Get(507);
                }

                ulong remainder = seed % (ulong)(long)NumberTable.Get(508);
                int inner = StateTableA.Get(75);
                int outer = -7;
                while (true)
                {
                    outer ^= NumberTable.Get(992);
                    if (outer == -122)
                    {
                        if (inner == -124)
                        {
                            // text is null when this branch runs before the one at 682. Concat
                            // then measures only the suffix.
                            if (string.Concat(text, StringTable.Get(19325)).Length >= NumberTable.Get(6)) break;
                            inner = -1;
                        }
                        else if (inner == -123)
                        {
                            inner = -3;
                        }
                        else if (inner == -122)
                        {
                            text = remainder.ToString(StringTable.Get(19280));
                            inner = StateTableA.Get(85);
                        }
                        else if (inner == -121)
                        {
                            // Early return with the shared table bool.
                            return NumberTable.Get(0) != 0;
                        }
                        else
                        {
                            outer = -8;
                            continue;
                        }

                        inner ^= NumberTable.Get(704);
                        outer = StateTableB.Get(90);
                    }
                    else if (outer == -121)
                    {
                        outer = StateTableA.Get(80);
                    }
                    else if (outer == -120)
                    {
                        inner = StateTableA.Get(75);
                        outer = -7;
                    }
                    else if (outer == -119)
                    {
                        inner ^= NumberTable.Get(704);
                        outer = StateTableB.Get(90);
                    }
                    else
                    {
                        outer = StateTableB.Get(90);
                    }
                }
            }

            // Passes the seed on to Step8.
            return LicenseCheckStep8.Run(seed, licenseKey, product);
        }
    }

    /// <summary>
    /// Same pattern. The outer mask NumberTable.Get(1088) is also used as the inner mask, and outer
    /// starts from NumberTable.Get(18).
    /// </summary>
    internal static class LicenseCheckStep8
    {
        internal static bool Run(ulong seed, string licenseKey, LicensedProduct product)
        {
            string text = default;
            seed %= (ulong)(long)NumberTable.Get(509);

            if ((decimal)seed < new decimal(NumberTable.Get(510)))
            {
                if (seed % (ulong)(long)NumberTable.Get(511) < (ulong)(long)NumberTable.Get(512))
                {
                    seed ^= (ulong)NumberTable.Get(513);
                }

                ulong remainder = seed % (ulong)(long)NumberTable.Get(514);
                int inner = StateTableC.Get(91);
                int outer = NumberTable.Get(18);
                while (true)
                {
                    outer ^= NumberTable.Get(1088);
                    if (outer == 120)
                    {
                        inner = StateTableC.Get(91);
                        outer = NumberTable.Get(18);
                    }
                    else if (outer == 121)
                    {
                        outer = 10;
                    }
                    else if (outer == 122)
                    {
                        if (inner == -119)
                        {
                            inner = -6;
                        }
                        else if (inner == -118)
                        {
                            // Break leads to the call to Step9 with the current seed.
                            if (string.Concat(text, StringTable.Get(19295)).Length >= NumberTable.Get(6)) break;
                            inner = -1;
                        }
                        else if (inner == -117)
                        {
                            text = remainder.ToString(StringTable.Get(19250));
                            inner = -7;
                        }
                        else if (inner == -116)
                        {
                            // Early return ending the chain.
                            return NumberTable.Get(0) != 0;
                        }
                        else
                        {
                            // With no inner match, outer becomes 11 and inner is left as it is.
                            outer = 11;
                            continue;
                        }

                        inner ^= NumberTable.Get(1088);
                        outer = NumberTable.Get(37);
                    }
                    else if (outer == 123)
                    {
                        inner ^= NumberTable.Get(1088);
                        outer = NumberTable.Get(37);
                    }
                    else
                    {
                        outer = NumberTable.Get(37);
                    }
                }
            }

            // Passes the seed on to Step9.
            return LicenseCheckStep9.Run(seed, licenseKey, product);
        }
    }

    /// <summary>
    /// Same pattern, with NumberTable.Get(1093) as the outer mask and NumberTable.Get(1014) as the
    /// inner mask.
    /// </summary>
    internal static class LicenseCheckStep9
    {
        internal static bool Run(ulong seed, string licenseKey, LicensedProduct product)
        {
            string text = default;
            seed %= (ulong)(long)NumberTable.Get(515);

            if ((decimal)seed < new decimal(NumberTable.Get(516)))
            {
                // NumberTable.Get(517) serves here as a modulus, although other steps use it as an
                // XOR mask. A zero value would throw.
                if (seed % (ulong)(long)NumberTable.Get(517) < (ulong)(long)NumberTable.Get(518))
                {
                    seed ^= (ulong)NumberTable.Get(519);
                }

                ulong remainder = seed % (ulong)(long)NumberTable.Get(520);
                int inner = NumberTable.Get(18);
                int outer = NumberTable.Get(0);
                while (true)
                {
                    outer ^= NumberTable.Get(1093);
                    if (outer == 116)
                    {
                        inner = NumberTable.Get(18);
                        outer = NumberTable.Get(0);
                    }
                    else if (outer == 117)
                    {
                        outer = 2;
                    }
                    else if (outer == 118)
                    {
                        if (inner == 114)
                        {
                            inner = 9;
                        }
                        else if (inner == 115)
                        {
                            text = remainder.ToString(StringTable.Get(19205));
                            inner = 15;
                        }
                        else if (inner == 116)
                        {
                            // After this branch, inner is set from NumberTable.Get(45) and then
                            // XORed before its next test.
                            if (string.Concat(text, StringTable.Get(19211)).Length >= NumberTable.Get(6)) break;
                            inner = NumberTable.Get(45);
                        }
                        else if (inner == 117)
                        {
                            // Early return ending the chain.
                            return NumberTable.Get(0) != 0;
                        }
                        else
                        {
                            outer = 3;
                            continue;
                        }

                        inner ^= NumberTable.Get(1014);
                        outer = NumberTable.Get(1);
                    }
                    else if (outer == 119)
                    {
                        inner ^= NumberTable.Get(1014);
                        outer = NumberTable.Get(1);
                    }
                    else
                    {
                        outer = NumberTable.Get(1);
                    }
                }
            }

            // Passes the seed on to Step10.
            return LicenseCheckStep10.Run(seed, licenseKey, product);
        }
    }

    /// <summary>
    /// Same pattern. Outer starts at 0, so its first tested value equals the mask
    /// NumberTable.Get(1091).
    /// </summary>
    internal static class LicenseCheckStep10
    {
        internal static bool Run(ulong seed, string licenseKey, LicensedProduct product)
        {
            string text = default;
            seed %= (ulong)(long)NumberTable.Get(521);

            if ((decimal)seed < new decimal(NumberTable.Get(499)))
            {
                if (seed % (ulong)(long)NumberTable.Get(522) < (ulong)(long)NumberTable.Get(43))
                {
                    seed ^= (ulong)NumberTable.Get(523);
                }

                ulong remainder = seed % (ulong)(long)NumberTable.Get(524);
                int inner = StateTableC.Get(91);
                int outer = 0;
                while (true)
                {
                    outer ^= NumberTable.Get(1091);
                    if (outer == 118)
                    {
                        outer = NumberTable.Get(42);
                    }
                    else if (outer == 119)
                    {
                        if (inner == -113)
                        {
                            text = remainder.ToString(StringTable.Get(19442));
                            // The next inner value comes from Position.Get(109) and is XORed with
                            // NumberTable.Get(1093) before it is tested again.
                            inner = IronXL.Drawing.Position.Get(109);
                        }
                        else if (inner == -112)
                        {
                            inner = -25;
                        }
                        else if (inner == -111)
                        {
                            // Break continues to Step11.
                            if (string.Concat(text, StringTable.Get(19440)).Length >= NumberTable.Get(6)) break;
                            inner = -27;
                        }
                        else if (inner == -110)
                        {
                            // Early return ending the chain.
                            return NumberTable.Get(0) != 0;
                        }
                        else
                        {
                            outer = 1;
                            continue;
                        }

                        inner ^= NumberTable.Get(1093);
                        outer = NumberTable.Get(45);
                    }
                    else if (outer == 120)
                    {
                        inner = StateTableC.Get(91);
                        outer = 0;
                    }
                    else if (outer == 121)
                    {
                        inner ^= NumberTable.Get(1093);
                        outer = NumberTable.Get(45);
                    }
                    else
                    {
                        outer = NumberTable.Get(45);
                    }
                }
            }

            // Passes the seed on to Step11.
            return LicenseCheckStep11.Run(seed, licenseKey, product);
        }
    }

    /// <summary>
    /// Same pattern. Outer starts from StateTableA.Get(80), and inner starts from
    /// NumberTable.Get(0), the same entry every step's return value depends on.
    /// </summary>
    internal static class LicenseCheckStep11
    {
        internal static bool Run(ulong seed, string licenseKey, LicensedProduct product)
        {
            string text = default;
            seed %= (ulong)(long)NumberTable.Get(525);

            // The threshold NumberTable.Get(32) is also Step4's starting outer value.
            if ((decimal)seed < new decimal(NumberTable.Get(32)))
            {
                if (seed % (ulong)(long)NumberTable.Get(526) < (ulong)(long)NumberTable.Get(527))
                {
                    seed ^= (ulong)NumberTable.Get(528);
                }

                ulong remainder = seed % (ulong)(long)NumberTable.Get(529);
                int inner = NumberTable.Get(0);
                int outer = StateTableA.Get(80);
                while (true)
                {
                    outer ^= NumberTable.Get(992);
                    if (outer == -124)
                    {
                        inner = NumberTable.Get(0);
                        outer = StateTableA.Get(80);
                    }
                    else if (outer == -123)
                    {
                        outer = -11;
                    }
                    else if (outer == -122)
                    {
                        if (inner == 124)
                        {
                            inner = 2;
                        }
                        else if (inner == 125)
                        {
                            // Break continues to Step12 with the current seed.
                            if (string.Concat(text, StringTable.Get(19416)).Length >= NumberTable.Get(6)) break;
                            inner = 1;
                        }
                        else if (inner == 126)
                        {
                            text = remainder.ToString(StringTable.Get(19375));
                            inner = 3;
                        }
                        else if (inner == 127)
                        {
                            // Early return ending the chain.
                            return NumberTable.Get(0) != 0;
                        }
                        else
                        {
                            outer = -12;
                            continue;
                        }

                        inner ^= NumberTable.Get(517);
                        outer = StateTableB.Get(90);
                    }
                    else if (outer == -121)
                    {
                        inner ^= NumberTable.Get(517);
                        outer = StateTableB.Get(90);
                    }
                    else
                    {
                        outer = StateTableB.Get(90);
                    }
                }
            }

            // Passes the seed on to Step12.
            return LicenseCheckStep12.Run(seed, licenseKey, product);
        }
    }

    /// <summary>
    /// Same pattern, with NumberTable.Get(837) as the outer mask and NumberTable.Get(558) as the
    /// inner mask. Inner starts from Position.Get(112).
    /// </summary>
    internal static class LicenseCheckStep12
    {
        internal static bool Run(ulong seed, string licenseKey, LicensedProduct product)
        {
            string text = default;
            seed %= (ulong)(long)NumberTable.Get(530);

            if ((decimal)seed < new decimal(NumberTable.Get(34)))
            {
                if (seed % (ulong)(long)NumberTable.Get(531) < (ulong)(long)NumberTable.Get(50))
                {
                    seed ^= (ulong)NumberTable.Get(532);
                }

                ulong remainder = seed % (ulong)(long)NumberTable.Get(533);
                int inner = IronXL.Drawing.Position.Get(112);
                // The starting value 246 is outside the range of the other dispatch values. Only
                // its XOR with NumberTable.Get(837) is ever compared, against 125 to 128.
                int outer = 246;
                while (true)
                {
                    outer ^= NumberTable.Get(837);
                    if (outer == 125)
                    {
                        if (inner == -122)
                        {
                            // Break leads to the final call below with the current seed.
                            if (string.Concat(text, StringTable.Get(19334)).Length >= NumberTable.Get(6)) break;
                            inner = -8;
                        }
                        else if (inner == -121)
                        {
                            inner = -10;
                        }
                        else if (inner == -120)
                        {
                            text = remainder.ToString(StringTable.Get(19348));
                            inner = StateTableA.Get(80);
                        }
                        else if (inner == -119)
                        {
                            // Early return ending the chain with the table bool.
                            return NumberTable.Get(0) != 0;
                        }
                        else
                        {
                            outer = 8;
                            continue;
                        }

                        inner ^= NumberTable.Get(558);
                        outer = NumberTable.Get(36);
                    }
                    else if (outer == 126)
                    {
                        inner = IronXL.Drawing.Position.Get(112);
                        outer = 246;
                    }
                    else if (outer == 127)
                    {
                        outer = 9;
                    }
                    else if (outer == 128)
                    {
                        inner ^= NumberTable.Get(558);
                        outer = NumberTable.Get(36);
                    }
                    else
                    {
                        outer = NumberTable.Get(36);
                    }
                }
            }

            // Hands the seed on to LicenseCheckStep13, whose result becomes the result of this
            // step and of every earlier one.
            return LicenseCheckStep13.Run(seed, licenseKey, product);
        }
    }
}
