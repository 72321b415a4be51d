/*
 * Sheet-extent and column-letter helpers. GetUsedRange spans from the first cell to the last row
 * and the widest column of any row. GetColumnName and GetColumnIndex convert between zero-based
 * column numbers and letter names.
 */
using System;
using System.Linq;
using IronXL;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;

namespace AlleNo.Extensions
{
    internal static class SheetAndDatatableExtensions
    {
        internal static RangeAddress GetUsedRange(this ISheet sheet)
        {

            var lastRow = sheet.LastRowNum;
            var rows = sheet.GetRowEnumerator();
            var lastColumn = 0;
            while (rows.MoveNext())
            {
                var row = (IRow) rows.Current;
                // LastCellNum is one past the last cell, hence the minus one; a row with no cells
                // gives a negative value that Max discards.
                lastColumn = Math.Max(lastColumn, row.LastCellNum - 1);
            }

            // in XLSX the LastCellNum doesn't always return the last column value
            if (sheet is XSSFSheet)
            {
                lastColumn = Math.Max(lastColumn, ((XSSFSheet) sheet).LastColumnNum);
            }

            return new RangeAddress(0, lastRow, 0, lastColumn, sheet);
        }

        internal static string GetColumnName(int columnIndex)
        {
            // converts the column number to excel-like column 'name'
            var dividend = columnIndex + 1;
            var columnName = string.Empty;
            while (dividend > 0)
            {
                // For columnIndex 27, dividend 28 gives modulo 1 ('B'), then dividend 1 gives 'A',
                // so the name is "AB".
                var modulo = (dividend - 1)%26;
                columnName = Convert.ToChar(65 + modulo) + columnName;
                dividend = (dividend - modulo)/26;
            }

            return columnName;

        }

        internal static int GetColumnIndex(string columnName)
        {
            if (string.IsNullOrEmpty(columnName)) throw new ArgumentNullException("columnName");

            columnName = columnName.ToUpperInvariant();

            var sum = 0;

            for (var i = 0; i < columnName.Length; i++)
            {
                // For "AB", 0*26+1 gives 1, then 1*26+2 gives 28, and minus one returns 27.
                sum = sum * 26 + columnName[i] - 'A' + 1;
            }

            return sum - 1;
        }
    }
}
