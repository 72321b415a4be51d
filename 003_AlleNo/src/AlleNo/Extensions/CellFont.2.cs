/*
 * Exposes the font of one NPOI cell through IronXL's font interface, reading each attribute from
 * the font on the cell's current style. Every setter takes the same path: it asks the workbook for
 * an existing font matching the current attributes with just the one value changed, and reuses it
 * if found. Otherwise it copies the current font with CloneFont, changes that value and attaches
 * the copy with ApplyFont. Color handling is left to subclasses through the abstract Color
 * members.
 */
using IronSoftware.Drawing;
using IronXL;
using NPOI.SS.UserModel;
using NPOI.SS.Util;
using NPOI.XSSF.UserModel;
using NPOI.XSSF.Util;
using System;

namespace AlleNo.Extensions
{
    internal abstract class CellFont : IronXL.Styles.IFont
    {
        protected readonly WorkBook workBook;
        private readonly ICell cell;
        internal const string DefaultColor = "#000000";

        abstract public string Color { get; set; }
        abstract public void SetColor(string color);
        abstract public void SetColor(Color color);

        internal CellFont(ICell cell, WorkBook xSSFWorkBook)
        {
            this.cell = cell;
            workBook = xSSFWorkBook;
        }

        internal ICell Cell
        {
            get
            {
                return cell;
            }
        }

        internal IWorkbook Workbook
        {
            get
            {
                return Cell.Sheet.Workbook;
            }
        }

        /// <summary>
        /// Looked up from the cell's style on every access and never cached, so once ApplyFont
        /// gives the cell another font, later reads and setters see it.
        /// </summary>
        internal IFont Font
        {
            get
            {
                return Cell.CellStyle.GetFont(Workbook);
            }
        }

        public bool Bold
        {
            get
            {
                return Font.IsBold;
            }
            set
            {
                // Unlike the other setters, a font found here is kept only if SameColorOrNull
                // confirms its XSSF color also matches, since the lookup is given only the short
                // color index; a mismatch falls through to cloning.
                IFont fontFormatting = SameColorOrNull(Workbook.FindFont(value, Font.Color, (short)Font.FontHeight, Font.FontName, Font.IsItalic, Font.IsStrikeout, Font.TypeOffset, Font.Underline));
                if (fontFormatting != null)
                {
                    ApplyFont(fontFormatting);
                }
                else
                {
                    var newFont = CloneFont(Font);
                    newFont.IsBold = value;
                    ApplyFont(newFont);
                }
            }
        }

        public bool Italic
        {
            get
            {
                return Font.IsItalic;
            }
            set
            {
                IFont fontFormatting = Workbook.FindFont(Font.IsBold, Font.Color, (short)Font.FontHeight, Font.FontName, value, Font.IsStrikeout, Font.TypeOffset, Font.Underline);
                if (fontFormatting != null)
                {
                    ApplyFont(fontFormatting);
                }
                else
                {
                    var newFont = CloneFont(Font);
                    newFont.IsItalic = value;
                    ApplyFont(newFont);
                }
            }
        }

        public bool Strikeout
        {
            get
            {
                return Font.IsStrikeout;
            }
            set
            {
                IFont fontFormatting = Workbook.FindFont(Font.IsBold, Font.Color, (short)Font.FontHeight, Font.FontName, Font.IsItalic, value, Font.TypeOffset, Font.Underline);
                if (fontFormatting != null)
                {
                    ApplyFont(fontFormatting);
                }
                else
                {
                    var newFont = CloneFont(Font);
                    newFont.IsStrikeout = value;
                    ApplyFont(newFont);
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
                // The IronXL value is carried into NPOI's FontUnderlineType by number, so the two
                // enums are matched by numeric value, not by name; FontScript below does the same
                // into FontSuperScript.
                var setValue = (FontUnderlineType)(byte)(short)value;
                IFont fontFormatting = Workbook.FindFont(Font.IsBold, Font.Color, (short)Font.FontHeight, Font.FontName, Font.IsItalic, Font.IsStrikeout, Font.TypeOffset, setValue);
                if (fontFormatting != null)
                {
                    ApplyFont(fontFormatting);
                }
                else
                {
                    var newFont = CloneFont(Font);
                    newFont.Underline = setValue;
                    ApplyFont(newFont);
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
                var setValue = (FontSuperScript)(short)(int)value;
                IFont fontFormatting = Workbook.FindFont(Font.IsBold, Font.Color, (short)Font.FontHeight, Font.FontName, Font.IsItalic, Font.IsStrikeout, setValue, Font.Underline);
                if (fontFormatting != null)
                {
                    ApplyFont(fontFormatting);
                }
                else
                {
                    var newFont = CloneFont(Font);
                    newFont.TypeOffset = setValue;
                    ApplyFont(newFont);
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
                IFont fontFormatting = Workbook.FindFont(Font.IsBold, Font.Color, (short)Font.FontHeight, value, Font.IsItalic, Font.IsStrikeout, Font.TypeOffset, Font.Underline);
                if (fontFormatting != null)
                {
                    ApplyFont(fontFormatting);
                }
                else
                {
                    var newFont = CloneFont(Font);
                    newFont.FontName = value;
                    ApplyFont(newFont);
                }
            }
        }

        public short Height
        {
            get
            {
                // Returned as whole points, cast to short.
                return (short)Font.FontHeightInPoints;
            }
            set
            {
                // The lookup takes height in twentieths of a point, so 12 points is searched as
                // 240; the product is cast to short, which holds heights only up to 1638 points.
                IFont fontFormatting = Workbook.FindFont(Font.IsBold, Font.Color, (short)(value * 20), Font.FontName, Font.IsItalic, Font.IsStrikeout, Font.TypeOffset, Font.Underline);
                if (fontFormatting != null)
                {
                    ApplyFont(fontFormatting);
                }
                else
                {
                    var newFont = CloneFont(Font);
                    newFont.FontHeightInPoints = (short)value;
                    ApplyFont(newFont);
                }
            }
        }

        /// <summary>
        /// Each call adds a new font to the cell's workbook, copying name, height, bold, italic,
        /// strikeout, color, underline, charset and script offset from fromFont; the setters try
        /// FindFont first so that an existing font can be reused instead.
        /// </summary>
        protected IFont CloneFont(IFont fromFont)
        {
            IFont newFont = Workbook.CreateFont();
            newFont.FontName = fromFont.FontName;
            newFont.FontHeight = fromFont.FontHeight;
            newFont.IsBold = fromFont.IsBold;
            newFont.IsItalic = fromFont.IsItalic;
            newFont.IsStrikeout = fromFont.IsStrikeout;
            // XSSF fonts carry a full color object with RGB and tint, copied through SetFontColor;
            // if it has no RGB, nothing is copied and the new font keeps the color CreateFont gave
            // it. Other fonts only have the short color index.
            if (fromFont is XSSFFont from)
            {
                XSSFColor xcolor = from.GetXSSFColor();
                SetFontColor(newFont as XSSFFont, xcolor);
            }
            else
            {
                var typedFont = fromFont;
                newFont.Color = typedFont.Color;
            }
            newFont.Underline = fromFont.Underline;
            newFont.Charset = fromFont.Charset;
            newFont.TypeOffset = fromFont.TypeOffset;
            return newFont;
        }
        /// <summary>
        /// Returns found unchanged unless both it and the current font are XSSF fonts whose ARGB
        /// hex or tint differ, in which case null makes the Bold setter clone instead; a missing
        /// color counts as tint 0, and a null found passes straight through.
        /// </summary>
        private IFont SameColorOrNull(IFont found)
        {
            if (found is XSSFFont foundX && Font is XSSFFont currentX)
            {
                XSSFColor a = foundX.GetXSSFColor();
                XSSFColor b = currentX.GetXSSFColor();
                if ((a?.ARGBHex) != (b?.ARGBHex) || (a?.Tint ?? 0) != (b?.Tint ?? 0))
                    return null;
            }
            return found;
        }
        protected void SetFontColor(XSSFFont font, XSSFColor xcolor)
        {
            // Acts only when a color with RGB values is given; a null color or one without RGB
            // leaves font as it was.
            if (xcolor?.RGB is object)
            {
                // Clears the font's existing color before setting the new one; an indexed color
                // also gets its palette index, and the tint is copied onto the color the font now
                // holds.
                font.SetColor(null);
                font.SetColor(xcolor);
                if (xcolor.IsIndexed)
                    font.Color = (xcolor.Index);
                font.GetXSSFColor().Tint = (xcolor.Tint);
            }
        }

        private void ApplyFont(IFont font)
        {
            // XSSF cells go through XSSFCellUtil with the workbook cast to XSSFWorkbook; any other
            // cell type uses the generic CellUtil.SetFont.
            if (Cell is XSSFCell)
            {
                XSSFCellUtil.SetFont(Cell, Workbook as XSSFWorkbook, font);
            }
            else
            {
                NPOI.SS.Util.CellUtil.SetFont(Cell, font);
            }
        }
    }
}
