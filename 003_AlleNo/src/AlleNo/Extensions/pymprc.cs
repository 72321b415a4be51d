/*
 * Node that joins a left and a right expression with a method reference. Its hiwtpc follows the
 * right side: assigning agxjsf, including from the constructor, copies the right expression's
 * hiwtpc, while assigning agxjse changes nothing else.
 */
namespace AlleNo.Extensions
{
    internal sealed class pymprc : pympql
    {
        private pympql right;

        private pympql left;

        private readonly pympsh methodReference;

        public pymprc(pympql left, pympql right, pympsh method) : base((pympog) pymsha.mckicj(38))
        {
            agxjse = left;
            agxjsf = right;
            methodReference = method;
        }

        public pympql agxjse
        {
            get { return left; }
            set { left = value; }
        }

        public pympql agxjsf
        {
            get { return right; }
            set { hiwtpc = (right = value).hiwtpc; }
        }

        public pympsh agxjsg => methodReference;
    }
}
