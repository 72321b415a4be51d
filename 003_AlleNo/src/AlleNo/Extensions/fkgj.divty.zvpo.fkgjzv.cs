/*
 * Drives one step on an fkgjyu owner. ebkfue picks or finishes a handler for owner.gkbgfq, calls
 * the owner's components, and records a start and end index on owner.gkbgcf. ebkfuf then runs the
 * handler's sjiwvr and advances the shared position. The pending flag links calls: when it is set,
 * the next ebkfue takes the short branch and reassigns it, and ebkfug exposes its value.
 */
namespace AlleNo.Extensions
{
    internal sealed partial class fkgjzv
    {
        public fkgjzv(fkgjyu owner)
        {
            this.owner = owner;
            // ebkfuh runs after owner is stored, so it can use the owner.
            this.ebkfuh();
        }
        public void ebkfue()
        {
            if (this.pending)
            {
                this.pending = fkgozg.fmodpn(1) != 0;
                this.owner.gkbgfq.sjiwvp(fkgozg.fmodpn(1) != 0);
                this.owner.gkbgfj.nwkcgx((fkgkao)fkgozg.fmodpn(5));
                this.owner.gkbgfh.lhrrkf((fkgkao)fkgozg.fmodpn(5));
            }
            else
            {
                if (this.owner.gkbgcu && this.owner.gkbgdh == null)
                {
                    if (this.owner.gkbgcw && this.owner.gkbgda)
                    {
                        // Choosing the alternate handler also reassigns pending, which decides the
                        // next call's branch and the offsets written below.
                        this.owner.gkbgfq = this.alternateHandler;
                        this.pending = fkgozg.fmodpn(0) != 0;
                    }
                    else if (this.owner.gkbgcy)
                    {
                        this.owner.gkbgfq = this.primaryHandler;
                    }
                    else
                    {
                        // When no handler applies, the owner is notified through hixjoq and gkbgfq
                        // is left unchanged.
                        this.owner.hixjoq((fkgjyw)fkgozg.fmodpn(41));
                    }
                }
                this.owner.gkbgfn.pclpcd();
                this.owner.gkbgfi.ymxynq();
                if (!this.owner.gkbgcq)
                {
                    this.owner.gkbgfo.xnyvps();
                    if (this.owner.gkbgcu)
                    {
                        this.owner.gkbgfq.sjiwvp(this.pending);
                    }
                    this.owner.gkbgfj.nwkcgx((fkgkao)(this.pending ? fkgozg.fmodpn(6) : fkgozg.fmodpn(1)));
                    this.owner.gkbgfh.lhrrkf((fkgkao)fkgozg.fmodpn(1));
                }
            }
            if (this.owner.gkbgcf == null)
            {
                return;
            }
            this.owner.gkbgcf.prmrkj = this.position;
            // prmrkk is position plus an offset chosen by pending. It gets a further offset,
            // chosen by gkbgda, when gkbgcp holds and gkbgfk.jtgrpl() is false.
            this.owner.gkbgcf.prmrkk = this.position + (this.pending ? fkgozg.fmodpn(5) : fkgozg.fmodpn(0));
            if (this.owner.gkbgcp && !this.owner.gkbgfk.jtgrpl())
            {
                this.owner.gkbgcf.prmrkk += this.owner.gkbgda ? fkgozg.fmodpn(5) : fkgozg.fmodpn(0);
            }
        }
        public void ebkfuf()
        {
            if (this.owner.gkbgcu)
            {
                this.owner.gkbgfq.sjiwvr();
            }
            // Position is advanced after sjiwvr, so the next ebkfue records the following
            // position.
            this.position += fkgozg.fmodpn(0);
        }
        public bool ebkfug()
        {
            return pending;
        }

        private fkgjyu owner;
        private int position;
        private bool pending;
        private bool secondaryFlag;
        private fkgkaf primaryHandler;
        private fkgkaf alternateHandler;
    }
}
