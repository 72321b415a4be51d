/*
 * fkglta node with two operands and a write-only flag. Both constructors reset wujjdn after the
 * base runs. yxeqjv can later OR one extra bit into it.
 */
namespace AlleNo.Extensions;

internal sealed class fkglsp : fkglta
{
	private fkglsy left;

	private fkglsy right;

	private bool flag;

	public fkglsy pqichd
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

	public fkglsy pqiche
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

	public bool pqichf
	{
		set
		{
			flag = value;
		}
	}

	public fkglsp(fkglqt kind, fkglug scope, fkglsy left, fkglsy right)
		: base(kind, scope)
	{
		wujjdn = (fkglqx)fkgozg.fmodpn(0);
		pqichd = left;
		pqiche = right;
	}

	public fkglsp(fkglqt kind, fkglug scope, fkglsy left, fkglsy right, fkglsy operand, fkglut token)
		: base(kind, scope, operand, token)
	{
		wujjdn = (fkglqx)fkgozg.fmodpn(0);
		pqichd = left;
		pqiche = right;
	}

	public void yxeqjv()
	{
		// ORs the bit in, so any bits already set stay set, and calling it twice changes nothing.
		wujjdn = (fkglqx)((int)wujjdn | fkgozg.fmodpn(2241));
	}
}
