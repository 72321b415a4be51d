/*
 * Holds a context and two handlers; the constructor stores the context before calling vrduwb, and
 * Advance bumps a counter.
 */
namespace AlleNo.Extensions
{
	internal sealed partial class ModeSwitch
	{
		private maffzw context;
		private int counter;
		private bool enabled;
		private bool pending;
		private mafgbh defaultHandler;
		private mafgbh extendedHandler;
		public ModeSwitch(maffzw cts)
		{
			this.context = cts;
			this.vrduwb();
		}
		public void Advance()
		{
			// When the context's xpbtrf flag is set, qhuoiu runs before the counter changes.
			if (this.context.xpbtrf)
			{
				this.context.xpbtub.qhuoiu();
			}
			this.counter += maflmq.lhgaqa(0);
		}
		public bool IsEnabled()
		{
			return this.enabled;
		}
	}
}
