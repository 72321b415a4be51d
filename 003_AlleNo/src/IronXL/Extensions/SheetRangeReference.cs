/*
 * Holds an NPOI sheet together with a cell range address and turns the pair into a reference
 * string. Both values stay settable through the properties, and GetReference reads whatever they
 * hold when it is called.
 */
using System;
using NPOI.SS.UserModel;
using NPOI.SS.Util;
using NPOI.SS.Formula;
using NPOI.SS.Formula.PTG;
using NPOI.HSSF.UserModel;
using NPOI.HSSF.Record;
using IronXL.Formatting;
using NPOI.XSSF.Model;
using UnitsNet;
using UnitsNet.Units;
using NPOI.XSSF.Streaming;
using IronXL.Extensions;

namespace IronXL.Extensions
{
    internal sealed class SheetRangeReference
    {
        public NPOI.SS.UserModel.ISheet Sheet
        {
            get
            {
                NPOI.SS.UserModel.ISheet result;
                result = this.sheet;
                return result;
            }
            set
            {
                this.sheet = value;
            }
        }

        public NPOI.SS.Util.CellRangeAddress Range
        {
            get
            {
                NPOI.SS.Util.CellRangeAddress result;
                result = this.range;
                return result;
            }
            set
            {
                this.range = value;
            }
        }

        /// <summary>
        /// Neither argument is checked, so either may be null; GetReference handles both cases.
        /// </summary>
        public SheetRangeReference(NPOI.SS.UserModel.ISheet sheet, NPOI.SS.Util.CellRangeAddress range)
        {
            this.sheet = sheet;
            this.range = range;
        }

        public string GetReference()
        {
            // A null sheet gives a null sheet name instead of throwing, and that null is passed on
            // to the range call.
            string sheetName = ((this.sheet != null) ? this.sheet.SheetName : null);
            string result;
            if ((this.range != null))
            {
                // The flag is true only when hkocwy.eudxrm(0) returns something other than zero.
                result = this.range.jewihw(sheetName, hkocwy.eudxrm(0) != 0);
            }
            else
            {
                // With no range there is nothing to format, so the result is null even when a
                // sheet is set.
                result = null;
            }
            return result;
        }

        private NPOI.SS.UserModel.ISheet sheet;

        private NPOI.SS.Util.CellRangeAddress range;
    }
}
