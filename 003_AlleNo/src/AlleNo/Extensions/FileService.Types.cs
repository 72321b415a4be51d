/*
 * Defines an attribute that describes a configuration collection and an abstract type converter
 * limited to strings. The attribute requires an item type. Its three element names fall back to
 * defaults when unset or set to null or empty. The converter offers an exact-type check that
 * derived converters can call before converting.
 */
using System;
using System.ComponentModel;
using System.Resources;

namespace AlleNo.Extensions
{
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Property)]
    internal sealed class ConfigCollectionAttribute : Attribute
    {
        private string addItemName;
        private string removeItemName;
        private string clearItemsName;
        private readonly Type itemType;
        /// <summary>
        /// Starts as AddRemoveClearMap unless CollectionType is set.
        /// </summary>
        private pymqis collectionType = pymqis.AddRemoveClearMap;

        public ConfigCollectionAttribute(Type itemType)
        {
            // The item type is the one required argument, so it is checked here instead of in a
            // setter.
            if (itemType == null)
                throw new ArgumentNullException(casiu.wamgrb);
            this.itemType = itemType;
        }

        public Type ItemType => itemType;

        public string AddItemName
        {
            get => addItemName ?? casiu.wamgke;
            // Null and empty values are stored as null, so the getter returns the default name
            // again; the two setters below work the same way.
            set => addItemName = !string.IsNullOrEmpty(value) ? value : null;
        }

        public string ClearItemsName
        {
            get => clearItemsName ?? casiu.wamgkw;
            set => clearItemsName = !string.IsNullOrEmpty(value) ? value : null;
        }

        public string RemoveItemName
        {
            get => removeItemName ?? casiu.wamgkr;
            set => removeItemName = !string.IsNullOrEmpty(value) ? value : null;
        }

        public pymqis CollectionType
        {
            get => collectionType;
            set => collectionType = value;
        }
    }

    internal abstract class ConfigConverterBase : TypeConverter
    {
        public override bool CanConvertTo(ITypeDescriptorContext ctx, Type type) => type == typeof(string);

        public override bool CanConvertFrom(ITypeDescriptorContext ctx, Type type) => type == typeof(string);

        internal void ValidateType(object value, Type expected)
        {
            // Null passes, but the runtime type must match exactly, so an instance of a derived
            // type throws.
            if (value == null || value.GetType() == expected)
                return;
            throw new ArgumentException(string.Format(pymqhk.ryxrwd, expected.Name));
        }
    }
}
