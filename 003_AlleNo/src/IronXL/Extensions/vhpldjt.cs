/*
 * Holds a class or property attribute that describes a part type, and a base converter that limits
 * conversions to and from string. Unset or empty attribute strings fall back to fixed default
 * texts.
 */
namespace IronXL.Extensions
{
    using System;
    using System.ComponentModel;
    using System.Runtime.Versioning;
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Property)]
    internal sealed class PartTypeAttribute : Attribute
    {
        private string name;
        private string contentType;
        private string extension;
        private readonly Type partType;
        private yexqyv kind = (yexqyv)yexryu.qobowp(0);
        public PartTypeAttribute(Type partType)
        {
            // A null type fails here, so PartType is never null.
            if (partType == null) {
                throw new ArgumentNullException(yexryt.qobowp(577860));
            }
            this.partType = partType;
        }
        public Type PartType { get {
                return partType;
            } }
        public string Name { get {
                return (name ?? yexryt.qobowp(577887));
            }
            set {
                // An empty string is stored as null, so assigning "" later reads back the fallback
                // value instead of an empty string.
                if (string.IsNullOrEmpty(value)) {
                    value = null;
                }
                name = value;
            } }
        public string Extension { get {
                return (extension ?? yexryt.qobowp(577883));
            }
            set {
                if (string.IsNullOrEmpty(value)) {
                    value = null;
                }
                extension = value;
            } }
        public string ContentType { get {
                return (contentType ?? yexryt.qobowp(577872));
            }
            set {
                if (string.IsNullOrEmpty(value)) {
                    value = null;
                }
                contentType = value;
            } }
        public yexqyv Kind { get {
                return kind;
            }
            set {
                kind = value;
            } }
    }
    internal abstract class StringTypeConverter : TypeConverter
    {
        /// <summary>
        /// Conversion is allowed only to and from string; subclasses do the actual conversion.
        /// </summary>
        public override bool CanConvertTo(ITypeDescriptorContext ctx, Type type)
        {
            return type == typeof(string);
        }
        public override bool CanConvertFrom(ITypeDescriptorContext ctx, Type type)
        {
            return type == typeof(string);
        }
        /// <summary>
        /// A null value passes; any other value must have exactly the given type, so an instance of
        /// a derived class is rejected.
        /// </summary>
        internal void EnsureType(object value, Type type)
        {
            if (value == null) {
                return;
            }
            if (value.GetType() != type) {
                throw new ArgumentException(string.Format(yexqxn.yxszaj, type.Name));
            }
        }
    }
}
