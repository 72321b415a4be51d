/*
 * Exposes an NPOI HSSF (binary .xls) sheet through ISheetAdapter. GetCell looks up the row, then
 * the column, and returns null when either is missing, so reading never creates empty rows or
 * cells.
 */
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;

namespace IronXL.Extensions
{
    sealed class HssfSheetAdapter : ISheetAdapter
    {
        HSSFSheet hssfSheet;

        public HssfSheetAdapter(HSSFSheet sheet)
        {
            hssfSheet = sheet;
        }

        public HSSFSheet HssfSheet
        {
            get
            {
                return hssfSheet;
            }
        }

        public CellAdapter GetCell(int rowIndex, int columnIndex)
        {
            HSSFRow ssRow = (HSSFRow)hssfSheet.GetRow(rowIndex);

            if (ssRow == null)
            {
                return null;
            }

            ICell cell = (HSSFCell)ssRow.GetCell(columnIndex);

            if (cell == null)
            {
                return null;
            }
            else
            {
                // Each call builds a new wrapper holding this adapter, so repeated lookups return
                // distinct objects.
                return new HssfCell(cell, this);
            }
        }
    }
}
