/*
 * Builds a new sheet in the given workbook from a jagged array, writing rows[i][j] to row i, cell
 * j. The mxaqrf overloads set options and return the same instance for chaining, so they must run
 * before aabl creates the sheet. A null sheet name lets the workbook choose its default name. Each
 * value's type is decided in SetCellValue.
 */
using System;
using NPOI.SS.Formula.Functions;
using NPOI.SS.UserModel;

namespace IronXL.Extensions
{
    internal sealed class yexowv
    {
        private IWorkbook workbook;
        private object[][] rows;
        /// <summary>
        /// When true, null entries still get a cell created, which is left blank.
        /// </summary>
        private bool includeNulls;
        private string sheetName;

        public yexowv(IWorkbook workbook, object[][] rows)
        {
            this.workbook = workbook;
            this.rows = rows;
        }

        public bool mxaqrf()
        {
            return includeNulls;
        }

        public yexowv mxaqrf(bool includeNulls)
        {
            this.includeNulls = includeNulls;
            return this;
        }

        public yexowv mxaqrf(string sheetName)
        {
            this.sheetName = sheetName;
            return this;
        }

        public ISheet aabl()
        {
            ISheet sheet;
            IRow row;

            if (sheetName == null)
                sheet = workbook.CreateSheet();
            else
                sheet = workbook.CreateSheet(sheetName);

            // Row numbers are zero-based and match array positions, so rows[2] becomes sheet row
            // 2.
            for (int i = 0; i < rows.Length; i++)
            {
                object[] values = rows[i];
                row = sheet.CreateRow(i);

                // Inner arrays may differ in length, and each row gets only as many cells as its
                // own array holds.
                for (int j = 0; j < values.Length; j++)
                {
                    object value = values[j];

                    //include nulls
                    if (value == null)
                        if (!includeNulls)
                            continue;

                    // A skipped null leaves no cell at column j, so later values keep their
                    // original column positions.
                    ICell cell = row.CreateCell(j);
                    SetCellValue(cell, value);
                }
            }

            return sheet;
        }

        private void SetCellValue(ICell cell, object value)
        {
            // An included null returns here, so its cell keeps no value.
            if (value == null)
                return;

            if (cell == null)
                return;

            // The checks run in order and the first match wins, so a DateTime or a string reaches
            // later branches only if yexpqp.wekjhs rejects it.
            if (yexpqp.wekjhs(value))
            {
                double dbl;
                // The result of TryParse is not checked, so text that does not parse writes 0.
                double.TryParse(value.ToString(), out dbl);
                cell.SetCellValue(dbl);
                return;
            }

            if (value is DateTime)
            {
                cell.SetCellValue((DateTime)value);
                return;
            }

            if (IsFormula(value))
            {
                cell.CellFormula = GetFormula(value);
                return;
            }

            cell.SetCellValue(value.ToString());
        }

        private bool IsFormula(object value)
        {
            String code = value as string;
            if (code == null)
                return false;

            // Strings shorter than yexryu.qobowp(3) skip the character check entirely.
            if (((string)value).Length < yexryu.qobowp(3))
                return yexryu.qobowp(1) != 0;

            return ((string)value)[yexryu.qobowp(1)] == yexryu.qobowp(298);
        }

        private string GetFormula(object value)
        {
            return ((string)value).Substring(yexryu.qobowp(0));
        }

    }

}
