/*
 * Presents a group of cells as one cell style, in the same way the font wrapper does for fonts.
 * The constructor builds one DelegatedFont and five DelegatedBorder objects, one per side plus the
 * diagonal. All of them hold the same DelegatedRange, so each reads and writes the range's current
 * TemporaryRange rather than a snapshot. Getters collapse the per-cell values into one answer: the
 * common value when every cell agrees, otherwise a fixed default such as General alignment, NoFill
 * or white. Setters hand range.ForEachCell a lambda that changes one cell's style.
 */
using System;
using System.Linq;
using IronXL;
using IronXL.Styles;
using IronSoftware.Drawing;

namespace AlleNo.Extensions;

/// <summary>
/// Flexible object that manages the design in the workbook.
/// </summary>
internal class DelegatedStyle : IStyle
{
    /// <summary>
    /// Parent of this object.
    /// </summary>
    private readonly DelegatedRange range;

    /// <summary>
    /// Object that declares the font used in the sheet.
    /// </summary>
    private readonly IFont font;

    /// <summary>
    /// Object that declares the left border of the sheet.
    /// </summary>
    private readonly IBorder leftBorder;

    /// <summary>
    /// Object that declares the right border of the sheet.
    /// </summary>
    private readonly IBorder rightBorder;

    /// <summary>
    /// Object that declares the top border of the sheet.
    /// </summary>
    private readonly IBorder topBorder;

    /// <summary>
    /// Object that declares the bottom border of the sheet.
    /// </summary>
    private readonly IBorder bottomBorder;

    /// <summary>
    /// Object that declares the diagonal border of the sheet.
    /// </summary>
    private readonly IBorder diagonalBorder;

    /// <summary>
    /// Designs of objects within the scope.
    /// </summary>
    /// <param name="range">Parent of this object.</param>
    internal DelegatedStyle(DelegatedRange range)
    {
        // The range is assigned before the helpers are built, because each helper receives
        // this.range and would otherwise get null.
        this.range = range;
        // The font and border objects are created once here and returned by the properties below,
        // so callers get the same instance on every access.
        font = new DelegatedFont(this.range);
        leftBorder = new DelegatedBorder(this.range, DelegatedBorderSide.Left);
        rightBorder = new DelegatedBorder(this.range, DelegatedBorderSide.Right);
        topBorder = new DelegatedBorder(this.range, DelegatedBorderSide.Top);
        bottomBorder = new DelegatedBorder(this.range, DelegatedBorderSide.Bottom);
        diagonalBorder = new DelegatedBorder(this.range, DelegatedBorderSide.Diagonal);
    }

    /// <inheritdoc />
    public IFont Font => font;

    /// <inheritdoc />
    public IBorder LeftBorder => leftBorder;

    /// <inheritdoc />
    public IBorder RightBorder => rightBorder;

    /// <inheritdoc />
    public IBorder TopBorder => topBorder;

    /// <inheritdoc />
    public IBorder BottomBorder => bottomBorder;

    /// <inheritdoc />
    public IBorder DiagonalBorder => diagonalBorder;

    /// <inheritdoc />
    public DiagonalBorderDirection DiagonalBorderDirection
    {
        get
        {
            // An empty range goes straight to None. A non-empty range with a single distinct
            // direction returns the first cell's value, and two cells with different directions
            // also end at None.
            if (range.TemporaryRange.Count != 0)
            {
                if (range.TemporaryRange.Select(cell => cell.Style.DiagonalBorderDirection).Distinct().Count() <= 1)
                {
                    return range.TemporaryRange.First().Style.DiagonalBorderDirection;
                }
            }
            return DiagonalBorderDirection.None;
        }

        set => range.ForEachCell(cell => cell.Style.DiagonalBorderDirection = value);
    }

    /// <inheritdoc />
    public HorizontalAlignment HorizontalAlignment
    {
        get
        {
            if (range.TemporaryRange.Count != 0)
            {
                if (range.TemporaryRange.Select(cell => cell.Style.HorizontalAlignment).Distinct().Count() <= 1)
                {
                    return range.TemporaryRange.First().Style.HorizontalAlignment;
                }
            }
            // General is returned for no cells, for mixed alignment, and for a range that is
            // uniformly General, so callers cannot tell these cases apart.
            return HorizontalAlignment.General;
        }

        set => range.ForEachCell(cell => cell.Style.HorizontalAlignment = value);
    }

    /// <inheritdoc />
    public VerticalAlignment VerticalAlignment
    {
        get
        {
            if (range.TemporaryRange.Count != 0)
            {
                if (range.TemporaryRange.Select(cell => cell.Style.VerticalAlignment).Distinct().Count() <= 1)
                {
                    return range.TemporaryRange.First().Style.VerticalAlignment;
                }
            }
            // None plays the same role for vertical alignment, covering empty, mixed and uniformly
            // unset ranges.
            return VerticalAlignment.None;
        }

        set => range.ForEachCell(cell => cell.Style.VerticalAlignment = value);
    }

    /// <inheritdoc />
    public FillPattern FillPattern
    {
        get
        {
            if (range.TemporaryRange.Count != 0)
            {
                if (range.TemporaryRange.Select(cell => cell.Style.FillPattern).Distinct().Count() <= 1)
                {
                    return range.TemporaryRange.First().Style.FillPattern;
                }
            }
            // NoFill likewise stands for empty, mixed or uniformly unfilled cells.
            return FillPattern.NoFill;
        }

        set => range.ForEachCell(cell => cell.Style.FillPattern = value);
    }

    /// <inheritdoc />
    public short Rotation
    {
        get
        {
            if (range.TemporaryRange.Count != 0)
            {
                if (range.TemporaryRange.Select(cell => cell.Style.Rotation).Distinct().Count() <= 1)
                {
                    return range.TemporaryRange.First().Style.Rotation;
                }
            }
            // Zero rotation is reported for empty or mixed ranges: cells at 45 and 90 give 0, not
            // an average or either value.
            return (short)0;
        }

        set => range.ForEachCell(cell => cell.Style.Rotation = value);
    }

    /// <inheritdoc />
    public short Indention
    {
        get
        {
            if (range.TemporaryRange.Count != 0)
            {
                if (range.TemporaryRange.Select(cell => cell.Style.Indention).Distinct().Count() <= 1)
                {
                    return range.TemporaryRange.First().Style.Indention;
                }
            }
            // Indention follows the same rule, so a mix of 1 and 2 reads as 0.
            return (short)0;
        }

        set => range.ForEachCell(cell => cell.Style.Indention = value);
    }

    /// <inheritdoc />
    public bool WrapText
    {
        get
        {
            // These flags use All instead of a distinct check, so one unwrapped cell out of ten
            // makes WrapText read false. An empty range also reads false.
            if (range.TemporaryRange.Count > 0)
            {
                return range.TemporaryRange.All(cell => cell.Style.WrapText);
            }
            return false;
        }

        set => range.ForEachCell(cell => cell.Style.WrapText = value);
    }

    /// <inheritdoc />
    public bool ShrinkToFit
    {
        get
        {
            if (range.TemporaryRange.Count > 0)
            {
                return range.TemporaryRange.All(cell => cell.Style.ShrinkToFit);
            }
            return false;
        }

        set => range.ForEachCell(cell => cell.Style.ShrinkToFit = value);
    }

    /// <inheritdoc />
    public string BackgroundColor
    {
        get
        {
            if (range.TemporaryRange.Count != 0)
            {
                if (range.TemporaryRange.Select(cell => cell.Style.BackgroundColor).Distinct().Count() <= 1)
                {
                    return range.TemporaryRange.First().Style.BackgroundColor;
                }
            }
            // Mixed or empty ranges report white as a fixed hex string, while a uniform range
            // returns the cells' own value, whose format comes from the cell style.
            return "#FFFFFF";
        }

        // The setter reuses SetBackgroundColor(string), so the property and the method apply the
        // color through the cell style's own method.
        set => SetBackgroundColor(value);
    }

    /// <inheritdoc />
    public void SetBackgroundColor(string color)
    {
        range.ForEachCell(cell => cell.Style.SetBackgroundColor(color));
    }

    /// <summary>
    /// Overload taking an IronSoftware.Drawing Color, applied to each cell through ForEachCell like
    /// the string version.
    /// </summary>
    public void SetBackgroundColor(Color color)
    {
        range.ForEachCell(cell => cell.Style.SetBackgroundColor(color));
    }
}
