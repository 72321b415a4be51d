/*
 * Wraps an NPOI sheet's conditional formatting behind the IronXL interface. The add overloads
 * parse each range string against this sheet into an NPOI CellRangeAddress and pass the rules'
 * underlying NPOI objects. They then build a fresh wrapper for the formatting at the index NPOI
 * returns. Rules are created through NPOI and wrapped with the workbook, so they can later be
 * passed back to the add methods.
 */
using IronXL.Drawing.Charts;
using IronXL.Formatting;
using IronXL.Formatting.Enums;
using NPOI.SS.Util;
using System.Collections.Generic;
using System.Linq;
using NPOI.SS.UserModel;

namespace AlleNo.Extensions
{
    internal class XLWSheetConditionalFormatting : IronXL.Formatting.ISheetConditionalFormatting
    {
        readonly IronXL.WorkBook workBook;
        private IronXL.WorkBook WorkBook => workBook;
        private readonly NPOI.SS.UserModel.ISheet worksheet;

        internal XLWSheetConditionalFormatting(NPOI.SS.UserModel.ISheet worksheetData, IronXL.WorkBook workBook)
        {
            this.worksheet = worksheetData;
            this.workBook = workBook;
        }
        internal NPOI.SS.UserModel.ISheet Worksheet => worksheet;
        /// <summary>
        /// Fetched from the worksheet on every access rather than stored.
        /// </summary>
        internal NPOI.SS.UserModel.ISheetConditionalFormatting SheetFormatting => Worksheet.SheetConditionalFormatting;
        #region Methods

        /// <summary>
        /// The single-range overloads wrap the range in a one-element array and hand off to the
        /// enumerable forms.
        /// </summary>
        public ConditionalFormatting AddConditionalFormatting(string cellRange, ConditionalFormattingRule cfRule)
        {
            return AddConditionalFormatting(new[] { cellRange }, cfRule);
        }
        public ConditionalFormatting AddConditionalFormatting(string cellRange, ConditionalFormattingRule cfRule1, ConditionalFormattingRule cfRule2)
        {
            return AddConditionalFormatting(new[] { cellRange }, cfRule1, cfRule2);
        }
        public ConditionalFormatting AddConditionalFormatting(string cellRange, List<ConditionalFormattingRule> cfRules)
        {
            return AddConditionalFormatting(new[] { cellRange }, cfRules);
        }
        public ConditionalFormatting AddConditionalFormatting(IEnumerable<string> cellRanges, ConditionalFormattingRule cfRule)
        {
            // ToArray converts every range before the NPOI call, so any exception from parsing a
            // range is raised before anything is added.
            var cfIndex = this.SheetFormatting.AddConditionalFormatting(cellRanges.Select(ToCra).ToArray(), cfRule.NPOIConditional);
            return GetConditionalFormattingAt(cfIndex);
        }
        public ConditionalFormatting AddConditionalFormatting(IEnumerable<string> cellRanges, ConditionalFormattingRule cfRule1, ConditionalFormattingRule cfRule2)
        {
            var cfIndex = this.SheetFormatting.AddConditionalFormatting(cellRanges.Select(ToCra).ToArray(), cfRule1.NPOIConditional, cfRule2.NPOIConditional);
            return GetConditionalFormattingAt(cfIndex);
        }
        public ConditionalFormatting AddConditionalFormatting(IEnumerable<string> cellRanges, List<ConditionalFormattingRule> cfRules)
        {
            var cfIndex = this.SheetFormatting.AddConditionalFormatting(cellRanges.Select(ToCra).ToArray(), cfRules.Select(x => x.NPOIConditional).ToArray());
            return GetConditionalFormattingAt(cfIndex);
        }
        /// <summary>
        /// Passes the NPOI object inside the given formatting, then wraps whatever NPOI holds at
        /// the returned index on this sheet.
        /// </summary>
        public ConditionalFormatting AddConditionalFormatting(ConditionalFormatting cf)
        {
            var cfIndex = this.SheetFormatting.AddConditionalFormatting(cf.IConditionalFormatting);
            return GetConditionalFormattingAt(cfIndex);
        }
        /// <summary>
        /// The IronXL operator is cast to NPOI's by numeric value, so the two enums must keep
        /// matching numbers.
        /// </summary>
        public ConditionalFormattingRule CreateConditionalFormattingRule(IronXL.Formatting.Enums.ComparisonOperator compareOperator, string formula1, string formula2)
        {
            return new ConditionalFormattingRule(this.SheetFormatting.CreateConditionalFormattingRule((NPOI.SS.UserModel.ComparisonOperator)compareOperator, formula1, formula2), this.WorkBook);
        }
        public ConditionalFormattingRule CreateConditionalFormattingRule(IronXL.Formatting.Enums.ComparisonOperator compareOperator, string formula1)
        {
            return new ConditionalFormattingRule(this.SheetFormatting.CreateConditionalFormattingRule((NPOI.SS.UserModel.ComparisonOperator)compareOperator, formula1), this.WorkBook);
        }
        public ConditionalFormattingRule CreateConditionalFormattingRule(string formula1)
        {
            return new ConditionalFormattingRule(this.SheetFormatting.CreateConditionalFormattingRule(formula1), this.WorkBook);
        }
        /// <summary>
        /// Builds a new wrapper on each call, tied to this sheet and workbook, so two calls with
        /// the same index return distinct wrapper objects.
        /// </summary>
        public ConditionalFormatting GetConditionalFormattingAt(int index)
        {
            return new ConditionalFormatting(this.SheetFormatting.GetConditionalFormattingAt(index), this.Worksheet, this.WorkBook);
        }

        public int ConditionalFormattingsCount { get => this.SheetFormatting.NumConditionalFormattings; }

        public void RemoveConditionalFormatting(int index)
        {
            SheetFormatting.RemoveConditionalFormatting(index);
        }
        /// <summary>
        /// Parses the address relative to this worksheet through IronXL's RangeAddress and keeps
        /// only its NPOI form.
        /// </summary>
        private CellRangeAddress ToCra(string rangeAddress)
        {
            return new IronXL.RangeAddress(rangeAddress, Worksheet).NPOICellRangeAddress;
        }
        #endregion
    }
}
