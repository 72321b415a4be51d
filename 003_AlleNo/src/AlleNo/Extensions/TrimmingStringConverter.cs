/*
 * Type converter that trims surrounding whitespace from strings in both directions, returning an
 * empty string for null when converting to.
 */
using System;
using System.ComponentModel;
using System.Globalization;

namespace AlleNo.Extensions
{
    internal sealed class TrimmingStringConverter : mafiwp
    {
        public override object ConvertTo(
          ITypeDescriptorContext ctx,
          CultureInfo ci,
          object value,
          Type type)
        {
            mafiwp.awlcgu((object)value, typeof(string));
            if (value != null)
            {
                return ((string)value).Trim();
            }

            return string.Empty;
        }

        public override object ConvertFrom(
          ITypeDescriptorContext ctx,
          CultureInfo ci,
          object data)
        {
            // Data is cast to string with no null fallback, so null or non-string input throws.
            return ((string)data).Trim();
        }
    }
}
