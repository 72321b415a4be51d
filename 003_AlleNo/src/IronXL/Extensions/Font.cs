using System.Drawing;
using IronXL.Interfaces;
using IronXL.Styles;
using NPOI.SS.UserModel;
using NPOI.XSSF.Model;
using NPOI.XSSF.UserModel;

namespace IronXL.Extensions
{
    internal abstract partial class Font : IronXL.Styles.IFont
    {
        #region member variables

        private readonly ICell m_cell;

        protected readonly WorkBook m_workbook;

        #endregion

        public abstract string Color { get; set; }

        public abstract void SetColor(string rgb);

        public abstract void SetColor(System.Drawing.Color color);

        internal const string DefaultColor = "#000000";

        #region internal members

        internal Font(ICell cell, WorkBook workbook)
        {
            m_cell = cell;
            m_workbook = workbook;
        }

        internal ICell TheCell => m_cell;

        /// <summary>
        /// The workbook is taken from the cell's sheet, not from m_workbook, so NPOI lookups always
        /// run against the workbook that owns the cell.
        /// </summary>
        internal IWorkbook TheWorkbook => m_cell.Sheet.Workbook;

        /// <summary>
        /// This is read again on every access, so after ApplyStyle it reflects the cell's new style
        /// rather than a cached font.
        /// </summary>
        internal XSSFFont TheFont => TheCell.CellStyle.GetFont(TheCell);
        #endregion

        public bool Bold
        {
            get { return TheFont.IsBold; }
            set
            {
                // Every setter follows the same rule: keep every other attribute of the current
                // font, change one, and reuse a matching workbook font if there is one, so that
                // repeated edits do not add duplicate fonts.
                var bold = value
                    ? FontBoldWeight.Bold
                    : FontBoldWeight.None;
                // try to find already existing font
                var existingFont = TheFont.GetXssfWorkbook().FindFont(bold, TheFont.Color,
                    (short)TheFont.FontHeight, TheFont.FontName, TheFont.IsItalic,
                    TheFont.IsStrikeout, TheFont.TypeOffset, TheFont.Underline);
                if (existingFont != null && SameColor(existingFont, TheFont))
                {
                    // apply this existing style
                    ApplyStyle(existingFont);
                }
                else
                {
                    // if for this style no existing cellStyle exists, clone current and create new
                    var newFont = CloneFont(TheFont);
                    newFont.IsBold = value;
                    ApplyStyle(newFont);
                }
            }
        }

        public bool Italic
        {
            get { return TheFont.IsItalic; }
            set
            {
                // try to find already existing font
                var existingFont = TheFont.GetXssfWorkbook().FindFont(TheFont.Boldweight, TheFont.Color,
                    (short)TheFont.FontHeight, TheFont.FontName, value,
                    TheFont.IsStrikeout, TheFont.TypeOffset, TheFont.Underline);
                if (existingFont != null)
                {
                    // apply this existing style
                    ApplyStyle(existingFont);
                }
                else
                {
                    // if for this style no existing cellStyle exists, clone current and create new
                    var newFont = CloneFont(TheFont);
                    newFont.IsItalic = value;
                    ApplyStyle(newFont);
                }
            }
        }

        public bool Strikeout
        {
            get { return TheFont.IsStrikeout; }
            set
            {
                // try to find already existing font
                var existingFont = TheFont.GetXssfWorkbook().FindFont(TheFont.Boldweight, TheFont.Color,
                    (short)TheFont.FontHeight, TheFont.FontName, TheFont.IsItalic,
                    value, TheFont.TypeOffset, TheFont.Underline);
                if (existingFont != null)
                {
                    // apply this existing style
                    ApplyStyle(existingFont);
                }
                else
                {
                    // if for this style no existing cellStyle exists, clone current and create new
                    var newFont = CloneFont(TheFont);
                    newFont.IsStrikeout = value;
                    ApplyStyle(newFont);
                }
            }
        }

        public IronXL.Styles.FontUnderlineType Underline
        {
            get { return (IronXL.Styles.FontUnderlineType)TheFont.Underline; }
            set
            {
                // The two-step cast goes through short to byte, so only values fitting a byte
                // survive; anything larger wraps instead of failing.
                var underline = (NPOI.SS.UserModel.FontUnderlineType)(byte)(short)value;

                // try to find already existing font
                var existingFont = TheFont.GetXssfWorkbook().FindFont(TheFont.Boldweight, TheFont.Color,
                    (short)TheFont.FontHeight, TheFont.FontName, TheFont.IsItalic,
                    TheFont.IsStrikeout, TheFont.TypeOffset, underline);
                if (existingFont != null)
                {
                    // apply this existing style
                    ApplyStyle(existingFont);
                }
                else
                {
                    // if for this style no existing cellStyle exists, clone current and create new
                    var newFont = CloneFont(TheFont);
                    newFont.Underline = underline;
                    ApplyStyle(newFont);
                }
            }
        }

        public FontScript FontScript
        {
            get { return (FontScript)TheFont.TypeOffset; }

            set
            {
                // The public enum value is passed straight through as the NPOI offset, so both
                // enums must keep the same numeric values.
                var script = (FontSuperScript)(short)(int)value;
                
                // try to find already existing font
                var existingFont = TheFont.GetXssfWorkbook().FindFont(TheFont.Boldweight, TheFont.Color,
                    (short)TheFont.FontHeight, TheFont.FontName, TheFont.IsItalic,
                    TheFont.IsStrikeout, script, TheFont.Underline);
                if (existingFont != null)
                {
                    // apply this existing style
                    ApplyStyle(existingFont);
                }
                else
                {
                    // if for this style no existing cellStyle exists, clone current and create new
                    var newFont = CloneFont(TheFont);
                    newFont.TypeOffset = script;
                    ApplyStyle(newFont);
                }
            }
        }

        public string Name
        {
            get { return TheFont.FontName; }

            set
            {
                // try to find already existing font
                var existingFont = TheFont.GetXssfWorkbook().FindFont(TheFont.Boldweight, TheFont.Color,
                    (short)TheFont.FontHeight, value, TheFont.IsItalic,
                    TheFont.IsStrikeout, TheFont.TypeOffset, TheFont.Underline);
                if (existingFont != null)
                {
                    // apply this existing style
                    ApplyStyle(existingFont);
                }
                else
                {
                    // if for this style no existing cellStyle exists, clone current and create new
                    var newFont = CloneFont(TheFont);
                    newFont.FontName = value;
                    ApplyStyle(newFont);
                }
            }
        }

        public short Height
        {
            // The getter truncates fractional point sizes, so 10.5 points reads back as 10.
            get { return (short)TheFont.FontHeightInPoints; }
            set
            {
                // FindFont is given the size in twentieths of a point, the same unit as
                // FontHeight, while the new font gets the raw value in points.
                var heightPoints = (short)(value * 20);
                // try to find already existing font
                var existingFont = TheFont.GetXssfWorkbook().FindFont(TheFont.Boldweight, TheFont.Color,
                    heightPoints, TheFont.FontName, TheFont.IsItalic,
                    TheFont.IsStrikeout, TheFont.TypeOffset, TheFont.Underline);
                if (existingFont != null)
                {
                    // apply this existing style
                    ApplyStyle(existingFont);
                }
                else
                {
                    // if for this style no existing cellStyle exists, clone current and create new
                    var newFont = CloneFont(TheFont);
                    newFont.FontHeightInPoints = value;
                    ApplyStyle(newFont);
                }
            }
        }

        protected void SetFontColor(Excel2007FontColor fontColor, XSSFColor color)
        {
            var rgbColor = color == null
                ? null
                : color.RGB;

            // Colours with no RGB value, and a null colour, leave the font colour unchanged.
            if (rgbColor != null)
            {
                // Clearing the colour first makes sure the old colour is gone before the new one
                // is set.
                fontColor.SetColor((XSSFColor)null);
                fontColor.SetColor(color);
                // The tint is copied after the colour is set, since SetColor is not relied on to
                // carry it over.
                fontColor.GetColor().Tint = color.Tint;
            }
        }

        #region Private methods

        private static bool SameColor(XSSFFont a, XSSFFont b)
        {
            var cx = a.GetXSSFColor();
            var cy = b.GetXSSFColor();
            if (cx == null || cy == null)
                return cx == null && cy == null;
            return cx.ARGBHex == cy.ARGBHex && cx.Tint == cy.Tint;
        }

        private void ApplyStyle(XSSFFont font)
        {
            // XSSF cells take the font through the cell extension; any other cell type goes
            // through the workbook's cell style helper.
            if (m_cell is XSSFCell)
            {
                TheCell.Extensions().SetStyle(font);
            }
            else
            {
                TheWorkbook.CellStyle().ApplyStyle(m_cell, font);
            }
        }

        #endregion
    }
}
