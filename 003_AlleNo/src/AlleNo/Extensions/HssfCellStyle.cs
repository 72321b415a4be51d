/*
 * Implements IStyle for a cell in an HSSF workbook. Each property is read from the cell's current
 * NPOI style, and each change is written through CellUtil.SetCellStyleProperty. The constructor
 * builds one HssfCellFont and five HssfCellBorder objects over the same cell, and the matching
 * properties only hand those out. Fill is the involved part. HSSF keeps a foreground and a
 * background colour index, and a solid fill shows the foreground one. So FillPattern moves indexes
 * between the two slots when a change crosses SolidForeground, and BackgroundColor reads and
 * writes whichever slot the current pattern uses.
 */
using NPOI.SS.Util;
using IronXL;
using IronXL.Styles;
using NPOI.HSSF.UserModel;
using IronSoftware.Drawing;
using Color = IronSoftware.Drawing.Color;

namespace AlleNo.Extensions
{
    internal class HssfCellStyle : IStyle
    {
        private readonly NPOI.SS.UserModel.ICell cell;
        private readonly WorkBook workBook;


        internal const string DefaultBackgroundColor = "#ffffff";

        private readonly IFont font;
        private readonly IBorder leftBorder;
        private readonly IBorder rightBorder;
        private readonly IBorder topBorder;
        private readonly IBorder bottomBorder;
        private readonly IBorder diagonalBorder;

        /// <summary>
        /// The border helpers hold the cell rather than a style, so each of their reads sees the
        /// cell's style at that moment, even after other setters have replaced it.
        /// </summary>
        internal HssfCellStyle(NPOI.SS.UserModel.ICell _Cell, WorkBook _WorkBook)
        {
            this.cell = _Cell;
            this.workBook = _WorkBook;
            this.font = new HssfCellFont(_Cell, _WorkBook);
            this.leftBorder = new HssfCellBorder(_Cell, _WorkBook, cypkuo.ixeaxp);
            this.rightBorder = new HssfCellBorder(_Cell, _WorkBook, cypkuo.ixeaxq);
            this.topBorder = new HssfCellBorder(_Cell, _WorkBook, cypkuo.ixeaxr);
            this.bottomBorder = new HssfCellBorder(_Cell, _WorkBook, cypkuo.ixeaxs);
            this.diagonalBorder = new HssfCellBorder(_Cell, _WorkBook, cypkuo.ixeaxt);
        }

        internal NPOI.SS.UserModel.ICell Cell => this.cell;
        internal WorkBook ParentWorkBook => this.workBook;

        public IFont Font
        {
            get
            {
                return this.font;
            }
        }

        public IBorder LeftBorder
        {
            get
            {
                return this.leftBorder;
            }
        }

        public IBorder RightBorder
        {
            get
            {
                return this.rightBorder;
            }
        }

        public IBorder TopBorder
        {
            get
            {
                return this.topBorder;
            }
        }

        public IBorder BottomBorder
        {
            get
            {
                return this.bottomBorder;
            }
        }

        public IBorder DiagonalBorder
        {
            get
            {
                return this.diagonalBorder;
            }
        }

        public DiagonalBorderDirection DiagonalBorderDirection
        {
            get
            {
                // The value goes through int because BorderDiagonal and DiagonalBorderDirection
                // are matched by number; the setter casts back the same way.
                return (DiagonalBorderDirection)(int)this.Cell.CellStyle.BorderDiagonal;
            }
            set
            {
                CellUtil.SetCellStyleProperty(this.Cell, "BorderDiagonal", (NPOI.SS.UserModel.BorderDiagonal)value);
            }
        }

        public HorizontalAlignment HorizontalAlignment
        {
            get
            {
                // Enum values are cast directly between IronXL and NPOI here and in
                // VerticalAlignment and FillPattern, so both sides are taken to share numbering.
                return (HorizontalAlignment)this.Cell.CellStyle.Alignment;
            }
            set
            {
                CellUtil.SetCellStyleProperty(this.Cell, "Alignment", (NPOI.SS.UserModel.HorizontalAlignment)value);
            }
        }

        public VerticalAlignment VerticalAlignment
        {
            get
            {
                return (VerticalAlignment)this.Cell.CellStyle.VerticalAlignment;
            }
            set
            {
                CellUtil.SetCellStyleProperty(this.Cell, "VerticalAlignment", (NPOI.SS.UserModel.VerticalAlignment)value);
            }
        }

        public FillPattern FillPattern
        {
            get
            {
                return (FillPattern)this.Cell.CellStyle.FillPattern;
            }
            set
            {
                // An unchanged pattern returns before any write, so no style is created and no
                // colour index moves.
                if ((short)this.Cell.CellStyle.FillPattern == (short)value)
                    return;
                // The old pattern is captured before the write because every branch below compares
                // against what the cell had before.
                FillPattern fillPattern = this.FillPattern;
                CellUtil.SetCellStyleProperty(this.Cell, "FillPattern", (NPOI.SS.UserModel.FillPattern)value);
                // Leaving a solid fill: the foreground index is moved to the background slot and
                // the foreground index is cleared to 0.
                if (fillPattern == FillPattern.SolidForeground && value != FillPattern.SolidForeground)
                {
                    CellUtil.SetCellStyleProperty(this.Cell, "FillBackgroundColor", this.Cell.CellStyle.FillForegroundColor);
                    CellUtil.SetCellStyleProperty(this.Cell, "FillForegroundColor", (short)0);
                }
                else if (fillPattern != FillPattern.SolidForeground && value == FillPattern.SolidForeground)
                {
                    // Entering a solid fill: the background index is moved to the foreground slot
                    // and the background index is cleared to 0.
                    CellUtil.SetCellStyleProperty(this.Cell, "FillForegroundColor", this.Cell.CellStyle.FillBackgroundColor);
                    CellUtil.SetCellStyleProperty(this.Cell, "FillBackgroundColor", (short)0);
                }
                else
                {
                    // A change between two non-solid patterns keeps both indexes. Only a change
                    // away from None also clears the background index to 0 and then applies white
                    // through SetBackgroundColor.
                    if (fillPattern != FillPattern.None)
                        return;
                    CellUtil.SetCellStyleProperty(this.Cell, "FillBackgroundColor", (short)0);
                    this.SetBackgroundColor(Color.White);
                }
            }
        }

        public short Rotation
        {
            get
            {
                return this.Cell.CellStyle.Rotation;
            }
            set
            {
                CellUtil.SetCellStyleProperty(this.Cell, "Rotation", value);
            }
        }

        public short Indention
        {
            get
            {
                return this.Cell.CellStyle.Indention;
            }
            set
            {
                CellUtil.SetCellStyleProperty(this.Cell, "Indention", value);
            }
        }

        public bool WrapText
        {
            get
            {
                return this.Cell.CellStyle.WrapText;
            }
            set
            {
                CellUtil.SetCellStyleProperty(this.Cell, "WrapText", value);
            }
        }

        public bool ShrinkToFit
        {
            get
            {
                return this.Cell.CellStyle.ShrinkToFit;
            }
            set
            {
                CellUtil.SetCellStyleProperty(this.Cell, "ShrinkToFit", value);
            }
        }

        public string BackgroundColor
        {
            get
            {
                // Under a solid fill the foreground index is reported; under any other pattern,
                // None included, the background index is. Index 0 in the slot read gives
                // "#ffffff". Example: SolidForeground with FillForegroundColor 0 gives "#ffffff"
                // whatever the background index holds.
                return (this.FillPattern == FillPattern.SolidForeground ? (this.Cell.CellStyle.FillForegroundColor != 0 ? cypkuc.pcmnvt(this.ParentWorkBook.hesryq as NPOI.HSSF.UserModel.HSSFWorkbook, this.Cell.CellStyle.FillForegroundColor) : "#ffffff") : (this.Cell.CellStyle.FillBackgroundColor != 0 ? cypkuc.pcmnvt(this.ParentWorkBook.hesryq as NPOI.HSSF.UserModel.HSSFWorkbook, this.Cell.CellStyle.FillBackgroundColor) : "#ffffff"));
            }
            set
            {
                this.SetBackgroundColor(value);
            }
        }

        public void SetBackgroundColor(string colorCode)
        {
            // The string becomes bytes through cypkuc.pcmnvo, and the Color overload copies R, G
            // and B, so both reach the same write path.
            byte[] colorBytes = cypkuc.pcmnvo(colorCode);
            this.ApplyBackgroundColor(colorBytes);
        }

        public void SetBackgroundColor(Color color)
        {
            byte[] colorBytes = new byte[3];
            colorBytes[0] = color.R;
            colorBytes[1] = color.G;
            colorBytes[2] = color.B;
            this.ApplyBackgroundColor(colorBytes);

        }

        private void ApplyBackgroundColor(byte[] colorBytes)
        {
            // If the current colour string already equals the one cypkuc.pcmnvp makes from the
            // bytes, nothing is written and the pattern is left as it is.
            if(this.BackgroundColor == cypkuc.pcmnvp(colorBytes))
                return;
            // A cell with no fill pattern first gets pattern value 1. The pattern is then read
            // again, after that write, to choose the slot.
            if (this.FillPattern == FillPattern.None)
                CellUtil.SetCellStyleProperty(this.Cell, "FillPattern", (short)1);
            // The palette index is resolved only once the pattern is settled. It is stored in the
            // foreground slot under a solid fill and in the background slot otherwise, matching
            // what the getter reads.
            var color = cypkuc.pcmnvm(this.ParentWorkBook, colorBytes);
            if (this.FillPattern == FillPattern.SolidForeground)
                CellUtil.SetCellStyleProperty(this.Cell, "FillForegroundColor", color);
            else
                CellUtil.SetCellStyleProperty(this.Cell, "FillBackgroundColor", color);
        }
    }
}
