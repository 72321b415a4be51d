/*
 * Builds a scalar math node from a scalar and a cell reference, reading the referenced cell's
 * value once, at construction.
 */
namespace AlleNo.Extensions
{
    internal sealed class MathF : Math
    {
        public MathF(RpnToken token, TokenScalar lhs, TokenReference rhs) : base(MathOperation.MathF, token)
        {
            Kind = NodeKind.Scalar;

            LHS = lhs;
            RHS = rhs;

            TokenScalar value = ((TokenCell)(object)rhs.Token).Value;

            // A string value is unwrapped one level to its inner value; any other scalar is stored
            // unchanged.
            ResolvedValue = value is TokenString tokenRhs ? tokenRhs.Value : value;
        }

        public TokenScalar LHS { get; set; }

        public TokenReference RHS { get; set; }

        public TokenScalar ResolvedValue { get; set; }
    }
}
