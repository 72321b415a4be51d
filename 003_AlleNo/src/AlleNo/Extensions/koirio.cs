/*
 * Runs two chains of static step classes that pass a ulong seed from one to the next. The message
 * chain, entered at LicenseMessageStep1.Evaluate, carries a license key, a koirkf value and an out
 * message through twelve steps to LicenseMessageFinalStep, which either builds its own message or
 * hands off to koirka.mwwlow. The expiry chain is entered through LicenseExpiryGate.tyxuio, which
 * seeds it, passes the txeksx DateTime of the koirkf, and turns any exception from the twelve
 * expiry steps or from the closing call to koirjo.jqkbhr into a LicensingException. In every step
 * the seed is reduced by a modulus, may be XORed, and then either ends the chain early or flows
 * on, so each step sees the value the step before left. The only shared state is the static
 * isMatched flag in the final message step.
 */
using System;
using System.Linq;
using IronSoftware.Exceptions;

namespace AlleNo.Extensions
{
    /// <summary>
    /// First link of the message chain; it keeps no state and forwards to LicenseMessageStep2
    /// whenever its early-exit test does not succeed.
    /// </summary>
    internal static class LicenseMessageStep1
    {
        /// <summary>
        /// The seed is a value parameter, so the reductions below change only this call's copy, and
        /// the copy reaching the next step is the one reduced here. licenseKey and license are not
        /// read in this step, only forwarded, and every path assigns message either here or further
        /// down the chain.
        /// </summary>
        internal static bool Evaluate(ulong seed, string licenseKey, koirkf license, out string message)
        {
            // Reduces the seed first so every later comparison in this step works on a value below
            // this modulus; for a modulus of 1000, a seed of 123456 becomes 456. A modulus of zero
            // would throw DivideByZeroException.
            seed %= (ulong)koirma.kqgmhv(526);
            // Only a reduced seed under this threshold can end the chain in this step; any larger
            // one goes straight to step 2.
            if (seed < (ulong)koirma.kqgmhv(527))
            {
                // The same bound index 10 is used by steps 1, 4 and 9, so changing what kqgmhv(10)
                // returns alters all three.
                if (seed % (ulong)koirma.kqgmhv(528) < (ulong)koirma.kqgmhv(10))
                {
                    // The XOR applies before hashing and also before forwarding, so taking this
                    // branch changes the seed every later step receives.
                    seed ^= (ulong)koirma.kqgmhv(529);
                }
                // The remainder is formatted and hashed as a string; string.GetHashCode can give a
                // different int in each process on runtimes that randomize string hashing, so the
                // test below need not repeat between runs.
                var num = (seed % (ulong)koirma.kqgmhv(530)).ToString(koirlz.kqgmhs(16862)).GetHashCode();
                // Counts characters of the hash's decimal text plus a suffix; a negative hash adds
                // a minus sign, so -123 gives four characters before the suffix. The length bound
                // kqgmhv(6) is shared by every step in both chains.
                if ((num.ToString() + koirlz.kqgmhs(16860)).ToArray().Count() < koirma.kqgmhv(6))
                {
                    // The message embeds the seed as it stands after the optional XOR.
                    message = string.Format(koirlz.kqgmhs(16854), seed);
                    message.Substring(koirma.kqgmhv(1), message.Length - koirma.kqgmhv(0));
                    // Returns early without calling later steps; the result depends on what
                    // kqgmhv(1) returns, as in every early exit of both chains.
                    return koirma.kqgmhv(1) != 0;
                }
            }
            // Step order matters because each modulus acts on the previous step's output;
            // reordering steps changes every later reduction.
            return LicenseMessageStep2.Evaluate(seed, licenseKey, license, out message);
        }
    }

    /// <summary>
    /// Second link; same shape as step 1 with its own moduli, bounds, format strings and XOR value,
    /// forwarding to step 3.
    /// </summary>
    internal static class LicenseMessageStep2
    {
        internal static bool Evaluate(ulong seed, string licenseKey, koirkf license, out string message)
        {
            seed %= (ulong)koirma.kqgmhv(531);
            if (seed < (ulong)koirma.kqgmhv(532))
            {
                // Bound index 19 is shared by steps 2, 3, 6 and 8.
                if (seed % (ulong)koirma.kqgmhv(533) < (ulong)koirma.kqgmhv(19))
                {
                    seed ^= (ulong)koirma.kqgmhv(534);
                }
                var num = (seed % (ulong)koirma.kqgmhv(535)).ToString(koirlz.kqgmhs(16870)).GetHashCode();
                if ((num.ToString() + koirlz.kqgmhs(16868)).ToArray().Count() < koirma.kqgmhv(6))
                {
                    message = string.Format(koirlz.kqgmhs(16893), seed);
                    message.Substring(koirma.kqgmhv(1), message.Length - koirma.kqgmhv(0));
                    return koirma.kqgmhv(1) != 0;
                }
            }
            return LicenseMessageStep3.Evaluate(seed, licenseKey, license, out message);
        }
    }

    /// <summary>
    /// Third link; its hash modulus comes from kqgmhv(229), an index apart from its other
    /// constants, and it forwards to step 4.
    /// </summary>
    internal static class LicenseMessageStep3
    {
        internal static bool Evaluate(ulong seed, string licenseKey, koirkf license, out string message)
        {
            seed %= (ulong)koirma.kqgmhv(536);
            if (seed < (ulong)koirma.kqgmhv(537))
            {
                if (seed % (ulong)koirma.kqgmhv(538) < (ulong)koirma.kqgmhv(19))
                {
                    seed ^= (ulong)koirma.kqgmhv(539);
                }
                var num = (seed % (ulong)koirma.kqgmhv(229)).ToString(koirlz.kqgmhs(16538)).GetHashCode();
                if ((num.ToString() + koirlz.kqgmhs(16534)).ToArray().Count() < koirma.kqgmhv(6))
                {
                    message = string.Format(koirlz.kqgmhs(16567), seed);
                    message.Substring(koirma.kqgmhv(1), message.Length - koirma.kqgmhv(0));
                    return koirma.kqgmhv(1) != 0;
                }
            }
            return LicenseMessageStep4.Evaluate(seed, licenseKey, license, out message);
        }
    }

    /// <summary>
    /// Fourth link; uses bound index 10 like steps 1 and 9 and forwards to step 5.
    /// </summary>
    internal static class LicenseMessageStep4
    {
        internal static bool Evaluate(ulong seed, string licenseKey, koirkf license, out string message)
        {
            seed %= (ulong)koirma.kqgmhv(540);
            if (seed < (ulong)koirma.kqgmhv(541))
            {
                if (seed % (ulong)koirma.kqgmhv(513) < (ulong)koirma.kqgmhv(10))
                {
                    seed ^= (ulong)koirma.kqgmhv(542);
                }
                var num = (seed % (ulong)koirma.kqgmhv(144)).ToString(koirlz.kqgmhs(16582)).GetHashCode();
                if ((num.ToString() + koirlz.kqgmhs(16605)).ToArray().Count() < koirma.kqgmhv(6))
                {
                    message = string.Format(koirlz.kqgmhs(16597), seed);
                    message.Substring(koirma.kqgmhv(1), message.Length - koirma.kqgmhv(0));
                    return koirma.kqgmhv(1) != 0;
                }
            }
            return LicenseMessageStep5.Evaluate(seed, licenseKey, license, out message);
        }
    }

    /// <summary>
    /// Fifth link; its XOR test compares against kqgmhv(9), used by no other step, and it forwards
    /// to step 6.
    /// </summary>
    internal static class LicenseMessageStep5
    {
        internal static bool Evaluate(ulong seed, string licenseKey, koirkf license, out string message)
        {
            seed %= (ulong)koirma.kqgmhv(543);
            if (seed < (ulong)koirma.kqgmhv(544))
            {
                if (seed % (ulong)koirma.kqgmhv(545) < (ulong)koirma.kqgmhv(9))
                {
                    seed ^= (ulong)koirma.kqgmhv(546);
                }
                var num = (seed % (ulong)koirma.kqgmhv(37)).ToString(koirlz.kqgmhs(16612)).GetHashCode();
                if ((num.ToString() + koirlz.kqgmhs(16626)).ToArray().Count() < koirma.kqgmhv(6))
                {
                    message = string.Format(koirlz.kqgmhs(16396), seed);
                    message.Substring(koirma.kqgmhv(1), message.Length - koirma.kqgmhv(0));
                    return koirma.kqgmhv(1) != 0;
                }
            }
            return LicenseMessageStep6.Evaluate(seed, licenseKey, license, out message);
        }
    }

    /// <summary>
    /// Sixth link; shares bound index 19 with steps 2, 3 and 8 and forwards to step 7.
    /// </summary>
    internal static class LicenseMessageStep6
    {
        internal static bool Evaluate(ulong seed, string licenseKey, koirkf license, out string message)
        {
            seed %= (ulong)koirma.kqgmhv(547);
            if (seed < (ulong)koirma.kqgmhv(548))
            {
                if (seed % (ulong)koirma.kqgmhv(549) < (ulong)koirma.kqgmhv(19))
                {
                    seed ^= (ulong)koirma.kqgmhv(550);
                }
                var num = (seed % (ulong)koirma.kqgmhv(551)).ToString(koirlz.kqgmhs(16411)).GetHashCode();
                if ((num.ToString() + koirlz.kqgmhs(16407)).ToArray().Count() < koirma.kqgmhv(6))
                {
                    message = string.Format(koirlz.kqgmhs(24104), seed);
                    message.Substring(koirma.kqgmhv(1), message.Length - koirma.kqgmhv(0));
                    return koirma.kqgmhv(1) != 0;
                }
            }
            return LicenseMessageStep7.Evaluate(seed, licenseKey, license, out message);
        }
    }

    /// <summary>
    /// Seventh link; its XOR test uses kqgmhv(29), also used by step 10, and it forwards to step 8.
    /// </summary>
    internal static class LicenseMessageStep7
    {
        internal static bool Evaluate(ulong seed, string licenseKey, koirkf license, out string message)
        {
            seed %= (ulong)koirma.kqgmhv(552);
            if (seed < (ulong)koirma.kqgmhv(553))
            {
                if (seed % (ulong)koirma.kqgmhv(219) < (ulong)koirma.kqgmhv(29))
                {
                    seed ^= (ulong)koirma.kqgmhv(554);
                }
                var num = (seed % (ulong)koirma.kqgmhv(555)).ToString(koirlz.kqgmhs(24131)).GetHashCode();
                if ((num.ToString() + koirlz.kqgmhs(24174)).ToArray().Count() < koirma.kqgmhv(6))
                {
                    message = string.Format(koirlz.kqgmhs(24167), seed);
                    message.Substring(koirma.kqgmhv(1), message.Length - koirma.kqgmhv(0));
                    return koirma.kqgmhv(1) != 0;
                }
            }
            return LicenseMessageStep8.Evaluate(seed, licenseKey, license, out message);
        }
    }

    /// <summary>
    /// Eighth link; same test as step 6 with its own constants, forwarding to step 9.
    /// </summary>
    internal static class LicenseMessageStep8
    {
        internal static bool Evaluate(ulong seed, string licenseKey, koirkf license, out string message)
        {
            seed %= (ulong)koirma.kqgmhv(556);
            if (seed < (ulong)koirma.kqgmhv(557))
            {
                if (seed % (ulong)koirma.kqgmhv(558) < (ulong)koirma.kqgmhv(19))
                {
                    seed ^= (ulong)koirma.kqgmhv(559);
                }
                var num = (seed % (ulong)koirma.kqgmhv(560)).ToString(koirlz.kqgmhs(24449)).GetHashCode();
                if ((num.ToString() + koirlz.kqgmhs(24477)).ToArray().Count() < koirma.kqgmhv(6))
                {
                    message = string.Format(koirlz.kqgmhs(24483), seed);
                    message.Substring(koirma.kqgmhv(1), message.Length - koirma.kqgmhv(0));
                    return koirma.kqgmhv(1) != 0;
                }
            }
            return LicenseMessageStep9.Evaluate(seed, licenseKey, license, out message);
        }
    }

    /// <summary>
    /// Ninth link; hash modulus from kqgmhv(400), XOR bound index 10, forwarding to step 10.
    /// </summary>
    internal static class LicenseMessageStep9
    {
        internal static bool Evaluate(ulong seed, string licenseKey, koirkf license, out string message)
        {
            seed %= (ulong)koirma.kqgmhv(561);
            if (seed < (ulong)koirma.kqgmhv(562))
            {
                if (seed % (ulong)koirma.kqgmhv(563) < (ulong)koirma.kqgmhv(10))
                {
                    seed ^= (ulong)koirma.kqgmhv(564);
                }
                var num = (seed % (ulong)koirma.kqgmhv(400)).ToString(koirlz.kqgmhs(24542)).GetHashCode();
                if ((num.ToString() + koirlz.kqgmhs(24554)).ToArray().Count() < koirma.kqgmhv(6))
                {
                    message = string.Format(koirlz.kqgmhs(24545), seed);
                    message.Substring(koirma.kqgmhv(1), message.Length - koirma.kqgmhv(0));
                    return koirma.kqgmhv(1) != 0;
                }
            }
            return LicenseMessageStep10.Evaluate(seed, licenseKey, license, out message);
        }
    }

    /// <summary>
    /// Tenth link; its threshold index 566 is also the threshold of LicenseExpiryStep2, so both
    /// chains change if that value changes.
    /// </summary>
    internal static class LicenseMessageStep10
    {
        internal static bool Evaluate(ulong seed, string licenseKey, koirkf license, out string message)
        {
            seed %= (ulong)koirma.kqgmhv(565);
            if (seed < (ulong)koirma.kqgmhv(566))
            {
                if (seed % (ulong)koirma.kqgmhv(567) < (ulong)koirma.kqgmhv(29))
                {
                    seed ^= (ulong)koirma.kqgmhv(111);
                }
                var num = (seed % (ulong)koirma.kqgmhv(568)).ToString(koirlz.kqgmhs(24331)).GetHashCode();
                if ((num.ToString() + koirlz.kqgmhs(24397)).ToArray().Count() < koirma.kqgmhv(6))
                {
                    message = string.Format(koirlz.kqgmhs(24400), seed);
                    message.Substring(koirma.kqgmhv(1), message.Length - koirma.kqgmhv(0));
                    return koirma.kqgmhv(1) != 0;
                }
            }
            return LicenseMessageStep11.Evaluate(seed, licenseKey, license, out message);
        }
    }

    /// <summary>
    /// Eleventh link; its XOR bound comes from kqgmhv(17), used nowhere else in this file, and it
    /// forwards to step 12.
    /// </summary>
    internal static class LicenseMessageStep11
    {
        internal static bool Evaluate(ulong seed, string licenseKey, koirkf license, out string message)
        {
            seed %= (ulong)koirma.kqgmhv(569);
            if (seed < (ulong)koirma.kqgmhv(570))
            {
                if (seed % (ulong)koirma.kqgmhv(571) < (ulong)koirma.kqgmhv(17))
                {
                    seed ^= (ulong)koirma.kqgmhv(572);
                }
                var num = (seed % (ulong)koirma.kqgmhv(573)).ToString(koirlz.kqgmhs(23627)).GetHashCode();
                if ((num.ToString() + koirlz.kqgmhs(23647)).ToArray().Count() < koirma.kqgmhv(6))
                {
                    message = string.Format(koirlz.kqgmhs(23659), seed);
                    message.Substring(koirma.kqgmhv(1), message.Length - koirma.kqgmhv(0));
                    return koirma.kqgmhv(1) != 0;
                }
            }
            return LicenseMessageStep12.Evaluate(seed, licenseKey, license, out message);
        }
    }

    /// <summary>
    /// Twelfth link; its XOR bound reuses index 6, the same value every step uses as its length
    /// bound, and it hands off to the final step.
    /// </summary>
    internal static class LicenseMessageStep12
    {
        internal static bool Evaluate(ulong seed, string licenseKey, koirkf license, out string message)
        {
            seed %= (ulong)koirma.kqgmhv(574);
            if (seed < (ulong)koirma.kqgmhv(575))
            {
                if (seed % (ulong)koirma.kqgmhv(576) < (ulong)koirma.kqgmhv(6))
                {
                    seed ^= (ulong)koirma.kqgmhv(577);
                }
                var num = (seed % (ulong)koirma.kqgmhv(578)).ToString(koirlz.kqgmhs(24056)).GetHashCode();
                if ((num.ToString() + koirlz.kqgmhs(24054)).ToArray().Count() < koirma.kqgmhv(6))
                {
                    message = string.Format(koirlz.kqgmhs(23823), seed);
                    message.Substring(koirma.kqgmhv(1), message.Length - koirma.kqgmhv(0));
                    return koirma.kqgmhv(1) != 0;
                }
            }
            return LicenseMessageFinalStep.Evaluate(seed, licenseKey, license, out message);
        }
    }

    /// <summary>
    /// Last link of the message chain; it has no modulus test and decides between a latched result
    /// and a call to koirka.mwwlow.
    /// </summary>
    internal static class LicenseMessageFinalStep
    {
        /// <summary>
        /// Static and never reset in this code, so once true it stays true for the life of the
        /// process and every later call takes the early branch.
        /// </summary>
        internal static bool isMatched;

        internal static bool Evaluate(ulong seed, string licenseKey, koirkf license, out string message)
        {
            // Adds the current local millisecond, 0 to 999, so the same incoming seed can give
            // different values on different calls; a seed of 40 at millisecond 250 becomes 290.
            seed += (ulong)DateTime.Now.Millisecond;
            // Joins the seed's decimal digits with text formatted from the key and the koirkf
            // value; with seed 290 the result starts with "290".
            var str = seed + string.Format(koirlz.kqgmhs(23838), licenseKey, license);
            // The comparison runs only while the flag is false, so a true result is kept rather
            // than recomputed.
            if (!isMatched)
            {
                // Sets the flag from an ordinal string equality between the joined text and the
                // seed formatted with a separate format string.
                isMatched = (str == seed.ToString(koirlz.kqgmhs(23853)));
            }
            if (isMatched)
            {
                // When the flag is set, the message is formatted from the koirkf value alone and
                // koirka.mwwlow is skipped.
                message = string.Format(koirlz.kqgmhs(23851), license);
                message.Substring(koirma.kqgmhv(1), message.Length - koirma.kqgmhv(0));
                // Returns whether kqgmhv(0) is non-zero, a different index from the kqgmhv(1) used
                // by the early exits of steps 1 to 12.
                return koirma.kqgmhv(0) != 0;
            }
            // Otherwise result and message come entirely from koirka.mwwlow, which receives the
            // key and koirkf value but not the seed.
            return koirka.mwwlow(licenseKey, license, out message);
        }
    }

    /// <summary>
    /// Entry to the expiry chain; tyxuio is the only public method in this file.
    /// </summary>
    internal static class LicenseExpiryGate
    {
        /// <summary>
        /// Returns whatever the expiry chain returns; any exception caught below leaves as a
        /// LicensingException instead.
        /// </summary>
        public static bool tyxuio(string licenseKey, koirkf license)
        {
            try
            {
                // The starting seed is fixed by kqgmhv(579), so the expiry chain starts from the
                // same value on each call, unlike the message chain whose seed comes from its
                // caller.
                ulong num = (ulong)koirma.kqgmhv(579);
                // txeksx is read inside the try, so if license is null the NullReferenceException
                // from that read is also caught and wrapped.
                return LicenseExpiryStep1.Evaluate(num, licenseKey, license.txeksx);
            }
            catch (Exception ex)
            {
                // Only the trimmed message goes into the new exception, as ex itself is not passed
                // to this constructor; a null message becomes an empty string.
                throw new LicensingException(license, (ex.Message ?? "").Trim());
            }
        }
    }

    /// <summary>
    /// First expiry step; it forwards to LicenseExpiryStep2 when its early-exit test does not
    /// succeed.
    /// </summary>
    internal static class LicenseExpiryStep1
    {
        /// <summary>
        /// Unlike the message steps there is no out message; licenseKey and expiry are never read
        /// here, only forwarded.
        /// </summary>
        internal static bool Evaluate(ulong seed, string licenseKey, DateTime expiry)
        {
            seed %= (ulong)koirma.kqgmhv(580);
            // The ulong seed is implicitly widened to decimal and compared with a decimal built
            // from the returned threshold, so the comparison cannot overflow.
            if (seed < new decimal(koirma.kqgmhv(581)))
            {
                if (seed % (ulong)koirma.kqgmhv(582) < (ulong)koirma.kqgmhv(583))
                {
                    seed ^= (ulong)koirma.kqgmhv(584);
                }
                // No hash is taken: the length test uses the formatted remainder directly, so the
                // outcome depends only on the remainder and the format string and repeats across
                // runs.
                var text = (seed % (ulong)koirma.kqgmhv(585)).ToString(koirlz.kqgmhs(23841));
                if ((text + koirlz.kqgmhs(23871)).ToArray().Count() < koirma.kqgmhv(6))
                {
                    // Ends the chain early without consulting expiry or calling koirjo.jqkbhr.
                    return koirma.kqgmhv(1) != 0;
                }
            }
            // The reduced, possibly XORed seed is what step 2 receives.
            return LicenseExpiryStep2.Evaluate(seed, licenseKey, expiry);
        }
    }

    /// <summary>
    /// Second expiry step; its threshold index 566 is shared with LicenseMessageStep10.
    /// </summary>
    internal static class LicenseExpiryStep2
    {
        internal static bool Evaluate(ulong seed, string licenseKey, DateTime expiry)
        {
            seed %= (ulong)koirma.kqgmhv(586);
            if (seed < new decimal(koirma.kqgmhv(566)))
            {
                if (seed % (ulong)koirma.kqgmhv(587) < (ulong)koirma.kqgmhv(22))
                {
                    seed ^= (ulong)koirma.kqgmhv(588);
                }
                var text = (seed % (ulong)koirma.kqgmhv(589)).ToString(koirlz.kqgmhs(23929));
                if ((text + koirlz.kqgmhs(23180)).ToArray().Count() < koirma.kqgmhv(6))
                {
                    return koirma.kqgmhv(1) != 0;
                }
            }
            return LicenseExpiryStep3.Evaluate(seed, licenseKey, expiry);
        }
    }

    /// <summary>
    /// Third expiry step; its XOR bound index 593 is also used by step 12.
    /// </summary>
    internal static class LicenseExpiryStep3
    {
        internal static bool Evaluate(ulong seed, string licenseKey, DateTime expiry)
        {
            seed %= (ulong)koirma.kqgmhv(590);
            if (seed < new decimal(koirma.kqgmhv(591)))
            {
                if (seed % (ulong)koirma.kqgmhv(592) < (ulong)koirma.kqgmhv(593))
                {
                    seed ^= (ulong)koirma.kqgmhv(594);
                }
                var text = (seed % (ulong)koirma.kqgmhv(595)).ToString(koirlz.kqgmhs(23184));
                if ((text + koirlz.kqgmhs(23214)).ToArray().Count() < koirma.kqgmhv(6))
                {
                    return koirma.kqgmhv(1) != 0;
                }
            }
            return LicenseExpiryStep4.Evaluate(seed, licenseKey, expiry);
        }
    }

    /// <summary>
    /// Fourth expiry step; threshold from kqgmhv(48) and XOR modulus from kqgmhv(505), forwarding
    /// to step 5.
    /// </summary>
    internal static class LicenseExpiryStep4
    {
        internal static bool Evaluate(ulong seed, string licenseKey, DateTime expiry)
        {
            seed %= (ulong)koirma.kqgmhv(596);
            if (seed < new decimal(koirma.kqgmhv(48)))
            {
                if (seed % (ulong)koirma.kqgmhv(505) < (ulong)koirma.kqgmhv(597))
                {
                    seed ^= (ulong)koirma.kqgmhv(598);
                }
                var text = (seed % (ulong)koirma.kqgmhv(599)).ToString(koirlz.kqgmhs(23292));
                if ((text + koirlz.kqgmhs(23056)).ToArray().Count() < koirma.kqgmhv(6))
                {
                    return koirma.kqgmhv(1) != 0;
                }
            }
            return LicenseExpiryStep5.Evaluate(seed, licenseKey, expiry);
        }
    }

    /// <summary>
    /// Fifth expiry step; same shape with its own constants, forwarding to step 6.
    /// </summary>
    internal static class LicenseExpiryStep5
    {
        internal static bool Evaluate(ulong seed, string licenseKey, DateTime expiry)
        {
            seed %= (ulong)koirma.kqgmhv(600);
            if (seed < new decimal(koirma.kqgmhv(601)))
            {
                if (seed % (ulong)koirma.kqgmhv(602) < (ulong)koirma.kqgmhv(603))
                {
                    seed ^= (ulong)koirma.kqgmhv(604);
                }
                var text = (seed % (ulong)koirma.kqgmhv(605)).ToString(koirlz.kqgmhs(16652));
                if ((text + koirlz.kqgmhs(16650)).ToArray().Count() < koirma.kqgmhv(6))
                {
                    return koirma.kqgmhv(1) != 0;
                }
            }
            return LicenseExpiryStep6.Evaluate(seed, licenseKey, expiry);
        }
    }

    /// <summary>
    /// Sixth expiry step; its XOR modulus comes from kqgmhv(363), forwarding to step 7.
    /// </summary>
    internal static class LicenseExpiryStep6
    {
        internal static bool Evaluate(ulong seed, string licenseKey, DateTime expiry)
        {
            seed %= (ulong)koirma.kqgmhv(606);
            if (seed < new decimal(koirma.kqgmhv(607)))
            {
                if (seed % (ulong)koirma.kqgmhv(363) < (ulong)koirma.kqgmhv(608))
                {
                    seed ^= (ulong)koirma.kqgmhv(609);
                }
                var text = (seed % (ulong)koirma.kqgmhv(610)).ToString(koirlz.kqgmhs(16663));
                if ((text + koirlz.kqgmhs(16661)).ToArray().Count() < koirma.kqgmhv(6))
                {
                    return koirma.kqgmhv(1) != 0;
                }
            }
            return LicenseExpiryStep7.Evaluate(seed, licenseKey, expiry);
        }
    }

    /// <summary>
    /// Seventh expiry step; forwards to step 8 when its early-exit test fails.
    /// </summary>
    internal static class LicenseExpiryStep7
    {
        internal static bool Evaluate(ulong seed, string licenseKey, DateTime expiry)
        {
            seed %= (ulong)koirma.kqgmhv(611);
            if (seed < new decimal(koirma.kqgmhv(612)))
            {
                if (seed % (ulong)koirma.kqgmhv(613) < (ulong)koirma.kqgmhv(614))
                {
                    seed ^= (ulong)koirma.kqgmhv(615);
                }
                var text = (seed % (ulong)koirma.kqgmhv(616)).ToString(koirlz.kqgmhs(16674));
                if ((text + koirlz.kqgmhs(16672)).ToArray().Count() < koirma.kqgmhv(6))
                {
                    return koirma.kqgmhv(1) != 0;
                }
            }
            return LicenseExpiryStep8.Evaluate(seed, licenseKey, expiry);
        }
    }

    /// <summary>
    /// Eighth expiry step; forwards to step 9 when its early-exit test fails.
    /// </summary>
    internal static class LicenseExpiryStep8
    {
        internal static bool Evaluate(ulong seed, string licenseKey, DateTime expiry)
        {
            seed %= (ulong)koirma.kqgmhv(617);
            if (seed < new decimal(koirma.kqgmhv(618)))
            {
                if (seed % (ulong)koirma.kqgmhv(619) < (ulong)koirma.kqgmhv(620))
                {
                    seed ^= (ulong)koirma.kqgmhv(621);
                }
                var text = (seed % (ulong)koirma.kqgmhv(622)).ToString(koirlz.kqgmhs(16717));
                if ((text + koirlz.kqgmhs(16715)).ToArray().Count() < koirma.kqgmhv(6))
                {
                    return koirma.kqgmhv(1) != 0;
                }
            }
            return LicenseExpiryStep9.Evaluate(seed, licenseKey, expiry);
        }
    }

    /// <summary>
    /// Ninth expiry step; threshold from kqgmhv(25) and XOR bound from kqgmhv(45), forwarding to
    /// step 10.
    /// </summary>
    internal static class LicenseExpiryStep9
    {
        internal static bool Evaluate(ulong seed, string licenseKey, DateTime expiry)
        {
            seed %= (ulong)koirma.kqgmhv(623);
            if (seed < new decimal(koirma.kqgmhv(25)))
            {
                if (seed % (ulong)koirma.kqgmhv(624) < (ulong)koirma.kqgmhv(45))
                {
                    seed ^= (ulong)koirma.kqgmhv(625);
                }
                var text = (seed % (ulong)koirma.kqgmhv(626)).ToString(koirlz.kqgmhs(16728));
                if ((text + koirlz.kqgmhs(16726)).ToArray().Count() < koirma.kqgmhv(6))
                {
                    return koirma.kqgmhv(1) != 0;
                }
            }
            return LicenseExpiryStep10.Evaluate(seed, licenseKey, expiry);
        }
    }

    /// <summary>
    /// Tenth expiry step; threshold from kqgmhv(312), forwarding to step 11.
    /// </summary>
    internal static class LicenseExpiryStep10
    {
        internal static bool Evaluate(ulong seed, string licenseKey, DateTime expiry)
        {
            seed %= (ulong)koirma.kqgmhv(627);
            if (seed < new decimal(koirma.kqgmhv(312)))
            {
                if (seed % (ulong)koirma.kqgmhv(628) < (ulong)koirma.kqgmhv(629))
                {
                    seed ^= (ulong)koirma.kqgmhv(630);
                }
                var text = (seed % (ulong)koirma.kqgmhv(631)).ToString(koirlz.kqgmhs(16739));
                if ((text + koirlz.kqgmhs(16737)).ToArray().Count() < koirma.kqgmhv(6))
                {
                    return koirma.kqgmhv(1) != 0;
                }
            }
            return LicenseExpiryStep11.Evaluate(seed, licenseKey, expiry);
        }
    }

    /// <summary>
    /// Eleventh expiry step; threshold from kqgmhv(267) and remainder modulus from kqgmhv(439),
    /// forwarding to step 12.
    /// </summary>
    internal static class LicenseExpiryStep11
    {
        internal static bool Evaluate(ulong seed, string licenseKey, DateTime expiry)
        {
            seed %= (ulong)koirma.kqgmhv(632);
            if (seed < new decimal(koirma.kqgmhv(267)))
            {
                if (seed % (ulong)koirma.kqgmhv(633) < (ulong)koirma.kqgmhv(634))
                {
                    seed ^= (ulong)koirma.kqgmhv(635);
                }
                var text = (seed % (ulong)koirma.kqgmhv(439)).ToString(koirlz.kqgmhs(24206));
                if ((text + koirlz.kqgmhs(24204)).ToArray().Count() < koirma.kqgmhv(6))
                {
                    return koirma.kqgmhv(1) != 0;
                }
            }
            return LicenseExpiryStep12.Evaluate(seed, licenseKey, expiry);
        }
    }

    /// <summary>
    /// Last expiry step; shares XOR bound index 593 with step 3 and takes its XOR modulus from
    /// kqgmhv(42).
    /// </summary>
    internal static class LicenseExpiryStep12
    {
        internal static bool Evaluate(ulong seed, string licenseKey, DateTime expiry)
        {
            seed %= (ulong)koirma.kqgmhv(636);
            if (seed < new decimal(koirma.kqgmhv(324)))
            {
                if (seed % (ulong)koirma.kqgmhv(42) < (ulong)koirma.kqgmhv(593))
                {
                    seed ^= (ulong)koirma.kqgmhv(637);
                }
                var text = (seed % (ulong)koirma.kqgmhv(638)).ToString(koirlz.kqgmhs(24218));
                if ((text + koirlz.kqgmhs(24216)).ToArray().Count() < koirma.kqgmhv(6))
                {
                    return koirma.kqgmhv(1) != 0;
                }
            }
            // koirjo.jqkbhr receives the final seed with the unchanged key and expiry, and its
            // result becomes the result of tyxuio unless it throws, in which case the gate wraps
            // the exception.
            return koirjo.jqkbhr(seed, licenseKey, expiry);
        }
    }
}
