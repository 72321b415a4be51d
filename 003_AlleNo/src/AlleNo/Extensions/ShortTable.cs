namespace AlleNo.Extensions;

internal sealed class ShortTable
{
	private bool isEnabled;

	/// <summary>
	/// The reference is readonly but its elements stay writable.
	/// </summary>
	internal readonly short[] Values = new short[qqytdz.bvtfwh(19)];

	internal ShortTable()
	{
	}

	public bool IsEnabled
	{
		get
		{
			return isEnabled;
		}
		set
		{
			isEnabled = value;
		}
	}
}
