/*
 * Adds, counts and removes the conditional formats of one NPOI sheet, and creates rules for them.
 * Region strings are parsed against the sheet into cell ranges, and the rules' NPOI objects are
 * handed to the sheet's SheetConditionalFormatting. The index that call returns is then wrapped
 * through GetConditionalFormattingAt. Each created rule and each returned formatting is a new
 * wrapper over the NPOI object, carrying the same sheet and workbook, and none is cached here.
 */
using System.Collections.Generic;
using System.Linq;
using IronXL.Formatting;
using IronXL.Formatting.Enums;

namespace IronXL.Extensions
{
    internal class SheetConditionalFormatting : ISheetConditionalFormatting
    {
        private readonly WorkBook setBook;

        /// <summary>
        /// Read-only alias of setBook, passed to every rule and formatting wrapper.
        /// </summary>
        private WorkBook _book => setBook;
        internal SheetConditionalFormatting(NPOI.SS.UserModel.ISheet sheet, WorkBook book)
        {
            SetSheet = sheet;
            setBook = book;
        }

        internal NPOI.SS.UserModel.ISheet SetSheet { get; }

        /// <summary>
        /// Fetched from the sheet on each use rather than stored, so every member works on whatever
        /// the sheet returns at that moment.
        /// </summary>
        internal NPOI.SS.UserModel.ISheetConditionalFormatting SetConditionalFormatting => SetSheet.SheetConditionalFormatting;
        
        /// <inheritdoc />
        public ConditionalFormatting AddConditionalFormatting(string region, ConditionalFormattingRule rule) => AddConditionalFormatting(new List<string> { region }, rule);

        /// <inheritdoc />
        public ConditionalFormatting AddConditionalFormatting(string region, ConditionalFormattingRule rule1, ConditionalFormattingRule rule2) => AddConditionalFormatting(new List<string> { region }, rule1, rule2);

        /// <inheritdoc />
        public ConditionalFormatting AddConditionalFormatting(string region, List<ConditionalFormattingRule> cfRules) => AddConditionalFormatting(new List<string> { region }, cfRules);

        /// <inheritdoc />
        public ConditionalFormatting AddConditionalFormatting(IEnumerable<string> regions, ConditionalFormattingRule rule)
        {
            // Each region string becomes a RangeAddress bound to this sheet, all regions share the
            // one rule, and the returned index is looked up again.
            var index = SetConditionalFormatting.AddConditionalFormatting(regions.Select(x => new RangeAddress(x, SetSheet).CellRange).ToArray(), rule.SetConditionalFormattingRule);

            return GetConditionalFormattingAt(index);
        }

        /// <inheritdoc />
        public ConditionalFormatting AddConditionalFormatting(IEnumerable<string> regions, ConditionalFormattingRule rule1, ConditionalFormattingRule rule2)
        {
            // Same as the single-rule overload, but both rules are passed in the given order.
            int index = SetConditionalFormatting.AddConditionalFormatting(regions.Select(x => new RangeAddress(x, SetSheet).CellRange).ToArray(), rule1.SetConditionalFormattingRule, rule2.SetConditionalFormattingRule);

            return GetConditionalFormattingAt(index);
        }

        /// <inheritdoc />
        public ConditionalFormatting AddConditionalFormatting(IEnumerable<string> regions, List<ConditionalFormattingRule> cfRules)
        {
            // The list is converted to an array of NPOI rules in list order, and an empty list
            // passes an empty array.
            int index = SetConditionalFormatting.AddConditionalFormatting(regions.Select(x => new RangeAddress(x, SetSheet).CellRange).ToArray(), cfRules.Select(x => x.SetConditionalFormattingRule).ToArray());

            return GetConditionalFormattingAt(index);
        }

        /// <inheritdoc />
        public ConditionalFormatting AddConditionalFormatting(ConditionalFormatting cf)
        {
            // Adds an existing formatting through its NPOI object and returns a new wrapper at the
            // index NPOI gives back.
            var index = SetConditionalFormatting.AddConditionalFormatting(cf.SetConditionalFormatting);

            return GetConditionalFormattingAt(index);
        }

        /// <inheritdoc />
        public ConditionalFormattingRule CreateConditionalFormattingRule(ComparisonOperator comparisonOperation, string formula1, string formula2) => new ConditionalFormattingRule(SetConditionalFormatting.CreateConditionalFormattingRule((NPOI.SS.UserModel.ComparisonOperator) comparisonOperation, formula1, formula2), _book);

        /// <inheritdoc />
        public ConditionalFormattingRule CreateConditionalFormattingRule(ComparisonOperator comparisonOperation, string formula) => new ConditionalFormattingRule(SetConditionalFormatting.CreateConditionalFormattingRule((NPOI.SS.UserModel.ComparisonOperator) comparisonOperation, formula), _book);

        /// <inheritdoc />
        public ConditionalFormattingRule CreateConditionalFormattingRule(string formula) => new ConditionalFormattingRule(SetConditionalFormatting.CreateConditionalFormattingRule(formula), _book);

        /// <inheritdoc />
        public ConditionalFormatting GetConditionalFormattingAt(int index) => new ConditionalFormatting(SetConditionalFormatting.GetConditionalFormattingAt(index), SetSheet, _book);

        /// <inheritdoc />
        public int ConditionalFormattingsCount => SetConditionalFormatting.NumConditionalFormattings;
        
        /// <inheritdoc />
        public void RemoveConditionalFormatting(int index) => SetConditionalFormatting.RemoveConditionalFormatting(index);
    }
}
