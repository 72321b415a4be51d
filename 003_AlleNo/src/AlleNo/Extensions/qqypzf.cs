using AlleNo.Extensions;

namespace AlleNo.Extensions
{
    /// <summary>
    /// Extension for the <see cref="T:AlleNo.qqypyy.vwwmmq" /> node.
    /// </summary>
    internal sealed class qqypzf : qqypzv
    {
        private qqypzr targetNode;
        private qqypzr valueNode;

        /// <summary>
        /// Node containing the syntax tree to find the target of the assignment.
        /// </summary>
        public qqypzr wrtiqi
        {
            get
            {
                return targetNode;
            }
            set
            {
                targetNode = value;
            }
        }

        /// <summary>
        /// Node containing the syntax tree to find the value to assign.
        /// </summary>
        public qqypzr wrtiqj
        {
            get
            {
                return valueNode;
            }
            set
            {
                valueNode = value;
            }
        }

        /// <summary>
        /// The kind is fixed to vxvxss, and the target is set before the value.
        /// </summary>
        public qqypzf(qqyqaz area, qqypzr target, qqypzr value)
            : base(qqypxm.vxvxss, area)
        {
            wrtiqi = target;
            wrtiqj = value;
            // Set after the base constructor runs, so Assignment is the state that remains.
            sycmsk = qqypxq.Assignment;
        }
    }
}
