/*
 * Expression node holding a fixed value of its result type, which it can hand back as a boxed
 * object of the matching runtime type, wrapped as an enum when the result type calls for it. The
 * constructor sets only the value, so Source stays null until it is assigned.
 */
using System;

namespace AlleNo.Extensions
{
	internal sealed class ConstantNode : qqypzv
	{
		private ExpressionNode source;

		private readonly qqypwt value;

		public ExpressionNode Source
		{
			get
			{
				return source;
			}
			set
			{
				source = value;
			}
		}

		public bool IsDefaultValue
		{
			get
			{
				return Value.guccfy(ResultType.xjnlir);
			}
		}

		public qqypwt Value
		{
			get
			{
				return value;
			}
		}

		public ulong RawBits => Value.bnxyto;

		public override object ConstantValue
		{
			get
			{
				if (ResultType is qqyqau)
				{
					return null;
				}
				object result;
				// The type code minus a fixed offset picks which view of Value to read. For
				// example, a difference of 9 reads bnxyto, the same bits RawBits returns, while
				// 13, 14 and anything outside 0 to 15 fall to bnxytf.
				switch ((int)Type.GetTypeCode(ResultType.xjnlip) - qqytdz.bvtfwh(6))
				{
				case 0:
					result = Value.bnxytg;
					break;
				case 1:
					result = Value.bnxyts;
					break;
				case 2:
					result = Value.bnxyth;
					break;
				case 3:
					result = Value.bnxyti;
					break;
				case 4:
					result = Value.bnxytj;
					break;
				case 5:
					result = Value.bnxytk;
					break;
				case 6:
					result = Value.bnxytl;
					break;
				case 7:
					result = Value.bnxytm;
					break;
				case 8:
					result = Value.bnxytn;
					break;
				case 9:
					result = Value.bnxyto;
					break;
				case 10:
					result = Value.bnxytp;
					break;
				case 11:
					result = Value.bnxytq;
					break;
				case 12:
					result = Value.bnxytr;
					break;
				case 15:
					result = Value.bnxytt;
					break;
				default:
					result = Value.bnxytf;
					break;
				}
				// When xjnlil holds, the raw number is boxed as a member of the xjnlip enum type
				// rather than returned bare.
				if (ResultType.xjnlil)
				{
					return Enum.ToObject(ResultType.xjnlip, result);
				}
				return result;
			}
		}

		public ConstantNode(qqyqaz resultType, qqypwt constant)
			: base((qqypxm)qqytdz.bvtfwh(22), resultType)
		{
			value = constant;
		}
	}
}
