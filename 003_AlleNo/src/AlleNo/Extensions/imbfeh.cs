/*
 * Exposes one spreadsheet cell's formatting through the IronXL IStyle interface by wrapping an
 * NPOI cell together with its owning WorkBook. Getters read the cell's current CellStyle on every
 * call, while setters route each change through XSSFCellUtil, passing the cell and the workbook's
 * underlying object cast to XSSFWorkbook. The font and the five border objects are built once in
 * the constructor and share the same cell and workbook. Every background color write ends in
 * ApplyBackgroundColor, which chooses the fill property to write from the cell's current fill
 * pattern.
 */
using System.Collections.Generic;
using IronXL;
using IronSoftware.Drawing;
using IronXL.Styles;
using NPOI.XSSF.UserModel;
using NPOI.XSSF.Util;

namespace AlleNo.Extensions;

/// <summary>
/// Instances hold no style values of their own: each property goes back to the wrapped cell, so a
/// read after a setter sees the new value.
/// </summary>
internal class imbfeh : IStyle
{
    private readonly NPOI.SS.UserModel.ICell cell;
    private readonly WorkBook workBook;
    internal const string pyilry = "#ffffff";
    private readonly IFont font;
    private readonly IBorder leftBorder;
    private readonly IBorder rightBorder;
    private readonly IBorder topBorder;
    private readonly IBorder bottomBorder;
    private readonly IBorder diagonalBorder;

    internal imbfeh(NPOI.SS.UserModel.ICell cell, WorkBook workBook)
    {
        this.cell = cell;
        this.workBook = workBook;
        // The font and border helpers receive the same cell and workbook, so their edits land on
        // this cell; the borders differ only in the value passed as the third argument.
        font = new imbfeg(cell, workBook);
        leftBorder = new imbfef(cell, workBook, (imbfdx)(short)imbfrd.jichoq(1));
        rightBorder = new imbfef(cell, workBook, (imbfdx)(short)imbfrd.jichoq(5));
        topBorder = new imbfef(cell, workBook, (imbfdx)(short)imbfrd.jichoq(6));
        bottomBorder = new imbfef(cell, workBook, (imbfdx)(short)imbfrd.jichoq(7));
        diagonalBorder = new imbfef(cell, workBook, (imbfdx)(short)imbfrd.jichoq(8));
    }
    internal NPOI.SS.UserModel.ICell mciujv => cell;
    internal WorkBook mciujw => workBook;

    /// <inheritdoc/>
    public IFont Font => font;

    /// <inheritdoc/>
    public IBorder LeftBorder => leftBorder;

    /// <inheritdoc/>
    public IBorder RightBorder => rightBorder;

    /// <inheritdoc/>
    public IBorder TopBorder => topBorder;

    /// <inheritdoc/>
    public IBorder BottomBorder => bottomBorder;

    /// <inheritdoc/>
    public IBorder DiagonalBorder => diagonalBorder;

    /// <inheritdoc/>
    public DiagonalBorderDirection DiagonalBorderDirection => (DiagonalBorderDirection)(short)mciujv.CellStyle.BorderDiagonal;

    /// <inheritdoc/>
    public HorizontalAlignment HorizontalAlignment => (HorizontalAlignment)mciujv.CellStyle.Alignment;

    /// <inheritdoc/>
    public VerticalAlignment VerticalAlignment => (VerticalAlignment)mciujv.CellStyle.VerticalAlignment;

    /// <inheritdoc/>
    public FillPattern FillPattern => (FillPattern)mciujv.CellStyle.FillPattern;

    /// <inheritdoc/>
    public short Rotation
    {
        get => mciujv.CellStyle.Rotation;
        // The `as` cast passes null when the workbook's underlying object is not an XSSFWorkbook;
        // the property name comes from imbfrc.jichon.
        set => XSSFCellUtil.SetCellStyleProperty(mciujv, mciujw.kpoqhl as XSSFWorkbook, imbfrc.jichon(2043), value);
    }

    /// <inheritdoc/>
    public short Indention
    {
        get => mciujv.CellStyle.Indention;
        set => XSSFCellUtil.SetCellStyleProperty(mciujv, mciujw.kpoqhl as XSSFWorkbook, imbfrc.jichon(2034), value);
    }

    /// <inheritdoc/>
    public bool WrapText
    {
        get => mciujv.CellStyle.WrapText;
        set => XSSFCellUtil.SetCellStyleProperty(mciujv, mciujw.kpoqhl as XSSFWorkbook, imbfrc.jichon(2028), value);
    }

    /// <inheritdoc/>
    public bool ShrinkToFit
    {
        get => mciujv.CellStyle.ShrinkToFit;
        set => XSSFCellUtil.SetCellStyleProperty(mciujv, mciujw.kpoqhl as XSSFWorkbook, imbfrc.jichon(2006), value);
    }

    /// <inheritdoc/>
    public string BackgroundColor
    {
        get
        {
            var cellStyle = mciujv.CellStyle as XSSFCellStyle;
            if (cellStyle == null)
            {
                // A style that is not an XSSFCellStyle yields the same fallback string as a color
                // that is missing.
                return imbfrc.jichon(1988);
            }

            byte[] rgb;
            // Empty and solid fills are read from the foreground color, and every other pattern is
            // read from the background color; ApplyBackgroundColor writes to match this split.
            if (FillPattern switch
                {
                    FillPattern.NoFill or FillPattern.SolidForeground => true,
                    _ => false
                })
            {
                // The tinted RGB is preferred, and the plain RGB is used only when the tinted
                // value is null.
                rgb = cellStyle.FillForegroundXSSFColor?.GetRgbWithTint() ?? ((NPOI.SS.UserModel.ExtendedColor)cellStyle.FillForegroundXSSFColor)?.RGB; // Hotfix: cf.FillForegroundColor gets converted to NPOI.SS.UserModel.ExtendedColor but should be NPOI.XSSF.UserModel.XSSFColor.
                if (rgb != null)
                {
                    return imbfdl.pankue(rgb);
                }
                else
                {
                    return imbfrc.jichon(1988);
                }
            }
            else
            {
                rgb = cellStyle.FillBackgroundXSSFColor?.GetRgbWithTint() ?? ((NPOI.SS.UserModel.ExtendedColor)cellStyle.FillBackgroundXSSFColor)?.RGB; // Hotfix: cf.FillBackgroundColor gets converted to NPOI.SS.UserModel.ExtendedColor but should be NPOI.XSSF.UserModel.XSSFColor.
                if (rgb != null)
                {
                    return imbfdl.pankue(rgb);
                }
                else
                {
                    return imbfrc.jichon(1988);
                }
            }
        }
        set => SetBackgroundColor(value);
    }

    /// <inheritdoc/>
    public void SetBackgroundColor(string color)
    {
        var rgb = imbfdl.pankud(color);

        ApplyBackgroundColor(rgb);
    }

    /// <inheritdoc/>
    public void SetBackgroundColor(Color color)
    {
        // The array size and the indexes come from imbfrd.jichoq, and R, G and B are stored in
        // that order before the shared apply step.
        var rgb = new byte[imbfrd.jichoq(6)];
        rgb[imbfrd.jichoq(0)] = color.R;
        rgb[imbfrd.jichoq(1)] = color.G;
        rgb[imbfrd.jichoq(5)] = color.B;
        ApplyBackgroundColor(rgb);
    }

    /// <summary>
    /// Sets the background color of a cell.
    /// </summary>
    /// <param name="rgb">The color as RGB bytes.</param>
    private void ApplyBackgroundColor(byte[] rgb)
    {
        // Returns early when the hex form of the new color equals what the getter reports, so
        // setting the same color twice leaves the style untouched.
        if (BackgroundColor == imbfdl.pankue(rgb))
        {
            return;
        }

        var hexColor = imbfdl.pankue(rgb);

        // With no fill a color would not show, so the pattern is switched to SolidForeground and
        // the color is set in a single SetCellStyleProperties call.
        if (FillPattern == FillPattern.NoFill)
        {
            var properties = new Dictionary<string, object>
            {
                {
                    imbfrc.jichon(1973),
                    NPOI.SS.UserModel.FillPattern.SolidForeground
                },
                {
                    imbfrc.jichon(1953),
                    hexColor
                }
            };

            XSSFCellUtil.SetCellStyleProperties(mciujv, mciujw.kpoqhl as XSSFWorkbook, properties);
        }
        else if (FillPattern == FillPattern.SolidForeground)
        {
            // The fill is already solid, so only the color key from the NoFill branch is written.
            XSSFCellUtil.SetCellStyleProperty(mciujv, mciujw.kpoqhl as XSSFWorkbook, imbfrc.jichon(1953), hexColor);
        }
        else
        {
            // Patterned fills take a different property key, which matches the getter reading the
            // background color for these patterns.
            XSSFCellUtil.SetCellStyleProperty(mciujv, mciujw.kpoqhl as XSSFWorkbook, imbfrc.jichon(1941), hexColor);
        }
    }

    /// <summary>
    /// Maps five specific inputs to fixed negative values and every other input to -1; for example
    /// 105 gives -4, while 102, which has no case, gives -1.
    /// </summary>
    internal static int agqpfo(int value)
    {
        switch (value)
        {
            case 100:
                return -9;
            case 101:
                return -11;
            case 103:
                return -14;
            case 105:
                return -4;
            case 106:
                return -12;
            default:
                return -1;
        }
    }
}
