/*
 * Event data pairing an item with the exception raised for it; both are set once and may be null.
 */
using System;

namespace IronXL.Extensions
{
	internal sealed class yexmyd : EventArgs
	{
		private readonly yexmzi item;

		private readonly Exception error;

		public yexmzi yabbvh
		{
			get
			{
				return this.item;
			}
		}

		public Exception Error
		{
			get
			{
				return this.error;
			}
		}

		public yexmyd(yexmzi item, Exception error)
		{
			this.item = item;
			this.error = error;
		}
	}
}
