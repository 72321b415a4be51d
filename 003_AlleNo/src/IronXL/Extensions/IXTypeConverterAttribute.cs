using System;
using System.ComponentModel;
using System.Globalization;


namespace IronXL.Extensions
{
    /// <summary>
    /// Trims string data for a given class property
    /// </summary>
    internal sealed class IXTypeConverterAttribute : IXTypeConverter
    {
        /// <summary>
        /// The method that determines whether the value is converted to a given type or not
        /// </summary>
        /// <param name="ctx">The context of the conversion</param>
        /// <param name="ci">The culture (used to convert)</param>
        /// <param name="value">The object to convert</param>
        /// <param name="type">The type to convert to</param>
        public override object ConvertTo(ITypeDescriptorContext ctx, CultureInfo ci, object value, Type type)
        {
            // Checks that the value is a string
            ValidType(value, typeof(string));

            // Goes through the value (after conversion)
            if (value != null)
            {
                // Trim removes leading and trailing white space only; inner spaces stay.
                return ((string) value).Trim();
            }

            // A null value comes back as an empty string, never null.
            return string.Empty;
        }

        /// <summary>
        /// Converts object (with the attribute) from a given data into a type. 
        /// </summary>
        /// <param name="ctx">The context of the conversion</param>
        /// <param name="ci">The information regarding conversion</param>
        /// <param name="data">The data that is used to update object with (after conversion)</param>
        public override object ConvertFrom(ITypeDescriptorContext ctx, CultureInfo ci, object data) =>
            // Return the trimmed string of the data
            ((string) data).Trim();
    }
}
