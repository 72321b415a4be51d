/*
 * Expression node combining two operands under one result type and flag set; both operands are
 * stored as given and can be replaced later through the setters.
 */
namespace AlleNo.Extensions
{
	internal sealed class PairNode : qqypzv
	{
		private ExpressionNode first;

		private ExpressionNode second;

		public ExpressionNode First
		{
			get
			{
				return first;
			}
			set
			{
				first = value;
			}
		}

		public ExpressionNode Second
		{
			get
			{
				return second;
			}
			set
			{
				second = value;
			}
		}

		public PairNode(qqyqaz resultType, qqypxq flags, ExpressionNode firstNode, ExpressionNode secondNode)
			: base((qqypxm)qqytdz.bvtfwh(28), resultType)
		{
			Flags = flags;
			First = firstNode;
			Second = secondNode;
		}
	}
}
