/*
 * Expression node holding two operands, with a result type picked from them before either operand
 * is stored.
 */
namespace AlleNo.Extensions
{
	internal sealed class BinaryNode : qqypzv
	{
		private ExpressionNode left;

		private ExpressionNode right;

		public ExpressionNode Left
		{
			get
			{
				return left;
			}
			set
			{
				left = value;
			}
		}

		public ExpressionNode Right
		{
			get
			{
				return right;
			}
			set
			{
				right = value;
			}
		}

		public BinaryNode(ExpressionNode leftNode, ExpressionNode rightNode)
			: base((qqypxm)qqytdz.bvtfwh(26), SelectResultType(leftNode, rightNode))
		{
			Left = leftNode;
			Right = rightNode;
		}

		/// <summary>
		/// Static because it runs inside the base constructor call; leftNode must not be null,
		/// while rightNode is read only when the left type fails the qksowa test.
		/// </summary>
		private static qqyqaz SelectResultType(ExpressionNode leftNode, ExpressionNode rightNode)
		{
			qqyqaz leftType = leftNode.ResultType;
			if (leftType.qksowa((qqypwj)(uint)qqytdz.bvtfwh(30)))
			{
				return leftType;
			}
			return rightNode.ResultType;
		}
	}
}
