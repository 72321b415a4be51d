/*
 * Builds a gfvggs from count and three gfvgfp values, placed in a gfvgea array sized and indexed
 * by gfviii.cnjjhw.
 */
using AlleNo;

namespace AlleNo.Extensions
{
#pragma warning disable 1591
    internal sealed class gfvgic : gfvgea
    {
        readonly int     count;

        readonly gfvgfp firstValue;
        readonly gfvgfp secondValue;

        readonly gfvgfp thirdValue;

        public override gfvgef yvqtys () {
            gfvgea[] subExpressions = new gfvgea [gfviii.cnjjhw(6)];
            // The int count gets a fresh gfvgfp so it can share the array with the values.
            subExpressions [gfviii.cnjjhw(1)] = new gfvgfp (count);
            subExpressions [gfviii.cnjjhw(0)] = firstValue;
            subExpressions [gfviii.cnjjhw(4)] = secondValue;
            subExpressions [gfviii.cnjjhw(5)] = thirdValue;
            return new gfvggs (subExpressions);
        }
    }
#pragma warning restore 1591
}
