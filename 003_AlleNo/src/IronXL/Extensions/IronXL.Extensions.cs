/*
 * Reads values from a stream as a bit-level sequence, pulling bytes into a small shared buffer and
 * tracking a bit position within the current byte. Each public reader first calls rslhwf to make
 * sure the buffer holds enough bytes for the bits it needs, then either combines whole buffered
 * bytes directly when the position is byte-aligned or calls rslhwg to assemble the value across
 * byte boundaries. Strings, byte arrays and dates are built on top of the variable-length integer
 * reader rslhwd and the fixed-width readers.
 */
using System;
using System.IO;
using System.Text;

namespace IronXL.Extensions {
    internal sealed partial class hknzbk : IDisposable {
        /// <summary>
        /// Source stream; set to null on dispose, so any read after disposal dereferences null and
        /// throws NullReferenceException.
        /// </summary>
        private Stream uqagtn;

        /// <summary>
        /// Encoding used by rslhwa to turn length-prefixed bytes into text.
        /// </summary>
        private Encoding uqagto;

        /// <summary>
        /// When set, disposal leaves the underlying stream open.
        /// </summary>
        private bool uqagtp;

        /// <summary>
        /// Scratch buffer filled by rslhwf; slot zero can hold a partially consumed byte carried
        /// over between reads.
        /// </summary>
        private byte[] uqagtq;

        /// <summary>
        /// Bit position inside the current buffered byte; when it reads as zero the reader is
        /// byte-aligned.
        /// </summary>
        private int uqagtr;

        public Stream ccumov => uqagtn;

        /// <summary>
        /// Delegates with UTF-8 and a leaveOpen value taken from eudxrm.
        /// </summary>
        public hknzbk(Stream stream)
            : this(stream, Encoding.UTF8, hkocwy.eudxrm(1) != 0) {
        }

        /// <summary>
        /// Null stream or encoding throws ArgumentNullException before any field is set.
        /// </summary>
        public hknzbk(Stream input, Encoding encoding, bool leaveOpen) {
            if ((input == null ? hkocwy.eudxrm(1) : hkocwy.eudxrm(0)) == 0) {
                throw new ArgumentNullException(hknzkg.nwhvvs(hkocxb.eudxrw("\0", 60924), hkocwy.eudxrm(1470)));
            }

            if ((encoding == null ? hkocwy.eudxrm(1) : hkocwy.eudxrm(0)) == 0) {
                throw new ArgumentNullException(hknzkg.nwhvvs(hkocxb.eudxrw("\0", 58053), hkocwy.eudxrm(1471)));
            }

            uqagtn = input;
            uqagtp = leaveOpen;
            uqagto = encoding;
            uqagtq = new byte[hkocwy.eudxrm(26)];
        }

        /// <summary>
        /// Closes the stream only when the disposing check passes, the stream is non-null and
        /// leaveOpen is not set; both fields are cleared on every path.
        /// </summary>
        protected void Dispose(bool disposing) {
            if ((disposing ? hkocwy.eudxrm(1) : hkocwy.eudxrm(0)) == 0) {
                // The field is nulled before Close so the instance no longer refers to the stream
                // even if Close throws.
                Stream stream = uqagtn;
                uqagtn = null;
                if ((stream == null ? hkocwy.eudxrm(0) : hkocwy.eudxrm(1)) == 0
                    && (uqagtp ? hkocwy.eudxrm(0) : hkocwy.eudxrm(1)) == 0) {
                    stream.Close();
                }
            }

            uqagtn = null;
            uqagto = null;
        }

        public void Dispose() {
            GC.SuppressFinalize(this);
            Dispose(hkocwy.eudxrm(0) != 0);
        }

        /// <summary>
        /// Raised by rslhwf when the stream returns no bytes before a read is complete.
        /// </summary>
        internal static void rslhvr() {
            throw new EndOfStreamException(hknzkg.nwhvvs(hkocxb.eudxrw("", 57665), hkocwy.eudxrm(1472)));
        }

        /// <summary>
        /// Resets the bit position, so the next read starts at a byte boundary.
        /// </summary>
        internal void rslhvs() {
            uqagtr = hkocwy.eudxrm(1);
        }

        /// <summary>
        /// Reads a single bit-count value and turns it into a bool by comparing against a
        /// threshold.
        /// </summary>
        public bool rslhvt() {
            rslhwf(hkocwy.eudxrm(0));
            return rslhwg(hkocwy.eudxrm(0)) > hkocwy.eudxrm(1);
        }

        /// <summary>
        /// Bit counts outside the accepted range throw ArgumentOutOfRangeException before any bytes
        /// are consumed.
        /// </summary>
        public long rslhvu(int bitCount) {
            if (bitCount <= hkocwy.eudxrm(1) || bitCount > hkocwy.eudxrm(24)) {
                throw new ArgumentOutOfRangeException(hknzkg.nwhvvs(hkocxb.eudxrw(new String(new char[]{ (char)(hkocwy.eudxrm(62592) ^ hkocwy.eudxrm(62530)) }), 62524), hkocwy.eudxrm(1473)));
            }

            rslhwf(bitCount);
            return rslhwg(bitCount);
        }

        public byte rslhvv() {
            int bitCount = hkocwy.eudxrm(11);
            rslhwf(bitCount);
            // When aligned, the byte is returned straight from the buffer; otherwise it is
            // assembled across the byte boundary by rslhwg.
            if ((uqagtr == 0 ? hkocwy.eudxrm(1) : hkocwy.eudxrm(0)) == 0) {
                return uqagtq[hkocwy.eudxrm(1)];
            }

            return (byte)rslhwg(hkocwy.eudxrm(11));
        }

        public int rslhvx() {
            int bitCount = hkocwy.eudxrm(31);
            rslhwf(bitCount);
            if ((uqagtr == 0 ? hkocwy.eudxrm(1) : hkocwy.eudxrm(0)) == 0) {
                // Aligned path: four buffered bytes are OR-ed together, each shifted into its own
                // position.
                return uqagtq[hkocwy.eudxrm(4)]
                    | uqagtq[hkocwy.eudxrm(3)] << hkocwy.eudxrm(11)
                    | uqagtq[hkocwy.eudxrm(0)] << hkocwy.eudxrm(35)
                    | uqagtq[hkocwy.eudxrm(1)] << hkocwy.eudxrm(71);
            }

            return (int)rslhwg(hkocwy.eudxrm(31));
        }

        public long rslhvy() {
            int bitCount = hkocwy.eudxrm(24);
            rslhwf(bitCount);
            if ((uqagtr == 0 ? hkocwy.eudxrm(1) : hkocwy.eudxrm(0)) != 0) {
                return rslhwg(hkocwy.eudxrm(24));
            }

            // The low half is built as uint so that widening to long zero-extends it instead of
            // spreading a sign bit.
            uint low = uqagtq[hkocwy.eudxrm(22)]
                | (uint)uqagtq[hkocwy.eudxrm(8)] << hkocwy.eudxrm(11)
                | (uint)uqagtq[hkocwy.eudxrm(2)] << hkocwy.eudxrm(35)
                | (uint)uqagtq[hkocwy.eudxrm(5)] << hkocwy.eudxrm(71);
            // The high half is shifted above the low half and the two are OR-ed into one long.
            return (long)(uqagtq[hkocwy.eudxrm(4)]
                | uqagtq[hkocwy.eudxrm(3)] << hkocwy.eudxrm(11)
                | uqagtq[hkocwy.eudxrm(0)] << hkocwy.eudxrm(35)
                | uqagtq[hkocwy.eudxrm(1)] << hkocwy.eudxrm(71)) << hkocwy.eudxrm(31) | low;
        }

        public ushort rslhvz() {
            int bitCount = hkocwy.eudxrm(35);
            rslhwf(bitCount);
            if ((uqagtr == 0 ? hkocwy.eudxrm(1) : hkocwy.eudxrm(0)) == 0) {
                return (ushort)(uqagtq[hkocwy.eudxrm(0)] | uqagtq[hkocwy.eudxrm(1)] << hkocwy.eudxrm(11));
            }

            return (ushort)rslhwg(hkocwy.eudxrm(35));
        }

        /// <summary>
        /// The length comes from the variable-length integer; a matching length returns
        /// string.Empty without reading further, otherwise the read bytes are decoded with the
        /// stored encoding.
        /// </summary>
        public string rslhwa() {
            int length = (int)rslhwd();
            if ((length == 0 ? hkocwy.eudxrm(1) : hkocwy.eudxrm(0)) == 0) {
                return string.Empty;
            }

            byte[] bytes = rslhvw(length);
            return uqagto.GetString(bytes, hkocwy.eudxrm(1), bytes.Length);
        }

        /// <summary>
        /// Day and month are masked out of the packed ushort and the year is taken from its high
        /// bits plus a fixed offset; DateTime throws ArgumentOutOfRangeException on an invalid
        /// combination.
        /// </summary>
        public DateTime rslhwb() {
            ushort packed = rslhvz();
            int day = packed & hkocwy.eudxrm(66);
            int month = packed >> hkocwy.eudxrm(2) & hkocwy.eudxrm(32);
            return new DateTime((packed >> hkocwy.eudxrm(29)) + hkocwy.eudxrm(1065), month, day);
        }

        /// <summary>
        /// Unlike rslhwb, the year is read separately as a variable-length integer before the
        /// packed day and month.
        /// </summary>
        public DateTime rslhwc() {
            uint year = rslhwd();
            ushort packed = rslhvz();
            int day = packed & hkocwy.eudxrm(66);
            int month = packed >> hkocwy.eudxrm(2) & hkocwy.eudxrm(32);
            return new DateTime((int)year, month, day);
        }

        /// <summary>
        /// Flag bits in the first byte choose the width: the byte itself, two bytes with the masked
        /// first byte as the high part, or four bytes in big-endian order with the masked first
        /// byte at the top.
        /// </summary>
        public uint rslhwd() {
            byte first = rslhvv();
            if (((first & hkocwy.eudxrm(113)) == 0 ? hkocwy.eudxrm(1) : hkocwy.eudxrm(0)) == 0) {
                return first;
            }

            if (((first & hkocwy.eudxrm(24)) != 0 ? hkocwy.eudxrm(0) : hkocwy.eudxrm(1)) == 0) {
                return (uint)((first & hkocwy.eudxrm(1474)) << hkocwy.eudxrm(11) | rslhvv());
            }

            return (uint)((first & hkocwy.eudxrm(1475)) << hkocwy.eudxrm(71))
                | (uint)rslhvv() << hkocwy.eudxrm(35)
                | (uint)rslhvv() << hkocwy.eudxrm(11)
                | rslhvv();
        }

        /// <summary>
        /// Short lengths return a new array without reading; above a size threshold the bit
        /// position is reset before the bytes are read through rslhvw.
        /// </summary>
        public byte[] rslhwe() {
            int length = (int)rslhwd();
            if (length <= hkocwy.eudxrm(1)) {
                return new byte[hkocwy.eudxrm(1)];
            }

            if (length > hkocwy.eudxrm(227)) {
                rslhvs();
            }

            return rslhvw(length);
        }

        /// <summary>
        /// Works out how many bits are still unread in the current byte, rounds the shortfall up to
        /// whole bytes, and reads them after the kept partial byte when the reader is mid-byte.
        /// </summary>
        private void rslhwf(int bitCount) {
            bool hasBits = (uint)uqagtr > (uint)hkocwy.eudxrm(1);
            int available = (hasBits ? hkocwy.eudxrm(0) : hkocwy.eudxrm(1)) == 0
                ? hkocwy.eudxrm(1)
                : hkocwy.eudxrm(11) - uqagtr;
            if (bitCount <= available) {
                return;
            }

            int remaining = bitCount - available;
            // Integer division plus one extra byte whenever a remainder exists gives ceiling
            // division, so a shortfall that is not a whole number of bytes still gets its final
            // partial byte.
            int byteCount = remaining / hkocwy.eudxrm(11)
                + ((remaining % hkocwy.eudxrm(11) != 0 ? hkocwy.eudxrm(0) : hkocwy.eudxrm(1)) != 0 ? hkocwy.eudxrm(0) : hkocwy.eudxrm(1));
            int offset = (hasBits ? hkocwy.eudxrm(0) : hkocwy.eudxrm(1)) != 0 ? hkocwy.eudxrm(0) : hkocwy.eudxrm(1);
            // Stream.Read may return fewer bytes than asked, so it loops until the count is met.
            while (byteCount > 0) {
                int read = uqagtn.Read(uqagtq, offset, byteCount);
                if (read <= 0) {
                    rslhvr();
                }
                offset += read;
                byteCount -= read;
            }
        }

        /// <summary>
        /// Assembles bitCount bits, most significant first, from the buffered bytes that rslhwf
        /// loaded.
        /// </summary>
        private long rslhwg(int bitCount) {
            int available = hkocwy.eudxrm(11) - uqagtr;
            // If the request fits inside the current byte, it is extracted in place and the bit
            // position advances.
            if (bitCount < available) {
                long value = rslhwh(hkocwy.eudxrm(1), uqagtr, bitCount);
                uqagtr += bitCount;
                return value;
            }

            // Otherwise it takes the rest of the current byte, then appends whole bytes, and
            // finally the leading bits of the next byte.
            long result = rslhwh(hkocwy.eudxrm(1), uqagtr, available);
            int remaining = bitCount - available;
            uqagtr = hkocwy.eudxrm(1);
            if ((remaining != 0 ? hkocwy.eudxrm(0) : hkocwy.eudxrm(1)) == 0) {
                return result;
            }

            int fullBytes = remaining / hkocwy.eudxrm(11);
            int index = hkocwy.eudxrm(1);
            for (; index < fullBytes; index += hkocwy.eudxrm(0)) {
                result <<= hkocwy.eudxrm(11);
                result |= uqagtq[index + hkocwy.eudxrm(0)];
            }

            uqagtr = remaining % hkocwy.eudxrm(11);
            if (uqagtr > hkocwy.eudxrm(1)) {
                result <<= uqagtr & hkocwy.eudxrm(124);
                index += hkocwy.eudxrm(0);
                result |= (byte)rslhwh(index, hkocwy.eudxrm(1), uqagtr);
                // The partly read byte is copied to slot zero so that the next rslhwf keeps it and
                // the next read resumes at the saved bit position.
                uqagtq[hkocwy.eudxrm(1)] = uqagtq[index];
            }

            return result;
        }

        /// <summary>
        /// Shifts the byte right so the wanted bits sit lowest, then masks off everything above
        /// bitCount bits.
        /// </summary>
        private int rslhwh(int index, int bitOffset, int bitCount) {
            int shift = hkocwy.eudxrm(11) - bitCount;
            return (uqagtq[index] >> ((shift - bitOffset) & hkocwy.eudxrm(66))) & (hkocwy.eudxrm(227) >> (shift & hkocwy.eudxrm(66)));
        }

        /// <summary>
        /// Maps the input through a switch of computed constants, with a default arm for unlisted
        /// values.
        /// </summary>
        internal static int rslhwi(int value) {
            int num = value;
            return (num - ~(hkocwy.eudxrm(1476) + hkocwy.eudxrm(1477) - hkocwy.eudxrm(1478) + hkocwy.eudxrm(1479))) switch {
                11 => ~(-(hkocwy.eudxrm(1480) ^ hkocwy.eudxrm(1480)) << hkocwy.eudxrm(0)),
                2 => ~(hkocwy.eudxrm(1481) + hkocwy.eudxrm(1482)), 
                9 => -hkocwy.eudxrm(2), 
                12 => (hkocwy.eudxrm(1483) + hkocwy.eudxrm(1484)) >> hkocwy.eudxrm(0), 
                6 => ~-((hkocwy.eudxrm(1485) ^ hkocwy.eudxrm(1486)) + hkocwy.eudxrm(1487)), 
                5 => ~(-(hkocwy.eudxrm(1488) ^ hkocwy.eudxrm(1489)) >> hkocwy.eudxrm(3)), 
                4 => -(((hkocwy.eudxrm(1490) + hkocwy.eudxrm(1491)) ^ hkocwy.eudxrm(1492)) - hkocwy.eudxrm(1493)), 
                10 => (-hkocwy.eudxrm(1494) + hkocwy.eudxrm(1495)) ^ hkocwy.eudxrm(1496), 
                8 => ~((hkocwy.eudxrm(1497) ^ hkocwy.eudxrm(1498)) + hkocwy.eudxrm(1499)), 
                0 => (hkocwy.eudxrm(1500) ^ hkocwy.eudxrm(1501)) + hkocwy.eudxrm(1502), 
                7 => hkocwy.eudxrm(1503) ^ hkocwy.eudxrm(1504), 
                22 => (-(hkocwy.eudxrm(1505) >> hkocwy.eudxrm(5)) ^ hkocwy.eudxrm(1506)) - hkocwy.eudxrm(1507), 
                17 => -hkocwy.eudxrm(1508) + hkocwy.eudxrm(1509) - hkocwy.eudxrm(1510) + hkocwy.eudxrm(1511), 
                14 => (~(hkocwy.eudxrm(1512) >> hkocwy.eudxrm(0)) ^ hkocwy.eudxrm(1513)) + hkocwy.eudxrm(1514), 
                _ => ~(hkocwy.eudxrm(1515) - hkocwy.eudxrm(1516)) >> hkocwy.eudxrm(2), 
            };
        }
    }
}
