using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using NPOI.SS.Util;
using NPOI.XSSF.UserModel;
using NPOI.SS.UserModel;
using IronXL.Xml.Spreadsheet;
using System.Collections;
namespace IronXL.Extensions
{
    internal partial class hkocrd : hkoclr, ISheet, System.Collections.Generic.IEnumerable<IRow>
    {
        #region ISheet Members

        /// <summary>
        /// The collection of DataValidation objects
        /// </summary>
        public System.Collections.Generic.List<hkoawt> sopxxe()
        {
            hkoavc applyRange = null;
            string[] sqRefs = null;
            int j = 0;

            System.Collections.Generic.List<hkoawt> list = new System.Collections.Generic.List<hkoawt>();

            CT_DataValidations dataValidations = bihwht.dataValidations;
            if (dataValidations is object && dataValidations.count > 0U)
            {
                foreach (CT_DataValidation dvObject in dataValidations.dataValidation)
                {
                    applyRange = new hkoavc();
                    sqRefs = dvObject.sqref.Split(' ');
                    for (j = 0; j < sqRefs.Length; j++)
                    {
                        if (sqRefs[j].Length != 0)
                        {
                            string[] sqref = sqRefs[j].Split(':');
                            var firstRef = new CellReference(sqref[0]);
                            var lastRef = sqref.Length > 1 ? new CellReference(sqref[1]) : firstRef;
                            var cellRef = new CellRangeAddress(firstRef.Row, lastRef.Row, firstRef.Col, lastRef.Col);
                            applyRange.ocjakv(cellRef);
                        }
                    }

                    var dv = new hkocpt(applyRange, dvObject);
                    list.Add(dv);
                }
            }

            return list;
        }

        /// <summary>
        /// Add validation data
        /// </summary>
        public void sopxxf(hkoawt dataValidation)
        {
            hkocpt dataValidationAPI = (hkocpt)dataValidation;
            CT_DataValidations dataValidations = bihwht.dataValidations;
            if (dataValidations is null)
            {
                dataValidations = bihwht.AddNewDataValidations();
            }

            var currentCount = dataValidations.sizeOfDataValidationArray();
            dataValidations.count = (uint)(currentCount + 1);
            dataValidations.AddNewDataValidation().Set(dataValidationAPI.vgxver());
        }

        /// <summary>
        /// Sets an autofilter on the given range
        /// </summary>
        public hkoawg sopxxg(CellRangeAddress range)
        {
            NPOI.SS.Util.CellRangeAddress autoFilterRange = null;
            int sheetIndex = -1;
            CT_AutoFilter autoFilter = bihwht.autoFilter;
            if (autoFilter is null)
            {
                autoFilter = bihwht.AddNewAutoFilter();
            }

            autoFilterRange = new CellRangeAddress(range.gbgjpx, range.gbgjpz, range.gbgjpw, range.gbgjpy);
            autoFilter.@ref = autoFilterRange.jewihv();

            hkocrl xssfWb = (hkocrl)this.Workbook;
            sheetIndex = this.Workbook.xracbt(this);
            hkocqn filterRange = xssfWb.ekkanr(hkocqn.kbjfed, sheetIndex);
            if (filterRange is null)
            {
                filterRange = xssfWb.ekkans(hkocqn.kbjfed, sheetIndex);
            }

            filterRange.qpyvrc().hidden = true;

            CellReference first = new CellReference(this.SheetName, range.gbgjpx, range.gbgjpw, true, true);
            CellReference last = new CellReference(null, range.gbgjpz, range.gbgjpy, true, true);
            var fullRangeRef = first.yiovcw() + ":" + last.yiovcw();
            filterRange.xxhwpb = fullRangeRef;

            return new hkocpe(this);
        }

        /// <summary>
        /// Creates a new table and adds it to this sheet
        /// </summary>
        /// <returns></returns>
        public hkocrg jymxwr()
        {
            Int32 idTableNumber;

            if (!bihwht.IsSetTableParts())
            {
                var tableParts = bihwht.AddNewTableParts();
            }

            var newPart = bihwht.tableParts.AddNewTablePart();

            idTableNumber = this.pccrmh().toikyf.kbsghj(hkocqy.ejrmqi.btnyyh).Count + 1;
            var table = (hkocrg)this.pccrmt(hkocqy.ejrmqi, hkocqd.vioyqj(), idTableNumber);
            newPart.id = table.pccrmj().awrlml;
            bihwfu[newPart.id] = table;

            return table;
        }

        /// <summary>
        /// Return all tables added to this sheet
        /// </summary>
        public System.Collections.Generic.List<hkocrg> jymxws()
        {
            return new System.Collections.Generic.List<hkocrg>(bihwfu.Values);
        }

        /// <summary>
        /// Returns the conditional formatting object containing all conditional formatting applied to this sheet
        /// </summary>
        public ISheetConditionalFormatting SheetConditionalFormatting
        {
            get { return new hkocre(this); }
        }

        /// <summary>
        /// To change the color that the sheet tab appears as
        /// </summary>
        public void jymxwt(int colorIndex)
        {
            CT_SheetPr sheetPr = bihwht.sheetPr;
            if (sheetPr is null)
            {
                sheetPr = bihwht.AddNewSheetPr();
            }

            // Color contains indexed as unsigned int
            CT_Color color = new CT_Color();
            color.indexed = (uint)colorIndex;
            // Set id of color <sheetPr><tabColor indexed="NewValue">
            sheetPr.tabColor = color;
        }

        /// <summary>
        /// Returns the drawing of this sheet, or null if the sheet has none.
        /// </summary>
        public NPOI.SS.UserModel.IDrawing DrawingPatriarch
        {
            get
            {
                hkocpx drawingPatriarch = this.bihwhd;
                if (drawingPatriarch != null)
                {
                    return drawingPatriarch;
                }
                else
                {
                    CT_Drawing ctDrawing = this.jymxzr();
                    if (ctDrawing != null)
                    {
                        foreach (var relation in pccrmk())
                        {
                            if (relation is hkocpx)
                            {
                                hkocpx dp = (hkocpx)relation;
                                if (!dp.pccrmj().awrlml.Equals(ctDrawing.id))
                                {
                                    break;
                                }
                                this.bihwhd = dp;
                                return this.bihwhd;
                            }
                        }
                    }
                    else
                    {
                        return null;
                    }
                }
                return this.bihwhd;
            }
        }
        #endregion

        #region IEnumerable<IRow> Members

        System.Collections.Generic.IEnumerator<IRow> System.Collections.Generic.IEnumerable<IRow>.GetEnumerator()
        {
            return this.bihwhu.Values.GetEnumerator();
        }

        /// <summary>
        /// Enumerates the rows of this sheet, beginning with the first row. This hides the
        /// implicit implementation of GetEnumerator.
        /// </summary>
        /// <returns>An enumerator of rows</returns>
        public IEnumerator GetEnumerator()
        {
			return this.bihwhu.Values.GetEnumerator();
        }

        /// <summary>
        /// Gets the enumerator.
        /// </summary>
        /// <returns></returns>
        public System.Collections.IEnumerator sopxvt()
        {
            return this.GetEnumerator();
        }

        /// <summary>
        /// Whether a sheet is selected.
        /// The active sheet is always selected.
        /// The first sheet is always active.
        /// </summary>
        public bool IsActive
        {
            get { return this.IsSelected; }
            set { this.IsSelected = value; }
        }
        /// <summary>
        /// Determines whether the specified region lies within a merged region.
        /// </summary>
        /// <param name="region">Contains the rows and columns to test</param>
        /// <returns>
        /// 	<c>true</c> if a merged region contains the region; otherwise, <c>false</c>.
        /// </returns>
        public bool sopxxc(CellRangeAddress region)
        {
            bool isMergeRegion = false;

            if (this.bihwht.mergeCells is null || this.bihwht.mergeCells.mergeCell is null)
            {
                return false;
            }

            foreach (CT_MergeCell ctMergeCell in this.bihwht.mergeCells.mergeCell)
            {
                if (string.IsNullOrEmpty(ctMergeCell.@ref))
                {
                    continue;
                }

                CellRangeAddress range = CellRangeAddress.jewihz(ctMergeCell.@ref);

                if (range.gbgjpy < region.gbgjpy)
                {
                    continue;
                }
                if (range.gbgjpw > region.gbgjpw)
                {
                    continue;
                }
                if (range.gbgjpz < region.gbgjpz)
                {
                    continue;
                }
                if (range.gbgjpx > region.gbgjpx)
                {
                    continue;
                }

                isMergeRegion = true;
                break;
            }

            return isMergeRegion;
        }
        #endregion

        /// <summary>
        /// Sets whether sheet is selected.
        /// </summary>
        /// <param name="value">
        /// true if sheet is selected
        /// </param>
        public void sopxwz(bool value)
        {
            this.IsSelected = value;
        }

        /// <summary>
        /// Return true if the sheet is displayed from Right-to-Left
        /// </summary>
        public bool IsRightToLeft
        {
            get
            {
                CT_SheetView sheetView = jymxuz();
                return sheetView != null && sheetView.rightToLeft;
            }
            set
            {
                jymxuz().rightToLeft = value;
            }
        }

        /// <summary>
        /// Retrieves a row from the spreadsheet that represents the supplied index value.
        /// </summary>
        /// <param name="rowIndex">An index value type that represents the row from the spreadsheet.</param>
        /// <param name="policy">Represents a missing cell policy.</param>
        public IRow sopxvl(int rowIndex, int policy)
        {
            return hkoawa.yioxbe(this, rowIndex, policy);
        }

        /// <summary>
        /// Gets or sets the reference to the range containing the row(s) to repeat when printing
        /// </summary>
        public CellRangeAddress RepeatingRows
        {
            get
            {
                return this.jymxww(true);
            }
            set
            {
                CellRangeAddress rep = this.RepeatingColumns;
                this.jymxwu(value, rep);
            }
        }

        /// <summary>
        /// Gets or sets the reference to the range containing the column(s) to repeat when printing
        /// </summary>
        public CellRangeAddress RepeatingColumns
        {
            get
            {
                return this.jymxww(false);
            }
            set
            {
                CellRangeAddress rep = this.RepeatingRows;
                this.jymxwu(rep, value);
            }
        }

        private CT_Pane fetrvm
        {
            get
            {
                CT_Pane pane = jymxuz().pane;
                if (pane == null)
                {
                    jymxuz().AddNewPane();
                }
                return jymxuz().pane;
            }
        }

        /// <summary>
        /// Sets the top left visible cell of the sheet's pane
        /// </summary>
        /// <param name="rowNum">The zero-based row index value of the cell</param>
        /// <param name="colNum">The zero-based column index value of the cell</param>
        public void sopxvz(int rowNum, int colNum)
        {
            CellReference cell = new CellReference(rowNum, colNum);
            String activeCell = cell.yiovcw();
            this.fetrvm.topLeftCell = activeCell;
        }

        /// <summary>
        /// Builds the reference of the columns and rows to repeat when printing
        /// </summary>
        /// <param name="sheetName"></param>
        /// <param name="startColumn">The zero-based first column index of the repeating columns</param>
        /// <param name="endColumn">The zero-based last column index of the repeating columns</param>
        /// <param name="startRow">The zero-based first row index of the repeating rows</param>
        /// <param name="endRow">The zero-based last row index of the repeating rows</param>
        private static string jymxwv(string sheetName, Int32 startColumn, Int32 endColumn, Int32 startRow, Int32 endRow)
        {

            string reference = "";

            StringBuilder sb = new StringBuilder();
            String escapedName = hkobav.cdklof(sheetName);
            NPOI.SS.Util.CellReference firstCell = new NPOI.SS.Util.CellReference(sheetName, 0, startColumn, true, true);
            NPOI.SS.Util.CellReference lastCell = new NPOI.SS.Util.CellReference(sheetName, 0, endColumn, true, true);

            if (startColumn != -1 || endColumn != -1)
            {
                reference = escapedName + "!" + firstCell.CellRefParts[2] + ":" + lastCell.CellRefParts[2];
            }

            string rows = "";
            NPOI.SS.Util.CellReference beginRef, endRef;
            beginRef = new NPOI.SS.Util.CellReference(sheetName, startRow, 0, true, true);
            endRef = new NPOI.SS.Util.CellReference(sheetName, endRow, 0, true, true);

            if (startRow != -1 || endRow != -1)
            {
                if (!beginRef.CellRefParts[1].Equals(""))
                {
                    if (!endRef.CellRefParts[1].Equals(""))
                    {
                        rows = escapedName + "!" + beginRef.CellRefParts[1] + ":" + endRef.CellRefParts[1];

                    }
                }

            }

            sb.Append(reference);
            if (rows.Length > 0)
            {
                if (sb.Length > 0)
                {
                    sb.Append(',');
                }
                sb.Append(rows);
            }

            return sb.ToString();
        }
    }
}
