/*
 * Adds, looks up, counts and removes conditional formats on one worksheet, and creates rules for
 * them, by delegating to NPOI's sheet conditional formatting. Region strings are parsed into NPOI
 * ranges through RangeAddress against the held worksheet. The NPOI add call returns the index of
 * the new format, and that index is passed to GetConditionalFormattingAt to return a fresh
 * wrapper. The single-region overloads only wrap the region in a one-item list and forward the
 * call. Rules and formats built here also receive the workbook.
 */
using System.Collections.Generic;
using System.Linq;
using IronXL.Formatting.Enums;
using NPOI.SS.Util;
using SheetConditionalFormatting = IronXL.Formatting.SheetConditionalFormatting;

namespace IronXL.Formatting
{
    internal class SheetConditionalFormatting : ISheetConditionalFormatting
    {
        private WorkBook _workbook { get; }

        internal SheetConditionalFormatting(NPOI.SS.UserModel.ISheet worksheet, WorkBook workbook)
        {
            _worksheetInternal = worksheet;
            _workbook = workbook;
        }

        internal NPOI.SS.UserModel.ISheet _worksheetInternal { get; }

        /// <summary>
        /// This is fetched from the worksheet on every access rather than cached, so each call
        /// reaches the sheet's current NPOI object.
        /// </summary>
        internal NPOI.SS.UserModel.ISheetConditionalFormatting _sheetFormattingInternal => _worksheetInternal.SheetConditionalFormatting;
        
        public ConditionalFormatting AddConditionalFormatting(string region, ConditionalFormattingRule rule)
        {
            // Forwards to the list overload with a one-element region list; for example, "A1:B5"
            // becomes a list with that single entry.
            return AddConditionalFormatting(new List<string>
            {
                region
            }, rule);
        }

        public ConditionalFormatting AddConditionalFormatting(string region, ConditionalFormattingRule rule1, ConditionalFormattingRule rule2)
        {
            return AddConditionalFormatting(new List<string>
            {
                region
            }, rule1, rule2);
        }

        public ConditionalFormatting AddConditionalFormatting(string region, List<ConditionalFormattingRule> cfRules)
        {
            return AddConditionalFormatting(new List<string>
            {
                region
            }, cfRules);
        }

        public ConditionalFormatting AddConditionalFormatting(IEnumerable<string> regions, ConditionalFormattingRule rule)
        {
            // Each region string becomes an NPOI range parsed against this worksheet, and all the
            // regions share the one rule. The returned index is read back to build the result.
            var addedIndex = _sheetFormattingInternal.AddConditionalFormatting(regions.Select(region => new RangeAddress(region, _worksheetInternal)._rangeInternal).ToArray(), rule._formattingRuleInternal);
            return GetConditionalFormattingAt(addedIndex);
        }

        public ConditionalFormatting AddConditionalFormatting(IEnumerable<string> regions, ConditionalFormattingRule rule1, ConditionalFormattingRule rule2)
        {
            // The two rules are passed to NPOI in order, rule1 first and then rule2.
            var addedIndex = _sheetFormattingInternal.AddConditionalFormatting(regions.Select(region => new RangeAddress(region, _worksheetInternal)._rangeInternal).ToArray(), rule1._formattingRuleInternal, rule2._formattingRuleInternal);
            return GetConditionalFormattingAt(addedIndex);
        }

        public ConditionalFormatting AddConditionalFormatting(IEnumerable<string> regions, List<ConditionalFormattingRule> cfRules)
        {
            // The rules are unwrapped to their NPOI objects in list order before they are added.
            var addedIndex = _sheetFormattingInternal.AddConditionalFormatting(regions.Select(region => new RangeAddress(region, _worksheetInternal)._rangeInternal).ToArray(), cfRules.Select(rule => rule._formattingRuleInternal).ToArray());
            return GetConditionalFormattingAt(addedIndex);
        }

        public ConditionalFormatting AddConditionalFormatting(ConditionalFormatting cf)
        {
            // Adds the NPOI object behind an existing format, then reads it back at the new index.
            // The result is therefore a new wrapper, not cf itself.
            var addedIndex = _sheetFormattingInternal.AddConditionalFormatting(cf._formattingInternal);
            return GetConditionalFormattingAt(addedIndex);
        }

        public ConditionalFormattingRule CreateConditionalFormattingRule(ComparisonOperator comparisonOperation, string formula1, string formula2)
        {
            // The IronXL operator is cast straight to NPOI's operator, so both enums must share
            // numeric values. Both formulas are passed through unchanged.
            return new ConditionalFormattingRule(_sheetFormattingInternal.CreateConditionalFormattingRule((NPOI.SS.UserModel.ComparisonOperator)comparisonOperation, formula1, formula2), _workbook);
        }

        public ConditionalFormattingRule CreateConditionalFormattingRule(ComparisonOperator comparisonOperation, string formula)
        {
            return new ConditionalFormattingRule(_sheetFormattingInternal.CreateConditionalFormattingRule((NPOI.SS.UserModel.ComparisonOperator)comparisonOperation, formula), _workbook);
        }

        public ConditionalFormattingRule CreateConditionalFormattingRule(string formula)
        {
            // Creates a rule from a formula alone, with no comparison operator.
            return new ConditionalFormattingRule(_sheetFormattingInternal.CreateConditionalFormattingRule(formula), _workbook);
        }

        public ConditionalFormatting GetConditionalFormattingAt(int index)
        {
            // Each call builds a new wrapper around NPOI's object at that index. Two lookups of
            // the same index therefore return distinct wrapper instances.
            return new ConditionalFormatting(_sheetFormattingInternal.GetConditionalFormattingAt(index), _worksheetInternal, _workbook);
        }

        /// <summary>
        /// Reads NPOI's count on each access. Valid indexes for GetConditionalFormattingAt and
        /// RemoveConditionalFormatting run from 0 to this count minus 1.
        /// </summary>
        public int ConditionalFormattingsCount => _sheetFormattingInternal.NumConditionalFormattings;
        public void RemoveConditionalFormatting(int index)
        {
            _sheetFormattingInternal.RemoveConditionalFormatting(index);
        }
    }
}
