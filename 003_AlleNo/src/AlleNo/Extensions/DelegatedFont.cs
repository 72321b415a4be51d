/*
 * Presents a group of cells as one font. Each getter reads the font of the cells in the range's
 * TemporaryRange and reports a single value. Each setter passes a lambda that writes the value to
 * one cell's font to range.ForEachCell. Nothing is cached here, so every read reflects the current
 * TemporaryRange. Boolean flags read true only when every cell has them set. Other properties
 * return the shared value when all cells agree, and a fixed or workbook default when the range is
 * empty or mixed.
 */
using System;
using System.Linq;
using IronXL;
using IronXL.Styles;
using IronSoftware.Drawing;

namespace AlleNo.Extensions;

/// <summary>
/// Flexible object that defines how the font is used.
/// </summary>
internal class DelegatedFont : IFont
{
    /// <summary>
    /// Parent of this object.
    /// </summary>
    private readonly DelegatedRange range;

    /// <summary>
    /// Parent of this object
    /// </summary>
    /// <param name="range">Parent of this object</param>
    internal DelegatedFont(DelegatedRange range)
    {
        // The range is kept by reference, so later changes to its TemporaryRange are seen by every
        // getter and setter.
        this.range = range;
    }

    /// <inheritdoc />
    public bool Bold
    {
        get
        {
            // An empty range gives false, the same answer as a range where any cell is not bold,
            // so false alone does not show whether the range had cells.
            if (range.TemporaryRange.Count() != 0)
            {
                // All is true only if every cell is bold: with two cells, one bold and one plain,
                // the result is false.
                return range.TemporaryRange.All(cell => cell.Style.Font.Bold);
            }
            return false;
        }

        set => range.ForEachCell(cell => cell.Style.Font.Bold = value);
    }

    /// <inheritdoc />
    public bool Italic
    {
        get
        {
            if (range.TemporaryRange.Count() != 0)
            {
                return range.TemporaryRange.All(cell => cell.Style.Font.Italic);
            }
            return false;
        }

        set => range.ForEachCell(cell => cell.Style.Font.Italic = value);
    }

    /// <inheritdoc />
    public bool Strikeout
    {
        get
        {
            if (range.TemporaryRange.Count() != 0)
            {
                return range.TemporaryRange.All(cell => cell.Style.Font.Strikeout);
            }
            return false;
        }

        set => range.ForEachCell(cell => cell.Style.Font.Strikeout = value);
    }

    /// <inheritdoc />
    public FontUnderlineType Underline
    {
        get
        {
            if (range.TemporaryRange.Count() != 0)
            {
                // On a non-empty range, a distinct count of at most one means every cell shares
                // the same underline, so the first cell stands for all. For example, Single and
                // Double underlines give a count of two and fall through to None.
                if (range.TemporaryRange.Select(cell => cell.Style.Font.Underline).Distinct().Count() <= 1)
                {
                    return range.TemporaryRange.First().Style.Font.Underline;
                }
            }
            return FontUnderlineType.None;
        }

        set => range.ForEachCell(cell => cell.Style.Font.Underline = value);
    }

    /// <inheritdoc />
    public FontScript FontScript
    {
        get
        {
            if (range.TemporaryRange.Count() != 0)
            {
                if (range.TemporaryRange.Select(cell => cell.Style.Font.FontScript).Distinct().Count() <= 1)
                {
                    return range.TemporaryRange.First().Style.Font.FontScript;
                }
            }
            return FontScript.None;
        }

        set => range.ForEachCell(cell => cell.Style.Font.FontScript = value);
    }

    /// <inheritdoc />
    public string Name
    {
        get
        {
            if (range.TemporaryRange.Count() != 0)
            {
                if (range.TemporaryRange.Select(cell => cell.Style.Font.Name).Distinct().Count() <= 1)
                {
                    return range.TemporaryRange.First().Style.Font.Name;
                }
            }
            // When cells use different names, or there are no cells, the name of the workbook's
            // font at index 0 is returned instead of a constant.
            return range.Workbook.NativeWorkbook.GetFontAt((short)0).FontName;
        }

        set => range.ForEachCell(cell => cell.Style.Font.Name = value);
    }

    /// <inheritdoc />
    public short Height
    {
        get
        {
            if (range.TemporaryRange.Count() != 0)
            {
                if (range.TemporaryRange.Select(cell => cell.Style.Font.Height).Distinct().Count() <= 1)
                {
                    return range.TemporaryRange.First().Style.Font.Height;
                }
            }
            // The fallback divides the native font's FontHeight by 20 with integer division, so
            // 220 gives 11 and 230 also gives 11. The per-cell value above is returned as stored,
            // without this division.
            return (short)(range.Workbook.NativeWorkbook.GetFontAt((short)0).FontHeight / 20);
        }

        set => range.ForEachCell(cell => cell.Style.Font.Height = value);
    }

    /// <inheritdoc />
    public string Color
    {
        get
        {
            if (range.TemporaryRange.Count() != 0)
            {
                if (range.TemporaryRange.Select(cell => cell.Style.Font.Color).Distinct().Count() <= 1)
                {
                    return range.TemporaryRange.First().Style.Font.Color;
                }
            }
            // Mixed or empty ranges report black as a fixed hex string without reading any cell.
            return "#000000";
        }

        // The setter goes through SetColor(string), so the property and the method write colors
        // the same way.
        set => SetColor(value);
    }

    /// <inheritdoc />
    public void SetColor(string color)
    {
        range.ForEachCell(cell => cell.Style.Font.SetColor(color));
    }

    /// <summary>
    /// Same as the string overload, but passes an IronSoftware.Drawing Color to each cell's font.
    /// </summary>
    public void SetColor(Color color)
    {
        range.ForEachCell(cell => cell.Style.Font.SetColor(color));
    }
}
