/*
 * Exposes the style of one spreadsheet cell through IStyle, reading each value from the cell's
 * current CellStyle. Writes go back through XSSFCellUtil under property names from yspvfh. The
 * constructor builds the font and the five border objects once, all on this accessor's cell and
 * workbook. ApplyBackgroundColor compares the new colour with the getter's current value, then
 * picks which style property to write from the cell's fill pattern.
 */
using System.Collections.Generic;
using IronSoftware.Drawing;
using IronXL;
using IronXL.Styles;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;
using NPOI.XSSF.Util;
using Color = IronSoftware.Drawing.Color;
using FillPattern = IronXL.Styles.FillPattern;
using HorizontalAlignment = IronXL.Styles.HorizontalAlignment;
using IFont = IronXL.Styles.IFont;
using VerticalAlignment = IronXL.Styles.VerticalAlignment;

namespace AlleNo.Extensions;

internal class CellStyleAccessor : IStyle
{
	private readonly ICell cell;

	private readonly WorkBook workBook;

	internal const string DefaultBackgroundColor = "#ffffff";

	private readonly IFont font;

	private readonly IBorder leftBorder;

	private readonly IBorder rightBorder;

	private readonly IBorder topBorder;

	private readonly IBorder bottomBorder;

	private readonly IBorder diagonalBorder;

	internal ICell Cell => cell;

	internal WorkBook Book => workBook;

	public IFont Font => font;

	public IBorder LeftBorder => leftBorder;

	public IBorder RightBorder => rightBorder;

	public IBorder TopBorder => topBorder;

	public IBorder BottomBorder => bottomBorder;

	public IBorder DiagonalBorder => diagonalBorder;

	/// <summary>
	/// These casts keep the NPOI numeric value, so each IronXL enum has to use the same numbers as
	/// its NPOI counterpart.
	/// </summary>
	public DiagonalBorderDirection DiagonalBorderDirection => (DiagonalBorderDirection)(short)(int)Cell.CellStyle.BorderDiagonal;

	public HorizontalAlignment HorizontalAlignment => (HorizontalAlignment)Cell.CellStyle.Alignment;

	public VerticalAlignment VerticalAlignment => (VerticalAlignment)Cell.CellStyle.VerticalAlignment;

	public FillPattern FillPattern => (FillPattern)Cell.CellStyle.FillPattern;

	public short Rotation
	{
		get
		{
			return Cell.CellStyle.Rotation;
		}
		set
		{
			// Book.dgcbye is passed as an XSSFWorkbook, which gives null when it is of another
			// type.
			XSSFCellUtil.SetCellStyleProperty(Cell, Book.dgcbye as XSSFWorkbook, vnhvdu.yspvfh(547), value);
		}
	}

	public short Indention
	{
		get
		{
			return Cell.CellStyle.Indention;
		}
		set
		{
			XSSFCellUtil.SetCellStyleProperty(Cell, Book.dgcbye as XSSFWorkbook, vnhvdu.yspvfh(570), value);
		}
	}

	public bool WrapText
	{
		get
		{
			return Cell.CellStyle.WrapText;
		}
		set
		{
			XSSFCellUtil.SetCellStyleProperty(Cell, Book.dgcbye as XSSFWorkbook, vnhvdu.yspvfh(543), value);
		}
	}

	public bool ShrinkToFit
	{
		get
		{
			return Cell.CellStyle.ShrinkToFit;
		}
		set
		{
			XSSFCellUtil.SetCellStyleProperty(Cell, Book.dgcbye as XSSFWorkbook, vnhvdu.yspvfh(532), value);
		}
	}

	public string BackgroundColor
	{
		get
		{
			if (Cell.CellStyle is XSSFCellStyle xssfCellStyle)
			{
				// The uint cast makes negative patterns compare as very large values: a short of
				// -1 becomes 4294967295. Patterns from 0 up to yspvfk(1) read the foreground
				// colour, and the rest read the background colour.
				if ((uint)(short)FillPattern <= (uint)vnhvdv.yspvfk(1))
				{
					byte[] foreground = xssfCellStyle.FillForegroundXSSFColor?.GetRgbWithTint();
					if (foreground == null)
					{
						foreground = ((ExtendedColor)xssfCellStyle.FillForegroundXSSFColor)?.RGB;
					}
					byte[] rgb = foreground;
					if (rgb != null)
					{
						return vnhupt.uljrka(rgb);
					}
					return vnhvdu.yspvfh(609);
				}
				byte[] background = xssfCellStyle.FillBackgroundXSSFColor?.GetRgbWithTint();
				if (background == null)
				{
					background = ((ExtendedColor)xssfCellStyle.FillBackgroundXSSFColor)?.RGB;
				}
				byte[] rgb2 = background;
				if (rgb2 != null)
				{
					return vnhupt.uljrka(rgb2);
				}
				return vnhvdu.yspvfh(609);
			}
			// A cell style that is not XSSF always reports the fixed string from yspvfh(609).
			return vnhvdu.yspvfh(609);
		}
		set
		{
			SetBackgroundColor(value);
		}
	}

	internal CellStyleAccessor(ICell cell, WorkBook workBook)
	{
		this.cell = cell;
		this.workBook = workBook;
		font = new CellFont(cell, workBook);
		// Each border object gets the same cell and workbook and differs only in its vnhuqf value.
		leftBorder = new vnhuqn(cell, workBook, (vnhuqf)(short)vnhvdv.yspvfk(1));
		rightBorder = new vnhuqn(cell, workBook, (vnhuqf)(short)vnhvdv.yspvfk(5));
		topBorder = new vnhuqn(cell, workBook, (vnhuqf)(short)vnhvdv.yspvfk(6));
		bottomBorder = new vnhuqn(cell, workBook, (vnhuqf)(short)vnhvdv.yspvfk(7));
		diagonalBorder = new vnhuqn(cell, workBook, (vnhuqf)(short)vnhvdv.yspvfk(8));
	}

	public void SetBackgroundColor(string color)
	{
		byte[] rgb = vnhupt.uljrjz(color);
		ApplyBackgroundColor(rgb);
	}

	public void SetBackgroundColor(Color color)
	{
		byte[] rgb = new byte[vnhvdv.yspvfk(6)];
		rgb[vnhvdv.yspvfk(0)] = color.R;
		rgb[vnhvdv.yspvfk(1)] = color.G;
		rgb[vnhvdv.yspvfk(5)] = color.B;
		byte[] bytes = rgb;
		ApplyBackgroundColor(bytes);
	}

	private void ApplyBackgroundColor(byte[] rgb)
	{
		// Nothing is written when the getter already returns the string that uljrka makes from
		// rgb, so repeated calls with one colour leave the style untouched.
		if (!(BackgroundColor == vnhupt.uljrka(rgb)))
		{
			string hex = vnhupt.uljrka(rgb);
			// With pattern 0, the pattern value is set in the same SetCellStyleProperties call as
			// the colour. The colour key here is also the one used for pattern yspvfk(1),
			// following the same split as the getter.
			if ((short)FillPattern == 0)
			{
				Dictionary<string, object> properties = new Dictionary<string, object>
				{
					{
						vnhvdu.yspvfh(633),
						(NPOI.SS.UserModel.FillPattern)vnhvdv.yspvfk(1)
					},
					{
						vnhvdu.yspvfh(582),
						hex
					}
				};
				XSSFCellUtil.SetCellStyleProperties(Cell, Book.dgcbye as XSSFWorkbook, properties);
			}
			else if ((short)FillPattern == vnhvdv.yspvfk(1))
			{
				XSSFCellUtil.SetCellStyleProperty(Cell, Book.dgcbye as XSSFWorkbook, vnhvdu.yspvfh(582), hex);
			}
			else
			{
				// Any other pattern writes the colour under a different key, yspvfh(592).
				XSSFCellUtil.SetCellStyleProperty(Cell, Book.dgcbye as XSSFWorkbook, vnhvdu.yspvfh(592), hex);
			}
		}
	}
}
