/*
 * Exposes an Open XML workbook's custom properties through ICustomProperties by looking each name
 * up in NPOI's CustomProperties. Only the property's Item value is returned to callers.
 */
using System;
using System.Linq;

namespace IronXL.Metadata
{
    internal class XLSXCustomProperties : ICustomProperties
    {
        internal readonly NPOI.CustomProperties _propertiesInternal;
        internal XLSXCustomProperties(NPOI.CustomProperties properties)
        {
            _propertiesInternal = properties;
        }

        public bool Contains(string name)
        {
            return _propertiesInternal.Contains(name);
        }

        /// <summary>
        /// A missing name returns null instead of throwing.
        /// </summary>
        public object GetValue(string name)
        {
            var prop = _propertiesInternal.GetProperty(name);
            return prop?.Item;
        }

        /// <summary>
        /// A missing name gives default(T). A value of another type makes the cast throw
        /// InvalidCastException.
        /// </summary>
        public T GetValue<T>(string name)
        {
            var prop = _propertiesInternal.GetProperty(name) ;
            var value = prop != null ? prop.Item : null;
            return (T)(value ?? default(T));
        }

        /// <summary>
        /// Returns true only when the property exists and its Item is a T. A missing property and a
        /// type mismatch both return false, with value left at default(T).
        /// </summary>
        public bool TryGetValue<T>(string name, out T value)
        {
            value = default(T);
            var prop = _propertiesInternal.GetProperty(name);
           var val = prop != null ? prop.Item : null;
            if (prop != null)
            {
                if (val is T)
                {
                    value = (T)val;
                    return true;
                }
                value = default(T);
                return false;
            }
            return false;
        }
    }
}
