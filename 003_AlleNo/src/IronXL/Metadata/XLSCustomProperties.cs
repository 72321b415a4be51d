/*
 * Exposes the custom properties of a legacy binary workbook through ICustomProperties. Each call
 * goes through the workbook's DocumentSummaryInformation, so XLSMetadata must first make sure that
 * object and its CustomProperties collection exist.
 */
using System;
using System.Collections.Generic;
using System.Linq;


namespace IronXL.Metadata
{
    internal class XLSCustomProperties : ICustomProperties
    {
        internal readonly NPOI.HSSF.UserModel.HSSFWorkbook _workbookInternal;

        internal XLSCustomProperties(NPOI.HSSF.UserModel.HSSFWorkbook workbook)
        {
            _workbookInternal = workbook;
        }

        public bool Contains(string name)
        {
            return _workbookInternal.DocumentSummaryInformation.CustomProperties.Contains(name);
        }
        public object GetValue(string name)
        {
            return this._workbookInternal.DocumentSummaryInformation.CustomProperties[name];
        }
        /// <summary>
        /// A missing name gives default(T), for example 0 for int or null for string. A stored
        /// value of another type makes the cast throw InvalidCastException.
        /// </summary>
        public T GetValue<T>(string name)
        {
            var value = _workbookInternal.DocumentSummaryInformation.CustomProperties[name];
            return (T)(value ?? default(T));
        }
        /// <summary>
        /// Unlike GetValue&lt;T&gt;, this never throws on a type mismatch. A missing name and a
        /// value of the wrong type both return false, with value left at default(T).
        /// </summary>
        public bool TryGetValue<T>(string name, out T value)
        {
            value = default(T);
            var val = _workbookInternal.DocumentSummaryInformation.CustomProperties[name];
            if (val != null)
            {
                if (val is T)
                {
                    value = (T)val;
                    return true;
                }
                value=default(T);
                return false;
            }
            return false;
        }
        /// <summary>
        /// Returns false without changing anything when the name is absent.
        /// </summary>
        public bool Remove(string name)
        {
            if (_workbookInternal.DocumentSummaryInformation.CustomProperties.ContainsKey(name))
            {
                var propertyCollection = this._workbookInternal.DocumentSummaryInformation.CustomProperties;

                propertyCollection.Remove(name);

                // After the entry is removed, the collection is assigned back through the
                // DocumentSummaryInformation setter.
                this._workbookInternal.DocumentSummaryInformation.CustomProperties = propertyCollection;

                return true;
            }
            return false;
        }

    }
}
