/*
 * Converts an HSSF workbook into a new XSSF workbook. xraygb creates one target sheet per source
 * sheet, with the same name and in the same order, and hands each pair to the base class's xraygc.
 * It then copies the document properties through xrayge. The xraygh override copies every source
 * font into the target and then every cell style, so that xraygg can find each style's font by an
 * index offset. HSSF stores colors as palette indexes, so each one is turned into an RGB XSSFColor
 * through the palette taken at construction.
 */
using System.Collections.Generic;
using NPOI.HSSF.UserModel;
using NPOI.HSSF.Util;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;

namespace AlleNo.Extensions;

internal class tarhbr : tarhbp
{
	/// <summary>
	/// Maps a source format string to the format index already created in the target. It is shared
	/// by all xraygg calls on this instance, so each distinct format string is registered with the
	/// target only once.
	/// </summary>
	private readonly Dictionary<string, short> dataFormats;

	/// <summary>
	/// Custom palette of the workbook passed to the constructor. xraygf and xraygg look source
	/// color indexes up here to get their RGB values.
	/// </summary>
	private readonly HSSFPalette palette;

	internal tarhbr(HSSFWorkbook workbook)
	{
		dataFormats = new Dictionary<string, short>();
		palette = workbook.GetCustomPalette();
	}

	internal override IWorkbook xraygb(IWorkbook workbook)
	{
		XSSFWorkbook xssfWorkbook = new XSSFWorkbook();
		for (int i = tarhnv.ewqdju(0); i < workbook.NumberOfSheets; i += tarhnv.ewqdju(1))
		{
			// Both casts throw if the workbook passed in, or the one created here, is not of the
			// expected HSSF or XSSF kind.
			XSSFSheet targetSheet = (XSSFSheet)xssfWorkbook.CreateSheet(workbook.GetSheetAt(i).SheetName);
			HSSFSheet sourceSheet = (HSSFSheet)workbook.GetSheetAt(i);
			xraygc(sourceSheet, targetSheet);
		}
		// Properties are copied only after every sheet has been built.
		xrayge(workbook, xssfWorkbook);
		return xssfWorkbook;
	}

	protected override void xraygf(IFont sourceFont, IFont targetFont, IWorkbook sourceWorkbook, IWorkbook targetWorkbook)
	{
		targetFont.Charset = sourceFont.Charset;
		// An index with no palette entry gives null, and the target font then keeps its default
		// color.
		HSSFColor color = palette.GetColor(sourceFont.Color);
		if (color != null)
		{
			XSSFColor color2 = new XSSFColor(color.RGB);
			((XSSFFont)targetFont).SetColor(color2);
		}
		targetFont.FontHeightInPoints = sourceFont.FontHeightInPoints;
		targetFont.FontName = sourceFont.FontName;
		targetFont.IsBold = sourceFont.IsBold;
		targetFont.IsItalic = sourceFont.IsItalic;
		targetFont.IsStrikeout = sourceFont.IsStrikeout;
		targetFont.Underline = sourceFont.Underline;
		targetFont.TypeOffset = sourceFont.TypeOffset;
	}

	internal override void xrayge(IWorkbook source, IWorkbook target)
	{
		HSSFWorkbook sourceWorkbook = source as HSSFWorkbook;
		XSSFWorkbook targetWorkbook = target as XSSFWorkbook;
		// tarhay reads the HSSF properties and tarhba writes the XSSF ones. The as-casts above
		// give null when either workbook is of the other kind.
		tarhay sourceProperties = new tarhay(sourceWorkbook);
		tarhba targetProperties = new tarhba(targetWorkbook);
		targetProperties.Author = sourceProperties.Author;
		targetProperties.Title = sourceProperties.Title;
		targetProperties.Subject = sourceProperties.Subject;
		targetProperties.Category = sourceProperties.Category;
		targetProperties.Created = sourceProperties.Created;
		targetProperties.Keywords = sourceProperties.Keywords;
		targetProperties.Modified = sourceProperties.Modified;
		targetProperties.LastPrinted = sourceProperties.LastPrinted;
		targetProperties.Comments = sourceProperties.Comments;
	}

	protected override void xraygg(ICellStyle source, ICellStyle target, IWorkbook sourceWorkbook, IWorkbook targetWorkbook)
	{
		XSSFCellStyle targetStyle = target as XSSFCellStyle;
		HSSFCellStyle sourceStyle = source as HSSFCellStyle;
		targetStyle.Alignment = sourceStyle.Alignment;
		targetStyle.BorderBottom = sourceStyle.BorderBottom;
		targetStyle.BorderDiagonal = sourceStyle.BorderDiagonal;
		HSSFColor color = palette.GetColor(sourceStyle.BorderDiagonalColor);
		if (color != null)
		{
			XSSFColor diagonalBorderColor = new XSSFColor(color.RGB);
			targetStyle.SetDiagonalBorderColor(diagonalBorderColor);
		}
		targetStyle.BorderDiagonalLineStyle = sourceStyle.BorderDiagonalLineStyle;
		targetStyle.BorderLeft = sourceStyle.BorderLeft;
		targetStyle.BorderRight = sourceStyle.BorderRight;
		targetStyle.BorderTop = sourceStyle.BorderTop;
		string dataFormatString = sourceStyle.GetDataFormatString();
		// For example, if two styles both use "0.00", the first call asks the target's
		// CreateDataFormat for an index and stores it here. The second call reuses that stored
		// index.
		if (dataFormats.ContainsKey(dataFormatString))
		{
			targetStyle.DataFormat = dataFormats[dataFormatString];
		}
		else
		{
			short format = targetWorkbook.CreateDataFormat().GetFormat(dataFormatString);
			targetStyle.DataFormat = format;
			dataFormats.Add(dataFormatString, format);
		}
		HSSFColor color2 = palette.GetColor(sourceStyle.FillBackgroundColor);
		if (color2 != null)
		{
			XSSFColor fillBackgroundColor = new XSSFColor(color2.RGB);
			targetStyle.SetFillBackgroundColor(fillBackgroundColor);
		}
		HSSFColor color3 = palette.GetColor(sourceStyle.FillForegroundColor);
		if (color3 != null)
		{
			XSSFColor fillForegroundColor = new XSSFColor(color3.RGB);
			targetStyle.SetFillForegroundColor(fillForegroundColor);
		}
		targetStyle.FillPattern = sourceStyle.FillPattern;
		targetStyle.Indention = sourceStyle.Indention;
		targetStyle.IsHidden = sourceStyle.IsHidden;
		targetStyle.IsLocked = sourceStyle.IsLocked;
		HSSFColor color4 = palette.GetColor(sourceStyle.BottomBorderColor);
		if (color4 != null)
		{
			XSSFColor bottomBorderColor = new XSSFColor(color4.RGB);
			targetStyle.SetBottomBorderColor(bottomBorderColor);
		}
		HSSFColor color5 = palette.GetColor(sourceStyle.TopBorderColor);
		if (color5 != null)
		{
			XSSFColor topBorderColor = new XSSFColor(color5.RGB);
			targetStyle.SetTopBorderColor(topBorderColor);
		}
		HSSFColor color6 = palette.GetColor(sourceStyle.LeftBorderColor);
		if (color6 != null)
		{
			XSSFColor leftBorderColor = new XSSFColor(color6.RGB);
			targetStyle.SetLeftBorderColor(leftBorderColor);
		}
		HSSFColor color7 = palette.GetColor(sourceStyle.RightBorderColor);
		if (color7 != null)
		{
			XSSFColor rightBorderColor = new XSSFColor(color7.RGB);
			targetStyle.SetRightBorderColor(rightBorderColor);
		}
		targetStyle.Rotation = sourceStyle.Rotation;
		targetStyle.ShrinkToFit = sourceStyle.ShrinkToFit;
		targetStyle.VerticalAlignment = sourceStyle.VerticalAlignment;
		targetStyle.WrapText = sourceStyle.WrapText;
		// Source fonts were appended after the fonts the target already had, so the offset is the
		// target count minus the source count. Example: the target starts with 2 fonts and the
		// source has 5. After copying, the target has 7, so source font 3 maps to 3 + 7 - 5 = 5.
		int fontIndex = sourceStyle.GetFont(sourceWorkbook).Index + targetWorkbook.NumberOfFonts - sourceWorkbook.NumberOfFonts;
		// The index is lowered by tarhnv.ewqdju(1) under the same condition that makes xraygh
		// append one extra target font, which enlarges the target count.
		if (sourceWorkbook.NumberOfFonts > tarhnv.ewqdju(7))
		{
			fontIndex -= tarhnv.ewqdju(1);
		}
		targetStyle.SetFont(targetWorkbook.GetFontAt((short)fontIndex));
	}

	protected override void xraygh(ISheet sourceSheet, ISheet targetSheet)
	{
		base.xraygh(sourceSheet, targetSheet);
		// Fonts have to be copied before styles, because xraygg looks each font up by its position
		// among the target's fonts.
		for (short fontIndex = (short)tarhnv.ewqdju(0); fontIndex < sourceSheet.Workbook.NumberOfFonts; fontIndex = (short)(fontIndex + tarhnv.ewqdju(1)))
		{
			xraygf(sourceSheet.Workbook.GetFontAt(fontIndex), targetSheet.Workbook.CreateFont(), sourceSheet.Workbook, targetSheet.Workbook);
		}
		// When the source font count passes this threshold, one more font is copied after the
		// loop. It is read at the index equal to NumberOfFonts.
		if (sourceSheet.Workbook.NumberOfFonts > tarhnv.ewqdju(7))
		{
			xraygf(sourceSheet.Workbook.GetFontAt(sourceSheet.Workbook.NumberOfFonts), targetSheet.Workbook.CreateFont(), sourceSheet.Workbook, targetSheet.Workbook);
		}
		// Each source style becomes a new target style, in source order.
		for (short styleIndex = (short)tarhnv.ewqdju(0); styleIndex < sourceSheet.Workbook.NumCellStyles; styleIndex = (short)(styleIndex + tarhnv.ewqdju(1)))
		{
			xraygg(sourceSheet.Workbook.GetCellStyleAt(styleIndex), targetSheet.Workbook.CreateCellStyle(), sourceSheet.Workbook, targetSheet.Workbook);
		}
	}
}
