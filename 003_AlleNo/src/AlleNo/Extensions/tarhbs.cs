/*
 * Copies fonts, cell styles, indexed palette colors and document properties between two XSSF
 * workbooks. xraygb returns its argument unchanged. xraygd copies fonts and styles only when the
 * two sheets belong to different workbooks, then passes the range and cell to xrayft.
 * AssignOrCloneColor moves indexed colors into the target palette: it reuses a target entry with
 * the same RGB, or overwrites a slot not yet in usedColorIndexes. The constructor prepares the
 * target palette and seeds that set. Format indexes are cached by format string across calls.
 */
using System.Collections.Generic;
using System.Linq;
using IronXL;
using IronXL.Xml.Spreadsheet;
using NPOI.SS.UserModel;
using NPOI.XSSF.Model;
using NPOI.XSSF.UserModel;

namespace AlleNo.Extensions;

internal class tarhbs : tarhbp
{
	/// <summary>
	/// The source style sheet's colors element. It is null when the source defines no custom
	/// colors, and in that case indexed colors are never remapped.
	/// </summary>
	private readonly CT_Colors sourceColors;

	/// <summary>
	/// The target's colors element. The constructor creates it when the source has colors and the
	/// target has none.
	/// </summary>
	private readonly CT_Colors targetColors;

	/// <summary>
	/// Target palette slots that are taken and must not be overwritten. The set is seeded by
	/// tarhbj.oeibeb and grows each time a color is placed.
	/// </summary>
	private readonly HashSet<short> usedColorIndexes;

	private readonly Dictionary<string, short> dataFormats;

	internal tarhbs(XSSFWorkbook source, XSSFWorkbook target)
	{
		usedColorIndexes = tarhbj.oeibeb(target);
		StylesTable stylesSource = source.GetStylesSource();
		StylesTable stylesSource2 = target.GetStylesSource();
		StyleSheetDocument doc = stylesSource.GetDoc();
		StyleSheetDocument doc2 = stylesSource2.GetDoc();
		sourceColors = doc.GetStyleSheet().colors;
		targetColors = doc2.GetStyleSheet().colors;
		// The target palette is set up only when the source has a colors element. A missing
		// element is created first, then the source's indexed list is copied if the target has
		// none.
		if (sourceColors != null)
		{
			if (targetColors == null)
			{
				doc2.GetStyleSheet().colors = new CT_Colors();
				targetColors = doc2.GetStyleSheet().colors;
			}
			if (targetColors.indexedColors == null || targetColors.indexedColors.Count == 0)
			{
				// This stores an empty list on the source style sheet, so the copy below has
				// something to enumerate.
				if (sourceColors.indexedColors == null)
				{
					sourceColors.indexedColors = new List<CT_RgbColor>();
				}
				// Each rgb array is cloned, so the two style sheets never share byte arrays. Later
				// overwrites of target slots therefore leave the source palette unchanged.
				doc2.GetStyleSheet().colors.indexedColors = new List<CT_RgbColor>(sourceColors.indexedColors.Select((CT_RgbColor indexedColor) => new CT_RgbColor
				{
					rgb = ((byte[])indexedColor.rgb.Clone())
				}));
			}
		}
		dataFormats = new Dictionary<string, short>();
	}

	internal override IWorkbook xraygb(IWorkbook workbook)
	{
		// Both sides are already XSSF, so no conversion is done.
		return workbook;
	}

	internal override void xraygd(ISheet sourceSheet, ISheet targetSheet, Range range, tarhbw cell)
	{
		// Within one workbook the fonts and styles are already present, and copying them again
		// would only append duplicates.
		if (sourceSheet.Workbook != targetSheet.Workbook)
		{
			xraygh(sourceSheet, targetSheet);
		}
		xrayft(range, cell, targetSheet);
	}

	protected override void xraygf(IFont sourceFont, IFont targetFont, IWorkbook sourceWorkbook, IWorkbook targetWorkbook)
	{
		targetFont.Charset = sourceFont.Charset;
		TryAssignColor(targetFont as XSSFFont, (sourceFont as XSSFFont).GetXSSFColor());
		targetFont.FontHeightInPoints = sourceFont.FontHeightInPoints;
		targetFont.FontName = sourceFont.FontName;
		targetFont.IsBold = sourceFont.IsBold;
		targetFont.IsItalic = sourceFont.IsItalic;
		targetFont.IsStrikeout = sourceFont.IsStrikeout;
		targetFont.Underline = sourceFont.Underline;
	}

	protected override void xraygh(ISheet sourceSheet, ISheet targetSheet)
	{
		base.xraygh(sourceSheet, targetSheet);
		((XSSFSheet)targetSheet).GetCTWorksheet().cols.ForEach(delegate(CT_Cols sheetCols)
		{
			sheetCols.GetColList().ForEach(delegate(CT_Col sheetCol)
			{
				sheetCol.style = null;
			});
		});
		// Fonts are copied in source order before the styles. xraygg finds each font at the source
		// index plus the target count minus the source count, which holds only while the copied
		// fonts are the last fonts in the target.
		for (short fontIndex = (short)tarhnv.ewqdju(0); fontIndex < sourceSheet.Workbook.NumberOfFonts; fontIndex = (short)(fontIndex + tarhnv.ewqdju(1)))
		{
			xraygf(sourceSheet.Workbook.GetFontAt(fontIndex), targetSheet.Workbook.CreateFont(), sourceSheet.Workbook, targetSheet.Workbook);
		}
		for (short styleIndex = (short)tarhnv.ewqdju(0); styleIndex < sourceSheet.Workbook.NumCellStyles; styleIndex = (short)(styleIndex + tarhnv.ewqdju(1)))
		{
			xraygg(sourceSheet.Workbook.GetCellStyleAt(styleIndex), targetSheet.Workbook.CreateCellStyle(), sourceSheet.Workbook, targetSheet.Workbook);
		}
	}

	protected override void xraygg(ICellStyle source, ICellStyle target, IWorkbook sourceWorkbook, IWorkbook targetWorkbook)
	{
		XSSFCellStyle targetStyle = target as XSSFCellStyle;
		XSSFCellStyle sourceStyle = source as XSSFCellStyle;
		targetStyle.Alignment = sourceStyle.Alignment;
		targetStyle.BorderBottom = sourceStyle.BorderBottom;
		targetStyle.BorderDiagonal = sourceStyle.BorderDiagonal;
		// Each color goes through AssignOrCloneColor, which may claim or overwrite a target
		// palette slot.
		targetStyle.SetDiagonalBorderColor(AssignOrCloneColor(sourceStyle.DiagonalBorderXSSFColor));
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
		targetStyle.SetFillBackgroundColor(AssignOrCloneColor(sourceStyle.FillBackgroundXSSFColor));
		targetStyle.SetFillForegroundColor(AssignOrCloneColor(sourceStyle.FillForegroundXSSFColor));
		targetStyle.FillPattern = sourceStyle.FillPattern;
		targetStyle.Indention = sourceStyle.Indention;
		targetStyle.IsHidden = sourceStyle.IsHidden;
		targetStyle.IsLocked = sourceStyle.IsLocked;
		targetStyle.SetBottomBorderColor(AssignOrCloneColor(sourceStyle.BottomBorderXSSFColor));
		targetStyle.SetTopBorderColor(AssignOrCloneColor(sourceStyle.TopBorderXSSFColor));
		targetStyle.SetLeftBorderColor(AssignOrCloneColor(sourceStyle.LeftBorderXSSFColor));
		targetStyle.SetRightBorderColor(AssignOrCloneColor(sourceStyle.RightBorderXSSFColor));
		targetStyle.Rotation = sourceStyle.Rotation;
		targetStyle.ShrinkToFit = sourceStyle.ShrinkToFit;
		targetStyle.VerticalAlignment = sourceStyle.VerticalAlignment;
		targetStyle.WrapText = sourceStyle.WrapText;
		// Example: the target has 1 font and the source has 3. After copying, the target has 4, so
		// source font 2 maps to 2 + 4 - 3 = 3.
		targetStyle.SetFont(targetWorkbook.GetFontAt((short)(sourceStyle.GetFont(sourceWorkbook).Index + targetWorkbook.NumberOfFonts - sourceWorkbook.NumberOfFonts)));
	}

	internal override void xrayge(IWorkbook source, IWorkbook target)
	{
		XSSFWorkbook sourceWorkbook = source as XSSFWorkbook;
		XSSFWorkbook targetWorkbook = target as XSSFWorkbook;
		tarhba sourceProperties = new tarhba(sourceWorkbook);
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

	private void TryAssignColor(XSSFFont font, XSSFColor color)
	{
		XSSFColor assignedColor = AssignOrCloneColor(color);
		// A color with no RGB leaves the font's existing color unchanged.
		if (assignedColor?.RGB != null)
		{
			font.SetColor((XSSFColor)null);
			font.SetColor(assignedColor);
			font.GetXSSFColor().Tint = color.Tint;
		}
	}

	/// <summary>
	/// Returns null when there is no RGB, and a fresh copy when the color is not indexed. An
	/// indexed color is mapped into the target palette when possible. Otherwise the source object
	/// itself is returned.
	/// </summary>
	private XSSFColor AssignOrCloneColor(XSSFColor source)
	{
		if (source?.RGB == null)
		{
			return null;
		}
		if (source.Indexed != 0)
		{
			short indexed = source.Indexed;
			int? count = sourceColors?.indexedColors?.Count;
			// count is null when the source has no indexed palette. The test is then false and the
			// source color is returned unchanged.
			if (indexed < count.GetValueOrDefault() && count.HasValue)
			{
				// Looks for a target palette entry equal to the source entry, comparing both rgb
				// arrays through tarhbj.oeibea.
				int existingIndex = targetColors.indexedColors.FindIndex((CT_RgbColor color) => tarhbj.oeibea(color.rgb) == tarhbj.oeibea(sourceColors.indexedColors[source.Indexed].rgb));
				if (existingIndex != -1)
				{
					usedColorIndexes.Add((short)existingIndex);
					return new XSSFColor(source.RGB)
					{
						Indexed = (short)existingIndex,
						IsAuto = source.IsAuto,
						Tint = source.Tint
					};
				}
				// Example: source Indexed is 20 and no target entry matches. If the first unused
				// slot the scan reaches is 8, target entry 8 is replaced with a clone of source
				// entry 20, and the color returned has Indexed 8.
				for (short index = (short)tarhnv.ewqdju(0); index < targetColors.indexedColors.Count; index = (short)(index + tarhnv.ewqdju(1)))
				{
					if (!usedColorIndexes.Contains(index))
					{
						targetColors.indexedColors[index] = new CT_RgbColor
						{
							rgb = ((byte[])sourceColors.indexedColors[source.Indexed].rgb.Clone())
						};
						usedColorIndexes.Add(index);
						return new XSSFColor(source.RGB)
						{
							Indexed = index,
							IsAuto = source.IsAuto,
							Tint = source.Tint
						};
					}
				}
			}
			// Reached when the index is outside the source palette or every target slot is used.
			// The caller then holds the source's own object, whose index still refers to the
			// source palette.
			return source;
		}
		// A color that is not indexed becomes a new object with the same RGB, tint, auto flag and
		// index.
		return new XSSFColor(source.RGB)
		{
			Tint = source.Tint,
			IsAuto = source.IsAuto,
			Indexed = source.Indexed
		};
	}
}
