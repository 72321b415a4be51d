/*
 * Maps between text and bytes for a family of code pages, using escape sequences and mode
 * switches. GetBytes and GetChars pick a per-code-page routine: one range of pages shares a
 * routine, and two single pages each have their own. Each routine works with an Iso2022Encoder or
 * Iso2022Decoder, which keeps the current and shift-in modes between calls so that text split
 * across buffers keeps its state. CheckEscapeSequenceJapanese and CheckEscapeSequenceKorean read a
 * collected escape buffer and turn it into an Iso2022Mode.
 */
using System;
using System.Text;

namespace AlleNo.Extensions
{
    internal sealed partial class maflbd : maflao
    {
        /// <summary>
        /// These four constants hold the standard ASCII control-code values for shift-out,
        /// shift-in, escape and data-link escape.
        /// </summary>
        private const byte ShiftOut = 14;
        private const byte ShiftIn = 15;
        private const byte Escape = 27;
        private const byte DataLinkEscape = 16;

        private static readonly int[] tableBaseCodePages;
        private static readonly ushort[] conversionTable;

        /// <summary>
        /// The second base argument comes from tableBaseCodePages, indexed by codePage modulo
        /// maflmq.lhgaqa(22), so code pages with the same remainder share one table base.
        /// </summary>
        internal maflbd(int codePage)
            : base(codePage, tableBaseCodePages[codePage % maflmq.lhgaqa(22)])
        {
        }

        public override unsafe int GetBytes(char* chars, int charCount, byte* bytes, int byteCount, maflaw baseEncoder)
        {
            // This starting value is returned unchanged when CodePage matches none of the branches
            // below.
            int result = maflmq.lhgaqa(1);
            Iso2022Encoder encoder = (Iso2022Encoder)baseEncoder;
            int codePage = CodePage;
            // Casting the difference to uint makes pages below the base wrap to large values, so
            // this one comparison checks both ends of the range. It is tested first, so a page
            // inside the range never reaches the single-page checks.
            if ((uint)(codePage - maflmq.lhgaqa(4407)) <= (uint)maflmq.lhgaqa(5))
            {
                result = ykdljr(chars, charCount, bytes, byteCount, encoder);
            }
            else if (codePage == maflmq.lhgaqa(4403))
            {
                result = ykdljs(chars, charCount, bytes, byteCount, encoder);
            }
            else if (codePage == maflmq.lhgaqa(4408))
            {
                result = ykdljt(chars, charCount, bytes, byteCount, encoder);
            }
            return result;
        }

        public override unsafe int GetChars(byte* bytes, int byteCount, char* chars, int charCount, maflas baseDecoder)
        {
            // As in GetBytes, this value is returned when no branch matches. The two single-page
            // checks come in the opposite order here, which only matters if both compare equal.
            int result = maflmq.lhgaqa(1);
            Iso2022Decoder decoder = (Iso2022Decoder)baseDecoder;
            int codePage = CodePage;
            if ((uint)(codePage - maflmq.lhgaqa(4407)) <= (uint)maflmq.lhgaqa(5))
            {
                result = ykdlju(bytes, byteCount, chars, charCount, decoder);
            }
            else if (codePage == maflmq.lhgaqa(4408))
            {
                result = ykdljz(bytes, byteCount, chars, charCount, decoder);
            }
            else if (codePage == maflmq.lhgaqa(4403))
            {
                result = ykdljx(bytes, byteCount, chars, charCount, decoder);
            }
            return result;
        }

        /// <summary>
        /// The byte at index maflmq.lhgaqa(1) is checked before the count. A buffer that fails that
        /// check gets a definite mode even when it is short, and only a matching start can report
        /// IncompleteEscape.
        /// </summary>
        private static Iso2022Mode CheckEscapeSequenceJapanese(byte[] escapeBytes, int count)
        {
            if (escapeBytes[maflmq.lhgaqa(1)] != maflmq.lhgaqa(316))
            {
                return (Iso2022Mode)maflmq.lhgaqa(49);
            }
            // Indices up to maflmq.lhgaqa(5) are read only after the count check has passed, so a
            // partial sequence returns IncompleteEscape instead of being judged on unfilled bytes.
            if (count < maflmq.lhgaqa(6))
            {
                return Iso2022Mode.IncompleteEscape;
            }
            if (escapeBytes[maflmq.lhgaqa(0)] == maflmq.lhgaqa(42))
            {
                if (escapeBytes[maflmq.lhgaqa(5)] == maflmq.lhgaqa(329))
                {
                    return (Iso2022Mode)maflmq.lhgaqa(25);
                }
                if (escapeBytes[maflmq.lhgaqa(5)] == maflmq.lhgaqa(345))
                {
                    return (Iso2022Mode)maflmq.lhgaqa(25);
                }
                if (escapeBytes[maflmq.lhgaqa(5)] == maflmq.lhgaqa(408))
                {
                    return (Iso2022Mode)maflmq.lhgaqa(25);
                }
                if (escapeBytes[maflmq.lhgaqa(5)] == maflmq.lhgaqa(407))
                {
                    return (Iso2022Mode)maflmq.lhgaqa(1);
                }
                return (Iso2022Mode)maflmq.lhgaqa(49);
            }
            if (escapeBytes[maflmq.lhgaqa(0)] == maflmq.lhgaqa(361))
            {
                if (escapeBytes[maflmq.lhgaqa(5)] == maflmq.lhgaqa(23) || escapeBytes[maflmq.lhgaqa(5)] == maflmq.lhgaqa(329))
                {
                    return (Iso2022Mode)maflmq.lhgaqa(0);
                }
                // This branch reads index maflmq.lhgaqa(6), which needs a longer sequence, so the
                // count is checked again before that read.
                if (count < maflmq.lhgaqa(7))
                {
                    return Iso2022Mode.IncompleteEscape;
                }
                if (escapeBytes[maflmq.lhgaqa(5)] == maflmq.lhgaqa(42) && escapeBytes[maflmq.lhgaqa(6)] == maflmq.lhgaqa(379))
                {
                    return (Iso2022Mode)maflmq.lhgaqa(0);
                }
                return (Iso2022Mode)maflmq.lhgaqa(49);
            }
            if (escapeBytes[maflmq.lhgaqa(0)] == maflmq.lhgaqa(40) && escapeBytes[maflmq.lhgaqa(5)] == maflmq.lhgaqa(23))
            {
                return (Iso2022Mode)maflmq.lhgaqa(50);
            }
            return (Iso2022Mode)maflmq.lhgaqa(49);
        }

        /// <summary>
        /// Uses the same first-byte gate as the Japanese check. After that, one exact pattern of
        /// three bytes gives one mode, and every other full-length buffer falls through to the
        /// default.
        /// </summary>
        private static Iso2022Mode CheckEscapeSequenceKorean(byte[] escapeBytes, int count)
        {
            if (escapeBytes[maflmq.lhgaqa(1)] != maflmq.lhgaqa(316))
            {
                return (Iso2022Mode)maflmq.lhgaqa(49);
            }
            if (count < maflmq.lhgaqa(7))
            {
                return Iso2022Mode.IncompleteEscape;
            }
            if (escapeBytes[maflmq.lhgaqa(0)] == maflmq.lhgaqa(361)
                && escapeBytes[maflmq.lhgaqa(5)] == maflmq.lhgaqa(2190)
                && escapeBytes[maflmq.lhgaqa(6)] == maflmq.lhgaqa(320))
            {
                return (Iso2022Mode)maflmq.lhgaqa(4);
            }
            return (Iso2022Mode)maflmq.lhgaqa(49);
        }

        public override int GetMaxByteCount(int charCount)
        {
            if (charCount < maflmq.lhgaqa(1))
            {
                throw new ArgumentOutOfRangeException(maflmp.lhgapx(1023128), mafkzr.nicrvv);
            }
            // The sum is built in long so that the multiplications below cannot overflow before
            // the limit check. The result is (charCount + k) × fallback max × perChar + extraStart
            // + extraEnd. The fallback factor is left out when the fallback's MaxCharCount is not
            // positive.
            long byteCount = (long)charCount + (long)maflmq.lhgaqa(0);
            if (base.EncoderFallback.MaxCharCount > maflmq.lhgaqa(0))
            {
                byteCount *= base.EncoderFallback.MaxCharCount;
            }
            int perChar = maflmq.lhgaqa(5);
            int extraStart = maflmq.lhgaqa(1);
            int extraEnd = maflmq.lhgaqa(1);
            int codePage = CodePage;
            if (codePage == maflmq.lhgaqa(4408))
            {
                perChar = maflmq.lhgaqa(7);
                extraEnd = maflmq.lhgaqa(5);
            }
            else
            {
                // Offsets 0, 1, 2 and 5 from the range base get their own sizes. Offsets 3 and 4,
                // and pages outside the range other than the single page above, keep the defaults
                // set before the branch.
                switch (codePage - maflmq.lhgaqa(4407))
                {
                    case 0:
                    case 1:
                        perChar = maflmq.lhgaqa(4);
                        extraEnd = maflmq.lhgaqa(6);
                        break;
                    case 2:
                        perChar = maflmq.lhgaqa(4);
                        extraEnd = maflmq.lhgaqa(7);
                        break;
                    case 5:
                        perChar = maflmq.lhgaqa(6);
                        extraStart = maflmq.lhgaqa(7);
                        extraEnd = maflmq.lhgaqa(0);
                        break;
                }
            }
            byteCount *= perChar;
            byteCount += extraStart + extraEnd;
            // A total above this limit throws instead of being truncated by the int cast.
            if (byteCount > maflmq.lhgaqa(1120))
            {
                throw new ArgumentOutOfRangeException(maflmp.lhgapx(1023128), mafkzr.nicrwb);
            }
            return (int)byteCount;
        }

        public override int GetMaxCharCount(int byteCount)
        {
            if (byteCount < maflmq.lhgaqa(1))
            {
                throw new ArgumentOutOfRangeException(maflmp.lhgapx(1023122), mafkzr.nicrvv);
            }
            // Here extraDecoder is added before the fallback multiplication, so the extra is
            // scaled by the fallback's MaxCharCount too, unlike the start and end extras in
            // GetMaxByteCount.
            int perByte = maflmq.lhgaqa(0);
            int extraDecoder = maflmq.lhgaqa(0);
            int codePage = CodePage;
            // The range test and the page tested with it are checked before the other single page,
            // so that page reaches the second branch only when it falls outside both.
            if (codePage == maflmq.lhgaqa(4403) || (uint)(codePage - maflmq.lhgaqa(4407)) <= (uint)maflmq.lhgaqa(5))
            {
                perByte = maflmq.lhgaqa(0);
                extraDecoder = maflmq.lhgaqa(6);
            }
            else if (codePage == maflmq.lhgaqa(4408))
            {
                perByte = maflmq.lhgaqa(0);
                extraDecoder = maflmq.lhgaqa(0);
            }
            long charCount = (long)byteCount * (long)perByte + extraDecoder;
            if (base.DecoderFallback.MaxCharCount > maflmq.lhgaqa(0))
            {
                charCount *= base.DecoderFallback.MaxCharCount;
            }
            if (charCount > maflmq.lhgaqa(1120))
            {
                throw new ArgumentOutOfRangeException(maflmp.lhgapx(1023122), mafkzr.nicrwd);
            }
            return (int)charCount;
        }

        public override Encoder GetEncoder()
        {
            return new Iso2022Encoder(this);
        }

        public override Decoder GetDecoder()
        {
            return new Iso2022Decoder(this);
        }

        internal sealed class Iso2022Encoder : maflaw
        {
            /// <summary>
            /// These modes persist across GetBytes calls. Reset sets both to the same mode, which
            /// the wxmmxo getter treats as the idle state.
            /// </summary>
            internal Iso2022Mode currentMode;
            internal Iso2022Mode shiftInMode;

            internal Iso2022Encoder(maflaz encoding)
                : base(encoding)
            {
            }

            public override void Reset()
            {
                // Both modes go back to one mode and cgobbh is cleared together with them, so the
                // next call starts as if no text had been encoded.
                currentMode = (Iso2022Mode)maflmq.lhgaqa(25);
                shiftInMode = (Iso2022Mode)maflmq.lhgaqa(25);
                cgobbh = (char)maflmq.lhgaqa(1);
                EncoderFallbackBuffer fallbackBuffer = cgobbn;
                if (fallbackBuffer != null)
                {
                    fallbackBuffer.Reset();
                }
            }

            internal override bool wxmmxo
            {
                get
                {
                    // A nonzero cgobbh means a character is still held back, so the result is the
                    // fixed maflmq.lhgaqa(0) != 0 whatever the mode. Otherwise the result depends
                    // on whether currentMode equals the mode Reset sets.
                    if (cgobbh == 0)
                    {
                        return (currentMode == (Iso2022Mode)maflmq.lhgaqa(25) ? 1 : 0) == maflmq.lhgaqa(1);
                    }
                    return maflmq.lhgaqa(0) != 0;
                }
            }
        }

        internal sealed class Iso2022Decoder : maflas
        {
            /// <summary>
            /// escapeBytes gathers the bytes of an escape sequence that has not yet been completed,
            /// and escapeCount is how many of them are valid. The check methods read this pair.
            /// </summary>
            internal byte[] escapeBytes;
            internal int escapeCount;
            internal Iso2022Mode currentMode;
            internal Iso2022Mode shiftInMode;

            internal Iso2022Decoder(maflaz encoding)
                : base(encoding)
            {
            }

            internal override bool txossk
            {
                get
                {
                    // Pending escape bytes decide the result on their own. With none pending, the
                    // result depends on whether currentMode is the same mode the encoder's Reset
                    // uses.
                    if (escapeCount == 0)
                    {
                        return (currentMode == (Iso2022Mode)maflmq.lhgaqa(25) ? 1 : 0) == maflmq.lhgaqa(1);
                    }
                    return maflmq.lhgaqa(0) != 0;
                }
            }
        }

        /// <summary>
        /// The negative members are not modes but results of the escape checks: too few bytes, a
        /// sequence that cannot be recognised, or nothing to change.
        /// </summary>
        internal enum Iso2022Mode
        {
            HalfWidthKatakana = 0,
            Jis0208 = 1,
            Korean = 5,
            Hz = 6,
            Gb2312 = 7,
            Cns11643Plane1 = 9,
            Cns11643Plane2 = 10,
            Ascii = 11,
            IncompleteEscape = -1,
            InvalidEscape = -2,
            NoOp = -3
        }
    }
}
