/*
 * Pairs an NPOI CellReference with the ISheet it was taken from. It can be built from zero-based
 * row and column numbers or from a reference string, and it exposes the row, column and sheet
 * read-only. A static code-mapping helper sits beside it and uses no instance state.
 */
using NPOI.SS.Util;
using NPOI.SS.UserModel;

namespace AlleNo.Extensions
{
    /// <summary>
    /// Cell reference together with the sheet it belongs to
    /// </summary>
    internal class SheetCellReference
    {
        private readonly CellReference cellReference;
        private readonly ISheet sheet;
        /// <summary>
        /// Row and column are handed straight to CellReference, and the sheet is stored as given
        /// without a null check.
        /// </summary>
        internal SheetCellReference(int row, int column, ISheet sheet)
        {
            this.cellReference = new CellReference(row, column);
            this.sheet = sheet;
        }

        internal SheetCellReference(string reference, ISheet sheet)
        {
            this.cellReference = new CellReference(reference);
            this.sheet = sheet;
        }

        internal CellReference Reference
        {
            get
            {
                return this.cellReference;
            }
        }

        internal int Row
        {
            get
            {
                return this.Reference.Row;
            }
        }

        internal int Column
        {
            get
            {
                return this.Reference.Col;
            }
        }

        internal ISheet Sheet
        {
            get
            {
                return this.sheet;
            }
        }

        /// <summary>
        /// Maps a fixed set of input codes to negative values, and every other code, including zero
        /// and negative inputs, goes to -1. For example, 61 gives -10, while 64 has no case and
        /// gives -1.
        /// </summary>
        internal static int MapCode(int code)
        {
            int result;
            switch (code)
            {
                case 58:
                    result = -7;
                    break;
                case 59:
                    result = -4;
                    break;
                case 60:
                    result = -8;
                    break;
                case 61:
                    result = -10;
                    break;
                case 62:
                    result = -12;
                    break;
                case 63:
                    result = -14;
                    break;
                case 66:
                    result = -118;
                    break;
                case 69:
                    result = -3;
                    break;
                default:
                    result = -1;
                    break;
            }
            return result;
        }
    }
}
