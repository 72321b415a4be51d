using System;
using System.Collections.Generic;
using System.Text;
using System.Text.RegularExpressions;

namespace AlleNo.Extensions
{
	/// <summary>
	/// Bit-packing codec whose alphabet comes from the string table; Mask and Shift follow from its
	/// length, so the alphabet length is expected to be a power of two.
	/// </summary>
	internal static class Base32
	{
		public class InvalidCharacterException : Exception
		{
			internal InvalidCharacterException(string message)
				: base(message)
			{
			}
		}

		private static readonly char[] Alphabet;

		private static readonly int Mask;

		private static readonly int Shift;

		private static readonly Dictionary<char, int> CharMap;

		private const string Separator = "-";

		/// <summary>
		/// CharMap is the inverse of Alphabet; a repeated character in the alphabet would keep only
		/// its last index.
		/// </summary>
		static Base32()
		{
			CharMap = new Dictionary<char, int>();
			Alphabet = StringTable.Get(10224).ToCharArray();
			Mask = Alphabet.Length - Constants.GetInt(1);
			Shift = CountTrailingZeros(Alphabet.Length);
			for (int i = Constants.GetInt(0); i < Alphabet.Length; i += Constants.GetInt(1))
			{
				CharMap[Alphabet[i]] = i;
			}
		}

		/// <summary>
		/// Counts trailing zero bits by testing shifted copies of the value in narrowing steps;
		/// zero is handled first because no step could find a set bit.
		/// </summary>
		private static int CountTrailingZeros(int value)
		{
			if (value == 0)
			{
				return Constants.GetInt(16);
			}
			int count = Constants.GetInt(84);
			int shifted = value << Constants.GetInt(47);
			if (shifted != 0)
			{
				count -= Constants.GetInt(47);
				value = shifted;
			}
			shifted = value << Constants.GetInt(18);
			if (shifted != 0)
			{
				count -= Constants.GetInt(18);
				value = shifted;
			}
			shifted = value << Constants.GetInt(7);
			if (shifted != 0)
			{
				count -= Constants.GetInt(7);
				value = shifted;
			}
			shifted = value << Constants.GetInt(5);
			if (shifted != 0)
			{
				count -= Constants.GetInt(5);
				value = shifted;
			}
			return count - (int)((uint)(value << Constants.GetInt(1)) >> Constants.GetInt(84));
		}

		/// <summary>
		/// Separators and pattern matches are stripped and the text upper-cased before decoding, so
		/// input case does not matter provided the alphabet is upper-case.
		/// </summary>
		public static byte[] Decode(string input)
		{
			input = input.Trim().Replace(StringTable.Get(10158), "");
			input = Regex.Replace(input, StringTable.Get(10156), "");
			input = input.ToUpper();
			if (input.Length == 0)
			{
				return new byte[Constants.GetInt(0)];
			}
			int length = input.Length;
			// Output length rounds down, so trailing bits that do not fill a whole byte are
			// dropped.
			int outputLength = length * Shift / Constants.GetInt(18);
			byte[] output = new byte[outputLength];
			int buffer = Constants.GetInt(0);
			int next = Constants.GetInt(0);
			int bitsLeft = Constants.GetInt(0);
			char[] chars = input.ToCharArray();
			for (int i = Constants.GetInt(0); i < chars.Length; i += Constants.GetInt(1))
			{
				char c = chars[i];
				// Any character left after cleanup that is not in the alphabet aborts the whole
				// decode.
				if (!CharMap.ContainsKey(c))
				{
					throw new InvalidCharacterException(StringTable.Get(10166) + c);
				}
				// The buffer keeps growing as an int; only its low bits are read when a byte is
				// emitted.
				buffer <<= Shift & Constants.GetInt(84);
				buffer |= (CharMap[c] & Mask);
				bitsLeft += Shift;
				if (bitsLeft >= Constants.GetInt(18))
				{
					output[next++] = (byte)(buffer >> ((bitsLeft - Constants.GetInt(18)) & Constants.GetInt(84)));
					bitsLeft -= Constants.GetInt(18);
				}
			}
			return output;
		}

		/// <summary>
		/// An empty array gives an empty string; arrays at or above the size limit are rejected
		/// before any work.
		/// </summary>
		public static string Encode(byte[] data, bool addPadding = false)
		{
			if (data.Length == 0)
			{
				return "";
			}
			if (data.Length >= Constants.GetInt(1064))
			{
				throw new ArgumentOutOfRangeException(StringTable.Get(9399));
			}
			// Rounds up so a final partial group still gets a character.
			int outputLength = (data.Length * Constants.GetInt(18) + Shift - Constants.GetInt(1)) / Shift;
			StringBuilder result = new StringBuilder(outputLength);
			int buffer = data[Constants.GetInt(0)];
			int next = Constants.GetInt(1);
			int bitsLeft = Constants.GetInt(18);
			while (bitsLeft > Constants.GetInt(0) || next < data.Length)
			{
				if (bitsLeft < Shift)
				{
					if (next < data.Length)
					{
						buffer <<= Constants.GetInt(18);
						buffer |= (data[next++] & Constants.GetInt(847));
						bitsLeft += Constants.GetInt(18);
					}
					else
					{
						// When input runs out, the remaining bits are shifted left with zeros to
						// fill one last character.
						int pad = Shift - bitsLeft;
						buffer <<= (pad & Constants.GetInt(84));
						bitsLeft += pad;
					}
				}
				int index = Mask & (buffer >> ((bitsLeft - Shift) & Constants.GetInt(84)));
				bitsLeft -= Shift;
				result.Append(Alphabet[index]);
			}
			if (addPadding)
			{
				// Pads up to the next multiple of the group length; a result already on that
				// boundary gets no padding.
				int padding = Constants.GetInt(18) - result.Length % Constants.GetInt(18);
				if (padding > Constants.GetInt(0))
				{
					result.Append(new string((char)Constants.GetInt(973), (padding == Constants.GetInt(18)) ? Constants.GetInt(0) : padding));
				}
			}
			return result.ToString();
		}
	}
}
