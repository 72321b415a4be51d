/*
 * Computes a running table-driven CRC checksum. The state starts at a fixed initial value, and
 * each byte is folded in by indexing a lookup table with the low bits of state XOR byte, then
 * XORing with the shifted state. Arrays are split into fixed-size blocks for pymokk.rrmakk, and
 * leftover bytes are handled one at a time.
 */
using System;
using System.Runtime.CompilerServices;

namespace AlleNo.Extensions
{
#pragma warning disable
    internal sealed class Crc32 : pymokl
    {
        private static readonly uint InitialValue;
        private static readonly uint FinalXor;
        private static readonly uint[] Table;
        private uint _crc;

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        internal static uint UpdateByte(uint crc, byte value)
        {
            // Static version of the per-byte step, working on a caller-held state.
            return Crc32.Table[((int)crc ^ (int)value) & pymsha.mckicj(873)] ^ crc >> pymsha.mckicj(12);
        }

        public Crc32() => this.Reset();

        public void Reset() => this._crc = Crc32.InitialValue;

        public long Value
        {
            // The final XOR is applied only on read, so later Update calls continue the same
            // checksum.
            get => (long)(this._crc ^ Crc32.FinalXor);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void Update(int value)
        {
            this._crc = Crc32.Table[((long)this._crc ^ (long)value) & pymsha.mckicj(873)] ^ this._crc >> pymsha.mckicj(12);
        }

        public void Update(byte[] data)
        {
            if (data == null)
                throw new ArgumentNullException(pymsgz.mckicg(456558));
            this.UpdateBlocks(data, pymsha.mckicj(1), data.Length);
        }

        public void Update(ArraySegment<byte> segment)
        {
            this.UpdateBlocks(segment.Array, segment.Offset, segment.Count);
        }

        private void UpdateBlocks(byte[] buffer, int offset, int count)
        {
            int remainder = count % pymsha.mckicj(36);
            // Whole blocks end at blockEnd, and the remainder past it goes to UpdateTail.
            int blockEnd = offset + count - remainder;
            while (offset != blockEnd)
            {
                // Each block is folded using the shared table and the current state.
                this._crc = pymokk.rrmakk(buffer, offset, Crc32.Table, this._crc);
                offset += pymsha.mckicj(36);
            }
            if (remainder != 0)
                this.UpdateTail(buffer, offset, blockEnd + remainder);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void UpdateTail(byte[] buffer, int index, int end)
        {
            while (index != end)
            {
                int current = index;
                index += pymsha.mckicj(0);
                this.Update((int)buffer[current]);
            }
        }
    }
#pragma warning restore
}
