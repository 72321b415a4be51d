/*
 * Exposes the font of one NPOI cell through IronXL's IFont interface, reading each attribute from
 * the font the cell's style currently uses. Every setter follows the same path: ask the workbook
 * for an existing font equal to the current one except for the changed attribute, reuse it if
 * found, otherwise copy the current font with CopyFont, change that one attribute and attach the
 * copy through SetFontToCell. Because assembledFont is read again from the cell's style on each
 * access, a getter called after a setter reports the newly attached font. Colour reading and
 * writing is left to subclasses.
 */
using System;
using IronXL;
using IronSoftware.Drawing;
using NPOI.SS.UserModel;
using NPOI.SS.Util;
using NPOI.HSSF.Util;
using NPOI.XSSF.UserModel;
using NPOI.XSSF.Util;

namespace AlleNo.Extensions
{
    /// <summary>
    /// Iron-based font style logic for Excel cell fonts.
    /// </summary>
    internal abstract class IronFont : IronXL.Styles.IFont
    {
        /// <summary>
        /// Reference to <see cref="WorkBook"/> where the <see cref="ICell"/> resides.
        /// </summary>
        protected readonly WorkBook _WorkBook;

        /// <summary>
        /// Reference to the Excel cell.
        /// </summary>
        private readonly ICell _cell;

        /// <summary>
        /// Default font color for an Excel cell.
        /// </summary>
        internal const string DefaultColorValue = "#000000";

        /// <summary>
        /// Get or set the font color using a string value.
        /// </summary>
        public abstract string Color { get; set; }

        /// <inheritdoc />
        public abstract void SetColor(string hexString);

        /// <inheritdoc />
        public abstract void SetColor(IronSoftware.Drawing.Color value);

        /// <summary>
        /// Create a new instance of <see cref="IronFont"/>.
        /// </summary>
        internal IronFont(ICell cell, WorkBook newWorkbook) : base()
        {
            _cell = cell;
            _WorkBook = newWorkbook;
        }

        /// <summary>
        /// Get or set the <see cref="ICell"/>.
        /// </summary>
        internal ICell assembledCell => _cell;

        /// <summary>
        /// The NPOI workbook used for lookups and new fonts is taken from the cell's sheet, not
        /// from the IronXL workbook stored in _WorkBook.
        /// </summary>
        internal IWorkbook assembledWorkBook => assembledCell.Sheet.Workbook;

        /// <summary>
        /// Resolved on every access, so it always follows whatever font SetFontToCell last gave the
        /// cell's style.
        /// </summary>
        internal IFont assembledFont => assembledCell.CellStyle.GetFont(assembledWorkBook);

        /// <inheritdoc />
        public bool Bold
        {
            get
            {
                return assembledFont.IsBold;
            }
            set
            {
                // FindFont compares the indexed Color short, so SameColorOrNull drops an XSSF
                // match whose full RGB or tint differs; without it two fonts sharing an index but
                // showing different colours could be swapped.
                IFont font = SameColorOrNull(assembledWorkBook.FindFont(
                    value,
                    assembledFont.Color,
                    (short)assembledFont.FontHeight,
                    assembledFont.FontName,
                    assembledFont.IsItalic,
                    assembledFont.IsStrikeout,
                    assembledFont.TypeOffset,
                    assembledFont.Underline));

                // Reusing a matching font avoids creating a new workbook font for this change.
                if (font != null)
                {
                    SetFontToCell(font);
                    return;
                }

                // No usable match, so the current font is copied rather than edited in place;
                // editing assembledFont directly would change it for every style that references
                // it.
                IFont newFont = CopyFont(assembledFont);

                newFont.IsBold = value;

                SetFontToCell(newFont);
            }
        }

        /// <inheritdoc />
        public bool Italic
        {
            get
            {
                return assembledFont.IsItalic;
            }
            set
            {
                IFont font = assembledWorkBook.FindFont(
                    assembledFont.IsBold,
                    assembledFont.Color,
                    (short)assembledFont.FontHeight,
                    assembledFont.FontName,
                    value,
                    assembledFont.IsStrikeout,
                    assembledFont.TypeOffset,
                    assembledFont.Underline);

                if (font != null)
                {
                    SetFontToCell(font);
                    return;
                }

                IFont newFont = CopyFont(assembledFont);

                newFont.IsItalic = value;

                SetFontToCell(newFont);
            }
        }

        /// <inheritdoc />
        public bool Strikeout
        {
            get
            {
                return assembledFont.IsStrikeout;
            }
            set
            {
                IFont font = assembledWorkBook.FindFont(
                    assembledFont.IsBold,
                    assembledFont.Color,
                    (short)assembledFont.FontHeight,
                    assembledFont.FontName,
                    assembledFont.IsItalic,
                    value,
                    assembledFont.TypeOffset,
                    assembledFont.Underline);

                if (font != null)
                {
                    SetFontToCell(font);
                    return;
                }

                IFont newFont = CopyFont(assembledFont);

                newFont.IsStrikeout = value;

                SetFontToCell(newFont);
            }
        }

        /// <inheritdoc />
        public IronXL.Styles.FontUnderlineType Underline
        {
            get
            {
                return (IronXL.Styles.FontUnderlineType)assembledFont.Underline;
            }
            set
            {
                // The IronXL value is converted by number, through Int16 and then Byte, so the
                // result depends on both enums using the same numeric values; an IronXL member
                // numbered 1 becomes the NPOI underline type numbered 1.
                NPOI.SS.UserModel.FontUnderlineType underlineType = (NPOI.SS.UserModel.FontUnderlineType)(Byte)((Int16)value);

                IFont font = assembledWorkBook.FindFont(
                    assembledFont.IsBold,
                    assembledFont.Color,
                    (short)assembledFont.FontHeight,
                    assembledFont.FontName,
                    assembledFont.IsItalic,
                    assembledFont.IsStrikeout,
                    assembledFont.TypeOffset,
                    underlineType);

                if (font != null)
                {
                    SetFontToCell(font);
                    return;
                }

                IFont newFont = CopyFont(assembledFont);

                newFont.Underline = underlineType;

                SetFontToCell(newFont);
            }
        }

        /// <inheritdoc />
        public IronXL.Styles.FontScript FontScript
        {
            get
            {
                return (IronXL.Styles.FontScript)assembledFont.TypeOffset;
            }
            set
            {
                // Same numeric conversion as Underline, here into the FontSuperScript type that
                // FindFont and TypeOffset take.
                FontSuperScript fontSuperScript = (FontSuperScript)(Int16)value;

                IFont font = assembledWorkBook.FindFont(
                    assembledFont.IsBold,
                    assembledFont.Color,
                    (short)assembledFont.FontHeight,
                    assembledFont.FontName,
                    assembledFont.IsItalic,
                    assembledFont.IsStrikeout,
                    fontSuperScript,
                    assembledFont.Underline);

                if (font != null)
                {
                    SetFontToCell(font);
                    return;
                }

                IFont newFont = CopyFont(assembledFont);

                newFont.TypeOffset = fontSuperScript;

                SetFontToCell(newFont);
            }
        }

        /// <inheritdoc />
        public string Name
        {
            get
            {
                return assembledFont.FontName;
            }
            set
            {
                IFont font = assembledWorkBook.FindFont(
                    assembledFont.IsBold,
                    assembledFont.Color,
                    (short)assembledFont.FontHeight,
                    value,
                    assembledFont.IsItalic,
                    assembledFont.IsStrikeout,
                    assembledFont.TypeOffset,
                    assembledFont.Underline);

                if (font != null)
                {
                    SetFontToCell(font);
                    return;
                }

                IFont newFont = CopyFont(assembledFont);

                newFont.FontName = value;

                SetFontToCell(newFont);
            }
        }

        /// <inheritdoc />
        public Int16 Height
        {
            get
            {
                // The cast drops any fractional part, so a 10.5-point font reads as 10.
                return (Int16)assembledFont.FontHeightInPoints;
            }
            set
            {
                // The lookup scales the point value by NPOIFont.HeightMultiplier, while the copy
                // path below sets FontHeightInPoints directly.
                IFont font = assembledWorkBook.FindFont(
                    assembledFont.IsBold,
                    assembledFont.Color,
                    (short)(value * NPOIFont.HeightMultiplier),
                    assembledFont.FontName,
                    assembledFont.IsItalic,
                    assembledFont.IsStrikeout,
                    assembledFont.TypeOffset,
                    assembledFont.Underline);

                if (font != null)
                {
                    SetFontToCell(font);
                    return;
                }

                IFont newFont = CopyFont(assembledFont);

                newFont.FontHeightInPoints = value;

                SetFontToCell(newFont);
            }
        }

        /// <summary>
        /// Copy font value into a new one to prevent infinite loop.
        /// </summary>
        /// <param name="font">Old <see cref="IFont"/>.</param>
        /// <returns>New <see cref="IFont"/>.</returns>
        protected IFont CopyFont(IFont font)
        {
            // CreateFont appends a font to the cell's workbook, so its font table grows by one on
            // each call.
            IFont newFont = assembledWorkBook.CreateFont();

            newFont.FontName = font.FontName;
            newFont.FontHeight = font.FontHeight;
            newFont.IsBold = font.IsBold;
            newFont.IsItalic = font.IsItalic;
            newFont.IsStrikeout = font.IsStrikeout;


            // XSSF fonts can hold an RGB and tint that the indexed Color short cannot express, so
            // their colour is copied as an XSSFColor; if that colour has no RGB, SetColorValue
            // does nothing and the new font keeps the colour it was created with.
            if (font is NPOI.XSSF.UserModel.XSSFFont XSSFFont)
            {
                XSSFColor color = XSSFFont.GetXSSFColor();
                SetColorValue(newFont as NPOI.XSSF.UserModel.XSSFFont, color);
            }
            else
            {
                newFont.Color = font.Color;
            }


            newFont.Underline = font.Underline;
            newFont.Charset = font.Charset;
            newFont.TypeOffset = font.TypeOffset;

            return newFont;
        }

        /// <summary>
        /// Returns found unchanged unless both it and the current font are XSSF fonts whose ARGB
        /// hex strings or tints differ, in which case it returns null so the caller builds a copy;
        /// a missing colour counts as a null hex and a tint of 0, and a null found passes straight
        /// through.
        /// </summary>
        private IFont SameColorOrNull(IFont found)
        {
            if (found is XSSFFont foundX && assembledFont is XSSFFont currentX)
            {
                XSSFColor a = foundX.GetXSSFColor();
                XSSFColor b = currentX.GetXSSFColor();
                if ((a?.ARGBHex) != (b?.ARGBHex) || (a?.Tint ?? 0) != (b?.Tint ?? 0))
                    return null;
            }
            return found;
        }

        /// <summary>
        /// Set the color value of a new XSSF value into e color code.
        /// <para><paramref name="font"/>.SetColor(<paramref name="color"/>.GetRGB()) -or- <paramref name="font"/>.SetColor(<paramref name="color"/>) + tint</para>
        /// </summary>
        /// <param name="font">Font text to apply color to.</param>
        /// <param name="color">Color to apply to the font.</param>
        protected void SetColorValue(XSSFFont font, XSSFColor color)
        {
            // Nothing is applied when the colour or its RGB is null; otherwise the font's colour
            // is cleared, set to color, also given the indexed value when color is indexed, and
            // finally given color's tint on the colour the font now holds.
            if (color?.RGB != null)
            {
                font.SetColor((XSSFColor)null);

                font.SetColor(color);

                if(color.IsIndexed)
                {
                    font.Color = color.Index;
                }
                font.GetXSSFColor().Tint = color.Tint;
            }
        }

        /// <summary>
        /// Set the Excel cell style along with the Excel cell unique identifier.
        /// </summary>
        /// <param name="font">Font text to apply color to.</param>
        void SetFontToCell(IFont font)
        {
            // XSSF cells go through XSSFCellUtil with the workbook cast to XSSFWorkbook; any other
            // cell type uses NPOI's CellUtil.SetFont.
            if (assembledCell is NPOI.XSSF.UserModel.XSSFCell)
            {
                XSSFCellUtil.SetFont(assembledCell, assembledWorkBook as NPOI.XSSF.UserModel.XSSFWorkbook, font);
                return;
            }
            else
            {
                CellUtil.SetFont(assembledCell, font);
            }
        }
    }
}
