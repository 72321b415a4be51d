/*
 * Keeps a stack of booleans as bits: entries below a limit read from qqytdz.bvtfwh(19) are shifted
 * into the ulong field bits, and later ones go through bxdetb and the overflow int array. The
 * count field tracks every entry, both inline and overflowed.
 */
using System;
using System.Runtime.CompilerServices;

namespace AlleNo.Extensions
{
	internal partial struct BitStack
	{
		public int Count
		{
			get
			{
				return this.count;
			}
		}

		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public void PushTrue()
		{
			int currentCount = this.count;
			int inlineLimit = qqytdz.bvtfwh(19);
			// Once the count reaches the inline limit, the value goes to bxdetb instead of being
			// shifted into bits.
			if (currentCount >= inlineLimit)
			{
				this.bxdetb(qqytdz.bvtfwh(0) != 0);
			}
			else
			{
				this.bits <<= qqytdz.bvtfwh(0);
				this.bits |= (ulong)((long)qqytdz.bvtfwh(0));
			}
			this.count += qqytdz.bvtfwh(0);
		}

		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public void PushFalse()
		{
			int currentCount = this.count;
			int inlineLimit = qqytdz.bvtfwh(19);
			if (currentCount >= inlineLimit)
			{
				this.bxdetb(qqytdz.bvtfwh(1) != 0);
			}
			else
			{
				this.bits <<= qqytdz.bvtfwh(0);
			}
			this.count += qqytdz.bvtfwh(0);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private bool ReadOverflowBit()
		{
			// Subtracts the inline limit, so overflow positions are counted from the first entry
			// past it.
			int index = this.count - qqytdz.bvtfwh(19) - qqytdz.bvtfwh(0);
			int offset;
			// Splits the overflow index into an array slot and a bit offset within that slot.
			int word = BitStack.GetWordIndex(index, out offset);
			return (uint)(this.overflow[word] & qqytdz.bvtfwh(0) << (offset & qqytdz.bvtfwh(846))) > (uint)qqytdz.bvtfwh(1);
		}

		private void Grow(int minimumLength)
		{
			// The new length is the larger of the requested length plus a margin and the current
			// length multiplied by a factor.
			int num = Math.Max(minimumLength + qqytdz.bvtfwh(0), this.overflow.Length * qqytdz.bvtfwh(5));
			Array.Resize<int>(ref this.overflow, num);
		}

		public void BeginTrue()
		{
			this.count += qqytdz.bvtfwh(0);
			// Assigns bits rather than shifting it, so any earlier inline entries are discarded.
			this.bits = (ulong)qqytdz.bvtfwh(0);
		}

		public void BeginFalse()
		{
			this.count += qqytdz.bvtfwh(0);
			this.bits = (ulong)qqytdz.bvtfwh(1);
		}

		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		private static int GetWordIndex(int bitIndex, out int bitOffset)
		{
			bitOffset = (bitIndex & qqytdz.bvtfwh(846));
			return (int)((uint)bitIndex / (uint)qqytdz.bvtfwh(24));
		}

		private const int MaxInlineBits = 64;

		private const int GrowthFactor = 2;

		private int[] overflow;

		private ulong bits;

		/// <summary>
		/// Includes both inline and overflowed entries and is exposed through Count.
		/// </summary>
		private int count;
	}
}
