using IronSoftware.Exceptions;
using IronXL.DataValidations;
using System;
using System.Linq;

namespace AlleNo.Extensions
{
    #region Class Internal LicenseCheckStep1
    internal static class LicenseCheckStep1
    {
        /// <summary>
        /// Each step reduces the seed, runs a small state machine over it, then either hands the
        /// same seed, key and context to the next step or returns without calling further. All the
        /// state values come from lookup calls, so the order of cases below is not the order they
        /// run in.
        /// </summary>
        internal static void Run(ulong seed, string licenseKey, jpjchf context)
        {
            int hash = default;
            // The seed is reduced before any comparison, so the thresholds below apply only to the
            // remainder, never to the raw seed passed in.
            seed %= (ulong)jpjcjf.wfdlyg(925);
            // The starting state and the XOR mask together pick the first case. Changing either
            // value alone sends the loop to a different case or into the default branch.
            int state = jpjcjf.wfdlyg(34);
            bool scrambling = true;
            // This loop ends only by clearing the flag or by returning after the hand-off. A state
            // that matches no case is reset to the start value, so a wrong mask loops forever
            // instead of failing.
            while (scrambling)
            {
                // XOR is applied on every pass, including the first. The value stored in each case
                // is therefore the pre-image of the next case label, not the label itself.
                state ^= jpjcjf.wfdlyg(1109);
                switch (state)
                {
                    case 155:
                        state = 13;
                        break;
                    case 156:
                        // Passing this threshold forwards straight to the next step and skips the
                        // hash stage of this step entirely.
                        if (seed >= (ulong)jpjcjf.wfdlyg(926))
                        {
                            LicenseCheckStep2.Run(seed, licenseKey, context);
                            return;
                        }
                        state = 11;
                        break;
                    case 157:
                        // This test only decides whether the seed is XOR-ed before leaving the
                        // loop. Either way the method then goes on to the hash stage.
                        if (seed % (ulong)jpjcjf.wfdlyg(927) >= (ulong)jpjcjf.wfdlyg(34))
                        {
                            scrambling = false;
                        }
                        else
                        {
                            state = jpjcjf.wfdlyg(18);
                        }
                        break;
                    case 158:
                        // Because XOR with a fixed value is its own inverse, applying it twice
                        // would restore the seed. It is applied at most once here because the loop
                        // exits right after.
                        seed ^= (ulong)jpjcjf.wfdlyg(928);
                        scrambling = false;
                        break;
                    default:
                        state = jpjcjf.wfdlyg(34);
                        break;
                }
            }
            // The remainder is taken from the seed after the optional XOR. Reordering these lines
            // changes which formatted text is hashed.
            ulong remainder = seed % (ulong)jpjcjf.wfdlyg(929);
            int step = jpjchp.clmcqf(105);
            // This loop has no exit flag. It leaves only through the hand-off or through the bare
            // return case, so a wrong step value spins forever.
            while (true)
            {
                step ^= jpjcjf.wfdlyg(771);
                switch (step)
                {
                    case -158:
                        step = jpjchp.clmcqf(121);
                        break;
                    case -157:
                        // The check counts the characters of the hash joined with a looked-up
                        // string. It runs against whatever the hash holds, which is still zero if
                        // the hashing case has not run yet.
                        if (Enumerable.Count(Enumerable.ToArray(hash + jpjcje.wfdlyd(8265))) >= jpjcjf.wfdlyg(6))
                        {
                            LicenseCheckStep2.Run(seed, licenseKey, context);
                            return;
                        }
                        step = -14;
                        break;
                    case -156:
                        // String.GetHashCode is randomised per process in .NET 6. This value
                        // differs between runs, so nothing here should be stored or compared
                        // across processes.
                        hash = remainder.ToString(jpjcje.wfdlyd(8272)).GetHashCode();
                        step = -12;
                        break;
                    case -155:
                        // Returning here ends the chain silently. No later step runs and nothing
                        // is signalled to the caller.
                        return;
                    default:
                        step = jpjchp.clmcqf(105);
                        break;
                }
            }
        }
    }
    #endregion
    #region Class Internal LicenseCheckStep2
    /// <summary>
    /// Same shape as the previous step, with its own modulus, masks and case labels. Only the
    /// lookup indices differ.
    /// </summary>
    internal static class LicenseCheckStep2
    {
        internal static void Run(ulong seed, string licenseKey, jpjchf context)
        {
            int hash = default;
            // This runs on the seed already reduced by the previous step. The moduli compound, so
            // each step sees a smaller range.
            seed %= (ulong)jpjcjf.wfdlyg(930);
            int state = jpjchp.clmcqf(116);
            bool scrambling = true;
            while (scrambling)
            {
                state ^= jpjcjf.wfdlyg(498);
                switch (state)
                {
                    case -152:
                        state = -13;
                        break;
                    case -151:
                        if (seed >= (ulong)jpjcjf.wfdlyg(229))
                        {
                            LicenseCheckStep3.Run(seed, licenseKey, context);
                            return;
                        }
                        state = jpjchp.clmcqf(96);
                        break;
                    case -150:
                        if (seed % (ulong)jpjcjf.wfdlyg(430) >= (ulong)jpjcjf.wfdlyg(4))
                        {
                            scrambling = false;
                        }
                        else
                        {
                            state = -16;
                        }
                        break;
                    case -149:
                        seed ^= (ulong)jpjcjf.wfdlyg(931);
                        scrambling = false;
                        break;
                    default:
                        state = jpjchp.clmcqf(116);
                        break;
                }
            }
            ulong remainder = seed % (ulong)jpjcjf.wfdlyg(475);
            int step = jpjcjf.wfdlyg(351);
            while (true)
            {
                // The XOR mask differs from the first loop's mask. The case labels only line up
                // with this pairing of start value and mask.
                step ^= jpjcjf.wfdlyg(1055);
                switch (step)
                {
                    case 158:
                        step = 11;
                        break;
                    case 159:
                        if (Enumerable.Count(Enumerable.ToArray(hash + jpjcje.wfdlyd(8287))) >= jpjcjf.wfdlyg(6))
                        {
                            LicenseCheckStep3.Run(seed, licenseKey, context);
                            return;
                        }
                        step = jpjcjf.wfdlyg(566);
                        break;
                    case 160:
                        // The per-process randomised string hash applies here as well.
                        hash = remainder.ToString(jpjcje.wfdlyd(8230)).GetHashCode();
                        step = 10;
                        break;
                    case 161:
                        return;
                    default:
                        step = jpjcjf.wfdlyg(351);
                        break;
                }
            }
        }
    }
    #endregion
    #region Class Internal LicenseCheckStep3
    /// <summary>
    /// Same shape again. Its start state comes from a different lookup class, so changing that
    /// lookup also changes this step's flow.
    /// </summary>
    internal static class LicenseCheckStep3
    {
        internal static void Run(ulong seed, string licenseKey, jpjchf context)
        {
            int hash = default;
            seed %= (ulong)jpjcjf.wfdlyg(932);
            int state = DataValidation.ddavmd(106);
            bool scrambling = true;
            while (scrambling)
            {
                state ^= jpjcjf.wfdlyg(1109);
                switch (state)
                {
                    case -149:
                        if (seed >= (ulong)jpjcjf.wfdlyg(933))
                        {
                            LicenseCheckStep4.Run(seed, licenseKey, context);
                            return;
                        }
                        state = -5;
                        break;
                    case -148:
                        state = -6;
                        break;
                    case -147:
                        if (seed % (ulong)jpjcjf.wfdlyg(934) >= (ulong)jpjcjf.wfdlyg(18))
                        {
                            scrambling = false;
                        }
                        else
                        {
                            state = -8;
                        }
                        break;
                    case -146:
                        seed ^= (ulong)jpjcjf.wfdlyg(935);
                        scrambling = false;
                        break;
                    default:
                        state = DataValidation.ddavmd(106);
                        break;
                }
            }
            ulong remainder = seed % (ulong)jpjcjf.wfdlyg(894);
            int step = jpjcjf.wfdlyg(18);
            while (true)
            {
                step ^= jpjcjf.wfdlyg(1109);
                switch (step)
                {
                    case 158:
                        hash = remainder.ToString(jpjcje.wfdlyd(8237)).GetHashCode();
                        step = 54;
                        break;
                    case 159:
                        step = 9;
                        break;
                    case 160:
                        if (Enumerable.Count(Enumerable.ToArray(hash + jpjcje.wfdlyd(8243))) >= jpjcjf.wfdlyg(6))
                        {
                            LicenseCheckStep4.Run(seed, licenseKey, context);
                            return;
                        }
                        step = jpjcjf.wfdlyg(1110);
                        break;
                    case 161:
                        return;
                    default:
                        step = jpjcjf.wfdlyg(18);
                        break;
                }
            }
        }
    }
    #endregion
    #region Class Internal LicenseCheckStep4
    /// <summary>
    /// Same shape. The hand-off target is step 5.
    /// </summary>
    internal static class LicenseCheckStep4
    {
        internal static void Run(ulong seed, string licenseKey, jpjchf context)
        {
            int hash = default;
            seed %= (ulong)jpjcjf.wfdlyg(936);
            int state = jpjcjf.wfdlyg(1);
            bool scrambling = true;
            while (scrambling)
            {
                state ^= jpjcjf.wfdlyg(425);
                switch (state)
                {
                    case 156:
                        if (seed >= (ulong)jpjcjf.wfdlyg(937))
                        {
                            LicenseCheckStep5.Run(seed, licenseKey, context);
                            return;
                        }
                        state = 0;
                        break;
                    case 157:
                        if (seed % (ulong)jpjcjf.wfdlyg(938) >= (ulong)jpjcjf.wfdlyg(37))
                        {
                            scrambling = false;
                        }
                        else
                        {
                            state = jpjcjf.wfdlyg(5);
                        }
                        break;
                    case 158:
                        state = 3;
                        break;
                    case 159:
                        seed ^= (ulong)jpjcjf.wfdlyg(939);
                        scrambling = false;
                        break;
                    default:
                        state = jpjcjf.wfdlyg(1);
                        break;
                }
            }
            ulong remainder = seed % (ulong)jpjcjf.wfdlyg(940);
            int step = jpjcjf.wfdlyg(33);
            while (true)
            {
                step ^= jpjcjf.wfdlyg(1107);
                switch (step)
                {
                    case 149:
                        hash = remainder.ToString(jpjcje.wfdlyd(8192)).GetHashCode();
                        step = 15;
                        break;
                    case 150:
                        step = 14;
                        break;
                    case 151:
                        if (Enumerable.Count(Enumerable.ToArray(hash + jpjcje.wfdlyd(8198))) >= jpjcjf.wfdlyg(6))
                        {
                            LicenseCheckStep5.Run(seed, licenseKey, context);
                            return;
                        }
                        step = jpjcjf.wfdlyg(0);
                        break;
                    case 152:
                        return;
                    default:
                        step = jpjcjf.wfdlyg(33);
                        break;
                }
            }
        }
    }
    #endregion
    #region Class Internal LicenseCheckStep5
    /// <summary>
    /// Same shape. The hand-off target is step 6.
    /// </summary>
    internal static class LicenseCheckStep5
    {
        internal static void Run(ulong seed, string licenseKey, jpjchf context)
        {
            int hash = default;
            seed %= (ulong)jpjcjf.wfdlyg(941);
            int state = jpjchp.clmcqf(111);
            bool scrambling = true;
            while (scrambling)
            {
                state ^= jpjcjf.wfdlyg(771);
                switch (state)
                {
                    case -148:
                        state = -5;
                        break;
                    case -147:
                        if (seed >= (ulong)jpjcjf.wfdlyg(942))
                        {
                            LicenseCheckStep6.Run(seed, licenseKey, context);
                            return;
                        }
                        state = -7;
                        break;
                    case -146:
                        if (seed % (ulong)jpjcjf.wfdlyg(943) >= (ulong)jpjcjf.wfdlyg(4))
                        {
                            scrambling = false;
                        }
                        else
                        {
                            state = DataValidation.ddavmd(101);
                        }
                        break;
                    case -145:
                        seed ^= (ulong)jpjcjf.wfdlyg(944);
                        scrambling = false;
                        break;
                    default:
                        state = jpjchp.clmcqf(111);
                        break;
                }
            }
            ulong remainder = seed % (ulong)jpjcjf.wfdlyg(945);
            int step = DataValidation.ddavmd(108);
            while (true)
            {
                step ^= jpjcjf.wfdlyg(1055);
                switch (step)
                {
                    case -148:
                        hash = remainder.ToString(jpjcje.wfdlyd(8674)).GetHashCode();
                        step = -8;
                        break;
                    case -147:
                        if (Enumerable.Count(Enumerable.ToArray(hash + jpjcje.wfdlyd(8672))) >= jpjcjf.wfdlyg(6))
                        {
                            LicenseCheckStep6.Run(seed, licenseKey, context);
                            return;
                        }
                        step = -6;
                        break;
                    case -146:
                        step = jpjchp.clmcqf(118);
                        break;
                    case -145:
                        return;
                    default:
                        step = DataValidation.ddavmd(108);
                        break;
                }
            }
        }
    }
    #endregion
    #region Class Internal LicenseCheckStep6
    /// <summary>
    /// Same shape. Here the threshold test and the XOR test sit in the opposite case order from the
    /// earlier steps. Only the resolved labels decide which runs first.
    /// </summary>
    internal static class LicenseCheckStep6
    {
        internal static void Run(ulong seed, string licenseKey, jpjchf context)
        {
            int hash = default;
            seed %= (ulong)jpjcjf.wfdlyg(946);
            int state = DataValidation.ddavmd(106);
            bool scrambling = true;
            while (scrambling)
            {
                state ^= jpjcjf.wfdlyg(1104);
                switch (state)
                {
                    case -147:
                        state = -1;
                        break;
                    case -146:
                        if (seed % (ulong)jpjcjf.wfdlyg(948) >= (ulong)jpjcjf.wfdlyg(34))
                        {
                            scrambling = false;
                        }
                        else
                        {
                            state = -30;
                        }
                        break;
                    case -145:
                        if (seed >= (ulong)jpjcjf.wfdlyg(947))
                        {
                            LicenseCheckStep7.Run(seed, licenseKey, context);
                            return;
                        }
                        state = -4;
                        break;
                    case -144:
                        seed ^= (ulong)jpjcjf.wfdlyg(949);
                        scrambling = false;
                        break;
                    default:
                        state = DataValidation.ddavmd(106);
                        break;
                }
            }
            ulong remainder = seed % (ulong)jpjcjf.wfdlyg(950);
            int step = jpjchp.clmcqf(128);
            while (true)
            {
                step ^= jpjcjf.wfdlyg(1108);
                switch (step)
                {
                    case -156:
                        step = -2;
                        break;
                    case -155:
                        if (Enumerable.Count(Enumerable.ToArray(hash + jpjcje.wfdlyd(8700))) >= jpjcjf.wfdlyg(6))
                        {
                            LicenseCheckStep7.Run(seed, licenseKey, context);
                            return;
                        }
                        step = -3;
                        break;
                    case -154:
                        hash = remainder.ToString(jpjcje.wfdlyd(8647)).GetHashCode();
                        // The next step value comes from yet another lookup class. This is the one
                        // place in this step that depends on it.
                        step = jpjchj.jstjju(124);
                        break;
                    case -153:
                        return;
                    default:
                        step = jpjchp.clmcqf(128);
                        break;
                }
            }
        }
    }
    #endregion
    #region Class Internal LicenseCheckStep7
    /// <summary>
    /// Same shape. The hand-off target is step 8.
    /// </summary>
    internal static class LicenseCheckStep7
    {
        internal static void Run(ulong seed, string licenseKey, jpjchf context)
        {
            int hash = default;
            seed %= (ulong)jpjcjf.wfdlyg(951);
            int state = jpjchp.clmcqf(111);
            bool scrambling = true;
            while (scrambling)
            {
                state ^= jpjcjf.wfdlyg(425);
                switch (state)
                {
                    case -155:
                        if (seed % (ulong)jpjcjf.wfdlyg(150) >= (ulong)jpjcjf.wfdlyg(37))
                        {
                            scrambling = false;
                        }
                        else
                        {
                            state = -11;
                        }
                        break;
                    case -154:
                        state = -5;
                        break;
                    case -153:
                        if (seed >= (ulong)jpjcjf.wfdlyg(952))
                        {
                            LicenseCheckStep8.Run(seed, licenseKey, context);
                            return;
                        }
                        state = DataValidation.ddavmd(101);
                        break;
                    case -152:
                        seed ^= (ulong)jpjcjf.wfdlyg(953);
                        scrambling = false;
                        break;
                    default:
                        state = jpjchp.clmcqf(111);
                        break;
                }
            }
            ulong remainder = seed % (ulong)jpjcjf.wfdlyg(95);
            int step = jpjchp.clmcqf(96);
            while (true)
            {
                step ^= jpjcjf.wfdlyg(1107);
                switch (step)
                {
                    case -151:
                        hash = remainder.ToString(jpjcje.wfdlyd(8670)).GetHashCode();
                        step = jpjchp.clmcqf(105);
                        break;
                    case -150:
                        step = -14;
                        break;
                    case -149:
                        if (Enumerable.Count(Enumerable.ToArray(hash + jpjcje.wfdlyd(8668))) >= jpjcjf.wfdlyg(6))
                        {
                            LicenseCheckStep8.Run(seed, licenseKey, context);
                            return;
                        }
                        step = -12;
                        break;
                    case -148:
                        return;
                    default:
                        step = jpjchp.clmcqf(96);
                        break;
                }
            }
        }
    }
    #endregion
    #region Class Internal LicenseCheckStep8
    /// <summary>
    /// Same shape. The hand-off target is step 9.
    /// </summary>
    internal static class LicenseCheckStep8
    {
        internal static void Run(ulong seed, string licenseKey, jpjchf context)
        {
            int hash = default;
            seed %= (ulong)jpjcjf.wfdlyg(954);
            int state = jpjchp.clmcqf(121);
            bool scrambling = true;
            while (scrambling)
            {
                state ^= jpjcjf.wfdlyg(425);
                switch (state)
                {
                    case -152:
                        if (seed >= (ulong)jpjcjf.wfdlyg(955))
                        {
                            LicenseCheckStep9.Run(seed, licenseKey, context);
                            return;
                        }
                        state = -12;
                        break;
                    case -151:
                        if (seed % (ulong)jpjcjf.wfdlyg(874) >= (ulong)jpjcjf.wfdlyg(37))
                        {
                            scrambling = false;
                        }
                        else
                        {
                            state = -10;
                        }
                        break;
                    case -150:
                        state = -9;
                        break;
                    case -149:
                        seed ^= (ulong)jpjcjf.wfdlyg(956);
                        scrambling = false;
                        break;
                    default:
                        state = jpjchp.clmcqf(121);
                        break;
                }
            }
            ulong remainder = seed % (ulong)jpjcjf.wfdlyg(957);
            int step = jpjcjf.wfdlyg(43);
            while (true)
            {
                step ^= jpjcjf.wfdlyg(1105);
                switch (step)
                {
                    case 148:
                        if (Enumerable.Count(Enumerable.ToArray(hash + jpjcje.wfdlyd(8632))) >= jpjcjf.wfdlyg(6))
                        {
                            LicenseCheckStep9.Run(seed, licenseKey, context);
                            return;
                        }
                        step = 14;
                        break;
                    case 149:
                        step = 12;
                        break;
                    case 150:
                        hash = remainder.ToString(jpjcje.wfdlyd(8579)).GetHashCode();
                        step = jpjcjf.wfdlyg(33);
                        break;
                    case 151:
                        return;
                    default:
                        step = jpjcjf.wfdlyg(43);
                        break;
                }
            }
        }
    }
    #endregion
    #region Class Internal LicenseCheckStep9
    /// <summary>
    /// Same shape. The hand-off target is step 10.
    /// </summary>
    internal static class LicenseCheckStep9
    {
        internal static void Run(ulong seed, string licenseKey, jpjchf context)
        {
            int hash = default;
            seed %= (ulong)jpjcjf.wfdlyg(958);
            int state = jpjcjf.wfdlyg(8);
            bool scrambling = true;
            while (scrambling)
            {
                state ^= jpjcjf.wfdlyg(1108);
                switch (state)
                {
                    case 157:
                        if (seed % (ulong)jpjcjf.wfdlyg(960) >= (ulong)jpjcjf.wfdlyg(6))
                        {
                            scrambling = false;
                        }
                        else
                        {
                            state = jpjcjf.wfdlyg(20);
                        }
                        break;
                    case 158:
                        state = 4;
                        break;
                    case 159:
                        if (seed >= (ulong)jpjcjf.wfdlyg(959))
                        {
                            LicenseCheckStep10.Run(seed, licenseKey, context);
                            return;
                        }
                        state = 7;
                        break;
                    case 160:
                        seed ^= (ulong)jpjcjf.wfdlyg(961);
                        scrambling = false;
                        break;
                    default:
                        state = jpjcjf.wfdlyg(8);
                        break;
                }
            }
            ulong remainder = seed % (ulong)jpjcjf.wfdlyg(962);
            int step = jpjchp.clmcqf(96);
            while (true)
            {
                step ^= jpjcjf.wfdlyg(1108);
                switch (step)
                {
                    case -149:
                        hash = remainder.ToString(jpjcje.wfdlyd(8596)).GetHashCode();
                        step = -10;
                        break;
                    case -148:
                        if (Enumerable.Count(Enumerable.ToArray(hash + jpjcje.wfdlyd(8602))) >= jpjcjf.wfdlyg(6))
                        {
                            LicenseCheckStep10.Run(seed, licenseKey, context);
                            return;
                        }
                        step = -12;
                        break;
                    case -147:
                        step = -9;
                        break;
                    case -146:
                        return;
                    default:
                        step = jpjchp.clmcqf(96);
                        break;
                }
            }
        }
    }
    #endregion
    #region Class Internal LicenseCheckStep10
    /// <summary>
    /// Same shape. The hand-off target is step 11.
    /// </summary>
    internal static class LicenseCheckStep10
    {
        internal static void Run(ulong seed, string licenseKey, jpjchf context)
        {
            int hash = default;
            seed %= (ulong)jpjcjf.wfdlyg(963);
            int state = jpjcjf.wfdlyg(37);
            bool scrambling = true;
            while (scrambling)
            {
                state ^= jpjcjf.wfdlyg(1099);
                switch (state)
                {
                    case 151:
                        if (seed % (ulong)jpjcjf.wfdlyg(753) >= (ulong)jpjcjf.wfdlyg(8))
                        {
                            scrambling = false;
                        }
                        else
                        {
                            state = 9;
                        }
                        break;
                    case 152:
                        if (seed >= (ulong)jpjcjf.wfdlyg(964))
                        {
                            LicenseCheckStep11.Run(seed, licenseKey, context);
                            return;
                        }
                        state = 4;
                        break;
                    case 153:
                        state = 10;
                        break;
                    case 154:
                        seed ^= (ulong)jpjcjf.wfdlyg(965);
                        scrambling = false;
                        break;
                    default:
                        state = jpjcjf.wfdlyg(37);
                        break;
                }
            }
            ulong remainder = seed % (ulong)jpjcjf.wfdlyg(966);
            int step = jpjcjf.wfdlyg(8);
            while (true)
            {
                step ^= jpjcjf.wfdlyg(1105);
                switch (step)
                {
                    case 156:
                        hash = remainder.ToString(jpjcje.wfdlyd(8566)).GetHashCode();
                        step = 4;
                        break;
                    case 157:
                        if (Enumerable.Count(Enumerable.ToArray(hash + jpjcje.wfdlyd(8564))) >= jpjcjf.wfdlyg(6))
                        {
                            LicenseCheckStep11.Run(seed, licenseKey, context);
                            return;
                        }
                        step = 6;
                        break;
                    case 158:
                        step = jpjcjf.wfdlyg(44);
                        break;
                    case 159:
                        return;
                    default:
                        step = jpjcjf.wfdlyg(8);
                        break;
                }
            }
        }
    }
    #endregion
    #region Class Internal LicenseCheckStep11
    /// <summary>
    /// This is the last scrambled step. Both exits forward to the final confirmation rather than to
    /// another numbered step.
    /// </summary>
    internal static class LicenseCheckStep11
    {
        internal static void Run(ulong seed, string licenseKey, jpjchf context)
        {
            int hash = default;
            seed %= (ulong)jpjcjf.wfdlyg(967);
            int state = jpjchp.clmcqf(105);
            bool scrambling = true;
            while (scrambling)
            {
                state ^= jpjcjf.wfdlyg(224);
                switch (state)
                {
                    case -146:
                        if (seed % (ulong)jpjcjf.wfdlyg(969) >= (ulong)jpjcjf.wfdlyg(44))
                        {
                            scrambling = false;
                        }
                        else
                        {
                            state = -19;
                        }
                        break;
                    case -145:
                        if (seed >= (ulong)jpjcjf.wfdlyg(968))
                        {
                            LicenseCheckFinalStep.Run(seed, licenseKey, context);
                            return;
                        }
                        state = -14;
                        break;
                    case -144:
                        state = -20;
                        break;
                    case -143:
                        seed ^= (ulong)jpjcjf.wfdlyg(970);
                        scrambling = false;
                        break;
                    default:
                        state = jpjchp.clmcqf(105);
                        break;
                }
            }
            ulong remainder = seed % (ulong)jpjcjf.wfdlyg(582);
            int step = jpjchp.clmcqf(112);
            while (true)
            {
                step ^= jpjcjf.wfdlyg(1106);
                switch (step)
                {
                    case -153:
                        step = -7;
                        break;
                    case -152:
                        hash = remainder.ToString(jpjcje.wfdlyd(8573)).GetHashCode();
                        step = -9;
                        break;
                    case -151:
                        if (Enumerable.Count(Enumerable.ToArray(hash + jpjcje.wfdlyd(8529))) >= jpjcjf.wfdlyg(6))
                        {
                            LicenseCheckFinalStep.Run(seed, licenseKey, context);
                            return;
                        }
                        step = -12;
                        break;
                    case -150:
                        return;
                    default:
                        step = jpjchp.clmcqf(112);
                        break;
                }
            }
        }
    }
    #endregion
    #region Class Internal LicenseCheckFinalStep
    /// <summary>
    /// This class ends the chain. It either marks the check as confirmed or passes the key on to
    /// the further key check.
    /// </summary>
    internal static class LicenseCheckFinalStep
    {
        /// <summary>
        /// This flag is static and never reset here. Once it is set, every later run returns early
        /// for the rest of the process. There is no locking, so concurrent first runs may each
        /// compute it.
        /// </summary>
        internal static bool confirmed;
        internal static void Run(ulong seed, string licenseKey, jpjchf context)
        {
            // Millisecond is in the range 0 to 999, so the seed changes by at most 999 between
            // calls. Adding to a ulong wraps silently near its maximum in unchecked code.
            seed += (ulong)DateTime.Now.Millisecond;
            // The text holds the seed's default decimal form with the key and two looked-up
            // strings joined around it.
            String text = seed.ToString() + jpjcje.wfdlyd(8492) + licenseKey + jpjcje.wfdlyd(8498);

            if (!confirmed)
            {
                // The comparison is only evaluated while the flag is still false. A later mismatch
                // cannot clear a confirmation that was already set.
                confirmed = text == seed.ToString(jpjcje.wfdlyd(8507));
            }
            
            if (confirmed)
            {
                return;
            }
            // This is reached only when the flag is false, so the key and context go on to the
            // further check only while unconfirmed.
            jpjcgm.rdybjq(licenseKey, context);
        }
    }
    #endregion
    #region Class Internal LicenseKeyValidator
    /// <summary>
    /// This is the entry point of the second chain. Its job is to turn any failure inside the chain
    /// into a licensing error that carries the context.
    /// </summary>
    internal static class LicenseKeyValidator
    {
        public static bool Validate(String licenseKey, jpjchf context)
        {
            try
            {
                // The chain always starts from the same looked-up seed, so the path through the
                // checks depends only on the key and context, not on the time.
                ulong seed = (ulong)jpjcjf.wfdlyg(971);
                return LicenseKeyCheck1.Check(seed, licenseKey, context);
            }
            catch (Exception ex)
            {
                // A null message becomes an empty string before trimming, so building the
                // exception never itself throws on a missing message. The original exception is
                // not kept as an inner exception.
                throw new LicensingException(context, (ex.Message ?? "").Trim());
            }
        }
    }
    #endregion
    #region Class Internal LicenseKeyCheck1
    internal static class LicenseKeyCheck1
    {
        /// <summary>
        /// This returns the chain's final boolean. The in-loop exit returns false unless the
        /// looked-up zero-index value is non-zero. Otherwise the result comes from the next check.
        /// </summary>
        internal static bool Check(ulong seed, string licenseKey, jpjchf context)
        {
            String text = default;
            seed %= (ulong)jpjcjf.wfdlyg(972);
            // When the reduced seed is at or above this bound, the whole state machine is skipped
            // and the next check runs directly.
            if ((decimal)seed < (decimal)jpjcjf.wfdlyg(973))
            {
                // The XOR is conditional, so two seeds with the same remainder can take different
                // paths below.
                if ((seed % (ulong)jpjcjf.wfdlyg(489)) < (ulong)jpjcjf.wfdlyg(7))
                {
                    seed ^= (ulong)jpjcjf.wfdlyg(974);
                }
                ulong remainder = seed % (ulong)jpjcjf.wfdlyg(975);
                // Two variables drive this machine. The state selects the outer case, and the
                // action selects the inner case only when the state resolves to the dispatch case.
                int action = jpjchp.clmcqf(116);
                int state = -28;
                while (true)
                {
                    state ^= jpjcjf.wfdlyg(1100);
                    switch (state)
                    {
                        case -147:
                            // An action with no matching case sets the state and uses continue,
                            // which skips the XOR of the action below and re-enters the outer
                            // loop.
                            switch (action)
                            {
                                case -149:
                                    text = remainder.ToString(jpjcje.wfdlyd(8466));
                                    action = -11;
                                    break;
                                case -148:
                                    // The count concatenates the formatted remainder with a
                                    // looked-up string. If the formatting case has not run yet,
                                    // the text is still null and concatenation treats it as empty.
                                    if (Enumerable.Count(Enumerable.ToArray(text + jpjcje.wfdlyd(8464))) >= jpjcjf.wfdlyg(6))
                                    {
                                        return LicenseKeyCheck2.Check(seed, licenseKey, context);
                                    }
                                    action = -9;
                                    break;
                                case -147:
                                    action = DataValidation.ddavmd(102);
                                    break;
                                case -146:
                                    return jpjcjf.wfdlyg(0) != 0;
                                default:
                                    state = -6;
                                    continue;
                            }
                            // The action is XOR-ed after every inner case that breaks. Stored
                            // action values are therefore pre-images of the next inner label.
                            action ^= jpjcjf.wfdlyg(1105);
                            state = DataValidation.ddavmd(108);
                            break;
                        case -146:
                            action = jpjchp.clmcqf(116);
                            state = -28;
                            break;
                        case -145:
                            state = jpjchp.clmcqf(118);
                            break;
                        case -144:
                            action ^= jpjcjf.wfdlyg(1105);
                            state = DataValidation.ddavmd(108);
                            break;
                        default:
                            state = DataValidation.ddavmd(108);
                            break;
                    }
                }
            }
            return LicenseKeyCheck2.Check(seed, licenseKey, context);
        }
    }
    #endregion
    #region Class Internal LicenseKeyCheck2
    internal static class LicenseKeyCheck2
    {
        /// <summary>
        /// Same two-level machine as the first key check, with its own moduli, masks and labels. It
        /// forwards to the third key check.
        /// </summary>
        internal static bool Check(ulong seed, string licenseKey, jpjchf context)
        {
            String text = default;
            seed %= (ulong)jpjcjf.wfdlyg(976);
            if ((decimal)seed < (decimal)jpjcjf.wfdlyg(31))
            {
                if ((seed % (ulong)jpjcjf.wfdlyg(977)) < (ulong)jpjcjf.wfdlyg(44))
                {
                    seed ^= (ulong)jpjcjf.wfdlyg(978);
                }
                ulong remainder = seed % (ulong)jpjcjf.wfdlyg(979);
                int action = jpjcjf.wfdlyg(37);
                int state = 14;
                while (true)
                {
                    state ^= jpjcjf.wfdlyg(771);
                    switch (state)
                    {
                        case 150:
                            state = 1;
                            break;
                        case 151:
                            action = jpjcjf.wfdlyg(37);
                            state = 14;
                            break;
                        case 152:
                            switch (action)
                            {
                                case 150:
                                    action = 10;
                                    break;
                                case 151:
                                    text = remainder.ToString(jpjcje.wfdlyd(8201));
                                    action = 4;
                                    break;
                                case 152:
                                    if (Enumerable.Count(Enumerable.ToArray(text + jpjcje.wfdlyd(8207))) >= jpjcjf.wfdlyg(6))
                                    {
                                        return LicenseKeyCheck3.Check(seed, licenseKey, context);
                                    }
                                    action = jpjcjf.wfdlyg(8);
                                    break;
                                case 153:
                                    return jpjcjf.wfdlyg(0) != 0;
                                default:
                                    // This resets the outer state without touching the action. The
                                    // next pass re-XORs the state only.
                                    state = jpjcjf.wfdlyg(0);
                                    continue;
                            }
                            action ^= jpjcjf.wfdlyg(224);
                            state = jpjcjf.wfdlyg(43);
                            break;
                        case 153:
                            action ^= jpjcjf.wfdlyg(224);
                            state = jpjcjf.wfdlyg(43);
                            break;
                        default:
                            state = jpjcjf.wfdlyg(43);
                            break;
                    }
                }
            }
            return LicenseKeyCheck3.Check(seed, licenseKey, context);
        }
    }
    #endregion
    #region Class Internal LicenseKeyCheck3
    internal static class LicenseKeyCheck3
    {
        /// <summary>
        /// This is the last key check. Both forwarding exits call the external checker, so its
        /// return value becomes the result of Validate.
        /// </summary>
        internal static bool Check(ulong seed, string licenseKey, jpjchf context)
        {
            String text = default;
            seed %= (ulong)jpjcjf.wfdlyg(980);
            if ((decimal)seed < (decimal)jpjcjf.wfdlyg(981))
            {
                if ((seed % (ulong)jpjcjf.wfdlyg(531)) < (ulong)jpjcjf.wfdlyg(567))
                {
                    seed ^= (ulong)jpjcjf.wfdlyg(982);
                }
                ulong remainder = seed % (ulong)jpjcjf.wfdlyg(983);
                int action = jpjcjf.wfdlyg(7);
                int state = -15;
                while (true)
                {
                    state ^= jpjcjf.wfdlyg(1107);
                    switch (state)
                    {
                        case -154:
                            switch (action)
                            {
                                case 153:
                                    text = remainder.ToString(jpjcje.wfdlyd(8683));
                                    action = 7;
                                    break;
                                case 154:
                                    if (Enumerable.Count(Enumerable.ToArray(text + jpjcje.wfdlyd(8681))) >= jpjcjf.wfdlyg(6))
                                    {
                                        // The same seed, key and context are passed through
                                        // unchanged. Only the seed has been reduced along the way.
                                        return jpjcfr.wtcbyb(seed, licenseKey, context);
                                    }
                                    action = jpjcjf.wfdlyg(1);
                                    break;
                                case 155:
                                    action = 6;
                                    break;
                                case 156:
                                    return jpjcjf.wfdlyg(0) != 0;
                                default:
                                    state = -1;
                                    continue;
                            }
                            action ^= jpjcjf.wfdlyg(425);
                            state = jpjchj.jstjju(123);
                            break;
                        case -153:
                            action = jpjcjf.wfdlyg(7);
                            state = -15;
                            break;
                        case -152:
                            state = jpjchp.clmcqf(126);
                            break;
                        case -151:
                            action ^= jpjcjf.wfdlyg(425);
                            state = jpjchj.jstjju(123);
                            break;
                        default:
                            state = jpjchj.jstjju(123);
                            break;
                    }
                }
            }
            return jpjcfr.wtcbyb(seed, licenseKey, context);
        }
    }
    #endregion
}
