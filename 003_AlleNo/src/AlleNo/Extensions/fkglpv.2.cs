/*
 * Private helpers of fkglpv that forward argument matching, name lookup, context access and
 * expression conversion to other types.
 */
namespace AlleNo.Extensions
{
    internal partial struct fkglpv
    {
        private static bool MatchesArgument(fkglsx argument, fkglug expectedType)
        {
            // The flag passed to gktyhh is computed on every call.
            return gktyhh(argument, expectedType, fkgozg.fmodpn(1) != 0);
        }
        private static fkglpm GetArgumentName(fkglqt argumentKind)
        {
            // The enum value is shifted down by an offset, so the result must fall within vnaknp's
            // bounds.
            return fkglpl.jgjdrg(vnaknp[(int)argumentKind - fkgozg.fmodpn(390)]);
        }
        private fkglrp Context
        {
            get
            {
                return npdkyu.kobvnl;
            }
        }
        private static fkgltm ConvertExpression(fkglsy expression)
        {
            return fkglqw.pcqeqc(expression);
        }
        private static fkglso CombineExpressions(fkglsy first, fkglsy second)
        {
            return fkglqw.pcqeqa(first, second);
        }
    }
}
