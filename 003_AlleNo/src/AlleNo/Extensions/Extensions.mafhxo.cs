/*
 * Intersection node of kind mafhvu.Intersection, built from a cell, two operand nodes, an int
 * array and a count. The count can be set but not read, and muqtms starts out false.
 */
namespace AlleNo.Extensions {
    internal sealed class mafhxo : mafhyd
    {
        private mafhxz left;

        private mafhxz right;

        private readonly int[] values;

        private int count;

        private bool flag;

        public mafhxz muqtmo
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

        public mafhxz muqtmp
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

        public int[] muqtmq
        {
            get
            {
                return values;
            }
        }

        public int muqtmr
        {
            set
            {
                count = value;
            }
        }

        public bool muqtms
        {
            get
            {
                return flag;
            }
            set
            {
                flag = value;
            }
        }

        public mafhxo(mafhzh pCell, mafhxz ptgA, mafhxz ptgB, int[] someInts, int something)
            : base(mafhvu.Intersection, pCell)
        {
            muqtmo = ptgA;
            muqtmp = ptgB;
            muqtmr = something;
            // Only the array reference is stored, so muqtmq returns the caller's own array and any
            // later change to it shows through. Because the field is readonly, it can be assigned
            // only in the constructor.
            values = someInts;
        }
    }
}
