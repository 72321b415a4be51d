/*
 * Stores custom document properties for an XML XSSF workbook in an NPOI CustomProperties object
 * handed in by the metadata adapter. Values go in through the wrapper's AddProperty and are read
 * back as the Item of the matching property. They are removed by editing the underlying property
 * list directly.
 */
using System;
using System.Linq;
using IronXL.Metadata;
using NPOI;
using NPOI.OpenXmlFormats;

namespace AlleNo.Extensions
{
    internal class XssfCustomPropertiesAdapter : ICustomProperties
    {
        internal readonly CustomProperties properties;
        internal XssfCustomPropertiesAdapter(CustomProperties prop)
        {
            properties = prop;
        }

        public void AddProperty(string propertyName, object value)
        {
            // Only double, bool, int and string values are stored; any other type, or null, adds
            // nothing.
            switch (value)
            {
                case double dblValue:
                    properties.AddProperty(propertyName, dblValue);
                    break;
                case bool boolValue:
                    properties.AddProperty(propertyName, boolValue);
                    break;
                case int intValue:
                    properties.AddProperty(propertyName, intValue);
                    break;
                case string strValue:
                    properties.AddProperty(propertyName, strValue);
                    break;
            }
        }
        public bool Contains(string propertyName)
        {
            return properties.Contains(propertyName);
        }

        public object GetValue(string propertyName)
        {
            var getValue = properties.GetProperty(propertyName);
            // When GetProperty returns null, the result is null instead of an exception.
            return getValue?.Item;
        }

        public T GetValue<T>(string propertyName)
        {
            object value = properties.GetProperty(propertyName)?.Item;
            // A null value yields default(T); a value of another type throws InvalidCastException
            // from the unboxing cast.
            return (T)(value ?? (object)default(T));
        }

        public bool TryGetValue<T>(string propertyName, out T propertyValue)
        {
            var foundProperty = properties.GetProperty(propertyName)?.Item;
            if (foundProperty is null)
            {
                propertyValue = default(T);
                return false;
            }
            if (foundProperty is T)
            {
                T value = (T)foundProperty;
                propertyValue = value;
                return true;
            }
            propertyValue = default(T);
            return false;
        }

        public bool Remove(string propertyName)
        {
            // Searches the raw property list by exact name and removes only the first match, so
            // any further entries with the same name remain.
            var propertyToRemove = (from p in properties.GetUnderlyingProperties().property where p.name == propertyName select p).FirstOrDefault();
            if (propertyToRemove != null)
            {
                properties.GetUnderlyingProperties().property.Remove(propertyToRemove);
                return true;
            }
            return false;
        }
    }
}
