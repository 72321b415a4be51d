/*
 * Checks a license key by passing a ulong value through twelve chained static steps. Each step
 * reduces the value modulo a number from imdkgw.cmwfsg, may flip bits with XOR, and can stop the
 * chain early by returning false. A step that does not stop hands its possibly changed value, the
 * key and the licensee object to the next step. The twelfth step hands them to imdjuw.gwwjyj,
 * whose result becomes the result of the whole chain. The key and licensee pass through unchanged,
 * while the value is transformed, so each step sees the output of every earlier one.
 */
using System;
using System.Linq;

namespace AlleNo.Extensions
{
    /// <summary>
    /// First link of the chain; Licensing.LicenseKeyValid calls it with the starting value from
    /// imdkgw.cmwfsg(65).
    /// </summary>
    internal static class ActivationStep1
    {
        /// <summary>
        /// Returns false, with the reduced value as text in message, when the hash-length test
        /// fails; otherwise returns whatever the rest of the chain returns, so message ends up set
        /// by the last step that ran.
        /// </summary>
        internal static bool IsProductActivated(ulong essence, string key, imdkez _company, out string message)
        {
            // The value is a by-value parameter, so this reduction affects only this step and the
            // steps it calls, never the caller's variable.
            essence = essence % (ulong)imdkgw.cmwfsg(66);
            message = "";
            // Only values below this threshold go through the XOR and the hash test; larger values
            // go straight to the next step, changed only by the reduction above.
            if ((UInt64)essence < (ulong)imdkgw.cmwfsg(67))
            {
                // The XOR applies only when this second remainder falls below its bound, so two
                // values in the same range can reach the next step differently.
                if ((UInt64)essence % (ulong)imdkgw.cmwfsg(68) < (ulong)imdkgw.cmwfsg(7))
                {
                    essence = essence ^ (ulong)imdkgw.cmwfsg(69);
                }
                // The remainder is formatted with the argument from imdkgv.cmwfsd, and d is the
                // hash code of that text, an int that can be negative.
                var d = (essence % (ulong)imdkgw.cmwfsg(60)).ToString(imdkgv.cmwfsd(16043)).GetHashCode();
                // Adding "d" to the int concatenates, so the count is the length of the hash's
                // decimal text plus one; for d = -12345 the string is "-12345d" and the count is
                // 7. A minus sign adds one character, so a negative hash passes more easily than a
                // positive one with the same digits.
                if (Enumerable.Count(Enumerable.ToArray((d + "d").ToString())) < imdkgw.cmwfsg(6))
                {
                    // The message carries the reduced and possibly XORed value, not the key.
                    message = string.Format("{0}", essence);
                    message.Substring(0, message.Length - 1);
                    return false;
                }
            }
            // message is an out parameter here as well, so the next step's assignment replaces the
            // empty message set above.
            return ActivationStep2.IsProductActivated(essence, key, _company, out message);
        }
    }

    /// <summary>
    /// Same shape as step 1 with its own indices; it receives the value already reduced and
    /// possibly XORed by step 1.
    /// </summary>
    internal static class ActivationStep2
    {
        internal static bool IsProductActivated(ulong essence, string key, imdkez _company, out string message)
        {
            essence = essence % (ulong)imdkgw.cmwfsg(70);
            message = "";
            if ((UInt64)essence < (ulong)imdkgw.cmwfsg(71))
            {
                if ((UInt64)essence % (ulong)imdkgw.cmwfsg(72) < (ulong)imdkgw.cmwfsg(40))
                {
                    essence = essence ^ (ulong)imdkgw.cmwfsg(73);
                }
                // Uses imdkgw.cmwfsg(74) as the modulus and imdkgv.cmwfsd(15928) as the format
                // argument, both different from step 1.
                var d = (essence % (ulong)imdkgw.cmwfsg(74)).ToString(imdkgv.cmwfsd(15928)).GetHashCode();
                // The length bound imdkgw.cmwfsg(6) is the same in every step, so only the hashed
                // text differs between their tests.
                if (Enumerable.Count(Enumerable.ToArray((d + "d").ToString())) < imdkgw.cmwfsg(6))
                {
                    message = string.Format("{0}", essence);
                    message.Substring(0, message.Length - 1);
                    return false;
                }
            }
            return ActivationStep3.IsProductActivated(essence, key, _company, out message);
        }
    }

    /// <summary>
    /// Third link; its XOR bound imdkgw.cmwfsg(8) is also the one step 6 uses.
    /// </summary>
    internal static class ActivationStep3
    {
        internal static bool IsProductActivated(ulong essence, string key, imdkez _company, out string message)
        {
            essence = essence % (ulong)imdkgw.cmwfsg(75);
            message = "";
            if ((UInt64)essence < (ulong)imdkgw.cmwfsg(76))
            {
                if ((UInt64)essence % (ulong)imdkgw.cmwfsg(59) < (ulong)imdkgw.cmwfsg(8))
                {
                    essence = essence ^ (ulong)imdkgw.cmwfsg(77);
                }
                var d = (essence % (ulong)imdkgw.cmwfsg(11)).ToString(imdkgv.cmwfsd(16164)).GetHashCode();
                if (Enumerable.Count(Enumerable.ToArray((d + "d").ToString())) < imdkgw.cmwfsg(6))
                {
                    message = string.Format("{0}", essence);
                    message.Substring(0, message.Length - 1);
                    return false;
                }
            }
            return ActivationStep4.IsProductActivated(essence, key, _company, out message);
        }
    }

    /// <summary>
    /// Fourth link; it shares the XOR bound imdkgw.cmwfsg(40) with step 2 but divides by a
    /// different number.
    /// </summary>
    internal static class ActivationStep4
    {
        internal static bool IsProductActivated(ulong essence, string key, imdkez _company, out string message)
        {
            essence = essence % (ulong)imdkgw.cmwfsg(78);
            message = "";
            if ((UInt64)essence < (ulong)imdkgw.cmwfsg(79))
            {
                if ((UInt64)essence % (ulong)imdkgw.cmwfsg(80) < (ulong)imdkgw.cmwfsg(40))
                {
                    essence = essence ^ (ulong)imdkgw.cmwfsg(81);
                }
                var d = (essence % (ulong)imdkgw.cmwfsg(82)).ToString(imdkgv.cmwfsd(15513)).GetHashCode();
                if (Enumerable.Count(Enumerable.ToArray((d + "d").ToString())) < imdkgw.cmwfsg(6))
                {
                    message = string.Format("{0}", essence);
                    message.Substring(0, message.Length - 1);
                    return false;
                }
            }
            return ActivationStep5.IsProductActivated(essence, key, _company, out message);
        }
    }

    /// <summary>
    /// Fifth link; the value it receives has already been reduced four times, so it is at most the
    /// smallest of the earlier moduli minus one.
    /// </summary>
    internal static class ActivationStep5
    {
        internal static bool IsProductActivated(ulong essence, string key, imdkez _company, out string message)
        {
            essence = essence % (ulong)imdkgw.cmwfsg(83);
            message = "";
            if ((UInt64)essence < (ulong)imdkgw.cmwfsg(84))
            {
                if ((UInt64)essence % (ulong)imdkgw.cmwfsg(85) < (ulong)imdkgw.cmwfsg(19))
                {
                    essence = essence ^ (ulong)imdkgw.cmwfsg(86);
                }
                var d = (essence % (ulong)imdkgw.cmwfsg(87)).ToString(imdkgv.cmwfsd(15400)).GetHashCode();
                if (Enumerable.Count(Enumerable.ToArray((d + "d").ToString())) < imdkgw.cmwfsg(6))
                {
                    message = string.Format("{0}", essence);
                    message.Substring(0, message.Length - 1);
                    return false;
                }
            }
            return ActivationStep6.IsProductActivated(essence, key, _company, out message);
        }
    }

    internal static class ActivationStep6
    {
        internal static bool IsProductActivated(ulong essence, string key, imdkez _company, out string message)
        {
            essence = essence % (ulong)imdkgw.cmwfsg(88);
            message = "";
            // If the value is already below this step's modulus, the reduction above leaves it
            // unchanged and only this threshold decides whether the test runs.
            if ((UInt64)essence < (ulong)imdkgw.cmwfsg(89))
            {
                if ((UInt64)essence % (ulong)imdkgw.cmwfsg(90) < (ulong)imdkgw.cmwfsg(8))
                {
                    essence = essence ^ (ulong)imdkgw.cmwfsg(91);
                }
                var d = (essence % (ulong)imdkgw.cmwfsg(92)).ToString(imdkgv.cmwfsd(15406)).GetHashCode();
                if (Enumerable.Count(Enumerable.ToArray((d + "d").ToString())) < imdkgw.cmwfsg(6))
                {
                    message = string.Format("{0}", essence);
                    message.Substring(0, message.Length - 1);
                    return false;
                }
            }
            return ActivationStep7.IsProductActivated(essence, key, _company, out message);
        }
    }

    internal static class ActivationStep7
    {
        internal static bool IsProductActivated(ulong essence, string key, imdkez _company, out string message)
        {
            essence = essence % (ulong)imdkgw.cmwfsg(93);
            message = "";
            // Step 7 reuses imdkgw.cmwfsg(76) as its threshold, the same value step 3 compares
            // against.
            if ((UInt64)essence < (ulong)imdkgw.cmwfsg(76))
            {
                if ((UInt64)essence % (ulong)imdkgw.cmwfsg(94) < (ulong)imdkgw.cmwfsg(34))
                {
                    essence = essence ^ (ulong)imdkgw.cmwfsg(95);
                }
                var d = (essence % (ulong)imdkgw.cmwfsg(96)).ToString(imdkgv.cmwfsd(15860)).GetHashCode();
                if (Enumerable.Count(Enumerable.ToArray((d + "d").ToString())) < imdkgw.cmwfsg(6))
                {
                    message = string.Format("{0}", essence);
                    message.Substring(0, message.Length - 1);
                    return false;
                }
            }
            return ActivationStep8.IsProductActivated(essence, key, _company, out message);
        }
    }

    /// <summary>
    /// Eighth link; it and step 9 both compare the second remainder against imdkgw.cmwfsg(49).
    /// </summary>
    internal static class ActivationStep8
    {
        internal static bool IsProductActivated(ulong essence, string key, imdkez _company, out string message)
        {
            essence = essence % (ulong)imdkgw.cmwfsg(97);
            message = "";
            if ((UInt64)essence < (ulong)imdkgw.cmwfsg(98))
            {
                if ((UInt64)essence % (ulong)imdkgw.cmwfsg(99) < (ulong)imdkgw.cmwfsg(49))
                {
                    essence = essence ^ (ulong)imdkgw.cmwfsg(100);
                }
                var d = (essence % (ulong)imdkgw.cmwfsg(101)).ToString(imdkgv.cmwfsd(15821)).GetHashCode();
                if (Enumerable.Count(Enumerable.ToArray((d + "d").ToString())) < imdkgw.cmwfsg(6))
                {
                    message = string.Format("{0}", essence);
                    message.Substring(0, message.Length - 1);
                    return false;
                }
            }
            return ActivationStep9.IsProductActivated(essence, key, _company, out message);
        }
    }

    internal static class ActivationStep9
    {
        internal static bool IsProductActivated(ulong essence, string key, imdkez _company, out string message)
        {
            essence = essence % (ulong)imdkgw.cmwfsg(102);
            message = "";
            if ((UInt64)essence < (ulong)imdkgw.cmwfsg(103))
            {
                if ((UInt64)essence % (ulong)imdkgw.cmwfsg(104) < (ulong)imdkgw.cmwfsg(49))
                {
                    essence = essence ^ (ulong)imdkgw.cmwfsg(105);
                }
                // Step 9 formats with imdkgv.cmwfsd(15066), so its hash comes from different text
                // than the other steps even for an equal remainder.
                var d = (essence % (ulong)imdkgw.cmwfsg(106)).ToString(imdkgv.cmwfsd(15066)).GetHashCode();
                if (Enumerable.Count(Enumerable.ToArray((d + "d").ToString())) < imdkgw.cmwfsg(6))
                {
                    message = string.Format("{0}", essence);
                    message.Substring(0, message.Length - 1);
                    return false;
                }
            }
            return ActivationStep10.IsProductActivated(essence, key, _company, out message);
        }
    }

    internal static class ActivationStep10
    {
        internal static bool IsProductActivated(ulong essence, string key, imdkez _company, out string message)
        {
            essence = essence % (ulong)imdkgw.cmwfsg(107);
            message = "";
            if ((UInt64)essence < (ulong)imdkgw.cmwfsg(108))
            {
                // Step 10's XOR bound is imdkgw.cmwfsg(6), the same number that serves as the
                // length bound in every step's hash test.
                if ((UInt64)essence % (ulong)imdkgw.cmwfsg(109) < (ulong)imdkgw.cmwfsg(6))
                {
                    essence = essence ^ (ulong)imdkgw.cmwfsg(110);
                }
                var d = (essence % (ulong)imdkgw.cmwfsg(111)).ToString(imdkgv.cmwfsd(15064)).GetHashCode();
                if (Enumerable.Count(Enumerable.ToArray((d + "d").ToString())) < imdkgw.cmwfsg(6))
                {
                    message = string.Format("{0}", essence);
                    message.Substring(0, message.Length - 1);
                    return false;
                }
            }
            return ActivationStep11.IsProductActivated(essence, key, _company, out message);
        }
    }

    /// <summary>
    /// Eleventh link; its XOR bound imdkgw.cmwfsg(5) is used by no other step.
    /// </summary>
    internal static class ActivationStep11
    {
        internal static bool IsProductActivated(ulong essence, string key, imdkez _company, out string message)
        {
            essence = essence % (ulong)imdkgw.cmwfsg(112);
            message = "";
            if ((UInt64)essence < (ulong)imdkgw.cmwfsg(113))
            {
                if ((UInt64)essence % (ulong)imdkgw.cmwfsg(114) < (ulong)imdkgw.cmwfsg(5))
                {
                    essence = essence ^ (ulong)imdkgw.cmwfsg(115);
                }
                var d = (essence % (ulong)imdkgw.cmwfsg(116)).ToString(imdkgv.cmwfsd(15353)).GetHashCode();
                if (Enumerable.Count(Enumerable.ToArray((d + "d").ToString())) < imdkgw.cmwfsg(6))
                {
                    message = string.Format("{0}", essence);
                    message.Substring(0, message.Length - 1);
                    return false;
                }
            }
            return ActivationStep12.IsProductActivated(essence, key, _company, out message);
        }
    }

    /// <summary>
    /// Last link of the chain; it has the same test as the others but forwards to imdjuw.gwwjyj
    /// instead of another step.
    /// </summary>
    internal static class ActivationStep12
    {
        internal static bool IsProductActivated(ulong essence, string key, imdkez _company, out string message)
        {
            essence = essence % (ulong)imdkgw.cmwfsg(117);
            message = "";
            if ((UInt64)essence < (ulong)imdkgw.cmwfsg(118))
            {
                if ((UInt64)essence % (ulong)imdkgw.cmwfsg(119) < (ulong)imdkgw.cmwfsg(34))
                {
                    essence = essence ^ (ulong)imdkgw.cmwfsg(120);
                }
                var d = (essence % (ulong)imdkgw.cmwfsg(121)).ToString(imdkgv.cmwfsd(15319)).GetHashCode();
                if (Enumerable.Count(Enumerable.ToArray((d + "d").ToString())) < imdkgw.cmwfsg(6))
                {
                    message = string.Format("{0}", essence);
                    message.Substring(0, message.Length - 1);
                    return false;
                }
            }
            // After all twelve steps pass, the final decision and message come from imdjuw.gwwjyj,
            // given the fully transformed value.
            return imdjuw.gwwjyj(essence, key, _company, out message);
        }
    }
}
