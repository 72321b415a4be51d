/*
 * Splits a preset string at its first double quote. The part before the quote, trimmed, becomes
 * the workbook name, and ExcelStringValue.Parse decodes the rest into the filter options.
 */
using System;

namespace AlleNo.Extensions
{
    internal sealed class ExcelFilterPreset
    {
        private string _workbookName;
        private ExcelStringValue _value;
        /// <summary>
        /// Each setter sets this to null.
        /// </summary>
        private string _s;

        public string WorkbookName
        {
            set
            {
                _workbookName = value;
                _s = null;
            }
        }

        public ExcelStringValue FilterOptions
        {
            get { return _value; }
            set
            {
                _value = value;
                _s = null;
            }
        }

        /// <summary>
        /// Example: Book1 "&gt;="Value,5 gives WorkbookName "Book1", operator "&gt;=" and
        /// FilterValue "5". Null input throws ArgumentNullException and empty input throws
        /// ArgumentException.
        /// </summary>
        public static ExcelFilterPreset Parse(string value)
        {
            if (value == null)
            {
                throw new ArgumentNullException("missing value");
            }

            int length = value.Length;
            if (length == 0)
            {
                throw new ArgumentException("missing value");
            }

            ExcelFilterPreset result = new ExcelFilterPreset();
            // Only the first quote splits the string, so any later quotes stay in the remainder
            // for ExcelStringValue.Parse. A leading quote gives an empty workbook name, and a
            // trailing quote leaves an empty remainder, which makes ExcelStringValue.Parse throw.
            int num = value.IndexOf('"');
            if (num == -1)
            {
                throw new ArgumentException("missing \" delimiter");
            }

            result.WorkbookName = value.Substring(0, num).Trim();
            result.FilterOptions = ExcelStringValue.Parse(value.Substring(num + 1));

            return result;
        }

        /// <summary>
        /// Internal, so outside callers obtain instances through Parse.
        /// </summary>
        internal ExcelFilterPreset()
        { }
    }
}
