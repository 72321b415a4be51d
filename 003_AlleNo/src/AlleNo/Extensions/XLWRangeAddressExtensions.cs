/*
 * Converts between zero-based column indices and spreadsheet column letters, in both directions.
 */
using IronXL;
using NPOI.SS.UserModel;
using System;

namespace AlleNo.Extensions
{
    internal static class XLWRangeAddressExtensions
    {
        internal static string ToSpreadsheetColumn(int value)
        {
            // Works in bijective base 26 on the one-based number. Index 27 gives dividend 28 and
            // remainder 1, which yields B; the dividend then becomes 1, which yields A, giving AB.
            var dividend = value + 1;
            string columnName = string.Empty;

            while (dividend > 0)
            {
                int modulo = (dividend - 1) % 26;
                columnName = Convert.ToChar(65 + modulo).ToString() + columnName;
                dividend = (dividend - modulo) / 26;
            }

            return columnName;
        }

        internal static int ColumnStringToIndex(string column)
        {
            if (string.IsNullOrEmpty(column))
                throw new ArgumentNullException(nameof(column));

            column = column.ToUpperInvariant();

            var sum = 0;
            for (var i = 0; i < column.Length; i++)
            {
                sum *= 26;
                sum += (column[i] - 'A' + 1);
            }

            // AB sums to 1*26+2 = 28, which is returned as the zero-based index 27.
            return sum - 1;
        }
    }
}
