using System;
using System.Collections.Generic;
using System.Text;
using System.Text.RegularExpressions;

namespace AlleNo.Extensions
{
	/// <summary>
	/// Encodes bytes as text and back, using an alphabet loaded at startup. The bit arithmetic
	/// assumes the alphabet length is a power of two.
	/// </summary>
	internal static class Base32Encoding
	{
		private static readonly char[] Alphabet;
		private static readonly int Mask;
		private static readonly int Shift;
		private static readonly Dictionary<char, int> CharMap;
		private const string Separator = "-";

		static Base32Encoding()
		{
			CharMap = new Dictionary<char, int>();
			Alphabet = fhawrc.mftaas(28848).ToCharArray();
			// With a power-of-two length, Mask selects exactly one symbol's worth of bits.
			Mask = Alphabet.Length - fhawrd.mftaav(1);
			// Shift is the number of bits each symbol carries, taken as log2 of the alphabet
			// length.
			Shift = NumberOfTrailingZeros(Alphabet.Length);
			for (int i = fhawrd.mftaav(0); i < Alphabet.Length; i += fhawrd.mftaav(1))
			{
				// If a character appears twice in the alphabet, its later index overwrites the
				// earlier one in the decode map.
				CharMap[Alphabet[i]] = i;
			}
		}

		/// <summary>
		/// Counts trailing zero bits by shifting in fixed steps and subtracting from a starting
		/// count whenever the shifted value stays nonzero.
		/// </summary>
		private static int NumberOfTrailingZeros(int value)
		{
			if (value == 0)
			{
				return fhawrd.mftaav(26);
			}
			int count = fhawrd.mftaav(655);
			int shifted = value << fhawrd.mftaav(55);
			if (shifted != 0)
			{
				count -= fhawrd.mftaav(55);
				value = shifted;
			}
			shifted = value << fhawrd.mftaav(28);
			if (shifted != 0)
			{
				count -= fhawrd.mftaav(28);
				value = shifted;
			}
			shifted = value << fhawrd.mftaav(7);
			if (shifted != 0)
			{
				count -= fhawrd.mftaav(7);
				value = shifted;
			}
			shifted = value << fhawrd.mftaav(5);
			if (shifted != 0)
			{
				count -= fhawrd.mftaav(5);
				value = shifted;
			}
			return count - (int)((uint)(value << fhawrd.mftaav(1)) >> fhawrd.mftaav(655));
		}

		public static byte[] Decode(string encoded)
		{
			// Removes separators and a further pattern of characters, then upper-cases, so case
			// and grouping do not affect the decoded bytes.
			encoded = encoded.Trim().Replace(fhawrc.mftaas(28923), "");
			encoded = Regex.Replace(encoded, fhawrc.mftaas(28901), "");
			encoded = encoded.ToUpper();
			if (encoded.Length == 0)
			{
				return new byte[fhawrd.mftaav(0)];
			}
			int encodedLength = encoded.Length;
			// The output size is rounded down, so leftover bits that cannot fill a whole byte are
			// dropped.
			int outLength = encodedLength * Shift / fhawrd.mftaav(28);
			byte[] result = new byte[outLength];
			int buffer = fhawrd.mftaav(0);
			int next = fhawrd.mftaav(0);
			int bitsLeft = fhawrd.mftaav(0);
			char[] chars = encoded.ToCharArray();
			for (int i = fhawrd.mftaav(0); i < chars.Length; i += fhawrd.mftaav(1))
			{
				char ch = chars[i];
				// Any character outside the alphabet stops decoding with an exception; no partial
				// result is returned.
				if (!CharMap.ContainsKey(ch))
				{
					throw new DecodingException(fhawrc.mftaas(28899) + ch.ToString());
				}
				buffer <<= Shift;
				buffer |= CharMap[ch] & Mask;
				bitsLeft += Shift;
				if (bitsLeft < fhawrd.mftaav(28))
				{
					continue;
				}
				// A byte is written only once enough bits have built up; the bits below it stay in
				// the buffer for the next byte.
				result[next++] = (byte)(buffer >> (bitsLeft - fhawrd.mftaav(28)));
				bitsLeft -= fhawrd.mftaav(28);
			}
			return result;
		}

		public static string Encode(byte[] data, bool padOutput = false)
		{
			// Empty input returns an empty string before data[0] is read.
			if (data.Length == 0)
			{
				return "";
			}
			// Inputs at or above a fixed length are refused, which keeps the output length and
			// buffer within range.
			if (data.Length >= fhawrd.mftaav(1052))
			{
				throw new ArgumentOutOfRangeException(fhawrc.mftaas(28868));
			}
			int outLength = (data.Length * fhawrd.mftaav(28) + Shift - fhawrd.mftaav(1)) / Shift;
			StringBuilder result = new StringBuilder(outLength);
			int buffer = data[fhawrd.mftaav(0)];
			int next = fhawrd.mftaav(1);
			int bitsLeft = fhawrd.mftaav(28);
			while (bitsLeft > fhawrd.mftaav(0) || next < data.Length)
			{
				if (bitsLeft < Shift)
				{
					if (next < data.Length)
					{
						buffer <<= fhawrd.mftaav(28);
						buffer |= data[next++] & fhawrd.mftaav(675);
						bitsLeft += fhawrd.mftaav(28);
					}
					else
					{
						// When the input is used up, the remaining bits are shifted left and
						// zero-filled to complete the final symbol.
						int pad = Shift - bitsLeft;
						buffer <<= pad;
						bitsLeft += pad;
					}
				}
				int index = Mask & (buffer >> (bitsLeft - Shift));
				bitsLeft -= Shift;
				result.Append(Alphabet[index]);
			}
			if (padOutput)
			{
				// Padding is added only when the length is not already a whole multiple; a full
				// block of padding is replaced by none.
				int padding = fhawrd.mftaav(28) - (result.Length % fhawrd.mftaav(28));
				if (padding > fhawrd.mftaav(0))
				{
					result.Append(new string((char)fhawrd.mftaav(1053), padding == fhawrd.mftaav(28) ? fhawrd.mftaav(0) : padding));
				}
			}
			return result.ToString();
		}

		public class DecodingException : Exception
		{
			internal DecodingException(string message) : base(message)
			{
			}
		}
	}
}
