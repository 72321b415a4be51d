/*
 * fkglsy node that pairs two operands and takes its wujjdq from the first one.
 */
namespace AlleNo.Extensions;

internal sealed class fkglso : fkglsy
{
	private fkglsy first;

	private fkglsy second;

	public fkglsy jaclhn
	{
		get
		{
			return first;
		}
		set
		{
			// Copies the new first operand's wujjdq onto this node, so a null value throws
			// NullReferenceException.
			wujjdq = (first = value).wujjdq;
		}
	}

	public fkglsy jaclho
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

	public fkglso(fkglsy first, fkglsy second)
		: base((fkglqt)fkgozg.fmodpn(6))
	{
		jaclhn = first;
		jaclho = second;
		wujjdn = (fkglqx)fkgozg.fmodpn(2241);
	}
}
