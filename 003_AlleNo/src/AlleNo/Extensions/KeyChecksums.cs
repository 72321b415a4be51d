using System;

namespace AlleNo.Extensions
{
	/// <summary>
	/// Short checksum strings derived from key text. Each uses its own starting value and
	/// multiplier, and relies on ulong arithmetic wrapping on overflow.
	/// </summary>
	internal static class KeyChecksums
	{
		/// <summary>
		/// Only seeds at one index is used, XORed into the final sum; seeds must be long enough for
		/// that index.
		/// </summary>
		public static string HashWithSeed(string text, int[] seeds)
		{
			ulong num = (ulong)Constants.GetLong(0);
			for (int i = Constants.GetInt(0); i < text.Length; i += Constants.GetInt(1))
			{
				num += (ulong)text[i];
				num *= (ulong)Constants.GetLong(1);
			}
			// A suffix is appended before Substring so the result is long enough to cut even if
			// the encoding is short.
			return (Base32.Encode(BitConverter.GetBytes(num ^ (ulong)seeds[Constants.GetInt(1)]), Constants.GetInt(0) != 0) + StringTable.Get(9692)).Substring(Constants.GetInt(0), Constants.GetInt(4));
		}

		/// <summary>
		/// Walks the text from last character to first, so reversed text gives a different result
		/// than HashWithSeed's forward walk.
		/// </summary>
		public static string HashReversed(string text)
		{
			ulong num = (ulong)Constants.GetLong(2);
			for (int i = Constants.GetInt(0); i < text.Length; i += Constants.GetInt(1))
			{
				num += (ulong)text[text.Length - Constants.GetInt(1) - i];
				num *= (ulong)Constants.GetLong(3);
			}
			return (Base32.Encode(BitConverter.GetBytes(num), Constants.GetInt(0) != 0) + StringTable.Get(9639)).Substring(Constants.GetInt(0), Constants.GetInt(4));
		}

		/// <summary>
		/// Formats the sum as text rather than Base32; the appended suffix keeps Substring from
		/// running past the end.
		/// </summary>
		public static string HashToText(string text)
		{
			ulong num = (ulong)Constants.GetLong(4);
			for (int i = Constants.GetInt(0); i < text.Length; i += Constants.GetInt(1))
			{
				num += (ulong)text[i];
				num *= (ulong)Constants.GetLong(5);
			}
			return (num.ToString(StringTable.Get(9647)) + StringTable.Get(9645)).Substring(Constants.GetInt(0), Constants.GetInt(34));
		}

		/// <summary>
		/// The starting value is offset by a seed, so the same text gives different results for
		/// different seed arrays.
		/// </summary>
		public static string HashWithOffset(string text, int[] seeds)
		{
			ulong num = (ulong)Constants.GetLong(6) + (ulong)seeds[Constants.GetInt(6)];
			for (int i = Constants.GetInt(0); i < text.Length; i += Constants.GetInt(1))
			{
				num += (ulong)text[i];
				num *= (ulong)Constants.GetLong(7);
			}
			return (num.ToString(StringTable.Get(9656)) + StringTable.Get(9662)).Substring(Constants.GetInt(0), Constants.GetInt(18));
		}

		/// <summary>
		/// Adds the same seed before each character, so text length affects the sum even for
		/// repeated characters.
		/// </summary>
		public static string HashWithIncrement(string text, int[] seeds)
		{
			ulong num = (ulong)Constants.GetLong(8);
			for (int i = Constants.GetInt(0); i < text.Length; i += Constants.GetInt(1))
			{
				num += (ulong)seeds[Constants.GetInt(0)];
				num += (ulong)text[i];
				num *= (ulong)Constants.GetLong(9);
			}
			return (Base32.Encode(BitConverter.GetBytes(num), Constants.GetInt(0) != 0) + StringTable.Get(9607)).Substring(Constants.GetInt(0), Constants.GetInt(4));
		}

		public static string HashWithDifference(string text, int[] seeds)
		{
			ulong num = (ulong)Constants.GetLong(6) + (ulong)seeds[Constants.GetInt(6)] - (ulong)seeds[Constants.GetInt(0)];
			for (int i = Constants.GetInt(0); i < text.Length; i += Constants.GetInt(1))
			{
				num += (ulong)text[i];
				num *= (ulong)Constants.GetLong(10);
			}
			return (Base32.Encode(BitConverter.GetBytes(num), Constants.GetInt(0) != 0) + StringTable.Get(9615)).Substring(Constants.GetInt(0), Constants.GetInt(4));
		}

		/// <summary>
		/// The loop index may be advanced inside the body, so some characters are skipped; seeds at
		/// the used index must be non-zero or the modulo throws.
		/// </summary>
		public static int HashToInt(string text, int[] seeds)
		{
			ulong num = (ulong)Constants.GetLong(11);
			for (int i = Constants.GetInt(0); i < text.Length; i += Constants.GetInt(1))
			{
				i += ((i % seeds[Constants.GetInt(1)] == Constants.GetInt(0)) ? 1 : 0);
				num += (ulong)text[text.Length - Constants.GetInt(1) - i];
				num *= (ulong)Constants.GetLong(12);
			}
			// Casting keeps only the low 32 bits, and Math.Abs throws OverflowException for
			// int.MinValue.
			return Math.Abs((int)num);
		}
	}
}
