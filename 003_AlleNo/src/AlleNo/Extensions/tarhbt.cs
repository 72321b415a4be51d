/*
 * Converts an XSSF workbook into a new HSSF workbook. xraygb builds one sheet per source sheet and
 * lets the base xraygc handle each pair. xraygh then copies every font and after that every cell
 * style. HSSF fonts and styles store colors as palette indexes, so CastColorIndex turns each XSSF
 * RGB color into an index of the target's custom palette. It reuses an exact match, or writes into
 * a free slot within a fixed range. palette and usedColorIndexes are the state those calls share.
 */
using System;
using System.Collections.Generic;
using IronSoftware;
using NPOI.HSSF.Model;
using NPOI.HSSF.UserModel;
using NPOI.HSSF.Util;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;

namespace AlleNo.Extensions;

internal class tarhbt : tarhbp
{
	/// <summary>
	/// Caches the target format index for each format string, so each distinct string is registered
	/// with the target once per instance.
	/// </summary>
	private readonly Dictionary<string, short> dataFormats;

	/// <summary>
	/// Palette indexes that already hold a color. CastColorIndex skips them when it needs a free
	/// slot.
	/// </summary>
	private HashSet<short> usedColorIndexes;

	/// <summary>
	/// Palette that CastColorIndex searches and writes. xraygb replaces it with the new workbook's
	/// palette.
	/// </summary>
	private HSSFPalette palette;

	internal tarhbt(HSSFWorkbook workbook)
	{
		dataFormats = new Dictionary<string, short>();
		usedColorIndexes = tarhbj.oeibeb(workbook);
		palette = workbook.GetCustomPalette();
	}

	/// <summary>
	/// Leaves palette and usedColorIndexes null. CastColorIndex can only run after xraygb has
	/// assigned them.
	/// </summary>
	internal tarhbt()
	{
		dataFormats = new Dictionary<string, short>();
	}

	internal override IWorkbook xraygb(IWorkbook workbook)
	{
		HSSFWorkbook hssfWorkbook = new HSSFWorkbook();
		// The new workbook's palette and used indexes replace whatever the constructor set, so
		// colors are written into the workbook being built.
		palette = hssfWorkbook.GetCustomPalette();
		usedColorIndexes = tarhbj.oeibeb(hssfWorkbook);
		for (int i = tarhnv.ewqdju(0); i < workbook.NumberOfSheets; i += tarhnv.ewqdju(1))
		{
			HSSFSheet targetSheet = (HSSFSheet)hssfWorkbook.CreateSheet(workbook.GetSheetAt(i).SheetName);
			XSSFSheet sourceSheet = (XSSFSheet)workbook.GetSheetAt(i);
			xraygc(sourceSheet, targetSheet);
		}
		xrayge(workbook, hssfWorkbook);
		return hssfWorkbook;
	}

	protected override void xraygh(ISheet sourceSheet, ISheet targetSheet)
	{
		base.xraygh(sourceSheet, targetSheet);
		// Fonts are copied before styles, because xraygg finds each copied font by an offset from
		// the target's font count.
		for (short fontIndex = (short)tarhnv.ewqdju(0); fontIndex < sourceSheet.Workbook.NumberOfFonts; fontIndex = (short)(fontIndex + tarhnv.ewqdju(1)))
		{
			xraygf(sourceSheet.Workbook.GetFontAt(fontIndex), targetSheet.Workbook.CreateFont(), sourceSheet.Workbook, targetSheet.Workbook);
		}
		for (short styleIndex = (short)tarhnv.ewqdju(0); styleIndex < sourceSheet.Workbook.NumCellStyles; styleIndex = (short)(styleIndex + tarhnv.ewqdju(1)))
		{
			xraygg(sourceSheet.Workbook.GetCellStyleAt(styleIndex), targetSheet.Workbook.CreateCellStyle(), sourceSheet.Workbook, targetSheet.Workbook);
		}
	}

	protected override void xraygf(IFont sourceFont, IFont targetFont, IWorkbook sourceWorkbook, IWorkbook targetWorkbook)
	{
		targetFont.Charset = sourceFont.Charset;
		// Converting the font color can write a new palette entry through CastColorIndex.
		targetFont.Color = CastColorIndex((sourceFont as XSSFFont).GetXSSFColor());
		targetFont.FontHeightInPoints = sourceFont.FontHeightInPoints;
		targetFont.FontName = sourceFont.FontName;
		targetFont.IsBold = sourceFont.IsBold;
		targetFont.IsItalic = sourceFont.IsItalic;
		targetFont.IsStrikeout = sourceFont.IsStrikeout;
		targetFont.Underline = sourceFont.Underline;
	}

	protected override void xraygg(ICellStyle source, ICellStyle target, IWorkbook sourceWorkbook, IWorkbook targetWorkbook)
	{
		HSSFCellStyle targetStyle = target as HSSFCellStyle;
		XSSFCellStyle sourceStyle = source as XSSFCellStyle;
		targetStyle.Alignment = sourceStyle.Alignment;
		targetStyle.BorderBottom = sourceStyle.BorderBottom;
		targetStyle.BorderDiagonal = sourceStyle.BorderDiagonal;
		targetStyle.BorderDiagonalColor = CastColorIndex(sourceStyle.DiagonalBorderXSSFColor);
		targetStyle.BorderDiagonalLineStyle = sourceStyle.BorderDiagonalLineStyle;
		targetStyle.BorderLeft = sourceStyle.BorderLeft;
		targetStyle.BorderRight = sourceStyle.BorderRight;
		targetStyle.BorderTop = sourceStyle.BorderTop;
		string dataFormatString = sourceStyle.GetDataFormatString();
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
		targetStyle.FillForegroundColor = CastColorIndex(sourceStyle.FillForegroundXSSFColor);
		targetStyle.FillBackgroundColor = CastColorIndex(sourceStyle.FillBackgroundXSSFColor);
		targetStyle.FillPattern = sourceStyle.FillPattern;
		targetStyle.Indention = sourceStyle.Indention;
		targetStyle.IsHidden = sourceStyle.IsHidden;
		targetStyle.IsLocked = sourceStyle.IsLocked;
		targetStyle.BottomBorderColor = CastColorIndex(sourceStyle.BottomBorderXSSFColor);
		targetStyle.TopBorderColor = CastColorIndex(sourceStyle.TopBorderXSSFColor);
		targetStyle.LeftBorderColor = CastColorIndex(sourceStyle.LeftBorderXSSFColor);
		targetStyle.RightBorderColor = CastColorIndex(sourceStyle.RightBorderXSSFColor);
		targetStyle.Rotation = sourceStyle.Rotation;
		targetStyle.ShrinkToFit = sourceStyle.ShrinkToFit;
		targetStyle.VerticalAlignment = sourceStyle.VerticalAlignment;
		targetStyle.WrapText = sourceStyle.WrapText;
		// The font is found at the source index plus the target count minus the source count, plus
		// the step tarhnv.ewqdju(1). The font loop in xraygh must have run first for this to land
		// on a copied font.
		targetStyle.SetFont(targetWorkbook.GetFontAt((short)(sourceStyle.GetFont(sourceWorkbook).Index + (targetWorkbook.NumberOfFonts - sourceWorkbook.NumberOfFonts + tarhnv.ewqdju(1)))));
	}

	internal override void xrayge(IWorkbook source, IWorkbook target)
	{
		// Properties are read through tarhba from the XSSF source and written through tarhay to
		// the HSSF target. Besides the common fields, the application name, company, manager and
		// template are copied as well.
		HSSFWorkbook targetWorkbook = target as HSSFWorkbook;
		tarhba sourceProperties = new tarhba(source as XSSFWorkbook);
		tarhay targetProperties = new tarhay(targetWorkbook);
		targetProperties.Author = sourceProperties.Author;
		targetProperties.Title = sourceProperties.Title;
		targetProperties.Subject = sourceProperties.Subject;
		targetProperties.Category = sourceProperties.Category;
		targetProperties.Created = sourceProperties.Created;
		targetProperties.Keywords = sourceProperties.Keywords;
		targetProperties.Modified = sourceProperties.Modified;
		targetProperties.LastPrinted = sourceProperties.LastPrinted;
		targetProperties.Comments = sourceProperties.Comments;
		targetProperties.ApplicationName = sourceProperties.ApplicationName;
		targetProperties.Company = sourceProperties.Company;
		targetProperties.Manager = sourceProperties.Manager;
		targetProperties.Template = sourceProperties.Template;
	}

	/// <summary>
	/// Maps an XSSF color to a target palette index. A null color, or one without RGB, maps to the
	/// default index tarhnv.ewqdju(0).
	/// </summary>
	private short CastColorIndex(XSSFColor color)
	{
		byte[] rgb = color?.RGB;
		if (color == null || rgb == null)
		{
			return (short)tarhnv.ewqdju(0);
		}
		// The tinted RGB is used when GetRgbWithTint returns one, otherwise the plain RGB.
		byte[] rgbWithTint = color.GetRgbWithTint() ?? rgb;
		HSSFColor hssfColor = palette.FindColor(rgbWithTint[tarhnv.ewqdju(0)], rgbWithTint[tarhnv.ewqdju(1)], rgbWithTint[tarhnv.ewqdju(5)]);
		// An exact palette match is reused and marked as used, so a later allocation cannot
		// overwrite it.
		if (hssfColor != null)
		{
			usedColorIndexes.Add(hssfColor.Indexed);
			return hssfColor.Indexed;
		}
		// Only indexes from tarhnv.ewqdju(11) through tarhnv.ewqdju(26), inclusive, are ever
		// overwritten. The first one not in usedColorIndexes receives the color.
		for (short index = (short)tarhnv.ewqdju(11); index <= tarhnv.ewqdju(26); index = (short)(index + tarhnv.ewqdju(1)))
		{
			if (!usedColorIndexes.Contains(index))
			{
				palette.SetColorAtIndex(index, rgbWithTint[tarhnv.ewqdju(0)], rgbWithTint[tarhnv.ewqdju(1)], rgbWithTint[tarhnv.ewqdju(5)]);
				usedColorIndexes.Add(index);
				return index;
			}
		}
		// When every slot in the range is taken, a message is logged and the default index is
		// returned, so this color is not kept in the target.
		Logger.Log(tarhnu.ewqdjr(25008), (ConsoleColor)tarhnv.ewqdju(4));
		return (short)tarhnv.ewqdju(0);
	}
}
