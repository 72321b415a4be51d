/*
 * fkgltc node holding two fkglsy operands, an index array, a count and a flag. The count can only
 * be written, never read back.
 */
namespace AlleNo.Extensions;

internal sealed class fkglsn : fkgltc
{
	private fkglsy left;

	private fkglsy right;

	private readonly int[] indices;

	private int count;

	private bool flag;

	public fkglsy rxdhpi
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

	public fkglsy rxdhpj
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

	public int[] rxdhpk => indices;

	public int rxdhpl
	{
		set
		{
			count = value;
		}
	}

	public bool rxdhpm
	{
		get
		{
			return flag;
		}
		set
		{
			flag = value;
		}
	}

	public fkglsn(fkglug scope, fkglsy left, fkglsy right, int[] indices, int count)
		: base((fkglqt)fkgozg.fmodpn(34), scope)
	{
		rxdhpi = left;
		rxdhpj = right;
		// Stores the caller's array reference. Later changes to its elements by the caller show
		// through rxdhpk.
		this.indices = indices;
		rxdhpl = count;
	}
}
