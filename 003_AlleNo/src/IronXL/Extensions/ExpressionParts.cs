/*
 * Groups four values in public fields, each set once by the constructor from the argument of the
 * same name.
 */
namespace IronXL.Extensions {
    internal sealed class ExpressionParts
    {
        public yexocm convertibleVal;
        public yexoam convertible;
        public yexocl convertibleValue;
        public yexocl convertibleVal2;

        public ExpressionParts(yexocm convertibleVal, yexocn context, yexoam convertible, yexocl convertibleValue, yexocl convertibleVal2)
        {
            this.convertibleVal = convertibleVal;
            this.convertible = convertible;
            this.convertibleValue = convertibleValue;
            this.convertibleVal2 = convertibleVal2;
        }
    }
}
