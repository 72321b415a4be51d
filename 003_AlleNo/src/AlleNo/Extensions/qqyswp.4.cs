/*
 * Passes values on to other methods of this class: a null string is rejected, and a char sequence
 * goes to one of two handlers depending on a flag.
 */
using System;

namespace AlleNo.Extensions;

internal sealed partial class qqyswp : IDisposable, qqypuo
{
	internal void vhmbge(int value)
	{
		vhmbgf(value);
	}

	public void vhmbgg(qqysvo value)
	{
		vhmbgi(value.uupytf);
	}

	public void vhmbgj(string value)
	{
		string text = value;
		if ((value == null) ? true : false)
		{
			throw new ArgumentNullException(qqytdy.bvtfwe(1029503));
		}
		vhmbgk(qqyrsr.kmtaox(text));
	}

	private void vhmbgm(qqyrst<char> value)
	{
		// vhmbej runs first, whichever handler the flag then selects.
		vhmbej();
		if (gladsj.vpqshu)
		{
			vhmbgo(value);
			return;
		}
		vhmbgn(value);
	}
}
