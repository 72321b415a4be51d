using CsvHelper.TypeConversion;
using System;
using System.Globalization;

namespace IronXL.Extensions
{
    /// <summary>
    /// Specifies the formats used when converting a value
    /// </summary>
    [AttributeUsage(AttributeTargets.Field | AttributeTargets.Property, AllowMultiple = false, Inherited = true)]
    internal sealed class FormatAttribute : Attribute
    {
        /// <summary>
        /// Gets the Formats
        /// </summary>
        public string[] Formats { get; private set; }

        /// <summary>
        /// The format to use when reading or writing a property or field backing a property
        /// </summary>
        /// <param name="format">The format to convert into</param>
        public FormatAttribute(string format)
        {
            // A single format is wrapped in a one-element array, so readers handle Formats the
            // same way whichever constructor was used.
            Formats = new string[] { format };
        }

        /// <summary>
        /// The format to use when reading or writing a property or field backing a property
        /// </summary>
        /// <param name="formats">The format to convert into</param>
        public FormatAttribute(params string[] formats)
        {
            // The params array is stored as passed, not copied. Calling with no arguments gives an
            // empty array, and passing null explicitly leaves Formats null.
            Formats = formats;
        }
    }

    /// <summary>
    /// Specifies the number styles used when converting a value
    /// </summary>
    [AttributeUsage(AttributeTargets.Field | AttributeTargets.Property, AllowMultiple = false, Inherited = true)]
    internal sealed class NumberStylesAttribute : Attribute
    {
        /// <summary>
        /// Gets the NumberStyles
        /// </summary>
        public NumberStyles NumberStyles { get; private set; }

        /// <summary>
        /// The number style used
        /// </summary>
        /// <param name="numberStyles">The number style to convert into</param>
        public NumberStylesAttribute(NumberStyles numberStyles)
        {
            NumberStyles = numberStyles;
        }
    }

    /// <summary>
    /// Specifies that an empty string should be used when converting to a value type 
    /// </summary>
    [AttributeUsage(AttributeTargets.Field | AttributeTargets.Property, AllowMultiple = false, Inherited = true)]
    internal sealed class EmptyStringAttribute : Attribute
    {
        /// <summary>
        /// The empty string attribute
        /// </summary>
        public EmptyStringAttribute()
        {
        }
    }

    /// <summary>
    /// Specifies a custom type converter to use when converting a type to a string and back again
    /// </summary>
    [AttributeUsage(AttributeTargets.Field | AttributeTargets.Property, AllowMultiple = false, Inherited = true)]
    internal sealed class TypeConverterAttribute : Attribute
    {
        /// <summary>
        /// The TypeConverter instance to use
        /// </summary>
        public ITypeConverter TypeConverter { get; private set; }

        /// <summary>
        /// The converter type to instantiate
        /// </summary>
        /// <param name="converterType">The converter type to check</param>
        /// <exception cref="ArgumentException">Throws if it's not an ITypeConverter child</exception>
        /// <exception cref="ArgumentNullException">Throws if the null value is passed in</exception>
        public TypeConverterAttribute(Type converterType)
        {
            // This check runs before instantiation, so a missing type surfaces as
            // ArgumentNullException rather than as a failure inside instance creation.
            if (converterType == null)
            {
                throw new ArgumentNullException(yexryt.qobowp(223984));
            }

            // The converter is created once, when the attribute is constructed, with an empty
            // argument list, so the type needs a constructor that takes no arguments. The as cast
            // yields null for a type that does not implement ITypeConverter.
            TypeConverter = yexnls.CreateInstance(converterType, Array.Empty<object>()) as ITypeConverter;
            if (TypeConverter == null)
            {
                // A null here means the created object is not an ITypeConverter, and the message
                // includes the type's full name.
                throw new ArgumentException(yexryt.qobowp(223874) + converterType.FullName + yexryt.qobowp(223899));
            }
        }
    }
}
