/*
 * Computes a range from the first cell to the sheet's last row and widest column.
 */
using IronXL;
using NPOI.SS.UserModel;
using System;
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class XLWWorksheetExtensions
    {
        internal static RangeAddress BoundingAddress(this ISheet worksheet)
        {
            int m_nLastRow = worksheet.LastRowNum;
            int nMaxColumn = 0;
            var rows = worksheet.GetRowEnumerator();
            while (rows.MoveNext())
            {
                var row = (IRow)rows.Current;
                // LastCellNum is one past the last cell, hence the minus one; a negative result
                // leaves the maximum unchanged.
                nMaxColumn = Math.Max(nMaxColumn, row.LastCellNum - 1);
            };

            if (worksheet is NPOI.XSSF.UserModel.XSSFSheet xssfWs)
                nMaxColumn = Math.Max(nMaxColumn, xssfWs.LastColumnNum);

            return new RangeAddress(0, m_nLastRow, 0, nMaxColumn, worksheet);
        }
    }
}
