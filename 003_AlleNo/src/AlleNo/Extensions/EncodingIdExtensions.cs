namespace AlleNo.Extensions
{
	using System;
	using System.Text;

	/// <summary>
	/// Extensions for <see cref="Enum"/>s.
	/// </summary>
	internal static class EncodingIdExtensions
	{
		/// <summary>
		/// Gets the correct encoding.
		/// </summary>
		/// <param name="encodingId">The encoding of the string.</param>
		/// <returns>
		/// The <see cref="Encoding"/> based on the encoding of the string.
		/// </returns>
		public static Encoding AsEncoding(this maflef encodingId)
		{
			// Two ids map to big-endian UTF-16; every other value, including unknown ones, falls
			// back to UTF-8.
			ushort id = (ushort)encodingId;
			if (id == maflmq.lhgaqa(0) || id == maflmq.lhgaqa(6))
			{
				return Encoding.BigEndianUnicode;
			}

			return Encoding.UTF8;
		}
	}
}
