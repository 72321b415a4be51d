using AlleNo.Extensions;

namespace AlleNo.Extensions
{
    /// <summary>
    /// Extension for the <see cref="T:AlleNo.qqypyy.vwwmmz" /> node.
    /// </summary>
    internal sealed class qqypzh : qqypzr
    {
        private qqypzr controlNode;
        private qqypzr formulaNode;

        /// <summary>
        /// Node containing the reference to the control of the formula, only valid for <see cref="F:AlleNo.qqypxm.xvbusq" />.
        /// </summary>
        public qqypzr jxaksk
        {
            get
            {
                return controlNode;
            }
            set
            {
                // Setting the control also copies its sycmsn into this node, so a null control
                // throws.
                sycmsn = (controlNode = value).sycmsn;
            }
        }

        /// <summary>
        /// The node containing the reference to the formula, only valid for <see cref="F:AlleNo.qqypxm.xvbusq" />.
        /// </summary>
        public qqypzr jxaksl
        {
            get
            {
                return formulaNode;
            }
            set
            {
                formulaNode = value;
            }
        }

        public qqypzh(qqypzr control, qqypzr formula)
            : base(qqypxm.xvbusq)
        {
            // The control is set before the formula, so sycmsn is taken from the control.
            jxaksk = control;
            jxaksl = formula;
            // Set after the base constructor runs, so Referenced is the state that remains.
            sycmsk = qqypxq.Referenced;
        }
    }
}
