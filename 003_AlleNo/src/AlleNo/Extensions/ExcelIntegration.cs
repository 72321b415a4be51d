/*
 * Runs two chains of license checks that pass a numeric seed from step to step. In the first
 * chain, LicenseCheckStep1 to LicenseCheckStep10 each reduce the seed, run a small state loop and
 * then call the next step. The last step is LicenseCheckFinal, which either returns from its own
 * loop or hands licenseKey and product to LicenseVerifier.Verify. In the second chain,
 * LicenseKeyCheck.TryValidate starts from a fixed seed and runs KeyCheckStep1 to KeyCheckStep3,
 * which carry an out message along and forward to KeyCheckStep4. Every step either ends its whole
 * chain by returning IntConstants.Get(0) != 0 or calls the next step, and all thresholds,
 * divisors, XOR masks and format strings come from the IntConstants* and StringConstants lookups.
 * The only shared state is the static flag LicenseCheckFinal.matched.
 */
using IronXL;
using System;
using System.Linq;
#nullable enable

namespace AlleNo.Extensions;

/// <summary>
/// First link of the seed chain; LicenseCheckStep2 to LicenseCheckStep10 have the same shape and
/// differ only in which lookups they read and in the order of their case labels.
/// </summary>
internal static class LicenseCheckStep1
{
    /// <summary>
    /// Gets its result in one of two ways: from IntConstants.Get(0) != 0 inside the loop, or from
    /// LicenseCheckStep2 with the reduced seed. licenseKey and product are never read here and are
    /// passed on unchanged.
    /// </summary>
    internal static bool Check(ulong seed, string licenseKey, LicenseProduct product)
    {
        // text starts as null, and the length test below concatenates it before it may be
        // assigned; C# concatenation treats null as an empty string, so that test does not throw.
        string text = default;
        // A looked-up divisor of 0 throws DivideByZeroException, and nothing in this chain catches
        // it. In the default unchecked context a negative value cast to ulong wraps to a very
        // large divisor, so -1 becomes 18446744073709551615 and the seed is left unchanged.
        seed %= (ulong)IntConstants.Get(540);
        // The decimal cast is needed because C# has no built-in comparison between ulong and int.
        // If the limit is zero or negative, the test is false for every seed and the seed goes
        // straight to LicenseCheckStep2.
        if ((decimal)seed < IntConstants.Get(47))
        {
            // Only seeds whose remainder falls below the second lookup are flipped by the XOR
            // mask, and the flipped seed is also what every later step receives.
            if (seed % (ulong)IntConstants.Get(541) < (ulong)IntConstants.Get(542))
            {
                seed ^= (ulong)IntConstants.Get(543);
            }

            // remainder is used only to build text in the state loop; it does not change the seed
            // that is forwarded.
            var remainder = seed % (ulong)IntConstants.Get(544);
            // state picks the inner case and dispatch picks the outer one. Each pass first XORs
            // dispatch with a mask, so a stored 2 runs the outer case numbered 2 XOR mask, not
            // case 2.
            var state = IntConstantsB.Get(53);
            var dispatch = 2;
            var passed = false;
            // The loop ends in only two ways: passed becomes true and control falls to
            // LicenseCheckStep2, or inner case -91 returns and stops the chain.
            while (!passed)
            {
                dispatch ^= IntConstants.Get(1089);
                switch (dispatch)
                {
                    case 86:
                        // The inner switch on state runs only when the unmasked dispatch is 86.
                        switch (state)
                        {
                            case -94:
                                // ulong.ToString with a looked-up format string; a format string
                                // that ulong does not accept would throw FormatException here.
                                text = remainder.ToString(StringConstants.Get(26712));
                                state = -16;
                                break;
                            case -93:
                                // ToArray().Count() equals the character count of text plus the
                                // suffix, so this compares that total length with
                                // IntConstants.Get(6).
                                if ((text + StringConstants.Get(26694)).ToArray().Count() >= IntConstants.Get(6))
                                {
                                    passed = true;
                                    // continue goes back to the while test, which is now false, so
                                    // the state and dispatch updates after the inner switch are
                                    // skipped.
                                    continue;
                                }

                                state = IntConstantsE.Get(85);
                                break;
                            case -92:
                                state = -9;
                                break;
                            case -91:
                                // Returning here ends the whole chain, so neither the later steps
                                // nor LicenseCheckFinal run.
                                return IntConstants.Get(0) != 0;
                            default:
                                // continue skips the state XOR and dispatch reset below, so on the
                                // next pass 3 is XORed with the mask to choose the outer case.
                                dispatch = 3;
                                continue;
                        }

                        // Each inner case that ends with break reaches this line, so the stored
                        // state values (such as -16) are XORed with this mask before they are
                        // matched again.
                        state ^= IntConstants.Get(1088);
                        dispatch = IntConstants.Get(48);
                        break;
                    case 87:
                        dispatch = IntConstants.Get(25);
                        break;
                    case 88:
                        // Restores the starting state and dispatch, so the sequence begins again
                        // from the top.
                        state = IntConstantsB.Get(53);
                        dispatch = 2;
                        break;
                    case 89:
                        state ^= IntConstants.Get(1088);
                        dispatch = IntConstants.Get(48);
                        break;
                    default:
                        dispatch = IntConstants.Get(48);
                        break;
                }
            }
        }

        // Reached when the seed was not below the limit, or when passed was set; the seed as
        // reduced and possibly XORed here is what LicenseCheckStep2 starts from.
        return LicenseCheckStep2.Check(seed, licenseKey, product);
    }
}

/// <summary>
/// Second link of the seed chain, with the same shape as LicenseCheckStep1 and its own divisors,
/// masks and case labels.
/// </summary>
internal static class LicenseCheckStep2
{
    internal static bool Check(ulong seed, string licenseKey, LicenseProduct product)
    {
        string text = default;
        // Reduces the seed again with its own divisor, so the seed that reaches later steps
        // depends on every earlier reduction and XOR.
        seed %= (ulong)IntConstants.Get(545);
        if ((decimal)seed < IntConstants.Get(546))
        {
            if (seed % (ulong)IntConstants.Get(547) < (ulong)IntConstants.Get(548))
            {
                seed ^= (ulong)IntConstants.Get(549);
            }

            var remainder = seed % (ulong)IntConstants.Get(550);
            var state = IntConstants.Get(59);
            var dispatch = 8;
            var passed = false;
            // Leaves only when passed is set or when inner case 96 returns.
            while (!passed)
            {
                dispatch ^= IntConstants.Get(51);
                switch (dispatch)
                {
                    case 83:
                        // Outer case 83 resets both variables to their starting values.
                        state = IntConstants.Get(59);
                        dispatch = 8;
                        break;
                    case 84:
                        dispatch = IntConstants.Get(49);
                        break;
                    case 85:
                        switch (state)
                        {
                            case 93:
                                text = remainder.ToString(StringConstants.Get(26774));
                                state = 12;
                                break;
                            case 94:
                                // The same length test as in step 1, using its own suffix; text is
                                // still null here unless inner case 93 has already run.
                                if ((text + StringConstants.Get(26772)).ToArray().Count() >= IntConstants.Get(6))
                                {
                                    passed = true;
                                    continue;
                                }

                                state = IntConstants.Get(1018);
                                break;
                            case 95:
                                state = 13;
                                break;
                            case 96:
                                return IntConstants.Get(0) != 0;
                            default:
                                // Skips the update below, so the next pass XORs 13 with the mask.
                                dispatch = 13;
                                continue;
                        }

                        state ^= IntConstants.Get(1044);
                        dispatch = IntConstants.Get(19);
                        break;
                    case 86:
                        state ^= IntConstants.Get(1044);
                        dispatch = IntConstants.Get(19);
                        break;
                    default:
                        dispatch = IntConstants.Get(19);
                        break;
                }
            }
        }

        // Forwards the seed as reduced here; licenseKey and product are still unchanged.
        return LicenseCheckStep3.Check(seed, licenseKey, product);
    }
}

/// <summary>
/// Third link; here the starting dispatch also comes from a lookup, IntConstantsC.Get(64), rather
/// than a literal.
/// </summary>
internal static class LicenseCheckStep3
{
    internal static bool Check(ulong seed, string licenseKey, LicenseProduct product)
    {
        string text = default;
        seed %= (ulong)IntConstants.Get(551);
        // If this limit is not above zero, no seed passes and the whole block is skipped.
        if ((decimal)seed < IntConstants.Get(552))
        {
            if (seed % (ulong)IntConstants.Get(553) < (ulong)IntConstants.Get(554))
            {
                seed ^= (ulong)IntConstants.Get(555);
            }

            var remainder = seed % (ulong)IntConstants.Get(556);
            var state = IntConstants.Get(48);
            var dispatch = IntConstantsC.Get(64);
            var passed = false;
            while (!passed)
            {
                // The outer labels here are negative, so which case runs depends on the mask
                // flipping the sign bit of dispatch.
                dispatch ^= IntConstants.Get(1088);
                switch (dispatch)
                {
                    case -85:
                        state = IntConstants.Get(48);
                        dispatch = IntConstantsC.Get(64);
                        break;
                    case -84:
                        dispatch = -1;
                        break;
                    case -83:
                        switch (state)
                        {
                            case 89:
                                state = 14;
                                break;
                            case 90:
                                // text gets the remainder formatted with this step's own format
                                // string.
                                text = remainder.ToString(StringConstants.Get(26803));
                                state = IntConstants.Get(25);
                                break;
                            case 91:
                                if ((text + StringConstants.Get(26808)).ToArray().Count() >= IntConstants.Get(6))
                                {
                                    passed = true;
                                    continue;
                                }

                                state = 11;
                                break;
                            case 92:
                                // Returning here ends the chain before LicenseCheckStep4 can run.
                                return IntConstants.Get(0) != 0;
                            default:
                                dispatch = -8;
                                continue;
                        }

                        state ^= IntConstants.Get(497);
                        dispatch = IntConstantsC.Get(46);
                        break;
                    case -82:
                        state ^= IntConstants.Get(497);
                        dispatch = IntConstantsC.Get(46);
                        break;
                    default:
                        dispatch = IntConstantsC.Get(46);
                        break;
                }
            }
        }

        // Passes the seed on after this step's modulo and optional XOR.
        return LicenseCheckStep4.Check(seed, licenseKey, product);
    }
}

/// <summary>
/// Fourth link; its inner labels run from -90 to -87, and the length test comes before the
/// formatting case in the code.
/// </summary>
internal static class LicenseCheckStep4
{
    internal static bool Check(ulong seed, string licenseKey, LicenseProduct product)
    {
        string text = default;
        seed %= (ulong)IntConstants.Get(557);
        if ((decimal)seed < IntConstants.Get(558))
        {
            if (seed % (ulong)IntConstants.Get(559) < (ulong)IntConstants.Get(560))
            {
                seed ^= (ulong)IntConstants.Get(561);
            }

            var remainder = seed % (ulong)IntConstants.Get(562);
            // state starts from IntConstantsC.Get(63), so the first inner case depends on that
            // lookup XORed with the mask.
            var state = IntConstantsC.Get(63);
            var dispatch = 5;
            var passed = false;
            while (!passed)
            {
                dispatch ^= IntConstants.Get(1088);
                switch (dispatch)
                {
                    case 83:
                        switch (state)
                        {
                            case -90:
                                // If this case runs before case -88 has assigned text, the
                                // concatenation still works because text is treated as empty.
                                if ((text + StringConstants.Get(26837)).ToArray().Count() >= IntConstants.Get(6))
                                {
                                    passed = true;
                                    continue;
                                }

                                state = IntConstantsC.Get(60);
                                break;
                            case -89:
                                state = -5;
                                break;
                            case -88:
                                text = remainder.ToString(StringConstants.Get(26816));
                                state = -6;
                                break;
                            case -87:
                                return IntConstants.Get(0) != 0;
                            default:
                                dispatch = 7;
                                continue;
                        }

                        // The state mask is IntConstants.Get(52), while dispatch is unmasked with
                        // IntConstants.Get(1088); the two variables use different masks.
                        state ^= IntConstants.Get(52);
                        dispatch = IntConstants.Get(0);
                        break;
                    case 84:
                        state = IntConstantsC.Get(63);
                        dispatch = 5;
                        break;
                    case 85:
                        dispatch = IntConstants.Get(4);
                        break;
                    case 86:
                        state ^= IntConstants.Get(52);
                        dispatch = IntConstants.Get(0);
                        break;
                    default:
                        dispatch = IntConstants.Get(0);
                        break;
                }
            }
        }

        // Forwards the seed to the fifth link.
        return LicenseCheckStep5.Check(seed, licenseKey, product);
    }
}

/// <summary>
/// Fifth link; it compares against the same lookup, IntConstants.Get(205), as LicenseCheckStep6.
/// </summary>
internal static class LicenseCheckStep5
{
    internal static bool Check(ulong seed, string licenseKey, LicenseProduct product)
    {
        string text = default;
        seed %= (ulong)IntConstants.Get(563);
        if ((decimal)seed < IntConstants.Get(205))
        {
            // The divisor and threshold here are IntConstants.Get(52) and Get(484), so the chance
            // of the XOR depends on both lookups.
            if (seed % (ulong)IntConstants.Get(52) < (ulong)IntConstants.Get(484))
            {
                seed ^= (ulong)IntConstants.Get(564);
            }

            var remainder = seed % (ulong)IntConstants.Get(565);
            var state = IntConstantsC.Get(60);
            var dispatch = IntConstantsC.Get(47);
            var passed = false;
            while (!passed)
            {
                // dispatch and state are both XORed with IntConstants.Get(517) in this step.
                dispatch ^= IntConstants.Get(517);
                switch (dispatch)
                {
                    case -83:
                        switch (state)
                        {
                            case -94:
                                if ((text + StringConstants.Get(26853)).ToArray().Count() >= IntConstants.Get(6))
                                {
                                    passed = true;
                                    continue;
                                }

                                state = -13;
                                break;
                            case -93:
                                // After formatting, state becomes IntConstantsC.Get(63), so the
                                // next inner case depends on that lookup XORed with the mask.
                                text = remainder.ToString(StringConstants.Get(26896));
                                state = IntConstantsC.Get(63);
                                break;
                            case -92:
                                state = -14;
                                break;
                            case -91:
                                return IntConstants.Get(0) != 0;
                            default:
                                dispatch = -7;
                                continue;
                        }

                        state ^= IntConstants.Get(517);
                        dispatch = IntConstantsB.Get(58);
                        break;
                    case -82:
                        dispatch = -8;
                        break;
                    case -81:
                        state = IntConstantsC.Get(60);
                        dispatch = IntConstantsC.Get(47);
                        break;
                    case -80:
                        state ^= IntConstants.Get(517);
                        dispatch = IntConstantsB.Get(58);
                        break;
                    default:
                        dispatch = IntConstantsB.Get(58);
                        break;
                }
            }
        }

        // Forwards the seed to the sixth link.
        return LicenseCheckStep6.Check(seed, licenseKey, product);
    }
}

/// <summary>
/// Sixth link; its outer cases run from -93 to -90, and its inner labels from 86 to 89.
/// </summary>
internal static class LicenseCheckStep6
{
    internal static bool Check(ulong seed, string licenseKey, LicenseProduct product)
    {
        string text = default;
        seed %= (ulong)IntConstants.Get(566);
        if ((decimal)seed < IntConstants.Get(205))
        {
            // The threshold is IntConstants.Get(451); seeds whose remainder falls below it get the
            // XOR with IntConstants.Get(568).
            if (seed % (ulong)IntConstants.Get(567) < (ulong)IntConstants.Get(451))
            {
                seed ^= (ulong)IntConstants.Get(568);
            }

            var remainder = seed % (ulong)IntConstants.Get(569);
            var state = IntConstants.Get(21);
            var dispatch = IntConstantsC.Get(64);
            var passed = false;
            while (!passed)
            {
                dispatch ^= IntConstants.Get(1089);
                switch (dispatch)
                {
                    case -93:
                        dispatch = -8;
                        break;
                    case -92:
                        state = IntConstants.Get(21);
                        dispatch = IntConstantsC.Get(64);
                        break;
                    case -91:
                        switch (state)
                        {
                            case 86:
                                // The length test here uses the suffix from
                                // StringConstants.Get(26932).
                                if ((text + StringConstants.Get(26932)).ToArray().Count() >= IntConstants.Get(6))
                                {
                                    passed = true;
                                    continue;
                                }

                                state = 0;
                                break;
                            case 87:
                                text = remainder.ToString(StringConstants.Get(26915));
                                state = IntConstants.Get(59);
                                break;
                            case 88:
                                state = 1;
                                break;
                            case 89:
                                return IntConstants.Get(0) != 0;
                            default:
                                dispatch = -1;
                                continue;
                        }

                        state ^= IntConstants.Get(1091);
                        dispatch = IntConstantsC.Get(46);
                        break;
                    case -90:
                        state ^= IntConstants.Get(1091);
                        dispatch = IntConstantsC.Get(46);
                        break;
                    default:
                        dispatch = IntConstantsC.Get(46);
                        break;
                }
            }
        }

        // Forwards the seed to the seventh link.
        return LicenseCheckStep7.Check(seed, licenseKey, product);
    }
}

/// <summary>
/// Seventh link; it starts dispatch at the literal -13 and state at IntConstants.Get(53).
/// </summary>
internal static class LicenseCheckStep7
{
    internal static bool Check(ulong seed, string licenseKey, LicenseProduct product)
    {
        string text = default;
        seed %= (ulong)IntConstants.Get(570);
        // The limit here is IntConstants.Get(30); seeds that are not below it skip straight to
        // LicenseCheckStep8.
        if ((decimal)seed < IntConstants.Get(30))
        {
            if (seed % (ulong)IntConstants.Get(571) < (ulong)IntConstants.Get(28))
            {
                seed ^= (ulong)IntConstants.Get(572);
            }

            var remainder = seed % (ulong)IntConstants.Get(573);
            var state = IntConstants.Get(53);
            var dispatch = -13;
            var passed = false;
            while (!passed)
            {
                dispatch ^= IntConstants.Get(1089);
                switch (dispatch)
                {
                    case -91:
                        switch (state)
                        {
                            case 86:
                                state = 8;
                                break;
                            case 87:
                                // Formats remainder with StringConstants.Get(26520), and the
                                // length test in inner case 88 later reads that text.
                                text = remainder.ToString(StringConstants.Get(26520));
                                state = 6;
                                break;
                            case 88:
                                if ((text + StringConstants.Get(26502)).ToArray().Count() >= IntConstants.Get(6))
                                {
                                    passed = true;
                                    continue;
                                }

                                state = 7;
                                break;
                            case 89:
                                return IntConstants.Get(0) != 0;
                            default:
                                dispatch = -3;
                                continue;
                        }

                        state ^= IntConstants.Get(51);
                        dispatch = IntConstantsC.Get(46);
                        break;
                    case -90:
                        state = IntConstants.Get(53);
                        dispatch = -13;
                        break;
                    case -89:
                        dispatch = IntConstantsB.Get(72);
                        break;
                    case -88:
                        state ^= IntConstants.Get(51);
                        dispatch = IntConstantsC.Get(46);
                        break;
                    default:
                        dispatch = IntConstantsC.Get(46);
                        break;
                }
            }
        }

        // Forwards the seed to the eighth link.
        return LicenseCheckStep8.Check(seed, licenseKey, product);
    }
}

/// <summary>
/// Eighth link; its inner case -91 shares its number with outer case -91, but the two are matched
/// against different variables.
/// </summary>
internal static class LicenseCheckStep8
{
    internal static bool Check(ulong seed, string licenseKey, LicenseProduct product)
    {
        string text = default;
        seed %= (ulong)IntConstants.Get(574);
        // The limit here is IntConstants.Get(547), a lookup that LicenseCheckStep2 uses as its
        // divisor.
        if ((decimal)seed < IntConstants.Get(547))
        {
            if (seed % (ulong)IntConstants.Get(575) < (ulong)IntConstants.Get(576))
            {
                seed ^= (ulong)IntConstants.Get(577);
            }

            var remainder = seed % (ulong)IntConstants.Get(578);
            var state = IntConstantsC.Get(57);
            var dispatch = -3;
            var passed = false;
            while (!passed)
            {
                dispatch ^= IntConstants.Get(57);
                switch (dispatch)
                {
                    case -91:
                        switch (state)
                        {
                            case -92:
                                if ((text + StringConstants.Get(26542)).ToArray().Count() >= IntConstants.Get(6))
                                {
                                    passed = true;
                                    continue;
                                }

                                state = IntConstantsB.Get(58);
                                break;
                            case -91:
                                state = -7;
                                break;
                            case -90:
                                // Formats remainder with StringConstants.Get(26589) before the
                                // length test in inner case -92.
                                text = remainder.ToString(StringConstants.Get(26589));
                                state = -8;
                                break;
                            case -89:
                                return IntConstants.Get(0) != 0;
                            default:
                                dispatch = -14;
                                continue;
                        }

                        state ^= IntConstants.Get(52);
                        dispatch = IntConstantsB.Get(56);
                        break;
                    case -90:
                        dispatch = -13;
                        break;
                    case -89:
                        state = IntConstantsC.Get(57);
                        dispatch = -3;
                        break;
                    case -88:
                        state ^= IntConstants.Get(52);
                        dispatch = IntConstantsB.Get(56);
                        break;
                    default:
                        dispatch = IntConstantsB.Get(56);
                        break;
                }
            }
        }

        // Forwards the seed to the ninth link.
        return LicenseCheckStep9.Check(seed, licenseKey, product);
    }
}

/// <summary>
/// Ninth link; here the inner switch runs under outer case 93.
/// </summary>
internal static class LicenseCheckStep9
{
    internal static bool Check(ulong seed, string licenseKey, LicenseProduct product)
    {
        string text = default;
        seed %= (ulong)IntConstants.Get(579);
        if ((decimal)seed < IntConstants.Get(47))
        {
            // The threshold IntConstants.Get(553) is the same lookup that LicenseCheckStep3 uses
            // as a divisor.
            if (seed % (ulong)IntConstants.Get(580) < (ulong)IntConstants.Get(553))
            {
                seed ^= (ulong)IntConstants.Get(581);
            }

            var remainder = seed % (ulong)IntConstants.Get(582);
            var state = IntConstantsD.Get(74);
            var dispatch = 4;
            var passed = false;
            while (!passed)
            {
                dispatch ^= IntConstants.Get(1089);
                switch (dispatch)
                {
                    case 92:
                        dispatch = 7;
                        break;
                    case 93:
                        switch (state)
                        {
                            case -87:
                                text = remainder.ToString(StringConstants.Get(26612));
                                state = -15;
                                break;
                            case -86:
                                state = -16;
                                break;
                            case -85:
                                // Compares the length of text plus the suffix with
                                // IntConstants.Get(6), the same length limit used by every step in
                                // this chain.
                                if ((text + StringConstants.Get(26610)).ToArray().Count() >= IntConstants.Get(6))
                                {
                                    passed = true;
                                    continue;
                                }

                                state = -10;
                                break;
                            case -84:
                                return IntConstants.Get(0) != 0;
                            default:
                                dispatch = 5;
                                continue;
                        }

                        state ^= IntConstants.Get(43);
                        dispatch = IntConstants.Get(4);
                        break;
                    case 94:
                        state = IntConstantsD.Get(74);
                        dispatch = 4;
                        break;
                    case 95:
                        state ^= IntConstants.Get(43);
                        dispatch = IntConstants.Get(4);
                        break;
                    default:
                        dispatch = IntConstants.Get(4);
                        break;
                }
            }
        }

        // Forwards the seed to the tenth link.
        return LicenseCheckStep10.Check(seed, licenseKey, product);
    }
}

/// <summary>
/// Tenth and last numbered link; it forwards to LicenseCheckFinal instead of another numbered step.
/// </summary>
internal static class LicenseCheckStep10
{
    internal static bool Check(ulong seed, string licenseKey, LicenseProduct product)
    {
        string text = default;
        seed %= (ulong)IntConstants.Get(583);
        if ((decimal)seed < IntConstants.Get(58))
        {
            if (seed % (ulong)IntConstants.Get(584) < (ulong)IntConstants.Get(585))
            {
                seed ^= (ulong)IntConstants.Get(586);
            }

            var remainder = seed % (ulong)IntConstants.Get(587);
            var state = IntConstants.Get(17);
            var dispatch = -19;
            var passed = false;
            while (!passed)
            {
                // dispatch is XORed with IntConstants.Get(52) and state with
                // IntConstants.Get(1089), so the two variables use different masks.
                dispatch ^= IntConstants.Get(52);
                switch (dispatch)
                {
                    case -82:
                        dispatch = -14;
                        break;
                    case -81:
                        state = IntConstants.Get(17);
                        dispatch = -19;
                        break;
                    case -80:
                        switch (state)
                        {
                            case 91:
                                if ((text + StringConstants.Get(26653)).ToArray().Count() >= IntConstants.Get(6))
                                {
                                    passed = true;
                                    continue;
                                }

                                state = 5;
                                break;
                            case 92:
                                text = remainder.ToString(StringConstants.Get(26632));
                                state = 0;
                                break;
                            case 93:
                                state = 6;
                                break;
                            case 94:
                                return IntConstants.Get(0) != 0;
                            default:
                                dispatch = -13;
                                continue;
                        }

                        state ^= IntConstants.Get(1089);
                        dispatch = IntConstantsD.Get(75);
                        break;
                    case -79:
                        state ^= IntConstants.Get(1089);
                        dispatch = IntConstantsD.Get(75);
                        break;
                    default:
                        dispatch = IntConstantsD.Get(75);
                        break;
                }
            }
        }

        // The only way into LicenseCheckFinal; the seed passed here has gone through all ten
        // reductions.
        return LicenseCheckFinal.Check(seed, licenseKey, product);
    }
}

/// <summary>
/// Final step of the seed chain and the only one that reads licenseKey or the clock.
/// </summary>
internal static class LicenseCheckFinal
{
    /// <summary>
    /// A static flag shared by every caller. It starts false, is set only in Check, and is never
    /// reset in the code shown, so once it is true every later call takes the matched branch.
    /// </summary>
    internal static bool matched;

    /// <summary>
    /// Returns either IntConstants.Get(1) != 0 from the matched loop or the result of
    /// LicenseVerifier.Verify.
    /// </summary>
    internal static bool Check(ulong seed, string licenseKey, LicenseProduct product)
    {
        string text = default;
        // Adds the current millisecond, 0 to 999, to the seed, so the same incoming seed can give
        // different results on different calls.
        seed += (ulong)DateTime.Now.Millisecond;
        // ulong.GetHashCode XORs the low and high 32 bits, so for example seed 5 hashes to 5.
        // combined joins the seed's decimal text with the formatted key and that hash.
        var combined = seed.ToString() + string.Format(StringConstants.Get(26659), (object)licenseKey, (object)seed.GetHashCode());
        // The comparison runs only while matched is false; once the flag is set, it is not
        // evaluated again.
        if (!matched)
        {
            matched = combined == seed.ToString(StringConstants.Get(26705));
        }

        if (matched)
        {
            var state = IntConstantsB.Get(72);
            var dispatch = -15;
            // This loop has no exit condition and ends only through the return in inner case -89.
            while (true)
            {
                dispatch ^= IntConstants.Get(52);
                switch (dispatch)
                {
                    case -86:
                        state = IntConstantsB.Get(72);
                        dispatch = -15;
                        break;
                    case -85:
                        dispatch = -9;
                        break;
                    case -84:
                        switch (state)
                        {
                            case -92:
                                text.Substring(IntConstants.Get(0), text.Length - IntConstants.Get(1));
                                state = -2;
                                break;
                            case -91:
                                // text is built from the seed's hash and is read by inner case
                                // -92.
                                text = string.Format(StringConstants.Get(26719), (object)seed.GetHashCode());
                                state = -3;
                                break;
                            case -90:
                                state = IntConstantsC.Get(45);
                                break;
                            case -89:
                                return IntConstants.Get(1) != 0;
                            default:
                                dispatch = -10;
                                continue;
                        }

                        state ^= IntConstants.Get(1091);
                        dispatch = IntConstantsB.Get(56);
                        break;
                    case -83:
                        state ^= IntConstants.Get(1091);
                        dispatch = IntConstantsB.Get(56);
                        break;
                    default:
                        dispatch = IntConstantsB.Get(56);
                        break;
                }
            }
        }

        // Reached only when matched is false; in that case the result is whatever
        // LicenseVerifier.Verify returns for this key and product.
        return LicenseVerifier.Verify(licenseKey, product);
    }
}

/// <summary>
/// Entry point of the second chain, which reports a message along with its result.
/// </summary>
internal static class LicenseKeyCheck
{
    /// <summary>
    /// The result comes from KeyCheckStep1 and the later steps; message receives whatever text
    /// those steps assign.
    /// </summary>
    public static bool TryValidate(string licenseKey, LicenseProduct product, out string message)
    {
        // An out parameter must be assigned before the try block, so message starts as an empty
        // string.
        message = "";
        try
        {
            // Starts from a fixed lookup, so the starting seed is the same on every call.
            var seed = (ulong)IntConstants.Get(588);
            return KeyCheckStep1.Check(seed, licenseKey, product, out message);
        }
        catch (Exception ex)
        {
            // Any exception from the chain, such as a zero divisor or a bad format string, is
            // turned into a LicensingException for this product. Because out parameters write
            // straight through to this variable, message holds whatever a step assigned before the
            // failure, and Trim removes the separator's surrounding whitespace when message is
            // empty.
            throw new IronSoftware.Exceptions.LicensingException(product, (message + StringConstants.Get(26741) + ex.Message).Trim());
        }
    }
}

/// <summary>
/// First step of the key chain: it forwards to KeyCheckStep2 or ends the chain by returning
/// IntConstants.Get(0) != 0.
/// </summary>
internal static class KeyCheckStep1
{
    /// <summary>
    /// Clears message, reduces the seed, and then runs two loops: one decides whether to forward
    /// early or to scramble, and the other runs the checks.
    /// </summary>
    internal static bool Check(ulong seed, string licenseKey, LicenseProduct product, out string message)
    {
        message = string.Empty;
        // hash stays 0 until inner case -85 runs, so an earlier length test works on the text "0".
        int hash = default;
        seed %= (ulong)IntConstants.Get(589);

        // The first loop ends with resolved set, with or without scramble, or returns straight
        // into KeyCheckStep2.
        var dispatch = IntConstantsB.Get(53);
        var resolved = false;
        var scramble = false;
        while (!resolved)
        {
            dispatch ^= IntConstants.Get(1087);
            switch (dispatch)
            {
                case -91:
                    // A seed at or above this limit forwards at once and skips the remainder and
                    // hash work.
                    if (seed >= (ulong)IntConstants.Get(590))
                    {
                        return KeyCheckStep2.Check(seed, licenseKey, product, out message);
                    }

                    dispatch = -13;
                    break;
                case -90:
                    dispatch = IntConstantsB.Get(69);
                    break;
                case -89:
                    // break here leaves only the switch; resolved then ends the loop with scramble
                    // still false.
                    if (seed % (ulong)IntConstants.Get(449) >= (ulong)IntConstants.Get(25))
                    {
                        resolved = true;
                        break;
                    }

                    dispatch = -4;
                    break;
                case -88:
                    // This path sets both flags, so the seed is XORed below before the remainder
                    // is taken.
                    scramble = true;
                    resolved = true;
                    break;
                default:
                    dispatch = IntConstantsB.Get(53);
                    break;
            }
        }

        if (scramble)
        {
            seed ^= (ulong)IntConstants.Get(591);
        }

        var remainder = seed % (ulong)IntConstants.Get(592);
        var state = IntConstantsB.Get(72);
        // This loop has no exit condition; it ends only by forwarding to KeyCheckStep2 or by
        // returning from case -80.
        while (true)
        {
            state ^= IntConstants.Get(497);
            switch (state)
            {
                case -85:
                    // Builds hash from the formatted remainder. On .NET Core and later, string
                    // hashes are randomized per process, so the length of hash.ToString() can
                    // change between runs: -123456789 gives 10 characters, 42 gives 2.
                    hash = remainder.ToString(StringConstants.Get(26736)).GetHashCode();
                    state = -7;
                    break;
                case -84:
                    state = -5;
                    break;
                case -83:
                    message.Substring(IntConstants.Get(0), message.Length - IntConstants.Get(1));
                    state = -25;
                    break;
                case -82:
                    // The length test now uses the decimal text of hash, including any minus sign,
                    // plus the suffix.
                    if ((hash.ToString() + StringConstants.Get(26750)).ToArray().Count() >= IntConstants.Get(6))
                    {
                        return KeyCheckStep2.Check(seed, licenseKey, product, out message);
                    }

                    state = -8;
                    break;
                case -81:
                    // message gets the seed formatted into StringConstants.Get(26745); this is the
                    // text TryValidate puts into its exception.
                    message = string.Format(StringConstants.Get(26745), (object)seed);
                    state = -6;
                    break;
                case -80:
                    // Returning here ends the key chain without calling KeyCheckStep2.
                    return IntConstants.Get(0) != 0;
                default:
                    state = IntConstantsB.Get(72);
                    break;
            }
        }
    }
}

/// <summary>
/// Second step of the key chain, with the same two-loop shape as KeyCheckStep1 and its own lookups.
/// </summary>
internal static class KeyCheckStep2
{
    internal static bool Check(ulong seed, string licenseKey, LicenseProduct product, out string message)
    {
        message = string.Empty;
        int hash = default;
        // Reduces the seed received from KeyCheckStep1 again; a zero divisor throws here, and
        // TryValidate wraps that exception.
        seed %= (ulong)IntConstants.Get(593);

        var dispatch = IntConstants.Get(17);
        var resolved = false;
        var scramble = false;
        while (!resolved)
        {
            dispatch ^= IntConstants.Get(57);
            switch (dispatch)
            {
                case 82:
                    // Forwards early to KeyCheckStep3 when the seed is at or above this limit.
                    if (seed >= (ulong)IntConstants.Get(594))
                    {
                        return KeyCheckStep3.Check(seed, licenseKey, product, out message);
                    }

                    dispatch = 6;
                    break;
                case 83:
                    // A remainder at or above IntConstants.Get(8) ends the first loop without
                    // scrambling.
                    if (seed % (ulong)IntConstants.Get(542) >= (ulong)IntConstants.Get(8))
                    {
                        resolved = true;
                        break;
                    }

                    dispatch = IntConstants.Get(0);
                    break;
                case 84:
                    dispatch = 1;
                    break;
                case 85:
                    scramble = true;
                    resolved = true;
                    break;
                default:
                    dispatch = IntConstants.Get(17);
                    break;
            }
        }

        if (scramble)
        {
            seed ^= (ulong)IntConstants.Get(595);
        }

        // The remainder divisor IntConstants.Get(464) differs from the earlier reduction, so the
        // remainder can be smaller than the seed.
        var remainder = seed % (ulong)IntConstants.Get(464);
        var state = IntConstants.Get(7);
        while (true)
        {
            state ^= IntConstants.Get(1088);
            switch (state)
            {
                case 83:
                    state = 0;
                    break;
                case 84:
                    // message is replaced, not appended to, so only the last step that assigns it
                    // is reflected in TryValidate.
                    message = string.Format(StringConstants.Get(26755), (object)seed);
                    state = 6;
                    break;
                case 85:
                    message.Substring(IntConstants.Get(0), message.Length - IntConstants.Get(1));
                    state = IntConstants.Get(19);
                    break;
                case 86:
                    // Forwards to KeyCheckStep3 only if the hash text plus the suffix reaches
                    // IntConstants.Get(6) characters.
                    if ((hash.ToString() + StringConstants.Get(26801)).ToArray().Count() >= IntConstants.Get(6))
                    {
                        return KeyCheckStep3.Check(seed, licenseKey, product, out message);
                    }

                    state = 7;
                    break;
                case 87:
                    hash = remainder.ToString(StringConstants.Get(26839)).GetHashCode();
                    state = 5;
                    break;
                case 88:
                    // Ends the chain with the value of IntConstants.Get(0) != 0.
                    return IntConstants.Get(0) != 0;
                default:
                    state = IntConstants.Get(7);
                    break;
            }
        }
    }
}

/// <summary>
/// Third step shown in the key chain; it forwards to KeyCheckStep4 with the seed and message.
/// </summary>
internal static class KeyCheckStep3
{
    internal static bool Check(ulong seed, string licenseKey, LicenseProduct product, out string message)
    {
        message = string.Empty;
        int hash = default;
        // Reduces the seed with IntConstants.Get(596) before either loop runs.
        seed %= (ulong)IntConstants.Get(596);

        var dispatch = IntConstants.Get(4);
        var resolved = false;
        var scramble = false;
        while (!resolved)
        {
            dispatch ^= IntConstants.Get(51);
            switch (dispatch)
            {
                case 87:
                    // Seeds whose remainder is at or above the threshold end the first loop
                    // unscrambled; the others move on to a dispatch value that can reach the
                    // scramble case.
                    if (seed % (ulong)IntConstants.Get(15) >= (ulong)IntConstants.Get(25))
                    {
                        resolved = true;
                        break;
                    }

                    dispatch = IntConstants.Get(7);
                    break;
                case 88:
                    // A seed at or above this limit goes straight to KeyCheckStep4 and skips this
                    // step's message and hash.
                    if (seed >= (ulong)IntConstants.Get(597))
                    {
                        return KeyCheckStep4.Check(seed, licenseKey, product, out message);
                    }

                    dispatch = 9;
                    break;
                case 89:
                    dispatch = 7;
                    break;
                case 90:
                    scramble = true;
                    resolved = true;
                    break;
                default:
                    dispatch = IntConstants.Get(4);
                    break;
            }
        }

        if (scramble)
        {
            // Applies this step's XOR mask only on the scramble path, before the remainder is
            // taken.
            seed ^= (ulong)IntConstants.Get(598);
        }

        var remainder = seed % (ulong)IntConstants.Get(599);
        var state = IntConstantsC.Get(46);
        while (true)
        {
            state ^= IntConstants.Get(57);
            switch (state)
            {
                case -89:
                    state = -14;
                    break;
                case -88:
                    message.Substring(IntConstants.Get(0), message.Length - IntConstants.Get(1));
                    state = -7;
                    break;
                case -87:
                    // The same length test as in the earlier steps, with its own suffix, and it
                    // decides whether KeyCheckStep4 runs.
                    if ((hash.ToString() + StringConstants.Get(26830)).ToArray().Count() >= IntConstants.Get(6))
                    {
                        return KeyCheckStep4.Check(seed, licenseKey, product, out message);
                    }

                    state = -1;
                    break;
                case -86:
                    message = string.Format(StringConstants.Get(26870), (object)seed);
                    state = -3;
                    break;
                case -85:
                    // hash is built from the remainder formatted with StringConstants.Get(26855),
                    // with the same per-process randomization of string hashes as in
                    // KeyCheckStep1.
                    hash = remainder.ToString(StringConstants.Get(26855)).GetHashCode();
                    state = IntConstantsB.Get(72);
                    break;
                case -84:
                    // Ends the key chain here, and TryValidate returns this value.
                    return IntConstants.Get(0) != 0;
                default:
                    state = IntConstantsC.Get(46);
                    break;
            }
        }
    }
}
