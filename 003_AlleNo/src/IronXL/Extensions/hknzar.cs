/*
 * Static helpers for 64-bit values: a shift-combining bit operation and a raw ulong read from a
 * byte buffer.
 */
using System;
namespace IronXL.Extensions
{
	internal static class hknzar
	{
		/// <summary>
		/// ORs a left shift with a right shift of the same value, which is the form of a bit
		/// rotation. C# also masks ulong shift counts to their low six bits.
		/// </summary>
		public static ulong hkiaxv(ulong value, int shift)
		{
			return value << (shift & hkocwy.eudxrm(124)) | value >> (hkocwy.eudxrm(24) - shift & hkocwy.eudxrm(124));
		}

		/// <summary>
		/// Reads eight bytes at index in machine byte order. Throws if fewer than eight bytes
		/// remain.
		/// </summary>
		public static ulong hkiaxw(byte[] buffer, int index)
		{
			return BitConverter.ToUInt64(buffer, index);
		}
	}
}
