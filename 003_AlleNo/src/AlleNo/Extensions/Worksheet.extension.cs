namespace AlleNo.Extensions
{
    using IronXL;
    using NPOI.SS.UserModel;
    using NPOI.XSSF.UserModel;
    using System;

    /// <summary>
    /// Extension methods for <see cref="IronXL.WorkSheet"/>. 
    /// </summary>
    internal static class WorksheetExtension
    {
        /// <summary>
        /// Get the number of rows and columns for the sheet as a <see cref="RangeAddress"/>
        /// </summary>
        /// <returns>RangeAddress</returns>
        internal static IronXL.RangeAddress GetWorksheetRangeAddress(ISheet npoiSheet)
        {
            // LastRowNum is zero-based, so the range ends on the last row itself.
            var rowCount = npoiSheet.LastRowNum;
            int lastColIndex = 0;
            foreach (IRow row in npoiSheet)
            {
                // LastCellNum is one past the last cell, hence the minus 1.
                lastColIndex = Math.Max(lastColIndex, row.LastCellNum - 1);
            }

            //make sure we include the header cells if any
            XSSFSheet xssfsheet = npoiSheet as XSSFSheet;
            if (xssfsheet != null)
            {
                // XSSF can report columns beyond the row cells, for example header columns.
                lastColIndex = Math.Max(lastColIndex, xssfsheet.LastColumnNum);
            }

            return new IronXL.RangeAddress(0, rowCount, 0, lastColIndex, npoiSheet);
        }


        /// <summary>
        /// Convert column index value to its equivalent Excel cell reference string.
        /// </summary>
        /// <returns>Excel cell reference string.</returns>
        internal static string GetColumnFromIndex(int index)
        {
            //zero is the starting index, but if we're talking about
            //a real column, we need to add 1 to make 
            //the cell reference correct (zero would be 'A')
            int intColumn = index + 1;
            string strColumn = string.Empty;

            while (intColumn > 0)
            {
                // Bijective base 26: index 27 gives 28, so 28 gives "B" then 1 gives "A", making
                // "AB".
                int intCurrentChar = (intColumn - 1) % 26;
                strColumn = Convert.ToChar(65 + intCurrentChar) + strColumn;
                intColumn = (intColumn - intCurrentChar) / 26;
            }

            return strColumn;
        }


        /// <summary>
        /// Convert a column reference to zero based integer index.
        /// </summary>
        /// <returns>Zero based column index.</returns>
        internal static int GetIndexFromColumn(string column)
        {
            if (string.IsNullOrEmpty(column))
            {
                throw new ArgumentNullException("GetIndexFromColumn: cell reference 'column' cannot be null, empty or contain white space.");
            }
            else
            {
                column = column.ToUpperInvariant();

                int sum = 0;
                // "AB" gives 1*26+2=28, then minus 1 gives 27. Characters other than letters are
                // not rejected.
                for (int i = 0; i < column.Length; i++)
                {
                    sum *= 26;
                    sum += (column[i] - 'A' + 1);
                }

                //teke away one, because zero based 
                return sum - 1;
            }
        }
    }
}
