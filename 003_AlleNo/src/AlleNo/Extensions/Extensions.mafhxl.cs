/*
 * A record kind that holds per-entry settings: a sort order, a boolean flag, subtotal and hl
 * integers, an sd value and subtype bits. Each setting is read and written through a pair of
 * methods. mafhxk sets subtotal, hl and the flag when it creates one.
 */
namespace AlleNo.Extensions {
    internal sealed class mafhxl : mafhxf
    {
        public bool dqmufw;

        public bool dqmufx;

        private bool flag;

        private mafhxe subFlags;

        private mafhzl sortOrder;

        private int subtotalValue;

        private int hlValue;

        private mafhzi sdValue;

        /// <summary>
        /// True when either public bool, dqmufw or dqmufx, is set.
        /// </summary>
        public bool lqjveu
        {
            get
            {
                if (!dqmufw)
                {
                    return dqmufx;
                }

                return true;
            }
        }

        public void ulihtc(mafhzl sort)
        {
            sortOrder = sort;
        }

        public mafhzl ulihtd()
        {
            return sortOrder;
        }

        public bool ulihte()
        {
            return flag;
        }

        public void ulihtf(bool val)
        {
            flag = val;
        }

        public int ulihtg()
        {
            return subtotalValue;
        }

        public void ulihth(int subtotal)
        {
            subtotalValue = subtotal;
        }

        public int ulihti()
        {
            return hlValue;
        }

        public void ulihtj(int hl)
        {
            hlValue = hl;
        }

        public void ulihtk(mafhzi sd)
        {
            sdValue = sd;
        }

        public mafhzi ulihtl()
        {
            return sdValue;
        }

        public void ulihtm(mafhxe subflags)
        {
            subFlags = subflags;
        }

        /// <summary>
        /// Masking with 7 and testing &gt; 1 is true when bit 1 or bit 2 is set. subFlags 1 gives
        /// false, and 2 or 4 gives true.
        /// </summary>
        public bool ulihtn()
        {
            return ((uint)subFlags & 7u) > 1u;
        }

        /// <summary>
        /// Masking with 5 keeps bits 0 and 2, so &gt; 1 holds only when bit 2 is set. A value of 3
        /// gives 1 and returns false, while 4 or 5 return true.
        /// </summary>
        public bool ulihto()
        {
            return ((uint)subFlags & 5u) > 1u;
        }

        public bool ulihtp()
        {
            return ((uint)subFlags & 7u) > 1u;
        }

        public bool ulihtq()
        {
            return ((uint)subFlags & 0u) > 1u;
        }

        public bool ulihtr()
        {
            return ((uint)subFlags & 5u) > 1u;
        }

        public bool ulihts()
        {
            return ((uint)subFlags & 7u) > 1u;
        }
    }
}
