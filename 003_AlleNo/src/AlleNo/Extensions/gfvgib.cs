/*
 * Wraps its two operands, held in a gfvgea array, in a new gfvggs on each yvqtys call.
 */
using AlleNo;

namespace AlleNo.Extensions
{
#pragma warning disable 1591
    internal sealed class gfvgib : gfvgea
    {
        readonly gfvgeg  firstOperand;
        readonly gfvgfs secondOperand;

        public override gfvgef yvqtys () {
            // Length and slots come from gfviii.cnjjhw at run time.
            gfvgea[] subExpressions = new gfvgea [gfviii.cnjjhw(4)];
            subExpressions [gfviii.cnjjhw(1)] = firstOperand;
            subExpressions [gfviii.cnjjhw(0)] = secondOperand;
            return new gfvggs (subExpressions);
        }
    }
#pragma warning restore 1591
}
