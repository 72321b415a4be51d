/*
 * Holds a mafhwq value and a read flag, both fixed by a constructor and exposed read-only.
 */
using AlleNo.Extensions.mafhaa.mafhab;

namespace AlleNo.Extensions
{
    [mafhti]
    internal struct SetAccess
    {
        private readonly mafhwq setValue;
        private readonly bool readEnabled;

        public SetAccess(mafhwq set, bool read)
        {
            this.setValue = set;
            this.readEnabled = read;
        }

        public SetAccess(SetAccess set)
        {
            setValue = set.setValue;
            // The read flag is not copied from the source; it is true when maflmq.lhgaqa(1)
            // returns nonzero.
            readEnabled = maflmq.lhgaqa(1) != 0;
        }

        public mafhwq Set => setValue;

        public bool Read => readEnabled;
    }
}
