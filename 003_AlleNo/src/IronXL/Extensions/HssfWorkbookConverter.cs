/*
 * Converts an XLSX (XSSF) workbook into a new XLS (HSSF) workbook. Convert resets the shared
 * state, then creates one sheet with the same name for each source sheet, in order. It hands each
 * pair of sheets to the inherited content copy, then copies the document properties. Cell styles
 * are rebuilt field by field: GetColorIndex maps each XSSF color to an HSSF palette index, and
 * each format string is registered once through the dataFormats cache. That state lives across the
 * calls, so it must be set before any style is copied.
 */
using System;
using System.Collections.Generic;
using IronXL.Logging;
using NPOI.HSSF.UserModel;
using NPOI.HSSF.Util;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;

namespace IronXL.Extensions
{
	internal class HssfWorkbookConverter : WorkbookConverter
	{
		internal HssfWorkbookConverter(XSSFWorkbook source, HSSFWorkbook target) : this(source)
		{
			this.usedColorIndexes = PaletteHelper.GetUsedColorIndexes(target);
			this.palette = target.GetCustomPalette();
		}

		internal HssfWorkbookConverter(XSSFWorkbook source)
		{
			this.dataFormats = new Dictionary<string, short>();
		}

		internal override IWorkbook Convert(IWorkbook source)
		{
			// The palette, used index set and format cache are rebound to this new workbook, so
			// nothing carries over from an earlier conversion.
			HSSFWorkbook target = new HSSFWorkbook();
			this.palette = target.GetCustomPalette();
			this.usedColorIndexes = PaletteHelper.GetUsedColorIndexes(target);
			this.dataFormats.Clear();
			for (int num = 0; num < source.NumberOfSheets; num++)
			{
				// Both casts require the source to be an XSSF workbook; any other kind throws
				// InvalidCastException.
				HSSFSheet targetSheet = (HSSFSheet)target.CreateSheet(source.GetSheetAt(num).SheetName);
				XSSFSheet sourceSheet = (XSSFSheet)source.GetSheetAt(num);
				this.CopySheetContent(sourceSheet, targetSheet);
			}
			this.CopyProperties(source, target);
			return target;
		}

		protected override void CopySheet(ISheet source, ISheet target)
		{
			// Fonts are created before styles because CopyCellStyle finds its font by an offset
			// from the end of the target font list.
			base.CopySheet(source, target);
			for (short num = 0; num < source.Workbook.NumberOfFonts; num += 1)
			{
				this.CopyFont(source.Workbook.GetFontAt(num), target.Workbook.CreateFont(), source.Workbook, target.Workbook);
			}
			for (short num2 = 0; num2 < source.Workbook.NumCellStyles; num2 += 1)
			{
				this.CopyCellStyle(source.Workbook.GetCellStyleAt(num2), target.Workbook.CreateCellStyle(), source.Workbook, target.Workbook);
			}
		}

		protected override void CopyCellStyle(ICellStyle source, ICellStyle target, IWorkbook sourceWorkbook, IWorkbook targetWorkbook)
		{
			// If the workbooks are not XSSF and HSSF, the as casts yield null and the next line
			// throws.
			XSSFCellStyle sourceStyle = source as XSSFCellStyle;
			HSSFCellStyle targetStyle = target as HSSFCellStyle;
			targetStyle.Alignment = sourceStyle.Alignment;
			targetStyle.BorderBottom = sourceStyle.BorderBottom;
			targetStyle.BorderDiagonal = sourceStyle.BorderDiagonal;
			targetStyle.BorderDiagonalColor = this.GetColorIndex(sourceStyle.DiagonalBorderXSSFColor);
			targetStyle.BorderDiagonalLineStyle = sourceStyle.BorderDiagonalLineStyle;
			targetStyle.BorderLeft = sourceStyle.BorderLeft;
			targetStyle.BorderRight = sourceStyle.BorderRight;
			targetStyle.BorderTop = sourceStyle.BorderTop;
			string dataFormatString = sourceStyle.GetDataFormatString();
			// Each format string is registered in the target only once per conversion, and later
			// styles reuse the cached index.
			if (this.dataFormats.ContainsKey(dataFormatString))
			{
				targetStyle.DataFormat = this.dataFormats[dataFormatString];
			}
			else
			{
				short num = targetWorkbook.CreateDataFormat().GetFormat(dataFormatString);
				targetStyle.DataFormat = num;
				this.dataFormats.Add(dataFormatString, num);
			}
			targetStyle.FillForegroundColor = this.GetColorIndex(sourceStyle.FillForegroundXSSFColor);
			targetStyle.FillBackgroundColor = this.GetColorIndex(sourceStyle.FillBackgroundXSSFColor);
			targetStyle.FillPattern = sourceStyle.FillPattern;
			targetStyle.Indention = sourceStyle.Indention;
			targetStyle.IsHidden = sourceStyle.IsHidden;
			targetStyle.IsLocked = sourceStyle.IsLocked;
			targetStyle.BottomBorderColor = this.GetColorIndex(sourceStyle.BottomBorderXSSFColor);
			targetStyle.TopBorderColor = this.GetColorIndex(sourceStyle.TopBorderXSSFColor);
			targetStyle.LeftBorderColor = this.GetColorIndex(sourceStyle.LeftBorderXSSFColor);
			targetStyle.RightBorderColor = this.GetColorIndex(sourceStyle.RightBorderXSSFColor);
			targetStyle.Rotation = sourceStyle.Rotation;
			targetStyle.ShrinkToFit = sourceStyle.ShrinkToFit;
			targetStyle.VerticalAlignment = sourceStyle.VerticalAlignment;
			targetStyle.WrapText = sourceStyle.WrapText;
			// The target index is the source font index plus the target font count minus the
			// source font count plus one. For example, 7 target fonts and 3 source fonts give an
			// offset of 5, so source font 0 maps to target font 5.
			targetStyle.SetFont(targetWorkbook.GetFontAt((short)(sourceStyle.GetFont(sourceWorkbook).Index + (targetWorkbook.NumberOfFonts - sourceWorkbook.NumberOfFonts + 1))));
		}

		internal override void CopyProperties(IWorkbook source, IWorkbook target)
		{
			// Copies the thirteen summary fields one to one from the XLSX property wrapper to the
			// XLS one.
			HSSFWorkbook targetWorkbook = target as HSSFWorkbook;
			XlsxDocumentProperties sourceProperties = new XlsxDocumentProperties(source as XSSFWorkbook);
			XlsDocumentProperties targetProperties = new XlsDocumentProperties(targetWorkbook)
			{
				Author = sourceProperties.Author,
				Title = sourceProperties.Title,
				Subject = sourceProperties.Subject,
				Category = sourceProperties.Category,
				Created = sourceProperties.Created,
				Keywords = sourceProperties.Keywords,
				Modified = sourceProperties.Modified,
				LastPrinted = sourceProperties.LastPrinted,
				Comments = sourceProperties.Comments,
				ApplicationName = sourceProperties.ApplicationName,
				Company = sourceProperties.Company,
				Manager = sourceProperties.Manager,
				Template = sourceProperties.Template
			};
		}

		private short GetColorIndex(XSSFColor color)
		{
			// Reading RGB may throw, including when color is null; any failure leaves rgb null,
			// and the method returns 0.
			byte[] rgb;
			try
			{
				rgb = color.RGB;
			}
			catch
			{
				rgb = null;
			}
			if (color != null && rgb != null)
			{
				byte[] tintedRgb = color.GetRgbWithTint();
				if (tintedRgb != null)
				{
					rgb = tintedRgb;
				}
				// An existing palette entry with exactly this RGB is reused and marked as used.
				HSSFColor hssfColor = this.palette.FindColor(rgb[0], rgb[1], rgb[2]);
				if (hssfColor != null)
				{
					this.usedColorIndexes.Add(hssfColor.Indexed);
					return hssfColor.Indexed;
				}
				// Otherwise the first unused slot from 11 to 24 is overwritten. For example, with
				// 11 and 12 taken, the color goes into 13, and when all fourteen are taken, 0 is
				// returned.
				for (short num = 11; num <= 24; num += 1)
				{
					if (!this.usedColorIndexes.Contains(num))
					{
						this.usedColorIndexes.Add(num);
						this.palette.SetColorAtIndex(num, rgb[0], rgb[1], rgb[2]);
						return num;
					}
				}
				Logger.Log("Too many XSSFColors in workbook, returning color Index.Automatic");
				return 0;
			}
			return 0;
		}

		private readonly Dictionary<string, short> dataFormats;

		/// <summary>
		/// These are the palette indexes that already hold a color, so GetColorIndex does not
		/// overwrite a taken slot.
		/// </summary>
		private HashSet<short> usedColorIndexes;

		private HSSFPalette palette;
	}
}
