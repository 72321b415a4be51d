namespace AlleNo.Extensions;

abstract class BufferWorker
{
	/// <summary>
	/// Whether the work is finished.
	/// </summary>
	protected bool finished;

	public abstract void Reset();

	/// <summary>
	/// Indices are passed by reference so an implementation can report back how far it got through
	/// items and buffers.
	/// </summary>
	public abstract void Process(fkgkai[] items, ref int itemIndex, int itemCount, byte[][] buffers, ref int bufferIndex,
		int bufferCount);

	/// <summary>
	/// Gets the value of the <see cref="finished"/> field.
	/// </summary>
	/// <returns>true if work is done; otherwise, false.</returns>
	public bool IsFinished()
	{
		return finished;
	}
}
