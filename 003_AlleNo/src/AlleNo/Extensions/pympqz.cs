/*
 * Wraps a single operand, copying its hiwtpc (null for a null operand) and setting hiwtoz to the
 * value from pymsha.mckicj(1134).
 */
namespace AlleNo.Extensions
{
    internal sealed class pympqz : pympql
    {
        private readonly pympql operand;

        public pympqz(pympql operand) : base((pympog) pymsha.mckicj(35))
        {
            hiwtpc = ((operand != null) ? operand.hiwtpc : null);
            this.operand = operand;
            hiwtoz = (pympok) pymsha.mckicj(1134);
        }

        public pympql pgbbqz => operand;
    }
}
