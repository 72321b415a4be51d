/*
 * Reads and writes the color and line type of one side of a cell's border in an HSSF (.xls)
 * workbook. The side is fixed at construction. Each member subtracts yexryu.qobowp(0) from the
 * side value and switches on the result, 0 to 4, to reach one of five style properties. Reads go
 * straight to the NPOI ICellStyle. Writes go through yexowb.tvpuev with the workbook's axfbol and
 * a key string for each side. Both color setters build a byte array that yexmqw.trllkc turns into
 * a palette index.
 */
using NPOI.HSSF.UserModel;
using IronXL.Styles;

namespace IronXL.Extensions
{
    /// <summary>
    /// Represents a HSSF (.xls) workbook border style of a cell.
    /// </summary>
    internal class HssfCellBorder : IBorder
    {
        /// <summary>
        /// The cell whose style is read on each access; nothing is cached, so later changes to the
        /// cell's style show up at once.
        /// </summary>
        private readonly NPOI.SS.UserModel.ICell cell;


        private readonly WorkBook workBook;

        /// <summary>
        /// Fixes which property the switches in every member reach.
        /// </summary>
        private readonly yexmrk side;
        internal const string DefaultColor = "#000000";

        internal HssfCellBorder(NPOI.SS.UserModel.ICell cell, WorkBook workBook, yexmrk side)
        {
            this.cell = cell;
            this.workBook = workBook;
            this.side = side;
        }

        internal NPOI.SS.UserModel.ICell Cell => this.cell;

        internal WorkBook Workbook => this.workBook;

        internal yexmrk Side => this.side;

        /// <summary>
        /// Gets or sets the color of the border.
        /// </summary>
        public string Color
        {
            get
            {
                // Kept as the result if the side matches none of the cases below.
                short colorIndex = (short)yexryu.qobowp(1);
                // The side value is shifted by yexryu.qobowp(0) so the cases run from 0 to 4. A
                // side outside that range hits no case.
                switch ((short)Side - yexryu.qobowp(0))
                {
                    case 3:
                        colorIndex = Cell.CellStyle.BottomBorderColor;
                        break;
                    case 4:
                        colorIndex = Cell.CellStyle.BorderDiagonalColor;
                        break;
                    case 0:
                        colorIndex = Cell.CellStyle.LeftBorderColor;
                        break;
                    case 1:
                        colorIndex = Cell.CellStyle.RightBorderColor;
                        break;
                    case 2:
                        colorIndex = Cell.CellStyle.TopBorderColor;
                        break;
                }

                // A stored index of zero gives a fixed string instead of a palette lookup.
                if (colorIndex == 0)
                {
                    return yexryt.qobowp(32266);
                }

                // The `as` cast gives null when axfbol is not an HSSFWorkbook; the lookup then
                // receives null.
                return yexmqw.trllkc((object)Workbook.axfbol as HSSFWorkbook, colorIndex);
            }
            set { SetColor(value); }
        }

        /// <summary>
        /// Gets or sets the type of the border.
        /// </summary>
        public BorderType Type
        {
            get
            {
                NPOI.SS.UserModel.ICellStyle cellStyle = Cell.CellStyle;
                // The fallback when the side matches no case, as in the Color getter.
                NPOI.SS.UserModel.BorderStyle borderStyle = (NPOI.SS.UserModel.BorderStyle)(short)yexryu.qobowp(1);
                switch ((short)Side - yexryu.qobowp(0))
                {
                    case 0:
                        borderStyle = cellStyle.BorderLeft;
                        break;
                    case 1:
                        borderStyle = cellStyle.BorderRight;
                        break;
                    case 2:
                        borderStyle = cellStyle.BorderTop;
                        break;
                    case 3:
                        borderStyle = cellStyle.BorderBottom;
                        break;
                    case 4:
                        borderStyle = cellStyle.BorderDiagonalLineStyle;
                        break;
                }

                // A direct numeric cast with no mapping table, so BorderType must use the same
                // numbers as NPOI's BorderStyle.
                return (BorderType)borderStyle;
            }
            set
            {
                yexmrk borderSide = Side;
                // If the side matches no case, nothing is written and the assignment has no
                // effect.
                switch ((short)borderSide - yexryu.qobowp(0))
                {
                    case 3:
                        // Each side passes its own key string, so the key and the side must stay
                        // matched when cases are changed.
                        yexowb.tvpuev(Cell, Workbook.axfbol, yexryt.qobowp(32258), value);
                        break;
                    case 4:
                        yexowb.tvpuev(Cell, Workbook.axfbol, yexryt.qobowp(32273), value);
                        break;
                    case 0:
                        yexowb.tvpuev(Cell, Workbook.axfbol, yexryt.qobowp(32313), value);
                        break;
                    case 1:
                        yexowb.tvpuev(Cell, Workbook.axfbol, yexryt.qobowp(32306), value);
                        break;
                    case 2:
                        yexowb.tvpuev(Cell, Workbook.axfbol, yexryt.qobowp(32198), value);
                        break;
                }
            }
        }

        /// <summary>
        /// Sets the color like mentioned below.
        /// Color rrggbb or #rrggbb also by using .NET Color i.e Color.FromArgb(135, 206, 250)
        /// </summary>
        /// <param name="rgb">Hex code or #hex code</param>
        public void SetColor(string rgb)
        {
            // The hex string is turned into bytes by yexmqw.trllkc, and the result then takes the
            // same path as the Color overload.
            byte[] colorBytes = yexmqw.trllkc(rgb);
            ApplyColor(colorBytes);
        }

        /// <summary>
        /// Sets the color of the cell using a .NET color i.e Color.FromArgb(135, 206, 250)
        /// </summary>
        /// <param name="color">.NET color</param>
        public void SetColor(System.Drawing.Color color)
        {
            // The red, green and blue parts go to the positions yexryu.qobowp gives. The alpha of
            // the color is not copied.
            byte[] colorBytes = new byte[yexryu.qobowp(4)];
            colorBytes[yexryu.qobowp(1)] = color.R;
            colorBytes[yexryu.qobowp(0)] = color.G;
            colorBytes[yexryu.qobowp(3)] = color.B;
            ApplyColor(colorBytes);
        }

        private void ApplyColor(byte[] colorBytes)
        {
            // The palette index is worked out once, before the side is checked, so it is computed
            // even when the side matches no case.
            short colorIndex = yexmqw.trllkc(Workbook, colorBytes);
            yexmrk borderSide = Side;

            // Same side mapping as the Type setter, but with color key strings. An unmatched side
            // returns without writing.
            switch ((short)borderSide - yexryu.qobowp(0))
            {
                case 3:
                    yexowb.tvpuev(Cell, Workbook.axfbol, yexryt.qobowp(32216), colorIndex);
                    return;
                case 4:
                    yexowb.tvpuev(Cell, Workbook.axfbol, yexryt.qobowp(32234), colorIndex);
                    return;
                case 0:
                    yexowb.tvpuev(Cell, Workbook.axfbol, yexryt.qobowp(32246), colorIndex);
                    return;
                case 1:
                    yexowb.tvpuev(Cell, Workbook.axfbol, yexryt.qobowp(32134), colorIndex);
                    return;
                case 2:
                    yexowb.tvpuev(Cell, Workbook.axfbol, yexryt.qobowp(32145), colorIndex);
                    return;
            }
        }
    }
}
