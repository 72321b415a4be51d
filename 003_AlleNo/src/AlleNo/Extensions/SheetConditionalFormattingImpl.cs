using System.Collections.Generic;
using System.Linq;
using IronXL;
using IronXL.Formatting;
using IronXL.Formatting.Enums;
using SpreadsheetConditionalFormatting = NPOI.SS.UserModel.ISheetConditionalFormatting;
using WorkbookNPOI = NPOI.SS.UserModel.IWorkbook;
using SheetNPOI = NPOI.SS.UserModel.ISheet;

namespace AlleNo.Extensions
{
    /// <summary>
    /// The sheet conditional formatting impl.
    /// </summary>
    /// <seealso cref="IronXL.Formatting.ISheetConditionalFormatting" />
    internal class SheetConditionalFormattingImpl : IronXL.Formatting.ISheetConditionalFormatting
    {
        /// <summary>
        /// The workbook is kept so rules and formattings built here can resolve colours against it.
        /// </summary>
        private readonly IronXL.WorkBook workbook;
        /// <summary>
        /// The sheet conditional formatting.
        /// </summary>
        private readonly SheetNPOI sheet;
        private IronXL.WorkBook Workbook { get { return workbook; } }
        /// <summary>
        /// Initializes a new instance of the <see cref="SheetConditionalFormattingImpl"/> class.
        /// </summary>
        /// <param name="sheet">The sheet.</param>
        /// <param name="workbook">The workbook.</param>
        internal SheetConditionalFormattingImpl(SheetNPOI sheet, IronXL.WorkBook workbook)
        {
            this.sheet = sheet;
            this.workbook = workbook;
        }
        /// <summary>
        /// Gets the sheet.
        /// </summary>
        /// <value>
        /// The sheet.
        /// </value>
        internal SheetNPOI Sheet
        {
            get { return sheet; }
        }
        /// <summary>
        /// Gets the sheet conditional formatting internal.
        /// </summary>
        /// <value>
        /// The sheet conditional formatting internal.
        /// </value>
        internal SpreadsheetConditionalFormatting SheetConditionalFormatting
        {
            // Read from the sheet on each call rather than cached, so it always reflects the
            // current sheet.
            get { return Sheet.SheetConditionalFormatting; }
        }
        #region ISheetConditionalFormatting Members
        /// <summary>
        /// Adds the conditional formatting.
        /// </summary>
        /// <param name="cellRange">The cell range.</param>
        /// <param name="rule">The rule.</param>
        /// <returns></returns>
        public ConditionalFormatting AddConditionalFormatting(string cellRange,
            ConditionalFormattingRule rule)
        {
            // A single range is wrapped in a one item list and handled by the list overload.
            return AddConditionalFormatting(new List<string> {cellRange}, rule);
        }
        /// <summary>
        /// Adds the conditional formatting.
        /// </summary>
        /// <param name="cellRange">The cell range.</param>
        /// <param name="rule">The rule.</param>
        /// <param name="rule2">The rule2.</param>
        /// <returns></returns>
        public ConditionalFormatting AddConditionalFormatting(string cellRange,
            ConditionalFormattingRule rule, ConditionalFormattingRule rule2)
        {
            return
                AddConditionalFormatting(
                    new List<string> {cellRange}, rule, rule2);
        }
        /// <summary>
        /// Adds the conditional formatting.
        /// </summary>
        /// <param name="cellRange">The cell range.</param>
        /// <param name="rules">The rules.</param>
        /// <returns></returns>
        public ConditionalFormatting AddConditionalFormatting(string cellRange,
            List<ConditionalFormattingRule> rules)
        {
            return
                AddConditionalFormatting(
                    new List<string> {cellRange}, rules);
        }
        /// <summary>
        /// Adds the conditional formatting.
        /// </summary>
        /// <param name="cellRanges">The cell ranges.</param>
        /// <param name="rule">The rule.</param>
        /// <returns></returns>
        public ConditionalFormatting AddConditionalFormatting(IEnumerable<string> cellRanges,
            ConditionalFormattingRule rule)
        {
            // Each range string is parsed against this sheet into an NPOI address before the rule
            // is added.
            var index =
                SheetConditionalFormatting.AddConditionalFormatting(
                    cellRanges.Select(q => new RangeAddress(q, Sheet).NpoiRangeAddress).ToArray(),
                    rule.Rule);
            // The index returned by NPOI is turned straight into a fresh wrapper, so later
            // removals may shift which formatting an index refers to.
            return
                GetConditionalFormattingAt(index);
        }
        /// <summary>
        /// Adds the conditional formatting.
        /// </summary>
        /// <param name="cellRanges">The cell ranges.</param>
        /// <param name="rule">The rule.</param>
        /// <param name="rule2">The rule2.</param>
        /// <returns></returns>
        public ConditionalFormatting AddConditionalFormatting(IEnumerable<string> cellRanges,
            ConditionalFormattingRule rule, ConditionalFormattingRule rule2)
        {
            var index = SheetConditionalFormatting
                .AddConditionalFormatting(
                    cellRanges.Select(q => new RangeAddress(q, Sheet).NpoiRangeAddress).ToArray(),
                    rule.Rule, rule2.Rule);
            return GetConditionalFormattingAt(index);
        }
        /// <summary>
        /// Adds the conditional formatting.
        /// </summary>
        /// <param name="cellRanges">The cell ranges.</param>
        /// <param name="rules">The rules.</param>
        /// <returns></returns>
        public ConditionalFormatting AddConditionalFormatting(IEnumerable<string> cellRanges,
            List<ConditionalFormattingRule> rules)
        {
            // All ranges share every rule in one formatting entry; an empty rules list is passed
            // to NPOI as an empty array.
            var index = SheetConditionalFormatting.AddConditionalFormatting(
                cellRanges.Select(r => new RangeAddress(r, Sheet).NpoiRangeAddress).ToArray(),
                rules.Select(r => r.Rule).ToArray());
            return GetConditionalFormattingAt(index);
        }
        /// <summary>
        /// Adds the conditional formatting.
        /// </summary>
        /// <param name="conditionalFormatting">The conditional formatting.</param>
        /// <returns></returns>
        public ConditionalFormatting AddConditionalFormatting(
            ConditionalFormatting conditionalFormatting)
        {
            // The formatting is copied into this sheet through NPOI and the wrapper for the new
            // index is returned, not the argument.
            var index =
                SheetConditionalFormatting.AddConditionalFormatting(conditionalFormatting.NpoiConditionalFormatting);
            return GetConditionalFormattingAt(index);
        }
        /// <summary>
        /// Creates the conditional formatting rule.
        /// </summary>
        /// <param name="comparisonOperator">The comparison operator.</param>
        /// <param name="formula1">The formula1.</param>
        /// <param name="formula2">The formula2.</param>
        /// <returns></returns>
        public ConditionalFormattingRule CreateConditionalFormattingRule(
            ComparisonOperator comparisonOperator, string formula1, string formula2)
        {
            // The comparison operator is cast by number, so the IronXL and NPOI enums must keep
            // the same values.
            return new ConditionalFormattingRule(
                SheetConditionalFormatting.CreateConditionalFormattingRule(
                    (NPOI.SS.UserModel.ComparisonOperator)
                        comparisonOperator, formula1, formula2), Workbook);
        }
        /// <summary>
        /// Creates the conditional formatting rule.
        /// </summary>
        /// <param name="comparisonOperator">The comparison operator.</param>
        /// <param name="formula1">The formula1.</param>
        /// <returns></returns>
        public ConditionalFormattingRule CreateConditionalFormattingRule(
            ComparisonOperator comparisonOperator, string formula1)
        {
            return new ConditionalFormattingRule(
                SheetConditionalFormatting.CreateConditionalFormattingRule(
                    (NPOI.SS.UserModel.ComparisonOperator)
                        comparisonOperator, formula1), Workbook);
        }
        /// <summary>
        /// Creates the conditional formatting rule.
        /// </summary>
        /// <param name="formulaText">The formula text.</param>
        /// <returns></returns>
        public ConditionalFormattingRule CreateConditionalFormattingRule(
            string formulaText)
        {
            return new ConditionalFormattingRule(
                SheetConditionalFormatting.CreateConditionalFormattingRule(
                    formulaText), Workbook);
        }
        /// <summary>
        /// Gets the conditional formatting at.
        /// </summary>
        /// <param name="index">The index.</param>
        /// <returns></returns>
        public ConditionalFormatting GetConditionalFormattingAt(int index)
        {
            // A new wrapper is built on every call, so two calls for the same index return
            // distinct objects over the same NPOI formatting.
            return
                new ConditionalFormatting(
                    SheetConditionalFormatting.GetConditionalFormattingAt(index),
                    Sheet, Workbook);
        }
        /// <summary>
        /// Gets the conditional formatting count.
        /// </summary>
        /// <returns></returns>
        public int ConditionalFormattingsCount
        {
            get { return SheetConditionalFormatting.NumConditionalFormattings; }
        }
        /// <summary>
        /// Removes the conditional formatting.
        /// </summary>
        /// <param name="index">The index.</param>
        public void RemoveConditionalFormatting(int index)
        {
            // Removing shifts later formattings down, so indexes held by callers may then point to
            // a different entry.
            SheetConditionalFormatting.RemoveConditionalFormatting(index);
        }
        #endregion
        /// <summary>
        /// Maps a small set of input codes to fixed negative values; any other input yields -1.
        /// </summary>
        internal static int MapValue(int value)
        {
            switch (value)
            {
                case 85:
                    return -28;
                case 91:
                    return -55;
                case 93:
                    return -49;
                case 95:
                    return -54;
                case 97:
                    return -23;
                default:
                    return -1;
            }
        }
    }
}
