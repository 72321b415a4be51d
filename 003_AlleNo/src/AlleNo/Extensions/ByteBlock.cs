namespace AlleNo.Extensions;

internal sealed class ByteBlock
{
	private byte tag;

	private int position;

	private byte[] data;

	public byte Tag => tag;

	public int Position => position;

	public byte[] Data => data;

	internal ByteBlock(byte tag, int position, int length)
	{
		this.tag = tag;
		this.position = position;
		// The buffer starts zero-filled at the given length, and a negative length throws.
		// Position and tag cannot be changed after construction.
		data = new byte[length];
	}
}
