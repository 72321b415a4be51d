/*
 * Converts a legacy binary workbook into a new XLSX workbook with NPOI, sheet by sheet, and then
 * copies the document properties. Convert creates a target sheet with the same name for each
 * source sheet and hands both to the inherited worksheet copy. The overridden CopyStyles copies
 * every font before every cell style, so CopyStyle can find the matching target font by its
 * position. Indexed colors become RGB colors through the palette taken in the constructor, and
 * data format strings are cached so each one is looked up in the target only once.
 */
using System;
using System.Collections.Generic;
using IronXL.Metadata;
using NPOI.HSSF.UserModel;
using NPOI.HSSF.Util;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;

namespace IronXL.Converters
{
	internal class XlsToXlsxConverter : ConverterBase
	{
		/// <summary>
		/// Maps a data format string to the index it received in the target workbook; it lives as
		/// long as the converter, so one instance should serve one target workbook.
		/// </summary>
		private readonly Dictionary<string, short> _dataFormats;
		/// <summary>
		/// Palette of the workbook given to the constructor; every indexed color in fonts and
		/// styles is resolved here, so that workbook should be the one later passed to Convert.
		/// </summary>
		private readonly HSSFPalette _palette;

		internal XlsToXlsxConverter(HSSFWorkbook from)
		{
			_dataFormats = new Dictionary<string, short>();
			_palette = from.GetCustomPalette();
		}

		/// <summary>
		/// Target sheets are created in source order with the source names, so sheet positions
		/// match between the two workbooks.
		/// </summary>
		internal override IWorkbook Convert(IWorkbook source)
		{
			HSSFSheet sheet = null;

			XSSFWorkbook workbook = new XSSFWorkbook();
			for (int i = 0; i < source.NumberOfSheets; i++)
			{
				XSSFSheet xSSFSheet = (XSSFSheet)workbook.CreateSheet(source.GetSheetAt(i).SheetName);
				sheet = (HSSFSheet)source.GetSheetAt(i);
				CopyWorksheet(sheet, xSSFSheet);
			}
			CopyMetadata(source, workbook);
			return workbook;
		}

		protected override void CopyFont(IFont fontFrom, IFont fontTo, IWorkbook workbookFrom, IWorkbook workbookTo)
		{
			IFont font = fontTo;
			font.Charset = fontFrom.Charset;

			// Source fonts store a palette index; an index the palette cannot resolve leaves the
			// target font color at its default.
			HSSFColor color = _palette.GetColor(fontFrom.Color);
			if (color != null)
			{
				XSSFColor xSSFColor = new XSSFColor(color.RGB);
				((XSSFFont)fontTo).SetColor(xSSFColor);
			}

			fontTo.FontHeightInPoints = fontFrom.FontHeightInPoints;
			fontTo.IsItalic = fontFrom.IsItalic;
			fontTo.FontName = fontFrom.FontName;
			fontTo.IsBold = fontFrom.IsBold;
			fontTo.Underline = fontFrom.Underline;
			fontTo.IsStrikeout = fontFrom.IsStrikeout;
			fontTo.TypeOffset = fontFrom.TypeOffset;
		}

		internal override void CopyMetadata(IWorkbook from, IWorkbook to)
		{
			HSSFWorkbook hSSFWorkbook = from as HSSFWorkbook;
			XSSFWorkbook xSSFWorkbook = to as XSSFWorkbook;
			XLSMetadata xLSMetadata = new XLSMetadata(hSSFWorkbook);
			XLSXMetadata xLSXMetadata = new XLSXMetadata(xSSFWorkbook);
			xLSXMetadata.Author = xLSMetadata.Author;
			xLSXMetadata.Title = xLSMetadata.Title;
			xLSXMetadata.Subject = xLSMetadata.Subject;
			xLSXMetadata.Category = xLSMetadata.Category;
			xLSXMetadata.Created = xLSMetadata.Created;
			xLSXMetadata.Keywords = xLSMetadata.Keywords;
			xLSXMetadata.Modified = xLSMetadata.Modified;
			xLSXMetadata.LastPrinted = xLSMetadata.LastPrinted;
			xLSXMetadata.Comments = xLSMetadata.Comments;
		}

		protected override void CopyStyle(ICellStyle cellStyleFrom, ICellStyle cellStyleTo, IWorkbook fromWorkbook, IWorkbook toWorkbook)
		{
			XSSFCellStyle xSSFCellStyle = cellStyleTo as XSSFCellStyle;
			HSSFCellStyle hSSFCellStyle = cellStyleFrom as HSSFCellStyle;
			xSSFCellStyle.Alignment = hSSFCellStyle.Alignment;
			xSSFCellStyle.BorderBottom = hSSFCellStyle.BorderBottom;
			xSSFCellStyle.BorderDiagonal = hSSFCellStyle.BorderDiagonal;
			// The same palette lookup is used for every color below, and each one is skipped when
			// the index is not found.
			HSSFColor color = _palette.GetColor(hSSFCellStyle.BorderDiagonalColor);
			if (color != null)
			{
				XSSFColor xSSFColor = new XSSFColor(color.RGB);
				xSSFCellStyle.SetDiagonalBorderColor(xSSFColor);
			}
			xSSFCellStyle.BorderDiagonalLineStyle = hSSFCellStyle.BorderDiagonalLineStyle;
			xSSFCellStyle.BorderLeft = hSSFCellStyle.BorderLeft;
			xSSFCellStyle.BorderTop = hSSFCellStyle.BorderTop;
			xSSFCellStyle.BorderRight = hSSFCellStyle.BorderRight;
			string dataFormatString = hSSFCellStyle.GetDataFormatString();
			// Cached indices avoid a repeat GetFormat call when many styles share one format
			// string.
			if (_dataFormats.ContainsKey(dataFormatString))
			{
				xSSFCellStyle.DataFormat = _dataFormats[dataFormatString];
			}
			else
			{
				short format = toWorkbook.CreateDataFormat().GetFormat(dataFormatString);
				xSSFCellStyle.DataFormat = format;
				_dataFormats.Add(dataFormatString, format);
			}
			HSSFColor color2 = _palette.GetColor(hSSFCellStyle.FillBackgroundColor);
			if (color2 != null)
			{
				XSSFColor xSSFColor2 = new XSSFColor(color2.RGB);
				xSSFCellStyle.SetFillBackgroundColor(xSSFColor2);
			}
			HSSFColor color3 = _palette.GetColor(hSSFCellStyle.FillForegroundColor);
			if (color3 != null)
			{
				XSSFColor xSSFColor3 = new XSSFColor(color3.RGB);
				xSSFCellStyle.SetFillForegroundColor(xSSFColor3);
			}
			xSSFCellStyle.FillPattern = hSSFCellStyle.FillPattern;
			xSSFCellStyle.Indention = hSSFCellStyle.Indention;
			xSSFCellStyle.IsHidden = hSSFCellStyle.IsHidden;
			xSSFCellStyle.IsLocked = hSSFCellStyle.IsLocked;
			HSSFColor color4 = _palette.GetColor(hSSFCellStyle.BottomBorderColor);
			if (color4 != null)
			{
				XSSFColor xSSFColor4 = new XSSFColor(color4.RGB);
				xSSFCellStyle.SetBottomBorderColor(xSSFColor4);
			}
			HSSFColor color5 = _palette.GetColor(hSSFCellStyle.TopBorderColor);
			if (color5 != null)
			{
				XSSFColor xSSFColor5 = new XSSFColor(color5.RGB);
				xSSFCellStyle.SetTopBorderColor(xSSFColor5);
			}
			HSSFColor color6 = _palette.GetColor(hSSFCellStyle.LeftBorderColor);
			if (color6 != null)
			{
				XSSFColor xSSFColor6 = new XSSFColor(color6.RGB);
				xSSFCellStyle.SetLeftBorderColor(xSSFColor6);
			}
			HSSFColor color7 = _palette.GetColor(hSSFCellStyle.RightBorderColor);
			if (color7 != null)
			{
				XSSFColor xSSFColor7 = new XSSFColor(color7.RGB);
				xSSFCellStyle.SetRightBorderColor(xSSFColor7);
			}
			xSSFCellStyle.Rotation = hSSFCellStyle.Rotation;
			// Maps the source font index to its copy, on the basis that the copied fonts sit at
			// the end of the target list: source index 2, 4 source fonts and 5 target fonts give
			// 2+5-4=3.
			int num = hSSFCellStyle.GetFont(fromWorkbook).Index + toWorkbook.NumberOfFonts - fromWorkbook.NumberOfFonts;
			// With more than 7 source fonts, CopyStyles copied one extra font, and the index is
			// lowered by one: index 3, 9 source fonts and 11 target fonts give 3+11-9-1=4.
			if (fromWorkbook.NumberOfFonts > 7)
			{
				num -= 1;
			}
			xSSFCellStyle.SetFont(toWorkbook.GetFontAt((short)num));
			xSSFCellStyle.WrapText = hSSFCellStyle.WrapText;
			xSSFCellStyle.ShrinkToFit = hSSFCellStyle.ShrinkToFit;
			xSSFCellStyle.VerticalAlignment = hSSFCellStyle.VerticalAlignment;
		}

		protected override void CopyStyles(ISheet from, ISheet to)
		{
			base.CopyStyles(from, to);
			// Fonts must be copied before the styles, because CopyStyle picks each target font by
			// its position.
			for (short num = 0; num < from.Workbook.NumberOfFonts; num = (short)(num + 1))
			{
				CopyFont(from.Workbook.GetFontAt(num), to.Workbook.CreateFont(), from.Workbook, to.Workbook);
			}
			// With more than 7 fonts, the font at position NumberOfFonts is copied as well, one
			// past the loop's last index.
			if (from.Workbook.NumberOfFonts > 7)
			{
				CopyFont(from.Workbook.GetFontAt(from.Workbook.NumberOfFonts), to.Workbook.CreateFont(), from.Workbook, to.Workbook);
			}
			// Each source style gets a newly created target style, in source order.
			for (short num = 0; num < from.Workbook.NumCellStyles; num = (short)(num + 1))
			{
				CopyStyle(from.Workbook.GetCellStyleAt(num), to.Workbook.CreateCellStyle(), from.Workbook, to.Workbook);
			}
		}
	}
}
