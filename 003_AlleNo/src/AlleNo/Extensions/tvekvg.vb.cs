/*
 * Exposes the font of one NPOI cell through the IronXL IFont interface and leaves colour handling
 * to subclasses. Each getter reads the font from the cell's current style, which is resolved again
 * on every access. Each setter first asks the workbook for an existing font that matches the
 * current attributes with the one changed; if there is one, that font is applied. Otherwise
 * CloneFont copies the current font into a new workbook font, the setter changes that one
 * attribute, and the result is applied. ApplyFont sends the chosen font to the XSSF or general
 * NPOI cell helper, so later reads see the change.
 */
using IronSoftware.Drawing;
using NPOI.XSSF.UserModel;
using NPOI.XSSF.Util;
using NPOI.SS.UserModel;
using NPOI.SS.Util;
using System;

namespace AlleNo.Extensions
{
    internal abstract class CellFont : IronXL.Styles.IFont
    {
        /// <summary>
        /// The IronXL workbook is kept for subclasses, while the NPOI workbook this class uses
        /// comes from the cell.
        /// </summary>
        protected readonly IronXL.WorkBook workBook;

        private readonly ICell cell;

        internal const string DefaultColor = "#000000";

        internal CellFont(ICell cell, IronXL.WorkBook workBook)
        {
            this.cell = cell;
            this.workBook = workBook;
        }

        internal ICell Cell
        {
            get
            {
                return this.cell;
            }
        }

        /// <summary>
        /// Reached through the cell's sheet, so fonts are searched for and created in the workbook
        /// that owns the cell.
        /// </summary>
        internal IWorkbook Workbook
        {
            get
            {
                return this.Cell.Sheet.Workbook;
            }
        }

        /// <summary>
        /// Not cached, so after ApplyFont changes the style the next read returns the new font.
        /// </summary>
        internal IFont Font
        {
            get
            {
                return this.Cell.CellStyle.GetFont(this.Workbook);
            }
        }


        public bool Bold
        {
            get
            {
                return this.Font.IsBold;
            }
            set
            {
                // Only this setter passes the found font through SameColorOrNull. A match whose
                // XSSF colour or tint differs from the current font is therefore dropped, and a
                // clone is made instead.
                IFont cellFont = SameColorOrNull(Workbook.FindFont(value, Font.Color, (short)Font.FontHeight, Font.FontName, Font.IsItalic, Font.IsStrikeout, Font.TypeOffset, Font.Underline));
                if (cellFont is object)
                {
                    ApplyFont(cellFont);
                }
                else
                {
                    // Reaching here means no reusable font was found, and the clone keeps every
                    // other attribute of the current font.
                    IFont newFont = this.CloneFont(Font);
                    newFont.IsBold = value;
                    this.ApplyFont(newFont);
                }
            }
        }

        public bool Italic
        {
            get
            {
                return this.Font.IsItalic;
            }
            set
            {
                IFont cellFont = Workbook.FindFont(Font.IsBold, Font.Color, (short)Font.FontHeight, Font.FontName, value, Font.IsStrikeout, Font.TypeOffset, Font.Underline);
                if (cellFont is object)
                {
                    ApplyFont(cellFont);
                }
                else
                {
                    IFont newFont = this.CloneFont(Font);
                    newFont.IsItalic = value;
                    this.ApplyFont(newFont);
                }
            }
        }

        public bool Strikeout
        {
            get
            {
                return this.Font.IsStrikeout;
            }
            set
            {
                IFont cellFont = Workbook.FindFont(Font.IsBold, Font.Color, (short)Font.FontHeight, Font.FontName, Font.IsItalic, value, Font.TypeOffset, Font.Underline);
                if (cellFont is object)
                {
                    ApplyFont(cellFont);
                }
                else
                {
                    IFont newFont = this.CloneFont(Font);
                    newFont.IsStrikeout = value;
                    this.ApplyFont(newFont);
                }
            }
        }

        public IronXL.Styles.FontUnderlineType Underline
        {
            get
            {
                return (IronXL.Styles.FontUnderlineType)Font.Underline;
            }
            set
            {
                IronXL.Styles.FontUnderlineType fontUnderline = value;
                // Converts through the numeric value, so an IronXL underline member maps to the
                // NPOI member with the same number.
                FontUnderlineType underline = (FontUnderlineType)(byte)(short)fontUnderline;
                IFont cellFont = Workbook.FindFont(Font.IsBold, Font.Color, (short)Font.FontHeight, Font.FontName, Font.IsItalic, Font.IsStrikeout, Font.TypeOffset, underline);
                if (cellFont is object)
                {
                    ApplyFont(cellFont);
                }
                else
                {
                    IFont newFont = this.CloneFont(Font);
                    newFont.Underline = underline;
                    this.ApplyFont(newFont);
                }
            }
        }

        public IronXL.Styles.FontScript FontScript
        {
            get
            {
                return (IronXL.Styles.FontScript)Font.TypeOffset;
            }
            set
            {
                IronXL.Styles.FontScript fontScript = value;
                // As with Underline, the IronXL script value maps to the NPOI FontSuperScript with
                // the same number.
                FontSuperScript fontSuperScript = (FontSuperScript)(short)fontScript;
                IFont cellFont = Workbook.FindFont(Font.IsBold, Font.Color, (short)Font.FontHeight, Font.FontName, Font.IsItalic, Font.IsStrikeout, fontSuperScript, Font.Underline);
                if (cellFont is object)
                {
                    ApplyFont(cellFont);
                }
                else
                {
                    IFont newFont = this.CloneFont(Font);
                    newFont.TypeOffset = fontSuperScript;
                    this.ApplyFont(newFont);
                }
            }
        }

        public string Name
        {
            get
            {
                return Font.FontName;
            }
            set
            {
                IFont cellFont = Workbook.FindFont(Font.IsBold, Font.Color, (short)Font.FontHeight, value, Font.IsItalic, Font.IsStrikeout, Font.TypeOffset, Font.Underline);
                if (cellFont is object)
                {
                    ApplyFont(cellFont);
                }
                else
                {
                    IFont newFont = this.CloneFont(Font);
                    newFont.FontName = value;
                    this.ApplyFont(newFont);
                }
            }
        }

        public short Height
        {
            get
            {
                // Truncates the point size to a whole number, so 10.5 points reads back as 10.
                return (short)Font.FontHeightInPoints;
            }
            set
            {
                // The search multiplies the point value by the factor from tvelid.vlqgvg, while
                // the clone path below sets FontHeightInPoints directly.
                IFont cellFont = Workbook.FindFont(Font.IsBold, Font.Color, (short)(value * tvelid.vlqgvg(36)), Font.FontName, Font.IsItalic, Font.IsStrikeout, Font.TypeOffset, Font.Underline);
                if (cellFont is object)
                {
                    ApplyFont(cellFont);
                }
                else
                {
                    IFont newFont = this.CloneFont(Font);
                    newFont.FontHeightInPoints = (double)value;
                    this.ApplyFont(newFont);
                }
            }
        }

        /// <summary>
        /// Every call adds a new font to the workbook, so the setters call it only when FindFont
        /// finds no match. XSSF fonts have their XSSFColor copied through CopyColor, and other
        /// fonts copy the short Color value.
        /// </summary>
        protected IFont CloneFont(IFont source)
        {
            IFont newFont = Workbook.CreateFont();
            newFont.FontName = source.FontName;
            newFont.FontHeight = source.FontHeight;
            newFont.IsBold = source.IsBold;
            newFont.IsItalic = source.IsItalic;
            newFont.IsStrikeout = source.IsStrikeout;
            XSSFFont xssfcf = source as XSSFFont;
            if (xssfcf != null)
            {
                XSSFColor fontColor = xssfcf.GetXSSFColor();
                this.CopyColor(newFont as XSSFFont, fontColor);
            }
            else
            {
                newFont.Color = source.Color;
            }
            newFont.Underline = source.Underline;
            newFont.Charset = source.Charset;
            newFont.TypeOffset = source.TypeOffset;
            return newFont;
        }

        private IFont SameColorOrNull(IFont found)
        {
            // Compares colours only when both fonts are XSSF; otherwise the found font is returned
            // unchanged, and a null found font stays null.
            if (found is XSSFFont foundX && Font is XSSFFont currentX)
            {
                XSSFColor a = foundX.GetXSSFColor();
                XSSFColor b = currentX.GetXSSFColor();
                // Null colours compare by their null ARGB hex, and a missing colour's tint counts
                // as 0, so no colour matches a colour with tint 0 and the same hex.
                if ((a?.ARGBHex) != (b?.ARGBHex) || (a?.Tint ?? 0) != (b?.Tint ?? 0))
                    return null;
            }
            return found;
        }

        /// <summary>
        /// Does nothing when the colour or its RGB is null, which leaves the new font with its
        /// default colour.
        /// </summary>
        protected void CopyColor(XSSFFont font, XSSFColor color)
        {
            if (((ExtendedColor)color)?.RGB is not null)
            {
                // The font's colour is set to null before the new one is set. An indexed colour
                // also has its index written, and the tint is copied last onto the colour the font
                // now holds.
                font.SetColor((XSSFColor)null);
                font.SetColor(color);
                if (((ExtendedColor)color).IsIndexed)
                {
                    font.Color = ((ExtendedColor)color).Index;
                }
                ((ExtendedColor)font.GetXSSFColor()).Tint = ((ExtendedColor)color).Tint;
            }
        }
        public abstract string Color { get; set; }

        public abstract void SetColor(string color);

        public abstract void SetColor(IronSoftware.Drawing.Color color);

        /// <summary>
        /// Changes the font through the cell's style rather than the cached IFont, so the Font
        /// property returns the applied font on the next read.
        /// </summary>
        private void ApplyFont(IFont font)
        {
            if (Cell is XSSFCell)
            {
                XSSFCellUtil.SetFont(Cell, Workbook as XSSFWorkbook, font);
            }
            else
            {
                CellUtil.SetFont(Cell, font);
            }
        }
    }
}
