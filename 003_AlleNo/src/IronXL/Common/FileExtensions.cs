/*
 * Holds the file extensions the library knows by name and checks whether a given extension is one
 * it can load.
 */
using System;
using System.Linq;

namespace IronXL.Common
{
    internal static class FileExtensions
    {
        public const string CSV = ".csv";
        public const string TSV = ".tsv";

        public const string JSON = ".json";
        public const string XML = ".xml";
        public const string XLS = ".xls";
        public const string XLSX = ".xlsx";
        public const string XLSM = ".xlsm";
        public const string XLT = ".xlt";
        public const string XLTX = ".xltx";

        public static readonly string[] SUPPORTED_FORMATS_TO_LOAD =
        {
            CSV,TSV,JSON,XML,XLS,XLSX,XLSM
        };

        public static bool IsSupported(string extension)
        {
            // Lowercases the input, so ".XLSX" passes, but the leading dot is required; ".xlt" and
            // ".xltx" return false because the load list leaves them out.
            return SUPPORTED_FORMATS_TO_LOAD.Contains(extension.ToLower());
        }
    }
}
