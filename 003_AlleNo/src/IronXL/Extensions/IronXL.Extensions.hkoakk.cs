/*
 * Returns the hkoakj subclass for the first hknzyt.pmklch check (0, then 1, then 2) that passes,
 * and throws NotSupportedException otherwise.
 */
using System;
namespace IronXL.Extensions
{
	internal static class hkoakk
	{
		public static hkoakj mbgthe()
		{
			if (hknzyt.pmklch((hknzyu)0))
			{
				return new hkoakl();
			}
			if (hknzyt.pmklch((hknzyu)1))
			{
				return new hkoakh();
			}
			if (hknzyt.pmklch((hknzyu)2))
			{
				return new hkoaki();
			}
			throw new NotSupportedException(hkocxb.eudxrw("", 58764));
		}
	}
}
