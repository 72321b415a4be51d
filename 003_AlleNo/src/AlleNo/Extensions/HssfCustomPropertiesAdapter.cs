/*
 * Stores custom document properties for a binary HSSF workbook in the custom property collection
 * of its document summary information. Each call reads that collection from the workbook afresh,
 * so the adapter holds nothing but the workbook.
 */
using System;
using IronXL.Metadata;
using NPOI.HPSF;
using NPOI.HSSF.UserModel;

namespace AlleNo.Extensions
{
    internal class HssfCustomPropertiesAdapter : ICustomProperties
    {
        internal readonly HSSFWorkbook workbook;

        internal HssfCustomPropertiesAdapter(HSSFWorkbook nPOIWorkbook)
        {
            workbook = nPOIWorkbook;
        }

        public void AddProperty(string propertyName, object value)
        {
            var properties = workbook.DocumentSummaryInformation.CustomProperties;
            // Only double, bool, int and string values are stored; a value of any other type, or
            // null, matches no case and adds nothing.
            switch (value)
            {
                case double dblValue:
                {
                    properties.Put(propertyName, dblValue);
                    break;
                }
                case bool boolValue:
                    properties.Put(propertyName, boolValue);
                    break;
                case int intValue:
                    properties.Put(propertyName, intValue);
                    break;
                case string strValue:
                    properties.Put(propertyName, strValue);
                    break;
            }
            // Assigns the collection back to the summary information after the Put.
            workbook.DocumentSummaryInformation.CustomProperties = properties;
        }
        public bool Contains(string propertyName)
        {
            return workbook.DocumentSummaryInformation.CustomProperties.Contains(propertyName);
        }

        public object GetValue(string propertyName)
        {
            return workbook.DocumentSummaryInformation.CustomProperties[propertyName];
        }

        public T GetValue<T>(string propertyName)
        {
            // A null lookup yields default(T). A stored value of another type throws
            // InvalidCastException, because unboxing needs the exact type: for example, an int 5
            // read as long.
            return (T)(workbook.DocumentSummaryInformation.CustomProperties[propertyName] ?? (object)default(T));
        }

        public bool TryGetValue<T>(string propertyName, out T propertyValue)
        {
            var foundValue = workbook.DocumentSummaryInformation.CustomProperties[propertyName];
            if (foundValue is null)
            {
                propertyValue = default(T);
                return false;
            }
            // Unlike GetValue<T>, a value of the wrong type is reported as false rather than
            // thrown.
            if (foundValue is T)
            {
                T value = (T)foundValue;
                propertyValue = value;
                return true;
            }
            propertyValue = default(T);
            return false;
        }

        public bool Remove(string propertyName)
        {
            // Returns false without touching the collection when the name is absent; otherwise
            // removes it and writes the collection back, as AddProperty does.
            if (workbook.DocumentSummaryInformation.CustomProperties.ContainsKey(propertyName))
            {
                CustomProperties cpcp = workbook.DocumentSummaryInformation.CustomProperties;
                cpcp.Remove(propertyName);
                workbook.DocumentSummaryInformation.CustomProperties = cpcp;
                return true;
            }
            return false;
        }
    }
}
