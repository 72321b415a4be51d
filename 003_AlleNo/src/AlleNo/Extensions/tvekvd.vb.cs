/*
 * Holds file extension constants, dot included, and answers whether an extension belongs to the
 * accepted list.
 */
using NPOI.SS.UserModel;
using System;
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class FileExtensions
    {
        //File types
        public const string Csv = ".csv";
        public const string Tsv = ".tsv";
        public const string Json = ".json";
        public const string Xml = ".xml";
        public const string Xls = ".xls";
        public const string Xlsx = ".xlsx";
        public const string Xlsm = ".xlsm";
        public const string Xlt = ".xlt";
        public const string Xltx = ".xltx";

        public static readonly string[] SupportedExtensions = new string[]
        {
            Csv, Xltx, Tsv, Json, Xml, Xls, Xlsx
        };

        /// <summary>
        /// Lowercases before the lookup, so ".XLSX" matches ".xlsx". A null argument throws on
        /// ToLower, and constants left out of SupportedExtensions are rejected.
        /// </summary>
        public static bool IsSupported(string extension)
        {
            return SupportedExtensions.Contains(extension.ToLower());
        }
    }
}
