/*
 * Defines mafhye, a node holding a replaceable operand and a fixed mafhzt target whose
 * egeuvx().dqmuec selects the node's rtnivh flags.
 */
namespace AlleNo.Extensions {
    #region Cast

    internal sealed class mafhye : mafhyd
    {
        private mafhxz _operand;
        private readonly mafhzt _target;

        public mafhye(mafhzh type, mafhxz operand, mafhzt target) : base((mafhvu) maflmq.lhgaqa(19), type)
        {
            // The flags become maflmq.lhgaqa(1) when dqmuec is true and maflmq.lhgaqa(1134)
            // otherwise; the target is dereferenced here, so it must be non-null.
            rtnivh = (mafhvy) (target.egeuvx().dqmuec ? maflmq.lhgaqa(1) : maflmq.lhgaqa(1134));
            idhthb = operand;
            _target = target;
        }

        public mafhxz idhthb
        {
            get
            {
                return _operand;
            }
            set
            {
                _operand = value;
            }
        }

        public mafhzt idhthc
        {
            get
            {
                return _target;
            }
        }
    }

    #endregion
}
