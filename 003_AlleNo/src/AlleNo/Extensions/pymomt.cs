/*
 * Two chains of static generic stages pass one ulong seed through a fixed series of modulo
 * reductions, conditional XORs and string-length tests. Each stage either returns a bool early or
 * hands the number to the next stage. LicenseKeyCheck.Validate starts the precheck chain from a
 * constant seed, and its eighth stage passes the seed and key to pymonk<T>.Loop.
 * KeyValidationStage1 to 7 form a second chain that also carries the product and assembly and ends
 * in KeyValidationExit, which calls pymoqt<T>.ValidateA. Constants come from pymsha.mckicj and
 * strings from pymsgz.mckicg; the only shared state is the static flag in KeyValidationExit.
 */
using AlleNo.Extensions;
using System;
using System.Linq;
using System.Reflection;

namespace AlleNo.Extensions
{
    /// <summary>
    /// First stage of the validation chain. T is never used here except to close the generic type
    /// of the next stage, so the same T reaches pymoqt&lt;T&gt; at the end.
    /// </summary>
    internal static class KeyValidationStage1<T> where T : pymolh, new()
    {
        /// <summary>
        /// Exits only through a return: either the next stage's result or the bool pymsha.mckicj(1)
        /// != 0. The Key, Product and assembly arguments are not read here; they are only
        /// forwarded.
        /// </summary>
        internal static bool Loop(ulong pointless_number, string Key, string Product, Assembly AssemblyBeingLicensed, out string Message)
        {
            // The out parameter must be assigned on every path. When this stage chains on, the
            // next stage sets Message to null again, so text formatted here survives only on this
            // stage's own early return.
            Message = null;
            // Bounds the seed before any comparison. A modulus of zero would throw
            // DivideByZeroException, which propagates to the caller because this method has no
            // catch.
            pointless_number %= (ulong)pymsha.mckicj(3492);
            int hash = default(int);
            // pc is a state value. Each pass XORs it with a fixed mask and switches on pc + 124,
            // so an assignment such as pc = -12 selects case (-12 ^ mask) + 124 on the next pass.
            int pc = pymqwp.uajbon(22);
            while (true)
            {
                pc ^= pymsha.mckicj(556);
                // A break out of this switch also ends the while loop through the break below it,
                // while continue re-enters the loop with the new pc.
                switch (pc + 124)
                {
                    case 0:
                        // Once the reduced seed reaches this threshold, control goes straight to
                        // stage 2 and the hash test below is skipped.
                        if (pointless_number >= (ulong)pymsha.mckicj(3493))
                        {
                            return KeyValidationStage2<T>.Loop(pointless_number, Key, Product, AssemblyBeingLicensed, out Message);
                        }
                        pc = -12;
                        continue;
                    case 1:
                        pc = NPOI.HSSF.UserModel.HSSFHyperlink.ekjqkd(43);
                        continue;
                    case 2:
                        // A small residue moves to another state. Otherwise break leaves both the
                        // switch and the loop with the seed unchanged.
                        if (pointless_number % (ulong)pymsha.mckicj(3494) < (ulong)pymsha.mckicj(27))
                        {
                            pc = -11;
                            continue;
                        }
                        break;
                    case 3:
                        // XORs the seed before the remainder test. Within the first loop this is
                        // the only place that changes pointless_number after the reduction.
                        pointless_number ^= (ulong)pymsha.mckicj(3495);
                        break;
                    // Any state without a matching case resets pc to its start value, so the loop
                    // keeps cycling until a defined case is reached.
                    default:
                        pc = pymqwp.uajbon(22);
                        continue;
                }
                break;
            }

            // Only this remainder feeds the hash test. The full seed, not the remainder, is what
            // the next stage receives.
            var remainder = pointless_number % (ulong)pymsha.mckicj(3496);
            // Second state machine: step is XORed with a mask and compared directly to the case
            // labels. Here break only leaves the switch, so this loop ends only at a return.
            int step = pymsha.mckicj(1);
            while (true)
            {
                step ^= pymsha.mckicj(680);
                switch (step)
                {
                    case 121:
                        // Stores the formatted seed in Message. It survives only if the loop later
                        // reaches the direct-return case, because stage 2 clears Message.
                        Message = string.Format(pymsgz.mckicg(393605), pointless_number);
                        step = 7;
                        break;
                    case 122:
                        // string.GetHashCode is not guaranteed to give the same value across
                        // processes or runtimes, so the length test below may branch differently
                        // from one run to the next.
                        hash = remainder.ToString(pymsgz.mckicg(396917)).GetHashCode();
                        step = 6;
                        break;
                    case 123:
                        step = pymsha.mckicj(0);
                        break;
                    case 124:
                        // Adding a string to an int concatenates the int's decimal text, and
                        // ToArray().Count() counts the characters. The int part alone is 1 to 11
                        // characters long, e.g. -5 gives 2 characters before the suffix.
                        if ((hash + pymsgz.mckicg(396919)).ToArray().Count() < pymsha.mckicj(5))
                        {
                            step = 3;
                            break;
                        }
                        // Text of sufficient length continues to stage 2 with the current seed.
                        return KeyValidationStage2<T>.Loop(pointless_number, Key, Product, AssemblyBeingLicensed, out Message);
                    case 125:
                        // Early exit whose result depends only on pymsha.mckicj(1), never on the
                        // key.
                        return pymsha.mckicj(1) != 0;
                    default:
                        step = pymsha.mckicj(1);
                        break;
                }
            }
        }
    }

    internal static class KeyValidationStage2<T> where T : pymolh, new()
    {
        /// <summary>
        /// Same two-loop shape as stage 1, with different moduli, masks and string indices. The
        /// first switch keys on pc - 114 instead of pc + 124.
        /// </summary>
        internal static bool Loop(ulong pointless_number, string Key, string Product, Assembly AssemblyBeingLicensed, out string Message)
        {
            Message = null;
            // The seed is reduced again by this stage's own modulus, so a value that passed stage
            // 1's threshold is bounded anew here.
            pointless_number %= (ulong)pymsha.mckicj(3497);
            int hash = default(int);
            // Start state for the first loop; the default case returns to this same value.
            int pc = pymsha.mckicj(12);
            while (true)
            {
                pc ^= pymsha.mckicj(332);
                switch (pc - 114)
                {
                    case 0:
                        if (pointless_number % (ulong)pymsha.mckicj(3499) < (ulong)pymsha.mckicj(5))
                        {
                            pc = 14;
                            continue;
                        }
                        break;
                    case 1:
                        // The threshold exit to stage 3 sits at case 1 here, while the residue
                        // test comes first at case 0.
                        if (pointless_number >= (ulong)pymsha.mckicj(3498))
                        {
                            return KeyValidationStage3<T>.Loop(pointless_number, Key, Product, AssemblyBeingLicensed, out Message);
                        }
                        pc = 9;
                        continue;
                    case 2:
                        pc = pymsha.mckicj(33);
                        continue;
                    case 3:
                        pointless_number ^= (ulong)pymsha.mckicj(3500);
                        break;
                    default:
                        pc = pymsha.mckicj(12);
                        continue;
                }
                break;
            }

            var remainder = pointless_number % (ulong)pymsha.mckicj(3501);
            int step = pymsha.mckicj(35);
            while (true)
            {
                // Break only leaves the switch, so this loop keeps running until one of the two
                // returns.
                step ^= pymsha.mckicj(637);
                switch (step)
                {
                    case 122:
                        hash = remainder.ToString(pymsgz.mckicg(396910)).GetHashCode();
                        step = 8;
                        break;
                    case 123:
                        step = pymsha.mckicj(33);
                        break;
                    case 124:
                        // The character count of the hash text plus suffix decides the route: a
                        // short result moves to another state, and a long one chains on.
                        if ((hash + pymsgz.mckicg(396896)).ToArray().Count() < pymsha.mckicj(5))
                        {
                            step = 9;
                            break;
                        }
                        // Stage 3 receives the seed as it stands, including any XOR applied in
                        // case 3 above.
                        return KeyValidationStage3<T>.Loop(pointless_number, Key, Product, AssemblyBeingLicensed, out Message);
                    case 125:
                        // Message formatted here is kept only on the return in case 126.
                        Message = string.Format(pymsgz.mckicg(396903), pointless_number);
                        step = 10;
                        break;
                    case 126:
                        // Fixed result from pymsha.mckicj(1), independent of Key and Product.
                        return pymsha.mckicj(1) != 0;
                    default:
                        step = pymsha.mckicj(35);
                        break;
                }
            }
        }
    }

    internal static class KeyValidationStage3<T> where T : pymolh, new()
    {
        internal static bool Loop(ulong pointless_number, string Key, string Product, Assembly AssemblyBeingLicensed, out string Message)
        {
            Message = null;
            pointless_number %= (ulong)pymsha.mckicj(3502);
            int hash = default(int);
            // As in earlier stages, the start state for the first loop is also what the default
            // case restores.
            int pc = pymsha.mckicj(33);
            while (true)
            {
                pc ^= pymsha.mckicj(394);
                // Here the threshold check is case 0 and the residue check is case 1.
                switch (pc - 114)
                {
                    case 0:
                        if (pointless_number >= (ulong)pymsha.mckicj(3503))
                        {
                            return KeyValidationStage4<T>.Loop(pointless_number, Key, Product, AssemblyBeingLicensed, out Message);
                        }
                        pc = pymsha.mckicj(35);
                        continue;
                    case 1:
                        if (pointless_number % (ulong)pymsha.mckicj(3504) < (ulong)pymsha.mckicj(29))
                        {
                            pc = 8;
                            continue;
                        }
                        break;
                    case 2:
                        pc = 9;
                        continue;
                    case 3:
                        pointless_number ^= (ulong)pymsha.mckicj(3505);
                        break;
                    default:
                        pc = pymsha.mckicj(33);
                        continue;
                }
                break;
            }

            var remainder = pointless_number % (ulong)pymsha.mckicj(3506);
            // This stage's second loop takes its start value from a helper outside this file. Its
            // case labels are negative, so the mask is applied to negative states.
            int step = IronXL.Xml.Dml.CT_TableStyleTextStyle.pracsy(42);
            while (true)
            {
                step ^= pymsha.mckicj(680);
                switch (step)
                {
                    case -123:
                        hash = remainder.ToString(pymsgz.mckicg(396872)).GetHashCode();
                        step = -4;
                        break;
                    case -122:
                        // Unlike stages 1 and 2, the test here is >=, so long text chains on at
                        // once and short text moves to the state set below.
                        if ((hash + pymsgz.mckicg(396874)).ToArray().Count() >= pymsha.mckicj(5))
                        {
                            return KeyValidationStage4<T>.Loop(pointless_number, Key, Product, AssemblyBeingLicensed, out Message);
                        }
                        // The next state comes from another helper. After the XOR at the top of
                        // the loop it must match one of the labels, or the default case restarts
                        // the loop.
                        step = NPOI.HSSF.UserModel.HSSFHyperlink.ekjqkd(32);
                        break;
                    case -121:
                        // The seed is formatted into Message before the loop reaches the
                        // fixed-result case.
                        Message = string.Format(pymsgz.mckicg(396865), pointless_number);
                        step = -13;
                        break;
                    case -120:
                        step = -14;
                        break;
                    case -119:
                        return pymsha.mckicj(1) != 0;
                    default:
                        step = IronXL.Xml.Dml.CT_TableStyleTextStyle.pracsy(42);
                        break;
                }
            }
        }
    }

    internal static class KeyValidationStage4<T> where T : pymolh, new()
    {
        internal static bool Loop(ulong pointless_number, string Key, string Product, Assembly AssemblyBeingLicensed, out string Message)
        {
            Message = null;
            pointless_number %= (ulong)pymsha.mckicj(3507);
            int hash = default(int);
            // Start state from an external helper. The switch below adds 123, so the case numbers
            // are offsets from -123.
            int pc = IronXL.Xml.Dml.CT_TableStyleTextStyle.pracsy(65);
            while (true)
            {
                pc ^= pymsha.mckicj(653);
                // Cases 0 to 3 follow the same roles as in stage 1: the threshold exit, the
                // residue test, a redirect and the XOR.
                switch (pc + 123)
                {
                    case 0:
                        if (pointless_number >= (ulong)pymsha.mckicj(3508))
                        {
                            return KeyValidationStage5<T>.Loop(pointless_number, Key, Product, AssemblyBeingLicensed, out Message);
                        }
                        pc = -13;
                        continue;
                    case 1:
                        if (pointless_number % (ulong)pymsha.mckicj(3509) < (ulong)pymsha.mckicj(4))
                        {
                            pc = -3;
                            continue;
                        }
                        break;
                    case 2:
                        pc = -14;
                        continue;
                    case 3:
                        pointless_number ^= (ulong)pymsha.mckicj(3510);
                        break;
                    default:
                        pc = IronXL.Xml.Dml.CT_TableStyleTextStyle.pracsy(65);
                        continue;
                }
                break;
            }

            // The remainder for the hash test uses its own modulus, separate from the reduction at
            // the top.
            var remainder = pointless_number % (ulong)pymsha.mckicj(3309);
            // Negative labels again, so the helper's start value and the mask together must land
            // on -124 to -120 to do any work.
            int step = pymokz.itlxxq(68);
            while (true)
            {
                step ^= pymsha.mckicj(559);
                switch (step)
                {
                    case -124:
                        hash = remainder.ToString(pymsgz.mckicg(396849)).GetHashCode();
                        step = -10;
                        break;
                    case -123:
                        step = pymokz.itlxxq(63);
                        break;
                    case -122:
                        Message = string.Format(pymsgz.mckicg(396851), pointless_number);
                        step = -7;
                        break;
                    case -121:
                        // The short text routes to another state, and anything at least this long
                        // continues to stage 5.
                        if ((hash + pymsgz.mckicg(396836)).ToArray().Count() < pymsha.mckicj(5))
                        {
                            step = -9;
                            break;
                        }
                        // Stage 5 starts by reducing this seed with its own modulus.
                        return KeyValidationStage5<T>.Loop(pointless_number, Key, Product, AssemblyBeingLicensed, out Message);
                    case -120:
                        return pymsha.mckicj(1) != 0;
                    default:
                        step = pymokz.itlxxq(68);
                        break;
                }
            }
        }
    }

    internal static class KeyValidationStage5<T> where T : pymolh, new()
    {
        internal static bool Loop(ulong pointless_number, string Key, string Product, Assembly AssemblyBeingLicensed, out string Message)
        {
            Message = null;
            pointless_number %= (ulong)pymsha.mckicj(3511);
            int hash = default(int);
            // The first loop starts from pymsha.mckicj(3), and each pass XORs it before switching
            // on pc - 112.
            int pc = pymsha.mckicj(3);
            while (true)
            {
                pc ^= pymsha.mckicj(637);
                switch (pc - 112)
                {
                    // Case 0 only redirects to a new state and never touches the seed.
                    case 0:
                        pc = 4;
                        continue;
                    case 1:
                        if (pointless_number >= (ulong)pymsha.mckicj(3512))
                        {
                            return KeyValidationStage6<T>.Loop(pointless_number, Key, Product, AssemblyBeingLicensed, out Message);
                        }
                        pc = pymsha.mckicj(9);
                        continue;
                    case 2:
                        if (pointless_number % (ulong)pymsha.mckicj(3513) < (ulong)pymsha.mckicj(29))
                        {
                            pc = 7;
                            continue;
                        }
                        break;
                    case 3:
                        // This XOR constant comes from a lower index than the other stages' XOR
                        // constants, but it is used the same way.
                        pointless_number ^= (ulong)pymsha.mckicj(703);
                        break;
                    default:
                        pc = pymsha.mckicj(3);
                        continue;
                }
                break;
            }

            var remainder = pointless_number % (ulong)pymsha.mckicj(3514);
            int step = pymqwp.uajbon(22);
            while (true)
            {
                step ^= pymsha.mckicj(680);
                switch (step)
                {
                    case -118:
                        // This stage also chains on when the text is long enough and otherwise
                        // moves to another state.
                        if ((hash + pymsgz.mckicg(396827)).ToArray().Count() >= pymsha.mckicj(5))
                        {
                            return KeyValidationStage6<T>.Loop(pointless_number, Key, Product, AssemblyBeingLicensed, out Message);
                        }
                        step = -15;
                        break;
                    case -117:
                        // Message text formed here is kept only if the loop ends at the fixed
                        // return in case -114.
                        Message = string.Format(pymsgz.mckicg(396818), pointless_number);
                        step = -12;
                        break;
                    case -116:
                        hash = remainder.ToString(pymsgz.mckicg(396803)).GetHashCode();
                        step = -16;
                        break;
                    case -115:
                        step = -9;
                        break;
                    case -114:
                        return pymsha.mckicj(1) != 0;
                    default:
                        step = pymqwp.uajbon(22);
                        break;
                }
            }
        }
    }

    internal static class KeyValidationStage6<T> where T : pymolh, new()
    {
        internal static bool Loop(ulong pointless_number, string Key, string Product, Assembly AssemblyBeingLicensed, out string Message)
        {
            Message = null;
            pointless_number %= (ulong)pymsha.mckicj(3515);
            int hash = default(int);
            // The start state comes from a helper outside this file and is restored by the default
            // case.
            int pc = Org.BouncyCastle.Crypto.Agreement.JPake.JPakeRound3Payload.bdrmiy(86);
            while (true)
            {
                pc ^= pymsha.mckicj(394);
                // Here case 0 is a redirect, case 1 is the residue test and case 2 is the
                // threshold exit, the reverse of the ordering in stage 3.
                switch (pc + 113)
                {
                    case 0:
                        pc = -14;
                        continue;
                    case 1:
                        if (pointless_number % (ulong)pymsha.mckicj(3517) < (ulong)pymsha.mckicj(28))
                        {
                            pc = -17;
                            continue;
                        }
                        break;
                    case 2:
                        // A large enough seed goes straight on to stage 7.
                        if (pointless_number >= (ulong)pymsha.mckicj(3516))
                        {
                            return KeyValidationStage7<T>.Loop(pointless_number, Key, Product, AssemblyBeingLicensed, out Message);
                        }
                        pc = -19;
                        continue;
                    case 3:
                        pointless_number ^= (ulong)pymsha.mckicj(3518);
                        break;
                    default:
                        pc = Org.BouncyCastle.Crypto.Agreement.JPake.JPakeRound3Payload.bdrmiy(86);
                        continue;
                }
                break;
            }

            var remainder = pointless_number % (ulong)pymsha.mckicj(3519);
            int step = pymsha.mckicj(9);
            while (true)
            {
                step ^= pymsha.mckicj(672);
                switch (step)
                {
                    case 113:
                        hash = remainder.ToString(pymsgz.mckicg(396805)).GetHashCode();
                        step = 3;
                        break;
                    case 114:
                        Message = string.Format(pymsgz.mckicg(396807), pointless_number);
                        step = pymsha.mckicj(4);
                        break;
                    case 115:
                        step = 4;
                        break;
                    case 116:
                        // A short text moves to another state, and anything else chains on to
                        // stage 7.
                        if ((hash + pymsgz.mckicg(397032)).ToArray().Count() < pymsha.mckicj(5))
                        {
                            step = 5;
                            break;
                        }
                        return KeyValidationStage7<T>.Loop(pointless_number, Key, Product, AssemblyBeingLicensed, out Message);
                    case 117:
                        // Fixed result, independent of Key and Product.
                        return pymsha.mckicj(1) != 0;
                    default:
                        step = pymsha.mckicj(9);
                        break;
                }
            }
        }
    }

    internal static class KeyValidationStage7<T> where T : pymolh, new()
    {
        internal static bool Loop(ulong pointless_number, string Key, string Product, Assembly AssemblyBeingLicensed, out string Message)
        {
            Message = null;
            // The last stage of the chain reduces the seed once more before the same two-loop
            // pattern.
            pointless_number %= (ulong)pymsha.mckicj(3520);
            int hash = default(int);
            int pc = pymqwp.uajbon(23);
            while (true)
            {
                pc ^= pymsha.mckicj(677);
                switch (pc + 122)
                {
                    case 0:
                        // This residue test uses a modulus index outside the run used by the other
                        // stages, but it works the same way.
                        if (pointless_number % (ulong)pymsha.mckicj(3058) < (ulong)pymsha.mckicj(6))
                        {
                            pc = -16;
                            continue;
                        }
                        break;
                    case 1:
                        if (pointless_number >= (ulong)pymsha.mckicj(3521))
                        {
                            // The final threshold exit goes to KeyValidationExit instead of
                            // another stage.
                            return KeyValidationExit<T>.Exit(pointless_number, Key, Product, AssemblyBeingLicensed, out Message);
                        }
                        pc = IronXL.Xml.Dml.CT_TableStyleTextStyle.pracsy(42);
                        continue;
                    case 2:
                        pc = -15;
                        continue;
                    case 3:
                        pointless_number ^= (ulong)pymsha.mckicj(3522);
                        break;
                    default:
                        pc = pymqwp.uajbon(23);
                        continue;
                }
                break;
            }

            var remainder = pointless_number % (ulong)pymsha.mckicj(3523);
            int step = pymsha.mckicj(5);
            while (true)
            {
                step ^= pymsha.mckicj(653);
                switch (step)
                {
                    case 115:
                        step = pymsha.mckicj(9);
                        break;
                    case 116:
                        Message = string.Format(pymsgz.mckicg(397039), pointless_number);
                        step = 2;
                        break;
                    case 117:
                        if ((hash + pymsgz.mckicg(397008)).ToArray().Count() < pymsha.mckicj(5))
                        {
                            step = 1;
                            break;
                        }
                        // Long enough text goes to KeyValidationExit with the current seed.
                        return KeyValidationExit<T>.Exit(pointless_number, Key, Product, AssemblyBeingLicensed, out Message);
                    case 118:
                        hash = remainder.ToString(pymsgz.mckicg(397015)).GetHashCode();
                        step = 0;
                        break;
                    case 119:
                        // Fixed result from pymsha.mckicj(1), the same as the early exits in
                        // earlier stages.
                        return pymsha.mckicj(1) != 0;
                    default:
                        step = pymsha.mckicj(5);
                        break;
                }
            }
        }
    }

    internal static class KeyValidationExit<T> where T : pymolh, new()
    {
        /// <summary>
        /// Static fields belong to each closed generic type, so every T has its own flag. Once set
        /// to true it stays true for the rest of the process, and every later call for that T
        /// returns early.
        /// </summary>
        internal static bool _also_pointless;
        internal static bool Exit(ulong pointless_number, string Key, string Product, Assembly AssemblyBeingLicensed, out string Message)
        {
            // DateTime.Now.Millisecond adds 0 to 999. In the default unchecked context, the round
            // trip through long keeps the same bits modulo 2^64, e.g. ulong.MaxValue becomes -1,
            // and 0 added to it returns to ulong.MaxValue.
            long brap = (long)pointless_number + System.DateTime.Now.Millisecond;
            pointless_number = (ulong)brap;

            // The array length and every index come from pymsha.mckicj. An index at or above that
            // length would throw IndexOutOfRangeException.
            string[] parts = new string[pymsha.mckicj(3)];
            parts[pymsha.mckicj(1)] = pointless_number.ToString();
            parts[pymsha.mckicj(0)] = pymsgz.mckicg(397001);
            parts[pymsha.mckicj(4)] = Key;
            parts[pymsha.mckicj(5)] = Product;
            parts[pymsha.mckicj(6)] = pymsgz.mckicg(397003);
            // string.Concat treats null entries, whether unset slots or a null Key or Product, as
            // empty strings.
            string what = string.Concat(parts);
            var notUsed = what;

            if (!_also_pointless)
            {
                // The flag is set only when the joined text equals the formatted seed. Because the
                // seed includes the current millisecond, the outcome can differ between calls.
                _also_pointless = notUsed == pointless_number.ToString(pymsgz.mckicg(396996));
            }

            if (_also_pointless)
            {
                // With the flag set, the key is not examined. Message is the product name plus a
                // fixed suffix, and the result comes from pymsha.mckicj(0).
                Message = Product + pymsgz.mckicg(396998);
                return pymsha.mckicj(0) != 0;
            }
            // Normal path: the actual key check is delegated, and it supplies both the result and
            // Message.
            return pymoqt<T>.ValidateA(Key, Product, AssemblyBeingLicensed, out Message);
        }
    }

    internal static class LicenseKeyCheck<T> where T : pymolh, new()
    {
        /// <summary>
        /// Only key enters the chain; product and assembly are accepted but not passed on. The
        /// precheck arithmetic never reads key and only carries it to pymonk&lt;T&gt;.Loop.
        /// </summary>
        public static bool Validate(string key, string product, System.Reflection.Assembly assembly)
        {
            try
            {
                // The seed is a fixed constant, so each call takes the same route through the
                // precheck stages.
                return KeyPrecheckStage1<T>.Loop((ulong)pymsha.mckicj(3524), key);
            }
            catch (System.Exception ex)
            {
                // Any exception from the chain ends up here, including DivideByZeroException from
                // a zero modulus. A null message becomes empty and is trimmed before it is
                // rethrown as a licensing failure.
                var message = ex.Message;
                if (message == null)
                {
                    message = "";
                }
                TorteNo.Exceptions.LicensingException.Throw(message.Trim());
                // Runs only if LicensingException.Throw returns normally. It keeps every path
                // ending in a return or a throw, as the compiler requires.
                throw new Exception(pymsgz.mckicg(396989));
            }
        }
    }

    internal static class KeyPrecheckStage1<T> where T : pymolh, new()
    {
        /// <summary>
        /// Each precheck stage reduces the seed and runs the XOR and length test only below a
        /// threshold. A short text returns pymsha.mckicj(1) != 0; otherwise the possibly XORed seed
        /// moves on.
        /// </summary>
        internal static bool Loop(ulong pointless_number, string Key)
        {
            var reduced = pointless_number % (ulong)pymsha.mckicj(3525);
            pointless_number = reduced;
            // The conversion from ulong to decimal is exact, so this is a plain magnitude
            // comparison.
            if ((decimal)pointless_number < new decimal(pymsha.mckicj(637)))
            {
                if (pointless_number % (ulong)pymsha.mckicj(878) < (ulong)(pymsha.mckicj(329)))
                {
                    pointless_number ^= (ulong)pymsha.mckicj(3526);
                }

                var remainder = pointless_number % (ulong)pymsha.mckicj(3527);
                // Counts the characters of the formatted remainder plus a fixed suffix. If the
                // format printed 7 as "7" and the suffix had two characters, the count would be 3.
                if ((remainder.ToString(pymsgz.mckicg(396966)) + pymsgz.mckicg(396952)).ToArray().Count() < pymsha.mckicj(5))
                {
                    return pymsha.mckicj(1) != 0;
                }
            }
            // Seeds at or above the threshold skip the test and pass on reduced but not XORed.
            return KeyPrecheckStage2<T>.Loop(pointless_number, Key);
        }
    }

    internal static class KeyPrecheckStage2<T> where T : pymolh, new()
    {
        /// <summary>
        /// Same pattern as stage 1, with this stage's own modulus, threshold and XOR constant.
        /// </summary>
        internal static bool Loop(ulong pointless_number, string Key)
        {
            var reduced = pointless_number % (ulong)pymsha.mckicj(3528);
            pointless_number = reduced;
            if ((decimal)pointless_number < new decimal(pymsha.mckicj(680)))
            {
                // The XOR applies only when the residue is small, so the seed passed on may or may
                // not be scrambled.
                if (pointless_number % (ulong)pymsha.mckicj(2387) < (ulong)(pymsha.mckicj(407)))
                {
                    pointless_number ^= (ulong)pymsha.mckicj(3529);
                }

                var remainder = pointless_number % (ulong)pymsha.mckicj(3530);
                if ((remainder.ToString(pymsgz.mckicg(396939)) + pymsgz.mckicg(396941)).ToArray().Count() < pymsha.mckicj(5))
                {
                    return pymsha.mckicj(1) != 0;
                }
            }
            // The seed, possibly XORed, moves on to stage 3 together with the unchanged key.
            return KeyPrecheckStage3<T>.Loop(pointless_number, Key);
        }
    }

    internal static class KeyPrecheckStage3<T> where T : pymolh, new()
    {
        internal static bool Loop(ulong pointless_number, string Key)
        {
            var reduced = pointless_number % (ulong)pymsha.mckicj(3531);
            pointless_number = reduced;
            // The threshold index differs from stages 1 and 2, so each stage tests a different
            // bound.
            if ((decimal)pointless_number < new decimal(pymsha.mckicj(513)))
            {
                if (pointless_number % (ulong)pymsha.mckicj(3532) < (ulong)(pymsha.mckicj(695)))
                {
                    pointless_number ^= (ulong)pymsha.mckicj(3533);
                }

                var remainder = pointless_number % (ulong)pymsha.mckicj(3534);
                if ((remainder.ToString(pymsgz.mckicg(397168)) + pymsgz.mckicg(397170)).ToArray().Count() < pymsha.mckicj(5))
                {
                    return pymsha.mckicj(1) != 0;
                }
            }
            // Continues with the seed as reduced and, if the residue test passed, XORed.
            return KeyPrecheckStage4<T>.Loop(pointless_number, Key);
        }
    }

    internal static class KeyPrecheckStage4<T> where T : pymolh, new()
    {
        internal static bool Loop(ulong pointless_number, string Key)
        {
            var reduced = pointless_number % (ulong)pymsha.mckicj(3535);
            pointless_number = reduced;
            // This threshold index is also used by stage 6.
            if ((decimal)pointless_number < new decimal(pymsha.mckicj(556)))
            {
                if (pointless_number % (ulong)pymsha.mckicj(1132) < (ulong)(pymsha.mckicj(3263)))
                {
                    pointless_number ^= (ulong)pymsha.mckicj(3536);
                }

                var remainder = pointless_number % (ulong)pymsha.mckicj(3537);
                if ((remainder.ToString(pymsgz.mckicg(397157)) + pymsgz.mckicg(397159)).ToArray().Count() < pymsha.mckicj(5))
                {
                    return pymsha.mckicj(1) != 0;
                }
            }
            // Stage 5 reduces this value again with its own modulus.
            return KeyPrecheckStage5<T>.Loop(pointless_number, Key);
        }
    }

    internal static class KeyPrecheckStage5<T> where T : pymolh, new()
    {
        internal static bool Loop(ulong pointless_number, string Key)
        {
            var reduced = pointless_number % (ulong)pymsha.mckicj(3538);
            pointless_number = reduced;
            // Below the threshold, the seed is eligible for the XOR and the length test.
            if ((decimal)pointless_number < new decimal(pymsha.mckicj(354)))
            {
                if (pointless_number % (ulong)pymsha.mckicj(3539) < (ulong)(pymsha.mckicj(2631)))
                {
                    pointless_number ^= (ulong)pymsha.mckicj(3540);
                }

                var remainder = pointless_number % (ulong)pymsha.mckicj(3541);
                if ((remainder.ToString(pymsgz.mckicg(397130)) + pymsgz.mckicg(397132)).ToArray().Count() < pymsha.mckicj(5))
                {
                    return pymsha.mckicj(1) != 0;
                }
            }
            // Passes on the seed and key for stage 6.
            return KeyPrecheckStage6<T>.Loop(pointless_number, Key);
        }
    }

    internal static class KeyPrecheckStage6<T> where T : pymolh, new()
    {
        internal static bool Loop(ulong pointless_number, string Key)
        {
            var reduced = pointless_number % (ulong)pymsha.mckicj(3542);
            pointless_number = reduced;
            // Same threshold index as stage 4, but the modulus before it differs, so the values
            // compared are different.
            if ((decimal)pointless_number < new decimal(pymsha.mckicj(556)))
            {
                if (pointless_number % (ulong)pymsha.mckicj(982) < (ulong)(pymsha.mckicj(3543)))
                {
                    pointless_number ^= (ulong)pymsha.mckicj(3544);
                }

                var remainder = pointless_number % (ulong)pymsha.mckicj(3545);
                if ((remainder.ToString(pymsgz.mckicg(397119)) + pymsgz.mckicg(397105)).ToArray().Count() < pymsha.mckicj(5))
                {
                    return pymsha.mckicj(1) != 0;
                }
            }
            // Continues to stage 7 with the seed as it now stands.
            return KeyPrecheckStage7<T>.Loop(pointless_number, Key);
        }
    }

    internal static class KeyPrecheckStage7<T> where T : pymolh, new()
    {
        internal static bool Loop(ulong pointless_number, string Key)
        {
            var reduced = pointless_number % (ulong)pymsha.mckicj(3546);
            pointless_number = reduced;
            // Stage 7 threshold; seeds at or above it skip straight to the chaining call.
            if ((decimal)pointless_number < new decimal(pymsha.mckicj(552)))
            {
                if (pointless_number % (ulong)pymsha.mckicj(433) < (ulong)(pymsha.mckicj(3094)))
                {
                    pointless_number ^= (ulong)pymsha.mckicj(3547);
                }

                var remainder = pointless_number % (ulong)pymsha.mckicj(3548);
                if ((remainder.ToString(pymsgz.mckicg(397092)) + pymsgz.mckicg(397094)).ToArray().Count() < pymsha.mckicj(5))
                {
                    return pymsha.mckicj(1) != 0;
                }
            }
            // Continues to the last precheck stage.
            return KeyPrecheckStage8<T>.Loop(pointless_number, Key);
        }
    }

    internal static class KeyPrecheckStage8<T> where T : pymolh, new()
    {
        internal static bool Loop(ulong pointless_number, string Key)
        {
            var reduced = pointless_number % (ulong)pymsha.mckicj(3549);
            pointless_number = reduced;
            // Last threshold check in the precheck chain.
            if ((decimal)pointless_number < new decimal(pymsha.mckicj(512)))
            {
                if (pointless_number % (ulong)pymsha.mckicj(337) < (ulong)(pymsha.mckicj(3550)))
                {
                    pointless_number ^= (ulong)pymsha.mckicj(3551);
                }

                var remainder = pointless_number % (ulong)pymsha.mckicj(3552);
                if ((remainder.ToString(pymsgz.mckicg(397065)) + pymsgz.mckicg(397067)).ToArray().Count() < pymsha.mckicj(5))
                {
                    return pymsha.mckicj(1) != 0;
                }
            }
            // Instead of another stage, the final precheck passes the seed and key to
            // pymonk<T>.Loop, whose result becomes Validate's result.
            return pymonk<T>.Loop(pointless_number, Key);
        }
    }
}
