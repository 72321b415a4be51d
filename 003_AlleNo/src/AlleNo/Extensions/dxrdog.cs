/*
 * Encodes byte arrays as text over a fixed character alphabet, and decodes such text back to
 * bytes. Each character carries Shift bits. The static constructor derives Shift, Mask and the
 * reverse lookup CharMap from the alphabet, and both conversions depend on them. This only works
 * cleanly when the alphabet length is a power of two.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;

namespace AlleNo.Extensions;

internal static class dxrdog
{
	public class yubsrt : Exception
	{
		internal yubsrt(string message)
			: base(message)
		{
		}
	}

	/// <summary>
	/// The alphabet: a digit's index in this array is the bit value it encodes.
	/// </summary>
	private static readonly char[] Digits;

	/// <summary>
	/// The alphabet length minus one. It keeps only the low Shift bits of an index.
	/// </summary>
	private static readonly int Mask;

	/// <summary>
	/// Bits per character: the count of trailing zero bits in the alphabet length.
	/// </summary>
	private static readonly int Shift;

	/// <summary>
	/// Reverse of Digits, mapping each character to its index. If the alphabet repeats a character,
	/// the later index overwrites the earlier one.
	/// </summary>
	private static readonly Dictionary<char, int> CharMap;

	private const string Separator = "-";

	static dxrdog()
	{
		CharMap = new Dictionary<char, int>();
		Digits = dxrdqr.kfvkop(29629).ToCharArray();
		Mask = Digits.Length - dxrdqs.kfvkos(1);
		Shift = NumberOfTrailingZeros(Digits.Length);
		for (int i = dxrdqs.kfvkos(0); i < Digits.Length; i += dxrdqs.kfvkos(1))
		{
			CharMap[Digits[i]] = i;
		}
	}

	/// <summary>
	/// Counts trailing zero bits by binary search. It shifts left by shrinking amounts, and when
	/// the shifted value stays nonzero, those low bits held a set bit, so the count is reduced.
	/// Zero returns a fixed constant before any shifting.
	/// </summary>
	private static int NumberOfTrailingZeros(int value)
	{
		if (value == 0)
		{
			return dxrdqs.kfvkos(31);
		}
		int num = dxrdqs.kfvkos(74);
		int num2 = value << dxrdqs.kfvkos(37);
		if (num2 != 0)
		{
			num -= dxrdqs.kfvkos(37);
			value = num2;
		}
		num2 = value << dxrdqs.kfvkos(11);
		if (num2 != 0)
		{
			num -= dxrdqs.kfvkos(11);
			value = num2;
		}
		num2 = value << dxrdqs.kfvkos(7);
		if (num2 != 0)
		{
			num -= dxrdqs.kfvkos(7);
			value = num2;
		}
		num2 = value << dxrdqs.kfvkos(5);
		if (num2 != 0)
		{
			num -= dxrdqs.kfvkos(5);
			value = num2;
		}
		return num - (value << dxrdqs.kfvkos(1) >>> dxrdqs.kfvkos(74));
	}

	public static byte[] ccujde(string encoded)
	{
		// Strips separator and other unwanted characters and upper-cases the input, so lower-case
		// and grouped input decode the same as plain input.
		encoded = encoded.Trim().Replace(dxrdqr.kfvkop(29543), "");
		encoded = Regex.Replace(encoded, dxrdqr.kfvkop(29541), "");
		encoded = encoded.ToUpper();
		if (encoded.Length == 0)
		{
			return new byte[dxrdqs.kfvkos(0)];
		}
		int encodedLength = encoded.Length;
		// The output size rounds down, so leftover bits that do not fill a whole byte are dropped.
		int outLength = encodedLength * Shift / dxrdqs.kfvkos(11);
		byte[] result = new byte[outLength];
		int buffer = dxrdqs.kfvkos(0);
		int next = dxrdqs.kfvkos(0);
		int bitsLeft = dxrdqs.kfvkos(0);
		char[] chars = encoded.ToCharArray();
		for (int i = dxrdqs.kfvkos(0); i < chars.Length; i += dxrdqs.kfvkos(1))
		{
			char c = chars[i];
			// Any character outside the alphabet aborts the decode with yubsrt naming that
			// character.
			if (!CharMap.ContainsKey(c))
			{
				throw new yubsrt(dxrdqr.kfvkop(29567) + c.ToString());
			}
			buffer = buffer << (Shift & dxrdqs.kfvkos(74));
			buffer |= CharMap[c] & Mask;
			bitsLeft += Shift;
			// Once enough bits have built up, the oldest ones form the next output byte, and
			// bitsLeft keeps only the unconsumed remainder.
			if (bitsLeft >= dxrdqs.kfvkos(11))
			{
				result[next++] = (byte)(buffer >> (bitsLeft - dxrdqs.kfvkos(11) & dxrdqs.kfvkos(74)));
				bitsLeft -= dxrdqs.kfvkos(11);
			}
		}
		return result;
	}

	public static string ccujdf(byte[] data, bool padOutput = false)
	{
		if (data.Length == 0)
		{
			return "";
		}
		// Inputs at or above a fixed length are rejected before any encoding work.
		if (data.Length >= dxrdqs.kfvkos(1061))
		{
			throw new ArgumentOutOfRangeException(dxrdqr.kfvkop(29473));
		}
		int outputLength = (data.Length * dxrdqs.kfvkos(11) + Shift - dxrdqs.kfvkos(1)) / Shift;
		StringBuilder result = new StringBuilder(outputLength);
		int buffer = data[dxrdqs.kfvkos(0)];
		int next = dxrdqs.kfvkos(1);
		int bitsLeft = dxrdqs.kfvkos(11);
		while (bitsLeft > dxrdqs.kfvkos(0) || next < data.Length)
		{
			// When fewer than Shift bits remain, the next byte is pulled in. After the last byte,
			// zero bits pad the tail to one full character.
			if (bitsLeft < Shift)
			{
				if (next < data.Length)
				{
					buffer = buffer << dxrdqs.kfvkos(11);
					buffer |= data[next++] & dxrdqs.kfvkos(842);
					bitsLeft += dxrdqs.kfvkos(11);
				}
				else
				{
					int pad = Shift - bitsLeft;
					buffer = buffer << (pad & dxrdqs.kfvkos(74));
					bitsLeft += pad;
				}
			}
			int index = Mask & buffer >> (bitsLeft - Shift & dxrdqs.kfvkos(74));
			bitsLeft -= Shift;
			result.Append(Digits[index]);
		}
		if (padOutput)
		{
			// Padding is appended only when the caller asks for it. An exact fit gives a pad count
			// of zero.
			int padding = dxrdqs.kfvkos(11) - result.Length % dxrdqs.kfvkos(11);
			if (padding > dxrdqs.kfvkos(0))
			{
				result.Append(new string((char)dxrdqs.kfvkos(969), (padding == dxrdqs.kfvkos(11)) ? dxrdqs.kfvkos(0) : padding));
			}
		}
		return result.ToString();
	}
}
