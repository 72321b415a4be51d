/*
 * Gives IronXL access to a sheet's NPOI conditional formatting: it creates rules, attaches them to
 * cell ranges, and looks up, counts or removes existing formattings by index. Every add overload
 * takes the index NPOI returns and wraps the stored formatting through GetConditionalFormattingAt,
 * so the caller gets a fresh wrapper. The single-range overloads put their range string in a
 * one-item list and delegate to the enumerable overloads. Rules come from the
 * CreateConditionalFormattingRule methods and are attached to ranges by passing them to an add
 * overload.
 */
namespace AlleNo.Extensions
{
    using IronXL;
    using IronXL.Formatting;
    using IronXL.Formatting.Enums;
    using NPOI.SS.Util;
    using System.Collections.Generic;
    using System.Linq;

    internal class SheetConditionalFormatting : ISheetConditionalFormatting
    {
        private readonly WorkBook _wookBook;
        private readonly NPOI.SS.UserModel.ISheet _npoiISheetInternal;
        private WorkBook workBook => _wookBook;

        internal SheetConditionalFormatting(NPOI.SS.UserModel.ISheet sheet, WorkBook workBook)
        {
            _npoiISheetInternal = sheet;
            _wookBook = workBook;
        }

        internal NPOI.SS.UserModel.ISheet NpoiISheetInternal
        {
            get
            {
                return _npoiISheetInternal;
            }
        }

        internal NPOI.SS.UserModel.ISheetConditionalFormatting SheetConditionalFormattingInternal
        {
            // Read from the sheet on every access instead of being cached in a field.
            get
            {
                return NpoiISheetInternal.SheetConditionalFormatting;
            }
        }

        public ConditionalFormatting AddConditionalFormatting(string cellRange, ConditionalFormattingRule conditionalFormattingRule)
        {
            return AddConditionalFormatting(new List<string>() { cellRange }, conditionalFormattingRule);
        }

        public ConditionalFormatting AddConditionalFormatting(string cellRange, ConditionalFormattingRule conditionalFormattingRule1, ConditionalFormattingRule conditionalFormattingRule2)
        {
            return AddConditionalFormatting(new List<string>() { cellRange }, conditionalFormattingRule1, conditionalFormattingRule2);
        }

        public ConditionalFormatting AddConditionalFormatting(string cellRange, List<ConditionalFormattingRule> conditionalFormattingRules)
        {
            return AddConditionalFormatting(new List<string>() { cellRange }, conditionalFormattingRules);
        }

        public ConditionalFormatting AddConditionalFormatting(IEnumerable<string> cellRange, ConditionalFormattingRule conditionalFormattingRule)
        {
            // Each range string is parsed against this sheet into an NPOI CellRangeAddress. All
            // parsed ranges share the single rule, so "A1:A5" and "C1:C5" become one formatting
            // over both ranges.
            var mergedRange = cellRange.Select(x => new RangeAddress(x, NpoiISheetInternal).CellRangeAddress).ToArray();
            var index = SheetConditionalFormattingInternal.AddConditionalFormatting(mergedRange, conditionalFormattingRule.NPOIConditionalFormattingRuleInternal);
            return GetConditionalFormattingAt(index);
        }

        public ConditionalFormatting AddConditionalFormatting(IEnumerable<string> cellRange, ConditionalFormattingRule conditionalFormattingRule1, ConditionalFormattingRule conditionalFormattingRule2)
        {
            var mergedRange = cellRange.Select(x => new RangeAddress(x, NpoiISheetInternal).CellRangeAddress).ToArray();
            var index = SheetConditionalFormattingInternal.AddConditionalFormatting(mergedRange, conditionalFormattingRule1.NPOIConditionalFormattingRuleInternal, conditionalFormattingRule2.NPOIConditionalFormattingRuleInternal);
            return GetConditionalFormattingAt(index);
        }

        public ConditionalFormatting AddConditionalFormatting(IEnumerable<string> cellRange, List<ConditionalFormattingRule> conditionalFormattingRules)
        {
            var mergedRange = cellRange.Select(x => new RangeAddress(x, NpoiISheetInternal).CellRangeAddress).ToArray();
            // The IronXL rules are unwrapped to their NPOI rules in list order before being added
            // together.
            var index = SheetConditionalFormattingInternal.AddConditionalFormatting(mergedRange, conditionalFormattingRules.Select(x => x.NPOIConditionalFormattingRuleInternal).ToArray());
            return GetConditionalFormattingAt(index);
        }

        public ConditionalFormatting AddConditionalFormatting(ConditionalFormatting conditionalFormatting)
        {
            // The returned wrapper is built from the entry at the index NPOI reports, not from the
            // argument.
            var index = SheetConditionalFormattingInternal.AddConditionalFormatting(conditionalFormatting.NPOIConditionalFormattingInternal);
            return GetConditionalFormattingAt(index);
        }

        public ConditionalFormattingRule CreateConditionalFormattingRule(ComparisonOperator comparisonOperation, string formula1, string formula2)
        {
            // The operator enum is cast by its numeric value, so IronXL's ComparisonOperator must
            // share NPOI's numbering; both formulas are passed to NPOI as given.
            return new ConditionalFormattingRule(SheetConditionalFormattingInternal.CreateConditionalFormattingRule((NPOI.SS.UserModel.ComparisonOperator)comparisonOperation, formula1, formula2), workBook);
        }

        public ConditionalFormattingRule CreateConditionalFormattingRule(ComparisonOperator comparisonOperation, string formula1)
        {
            return new ConditionalFormattingRule(SheetConditionalFormattingInternal.CreateConditionalFormattingRule((NPOI.SS.UserModel.ComparisonOperator)comparisonOperation, formula1), workBook);
        }

        public ConditionalFormattingRule CreateConditionalFormattingRule(string formula)
        {
            return new ConditionalFormattingRule(SheetConditionalFormattingInternal.CreateConditionalFormattingRule(formula), workBook);
        }

        public ConditionalFormatting GetConditionalFormattingAt(int index)
        {
            // Each call wraps the NPOI entry in a new ConditionalFormatting tied to this sheet and
            // workbook, so two calls for one index return different wrapper objects.
            return new ConditionalFormatting(SheetConditionalFormattingInternal.GetConditionalFormattingAt(index), NpoiISheetInternal, workBook);
        }

        /// <summary>
        /// Read live from NPOI, so it reflects additions and removals made on this sheet.
        /// </summary>
        public int ConditionalFormattingsCount => SheetConditionalFormattingInternal.NumConditionalFormattings;

        public void RemoveConditionalFormatting(int index)
        {
            SheetConditionalFormattingInternal.RemoveConditionalFormatting(index);
        }
    }
}
