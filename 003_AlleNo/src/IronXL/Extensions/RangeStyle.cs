/*
 * Presents one combined style for a set of cells: each property read checks every cell's own style
 * and reports the shared value when all cells agree, or a fixed fallback when they differ. The
 * font and the five border objects are built once in the constructor from the same cells and
 * returned as they are by their getters. Values are worked out again on each read rather than
 * stored, and background color is the one property with a setter.
 */
namespace IronXL.Extensions
{
    using System.Linq;
    using IronXL.Styles;

    internal partial class RangeStyle : IStyle
    {
        /// <summary>
        /// The cells are enumerated afresh by each aggregating getter below rather than read from a
        /// cached result.
        /// </summary>
        private readonly yexmrn cells;
        private readonly IFont font;
        private readonly IBorder leftBorder;
        private readonly IBorder rightBorder;
        private readonly IBorder topBorder;
        private readonly IBorder bottomBorder;
        private readonly IBorder diagonalBorder;

        /// <summary>
        /// Every border object gets the same cells plus the side it stands for, so the five differ
        /// only by that side value.
        /// </summary>
        internal RangeStyle(yexmrn cells)
        {
            this.cells = cells;
            font = new yexmqf(cells);
            leftBorder = new yexmqe(cells, yexmrk.Left);
            rightBorder = new yexmqe(cells, yexmrk.Right);
            topBorder = new yexmqe(cells, yexmrk.Top);
            bottomBorder = new yexmqe(cells, yexmrk.Bottom);
            diagonalBorder = new yexmqe(cells, yexmrk.Diagonal);
        }

        public IFont Font
        {
            get
            {
                return font;
            }
        }

        public IBorder LeftBorder
        {
            get
            {
                return leftBorder;
            }
        }

        public IBorder RightBorder
        {
            get
            {
                return rightBorder;
            }
        }

        public IBorder TopBorder
        {
            get
            {
                return topBorder;
            }
        }

        public IBorder BottomBorder
        {
            get
            {
                return bottomBorder;
            }
        }

        public IBorder DiagonalBorder
        {
            get
            {
                return diagonalBorder;
            }
        }

        public DiagonalBorderDirection DiagonalBorderDirection
        {
            get
            {
                // Distinct().Skip(1).Any() is true only when at least two different values exist;
                // for None, None the check fails and the first cell's value is returned. An empty
                // set also fails it, and First then throws InvalidOperationException.
                if (!cells.Select(cell => cell.Style.DiagonalBorderDirection).Distinct().Skip(1).Any())
                {
                    return cells.First().Style.DiagonalBorderDirection;
                }
                else
                {
                    return DiagonalBorderDirection.None;
                }
            }
        }

        public HorizontalAlignment HorizontalAlignment
        {
            get
            {
                // Example: Left, Left, Center gives distinct Left, Center; skipping one leaves
                // Center, so Any is true and the range reports None.
                if (!cells.Select(cell => cell.Style.HorizontalAlignment).Distinct().Skip(1).Any())
                {
                    return cells.First().Style.HorizontalAlignment;
                }
                else
                {
                    return HorizontalAlignment.None;
                }
            }
        }

        public VerticalAlignment VerticalAlignment
        {
            get
            {
                if (!cells.Select(cell => cell.Style.VerticalAlignment).Distinct().Skip(1).Any())
                {
                    return cells.First().Style.VerticalAlignment;
                }
                else
                {
                    return VerticalAlignment.None;
                }
            }
        }

        public FillPattern FillPattern
        {
            get
            {
                if (!cells.Select(cell => cell.Style.FillPattern).Distinct().Skip(1).Any())
                {
                    return cells.First().Style.FillPattern;
                }
                else
                {
                    return FillPattern.None;
                }
            }
        }

        public short Rotation
        {
            get
            {
                // Mixed rotations report 1: cells at 0 and 90 give 1, while 45 and 45 give 45.
                if (!cells.Select(cell => cell.Style.Rotation).Distinct().Skip(1).Any())
                {
                    return cells.First().Style.Rotation;
                }
                else
                {
                    return (short)1;
                }
            }
        }

        public short Indention
        {
            get
            {
                if (!cells.Select(cell => cell.Style.Indention).Distinct().Skip(1).Any())
                {
                    return cells.First().Style.Indention;
                }
                else
                {
                    // As with Rotation, mixed indents read as 1, the same result as every cell
                    // having an indent of 1.
                    return (short)1;
                }
            }
        }

        public bool WrapText
        {
            get
            {
                // True only when every cell wraps; one non-wrapping cell makes it false. All
                // returns true for an empty set, where the First-based getters throw instead.
                return cells.All(cell => cell.Style.WrapText);
            }
        }

        public bool ShrinkToFit
        {
            get
            {
                // Same every-cell rule as WrapText: a mix of true and false reads as false.
                return cells.All(cell => cell.Style.ShrinkToFit);
            }
        }

        public string BackgroundColor
        {
            get
            {
                // Agreeing colors return the first cell's string; any two different colors return
                // an empty string.
                if (!cells.Select(cell => cell.Style.BackgroundColor).Distinct().Skip(1).Any())
                {
                    return cells.First().Style.BackgroundColor;
                }
                else
                {
                    return "";
                }
            }
            set
            {
                // Assignment passes the value unchanged to SetBackgroundColor.
                SetBackgroundColor(value);
            }
        }
    }
}
