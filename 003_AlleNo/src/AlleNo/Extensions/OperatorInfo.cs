/*
 * Groups a token with its operator, precedence and associativity; the fields are set in the
 * constructor but stay public and writable.
 */
namespace AlleNo.Extensions
{
    internal sealed class OperatorInfo
    {
        public fkglut Token;
        public fkgluh Operator;
        /// <summary>
        /// The precedence is stored as a byte, so its range is 0 to 255.
        /// </summary>
        public byte Precedence;
        public bool IsRightAssociative;

        public OperatorInfo(fkglut token, fkgluh @operator, byte precedence, bool isRightAssociative)
        {
            Token = token;
            Operator = @operator;
            Precedence = precedence;
            IsRightAssociative = isRightAssociative;
        }
    }
}
