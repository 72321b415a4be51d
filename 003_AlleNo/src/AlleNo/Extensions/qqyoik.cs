/*
 * Converts between byte arrays and int, long and short arrays with Buffer.BlockCopy, which copies
 * raw bytes, so every offset and length it takes is in bytes and values keep the machine's byte
 * order. Other helpers pass a fixed argument from qqytdz.bvtfwh to two-argument overloads, pick
 * one of two byte arrays by an endianness flag, and narrow or widen integer arrays element by
 * element.
 */
using System;

namespace AlleNo.Extensions
{
	internal sealed partial class qqyoik : IDisposable
	{
		public static void fldyha(double[] values, int count)
		{
			fldyhb(values, qqytdz.bvtfwh(1), count);
		}

		public static void fldyhc(byte[] data, int count)
		{
			fldyhd(data, qqytdz.bvtfwh(1), count);
		}

		public static byte[] fldyhe(bool littleEndian)
		{
			if (!littleEndian)
			{
				return hdbbvg;
			}
			return hdbbvf;
		}

		public static int[] fldyhf(byte[] source, int offset, int byteCount)
		{
			// Integer division drops any bytes past the last whole element, so when byteCount is
			// not a multiple of the divisor the trailing bytes are left unread.
			int count = byteCount / qqytdz.bvtfwh(7);
			int[] result = new int[count];
			Buffer.BlockCopy(source, offset, result, qqytdz.bvtfwh(1), count * qqytdz.bvtfwh(7));
			return result;
		}

		public static long[] fldyhg(byte[] source, int offset, int byteCount)
		{
			int count = byteCount / qqytdz.bvtfwh(9);
			long[] result = new long[count];
			Buffer.BlockCopy(source, offset, result, qqytdz.bvtfwh(1), count * qqytdz.bvtfwh(9));
			return result;
		}

		public static void fldyhh(long[] source, int index, int count, byte[] target, int targetOffset)
		{
			// index and count are element positions, scaled here to byte offsets for BlockCopy,
			// while targetOffset is already in bytes; BlockCopy throws if either range runs past
			// its array.
			Buffer.BlockCopy(source, index * qqytdz.bvtfwh(9), target, targetOffset, count * qqytdz.bvtfwh(9));
		}

		public static void fldyhi(int[] source, int index, int count, byte[] target, int targetOffset)
		{
			Buffer.BlockCopy(source, index * qqytdz.bvtfwh(7), target, targetOffset, count * qqytdz.bvtfwh(7));
		}

		public static short[] fldyhj(byte[] source, int offset, int byteCount)
		{
			int count = byteCount / qqytdz.bvtfwh(5);
			short[] result = new short[count];
			Buffer.BlockCopy(source, offset, result, qqytdz.bvtfwh(1), count * qqytdz.bvtfwh(5));
			return result;
		}

		public static void fldyhk(short[] source, int index, int count, byte[] target, int targetOffset)
		{
			Buffer.BlockCopy(source, index * qqytdz.bvtfwh(5), target, targetOffset, count * qqytdz.bvtfwh(5));
		}

		private static long[] fldyhl(int[] values)
		{
			long[] result = new long[values.Length];
			for (int i = qqytdz.bvtfwh(1); i < values.Length; i += qqytdz.bvtfwh(0))
			{
				// The uint cast keeps the bit pattern, so the value is zero-extended: -1 becomes
				// 4294967295, not -1.
				result[i] = (long)(ulong)(uint)values[i];
			}
			return result;
		}

		private static uint[] fldyhm(ulong[] values)
		{
			uint[] result = new uint[values.Length];
			for (int i = qqytdz.bvtfwh(1); i < values.Length; i += qqytdz.bvtfwh(0))
			{
				// In the default unchecked context only the low 32 bits survive, so larger values
				// wrap.
				result[i] = (uint)values[i];
			}
			return result;
		}

		private static int[] fldyhn(long[] values)
		{
			int[] result = new int[values.Length];
			for (int i = qqytdz.bvtfwh(1); i < values.Length; i += qqytdz.bvtfwh(0))
			{
				// As with the ulong narrowing, only the low 32 bits survive: 4294967296 becomes 0.
				result[i] = (int)values[i];
			}
			return result;
		}

		private class rkcjax
		{
			public qqyoik.rkcjax hervrc;

			public qqyoil hervrd;
		}

		private class rkcjay
		{
			public qqyoik.rkcjay kdflqu;

			public object kdflqv;

			public string kdflqw;
		}

		internal enum rkcjaw
		{
			bssnyc,
			bssnyd,
			bssnye,
			bssnyf,
			bssnyg
		}

		public delegate void rkcjaz(qqyoik owner);

		public delegate void rkcjba(byte[] buffer, int bufferOffset, int[] values, int valueOffset, int count, int stride);
	}
}
