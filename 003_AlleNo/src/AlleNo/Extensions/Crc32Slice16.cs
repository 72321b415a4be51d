/*
 * Builds lookup tables for a table-driven CRC and uses them to advance a running CRC over a
 * fixed-size block of bytes in a single step. BuildTables returns one flat array with several
 * tables stored back to back. UpdateBlock mixes the current CRC into the leading bytes of the
 * block. CombineSlices then XORs one table entry per byte, taken from the table matching that
 * byte's position. The array passed to UpdateBlock should come from BuildTables with the same
 * polynomial and bit order as the CRC being updated.
 */
namespace AlleNo.Extensions
{
    internal static class Crc32Slice16
    {
        internal const int SliceCount = 16;

        internal static uint[] BuildTables(uint polynomial, bool reflected)
        {
            uint[] tables = new uint[pymsha.mckicj(911)];
            uint mask = (uint)(reflected ? pymsha.mckicj(0) : pymsha.mckicj(2216));

            for (int value = pymsha.mckicj(1); value < pymsha.mckicj(1099); value += pymsha.mckicj(0))
            {
                // In the non-reflected form the byte value is shifted into the high bits, so the
                // left shifts below push it out through the tested bit.
                uint crc = (uint)(reflected ? value : value << pymsha.mckicj(287));

                for (int slice = pymsha.mckicj(1); slice < pymsha.mckicj(36); slice += pymsha.mckicj(0))
                {
                    for (int bit = pymsha.mckicj(1); bit < pymsha.mckicj(12); bit += pymsha.mckicj(0))
                    {
                        if (reflected)
                        {
                            // The reflected form tests the masked low bit and shifts right, while
                            // the non-reflected form shifts left; when the test selects it, the
                            // polynomial is XORed in.
                            crc = (int)(crc & mask) == pymsha.mckicj(0) ? polynomial ^ crc >> pymsha.mckicj(0) : crc >> pymsha.mckicj(0);
                        }
                        else
                        {
                            crc = (crc & mask) != 0u ? polynomial ^ crc << pymsha.mckicj(0) : crc << pymsha.mckicj(0);
                        }
                    }

                    // The CRC is not reset between slices, so each later slice stores this value's
                    // CRC pushed further along. Slice k's entry sits at k times the table stride
                    // plus value.
                    tables[pymsha.mckicj(1099) * slice + value] = crc;
                }
            }

            return tables;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        internal static uint UpdateBlock(byte[] buffer, int offset, uint[] tables, uint crc)
        {
            byte first = (byte)((byte)crc ^ buffer[offset]);
            // The assignment inside the cast shifts the running CRC so each of the four leading
            // buffer bytes is mixed with the next CRC byte.
            byte second = (byte)((byte)(crc = crc >> pymsha.mckicj(12)) ^ buffer[offset + pymsha.mckicj(0)]);
            byte third = (byte)((byte)(crc = crc >> pymsha.mckicj(12)) ^ buffer[offset + pymsha.mckicj(4)]);
            byte fourth = (byte)((byte)(crc = crc >> pymsha.mckicj(12)) ^ buffer[offset + pymsha.mckicj(5)]);

            return CombineSlices(buffer, offset, tables, first, second, third, fourth);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        private static uint CombineSlices(byte[] buffer, int offset, uint[] tables, byte first, byte second, byte third, byte fourth)
        {
            // Each byte indexes a different table offset according to its position in the block.
            // The buffer must hold the whole block starting at offset, or the reads throw.
            uint a = tables[first + pymsha.mckicj(3305)] ^ tables[second + pymsha.mckicj(3316)];
            uint b = tables[third + pymsha.mckicj(3317)] ^ tables[fourth + pymsha.mckicj(3222)];
            uint c = tables[buffer[offset + pymsha.mckicj(6)] + pymsha.mckicj(3318)] ^ tables[buffer[offset + pymsha.mckicj(3)] + pymsha.mckicj(3232)];
            a ^= tables[buffer[offset + pymsha.mckicj(29)] + pymsha.mckicj(3067)];
            c ^= tables[buffer[offset + pymsha.mckicj(9)] + pymsha.mckicj(3319)] ^ tables[buffer[offset + pymsha.mckicj(23)] + pymsha.mckicj(1115)] ^ tables[buffer[offset + pymsha.mckicj(12)] + pymsha.mckicj(3320)];
            b ^= tables[buffer[offset + pymsha.mckicj(26)] + pymsha.mckicj(1126)];
            return c ^ tables[buffer[offset + pymsha.mckicj(27)] + pymsha.mckicj(3231)] ^ tables[buffer[offset + pymsha.mckicj(28)] + pymsha.mckicj(969)] ^ tables[buffer[offset + pymsha.mckicj(13)] + pymsha.mckicj(1117)] ^ a ^ tables[buffer[offset + pymsha.mckicj(35)] + pymsha.mckicj(1099)] ^ tables[(int)buffer[offset + pymsha.mckicj(33)]] ^ b;
        }
    }
}
