/*
 * Base TypeConverter that reports conversion only to and from string.
 */
using System;
using System.ComponentModel;

namespace AlleNo.Extensions
{
    internal abstract class fkgndc : TypeConverter
    {
        public override bool CanConvertTo(ITypeDescriptorContext ctx, Type type)
        {
            return type == typeof(string);
        }

        public override bool CanConvertFrom(ITypeDescriptorContext ctx, Type type)
        {
            return type == typeof(string);
        }

        /// <summary>
        /// Accepts null or an exact type match only; GetType compares exact types, so a derived
        /// instance also throws ArgumentException with the message built by fkgnbn.bxhjto.
        /// </summary>
        internal static void dwgurk(object value, Type expectedType)
        {
            if (value != null && value.GetType() != expectedType)
            {
                throw new ArgumentException(fkgnbn.bxhjto(fkgnbn.nbxnws, expectedType.Name));
            }
        }
    }
}
