/*
 * Holds a single operand expression on top of a method-backed base. The two constructors differ
 * only in whether an argument and an argument list also go to the base.
 */
using AlleNo;
namespace AlleNo.Extensions;
internal sealed class OperandExpression : fkglta
{
	private fkglsy _operand;

	public fkglsy Operand
	{
		get
		{
			return _operand;
		}
		set
		{
			_operand = value;
		}
	}

	public OperandExpression(fkglqt kind, fkglug iMethod, fkglsy operand)
		: base(kind, iMethod)
	{
		Operand = operand;
	}

	public OperandExpression(fkglqt kind, fkglug iMethod, fkglsy operand, fkglsy argument, fkglut arguments)
		: base(kind, iMethod, argument, arguments)
	{
		Operand = operand;
	}
}
