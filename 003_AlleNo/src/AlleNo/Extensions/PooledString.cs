/*
 * Wraps one string, fixed at construction, that both Text and ToString return unchanged.
 */
namespace AlleNo.Extensions;

internal sealed class PooledString
{
	public PooledString(string text)
	{
		this.text = text;
	}

	public string Text
	{
		get
		{
			return this.text;
		}
	}

	public override string ToString()
	{
		return this.Text;
	}

	private readonly string text;
}
