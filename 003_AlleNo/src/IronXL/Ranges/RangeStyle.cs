/*
 * Presents one style view over a group of cells. Each getter reads the matching value from the
 * collection's PhysicalCells and returns it only when every cell agrees; otherwise it returns a
 * fixed fallback. Each setter pushes the value onto every cell through the collection's ForEach.
 * Borders and font are delegated to RangeBorder and RangeFont objects built once over the same
 * collection. Nothing is cached, so every read scans the cells again.
 */
using System;
using System.Linq;
using IronSoftware.Drawing;
using IronXL.Cells;
using IronXL.Styles;

namespace IronXL.Ranges
{
    internal class RangeStyle : IStyle
    {
        /// <summary>
        /// Shared cell collection: getters read its PhysicalCells list, while setters go through
        /// its ForEach.
        /// </summary>
        private readonly CellsInternal _cells;

        internal RangeStyle(CellsInternal cells)
        {
            _cells = cells;
            // One border view per BorderPosition, all built over the same collection, so later
            // changes to that collection show through them.
            LeftBorder = new RangeBorder(_cells, BorderPosition.Left);
            RightBorder = new RangeBorder(_cells, BorderPosition.Right);
            TopBorder = new RangeBorder(_cells, BorderPosition.Top);
            BottomBorder = new RangeBorder(_cells, BorderPosition.Bottom);
            DiagonalBorder = new RangeBorder(_cells, BorderPosition.Diagonal);
            Font = new RangeFont(_cells);
        }

        public IFont Font { get; }
        public IBorder LeftBorder { get; }
        public IBorder RightBorder { get; }
        public IBorder TopBorder { get; }
        public IBorder BottomBorder { get; }
        public IBorder DiagonalBorder { get; }

        public DiagonalBorderDirection DiagonalBorderDirection
        {
            get
            {
                // Any() plus a distinct count of at most one means all cells hold the same value.
                // For example, cells with None, None and Up give a count of 2, so the fallback
                // None is returned. An empty collection also falls through to None.
                if (_cells.PhysicalCells.Any() && _cells.PhysicalCells.Select(cell => cell.Style.DiagonalBorderDirection).Distinct().Count() <= 1)
                {
                    return _cells.PhysicalCells.First().Style.DiagonalBorderDirection;
                }
                return DiagonalBorderDirection.None;
            }
            set
            {
                _cells.ForEach(x=> x.Style.DiagonalBorderDirection = value);
            }
        }

        public HorizontalAlignment HorizontalAlignment
        {
            get
            {
                // Mixed or absent alignments report None, the same value a range whose cells all
                // have None would give.
                if (_cells.PhysicalCells.Any() && _cells.PhysicalCells.Select(cell => cell.Style.HorizontalAlignment).Distinct().Count() <= 1)
                {
                    return _cells.PhysicalCells.First().Style.HorizontalAlignment;
                }
                return Styles.HorizontalAlignment.None;
            }
        }

        public VerticalAlignment VerticalAlignment
        {
            get
            {
                if (_cells.PhysicalCells.Any() && _cells.PhysicalCells.Select(cell => cell.Style.VerticalAlignment).Distinct().Count() <= 1)
                {
                    return _cells.PhysicalCells.First().Style.VerticalAlignment;
                }
                return Styles.VerticalAlignment.None;
            }
            set
            {
                _cells.ForEach(x => x.Style.VerticalAlignment = value);
            }
        }

        public FillPattern FillPattern
        {
            get
            {
                if (_cells.PhysicalCells.Any() && _cells.PhysicalCells.Select(cell => cell.Style.FillPattern).Distinct().Count() <= 1)
                {
                    return _cells.PhysicalCells.First().Style.FillPattern;
                }
                return Styles.FillPattern.None;
            }
            set
            {
                _cells.ForEach(x => x.Style.FillPattern = value);
            }
        }

        public short Rotation
        {
            get
            {
                // A mixed or empty range reports 0, which cannot be told apart from a range whose
                // cells are all unrotated.
                if (_cells.PhysicalCells.Any() && _cells.PhysicalCells.Select(cell => cell.Style.Rotation).Distinct().Count() <= 1)
                {
                    return _cells.PhysicalCells.First().Style.Rotation;
                }
                return 0;
            }
        }

        public short Indention
        {
            get
            {
                // Like Rotation, a result of 0 may mean uniform zero indention, mixed values or no
                // cells.
                if (_cells.PhysicalCells.Any() && _cells.PhysicalCells.Select(cell => cell.Style.Indention).Distinct().Count() <= 1)
                {
                    return _cells.PhysicalCells.First().Style.Indention;
                }
                return 0;
            }
            set
            {
                _cells.ForEach(x => x.Style.Indention = value);
            }
        }

        public bool WrapText
        {
            get
            {
                // True only when there is at least one cell and every cell wraps; a single
                // non-wrapping cell, or no cells at all, gives false.
                return _cells.PhysicalCells.Count > 0 && _cells.PhysicalCells.All(cell => cell.Style.WrapText);
            }
            set
            {
                _cells.ForEach(x => x.Style.WrapText = value);
            }
        }

        public bool ShrinkToFit
        {
            get
            {
                // Same all-cells rule as WrapText: one cell without shrink-to-fit makes the whole
                // range report false.
                return _cells.PhysicalCells.Count > 0 && _cells.PhysicalCells.All(cell => cell.Style.ShrinkToFit);
            }
            set
            {
                _cells.ForEach(x => x.Style.ShrinkToFit = value);
            }
        }

        public string BackgroundColor
        {
            get
            {
                if (_cells.PhysicalCells.Any() && _cells.PhysicalCells.Select(cell => cell.Style.BackgroundColor).Distinct().Count() <= 1)
                {
                    return _cells.PhysicalCells.First().Style.BackgroundColor;
                }
                // Mixed colours or an empty range report white, the same result as a range that is
                // uniformly white.
                return "#FFFFFF";
            }
            set
            {
                // Assigning the property has the same effect as calling the string overload of
                // SetBackgroundColor.
                SetBackgroundColor(value);
            }
        }

        public void SetBackgroundColor(string rgb)
        {
            _cells.ForEach(x => x.Style.SetBackgroundColor(rgb));
        }

        /// <summary>
        /// Passes the colour object to each cell's own SetBackgroundColor unchanged, leaving any
        /// conversion to the cell style.
        /// </summary>
        public void SetBackgroundColor(Color color)
        {
            _cells.ForEach(x => x.Style.SetBackgroundColor(color));
        }
    }
}
