/*
 * Node that carries a target type alongside its own type; its value yllohg is the target's runtime
 * Type, and hiwtoz comes from pymsha.mckicj(1130).
 */
namespace AlleNo.Extensions
{
    internal sealed class pympra : pympqp
    {
        private readonly pymprt targetType;

        public pympra(pymprt type, pymprt targetType) : base((pympog) pymsha.mckicj(39), type)
        {
            hiwtoz = (pympok) pymsha.mckicj(1130);
            this.targetType = targetType;
        }

        public pymprt yllohf => targetType;

        public override object yllohg => yllohf.wtmfku;
    }
}
