/*
 * Encodes bytes as text and decodes the text back, packing bitsPerChar bits into each character of
 * an alphabet loaded in the static constructor. bitsPerChar is the count of trailing zero bits in
 * the alphabet's length and mask is that length minus one. So the alphabet length must be a power
 * of two for every index to fit in bitsPerChar bits. gakwkq and gakwkr share these fields and the
 * char-to-index map, so text produced by one decodes with the other.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Text.RegularExpressions;

namespace AlleNo.Extensions;

internal static class jdniif
{
	public class ddtsce : Exception
	{
		internal ddtsce(string message)
			: base(message)
		{
		}
	}

	private static readonly char[] alphabet;

	private static readonly int mask;

	private static readonly int bitsPerChar;

	private static readonly Dictionary<char, int> charIndex;

	static jdniif()
	{
		charIndex = new Dictionary<char, int>();
		alphabet = jdnilw.uuqnfd(24135).ToCharArray();
		mask = alphabet.Length - 1;
		bitsPerChar = CountTrailingZeros(alphabet.Length);
		for (int i = 0; i < alphabet.Length; i++)
		{
			// If a character appears twice in the alphabet, the later index overwrites the earlier
			// one in charIndex.
			charIndex[alphabet[i]] = i;
		}
	}

	/// <summary>
	/// Narrows down the lowest set bit by shifting left in steps of 16, 8, 4, 2 and 1. For 32: the
	/// 16-shift is nonzero (count 15), the 8-shift too (count 7), and the 4-shift overflows to zero
	/// and is skipped. The 2-shift gives count 5 and the last bit subtracts nothing, so it returns
	/// 5; zero returns 32.
	/// </summary>
	private static int CountTrailingZeros(int value)
	{
		if (value == 0)
		{
			return 32;
		}
		int count = 31;
		int shifted = value << 16;
		if (shifted != 0)
		{
			count -= 16;
			value = shifted;
		}
		shifted = value << 8;
		if (shifted != 0)
		{
			count -= 8;
			value = shifted;
		}
		shifted = value << 4;
		if (shifted != 0)
		{
			count -= 4;
			value = shifted;
		}
		shifted = value << 2;
		if (shifted != 0)
		{
			count -= 2;
			value = shifted;
		}
		return count - (int)((uint)(value << 1) >> 31);
	}

	/// <summary>
	/// Convert the encoded text to bytes
	/// </summary>
	/// <param name="text"></param>
	/// <returns></returns>
	/// <exception cref="T:AlleNo.Extensions.jdniif.ddtsce"></exception>
	public static byte[] gakwkq(string text)
	{
		// The input is cleaned by removing a substring and a regex pattern, then upper-cased, so
		// charIndex must hold the upper-case forms of the letters.
		text = text.Trim().Replace(jdnilw.uuqnfd(24164), "");
		text = Regex.Replace(text, jdnilw.uuqnfd(24090), "");
		text = text.ToUpper();
		if (text.Length == 0)
		{
			return new byte[0];
		}
		int length = text.Length;
		// The byte count is floored, so trailing bits are dropped. With 5 bits per character, 8
		// characters give 40 bits and 5 bytes, while 7 characters give 35 bits and only 4 bytes.
		int byteCount = length * bitsPerChar / 8;
		byte[] result = new byte[byteCount];
		char[] chars = text.ToCharArray();
		int buffer = 0;
		int bitsLeft = 0;
		int next = 0;
		for (int i = 0; i < chars.Length; i++)
		{
			char c = chars[i];
			if (!charIndex.ContainsKey(c))
			{
				throw new ddtsce(jdnilw.uuqnfd(24092) + c);
			}
			// The int buffer keeps shifting left and its high bits eventually overflow. Only the 8
			// bits just above the remaining count are written, and the overflowing bits were
			// already emitted.
			buffer <<= bitsPerChar;
			buffer |= charIndex[c] & mask;
			bitsLeft += bitsPerChar;
			if (bitsLeft < 8)
			{
				continue;
			}
			result[next++] = (byte)(buffer >> (bitsLeft - 8));
			bitsLeft -= 8;
		}
		return result;
	}

	/// <summary>
	/// Convert bytes to the encoded text
	/// </summary>
	/// <param name="data"></param>
	/// <param name="pad"></param>
	/// <returns></returns>
	/// <exception cref="T:System.ArgumentOutOfRangeException"></exception>
	public static string gakwkr(byte[] data, bool pad = false)
	{
		if (data.Length == 0)
		{
			return "";
		}
		// Inputs at or above a fixed length limit are rejected before any encoding starts.
		if (data.Length >= jdnilx.uuqnfg(1052))
		{
			throw new ArgumentOutOfRangeException(jdnilw.uuqnfd(24064));
		}
		int capacity = (data.Length * 8 + bitsPerChar - 1) / bitsPerChar;
		StringBuilder stringBuilder = new StringBuilder(capacity);
		int buffer = data[0];
		int next = 1;
		int bitsLeft = 8;
		// Each pass emits one character. When fewer than bitsPerChar bits remain and no bytes are
		// left, zero bits are shifted in so the last character is complete. For example, one byte
		// at 5 bits per character gives one character, then the 3 leftover bits plus 2 zero bits
		// make a second.
		while (bitsLeft > 0 || next < data.Length)
		{
			if (bitsLeft < bitsPerChar)
			{
				if (next < data.Length)
				{
					buffer <<= 8;
					buffer |= data[next++] & 0xFF;
					bitsLeft += 8;
				}
				else
				{
					int padBits = bitsPerChar - bitsLeft;
					buffer <<= padBits;
					bitsLeft += padBits;
				}
			}
			int index = mask & (buffer >> (bitsLeft - bitsPerChar));
			bitsLeft -= bitsPerChar;
			stringBuilder.Append(alphabet[index]);
		}
		if (pad)
		{
			// Padding brings the text length up to a multiple of 8. A length that is already a
			// multiple yields 8 here, and the count expression turns that into zero pad
			// characters.
			int padding = 8 - stringBuilder.Length % 8;
			if (padding > 0)
			{
				stringBuilder.Append(new string((char)jdnilx.uuqnfg(1053), (padding == 8) ? 0 : padding));
			}
		}
		return stringBuilder.ToString();
	}
}
