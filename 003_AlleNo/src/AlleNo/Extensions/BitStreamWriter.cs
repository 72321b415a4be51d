/*
 * Gathers bits in a uint buffer with a running count on their way to a stream; byte and marker
 * writes both go through WriteBits, with widths and values supplied by fkgozg.fmodpn.
 */
using System.IO;

namespace AlleNo.Extensions
{
    internal sealed partial class BitStreamWriter
    {
        /// <summary>
        /// Holds pending bits; only bitCount of them are meaningful.
        /// </summary>
        private uint bitBuffer;

        private int bitCount;

        private Stream stream;

        private int bytesWritten;

        public BitStreamWriter(Stream output)
        {
            stream = output;
        }

        public byte CurrentByte
        {
            get
            {
                // The shift amount drops as bitCount rises, and the result is masked to one byte.
                return (byte)((int)(bitBuffer >> (fkgozg.fmodpn(28) - bitCount & fkgozg.fmodpn(855))) & fkgozg.fmodpn(350));
            }
        }

        public int BitCount
        {
            get
            {
                return bitCount;
            }
        }

        public int BytesWritten
        {
            get
            {
                return bytesWritten;
            }
        }

        public void WriteByte(byte value)
        {
            WriteBits(fkgozg.fmodpn(9), value);
        }

        public void WriteMarkerBits()
        {
            WriteBits(fkgozg.fmodpn(1), (uint)fkgozg.fmodpn(1));
        }
    }
}
