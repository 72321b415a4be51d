/*
 * Union node of kind mafhvu.Union, tied to a cell and holding two operand nodes. yhweqs exposes
 * the left operand and yhweqt the right one. The constructor also sets rtnivh to Reference.
 */
namespace AlleNo.Extensions {
    internal sealed class mafhxn : mafhyd
    {
        private mafhxz left;

        private mafhxz right;

        public mafhxz yhweqs
        {
            get
            {
                return left;
            }
            set
            {
                left = value;
            }
        }

        public mafhxz yhweqt
        {
            get
            {
                return right;
            }
            set
            {
                right = value;
            }
        }

        public mafhxn(mafhzh pCell, mafhxz ptgA, mafhxz ptgB)
            : base(mafhvu.Union, pCell)
        {
            yhweqs = ptgA;
            rtnivh = mafhvy.Reference;
            yhweqt = ptgB;
        }
    }
}
