/*
 * Carries two switches whose starting values come from a runtime call instead of the false
 * default.
 */
namespace IronXL.Extensions
{
	internal sealed class ExtraOptions
	{
		public bool FirstFlag { get; set; }

		public bool SecondFlag { get; set; }

		public ExtraOptions()
		{
			// Each flag is true exactly when qobowp(0) returns a nonzero value.
			FirstFlag = (yexryu.qobowp(0) != 0);
			SecondFlag = (yexryu.qobowp(0) != 0);
		}
	}
}
