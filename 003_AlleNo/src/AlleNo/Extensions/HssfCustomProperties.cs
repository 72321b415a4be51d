/*
 * Stores and reads named custom document properties of an NPOI HSSF workbook through its
 * DocumentSummaryInformation.CustomProperties collection. Each method fetches that collection
 * again from the wrapped workbook. AddProperty and Remove edit it and then assign it back through
 * the same property. The typed readers treat a null indexer result as absent and give default(T).
 */
using System;
using System.Collections.Generic;
using System.Linq;
using IronXL.Metadata;
using IronXL;
using System.Diagnostics.CodeAnalysis;
using NPOI.HPSF;
using IronXL.Exceptions;

namespace AlleNo.Extensions
{
    internal class HssfCustomProperties : ICustomProperties
    {
        /// <summary>
        /// The workbook whose summary information every method reads and writes; it is set once in
        /// the constructor.
        /// </summary>
        internal readonly NPOI.HSSF.UserModel.HSSFWorkbook _npoiWorkbook;

        internal HssfCustomProperties([NotNull] NPOI.HSSF.UserModel.HSSFWorkbook Workbook)
        {
            this._npoiWorkbook = Workbook;
        }

        public void AddProperty(string name, object value)
        {
            var customProperties = _npoiWorkbook.DocumentSummaryInformation.CustomProperties;
            // Only double, bool, int and string values reach Put. A value of any other type, or
            // null, matches no case, so nothing is stored, though the collection is still assigned
            // back.
            switch (value)
            {
                case double doubleValue:
                    customProperties.Put(name, doubleValue);
                    break;
                case bool boolValue:
                    customProperties.Put(name, boolValue);
                    break;
                case int intValue:
                    customProperties.Put(name, intValue);
                    break;
                case string stringValue:
                    customProperties.Put(name, stringValue);
                    break;
            }

            _npoiWorkbook.DocumentSummaryInformation.CustomProperties = customProperties;
        }

        public bool Contains(string name)
        {
            return _npoiWorkbook.DocumentSummaryInformation.CustomProperties.Contains(name);
        }

        public object GetValue(string name)
        {
            return _npoiWorkbook.DocumentSummaryInformation.CustomProperties[name];
        }

        public T GetValue<T>(string name)
        {
            var property = _npoiWorkbook.DocumentSummaryInformation.CustomProperties[name];
            if (property == null)
            {
                property = default(T);
            }
            // The cast unboxes, so T must match the stored type exactly. A stored int read as
            // double throws InvalidCastException, while a name that reads as null, asked for as
            // int, gives 0.
            return (T)property;
        }

        public bool TryGetValue<T>(string name, out T value)
        {
            var property = _npoiWorkbook.DocumentSummaryInformation.CustomProperties[name];
            if (property == null)
            {
                value = default(T);
                return false;
            }

            // A type mismatch returns false with default(T) instead of throwing: an int stored
            // under the name, read as string, gives false and null.
            if (property is T)
            {
                var typedValue = (T)property;
                value = typedValue;
                return true;
            }
            value = default(T);
            return false;
        }

        public bool Remove(string name)
        {
            // Returns true only when the name was present and has been removed; otherwise the
            // collection is not assigned back.
            if (_npoiWorkbook.DocumentSummaryInformation.CustomProperties.ContainsKey(name))
            {
                var props = _npoiWorkbook.DocumentSummaryInformation.CustomProperties;
                props.Remove(name);
                _npoiWorkbook.DocumentSummaryInformation.CustomProperties = props;
                return true;
            }
            return false;
        }
    }
}
