/*
 * Copies sheets or cell ranges between NPOI workbooks, leaving workbook creation, workbook data
 * and format or style copying to subclasses. Both CopySheet and CopyRange first run
 * CopySheetSettings for page breaks, visibility, headers, footers, margins and print setup. Cells
 * then go through CopyCell, which maps the style by index before writing the value and hyperlink.
 * CopyRow also recreates merged regions, using a caller-owned list so each is added once.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using IronXL.Xml.Spreadsheet;
using NPOI.SS.UserModel;
using NPOI.SS.Util;

namespace IronXL.Extensions
{
	internal abstract partial class hknyss
	{
		internal abstract IWorkbook CreateWorkbook(IWorkbook source);

		/// <summary>
		/// Settings are copied first, then both sheets are handed to qdiomc.
		/// </summary>
		internal virtual void CopySheet(ISheet source, ISheet target)
		{
			CopySheetSettings(source, target);
			qdiomc(source, target);
		}

		internal abstract void CopyWorkbookData(IWorkbook source, IWorkbook target);

		/// <summary>
		/// On this path only styles, values and hyperlinks are copied; row heights and merged
		/// regions are not.
		/// </summary>
		internal virtual void CopyRange(ISheet sourceSheet, ISheet targetSheet, Range range, hknysy position)
		{
			CopySheetSettings(sourceSheet, targetSheet);
			CopyRangeCells(range, position, targetSheet);
		}

		protected abstract void CopyFormat(hkoaxf source, hkoaxf target, IWorkbook sourceWorkbook, IWorkbook targetWorkbook);

		protected abstract void CopyCellStyle(ICellStyle source, ICellStyle target, IWorkbook sourceWorkbook, IWorkbook targetWorkbook);

		protected virtual void CopySheetSettings(ISheet source, ISheet target)
		{
			int[] columnBreaks = source.ColumnBreaks;
			foreach (int columnBreak in columnBreaks)
			{
				target.sopxwk(columnBreak);
			}
			int[] rowBreaks = source.RowBreaks;
			foreach (int rowBreak in rowBreaks)
			{
				target.sopxwl(rowBreak);
			}
			// Indexes are looked up by name in each workbook, so the two sheets may sit at
			// different positions.
			int targetIndex = target.Workbook.xracbt(target.SheetName);
			int sourceIndex = source.Workbook.xracbt(source.SheetName);
			// Hidden is tested before very hidden, so a sheet reporting both becomes HIDDEN.
			target.Workbook.xraccy(targetIndex, source.Workbook.xraccv(sourceIndex) ? SheetState.HIDDEN : (source.Workbook.xraccw(sourceIndex) ? SheetState.VERY_HIDDEN : SheetState.VISIBLE));
			target.Footer.pwieiz = source.Footer.pwieiz;
			target.ForceFormulaRecalculation = true;
			target.sopxvv(MarginType.BottomMargin, source.sopxvu(MarginType.BottomMargin));
			target.Footer.pwiejb = source.Footer.pwiejb;
			target.PrintSetup.HResolution = source.PrintSetup.HResolution;
			target.sopxvv(MarginType.TopMargin, source.sopxvu(MarginType.TopMargin));
			target.sopxvv(MarginType.LeftMargin, source.sopxvu(MarginType.LeftMargin));
			target.PrintSetup.HeaderMargin = source.PrintSetup.HeaderMargin;
			target.Header.pwieiz = source.Header.pwieiz;
			target.PrintSetup.FooterMargin = source.PrintSetup.FooterMargin;
			target.Header.pwiejb = source.Header.pwiejb;
			target.Header.pwieja = source.Header.pwieja;
			target.sopxvv(MarginType.RightMargin, source.sopxvu(MarginType.RightMargin));
			target.PrintSetup.Scale = source.PrintSetup.Scale;
			target.PrintSetup.Landscape = source.PrintSetup.Landscape;
			target.Footer.pwieja = source.Footer.pwieja;
			// Active and selected status are only added to the target, never cleared.
			if (source.IsActive)
			{
				target.Workbook.xracbp(targetIndex);
			}
			target.DisplayGridlines = source.DisplayGridlines;
			target.PrintSetup.FitHeight = source.PrintSetup.FitHeight;
			target.PrintSetup.VResolution = source.PrintSetup.VResolution;
			target.PrintSetup.FitWidth = source.PrintSetup.FitWidth;
			if (source.IsSelected)
			{
				target.Workbook.xracbo(targetIndex);
			}
		}

		protected void CopyRow(IRow sourceRow, IRow targetRow, List<CellRangeAddress> mergedRegions)
		{
			targetRow.Height = sourceRow.Height;
			// An empty row reports a negative LastCellNum, so the guard stops the loop; null gaps
			// inside a row are skipped.
			for (int i = sourceRow.FirstCellNum; sourceRow.LastCellNum >= 0 && i <= sourceRow.LastCellNum; i++)
			{
				ICell sourceCell = sourceRow.xyqahn(i);
				if (sourceCell == null)
				{
					continue;
				}
				ICell targetCell = targetRow.xyqahn(i) ?? targetRow.xyqahk(i);
				CopyCell(sourceCell, targetCell);
				// Every cell of a merged region finds that same region, so a three-cell merge is
				// found three times; IsNewRegion lets only the first add it.
				CellRangeAddress cellRangeAddress = FindMergedRegion(sourceRow.Sheet, sourceRow.RowNum, (short)sourceCell.ColumnIndex);
				if (cellRangeAddress != null)
				{
					CellRangeAddress item = new CellRangeAddress(cellRangeAddress.gbgjpx, cellRangeAddress.gbgjpz, cellRangeAddress.gbgjpw, cellRangeAddress.gbgjpy);
					if (IsNewRegion(item, mergedRegions))
					{
						mergedRegions.Add(item);
						targetRow.Sheet.sopxvq(item);
					}
				}
			}
		}

		protected void CopyRangeCells(Range range, hknysy position, ISheet sheet)
		{
			// Min throws on an empty Rows array, so a range needs at least one row.
			int firstColumn = range.Rows.Min((RangeRow rangeRow) => rangeRow.RangeAddress.FirstColumn);
			int firstRow = range.Rows.Min((RangeRow rangeRow) => rangeRow.RangeAddress.FirstRow);
			// With xdlbbp 5 and first column 2, the offset is 3, so column 2 lands in column 5 and
			// column 4 in column 7.
			int columnOffset = position.xdlbbp - firstColumn;
			int rowOffset = position.xdlbbo - firstRow;
			RangeRow[] array = range.Rows;
			for (int i = 0; i < array.Length; i++)
			{
				foreach (Cell item in array[i])
				{
					IRow row = sheet.sopxvi(item.RowIndex + rowOffset) ?? sheet.sopxvg(item.RowIndex + rowOffset);
					ICell cell = row.xyqahk(item.ColumnIndex + columnOffset);
					ICell sourceCell = item.yyiuts;
					CopyCell(sourceCell, cell);
				}
			}
		}

		protected void CopyCell(ICell source, ICell target)
		{
			ApplyCellStyle(source, target);
			CopyCellValue(source, target);
		}

		protected void CopyCellValue(ICell source, ICell target)
		{
			switch (source.CellType)
			{
			case CellType.String:
				target.ulshmu(source.StringCellValue);
				break;
			case CellType.Numeric:
				// Dates are written through DateCellValue and then adjusted; other numbers are
				// copied as plain values.
				if (hkoawy.qhyokp(source))
				{
					target.ulshmu(source.DateCellValue);
					AdjustDateSystem(source, target);
				}
				else
				{
					target.ulshmu(source.NumericCellValue);
				}
				break;
			case CellType.Blank:
				target.ulshmp(CellType.Blank);
				break;
			case CellType.Boolean:
				target.ulshmu(source.BooleanCellValue);
				break;
			case CellType.Error:
				target.ulshmv(source.ErrorCellValue);
				break;
			case CellType.Formula:
				target.ulshmx(source.CellFormula);
				break;
			case CellType.Unknown:
				break;
			}
			// Only the hyperlink type and Address carry over, on a hyperlink made by the target
			// workbook.
			if (source.Hyperlink != null)
			{
				target.Hyperlink = target.Sheet.Workbook.xraccu().qhagck(source.Hyperlink.Type);
				target.Hyperlink.Address = source.Hyperlink.Address;
			}
		}

		protected void ApplyCellStyle(ICell source, ICell target)
		{
			if (source.CellStyle != null)
			{
				// The index is shifted by the difference in style counts: index 3 with 20 source
				// and 25 target styles gives 3 + 25 - 20 = 8, which matches only when the source's
				// styles fill the last positions of the target's table.
				target.CellStyle = target.Sheet.Workbook.xraccf((short)(source.CellStyle.Index + target.Sheet.Workbook.NumCellStyles - source.Sheet.Workbook.NumCellStyles));
			}
		}

		/// <summary>
		/// Linear scan that returns the first merged region containing the cell, or null.
		/// </summary>
		protected CellRangeAddress FindMergedRegion(ISheet sheet, int rowIndex, short columnIndex)
		{
			for (int i = 0; i < sheet.NumMergedRegions; i++)
			{
				CellRangeAddress cellRangeAddress = sheet.sopxvs(i);
				if (cellRangeAddress.vvlgpg(rowIndex, columnIndex))
				{
					return cellRangeAddress;
				}
			}
			return null;
		}

		/// <summary>
		/// Compares the four bound fields, not references, because CopyRow builds a new address for
		/// each cell of a region.
		/// </summary>
		protected bool IsNewRegion(CellRangeAddress region, List<CellRangeAddress> regions)
		{
			return !regions.Any((CellRangeAddress existing) => existing.gbgjpw == region.gbgjpw && existing.gbgjpy == region.gbgjpy && existing.gbgjpx == region.gbgjpx && existing.gbgjpz == region.gbgjpz);
		}

		/// <summary>
		/// Nothing changes unless both workbooks are hkocrl with differing ekkaob flags; source
		/// true and target false turns 100 into 101, the reverse subtracts one.
		/// </summary>
		private void AdjustDateSystem(ICell source, ICell target)
		{
			IWorkbook sourceWorkbook = source.Sheet.Workbook;
			IWorkbook targetWorkbook = target.Sheet.Workbook;
			hkocrl sourceBook = sourceWorkbook as hkocrl;
			if (sourceBook != null)
			{
				hkocrl targetBook = targetWorkbook as hkocrl;
				if (targetBook != null)
				{
					bool sourceFlag = sourceBook.ekkaob();
					bool targetFlag = targetBook.ekkaob();
					if (sourceFlag != targetFlag)
					{
						if (sourceFlag)
						{
							target.ulshmu(target.NumericCellValue + 1.0);
						}
						else
						{
							target.ulshmu(target.NumericCellValue - 1.0);
						}
					}
				}
			}
		}
	}
}
