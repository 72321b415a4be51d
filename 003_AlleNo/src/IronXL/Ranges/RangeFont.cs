using System;
using System.Linq;
using IronSoftware.Drawing;
using IronXL.Cells;
using IronXL.Styles;

namespace IronXL.Ranges
{
    /// <summary>
    /// Holds the Font attributes of all Cells in the range.
    /// </summary>
    internal class RangeFont : IFont
    {
        /// <summary>
        /// Getters read only PhysicalCells, while setters go through _cells itself.
        /// </summary>
        private readonly CellsInternal _cells;

        internal RangeFont(CellsInternal cells)
        {
            _cells = cells;
        }

        public bool Bold
        {
            // An empty range reads as bold; otherwise true only when every physical cell is bold,
            // so one plain cell gives false.
            get => _cells.PhysicalCells.Count() == 0 ? true : _cells.PhysicalCells.All(x => x.Style.Font.Bold);
            set => _cells.ForEach(x => x.Style.Font.Bold = value);
        }

        public bool Italic
        {
            get => _cells.PhysicalCells.Count() == 0 ? true : _cells.PhysicalCells.All(x => x.Style.Font.Italic);
            set => _cells.ForEach(x => x.Style.Font.Italic = value);
        }

        public bool Strikeout
        {
            get => _cells.PhysicalCells.Count() == 0 ? true : _cells.PhysicalCells.All(x => x.Style.Font.Strikeout);
            set => _cells.ForEach(x => x.Style.Font.Strikeout = value);
        }
        public FontUnderlineType Underline
        {
            get
            {
                // Distinct count of at most one means all physical cells agree; any disagreement,
                // or no physical cells, reports None.
                if (_cells.PhysicalCells.Count() != 0 && _cells.PhysicalCells.Select(cell => cell.Style.Font.Underline).Distinct().Count() <= 1)
                {
                    // Returns the first physical cell, one of the cells checked, as the shared value.
                    return _cells.PhysicalCells.First().Style.Font.Underline;                    
                }   
                return FontUnderlineType.None;
            }
            set => _cells.ForEach(x => x.Style.Font.Underline = value);
        }

        /// <summary>
        /// FontScript has no setter, so the range script can only be read here.
        /// </summary>
        public FontScript FontScript
        {
            get
            {
                if (_cells.PhysicalCells.Count() != 0 && _cells.PhysicalCells.Select(cell => cell.Style.Font.FontScript).Distinct().Count() <= 1)
                {
                    return _cells.PhysicalCells.First().Style.Font.FontScript;
                }
                return FontScript.None;
            }
        }

        public string Name
        {
            get
            {
                if (_cells.PhysicalCells.Count() != 0 && _cells.PhysicalCells.Select(cell => cell.Style.Font.Name).Distinct().Count() <= 1)
                {
                    return _cells.PhysicalCells.First().Style.Font.Name;
                }
                // Falls back to the workbook font at index 1 when cells disagree or none are
                // physical.
                return _cells.WorkBook._workbookInternal.GetFontAt(1).FontName;

            }
        }

        public short Height
        {
            get
            {
                if (_cells.PhysicalCells.Count() != 0 && _cells.PhysicalCells.Select(cell => cell.Style.Font.Height).Distinct().Count() <= 1)
                {
                    return _cells.PhysicalCells.First().Style.Font.Height;
                }
                // The workbook font height is cast to short to match the property type.
                return (short)(_cells.WorkBook._workbookInternal.GetFontAt(1).FontHeight / 20);

            }
            set => _cells.ForEach(x => x.Style.Font.Height = value);
        }

        /// <summary>
        /// Gets or sets the colour of the text in the range.
        /// </summary>
        /// <value>
        /// The hexadecimal colour value.
        /// </value>
        public string Color
        {
            get
            {
                if (_cells.PhysicalCells.Count() != 0 && _cells.PhysicalCells.Select(cell => cell.Style.Font.Color).Distinct().Count() <= 1)
                {
                    return _cells.PhysicalCells.First().Style.Font.Color;
                }
                // Mixed or empty ranges report black rather than any single cell's colour.
                return "#000000";

            }
            set
            {
                SetColor(value);
            }
        }

        /// <summary>
        /// Sets the color of the Font of all Cells in the Range.
        /// </summary>
        /// <param name="rgb">The hexadecimal value of the font color.</param>
        public void SetColor(string rgb)
        {
            // Every cell gets the same rgb string; no per-cell check happens here.
            _cells.ForEach(x => x.Style.Font.SetColor(rgb));
        }

    }
}
