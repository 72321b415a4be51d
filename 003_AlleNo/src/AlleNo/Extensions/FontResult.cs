/*
 * Presents the fonts of all cells in a range as one font. Setters write the value to each cell
 * through the range's ForEach, and getters read each cell's font and merge the results. The
 * boolean getters report true only when every cell has the flag. The other getters return the
 * shared value when all cells agree, or a fallback when they differ or the range is empty.
 */
using System.Linq;
using IronSoftware.Drawing;
using IronXL;
using IronXL.Styles;

namespace AlleNo.Extensions
{
    internal class FontResult : IFont
    {
        /// <summary>
        /// The range whose cells are read and written; this class keeps no font state of its own,
        /// so every get re-reads the cells.
        /// </summary>
        private readonly CellRange _CellRange;
        internal FontResult(CellRange parent)
        {
            _CellRange = parent;
        }

        /// <summary>
        /// A bold or bolder weight style font.
        /// </summary>
        public bool Bold
        {
            get
            {
                // All returns true on an empty sequence, so this count check makes an empty range
                // report false rather than bold.
                if (_CellRange._CellRangeCells.Count() != 0)
                    return _CellRange._CellRangeCells.All(cellvar => cellvar.Style.Font.Bold);
                return false;
            }
            // Writes the flag to each cell; on an empty range nothing changes, and the getter
            // still returns false.
            set { _CellRange.ForEach(cellvar => cellvar.Style.Font.Bold = value); }
        }

        /// <summary>
        /// An italic or oblique style font.
        /// </summary>
        public bool Italic
        {
            get
            {
                if (_CellRange._CellRangeCells.Count() != 0)
                    return _CellRange._CellRangeCells.All(cellvar => cellvar.Style.Font.Italic);
                return false;
            }
            set { _CellRange.ForEach(cellvar => cellvar.Style.Font.Italic = value); }
        }

        /// <summary>
        /// A strikethrough style font.
        /// </summary>
        public bool Strikeout
        {
            get
            {
                if (_CellRange._CellRangeCells.Count() != 0)
                    return _CellRange._CellRangeCells.All(cellvar => cellvar.Style.Font.Strikeout);
                return false;
            }
            set { _CellRange.ForEach(cellvar => cellvar.Style.Font.Strikeout = value); }
        }

        /// <summary>
        /// The style of underlining to be used.
        /// </summary>
        public FontUnderlineType Underline
        {
            get
            {
                // A distinct count of at most one means every cell has the same underline. For
                // example, a mix of Single and None gives a count of two, so the getter returns
                // None, the same as for cells with no underline.
                if (_CellRange._CellRangeCells.Count() != 0 && _CellRange._CellRangeCells.Select(cellvar => cellvar.Style.Font.Underline).Distinct().Count() <= 1)
                    return _CellRange._CellRangeCells.First().Style.Font.Underline;
                return FontUnderlineType.None;
            }
            set { _CellRange.ForEach(cellvar => cellvar.Style.Font.Underline = value); }
        }

        /// <summary>
        /// The offset style of the font.
        /// </summary>
        public FontScript FontScript
        {
            get
            {
                // Follows the same agree-or-None rule as Underline, so mixed scripts read as None.
                if (_CellRange._CellRangeCells.Count() != 0 && _CellRange._CellRangeCells.Select(cellvar => cellvar.Style.Font.FontScript).Distinct().Count() <= 1)
                    return _CellRange._CellRangeCells.First().Style.Font.FontScript;
                return FontScript.None;
            }
            set { _CellRange.ForEach(cellvar => cellvar.Style.Font.FontScript = value); }
        }

        /// <summary>
        /// The name of the font.
        /// </summary>
        public string Name
        {
            get
            {
                if (_CellRange._CellRangeCells.Count() != 0 && _CellRange._CellRangeCells.Select(cellvar => cellvar.Style.Font.Name).Distinct().Count() <= 1)
                    return _CellRange._CellRangeCells.First().Style.Font.Name;
                // A mixed or empty range falls back to the name of the workbook's font at index 0.
                return _CellRange.WorkSheet.WorkBook.StyleSheet.GetFontAt(0).FontName;
            }
            set { _CellRange.ForEach(cellvar => cellvar.Style.Font.Name = value); }
        }

        /// <summary>
        /// The height of the font in points. 1 point = 20 twips
        /// </summary>
        public short Height
        {
            get
            {
                if (_CellRange._CellRangeCells.Count() != 0 && _CellRange._CellRangeCells.Select(cellvar => cellvar.Style.Font.Height).Distinct().Count() <= 1)
                    return _CellRange._CellRangeCells.First().Style.Font.Height;
                // The first workbook font's height is divided by 20 here, as the summary's
                // points-to-twips rule implies. For example, 220 becomes 11, and integer division
                // turns 230 into 11 as well.
                return (short)(_CellRange.WorkSheet.WorkBook.StyleSheet.GetFontAt(0).FontHeight / 20);
            }
            set { _CellRange.ForEach(cellvar => cellvar.Style.Font.Height = value); }
        }

        /// <summary>
        /// Gets the or sets the color.
        /// </summary>
        /// <value>A hex color in the format #12ab34</value>
        public string Color
        {
            get
            {
                if (_CellRange._CellRangeCells.Count() != 0 && _CellRange._CellRangeCells.Select(cellvar => cellvar.Style.Font.Color).Distinct().Count() <= 1)
                    return _CellRange._CellRangeCells.First().Style.Font.Color;
                // An empty string is returned both for mixed colors and for an empty range.
                return "";
            }
            // Routes through the string overload, so the property and the method apply the same
            // per-cell call.
            set { SetColor(value); }
        }

        /// <summary>
        /// Font color in the format #12ab34
        /// </summary>
        /// <param name="value"></param>
        public void SetColor(string value)
        {
            // Passes the same string to each cell's own SetColor.
            _CellRange.ForEach(cellvar => cellvar.Style.Font.SetColor(value));
        }

        /// <summary>
        /// Font color value.
        /// </summary>
        /// <param name="value"></param>
        public void SetColor(Color value)
        {
            // Does the same as the string overload but takes a Color value instead of a hex
            // string.
            _CellRange.ForEach(cellvar => cellvar.Style.Font.SetColor(value));
        }
    }
}
