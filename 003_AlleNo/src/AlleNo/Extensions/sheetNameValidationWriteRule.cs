/*
 * Two sealed sheet-name validation rules that pass their context to the base class and add no
 * checks of their own.
 */
namespace AlleNo.Extensions
{
    internal sealed class NewRule : SheetNameValidationRule
    {
        public NewRule(SheetNameValidationContext fi) : base(fi)
        {
        }

        /// <summary>
        /// Empty override: running this rule checks nothing and changes nothing.
        /// </summary>
        public override void ValidateRule()
        {
        }
    }

    internal sealed class NewRuleRename : SheetNameValidationRule
    {
        public NewRuleRename(SheetNameValidationContext fi) : base(fi)
        {
        }

        public override void ValidateRule()
        {
        }
    }
}
