/*
 * Converts between sheet extents and column letters. GetWorksheetRangeAddress walks every row to
 * find the widest one and builds a RangeAddress that starts at zero. The two column helpers map
 * 0-based indexes to and from letter names, where A is 0 and AA is 26.
 */
using NPOI.SS.UserModel;
using NPOI.SS.Util;
using NPOI.XSSF.UserModel;
using System;

namespace IronXL.Extensions
{
    /// <summary>
    /// Internal Extensions. Provides Helper functions re. Range object
    /// </summary>
    internal static class RangeExtensions
    {
        /// <summary>
        /// Get worksheet`s range address (rows amount, columns amount)
        /// </summary>
        /// <param name="worksheet"></param>
        /// <returns>Worksheet's address</returns>
        internal static RangeAddress GetWorksheetRangeAddress(ISheet worksheet)
        {
            var firstColumn = 0;
            var lastRow = worksheet.LastRowNum;

            var lastColumn = 0;
            var rowEnum = worksheet.GetRowEnumerator();
            while (rowEnum.MoveNext())
            {
                var currentRow = (IRow)rowEnum.Current;
                // LastCellNum is one past the last cell, so subtract 1 to get a 0-based column.
                lastColumn = Math.Max(lastColumn, currentRow.LastCellNum - 1);
            }

            // For xlsx sheets the larger of the scanned width and LastColumnNum wins.
            if (worksheet is XSSFSheet xssfWorkSheet)
                lastColumn = Math.Max(lastColumn, xssfWorkSheet.LastColumnNum);

            return new RangeAddress(firstColumn, lastRow, firstColumn, lastColumn, worksheet);
        }
        internal static string NumberToExcelColumnName(int columnIndex)
        {
            /// https://stackoverflow.com/a/182924
            /// columnIndex should be 0-based
            string excelColumnName = string.Empty;

            // Example: 27 becomes 28, giving remainder 1 ('B') and then 1, giving remainder 0
            // ('A'), so the result is "AB".
            columnIndex += 1;
            while (columnIndex > 0)
            {
                int remainder = (columnIndex - 1) % 26;   // A-Z (26)

                char stub = Convert.ToChar(65 + remainder);  //Uppercase for A-Z.
                excelColumnName = stub + excelColumnName;
                columnIndex = (columnIndex - remainder) / 26;
            }

            return excelColumnName;
        }

        internal static int ExcelColumnNameToNumber(string columnName)
        {
            /// https://stackoverflow.com/a/182924
            /// returns 0-based index result (e.g. A -> 0)
            if (string.IsNullOrEmpty(columnName)) throw new ArgumentNullException(nameof(columnName));

            columnName = columnName.ToUpperInvariant();

            int sum = 0;

            for (int i = 0; i < columnName.Length; i++)
            {
                sum *= 26;
                // Example: "AB" gives 1, then 1*26+2 = 28, and 28-1 = 27.
                sum += (int)columnName[i] - 65 + 1;
            }

            return sum - 1;
        }
    }
}
