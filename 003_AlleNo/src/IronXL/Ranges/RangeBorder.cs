using System;
using System.Diagnostics.Contracts;
using System.Linq;
using IronSoftware.Drawing;
using IronXL.Cells;
using IronXL.Styles;

namespace IronXL.Ranges
{
    /// <summary>
    /// Presents one border side of every cell in a range as a single IBorder; reads report a shared
    /// value, writes go to each cell.
    /// </summary>
    internal class RangeBorder : IBorder
    {
        private readonly CellsInternal _cells;
        private readonly Func<Cell, IBorder> _selector;

        internal RangeBorder(CellsInternal cells, BorderPosition position)
        {
            _cells = cells;

            // Resolves the chosen side on each call, so every read or write goes to the cell's
            // current style. A position outside the five sides makes this return null.
            _selector = cell =>
            {
                var style = cell.Style;
                BorderPosition targetPosition;

                switch (position)
                {
                    case BorderPosition.BottomEdge:
                        targetPosition = BorderPosition.BottomEdge;
                        break;
                    case BorderPosition.LeftEdge:
                        targetPosition = BorderPosition.LeftEdge;
                        break;
                    case BorderPosition.RightEdge:
                        targetPosition = BorderPosition.RightEdge;
                        break;
                    case BorderPosition.TopEdge:
                        targetPosition = BorderPosition.TopEdge;
                        break;
                    case BorderPosition.Diagonal:
                        targetPosition = BorderPosition.Diagonal;
                        break;

                    default:
                        return null;
                }

                switch (targetPosition)
                {
                    case BorderPosition.BottomEdge:
                        return style.BottomBorder;

                    case BorderPosition.LeftEdge:
                        return style.LeftBorder;

                    case BorderPosition.RightEdge:
                        return style.RightBorder;

                    case BorderPosition.TopEdge:
                        return style.TopBorder;

                    case BorderPosition.Diagonal:
                        return style.DiagonalBorder;

                }

                return null;
            };
        }
        /// <summary>
        /// Sets or gets the style of border for cells in this range, such as Thin, Dashed, Double, etc.
        /// </summary>
        public BorderType Type
        {
            get
            {
                // An empty range has no common value, so it falls through to the default.
                if (_cells.PhysicalCells.Any())
                {
                    // All cells sharing one value gives a distinct count of 1; any mix returns
                    // None rather than picking one.
                    if (_cells.PhysicalCells.Select(cell => _selector(cell).Type).Distinct().Count() <= 1)
                    {
                        // This reads the first cell from PhysicalCells, the same cells that were checked.
                        return _cells.PhysicalCells.Select(cell => _selector(cell)).First().Type;
                    }
                }

                return BorderType.None;
            }
            set =>
                _cells.ForEach(cell =>
                    _selector(cell).Type = value);


        }
        /// <summary>
        /// Sets or gets the color of border for cells in this range.
        /// </summary>
        public string Color
        {
            get
            {
                if (_cells.PhysicalCells.Any())
                {
                    // Same rule as Type: mixed colors, or no cells, yield an empty string.
                    if (_cells.PhysicalCells.Select(cell => _selector(cell).Color).Distinct().Count() <= 1)
                    {
                        return _cells.PhysicalCells.Select(cell => _selector(cell)).First().Color;
                    }
                }

                return "";
            }
            // The string goes through the SetColor overload that takes a Color.
            set => SetColor(value);
        }

        /// <summary>
        /// Sets the color of border for cells in this range.
        /// </summary>
        [Pure]
        public void SetColor(Color color)
        {
            _cells.ForEach(cell => _selector(cell).SetColor(color));
        }

        /// <summary>
        /// Sets the style and color of border for cells in this range, such as Thin, Dashed, Double, etc.
        /// </summary>
        [Pure]
        public void SetBorderStyle(Color color, BorderType type = BorderType.Thin)
        {
            // Sets the line style first, then the color, across the whole range.
            _cells.ForEach(cell => _selector(cell).Type = type);
            SetColor(color);
        }
    }
}
