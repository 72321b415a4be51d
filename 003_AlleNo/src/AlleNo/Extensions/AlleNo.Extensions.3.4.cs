/*
 * Keeps a stack of booleans, with shallow entries packed into one ulong and deeper ones in an int
 * array. Which store an entry uses depends on comparing depth against a threshold. Entries past
 * the threshold are handed to odqwgk on push and read back from overflow by PopFromArray on pop.
 * Pops must mirror pushes in reverse order, since every operation moves depth by one shared step.
 */
using System;

namespace AlleNo.Extensions
{
    internal partial struct fkgoqp
    {
        private const int InlineCapacity = 64;

        private const int InitialArraySize = 2;

        /// <summary>
        /// Deeper entries packed into ints; PopFromArray locates one through DivRem32.
        /// </summary>
        private int[] overflow;

        /// <summary>
        /// Push shifts this word left before adding its bit, so the newest entry sits at the low
        /// end.
        /// </summary>
        private ulong inlineBits;

        /// <summary>
        /// Counts entries in both stores and picks which store each call touches.
        /// </summary>
        private int depth;

        public int Depth => depth;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        public void PushTrue()
        {
            if (depth < fkgozg.fmodpn(23))
            {
                inlineBits = inlineBits << fkgozg.fmodpn(0) | (ulong)fkgozg.fmodpn(0);
            }
            else
            {
                odqwgk(fkgozg.fmodpn(0) != 0);
            }
            depth += fkgozg.fmodpn(0);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        public void PushFalse()
        {
            if (depth < fkgozg.fmodpn(23))
            {
                inlineBits = inlineBits << fkgozg.fmodpn(0);
            }
            else
            {
                odqwgk(fkgozg.fmodpn(1) != 0);
            }
            depth += fkgozg.fmodpn(0);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        public bool Pop()
        {
            bool result;
            // Depth drops first, so the checks below test the position after removal.
            depth -= fkgozg.fmodpn(0);
            if (depth < fkgozg.fmodpn(23))
            {
                inlineBits >>= fkgozg.fmodpn(0);
                result = (inlineBits & (ulong)fkgozg.fmodpn(0)) > (ulong)fkgozg.fmodpn(1);
            }
            else if (depth == fkgozg.fmodpn(23))
            {
                // At exactly the threshold the word is read without shifting.
                result = (inlineBits & (ulong)fkgozg.fmodpn(0)) > (ulong)fkgozg.fmodpn(1);
            }
            else
            {
                result = PopFromArray();
            }
            return result;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private bool PopFromArray()
        {
            // Position counted from the threshold, then split into array element and bit.
            int index = depth - fkgozg.fmodpn(23) - fkgozg.fmodpn(0);
            int bitIndex;
            int elementIndex = DivRem32(index, out bitIndex);
            // Masking bitIndex keeps the shift amount within range.
            return (uint)(overflow[elementIndex] & fkgozg.fmodpn(0) << (bitIndex & fkgozg.fmodpn(855))) > (uint)fkgozg.fmodpn(1);
        }

        private void GrowArray(int minSize)
        {
            // Takes the larger of a size based on minSize and a multiple of the current length.
            int val = Math.Max(minSize + fkgozg.fmodpn(0), overflow.Length * fkgozg.fmodpn(5));
            Array.Resize(ref overflow, val);
        }

        public void SetFirstBit()
        {
            depth += fkgozg.fmodpn(0);
            // Overwrites the whole inline word instead of shifting it in, dropping any earlier
            // inline bits.
            inlineBits = (ulong)fkgozg.fmodpn(0);
        }

        public void ResetFirstBit()
        {
            depth += fkgozg.fmodpn(0);
            inlineBits = (ulong)fkgozg.fmodpn(1);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        private static int DivRem32(int value, out int remainder)
        {
            // The quotient uses unsigned division, but the remainder comes from a bit mask, not %.
            uint quotient = (uint)value / (uint)fkgozg.fmodpn(28);
            remainder = value & fkgozg.fmodpn(855);
            return (int)quotient;
        }
    }
}
