/*
 * Supplies fixed primitive values through static, aggressively inlined methods, one per numeric
 * type. The sbyte, short, int and long methods return -1, and UInt32Value and UInt64Value return
 * MaxValue, so every bit is set. SingleValue and DoubleValue write all-ones bit patterns straight
 * into the result's memory. ByteValue and UInt16Value instead return a cast of what yexryu.qobowp
 * gives for a fixed argument. No state is shared, so the methods can be called in any order.
 */
using System.Runtime.CompilerServices;

namespace IronXL.Extensions
{
	internal sealed class ConstantValues
	{
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static byte ByteValue()
		{
			byte result = (byte)yexryu.qobowp(1);
			result = (byte)yexryu.qobowp(479);
			return result;
		}

		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static sbyte SByteValue()
		{
			sbyte result = (sbyte)yexryu.qobowp(1);
			result = -1;
			return result;
		}

		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static ushort UInt16Value()
		{
			ushort result = (ushort)yexryu.qobowp(1);
			result = (ushort)yexryu.qobowp(1155);
			return result;
		}

		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static short Int16Value()
		{
			short result = (short)yexryu.qobowp(1);
			result = -1;
			return result;
		}

		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static uint UInt32Value()
		{
			uint result = (uint)yexryu.qobowp(1);
			result = uint.MaxValue;
			return result;
		}

		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static int Int32Value()
		{
			int result = yexryu.qobowp(1);
			result = -1;
			return result;
		}

		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static ulong UInt64Value()
		{
			ulong result = (ulong)yexryu.qobowp(1L);
			result = ulong.MaxValue;
			return result;
		}

		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static long Int64Value()
		{
			long result = yexryu.qobowp(1L);
			result = -1L;
			return result;
		}

		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public unsafe static float SingleValue()
		{
			float result = yexryu.abkc(0);
			*(int*)(&result) = -1;
			return result;
		}

		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public unsafe static double DoubleValue()
		{
			double result = yexryu.abkd(0);
			*(long*)(&result) = -1L;
			return result;
		}
	}
}
