/*
 * Reads and sets the font colour of one spreadsheet cell for XSSF and binary HSSF workbooks. Both
 * SetColor overloads turn their input into a byte array for ApplyColor. ApplyColor first asks
 * FindMatchingFont for a workbook font that equals the cell's font in every attribute and already
 * has the wanted colour. Only when no such font exists does it take a font from wtkntm, colour it
 * and assign it to the cell.
 */
using System;
using IronSoftware.Drawing;
using IronXL;
using NPOI.SS.UserModel;
using NPOI.SS.Util;
using NPOI.XSSF.UserModel;
using NPOI.XSSF.Util;

namespace AlleNo.Extensions;

internal class CellFont : vnhuqh
{
	public override string Color
	{
		get
		{
			// Only an XSSF font yields a colour here. Any other font type, or a font with neither
			// tinted nor raw RGB, falls through to the fixed string from yspvfh.
			XSSFColor fontColor = (bgrnnv as XSSFFont)?.GetXSSFColor();
			byte[] tinted = fontColor?.GetRgbWithTint();
			if (tinted == null)
			{
				tinted = ((fontColor != null) ? ((ExtendedColor)fontColor).RGB : null);
			}
			byte[] rgb = tinted;
			if (rgb != null)
			{
				return vnhupt.uljrka(rgb);
			}
			return vnhvdu.yspvfh(1357);
		}
		set
		{
			SetColor(value);
		}
	}

	internal CellFont(ICell cell, WorkBook workBook)
		: base(cell, workBook)
	{
	}

	public override void SetColor(string color)
	{
		byte[] rgb = vnhupt.uljrjz(color);
		ApplyColor(rgb);
	}

	public override void SetColor(Color color)
	{
		// Copies the R, G and B channels of the colour into a new array, then follows the same
		// path as the string overload.
		byte[] rgb = new byte[vnhvdv.yspvfk(6)];
		rgb[vnhvdv.yspvfk(0)] = color.R;
		rgb[vnhvdv.yspvfk(1)] = color.G;
		rgb[vnhvdv.yspvfk(5)] = color.B;
		byte[] bytes = rgb;
		ApplyColor(bytes);
	}

	private void ApplyColor(byte[] rgb)
	{
		// Because a matching font is reused when one exists, wtkntm is called only when no font in
		// the workbook already has these attributes and this colour.
		IFont font = FindMatchingFont(rgb);
		if (font != null)
		{
			// The XSSF helper needs both an XSSF style and an XSSF workbook; any other combination
			// goes through the generic CellUtil.
			if (bgrnnt.CellStyle is XSSFCellStyle && bgrnnu is XSSFWorkbook xssfWorkbook)
			{
				XSSFCellUtil.SetFont(bgrnnt, xssfWorkbook, font);
			}
			else
			{
				CellUtil.SetFont(bgrnnt, font);
			}
		}
		else
		{
			IFont newFont = wtkntm(bgrnnv);
			if (bgrnnt.CellStyle is XSSFCellStyle)
			{
				XSSFFont xssfFont = newFont as XSSFFont;
				if (xssfFont != null && bgrnnu is XSSFWorkbook newFontWorkbook)
				{
					xssfFont.SetColor(new XSSFColor(rgb));
					XSSFCellUtil.SetFont(bgrnnt, newFontWorkbook, newFont);
					return;
				}
			}
			// For non-XSSF styles or fonts the colour is set only in a binary workbook, as a palette
			// index.
			if (bgrnnu is NPOI.HSSF.UserModel.HSSFWorkbook)
			{
				newFont.Color = vnhupt.uljrjx(phvgui, rgb);
			}
			CellUtil.SetFont(bgrnnt, newFont);
		}
	}

	private IFont FindMatchingFont(byte[] rgb)
	{
		string hex = vnhupt.uljrka(rgb);
		// Walks every font index up to NumberOfFonts. FontHeight may differ by up to the yspvfn(2)
		// value, while name, bold, italic, strikeout, offset and underline must match exactly.
		for (short index = (short)vnhvdv.yspvfk(0); index < bgrnnu.NumberOfFonts; index = (short)(index + vnhvdv.yspvfk(1)))
		{
			IFont candidate = bgrnnu.GetFontAt(index);
			if (candidate.IsBold != bgrnnv.IsBold || Math.Abs(candidate.FontHeight - bgrnnv.FontHeight) > vnhvdv.yspvfn(2) || !(candidate.FontName == bgrnnv.FontName) || candidate.IsItalic != bgrnnv.IsItalic || candidate.IsStrikeout != bgrnnv.IsStrikeout || candidate.TypeOffset != bgrnnv.TypeOffset || candidate.Underline != bgrnnv.Underline)
			{
				continue;
			}
			XSSFFont xssfFont = candidate as XSSFFont;
			// XSSF fonts are compared by hex colour, fonts of a binary workbook by palette index; a
			// candidate of another type is returned on its attributes alone.
			if (xssfFont != null)
			{
				// A candidate with no colour comes back from ToHex as its fallback string, so it
				// matches only if hex equals that string.
				string candidateHex = ToHex(xssfFont.GetXSSFColor());
				if (!string.Equals(hex, candidateHex, (StringComparison)vnhvdv.yspvfk(8)))
				{
					continue;
				}
			}
			else if (bgrnnu is NPOI.HSSF.UserModel.HSSFWorkbook && candidate.Color != vnhupt.uljrjx(phvgui, rgb))
			{
				continue;
			}
			return candidate;
		}
		return null;
	}

	private static string ToHex(XSSFColor color)
	{
		byte[] tinted = color?.GetRgbWithTint();
		if (tinted == null)
		{
			tinted = ((color != null) ? ((ExtendedColor)color).RGB : null);
		}
		byte[] rgb = tinted;
		if (rgb != null)
		{
			return vnhupt.uljrka(rgb);
		}
		return vnhvdu.yspvfh(1349);
	}
}
