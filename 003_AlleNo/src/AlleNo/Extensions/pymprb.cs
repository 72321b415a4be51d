/*
 * Node with one settable operand on a pympqn base. One constructor passes only kind and type to
 * the base, while the other also passes an argument expression and a pympsg reference.
 */
namespace AlleNo.Extensions
{
    internal sealed class pymprb : pympqn
    {
        private pympql operand;

        public pymprb(pympog nodeType, pymprt type, pympql operand) : base(nodeType, type)
        {
            ldynqb = operand;
        }

        public pymprb(pympog nodeType, pymprt type, pympql operand, pympql argument, pympsg reference) : base(nodeType, type, argument, reference)
        {
            ldynqb = operand;
        }

        public pympql ldynqb
        {
            get { return operand; }
            set { operand = value; }
        }
    }
}
