/*
 * Immutable start code and byte value of one range; the range runs until the next range's start.
 */
namespace AlleNo.Extensions
{
	internal readonly struct EncodingRange
	{
		private readonly ushort startCode;

		private readonly byte value;

		public ushort StartCode => startCode;

		public byte Value => value;

		public EncodingRange(ushort startCode, byte value)
		{
			this.startCode = startCode;
			this.value = value;
		}

		public override string ToString()
		{
			// Start 65 with value 10 prints as "65->0A".
			return string.Format("{0}->{1:X2}", StartCode, Value);
		}
	}
}
