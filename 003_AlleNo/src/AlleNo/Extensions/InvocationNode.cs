/*
 * Expression node that records a call to a method, together with an operand, a target, flags,
 * options and a mode. The operand and target go to the inherited members ayudka and ayudjz, not to
 * FirstOperand or SecondOperand, which stay null until assigned. yjgkwd exposes Method through the
 * base type's contract.
 */
namespace AlleNo.Extensions
{
	internal sealed class InvocationNode : qqypzu
	{
		private qqyqbn method;

		private qqypxx options;

		private ExpressionNode firstOperand;

		private ExpressionNode secondOperand;

		/// <summary>
		/// The initializer runs before the constructor body, so every instance starts with this
		/// mode until Mode is set.
		/// </summary>
		private qqypxy mode = (qqypxy)qqytdz.bvtfwh(290);

		public qqyqbn Method
		{
			get
			{
				return method;
			}
			set
			{
				method = value;
			}
		}

		public qqypxy Mode
		{
			get
			{
				return mode;
			}
			set
			{
				mode = value;
			}
		}

		public qqypxx Options
		{
			get
			{
				return options;
			}
			set
			{
				options = value;
			}
		}

		public ExpressionNode FirstOperand
		{
			get
			{
				return firstOperand;
			}
			set
			{
				firstOperand = value;
			}
		}

		public ExpressionNode SecondOperand
		{
			get
			{
				return secondOperand;
			}
			set
			{
				secondOperand = value;
			}
		}

		public InvocationNode(qqyqaz resultType, qqypxq flags, ExpressionNode operand, qqyqaa target, qqyqbn invokedMethod)
			: base((qqypxm)qqytdz.bvtfwh(8), resultType)
		{
			Flags = flags;
			ayudka = operand;
			ayudjz = target;
			Options = (qqypxx)qqytdz.bvtfwh(1);
			Method = invokedMethod;
		}

		public override qqyqbg yjgkwd()
		{
			return Method;
		}
	}
}
