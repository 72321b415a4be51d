/*
 * Passes a candidate license file path to FileFound handlers, which can reject it by setting
 * Cancel.
 */
using System;

namespace IronXL.Extensions;

internal sealed class LicenseFileEventArgs : EventArgs
{
	private string fileName;

	private bool cancel;

	public bool Cancel
	{
		get
		{
			return cancel;
		}
		set
		{
			cancel = value;
		}
	}

	public string FileName => fileName;

	public LicenseFileEventArgs(string fileName)
	{
		// A null path is rejected, so handlers always receive a name.
		if (fileName == null)
		{
			throw new ArgumentNullException(yexnkv.crgplb(yexryt.qobowp(83364), yexryu.qobowp(1032)));
		}
		this.fileName = fileName;
	}
}
