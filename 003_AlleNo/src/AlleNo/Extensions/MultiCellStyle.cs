/*
 * Presents a group of cells as one style object. Most getters report the cells' shared value when
 * every cell agrees. They report a fixed fallback when the cells differ or the group is empty. The
 * two boolean getters instead return true only when every cell's flag is set. Each setter applies
 * the value to the cells through ForEachWithIndex. The font and the five borders are wrapper
 * objects built once in the constructor over the same cells, so reads and writes through them act
 * on the group too. No style value is cached here; each read recomputes it from the cells.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using IronXL;
using IronXL.Styles;
using IronSoftware.Drawing;

namespace AlleNo.Extensions
{
    internal class MultiCellStyle : IStyle
    {
        #region IStyle Properties

        public IFont Font => _internalFont;

        public IBorder LeftBorder => _leftBorder;

        public IBorder RightBorder => _rightBorder;

        public IBorder TopBorder => _topBorder;

        public IBorder BottomBorder => _bottomBorder;

        public IBorder DiagonalBorder => _diagonalBorder;

        public DiagonalBorderDirection DiagonalBorderDirection
        {
            get
            {
                // A distinct count of at most one means all cells share a direction. The Count
                // check keeps First from running on an empty array. Two cells with different
                // directions give None.
                if (_cells.Count > 0 && _cells.Select(p => p.Style.DiagonalBorderDirection).Distinct().Count() <= 1)
                {
                    return _cells.First().Style.DiagonalBorderDirection;
                }
                return DiagonalBorderDirection.None;
            }
            set => _cells.ForEachWithIndex(cell => cell.Style.DiagonalBorderDirection = value);
        }

        public HorizontalAlignment HorizontalAlignment
        {
            get
            {
                // Cells that are all Left give Left. One Left and one Center give the enum's
                // default value rather than either cell's setting.
                if (_cells.Count > 0 && _cells.Select(p => p.Style.HorizontalAlignment).Distinct().Count() <= 1)
                {
                    return _cells.First().Style.HorizontalAlignment;
                }
                return default;
            }
            set => _cells.ForEachWithIndex(cell => cell.Style.HorizontalAlignment = value);
        }

        public VerticalAlignment VerticalAlignment
        {
            get
            {
                if (_cells.Count > 0 && _cells.Select(p => p.Style.VerticalAlignment).Distinct().Count() <= 1)
                {
                    return _cells.First().Style.VerticalAlignment;
                }
                return VerticalAlignment.None;
            }
            set => _cells.ForEachWithIndex(cell => cell.Style.VerticalAlignment = value);
        }

        public FillPattern FillPattern
        {
            get
            {
                if (_cells.Count > 0 && _cells.Select(p => p.Style.FillPattern).Distinct().Count() <= 1)
                {
                    return _cells.First().Style.FillPattern;
                }
                return FillPattern.None;
            }
            set => _cells.ForEachWithIndex(cell => cell.Style.FillPattern = value);
        }

        public short Rotation
        {
            get
            {
                // Rotations 45 and 45 give 45, while 45 and 90 give 0. The mixed case cannot be
                // told apart from cells that all have rotation 0.
                if (_cells.Count > 0 && _cells.Select(p => p.Style.Rotation).Distinct().Count() <= 1)
                {
                    return _cells.First().Style.Rotation;
                }
                return 0;
            }
            set => _cells.ForEachWithIndex(cell => cell.Style.Rotation = value);
        }

        public short Indention
        {
            get
            {
                if (_cells.Count > 0 && _cells.Select(p => p.Style.Indention).Distinct().Count() <= 1)
                {
                    return _cells.First().Style.Indention;
                }
                return 0;
            }
            set => _cells.ForEachWithIndex(cell => cell.Style.Indention = value);
        }

        public bool WrapText
        {
            get
            {
                if (_cells.Count > 0)
                {
                    // Unlike the other getters, this is an all-cells test, not an agreement test.
                    // Three cells with two wrapped give false, and only all three wrapped give
                    // true.
                    return _cells.All(p => p.Style.WrapText);
                }
                return false;
            }
            set => _cells.ForEachWithIndex(cell => cell.Style.WrapText = value);
        }

        public bool ShrinkToFit
        {
            get
            {
                if (_cells.Count > 0)
                {
                    // ShrinkToFit follows the same rule, so false covers both mixed cells and
                    // cells that are all false.
                    return _cells.All(p => p.Style.ShrinkToFit);
                }
                return false;
            }
            set => _cells.ForEachWithIndex(cell => cell.Style.ShrinkToFit = value);
        }

        public string BackgroundColor
        {
            get
            {
                // Colours are compared as strings with default equality, so a colour is reported
                // only when every cell's BackgroundColor string is identical. Otherwise
                // StyleColor.Transparent is returned.
                if (_cells.Count > 0 && _cells.Select(p => p.Style.BackgroundColor).Distinct().Count() <= 1)
                {
                    return _cells.First().Style.BackgroundColor;
                }
                return StyleColor.Transparent;
            }
            set => SetBackgroundColor(value);
        }

        #endregion IStyle Properties

        #region Constructors

        #region IStyle Construction
        /// <summary>
        /// The font wrapper and one border wrapper per BorderType all receive the same cells given
        /// here, so every member of this object acts on that one group.
        /// </summary>
        internal MultiCellStyle(ExcelCellArray cells)
        {
            _cells = cells;
            _internalFont = new MultiCellStyleInternalFont(_cells);
            _leftBorder = new MultiCellStyleBorder(_cells, IronXL.Styles.BorderType.Left);
            _rightBorder = new MultiCellStyleBorder(_cells, IronXL.Styles.BorderType.Right);
            _topBorder = new MultiCellStyleBorder(_cells, IronXL.Styles.BorderType.Top);
            _bottomBorder = new MultiCellStyleBorder(_cells, IronXL.Styles.BorderType.Bottom);
            _diagonalBorder = new MultiCellStyleBorder(_cells, IronXL.Styles.BorderType.Diagonal);
        }

        #endregion IStyle Construction

        #endregion Constructors

        #region Methods

        /// <summary>
        /// Both overloads delegate to each cell's own SetBackgroundColor, so the BackgroundColor
        /// setter and these methods give the same per-cell result.
        /// </summary>
        public void SetBackgroundColor(string colour)
        {
            _cells.ForEachWithIndex(cell => cell.Style.SetBackgroundColor(colour));
        }

        public void SetBackgroundColor(IronSoftware.Drawing.Color color)
        {
            _cells.ForEachWithIndex(cell => cell.Style.SetBackgroundColor(color));
        }

        #endregion Methods

        /// <summary>
        /// convert color index to DefaultColorIndex
        /// </summary>
        internal static int ChangeColorIndex(int index) => index switch
        {
            24 => -55,
            27 => -59,
            28 => -53,
            33 => -63,
            38 => -57,
            42 => -64,
            43 => -58,
            47 => -50,
            54 => -31,
            _ => -1,
        };

        #region IStyle Fields

        /// <summary>
        /// The cells every getter reads and every setter writes; the reference is fixed for the
        /// life of this object.
        /// </summary>
        [NotNull]
        private readonly ExcelCellArray _cells;

        /// <summary>
        /// The font wrapper built over _cells; the border fields below are built the same way, one
        /// per side.
        /// </summary>
        private readonly IFont _internalFont;

        private readonly IBorder _leftBorder;

        private readonly IBorder _rightBorder;

        private readonly IBorder _topBorder;

        private readonly IBorder _bottomBorder;

        private readonly IBorder _diagonalBorder;

        #endregion IStyle Fields
    }
}
