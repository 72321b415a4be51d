using NPOI.SS.UserModel;
using NPOI.SS.Util;

namespace IronXL.Cells
{
    /// <summary>
    /// Represents the physical address (row and column) of an Excel cell.
    /// <para>Immutable class</para>
    /// <para>This class exists to avoid tight coupling between HSSF and XSSF</para>
    /// </summary>
    internal class CellAddress {
        private readonly CellReference _cellReference;
        private readonly ISheet _sheet;
        /// <summary>
        /// Row and column are zero-based, so (2, 1) is cell B3.
        /// </summary>
        internal CellAddress(int row, int col, ISheet worksheet) {
            _cellReference = new CellReference(row, col);
            _sheet = worksheet;

        }
        /// <summary>
        /// The reference is parsed in A1 style: "B3" gives row 2, column 1.
        /// </summary>
        internal CellAddress(string cellRef, ISheet worksheet) {
            _cellReference = new CellReference(cellRef);
            _sheet = worksheet;
        }
        /// <summary>
        /// The same reference object is returned on every call.
        /// </summary>
        internal CellReference _cellAddressInternal {
            get {
                return _cellReference;
            }
        }
        internal int _row {
            get {
                return _cellAddressInternal.Row;
            }
        }

        internal int _column {
            get {
                return _cellAddressInternal.Col;
            }
        }
        internal ISheet _workSheet {
            get {
                return _sheet;
            }
        }
    }
}
