/*
 * Range node of kind mafhvu.Range that pairs two operand nodes. Its rtnivh is set to Area.
 */
namespace AlleNo.Extensions {
    internal sealed class mafhxp : mafhxz
    {
        private mafhxz first;

        private mafhxz second;

        public mafhxz bmyhgq
        {
            get
            {
                return first;
            }
            set
            {
                // Setting the first operand also copies that operand's rtnivk onto this node. A
                // null value throws, because rtnivk is read from it.
                rtnivk = (first = value).rtnivk;
            }
        }

        public mafhxz bmyhgr
        {
            get
            {
                return second;
            }
            set
            {
                second = value;
            }
        }

        public mafhxp(mafhxz ptg1, mafhxz ptg2)
            : base(mafhvu.Range)
        {
            bmyhgq = ptg1;
            rtnivh = mafhvy.Area;
            bmyhgr = ptg2;
        }
    }
}
