/*
 * Gives a cell's font editable properties without changing other cells that share its style. Each
 * setter searches the workbook for a font that matches the current font with one attribute
 * changed, and reuses it if found. For XSSF fonts, a reused font must also have the same color.
 * Otherwise the setter copies the current font into a new workbook font, changes that one
 * attribute, and applies it. Subclasses supply the color handling. Every setter goes through
 * SetFont, which picks an XSSF-specific or generic cell utility.
 */
using System;
using IronSoftware.Drawing;
using IronXL.Styles;
using NPOI.HSSF.Util;
using NPOI.SS.Util;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;
using NPOI.XSSF.Util;
using IFont = NPOI.SS.UserModel.IFont;

namespace IronXL.Cells
{
    internal abstract class CellFont : IronXL.Styles.IFont
    {
        /// <summary>
        /// Black as a hex RGB string, exposed to subclasses for their color members.
        /// </summary>
        internal const string DEFAULT_COLOR = "#000000";
        protected readonly WorkBook WorkBook;

        private readonly ICell _cell;

        internal CellFont(ICell cell, WorkBook workBook)
        {
            _cell = cell;
            WorkBook = workBook;
        }

        /// <summary>
        /// The cell is the only state kept here; workbook and font are re-read from it on each
        /// access.
        /// </summary>
        internal ICell _cellInternal => _cell;

        internal IWorkbook _workbookInternal => _cellInternal.Sheet.Workbook;

        /// <summary>
        /// Re-read on every access, so after SetFont changes the cell style this returns the new
        /// font.
        /// </summary>
        internal IFont _fontInternal => _cellInternal.CellStyle.GetFont(_workbookInternal);

        public bool Bold
        {
            get => _fontInternal.IsBold;
            set
            {
                // FindFont matches on the short color index, not the full XSSF color, so the
                // result is re-checked with SameColor before reuse.
                var s = _workbookInternal.FindFont(value,
                    _fontInternal.Color,
                    (short)_fontInternal.FontHeight,
                    _fontInternal.FontName,
                    _fontInternal.IsItalic,
                    _fontInternal.IsStrikeout,
                    _fontInternal.TypeOffset,
                    _fontInternal.Underline);
                if (s != null && SameColor(s, _fontInternal))
                    SetFont(s);
                else
                {
                    // No exact match, so a new font is created in the workbook rather than
                    // mutating the current one, which other cells may share.
                    var t = CopyFont(_fontInternal);
                    t.IsBold = value;
                    SetFont(t);
                }
            }
        }

        public bool Italic
        {
            get => _fontInternal.IsItalic;
            set
            {
                // Same find-or-copy pattern as Bold, with only the italic flag replaced.
                var s = _workbookInternal.FindFont(_fontInternal.IsBold,
                    _fontInternal.Color,
                    (short)_fontInternal.FontHeight,
                    _fontInternal.FontName,
                    value,
                    _fontInternal.IsStrikeout,
                    _fontInternal.TypeOffset,
                    _fontInternal.Underline);
                if (s != null && SameColor(s, _fontInternal))
                    SetFont(s);
                else
                {
                    var t = CopyFont(_fontInternal);
                    t.IsItalic = value;
                    SetFont(t);
                }
            }
        }

        public bool Strikeout
        {
            get => _fontInternal.IsStrikeout;
            set
            {
                // Same find-or-copy pattern, replacing only the strikeout flag.
                var s = _workbookInternal.FindFont(_fontInternal.IsBold,
                    _fontInternal.Color,
                    (short)_fontInternal.FontHeight,
                    _fontInternal.FontName,
                    _fontInternal.IsItalic,
                    value,
                    _fontInternal.TypeOffset,
                    _fontInternal.Underline);
                if (s != null && SameColor(s, _fontInternal))
                    SetFont(s);
                else
                {
                    var t = CopyFont(_fontInternal);
                    t.IsStrikeout = value;
                    SetFont(t);
                }
            }
        }

        public IronXL.Styles.FontUnderlineType Underline
        {
            // Relies on the IronXL enum sharing numeric values with the NPOI underline enum.
            get => (IronXL.Styles.FontUnderlineType)_fontInternal.Underline;
            set
            {
                // Converts the enum through short to the byte NPOI uses for underline type, so the
                // value passed to FindFont and assigned on the copy is the same.
                var u = (byte) (short) value;
                var s = _workbookInternal.FindFont(_fontInternal.IsBold,
                    _fontInternal.Color,
                    (short)_fontInternal.FontHeight,
                    _fontInternal.FontName,
                    _fontInternal.IsItalic,
                    _fontInternal.IsStrikeout,
                    _fontInternal.TypeOffset,
                    (NPOI.SS.UserModel.FontUnderlineType)u);
                if (s != null && SameColor(s, _fontInternal))
                    SetFont(s);
                else
                {
                    var t = CopyFont(_fontInternal);
                    t.Underline = (NPOI.SS.UserModel.FontUnderlineType)u;
                    SetFont(t);
                }
            }
        }

        public FontScript FontScript
        {
            // Maps NPOI's type offset (normal, super, sub) directly onto FontScript by numeric
            // value.
            get => (FontScript)_fontInternal.TypeOffset;
            set
            {
                // The same converted value is used for the search and for the copy.
                var u = (short)(int) value;
                var s = _workbookInternal.FindFont(_fontInternal.IsBold,
                    _fontInternal.Color,
                    (short)_fontInternal.FontHeight,
                    _fontInternal.FontName,
                    _fontInternal.IsItalic,
                    _fontInternal.IsStrikeout,
                    (FontSuperScript)u,
                    _fontInternal.Underline);
                if (s != null && SameColor(s, _fontInternal))
                    SetFont(s);
                else
                {
                    var t = CopyFont(_fontInternal);
                    t.TypeOffset = (FontSuperScript)u;
                    SetFont(t);
                }
            }
        }

        public string Name
        {
            get => _fontInternal.FontName;
            set
            {
                // The new name is searched with every other attribute unchanged; a null or
                // unmatched name falls through to the copy branch.
                var s = _workbookInternal.FindFont(_fontInternal.IsBold,
                    _fontInternal.Color,
                    (short)_fontInternal.FontHeight,
                    value,
                    _fontInternal.IsItalic,
                    _fontInternal.IsStrikeout,
                    _fontInternal.TypeOffset,
                    _fontInternal.Underline);
                if (s != null && SameColor(s, _fontInternal))
                    SetFont(s);
                else
                {
                    var t = CopyFont(_fontInternal);
                    t.FontName = value;
                    SetFont(t);
                }
            }
        }

        public short Height
        {
            // FontHeightInPoints is cast to short, so fractional point sizes are truncated when
            // read.
            get => (short) _fontInternal.FontHeightInPoints;
            set
            {
                // FindFont takes height in twentieths of a point, so 11 points is searched as 220.
                var s = _workbookInternal.FindFont(_fontInternal.IsBold,
                    _fontInternal.Color,
                    (short) (value*20),
                    _fontInternal.FontName,
                    _fontInternal.IsItalic,
                    _fontInternal.IsStrikeout,
                    _fontInternal.TypeOffset,
                    _fontInternal.Underline);
                if (s != null && SameColor(s, _fontInternal))
                    SetFont(s);
                else
                {
                    var t = CopyFont(_fontInternal);
                    // The copy is sized in points, which matches the twips value searched above.
                    t.FontHeightInPoints = (short) value;
                    SetFont(t);
                }
            }
        }

        public abstract string Color { get; set; }

        public abstract void SetColor(string rgb);

        public abstract void SetColor(Color color);

        /// <summary>
        /// Every call adds a font to the workbook's font table, even if an identical font is added
        /// later.
        /// </summary>
        protected IFont CopyFont(IFont src)
        {
            var newFont = _workbookInternal.CreateFont();
            if (src is XSSFFont font)
            {
                // XSSF fonts carry a full color object (RGB, indexed, tint), so that is copied.
                // Other fonts copy only the short color index.
                var color = font.GetXSSFColor();
                SetFontColor(newFont as XSSFFont, color);
            }
            else
            {
                newFont.Color = src.Color;
            }
            newFont.FontHeight = src.FontHeight;
            newFont.FontName = src.FontName;
            newFont.IsItalic = src.IsItalic;
            newFont.IsStrikeout = src.IsStrikeout;
            newFont.IsBold = src.IsBold;
            newFont.Underline = src.Underline;
            newFont.TypeOffset = src.TypeOffset;
            // Charset is copied but is not part of the FindFont search, so a reused font may
            // differ in charset.
            newFont.Charset = src.Charset;
            return newFont;
        }

        protected void SetFontColor(XSSFFont font, XSSFColor color)
        {
            // A color with no RGB value, or no color at all, leaves the new font with its default
            // color.
            if (color?.RGB == null)
                return;
            // Clearing first means no attribute of the earlier color carries over into the one
            // being set.
            font.SetColor(null);
            font.SetColor(color);
            // Indexed colors also set the legacy index so readers using the index see the same
            // color.
            if (color.IsIndexed)
                font.Color = color.Index;
            // Tint is applied after SetColor, so it is written onto the color now stored on the
            // font.
            font.GetXSSFColor().Tint = color.Tint;
        }

        private static bool SameColor(IFont a, IFont b)
        {
            // If either font is not XSSF, the index passed to FindFont is taken as enough, and the
            // fonts count as the same color.
            if (!(a is XSSFFont x) || !(b is XSSFFont y))
                return true;
            var cx = x.GetXSSFColor();
            var cy = y.GetXSSFColor();
            // Two fonts without colors match. A font with a color never matches one without.
            if (cx == null || cy == null)
                return cx == null && cy == null;
            // For example, the same ARGB with tints 0 and 0.4 is not a match, so a new font is
            // created.
            return cx.ARGBHex == cy.ARGBHex && cx.Tint == cy.Tint;
        }

        private void SetFont(IFont font)
        {
            // XSSF cells are routed to the XSSF-specific utility along with their workbook; all
            // other cells use the generic CellUtil.
            if (_cellInternal is XSSFCell)
                XSSFCellUtil.SetFont(_cellInternal, _workbookInternal as XSSFWorkbook, font);
            else
                CellUtil.SetFont(_cellInternal, font);
        }
    }
}
