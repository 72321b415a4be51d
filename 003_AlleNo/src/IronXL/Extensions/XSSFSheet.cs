using System;
using System.Collections.Generic;
using System.IO;
using IronXL.Xml.Spreadsheet;
using NPOI.SS.UserModel;
using NPOI.Util;
using NPOI.SS.Util;
using IronXL.Xml.Dml.Spreadsheet;

namespace IronXL.Extensions
{
	/// <summary>
	/// Represents a SpreadsheetML (.xlsx) worksheet.
	/// </summary>
	internal partial class XSSFSheet : POIXMLDocumentPart, ISheet, IEnumerable<IRow>, System.Collections.IEnumerable
    {
        /// <summary>
        /// Returns the repeating-rows or repeating-columns range of this sheet's built-in
        /// print-title name, or null. The formula is split on commas and each piece is parsed. A
        /// piece that spans every column (0 to 16383, the Excel 2007 last column index) or has both
        /// column bounds at -1 counts as repeating rows. A piece that spans every row (0 to
        /// 1048575) or has both row bounds at -1 counts as repeating columns. The first piece of
        /// the requested kind wins.
        /// </summary>
        private CellRangeAddress GetUsedRange(bool rows)
        {
            // Built-in names are looked up per sheet, so the sheet's position in the workbook is
            // needed.
            int sheetidx = Workbook.GetSheetIndex(this);

            XSSFWorkbook workbook = Workbook as XSSFWorkbook;
            // The lookup below needs XSSFWorkbook members, so any other workbook type throws.
            if (workbook == null)
            {
                throw new RuntimeException("");
            }

            XSSFName printTitle = workbook.GetBuiltInName(XSSFName.BUILTIN_PRINT_TITLE, sheetidx);
            if (printTitle == null)
            {
                return null;
            }

            string formula = printTitle.RefersToFormula;
            if (formula == null)
            {
                return null;
            }

            int maxRowIndex = SpreadsheetVersion.EXCEL2007.LastRowIndex;
            int maxColumnIndex = SpreadsheetVersion.EXCEL2007.LastColumnIndex;

            foreach (string item in formula.Split(','))
            {
                CellRangeAddress range = CellRangeAddress.ValueOf(item);
                // The column test runs first, so a piece that spans both all rows and all columns
                // is only treated as repeating rows. With rows false it is passed over, not
                // returned.
                if ((range.FirstColumn == 0 && range.LastColumn == maxColumnIndex) || (range.FirstColumn == -1 && range.LastColumn == -1))
                {
                    if (rows)
                    {
                        return range;
                    }
                }
                else if ((range.FirstRow == 0 && range.LastRow == maxRowIndex) || (range.FirstRow == -1 && range.LastRow == -1))
                {
                    if (!rows)
                    {
                        return range;
                    }
                }
            }

            // Reached when no piece matches the requested kind, including when the formula has no
            // pieces of that kind.
            return null;
        }

        /// <summary>
        /// Create a new XSSFSheet as a copy of this sheet.
        /// </summary>
        /// <param name="name">Name of the new sheet.</param>
        /// <returns>cloned sheet</returns>
        public ISheet CopySheet(string name)
        {
            // Delegates with copyStyle set to true.
            return CopySheet(name, true);
        }

        /// <summary>
        /// Create a new XSSFSheet as a copy of this sheet.
        /// </summary>
        /// <param name="name">Name of the new sheet.</param>
        /// <param name="copyStyle">Whether styles are copied.</param>
        /// <returns>cloned sheet</returns>
        public ISheet CopySheet(string name, bool copyStyle)
        {
            // The requested name is made unique against the workbook's existing sheet names before
            // the sheet is created.
            string clonedName = SheetUtil.GetUniqueSheetName(Workbook, name);
            XSSFSheet sheet = (XSSFSheet)Workbook.CreateSheet(clonedName);
            try
            {
                // This sheet is serialized into memory and read back into the new sheet, so the
                // clone gets its own parsed worksheet XML. A second stream over the bytes is used
                // because the first one's position is at its end after writing.
                using (MemoryStream out1 = new MemoryStream())
                {
                    Write(out1);
                    sheet.Read(new MemoryStream(out1.ToArray()));
                }
            }
            catch (IOException e)
            {
                // I/O failures during the round trip are rethrown wrapped in a POIXMLException.
                throw new POIXMLException("", e);
            }



            CT_Worksheet ct_Worksheet = sheet.GetCTWorksheet();
            // The legacy drawing element copied from the source is removed from the clone, and a
            // warning is logged.
            if (ct_Worksheet.IsSetLegacyDrawing())
            {
                bihwff.Log(POILogger.WARN, "Cloning sheets with comments is not yet supported.");
                ct_Worksheet.UnsetLegacyDrawing();
            }

            // The clone is explicitly unselected, so it does not inherit the source's selected
            // state.
            sheet.IsSelected = false;

            // Calculate the references
            List<POIXMLDocumentPart> srcRels = GetRelations();
            XSSFDrawing drawing = null;

            // Every relation except a drawing is re-added to the clone. The package part gets a
            // relationship with the same target, mode and type, and the part is registered under
            // the source's relationship id, so r:id references in the copied XML still resolve. A
            // drawing is held back because the clone needs its own drawing part; if there are
            // several, the last one is kept.
            foreach (POIXMLDocumentPart rel in srcRels)
            {
                if (rel is XSSFDrawing drawing2)
                {
                    drawing = drawing2;
                    continue;
                }
                PackageRelationship relDetails = rel.GetPackageRelationship();
                sheet.GetPackagePart().AddRelationship(relDetails.TargetUri, relDetails.TargetMode.Value, relDetails.RelationshipType);
                sheet.AddRelation(relDetails.Id, rel);
            }

            // A new list is built, so adding to one sheet's list later does not change the
            // other's; the items themselves are shared.
            sheet.bihwfs = new List<XSSFAnchorBase>(bihwfs);

            // Copy Drawings
            if (drawing != null)
            {
                // The drawing element copied from the source is cleared before a drawing is
                // created for the clone.
                if (ct_Worksheet.IsSetDrawing())
                {
                    ct_Worksheet.UnsetDrawing();
                }
                XSSFDrawing clonedDrawing = sheet.CreateDrawingPatriarch() as XSSFDrawing;
                // The drawing's XML content is copied from the source drawing into the clone's
                // drawing.
                clonedDrawing.GetCTDrawing().Set(drawing.GetCTDrawing());
                List<POIXMLDocumentPart> shapeRels = drawing.GetRelations();
                // Each relation of the source drawing, such as picture parts, is added under its
                // original id, so embed references inside the copied drawing XML keep pointing at
                // valid targets.
                foreach (POIXMLDocumentPart shapeRel in shapeRels)
                {
                    PackageRelationship shapeRelDetails = shapeRel.GetPackageRelationship();
                    clonedDrawing.AddRelation(shapeRelDetails.Id, shapeRel);
                    clonedDrawing.GetPackagePart().AddRelationship(shapeRelDetails.TargetUri, shapeRelDetails.TargetMode.Value, shapeRelDetails.RelationshipType, shapeRelDetails.Id);
                }
            }

            return sheet;
        }
        /// <summary>
        /// Copies this sheet into another workbook. It creates the sheet, copies rows and cells,
        /// column definitions, print setup, margins, headers and footers, sheet properties and
        /// pane, and finally pictures. If copyStyle is set and the destination is still empty, with
        /// only its one default font, that font is replaced with the source workbook's first font.
        /// </summary>
        public void CopyTo(XSSFWorkbook destination, string name, bool copyStyle, bool keepFormulas)
        {
            StylesTable destinationStyles = destination.GetStylesSource();
            if (copyStyle)
            {
                if (destination.NumberOfSheets == 0 && destination.NumberOfFonts == 1 && Workbook.NumberOfFonts > 0)
                {
                    destinationStyles.GetFonts()[0] = ((XSSFWorkbook)Workbook).GetStylesSource().GetFontAt(0);
                }
            }


            XSSFSheet xNewSheet = (XSSFSheet)destination.CreateSheet(name);

            xNewSheet.bihwhs.state = bihwhs.state;

            // A dictionary is only created when styles are copied. It is passed down through
            // CopyRow to CopyCell, which receives null when copyStyle is false.
            IDictionary<int, ICellStyle> styleMap =
                    (copyStyle == true) ? new Dictionary<int, ICellStyle>() : null;

            // A destination row is created for every index from first to last, even where the
            // source has no row, so gaps become empty rows.
            for (int i = FirstRowNum; i <= LastRowNum; i++)
            {
                XSSFRow srcRow = (XSSFRow)GetRow(i);
                XSSFRow destRow = (XSSFRow)xNewSheet.CreateRow(i);
                if (srcRow != null)
                {
                    CopyRow(this, xNewSheet, srcRow, destRow, styleMap, keepFormulas);
                }
            }
            // Copy Column Formatting
            List<CT_Cols> cols = bihwht.GetColsList();
            // The destination's column definitions are cleared and rebuilt from copies of each
            // source column, so later width or style changes on one sheet do not affect the other.
            List<CT_Cols> newcols = xNewSheet.bihwht.GetColsList();
            newcols.Clear();
            foreach (CT_Cols cols1 in cols)
            {
                CT_Cols newcols1 = new CT_Cols();
                foreach (CT_Col col in cols1.col)
                {
                    newcols1.col.Add(col.Copy());
                }
                newcols.Add(newcols1);
            }
            // Recalculation on load is forced because copied formulas may evaluate differently in
            // the destination workbook.
            xNewSheet.ForceFormulaRecalculation = true;
            // Copy some attribute
            xNewSheet.DisplayGridlines = DisplayGridlines;
            xNewSheet.PrintSetup.Landscape = PrintSetup.Landscape;
            xNewSheet.PrintSetup.Scale = PrintSetup.Scale;
            xNewSheet.PrintSetup.HResolution = PrintSetup.HResolution;
            xNewSheet.PrintSetup.FitHeight = PrintSetup.FitHeight;
            xNewSheet.PrintSetup.FitWidth = PrintSetup.FitWidth;
            xNewSheet.PrintSetup.VResolution = PrintSetup.VResolution;
            xNewSheet.SetMargin(NPOI.SS.UserModel.MarginType.BottomMargin,
                    GetMargin(NPOI.SS.UserModel.MarginType.BottomMargin));
            xNewSheet.SetMargin(NPOI.SS.UserModel.MarginType.LeftMargin,
                    GetMargin(NPOI.SS.UserModel.MarginType.LeftMargin));
            xNewSheet.SetMargin(NPOI.SS.UserModel.MarginType.RightMargin,
                    GetMargin(NPOI.SS.UserModel.MarginType.RightMargin));
            xNewSheet.SetMargin(NPOI.SS.UserModel.MarginType.TopMargin,
                    GetMargin(NPOI.SS.UserModel.MarginType.TopMargin));
            xNewSheet.PrintSetup.HeaderMargin = PrintSetup.HeaderMargin;
            xNewSheet.PrintSetup.FooterMargin = PrintSetup.FooterMargin;
            xNewSheet.Header.Center = Header.Center;
            xNewSheet.Header.Right = Header.Right;
            xNewSheet.Header.Left = Header.Left;
            xNewSheet.Footer.Center = Footer.Center;
            xNewSheet.Footer.Right = Footer.Right;
            xNewSheet.Footer.Left = Footer.Left;
            // Sheet properties are cloned only when the source actually has them.
            if (bihwht.IsSetSheetPr())
            {
                xNewSheet.bihwht.sheetPr = bihwht.sheetPr.Clone();
            }
            // Pane fields such as split positions, state and top-left cell are copied one by one
            // into the destination's pane.
            if (GetSheetTypeSheetView().pane != null)
            {
                CT_Pane pane = GetSheetTypeSheetView().pane;
                CT_Pane newPane = xNewSheet.GetPane();
                newPane.activePane = pane.activePane;
                newPane.state = pane.state;
                newPane.topLeftCell = pane.topLeftCell;
                newPane.xSplit = pane.xSplit;
                newPane.ySplit = pane.ySplit;
            }

            // Pictures are copied last, once the destination sheet and its rows exist.
            CopySheets(destination, xNewSheet);
        }

        /// <summary>
        /// Copy a source sheet's drawing to a destination sheet
        /// </summary>
        private void CopySheets(XSSFWorkbook destination, XSSFSheet newSheet)
        {
            // Only two-cell anchors that hold a picture are copied; any other anchor or shape is
            // skipped. Without a source drawing, nothing is created.
            XSSFDrawing drawing = GetDrawingPatriarch();
            if (drawing != null)
            {
                IDrawing newDrawing = newSheet.CreateDrawingPatriarch();
                List<POIXMLDocumentPart> rels = drawing.GetRelations();
                Dictionary<string, uint> idMap = new Dictionary<string, uint>();
                foreach (IEG_Anchor ctAnchor in drawing.GetCTDrawing().CellAnchors)
                {
                    if (ctAnchor is CT_TwoCellAnchor anchor && ctAnchor.picture != null)
                    {
                        // The constructor takes the four offsets first (from column, from row, to
                        // column, to row) and then the four cell coordinates; the offsets are
                        // narrowed to int.
                        XSSFClientAnchor newAnchor = new XSSFClientAnchor(
                            (int)anchor.from.colOff, (int)anchor.from.rowOff, (int)anchor.to.colOff, (int)anchor.to.rowOff,
                            anchor.from.col, anchor.from.row, anchor.to.col, anchor.to.row);

                        // The anchor type is only set when editAs is present. Any value other than
                        // twoCell or oneCell maps to DontMoveAndResize.
                        if (anchor.editAsSpecified)
                        {
                            switch (anchor.editAs)
                            {
                                case ST_EditAs.twoCell:
                                    newAnchor.AnchorType = AnchorType.MoveAndResize;
                                    break;
                                case ST_EditAs.oneCell:
                                    newAnchor.AnchorType = AnchorType.MoveDontResize;
                                    break;
                                default:
                                    newAnchor.AnchorType = AnchorType.DontMoveAndResize;
                                    break;
                            }
                        }

                        // The embed value is a relationship id in the source drawing. idMap
                        // remembers which ids were already added to the destination workbook. For
                        // example, two anchors that both embed rId2 cause one AddPicture call and
                        // two pictures sharing that index.
                        string pictureId = ctAnchor.picture.blipFill.blip.embed;
                        if (!idMap.ContainsKey(pictureId))
                        {
                            XSSFPictureData img = GetPictureDataFromAnchor(rels, pictureId);
                            // If the id resolves to no picture data, or the picture type is None,
                            // the anchor is skipped. The id is not cached, so a later anchor with
                            // the same id is looked up again.
                            if (img == null)
                            {
                                continue;
                            }
                            if (img.PictureType == PictureType.None)
                            {
                                continue;
                            }
                            idMap.Add(pictureId,
                                (uint)destination.AddPicture(img.Data, img.PictureType));
                        }

                        newDrawing.CreatePicture(newAnchor, (int)idMap[pictureId]);
                    }
                }
            }
        }

        /// <summary>
        /// Searches the relations in order for the given relationship id. It returns null when the
        /// id is absent, or when the matching part is not picture data.
        /// </summary>
        private XSSFPictureData GetPictureDataFromAnchor(List<POIXMLDocumentPart> rels, string anchorId)
        {
            foreach (POIXMLDocumentPart rel in rels)
            {
                if (rel.GetPackageRelationship().Id == anchorId)
                {
                    return rel as XSSFPictureData;
                }
            }
            return null;
        }

        private static void CopyRow(XSSFSheet srcSheet, XSSFSheet destSheet, XSSFRow srcRow, XSSFRow destRow,
                IDictionary<int, ICellStyle> styleMap, bool keepFormulas)
        {
            // Row height, hidden, collapsed and outline level are copied before any cells. The
            // custom-height flag is removed when the source row lacks it, so the destination's
            // flag matches the source after Height is assigned.
            destRow.Height = srcRow.Height;
            if (!srcRow.GetCTRow().IsSetCustomHeight())
            {
                destRow.GetCTRow().unSetCustomHeight();
            }
            destRow.Hidden = srcRow.Hidden;
            destRow.Collapsed = srcRow.Collapsed;
            destRow.OutlineLevel = srcRow.OutlineLevel;

            // A negative first cell index means the row has no cells; the row attributes above are
            // still copied.
            if (srcRow.FirstCellNum < 0)
            {
                return;
            }

            // The loop includes LastCellNum, so the last index can hold no cell; the null check
            // below skips it.
            for (int j = srcRow.FirstCellNum; j <= srcRow.LastCellNum; j++)
            {
                XSSFCell oldCell = (XSSFCell)srcRow.GetCell(j);
                XSSFCell newCell = (XSSFCell)destRow.GetCell(j);
                if (srcSheet.Workbook == destSheet.Workbook)
                {
                    newCell = (XSSFCell)destRow.GetCell(j);
                }

                if (oldCell == null)
                {
                    continue;
                }

                // A destination cell is created only when the row does not already have one at
                // that index.
                if (newCell == null)
                {
                    newCell = (XSSFCell)destRow.CreateCell(j);
                }

                CopyCell(oldCell, newCell, styleMap, keepFormulas);

                // The merged region containing this single cell is looked up. Its coordinates are
                // reused unchanged, because destination rows keep their source indexes.
                CellRangeAddress mergedRegion = srcSheet.GetMergedRegion(
                    new CellRangeAddress(srcRow.RowNum, srcRow.RowNum, oldCell.ColumnIndex, oldCell.ColumnIndex));
                if (mergedRegion == null)
                {
                    continue;
                }

                CellRangeAddress newMergedRegion = new CellRangeAddress(mergedRegion.FirstRow,
                    mergedRegion.LastRow, mergedRegion.FirstColumn, mergedRegion.LastColumn);
                // The check stops a region from being added once for every cell it covers. For
                // example, a region A1:B2 is found again at B1, A2 and B2, but is only added at
                // A1.
                if (!destSheet.IsMergedRegion(newMergedRegion))
                {
                    destSheet.AddMergedRegion(newMergedRegion);
                }
            }
        }
    }
}
