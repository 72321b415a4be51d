using System;
using IronXL.Models;
using NPOI.SS.UserModel;

namespace IronXL.Extensions
{
    internal static class RangeResize
    {
        /// <summary>
        /// Helper method to setup the range dimensions based on Sheet usage.
        /// This helps with expense operations. E.g.: when we add a Style to all Cells in a Range,
        /// if the user does Sheet["A:Z"], we would need to apply styling for a million Cells.
        /// THis method changes the original range to Sheet["A1:Z_THE_LAST_ROW_USED"] 
        /// </summary>
        /// <param name="s"></param>
        /// <returns></returns>
        internal static RangeAddress ShrinkRange(ISheet s)
        {
            // Our starting page usage
            var lastRowUsed = s.LastRowNum;

            // The range always starts at row 0 and column 0, whatever the first used cell is.
            var firstColUsed = 0;
            var lastColUsed = 0;

            // Iterate to last row to find out which column is the longest
            var rows = s.GetRowEnumerator();
            while (rows.MoveNext())
            {
                var row = (IRow) rows.Current;
                // LastCellNum is one past the last cell, hence the minus one; a row with no cells
                // gives -1 and leaves the maximum as it is.
                lastColUsed = System.Math.Max(lastColUsed, row.LastCellNum - 1);
            }

            return new RangeAddress(0, lastRowUsed, firstColUsed, lastColUsed, s);
        }

        /// <summary>
        /// Converts a zero-based column index into its column letters, e.g. 0 gives "A" and 26 gives "AA"
        /// </summary>
        /// <param name="columnIndex"></param>
        /// <returns></returns>
        internal static string ColumnIndexToName(int columnIndex)
        {
            // Works in one-based bijective base 26, so there is no zero digit: index 27 gives 28,
            // then "B", then "AB".
            var dividend = columnIndex + 1;
            var columnName = string.Empty;

            while (dividend > 0)
            {
                var modulo = (dividend - 1) % 26;
                var letter = Convert.ToChar(65 + modulo);
                columnName = letter.ToString() + columnName;
                // Subtracting the remainder first keeps the division exact, for example (28 - 1) /
                // 26 = 1.
                dividend = (dividend - modulo) / 26;
            }

            return columnName;
        }

        /// <summary>
        /// Converts column letters into a zero-based column index, e.g. "A" gives 0 and "AA" gives 26
        /// </summary>
        /// <param name="columnName"></param>
        /// <returns></returns>
        internal static int ColumnNameToIndex(string columnName)
        {
            if (string.IsNullOrEmpty(columnName))
                throw new ArgumentNullException(nameof(columnName));

            columnName = columnName.ToUpperInvariant();

            var sum = 0;
            for (var i = 0; i < columnName.Length; i++)
            {
                sum *= 26;
                // No letter check is done, so characters outside A to Z give a meaningless index.
                // For "AB": 1 * 26 + 2 = 28, minus 1 gives 27.
                sum += columnName[i] - 'A' + 1;
            }

            return sum - 1;
        }
    }
}
