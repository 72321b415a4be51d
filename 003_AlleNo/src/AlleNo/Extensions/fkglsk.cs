/*
 * Extension that holds a switch, an option bit set, a linked item, two indices and a target. Apart
 * from the option queries, its methods are plain getters and setters. The query methods mask
 * options with a constant and test whether the result exceeds another constant. lbrcun combines
 * the two public booleans.
 */
namespace AlleNo.Extensions;

internal sealed class fkglsk : fkglse
{
	private bool switchValue;

	private fkglsd options;

	private fkgluk linkedItem;

	private int firstIndex;

	private int secondIndex;

	private fkgluh target;

	public bool nbgwlr;

	public bool nbgwls;

	public bool lbrcun
	{
		get
		{
			if (!nbgwlr)
			{
				// Converts nbgwls to 0 or 1 and compares it with the constant, so the result
				// depends on nbgwls only while nbgwlr is false.
				return (nbgwls ? 1 : 0) == fkgozg.fmodpn(1);
			}
			// Once nbgwlr is set, nbgwls is ignored and the result is this fixed value.
			return fkgozg.fmodpn(1) != 0;
		}
	}

	public void ukrfpw(fkgluk value)
	{
		linkedItem = value;
	}

	public fkgluk ukrfpx()
	{
		return linkedItem;
	}

	public bool ukrfpy()
	{
		return switchValue;
	}

	public void ukrfpz(bool value)
	{
		switchValue = value;
	}

	public int ukrfqa()
	{
		return firstIndex;
	}

	public void ukrfqb(int value)
	{
		firstIndex = value;
	}

	public int ukrfqc()
	{
		return secondIndex;
	}

	public void ukrfqd(int value)
	{
		secondIndex = value;
	}

	public void ukrfqe(fkgluh value)
	{
		target = value;
	}

	public fkgluh ukrfqf()
	{
		return target;
	}

	public void ukrfqg(fkglsd value)
	{
		options = value;
	}

	/// <summary>
	/// ukrfqh, ukrfqj and ukrfqm use the same mask and threshold, as do ukrfqi and ukrfql.
	/// </summary>
	public bool ukrfqh()
	{
		return ((int)options & fkgozg.fmodpn(7)) > fkgozg.fmodpn(1);
	}

	public bool ukrfqi()
	{
		return ((int)options & fkgozg.fmodpn(5)) > fkgozg.fmodpn(1);
	}

	public bool ukrfqj()
	{
		return ((int)options & fkgozg.fmodpn(7)) > fkgozg.fmodpn(1);
	}

	public bool ukrfqk()
	{
		return ((int)options & fkgozg.fmodpn(0)) > fkgozg.fmodpn(1);
	}

	public bool ukrfql()
	{
		return ((int)options & fkgozg.fmodpn(5)) > fkgozg.fmodpn(1);
	}

	public bool ukrfqm()
	{
		return ((int)options & fkgozg.fmodpn(7)) > fkgozg.fmodpn(1);
	}
}
