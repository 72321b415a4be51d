using System;
using System.Linq;
using Path = System.IO.Path;

namespace AlleNo.Extensions
{
    /// <summary>
    /// Extensions are stored lowercase with a leading dot.
    /// </summary>
    internal static class FileFormats
    {
        #region Text File Extensions
        /// <summary>
        /// Comma Separated Values file format.
        /// </summary>
        public const string CSV = ".csv";

        /// <summary>
        /// Tab-delimited file format.
        /// </summary>
        public const string TSV = ".tsv";

        /// <summary>
        /// JavaScript Object Notation file format.
        /// </summary>
        public const string JSON = ".json";

        /// <summary>
        /// Extensible Mark-up Language file format.
        /// </summary>
        public const string XML = ".xml";

        #endregion Text File Extensions

        #region Binary File Extensions
        /// <summary>
        /// (Excel 2003) Legacy Excel file format.
        /// </summary>
        public const string XLS = ".xls";

        /// <summary>
        /// (Excel 2007+ 2010+) OpenXML file format based on XML specifications. File extension uses .xlsx.
        /// </summary>
        public const string XLSX = ".xlsx";

        /// <summary>
        /// Macro-enabled file format based on Excel 2007+ file XML specifications.
        /// </summary>
        public const string XLSM = ".xlsm";

        /// <summary>
        /// Binary file for Excel template file.
        /// </summary>
        public const string XLT = ".xlt";

        /// <summary>
        /// File based on Excel file XML specifications.
        /// </summary>
        public const string XLTX = ".xltx";

        #endregion Binary File Extensions

        /// <summary>
        /// An array of common string values that are excel file formats.
        /// </summary>
        public static readonly string[] FileFormatsArray = new string[]
        {
            XLS,
            XLSX,
            XLSM,
            XLT,
            XLTX,
            CSV,
            TSV,
            JSON,
            XML
        };

        /// <summary>
        /// Checks <paramref name="format"/> if is one of <see cref="FileFormatsArray"/>.
        /// </summary>
        /// <param name="format">Format to check.</param>
        public static bool IsIngoredFormat(string format)
        {
            // Comparison lowercases the input, so ".XLSX" matches; the input must include the
            // leading dot and must not be null.
            return FileFormatsArray.Contains(format.ToLower());
        }
    }
}
