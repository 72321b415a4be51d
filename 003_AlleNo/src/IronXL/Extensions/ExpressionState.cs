/*
 * Holds a bundle of mutable state in public fields, including an integer index and an array of
 * positions.
 */
namespace IronXL.Extensions {
    internal sealed class ExpressionState
    {
        public yexocl convertibleVal;
        public yexoan constant;
        public yexoam type;
        public yexoco expressions;
        public yexodp convertibleValue;
        public int index;
        public int[] positions;

        /// <summary>
        /// Arguments are stored by type rather than by parameter name. For example, the parameter
        /// named expressions goes into the field convertibleVal, and convertibleVal goes into type.
        /// The positions array is kept by reference.
        /// </summary>
        public ExpressionState(yexocl expressions, yexocn constant, yexoan type, yexoam convertibleVal, yexoco convertibleValue, yexodp t, int index, int[] positions)
        {
            this.convertibleVal = expressions;
            this.constant = type;
            this.type = convertibleVal;
            this.expressions = convertibleValue;
            this.convertibleValue = t;
            this.index = index;
            this.positions = positions;
        }
    }
}
