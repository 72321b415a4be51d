/*
 * Expression node that converts one operand to a new result type, with flags from which IsChecked
 * is read.
 */
namespace AlleNo.Extensions
{
	internal sealed class ConversionNode : qqypzv
	{
		private ExpressionNode operand;

		public ExpressionNode Operand
		{
			get
			{
				return operand;
			}
			set
			{
				operand = value;
			}
		}

		public bool IsChecked
		{
			get
			{
				return (uint)((int)Flags & qqytdz.bvtfwh(1849)) > (uint)qqytdz.bvtfwh(1);
			}
		}

		public override object ConstantValue
		{
			get
			{
				ExpressionNode current = Operand;
				// Nested conversions are skipped down to the first operand that is not a
				// conversion, so the constant returned is the innermost one and is not converted
				// to this node's ResultType.
				while (current is ConversionNode conversion)
				{
					current = conversion.Operand;
				}
				return current.ConstantValue;
			}
		}

		public ConversionNode(qqypxq flags, qqyqaz resultType, ExpressionNode convertedOperand)
			: base((qqypxm)qqytdz.bvtfwh(31), resultType)
		{
			Operand = convertedOperand;
			Flags = flags;
		}
	}
}
