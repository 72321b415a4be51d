/*
 * Runs a license key, and separately an expiry date, through a long chain of numeric stages before
 * handing them to a final validator. Each stage reduces a running ulong by a modulus and may flip
 * bits with an XOR. It then either ends the chain with a fixed result or forwards the reduced
 * value, the unchanged key and the unchanged license to the next numbered stage. ValidateKey1
 * through ValidateKey18 end in LicenseKeyValidator.Validate, while IsLicenseValid seeds
 * CheckExpiry1 through CheckExpiry6, which end in LicenseExpiryCheck.Check. The only shared state
 * is the static isLocalMatch flag, read and set in ValidateKey18.
 */
using IronSoftware.Exceptions;
using System;
using System.Linq;

namespace AlleNo.Extensions
{
    /// <summary>
    /// IRONXL Extensions
    /// </summary>
    internal static partial class IronXLExtensions
    {
        /// <summary>
        /// First key stage. The out message is set on every path: here when the stage returns
        /// early, and otherwise by whichever later stage or validator ends the chain, so a caller
        /// can always read it after the call returns.
        /// </summary>
        internal static bool ValidateKey1(ulong value, string key, LicenseData license, out string message)
        {
            // Reducing first keeps value below the Get(182) modulus, so the threshold test and the
            // later remainders work on a bounded number rather than on the raw input.
            value %= (ulong)LicenseConstants.Get(182);
            if (value < (ulong)LicenseConstants.Get(183))
            {
                // The XOR runs only when the remainder falls under the smaller bound. The altered
                // value is what the rest of this stage and every later stage receive.
                if (value % (ulong)LicenseConstants.Get(184) < (ulong)LicenseConstants.Get(22))
                    value ^= (ulong)LicenseConstants.Get(185);
                // Formats the remainder with a format string and keeps only the hash code of that
                // text, so the next test sees an int and not the formatted digits.
                var c = (value % (ulong)LicenseConstants.Get(186)).ToString(LicenseStrings.Get(19588)).GetHashCode();
                // Only length is tested: the hash's decimal text, including a leading minus sign
                // when it is negative, plus a fixed suffix. For example, a hash of -123 gives four
                // characters before the suffix is added.
                if ((c.ToString() + LicenseStrings.Get(19612)).ToArray().Count() < LicenseConstants.Get(6))
                {
                    // The message embeds the value after reduction and any XOR, not the number the
                    // caller passed in.
                    message = string.Format(LicenseStrings.Get(19642), value);
                    message.Substring(LicenseConstants.Get(1), message.Length - LicenseConstants.Get(0));
                    // The early result is whatever Get(1) yields compared with zero, so this
                    // branch's outcome rests wholly on that constant.
                    return LicenseConstants.Get(1) != 0;
                }
            }
            // Otherwise the reduced value moves on, and key and license are forwarded untouched.
            return ValidateKey2(value, key, license, out message);
        }
    }


    internal static partial class IronXLExtensions
    {
        /// <summary>
        /// Second key stage, with the same shape as the first but its own constants. Its input is
        /// already below the Get(182) modulus, so if Get(187) is larger the reduction leaves it
        /// unchanged; x % m equals x whenever x &lt; m.
        /// </summary>
        internal static bool ValidateKey2(ulong value, string key, LicenseData license, out string message)
        {
            value %= (ulong)LicenseConstants.Get(187);
            if (value < (ulong)LicenseConstants.Get(188))
            {
                // The XOR is chosen by comparing a remainder with Get(5), which differs from the
                // bound used in the first stage.
                if (value % (ulong)LicenseConstants.Get(189) < (ulong)LicenseConstants.Get(5))
                    value ^= (ulong)LicenseConstants.Get(190);
                var c = (value % (ulong)LicenseConstants.Get(191)).ToString(LicenseStrings.Get(19673)).GetHashCode();
                if ((c.ToString() + LicenseStrings.Get(19481)).ToArray().Count() < LicenseConstants.Get(6))
                {
                    // The message comes from a format string specific to this stage, filled with
                    // the reduced value.
                    message = string.Format(LicenseStrings.Get(19529), value);
                    message.Substring(LicenseConstants.Get(1), message.Length - LicenseConstants.Get(0));
                    return LicenseConstants.Get(1) != 0;
                }
            }
            // Control falls through to stage three when either test above fails.
            return ValidateKey3(value, key, license, out message);
        }
    }


    internal static partial class IronXLExtensions
    {
        /// <summary>
        /// Third key stage, reached only when neither earlier stage returned early.
        /// </summary>
        internal static bool ValidateKey3(ulong value, string key, LicenseData license, out string message)
        {
            value %= (ulong)LicenseConstants.Get(192);
            if (value < (ulong)LicenseConstants.Get(193))
            {
                if (value % (ulong)LicenseConstants.Get(194) < (ulong)LicenseConstants.Get(7))
                    value ^= (ulong)LicenseConstants.Get(195);
                // The hashed text depends on both the remainder and this stage's own format
                // string, so changing either one changes which inputs stop here.
                var c = (value % (ulong)LicenseConstants.Get(196)).ToString(LicenseStrings.Get(19543)).GetHashCode();
                if ((c.ToString() + LicenseStrings.Get(19537)).ToArray().Count() < LicenseConstants.Get(6))
                {
                    message = string.Format(LicenseStrings.Get(19560), value);
                    message.Substring(LicenseConstants.Get(1), message.Length - LicenseConstants.Get(0));
                    return LicenseConstants.Get(1) != 0;
                }
            }
            // Forwards the value as it stands after this stage's reduction and any XOR.
            return ValidateKey4(value, key, license, out message);
        }
    }


    internal static partial class IronXLExtensions
    {
        /// <summary>
        /// Fourth key stage. It uses Get(17) as the XOR bound, the same bound that stages six, ten
        /// and fifteen use.
        /// </summary>
        internal static bool ValidateKey4(ulong value, string key, LicenseData license, out string message)
        {
            value %= (ulong)LicenseConstants.Get(197);
            if (value < (ulong)LicenseConstants.Get(198))
            {
                if (value % (ulong)LicenseConstants.Get(199) < (ulong)LicenseConstants.Get(17))
                    value ^= (ulong)LicenseConstants.Get(200);
                // The hash of the formatted remainder feeds only the length test below and is not
                // kept afterwards.
                var c = (value % (ulong)LicenseConstants.Get(201)).ToString(LicenseStrings.Get(19887)).GetHashCode();
                if ((c.ToString() + LicenseStrings.Get(19883)).ToArray().Count() < LicenseConstants.Get(6))
                {
                    message = string.Format(LicenseStrings.Get(19876), value);
                    message.Substring(LicenseConstants.Get(1), message.Length - LicenseConstants.Get(0));
                    return LicenseConstants.Get(1) != 0;
                }
            }
            // Passes on to stage five.
            return ValidateKey5(value, key, license, out message);
        }
    }


    internal static partial class IronXLExtensions
    {
        /// <summary>
        /// Fifth key stage. Its XOR bound, Get(22), matches the first and eighth stages, but its
        /// modulus, threshold and strings are its own.
        /// </summary>
        internal static bool ValidateKey5(ulong value, string key, LicenseData license, out string message)
        {
            value %= (ulong)LicenseConstants.Get(202);
            if (value < (ulong)LicenseConstants.Get(203))
            {
                if (value % (ulong)LicenseConstants.Get(204) < (ulong)LicenseConstants.Get(22))
                    value ^= (ulong)LicenseConstants.Get(205);
                var c = (value % (ulong)LicenseConstants.Get(206)).ToString(LicenseStrings.Get(19715)).GetHashCode();
                // As in every key stage, the length is compared with Get(6), so that bound is
                // shared across the whole chain.
                if ((c.ToString() + LicenseStrings.Get(19739)).ToArray().Count() < LicenseConstants.Get(6))
                {
                    message = string.Format(LicenseStrings.Get(19788), value);
                    message.Substring(LicenseConstants.Get(1), message.Length - LicenseConstants.Get(0));
                    return LicenseConstants.Get(1) != 0;
                }
            }
            // Falls through to stage six.
            return ValidateKey6(value, key, license, out message);
        }
    }


    internal static partial class IronXLExtensions
    {
        /// <summary>
        /// Sixth key stage.
        /// </summary>
        internal static bool ValidateKey6(ulong value, string key, LicenseData license, out string message)
        {
            value %= (ulong)LicenseConstants.Get(207);
            if (value < (ulong)LicenseConstants.Get(208))
            {
                if (value % (ulong)LicenseConstants.Get(209) < (ulong)LicenseConstants.Get(17))
                    value ^= (ulong)LicenseConstants.Get(210);
                // Hash and length test as before, using this stage's own format and suffix
                // strings.
                var c = (value % (ulong)LicenseConstants.Get(211)).ToString(LicenseStrings.Get(19828)).GetHashCode();
                if ((c.ToString() + LicenseStrings.Get(19114)).ToArray().Count() < LicenseConstants.Get(6))
                {
                    message = string.Format(LicenseStrings.Get(19143), value);
                    message.Substring(LicenseConstants.Get(1), message.Length - LicenseConstants.Get(0));
                    return LicenseConstants.Get(1) != 0;
                }
            }
            // Falls through to stage seven with the current value.
            return ValidateKey7(value, key, license, out message);
        }
    }


    internal static partial class IronXLExtensions
    {
        /// <summary>
        /// Seventh key stage. It uses Get(29) as the XOR bound, which stage nine shares.
        /// </summary>
        internal static bool ValidateKey7(ulong value, string key, LicenseData license, out string message)
        {
            value %= (ulong)LicenseConstants.Get(212);
            if (value < (ulong)LicenseConstants.Get(213))
            {
                // The XOR constant Get(215) applies only to values that pass the remainder test,
                // so two inputs can take different paths through the same stage.
                if (value % (ulong)LicenseConstants.Get(214) < (ulong)LicenseConstants.Get(29))
                    value ^= (ulong)LicenseConstants.Get(215);
                var c = (value % (ulong)LicenseConstants.Get(216)).ToString(LicenseStrings.Get(19015)).GetHashCode();
                if ((c.ToString() + LicenseStrings.Get(19438)).ToArray().Count() < LicenseConstants.Get(6))
                {
                    message = string.Format(LicenseStrings.Get(19431), value);
                    message.Substring(LicenseConstants.Get(1), message.Length - LicenseConstants.Get(0));
                    return LicenseConstants.Get(1) != 0;
                }
            }
            // Falls through to stage eight.
            return ValidateKey8(value, key, license, out message);
        }
    }


    internal static partial class IronXLExtensions
    {
        /// <summary>
        /// Eighth key stage.
        /// </summary>
        internal static bool ValidateKey8(ulong value, string key, LicenseData license, out string message)
        {
            value %= (ulong)LicenseConstants.Get(217);
            if (value < (ulong)LicenseConstants.Get(218))
            {
                if (value % (ulong)LicenseConstants.Get(219) < (ulong)LicenseConstants.Get(22))
                    value ^= (ulong)LicenseConstants.Get(220);
                // Modulus Get(221) sets the range of the remainder, and with it the possible
                // lengths of the formatted text.
                var c = (value % (ulong)LicenseConstants.Get(221)).ToString(LicenseStrings.Get(19245)).GetHashCode();
                if ((c.ToString() + LicenseStrings.Get(19240)).ToArray().Count() < LicenseConstants.Get(6))
                {
                    message = string.Format(LicenseStrings.Get(19233), value);
                    message.Substring(LicenseConstants.Get(1), message.Length - LicenseConstants.Get(0));
                    return LicenseConstants.Get(1) != 0;
                }
            }
            // Falls through to stage nine.
            return ValidateKey9(value, key, license, out message);
        }
    }


    internal static partial class IronXLExtensions
    {
        /// <summary>
        /// Ninth key stage.
        /// </summary>
        internal static bool ValidateKey9(ulong value, string key, LicenseData license, out string message)
        {
            value %= (ulong)LicenseConstants.Get(222);
            if (value < (ulong)LicenseConstants.Get(223))
            {
                if (value % (ulong)LicenseConstants.Get(224) < (ulong)LicenseConstants.Get(29))
                    value ^= (ulong)LicenseConstants.Get(225);
                // The text is built from the remainder by Get(226) and this stage's format string
                // before hashing.
                var c = (value % (ulong)LicenseConstants.Get(226)).ToString(LicenseStrings.Get(19304)).GetHashCode();
                if ((c.ToString() + LicenseStrings.Get(19298)).ToArray().Count() < LicenseConstants.Get(6))
                {
                    message = string.Format(LicenseStrings.Get(19323), value);
                    message.Substring(LicenseConstants.Get(1), message.Length - LicenseConstants.Get(0));
                    return LicenseConstants.Get(1) != 0;
                }
            }
            // Falls through to stage ten.
            return ValidateKey10(value, key, license, out message);
        }
    }


    internal static partial class IronXLExtensions
    {
        /// <summary>
        /// Tenth key stage.
        /// </summary>
        internal static bool ValidateKey10(ulong value, string key, LicenseData license, out string message)
        {
            value %= (ulong)LicenseConstants.Get(227);
            if (value < (ulong)LicenseConstants.Get(228))
            {
                if (value % (ulong)LicenseConstants.Get(229) < (ulong)LicenseConstants.Get(17))
                    value ^= (ulong)LicenseConstants.Get(230);
                // The early return below fires only when the hash text plus suffix stays shorter
                // than Get(6) characters.
                var c = (value % (ulong)LicenseConstants.Get(231)).ToString(LicenseStrings.Get(18568)).GetHashCode();
                if ((c.ToString() + LicenseStrings.Get(18564)).ToArray().Count() < LicenseConstants.Get(6))
                {
                    message = string.Format(LicenseStrings.Get(18579), value);
                    message.Substring(LicenseConstants.Get(1), message.Length - LicenseConstants.Get(0));
                    return LicenseConstants.Get(1) != 0;
                }
            }
            // Falls through to stage eleven.
            return ValidateKey11(value, key, license, out message);
        }
    }


    internal static partial class IronXLExtensions
    {
        /// <summary>
        /// Eleventh key stage. It is the only key stage that uses Get(10) as its XOR bound.
        /// </summary>
        internal static bool ValidateKey11(ulong value, string key, LicenseData license, out string message)
        {
            value %= (ulong)LicenseConstants.Get(232);
            if (value < (ulong)LicenseConstants.Get(233))
            {
                if (value % (ulong)LicenseConstants.Get(234) < (ulong)LicenseConstants.Get(10))
                    value ^= (ulong)LicenseConstants.Get(235);
                // The remainder here uses Get(236), while the first reduction above used Get(232).
                var c = (value % (ulong)LicenseConstants.Get(236)).ToString(LicenseStrings.Get(18674)).GetHashCode();
                if ((c.ToString() + LicenseStrings.Get(18471)).ToArray().Count() < LicenseConstants.Get(6))
                {
                    message = string.Format(LicenseStrings.Get(18520), value);
                    message.Substring(LicenseConstants.Get(1), message.Length - LicenseConstants.Get(0));
                    return LicenseConstants.Get(1) != 0;
                }
            }
            // Falls through to stage twelve.
            return ValidateKey12(value, key, license, out message);
        }
    }


    internal static partial class IronXLExtensions
    {
        /// <summary>
        /// Twelfth key stage. Its XOR bound, Get(23), is shared with stage thirteen.
        /// </summary>
        internal static bool ValidateKey12(ulong value, string key, LicenseData license, out string message)
        {
            value %= (ulong)LicenseConstants.Get(237);
            if (value < (ulong)LicenseConstants.Get(238))
            {
                if (value % (ulong)LicenseConstants.Get(239) < (ulong)LicenseConstants.Get(23))
                    value ^= (ulong)LicenseConstants.Get(240);
                // Remainder by Get(241), formatted and hashed as in the other stages.
                var c = (value % (ulong)LicenseConstants.Get(241)).ToString(LicenseStrings.Get(18838)).GetHashCode();
                if ((c.ToString() + LicenseStrings.Get(18062)).ToArray().Count() < LicenseConstants.Get(6))
                {
                    message = string.Format(LicenseStrings.Get(18054), value);
                    message.Substring(LicenseConstants.Get(1), message.Length - LicenseConstants.Get(0));
                    return LicenseConstants.Get(1) != 0;
                }
            }
            // Falls through to stage thirteen.
            return ValidateKey13(value, key, license, out message);
        }
    }


    internal static partial class IronXLExtensions
    {
        /// <summary>
        /// Thirteenth key stage.
        /// </summary>
        internal static bool ValidateKey13(ulong value, string key, LicenseData license, out string message)
        {
            value %= (ulong)LicenseConstants.Get(242);
            if (value < (ulong)LicenseConstants.Get(243))
            {
                if (value % (ulong)LicenseConstants.Get(244) < (ulong)LicenseConstants.Get(23))
                    value ^= (ulong)LicenseConstants.Get(245);
                // Unlike its neighbours, this stage takes the remainder by Get(102) rather than by
                // the next constant in the run it otherwise follows.
                var c = (value % (ulong)LicenseConstants.Get(102)).ToString(LicenseStrings.Get(18070)).GetHashCode();
                if ((c.ToString() + LicenseStrings.Get(18066)).ToArray().Count() < LicenseConstants.Get(6))
                {
                    message = string.Format(LicenseStrings.Get(18111), value);
                    message.Substring(LicenseConstants.Get(1), message.Length - LicenseConstants.Get(0));
                    return LicenseConstants.Get(1) != 0;
                }
            }
            // Falls through to stage fourteen.
            return ValidateKey14(value, key, license, out message);
        }
    }


    internal static partial class IronXLExtensions
    {
        /// <summary>
        /// Fourteenth key stage, which uses Get(19) as its XOR bound.
        /// </summary>
        internal static bool ValidateKey14(ulong value, string key, LicenseData license, out string message)
        {
            value %= (ulong)LicenseConstants.Get(246);
            if (value < (ulong)LicenseConstants.Get(247))
            {
                if (value % (ulong)LicenseConstants.Get(248) < (ulong)LicenseConstants.Get(19))
                    value ^= (ulong)LicenseConstants.Get(249);
                // Remainder by Get(250), formatted, then hashed.
                var c = (value % (ulong)LicenseConstants.Get(250)).ToString(LicenseStrings.Get(18164)).GetHashCode();
                if ((c.ToString() + LicenseStrings.Get(17927)).ToArray().Count() < LicenseConstants.Get(6))
                {
                    message = string.Format(LicenseStrings.Get(17940), value);
                    message.Substring(LicenseConstants.Get(1), message.Length - LicenseConstants.Get(0));
                    return LicenseConstants.Get(1) != 0;
                }
            }
            // Falls through to stage fifteen.
            return ValidateKey15(value, key, license, out message);
        }
    }


    internal static partial class IronXLExtensions
    {
        /// <summary>
        /// Fifteenth key stage.
        /// </summary>
        internal static bool ValidateKey15(ulong value, string key, LicenseData license, out string message)
        {
            value %= (ulong)LicenseConstants.Get(251);
            if (value < (ulong)LicenseConstants.Get(252))
            {
                if (value % (ulong)LicenseConstants.Get(253) < (ulong)LicenseConstants.Get(17))
                    value ^= (ulong)LicenseConstants.Get(254);
                // The format string and suffix here are this stage's own, so the length test
                // depends on both.
                var c = (value % (ulong)LicenseConstants.Get(255)).ToString(LicenseStrings.Get(18028)).GetHashCode();
                if ((c.ToString() + LicenseStrings.Get(18019)).ToArray().Count() < LicenseConstants.Get(6))
                {
                    message = string.Format(LicenseStrings.Get(18039), value);
                    message.Substring(LicenseConstants.Get(1), message.Length - LicenseConstants.Get(0));
                    return LicenseConstants.Get(1) != 0;
                }
            }
            // Falls through to stage sixteen.
            return ValidateKey16(value, key, license, out message);
        }
    }


    internal static partial class IronXLExtensions
    {
        /// <summary>
        /// Sixteenth key stage.
        /// </summary>
        internal static bool ValidateKey16(ulong value, string key, LicenseData license, out string message)
        {
            value %= (ulong)LicenseConstants.Get(256);
            if (value < (ulong)LicenseConstants.Get(257))
            {
                // The XOR test reuses Get(186), the same constant the first stage used as its
                // remainder modulus, and compares it with Get(4).
                if (value % (ulong)LicenseConstants.Get(186) < (ulong)LicenseConstants.Get(4))
                    value ^= (ulong)LicenseConstants.Get(258);
                var c = (value % (ulong)LicenseConstants.Get(259)).ToString(LicenseStrings.Get(18308)).GetHashCode();
                if ((c.ToString() + LicenseStrings.Get(18326)).ToArray().Count() < LicenseConstants.Get(6))
                {
                    message = string.Format(LicenseStrings.Get(18347), value);
                    message.Substring(LicenseConstants.Get(1), message.Length - LicenseConstants.Get(0));
                    return LicenseConstants.Get(1) != 0;
                }
            }
            // Falls through to stage seventeen.
            return ValidateKey17(value, key, license, out message);
        }
    }


    internal static partial class IronXLExtensions
    {
        /// <summary>
        /// Seventeenth and last stage built in this pattern.
        /// </summary>
        internal static bool ValidateKey17(ulong value, string key, LicenseData license, out string message)
        {
            value %= (ulong)LicenseConstants.Get(260);
            if (value < (ulong)LicenseConstants.Get(261))
            {
                // The XOR bound here is Get(6), the same constant the length test compares
                // against.
                if (value % (ulong)LicenseConstants.Get(262) < (ulong)LicenseConstants.Get(6))
                    value ^= (ulong)LicenseConstants.Get(263);
                var c = (value % (ulong)LicenseConstants.Get(264)).ToString(LicenseStrings.Get(18413)).GetHashCode();
                if ((c.ToString() + LicenseStrings.Get(18423)).ToArray().Count() < LicenseConstants.Get(6))
                {
                    message = string.Format(LicenseStrings.Get(18203), value);
                    message.Substring(LicenseConstants.Get(1), message.Length - LicenseConstants.Get(0));
                    return LicenseConstants.Get(1) != 0;
                }
            }
            // Hands the value to ValidateKey18, which works differently from the stages before it.
            return ValidateKey18(value, key, license, out message);
        }
    }


    internal static partial class IronXLExtensions
    {
        /// <summary>
        /// Process-wide flag shared by every caller of ValidateKey18 on any thread. It starts false
        /// as a static bool default.
        /// </summary>
        internal static bool isLocalMatch;

        /// <summary>
        /// Final key stage before the external validator. It does no reduction; instead it adds the
        /// current millisecond of the local clock, so the same input can give a different value
        /// from one call to the next.
        /// </summary>
        internal static bool ValidateKey18(ulong value, string key, LicenseData license, out string message)
        {
            // DateTime.Now.Millisecond is between 0 and 999, so this adds at most 999 to value.
            value += (ulong)DateTime.Now.Millisecond;
            // combined begins with the decimal digits of value, then appends the key and the
            // license formatted through a format string, which renders the license with its
            // ToString.
            var combined = value.ToString() + string.Format(LicenseStrings.Get(18235), key, license);
            // Once the flag is true it stays true for the life of the process, because nothing in
            // this class clears it, and the comparison below is then skipped on later calls.
            if (!isLocalMatch)
            {
                // Sets the flag only when combined is exactly equal, by ordinal string equality,
                // to value rendered through a second format string.
                isLocalMatch = combined == value.ToString(LicenseStrings.Get(18256));
            }

            if (isLocalMatch)
            {
                // This message is built from the license alone and does not include value.
                message = string.Format(LicenseStrings.Get(18297), license);
                message.Substring(LicenseConstants.Get(1), message.Length - LicenseConstants.Get(0));
                // This branch's result comes from Get(0), while the early returns in the earlier
                // stages use Get(1).
                return LicenseConstants.Get(0) != 0;
            }
            // When the flag is false, both the result and the message come entirely from
            // LicenseKeyValidator.Validate.
            return LicenseKeyValidator.Validate(key, license, out message);
        }
    }


    internal static partial class IronXLExtensions
    {
        /// <summary>
        /// Public entry point for the expiry check. The only thing read from license is ExpiryDate;
        /// the key is carried along until LicenseExpiryCheck.Check.
        /// </summary>
        public static bool IsLicenseValid(string key, LicenseData license)
        {
            try
            {
                // The chain is seeded from a fixed constant and not from the key or the license,
                // so every call starts the expiry stages from the same number.
                var value = (ulong)LicenseConstants.Get(265);
                // A null license throws when ExpiryDate is read, inside the try, so it reaches the
                // catch below.
                return CheckExpiry1(value, key, license.ExpiryDate);
            }
            catch (Exception ex)
            {
                // Any failure in the chain is rethrown as LicensingException with the license and
                // the trimmed message. A null message becomes an empty string, and only the
                // message text is carried over.
                throw new LicensingException(license, (ex.Message ?? "").Trim());
            }
        }
    }

    internal static partial class IronXLExtensions
    {
        /// <summary>
        /// Expiry stages follow the key stages' shape, but they compare as decimal, skip the hash,
        /// and return a bool with no message.
        /// </summary>
        internal static bool CheckExpiry1(ulong value, string key, DateTime expiry)
        {
            value %= (ulong)LicenseConstants.Get(266);
            // The ulong is widened to decimal for this comparison. Decimal holds every ulong
            // exactly, so no rounding affects the test.
            if (value < (decimal)LicenseConstants.Get(267))
            {
                if (value % (ulong)LicenseConstants.Get(268) < (ulong)LicenseConstants.Get(269))
                    value ^= (ulong)LicenseConstants.Get(270);
                // Here c is the formatted text itself, not its hash, so its length depends
                // directly on the remainder's digits and the format string.
                var c = (value % (ulong)LicenseConstants.Get(271)).ToString(LicenseStrings.Get(17562));
                if ((c + LicenseStrings.Get(17573)).ToArray().Count() < LicenseConstants.Get(6))
                {
                    // An early return here ignores the expiry date altogether.
                    return LicenseConstants.Get(1) != 0;
                }
            }
            // Forwards the reduced value, the key and the expiry date to stage two.
            return CheckExpiry2(value, key, expiry);
        }
    }

    internal static partial class IronXLExtensions
    {
        /// <summary>
        /// Second expiry stage. Because the chain starts from a fixed seed, the path through these
        /// stages is the same on every call to IsLicenseValid.
        /// </summary>
        internal static bool CheckExpiry2(ulong value, string key, DateTime expiry)
        {
            value %= (ulong)LicenseConstants.Get(272);
            // The threshold is Get(45), compared as a decimal.
            if (value < (decimal)LicenseConstants.Get(45))
            {
                if (value % (ulong)LicenseConstants.Get(273) < (ulong)LicenseConstants.Get(26))
                    value ^= (ulong)LicenseConstants.Get(274);
                // The remainder by Get(275) is formatted, and its length plus a suffix is tested
                // below.
                var c = (value % (ulong)LicenseConstants.Get(275)).ToString(LicenseStrings.Get(17586));
                if ((c + LicenseStrings.Get(17614)).ToArray().Count() < LicenseConstants.Get(6))
                {
                    return LicenseConstants.Get(1) != 0;
                }
            }
            // Falls through to stage three.
            return CheckExpiry3(value, key, expiry);
        }
    }

    internal static partial class IronXLExtensions
    {
        /// <summary>
        /// Third expiry stage.
        /// </summary>
        internal static bool CheckExpiry3(ulong value, string key, DateTime expiry)
        {
            value %= (ulong)LicenseConstants.Get(276);
            if (value < (decimal)LicenseConstants.Get(277))
            {
                if (value % (ulong)LicenseConstants.Get(278) < (ulong)LicenseConstants.Get(40))
                    value ^= (ulong)LicenseConstants.Get(279);
                // The format string Get(18258) is specific to this stage.
                var c = (value % (ulong)LicenseConstants.Get(280)).ToString(LicenseStrings.Get(18258));
                if ((c + LicenseStrings.Get(18286)).ToArray().Count() < LicenseConstants.Get(6))
                {
                    return LicenseConstants.Get(1) != 0;
                }
            }
            // Falls through to stage four.
            return CheckExpiry4(value, key, expiry);
        }
    }

    internal static partial class IronXLExtensions
    {
        /// <summary>
        /// Fourth expiry stage. It reuses Get(267) as its threshold, the same one the first expiry
        /// stage used.
        /// </summary>
        internal static bool CheckExpiry4(ulong value, string key, DateTime expiry)
        {
            value %= (ulong)LicenseConstants.Get(281);
            if (value < (decimal)LicenseConstants.Get(267))
            {
                if (value % (ulong)LicenseConstants.Get(282) < (ulong)LicenseConstants.Get(283))
                    value ^= (ulong)LicenseConstants.Get(284);
                // The text length below depends on this remainder and format, just as in the
                // stages before it.
                var c = (value % (ulong)LicenseConstants.Get(285)).ToString(LicenseStrings.Get(18299));
                if ((c + LicenseStrings.Get(17551)).ToArray().Count() < LicenseConstants.Get(6))
                {
                    return LicenseConstants.Get(1) != 0;
                }
            }
            // Falls through to stage five.
            return CheckExpiry5(value, key, expiry);
        }
    }

    internal static partial class IronXLExtensions
    {
        /// <summary>
        /// Fifth expiry stage, with Get(43) as its threshold.
        /// </summary>
        internal static bool CheckExpiry5(ulong value, string key, DateTime expiry)
        {
            value %= (ulong)LicenseConstants.Get(286);
            if (value < (decimal)LicenseConstants.Get(43))
            {
                if (value % (ulong)LicenseConstants.Get(287) < (ulong)LicenseConstants.Get(288))
                    value ^= (ulong)LicenseConstants.Get(289);
                // The remainder by Get(290) is formatted before the length test.
                var c = (value % (ulong)LicenseConstants.Get(290)).ToString(LicenseStrings.Get(17564));
                if ((c + LicenseStrings.Get(17560)).ToArray().Count() < LicenseConstants.Get(6))
                {
                    return LicenseConstants.Get(1) != 0;
                }
            }
            // Falls through to the last stage.
            return CheckExpiry6(value, key, expiry);
        }
    }

    internal static partial class IronXLExtensions
    {
        /// <summary>
        /// Last expiry stage before the external check.
        /// </summary>
        internal static bool CheckExpiry6(ulong value, string key, DateTime expiry)
        {
            value %= (ulong)LicenseConstants.Get(291);
            // Threshold Get(13), compared as a decimal.
            if (value < (decimal)LicenseConstants.Get(13))
            {
                if (value % (ulong)LicenseConstants.Get(292) < (ulong)LicenseConstants.Get(293))
                    value ^= (ulong)LicenseConstants.Get(294);
                // Formatted with Get(17584), and with the suffix appended for the length test.
                var c = (value % (ulong)LicenseConstants.Get(295)).ToString(LicenseStrings.Get(17584));
                if ((c + LicenseStrings.Get(17627)).ToArray().Count() < LicenseConstants.Get(6))
                {
                    return LicenseConstants.Get(1) != 0;
                }
            }
            // The value that reaches LicenseExpiryCheck.Check is the seed after all six reductions
            // and any XORs, together with the unchanged key and expiry date.
            return LicenseExpiryCheck.Check(value, key, expiry);
        }
    }

}
