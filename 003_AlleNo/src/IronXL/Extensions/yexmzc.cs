/*
 * Counts how often one from/to pair was marked and when. The first Mark sets the start time, each
 * later Mark moves the end time, and Duration is the span between them.
 */
using System;

namespace IronXL.Extensions
{
	internal sealed class yexmzc
	{
		public yexmzc(string from, string to)
		{
			if (from == null)
			{
				throw new ArgumentNullException("From");
			}
			if (to == null)
			{
				throw new ArgumentNullException("To");
			}
			this.From = from;
			this.To = to;
		}

		public string From
		{
			set
			{
				this.from = value;
			}
		}

		public string To
		{
			get
			{
				return this.to;
			}
			set
			{
				this.to = value;
			}
		}

		public int Count
		{
			get
			{
				return this.count;
			}
			set
			{
				this.count = value;
			}
		}

		public DateTime Started
		{
			get
			{
				return this.startedUtc;
			}
		}

		public DateTime? Ended
		{
			get
			{
				return this.endedUtc;
			}
		}

		public TimeSpan? Duration
		{
			get
			{
				// Duration stays null until a second Mark, because a single Mark sets only the
				// start.
				bool flag = this.endedUtc == null;
				TimeSpan? result;
				if (flag)
				{
					result = null;
				}
				else
				{
					result = new TimeSpan?(this.endedUtc.Value - this.startedUtc);
				}
				return result;
			}
		}

		/// <summary>
		/// There is no locking here; yexmzb calls Mark only inside its syncRoot lock.
		/// </summary>
		public void Mark()
		{
			// Example: marks at 10:00:00, 10:00:05 and 10:00:08 UTC give Count 3, Started
			// 10:00:00, Ended 10:00:08 and Duration 8 seconds.
			bool flag = this.Count == 0;
			if (flag)
			{
				this.startedUtc = DateTime.UtcNow;
			}
			else
			{
				this.endedUtc = new DateTime?(DateTime.UtcNow);
			}
			int num = this.Count;
			this.Count = num + 1;
		}

		private DateTime startedUtc;

		private DateTime? endedUtc;

		private string from;

		private string to;

		private int count;
	}
}
