namespace AlleNo.Extensions
{
	/// <summary>
	/// Abstract; derived classes do their work in Run and may invoke both hooks.
	/// </summary>
	internal abstract class WorkItemBase
	{
		public delegate void CompletedHandler();

		/// <summary>
		/// Returns a yes-or-no verdict on a batch of items.
		/// </summary>
		public delegate bool ItemsHandler(maffzo[] items);

		public WorkItemBase.ItemsHandler ItemsCallback;

		public WorkItemBase.CompletedHandler CompletedCallback;

		public abstract void Run();
	}
}
