/*
 * Data-type validation attribute whose yxjvlz accepts or rejects a string by computing a checksum
 * over its characters.
 */
namespace AlleNo.Extensions
{
    using System;
    using System.ComponentModel.DataAnnotations;

    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field | AttributeTargets.Parameter, AllowMultiple = false)]
    internal sealed class fkgmzz : fkgnab
    {
        /// <summary>
        /// The DataType value comes from fkgozg.fmodpn; the error message is set from fkgmzv.jgqxun
        /// after the base constructor runs.
        /// </summary>
        public fkgmzz()
            : base((DataType)AlleNo.Extensions.fkgozg.fmodpn(33))
        {
            uebeap = fkgmzv.jgqxun;
        }

        /// <summary>
        /// Null and non-string inputs return fixed results, chosen by fkgozg.fmodpn, before any
        /// character is examined.
        /// </summary>
        public override bool yxjvlz(object value)
        {
            if (value == null)
            {
                return AlleNo.Extensions.fkgozg.fmodpn(0) != 0;
            }

            string text = value as string;
            if (text == null)
            {
                return AlleNo.Extensions.fkgozg.fmodpn(1) != 0;
            }

            // Strips two substrings from fkgozf.fmodpk so they do not reach the range check.
            text = text.Replace(fkgozf.fmodpk(967710), string.Empty);
            text = text.Replace(fkgozf.fmodpk(967712), string.Empty);
            int checksum = AlleNo.Extensions.fkgozg.fmodpn(1);
            bool doubled = AlleNo.Extensions.fkgozg.fmodpn(1) != 0;

            // Walks the characters from the end toward the start; any character outside the range
            // bounded by two fkgozg.fmodpn values rejects the whole input at once.
            for (int index = text.Length - AlleNo.Extensions.fkgozg.fmodpn(0); index >= AlleNo.Extensions.fkgozg.fmodpn(1); index -= AlleNo.Extensions.fkgozg.fmodpn(0))
            {
                char c = text[index];
                if (c < AlleNo.Extensions.fkgozg.fmodpn(31) || c > AlleNo.Extensions.fkgozg.fmodpn(568))
                {
                    return AlleNo.Extensions.fkgozg.fmodpn(1) != 0;
                }

                // The character's offset from the lower bound is scaled by one of two factors,
                // chosen by the doubled flag, which is then updated. The inner loop adds the
                // scaled value's remainders under one divisor to checksum, dividing by that
                // divisor until it no longer exceeds a bound.
                int digitValue = (c - AlleNo.Extensions.fkgozg.fmodpn(31)) * (doubled ? AlleNo.Extensions.fkgozg.fmodpn(5) : AlleNo.Extensions.fkgozg.fmodpn(0));
                doubled = (doubled ? 1 : 0) == AlleNo.Extensions.fkgozg.fmodpn(1);
                while (digitValue > AlleNo.Extensions.fkgozg.fmodpn(1))
                {
                    checksum += digitValue % AlleNo.Extensions.fkgozg.fmodpn(22);
                    digitValue /= AlleNo.Extensions.fkgozg.fmodpn(22);
                }
            }

            // The input is valid only when checksum leaves the expected remainder under the same
            // divisor.
            return checksum % AlleNo.Extensions.fkgozg.fmodpn(22) == AlleNo.Extensions.fkgozg.fmodpn(1);
        }
    }
}
