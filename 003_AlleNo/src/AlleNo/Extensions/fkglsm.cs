/*
 * fkgltc node holding two fkglsy operands. The constructor passes a fixed kind and the scope to
 * the base, then sets wujjdn.
 */
namespace AlleNo.Extensions;

internal sealed class fkglsm : fkgltc
{
	private fkglsy left;

	private fkglsy right;

	public fkglsy rjwaou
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

	public fkglsy rjwaov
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

	public fkglsm(fkglug scope, fkglsy left, fkglsy right)
		: base((fkglqt)fkgozg.fmodpn(4), scope)
	{
		rjwaou = left;
		rjwaov = right;
		wujjdn = (fkglqx)fkgozg.fmodpn(4325);
	}
}
