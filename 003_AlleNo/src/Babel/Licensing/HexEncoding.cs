using System;
using System.Text;

namespace Babel.Licensing
{
	/// <summary>
	/// Encodes and decodes binary data using HEX encoding.
	/// </summary>
	internal sealed partial class HexEncoding : IEncoding
	{
		#region Implementation of IEncoding
		/// <summary>
		/// Wraps Decode so that any exception, including null input or a non-hex character, yields
		/// false with buffer left null instead of propagating.
		/// </summary>
		public static bool TryDecode(string encoded, out byte[] buffer)
		{
			bool res = false;
			buffer = null;

			try
			{
				var encoding = new HexEncoding();
				buffer = encoding.Decode(encoded);
				res = true;
			}
			catch (Exception)
			{}

			return res;
		}

		/// <summary>
		/// Converts a HEX encoded string to the binary data.
		/// </summary>
		/// <param name="encoded">Hex encoded string.</param>
		/// <returns>
		/// The decoded binary data.
		/// </returns>
		public byte[] Decode(string encoded)
		{
			if (encoded == null)
			{
				throw new ArgumentNullException("encoded");
			}

			// Odd lengths round up, so 5 characters give 3 bytes.
			var size = (encoded.Length + 1) / 2;
			byte[] buffer = new byte[size];

            int index = 0;

			while (index < encoded.Length)
			{
				// Left-padding with '0' to twice the byte count pairs an odd-length string from
				// the left, so "ABC" reads as 0x0A, 0xBC; after the first pass the padding changes
				// nothing.
				encoded = encoded.PadLeft(size * 2, '0');

				int high = HexEncoding.GetIndex (encoded [index]);
				int low = HexEncoding.GetIndex (encoded [index+1]);

				// The high nibble shifts four bits: 'A' then '3' gives (10 << 4) | 3 = 0xA3.
				buffer[index / 2] = (byte)((high << 4) | low);
				index += 2;
			}

			return buffer;
		}

		/// <summary>
		/// Converts the specified data into a HEX-encoded string.
		/// </summary>
		/// <param name="buffer">Data to be encoded.</param>
		/// <returns>
		/// HEX encoded string.
		/// </returns>
		public string Encode(byte[] buffer)
		{
			if (buffer == null)
			{
				throw new ArgumentNullException("buffer");
			}

            int bit = 0;
			StringBuilder stringBuilder = new StringBuilder(buffer.Length * 2);

			while(bit < buffer.Length)
			{
				byte item = buffer[bit];
				// Each byte becomes exactly two characters, high nibble first, so the output is
				// always twice the input length; 0x0F becomes "0F".
				stringBuilder.Append(HexEncoding.GetHexString((byte)(item >> 4)));
				stringBuilder.Append(HexEncoding.GetHexString((byte)(item & 15)));
				bit += 1;
			}

			return stringBuilder.ToString();
		}

		/// <summary>
		/// Determines whether the specified value represents a valid character for this encoding.
		/// </summary>
		/// <param name="value">The character to determine whether it is part of the used encoding.</param>
		/// <returns>
		/// True if the value is valid, false otherwise.
		/// </returns>
		public bool IsValidChar(char value)
		{
			return HexEncoding.IsHexChar (value);
		}

		private static char GetHexString(byte item)
		{
			if (item < 10)
			{
				return (char)(item + '0');
			}

			return (char)(item + AlleNo.Extensions.ConstantTable.GetValue(573));
		}

		/// <summary>
		/// Accepts digits and both upper- and lower-case letters A to F.
		/// </summary>
		private static bool IsHexChar(char value)
		{
			for (char c = '0'; c <= '9'; c++)
			{
				if (value == c)
					return true;
			}

			for (char c = 'A'; c <= 'F'; c++)
			{
				if (value == c)
					return true;
			}

			for (char c = 'a'; c <= 'f'; c++)
			{
				if (value == c)
					return true;
			}

			return false;
		}
		#endregion
	}
}
