/*
 * Pairs an NPOI CellReference with the sheet it refers to. The reference can be built from a row
 * and column or from an address string, and Row and Column read through that stored reference.
 */
using NPOI.SS.UserModel;
using NPOI.SS.Util;

namespace IronXL.Extensions
{
    /// <summary>
    /// Represent cell reference.
    /// </summary>
    class SheetCellReference {
        private readonly CellReference cellReference;
        private readonly ISheet sheet;
        internal CellReference Reference=>cellReference;
        internal int Row=>Reference.Row;
        internal int Column=>Reference.Col;
        internal ISheet Sheet=>sheet;
        /// <summary>
        /// The sheet is only stored and is not validated against the row and column.
        /// </summary>
        internal SheetCellReference(int row, int column, ISheet sheet) {
            cellReference = new CellReference(row, column);
            this.sheet = sheet;
        }
        internal SheetCellReference(string address, ISheet sheet) {
            cellReference = new CellReference(address);
            this.sheet = sheet;
        }
    }
}
