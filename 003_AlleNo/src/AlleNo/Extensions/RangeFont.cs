/*
 * Exposes a font view over a wrapped cell range, implementing IFont. Getters read the current font
 * settings of the cells in range.vxnmqd on every call. Boolean getters report whether all cells
 * agree, and the other getters return the first cell's value only when the cells agree closely
 * enough; otherwise they use fallbacks from esasdq, esasdp or a workbook font. Every setter passes
 * the range and a per-cell delegate to esarpe.nuphcm. The only state held is the range reference.
 */
using System.Linq;
using IronXL;
using IronXL.Styles;

namespace AlleNo.Extensions;

internal class RangeFont : IFont
{
    /// <summary>
    /// Held for the object's lifetime and read on every get and set, so results reflect the cells'
    /// current styles rather than a snapshot.
    /// </summary>
    private readonly esarqm range;

    internal RangeFont(esarqm range)
    {
        this.range = range;
    }

    public bool Bold
    {
        get
        {
            // An empty range skips All, which would otherwise return true for no cells, and uses
            // the esasdq fallback instead.
            if (range.vxnmqd.Count() != 0)
            {
                // A single cell that is not bold makes the result false.
                return range.vxnmqd.All(cell => cell.Style.Font.Bold);
            }

            return esasdq.repwcz(0) != 0;
        }
        set => esarpe.nuphcm(range, delegate (Cell cell)
        {
            cell.Style.Font.Bold = value;
        });
    }

    public bool Italic
    {
        get
        {
            if (range.vxnmqd.Count() != 0)
            {
                return range.vxnmqd.All(cell => cell.Style.Font.Italic);
            }

            return esasdq.repwcz(0) != 0;
        }
        set => esarpe.nuphcm(range, delegate (Cell cell)
        {
            cell.Style.Font.Italic = value;
        });
    }

    public bool Strikeout
    {
        get
        {
            if (range.vxnmqd.Count() != 0)
            {
                return range.vxnmqd.All(cell => cell.Style.Font.Strikeout);
            }

            return esasdq.repwcz(0) != 0;
        }
        set => esarpe.nuphcm(range, delegate (Cell cell)
        {
            cell.Style.Font.Strikeout = value;
        });
    }

    public FontUnderlineType Underline
    {
        get
        {
            // The first cell's underline is returned only when the number of distinct underline
            // values among the cells is within the bound from esasdq.repwcz(1).
            if (range.vxnmqd.Count() != 0 && range.vxnmqd.Select(cell => cell.Style.Font.Underline).Distinct().Count() <= esasdq.repwcz(1))
            {
                return range.vxnmqd.First().Style.Font.Underline;
            }

            return (FontUnderlineType)(short)esasdq.repwcz(0);
        }
        set => esarpe.nuphcm(range, delegate (Cell cell)
        {
            cell.Style.Font.Underline = value;
        });
    }

    public FontScript FontScript
    {
        get
        {
            if (range.vxnmqd.Count() != 0 && range.vxnmqd.Select(cell => cell.Style.Font.FontScript).Distinct().Count() <= esasdq.repwcz(1))
            {
                return range.vxnmqd.First().Style.Font.FontScript;
            }

            return (FontScript)esasdq.repwcz(0);
        }
        set => esarpe.nuphcm(range, delegate (Cell cell)
        {
            cell.Style.Font.FontScript = value;
        });
    }

    public string Name
    {
        get
        {
            if (range.vxnmqd.Count() != 0 && range.vxnmqd.Select(cell => cell.Style.Font.Name).Distinct().Count() <= esasdq.repwcz(1))
            {
                return range.vxnmqd.First().Style.Font.Name;
            }

            // When the cells disagree or the range is empty, the name comes from the workbook font
            // found at the index given by esasdq.repwcz(0).
            return range.vxnmqc.owbjvo.GetFontAt((short)esasdq.repwcz(0)).FontName;
        }
        set => esarpe.nuphcm(range, delegate (Cell cell)
        {
            cell.Style.Font.Name = value;
        });
    }

    public short Height
    {
        get
        {
            if (range.vxnmqd.Count() != 0 && range.vxnmqd.Select(cell => cell.Style.Font.Height).Distinct().Count() <= esasdq.repwcz(1))
            {
                return range.vxnmqd.First().Style.Font.Height;
            }

            // The fallback divides that font's FontHeight by 20, so a stored 220 gives 11.
            return (short)(range.vxnmqc.owbjvo.GetFontAt((short)esasdq.repwcz(0)).FontHeight / 20);
        }
        set => esarpe.nuphcm(range, delegate (Cell cell)
        {
            cell.Style.Font.Height = value;
        });
    }

    public string Color
    {
        get
        {
            if (range.vxnmqd.Count() != 0 && range.vxnmqd.Select(cell => cell.Style.Font.Color).Distinct().Count() <= esasdq.repwcz(1))
            {
                return range.vxnmqd.First().Style.Font.Color;
            }

            return esasdp.repwcw(23608);
        }
        // Routes through SetColor(string), so the string setter and the method apply the same
        // per-cell update.
        set => SetColor(value);
    }

    public void SetColor(string color)
    {
        esarpe.nuphcm(range, delegate (Cell cell)
        {
            cell.Style.Font.SetColor(color);
        });
    }

    /// <summary>
    /// An overload for a color object that uses the same per-cell pattern as the string version.
    /// </summary>
    public void SetColor(IronSoftware.Drawing.Color color)
    {
        esarpe.nuphcm(range, delegate (Cell cell)
        {
            cell.Style.Font.SetColor(color);
        });
    }
}
