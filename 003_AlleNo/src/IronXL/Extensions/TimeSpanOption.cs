/*
 * Holds a nullable time limit with a separate enabled flag; neither setter validates, so the two
 * may disagree.
 */
using System;

namespace IronXL.Extensions
{
	internal sealed class TimeSpanOption
	{
		private TimeSpan? timeLimit;

		private bool enabled;

		public TimeSpan? TimeLimit
		{
			get
			{
				return this.timeLimit;
			}
			set
			{
				this.timeLimit = value;
			}
		}

		public bool Enabled
		{
			get
			{
				return this.enabled;
			}
			set
			{
				this.enabled = value;
			}
		}
	}
}
