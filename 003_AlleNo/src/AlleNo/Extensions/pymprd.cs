/*
 * Node built from a target and a pympqe whose tyicna must be a pympqs. It keeps that pympqs's
 * vdwcrg as its value, removing one pympqz wrapper if there is one.
 */
namespace AlleNo.Extensions
{
    internal sealed class pymprd : pympqp
    {
        private pympql target;

        private pympqe expression;

        private pympql value;

        public pymprd(pymprt type, pympql target, pympqe expression) : base((pympog) pymsha.mckicj(40), type)
        {
            hiwtoz = (pympok) pymsha.mckicj(1129);
            pvajms = expression;
            pvajmr = target;
            // The cast throws when tyicna holds some other type.
            pympql operand = ((pympqs) expression.tyicna).vdwcrg;
            // For example, if vdwcrg is a pympqz wrapping X, pvajmt becomes X; any other node is
            // stored as it is.
            pvajmt = (operand is pympqz wrapper) ? wrapper.pgbbqz : operand;
        }

        public pympql pvajmr
        {
            get { return target; }
            set { target = value; }
        }

        public pympqe pvajms
        {
            get { return expression; }
            set { expression = value; }
        }

        public pympql pvajmt
        {
            get { return this.value; }
            set { this.value = value; }
        }
    }
}
