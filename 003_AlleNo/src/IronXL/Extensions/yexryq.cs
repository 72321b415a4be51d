/*
 * A single-byte code-page encoder and decoder that works on raw pointers. GetBytes maps each
 * UTF-16 char through mapUnicodeToBytes, and GetChars and GetCharCount map each byte through
 * mapBytesToUnicode. Every conversion method first calls perjfu() and then takes one of two paths.
 * The fast path runs when the fallback is a replacement fallback whose MaxCharCount equals
 * yexryu.qobowp(0), or a best-fit yexrya decoder fallback, and writes a substitute directly.
 * Otherwise a fallback buffer, wrapped in yexryg or yexryc, is created on the first unmappable
 * value. A passed encoder or decoder carries state between calls, and wwqvhk is called whenever
 * output space runs short.
 */
using System;

namespace IronXL.Extensions
{
    internal sealed class yexryq : yexrxx
    {
        private const char ReplacementChar = '�';

        /// <summary>
        /// Per-byte lookup table: the entry for byte b is read as a char at byte offset b *
        /// yexryu.qobowp(3), and an entry equal to yexryu.qobowp(3567) marks a byte with no
        /// mapping.
        /// </summary>
        private unsafe char* mapBytesToUnicode = (char*)yexryu.qobowp(1);

        /// <summary>
        /// Indexed directly by char value; a zero entry for a nonzero char means the char has no
        /// byte in this code page.
        /// </summary>
        private unsafe byte* mapUnicodeToBytes = (byte*)yexryu.qobowp(1);

        private byte unknownByte;

        private char unknownChar;

        private static object s_internalSyncObject;

        /// <summary>
        /// Lazily created lock object; if two threads race, CompareExchange keeps only the first
        /// object stored, so both callers get the same instance.
        /// </summary>
        private static object InternalSyncObject
        {
            get
            {
                if (s_internalSyncObject == null)
                {
                    object syncObject = new object();
                    System.Threading.Interlocked.CompareExchange(ref s_internalSyncObject, syncObject, null);
                }
                return s_internalSyncObject;
            }
        }

        /// <summary>
        /// Uses the same value for both the code page and the data code page.
        /// </summary>
        public yexryq(int codePage) : this(codePage, codePage)
        {
        }

        public unsafe yexryq(int codePage, int dataCodePage) : base(codePage, dataCodePage)
        {
        }

        public override unsafe int GetBytes(char* chars, int charCount, byte* bytes, int byteCount, yexryh encoder)
        {
            perjfu();
            // The leftover char starts as (char)yexryu.qobowp(1) and is replaced by the encoder's
            // pending uaqioq; the fallback is taken from the encoder's luvafy when an encoder is
            // given, otherwise from EncoderFallback.
            char charLeftOver = (char)yexryu.qobowp(1);
            System.Text.EncoderReplacementFallback fallback;
            if (encoder != null)
            {
                charLeftOver = encoder.uaqioq;
                fallback = (object)encoder.luvafy as System.Text.EncoderReplacementFallback;
            }
            else
            {
                fallback = this.EncoderFallback as System.Text.EncoderReplacementFallback;
            }

            // The end pointer uses a stride of yexryu.qobowp(3) bytes per char, the same stride
            // used to advance chars below, so the two must stay equal.
            char* charEnd = (char*)((byte*)chars + (long)charCount * yexryu.qobowp(3));
            byte* byteStart = bytes;
            char* charStart = chars;

            if (fallback != null && fallback.MaxCharCount == yexryu.qobowp(0))
            {
                // The substitute byte is the table mapping of DefaultString at index
                // yexryu.qobowp(1); if that char is itself unmappable, the fast path is skipped
                // and the general path below handles the input.
                byte replacement = mapUnicodeToBytes[fallback.DefaultString[yexryu.qobowp(1)]];
                if (replacement != 0)
                {
                    // A pending leftover char is emitted as one substitute byte before any input;
                    // with no output room, wwqvhk is signalled first.
                    if (charLeftOver > yexryu.qobowp(1))
                    {
                        if (byteCount == 0)
                        {
                            this.wwqvhk(encoder, yexryu.qobowp(0) != 0);
                        }
                        *bytes = replacement;
                        bytes += yexryu.qobowp(0);
                        byteCount = byteCount - yexryu.qobowp(0);
                    }
                    // The fast path writes exactly one byte per char, so short output truncates
                    // the input; for example, charCount 10 with byteCount 4 consumes only 4 chars.
                    if (byteCount < charCount)
                    {
                        this.wwqvhk(encoder, byteCount < yexryu.qobowp(0));
                        charEnd = (char*)((byte*)chars + (long)byteCount * yexryu.qobowp(3));
                    }
                    while (chars < charEnd)
                    {
                        char ch = *chars;
                        byte mapped = mapUnicodeToBytes[ch];
                        chars = (char*)((byte*)chars + yexryu.qobowp(3));
                        // A zero table entry means unmapped unless the char itself is NUL, which
                        // legitimately maps to byte 0.
                        if (mapped == 0 && ch != 0)
                        {
                            *bytes = replacement;
                        }
                        else
                        {
                            *bytes = mapped;
                        }
                        bytes += yexryu.qobowp(0);
                    }
                    // After the fast loop the leftover is cleared and uaqiou records how many
                    // chars were consumed since charStart.
                    if (encoder != null)
                    {
                        encoder.uaqioq = (char)yexryu.qobowp(1);
                        encoder.uaqiou = (int)(((byte*)chars - (byte*)charStart) / yexryu.qobowp(3));
                    }
                    return (int)((bytes - byteStart) / yexryu.qobowp(0));
                }
            }

            // General path: fallbackBuffer stays null until a char needs it, so the loop reads
            // input directly without calling abjz().
            System.Text.EncoderFallbackBuffer fallbackBuffer = null;
            byte* byteEnd = bytes + byteCount;
            yexryg fallbackHelper = new yexryg(fallbackBuffer);
            // A leftover char from the previous call goes into the encoder's fallback buffer
            // first; if its output cannot fit in the remaining bytes, wwqvhk is signalled.
            if (charLeftOver > yexryu.qobowp(1))
            {
                fallbackBuffer = encoder.luvafy;
                fallbackHelper = new yexryg(fallbackBuffer);
                fallbackHelper.hdmmnv(chars, charEnd, encoder, yexryu.qobowp(0) != 0);
                fallbackHelper.hdmmnv(charLeftOver, ref chars);
                if (fallbackBuffer.Remaining > (byteEnd - bytes) / yexryu.qobowp(0))
                {
                    this.wwqvhk(encoder, yexryu.qobowp(0) != 0);
                }
            }

            while (true)
            {
                // Chars still queued in the fallback buffer take priority over input; a 0 from the
                // buffer means it is empty, and the loop ends only when the buffer is empty and
                // the input is used up.
                int next = fallbackBuffer != null ? fallbackHelper.abjz() : yexryu.qobowp(1);
                char ch = (char)next;
                if (next == 0 && chars >= charEnd)
                {
                    break;
                }
                if (ch == 0)
                {
                    ch = *chars;
                    chars = (char*)((byte*)chars + yexryu.qobowp(3));
                }
                byte mapped = mapUnicodeToBytes[ch];
                if (mapped == 0 && ch != 0)
                {
                    // On the first unmappable char the buffer is created, from EncoderFallback or
                    // from the encoder, and the helper is told the whole input range, starting at
                    // charEnd minus charCount strides.
                    if (fallbackBuffer == null)
                    {
                        if (encoder == null)
                        {
                            fallbackBuffer = this.EncoderFallback.CreateFallbackBuffer();
                        }
                        else
                        {
                            fallbackBuffer = encoder.luvafy;
                        }
                        fallbackHelper = new yexryg(fallbackBuffer);
                        fallbackHelper.hdmmnv((char*)((byte*)charEnd - (long)charCount * yexryu.qobowp(3)), charEnd, encoder, yexryu.qobowp(0) != 0);
                    }
                    fallbackHelper.hdmmnv(ch, ref chars);
                    // If the fallback's output will not fit, the char is stepped back so a later
                    // call retries it, the helper is reset, and wwqvhk learns whether anything was
                    // consumed.
                    if (fallbackBuffer.Remaining > (byteEnd - bytes) / yexryu.qobowp(0))
                    {
                        chars = (char*)((byte*)chars - yexryu.qobowp(3));
                        fallbackHelper.hdmmnv();
                        this.wwqvhk(encoder, chars == charStart);
                        break;
                    }
                    // Loops back so the fallback's replacement chars are pulled through abjz() and
                    // mapped like ordinary input.
                    continue;
                }
                if (bytes >= byteEnd)
                {
                    // With output full, the input pointer steps back one char unless
                    // fallbackHelper.khlxvb is set.
                    if (fallbackBuffer == null || !fallbackHelper.khlxvb)
                    {
                        chars = (char*)((byte*)chars - yexryu.qobowp(3));
                    }
                    this.wwqvhk(encoder, chars == charStart);
                    break;
                }
                *bytes = mapped;
                bytes += yexryu.qobowp(0);
            }

            // The leftover is cleared only when a fallback buffer was used and khlxva is false;
            // uaqiou again records chars consumed.
            if (encoder != null)
            {
                if (fallbackBuffer != null && !fallbackHelper.khlxva)
                {
                    encoder.uaqioq = (char)yexryu.qobowp(1);
                }
                encoder.uaqiou = (int)(((byte*)chars - (byte*)charStart) / yexryu.qobowp(3));
            }
            return (int)((bytes - byteStart) / yexryu.qobowp(0));
        }

        public override unsafe int GetCharCount(byte* bytes, int count, yexryd decoder)
        {
            perjfu();
            bool useBestFit;
            System.Text.DecoderReplacementFallback fallback;
            if (decoder == null)
            {
                fallback = this.DecoderFallback as System.Text.DecoderReplacementFallback;
                useBestFit = this.DecoderFallback is yexrya;
            }
            else
            {
                fallback = (object)decoder.omjcix as System.Text.DecoderReplacementFallback;
                useBestFit = (object)decoder.omjcix is yexrya;
            }
            // On the fast path each byte yields exactly one char, so the count is the byte count;
            // for example, 7 bytes give 7 chars.
            if (useBestFit || (fallback != null && fallback.MaxCharCount == yexryu.qobowp(0)))
            {
                return count;
            }

            System.Text.DecoderFallbackBuffer fallbackBuffer = null;
            yexryc fallbackHelper = new yexryc(fallbackBuffer);
            // Counting starts at one char per byte; each unmapped byte then subtracts one and adds
            // what the fallback yields. For example, 5 bytes with one unmapped byte whose fallback
            // gives 3 chars count as 5 - 1 + 3 = 7.
            int charCount = count;
            byte[] byteBuffer = new byte[yexryu.qobowp(0)];
            byte* byteEnd = bytes + count;

            while (bytes < byteEnd)
            {
                char ch = *(char*)((byte*)mapBytesToUnicode + *bytes * yexryu.qobowp(3));
                bytes += yexryu.qobowp(0);
                if (ch == yexryu.qobowp(3567))
                {
                    if (fallbackBuffer == null)
                    {
                        if (decoder == null)
                        {
                            fallbackBuffer = this.DecoderFallback.CreateFallbackBuffer();
                        }
                        else
                        {
                            fallbackBuffer = decoder.omjcix;
                        }
                        fallbackHelper = new yexryc(fallbackBuffer);
                        // The helper is given the start of the input (byteEnd - count) so it can
                        // place the offending byte.
                        fallbackHelper.ffmkfr(byteEnd - count, (char*)yexryu.qobowp(1));
                    }
                    // byteBuffer holds only the offending byte, which the loop has already stepped
                    // past.
                    byteBuffer[yexryu.qobowp(1)] = *(bytes - yexryu.qobowp(0));
                    charCount = charCount - yexryu.qobowp(0);
                    charCount += fallbackHelper.ffmkfr(byteBuffer, bytes);
                }
            }
            return charCount;
        }

        public override unsafe int GetChars(byte* bytes, int byteCount, char* chars, int charCount, yexryd decoder)
        {
            perjfu();
            char* charStart = chars;
            byte* byteStart = bytes;
            byte* byteEnd = bytes + byteCount;
            bool useBestFit;
            System.Text.DecoderReplacementFallback fallback;
            if (decoder == null)
            {
                fallback = this.DecoderFallback as System.Text.DecoderReplacementFallback;
                useBestFit = this.DecoderFallback is yexrya;
            }
            else
            {
                fallback = (object)decoder.omjcix as System.Text.DecoderReplacementFallback;
                useBestFit = (object)decoder.omjcix is yexrya;
            }

            if (useBestFit || (fallback != null && fallback.MaxCharCount == yexryu.qobowp(0)))
            {
                char replacement;
                // Best-fit decoding without a replacement fallback substitutes
                // (char)yexryu.qobowp(299) for unmapped bytes; otherwise the replacement
                // fallback's DefaultString char at index yexryu.qobowp(1) is used.
                if (fallback == null)
                {
                    replacement = (char)yexryu.qobowp(299);
                }
                else
                {
                    replacement = fallback.DefaultString[yexryu.qobowp(1)];
                }
                // One char per byte means short output truncates the input to charCount bytes.
                if (charCount < byteCount)
                {
                    this.wwqvhk(decoder, charCount < yexryu.qobowp(0));
                    byteEnd = bytes + charCount;
                }
                while (bytes < byteEnd)
                {
                    char ch;
                    if (useBestFit)
                    {
                        // The best-fit table kpmeza is built by utoloz on first use.
                        if (kpmeza == null)
                        {
                            this.utoloz();
                        }
                        ch = kpmeza[*bytes];
                    }
                    else
                    {
                        ch = *(char*)((byte*)mapBytesToUnicode + *bytes * yexryu.qobowp(3));
                    }
                    bytes += yexryu.qobowp(0);
                    if (ch == yexryu.qobowp(3567))
                    {
                        *chars = replacement;
                    }
                    else
                    {
                        *chars = ch;
                    }
                    chars = (char*)((byte*)chars + yexryu.qobowp(3));
                }
                // qbwcgr records how many bytes were consumed, so a decoder can resume from there.
                if (decoder != null)
                {
                    decoder.qbwcgr = (int)((bytes - byteStart) / yexryu.qobowp(0));
                }
                return (int)(((byte*)chars - (byte*)charStart) / yexryu.qobowp(3));
            }

            System.Text.DecoderFallbackBuffer fallbackBuffer = null;
            byte[] byteBuffer = new byte[yexryu.qobowp(0)];
            char* charEnd = (char*)((byte*)chars + (long)charCount * yexryu.qobowp(3));
            // This helper is replaced by one over fallbackBuffer when the first unmapped byte
            // creates that buffer.
            yexryc fallbackHelper = new yexryc(decoder == null ? this.DecoderFallback.CreateFallbackBuffer() : decoder.omjcix);

            while (bytes < byteEnd)
            {
                char ch = *(char*)((byte*)mapBytesToUnicode + *bytes * yexryu.qobowp(3));
                bytes += yexryu.qobowp(0);
                if (ch == yexryu.qobowp(3567))
                {
                    if (fallbackBuffer == null)
                    {
                        if (decoder == null)
                        {
                            fallbackBuffer = this.DecoderFallback.CreateFallbackBuffer();
                        }
                        else
                        {
                            fallbackBuffer = decoder.omjcix;
                        }
                        fallbackHelper = new yexryc(fallbackBuffer);
                        fallbackHelper.ffmkfr(byteEnd - byteCount, charEnd);
                    }
                    byteBuffer[yexryu.qobowp(1)] = *(bytes - yexryu.qobowp(0));
                    // If the fallback's chars cannot fit, the byte is stepped back for a later
                    // call, the helper is reset, and wwqvhk learns whether nothing was consumed.
                    if (!fallbackHelper.ffmkfr(byteBuffer, bytes, ref chars))
                    {
                        bytes -= yexryu.qobowp(0);
                        fallbackHelper.ffmkfr();
                        this.wwqvhk(decoder, bytes == byteStart);
                        break;
                    }
                }
                else
                {
                    // With the output full, the unread byte is stepped back and left for the next
                    // call.
                    if (chars >= charEnd)
                    {
                        bytes -= yexryu.qobowp(0);
                        this.wwqvhk(decoder, bytes == byteStart);
                        break;
                    }
                    *chars = ch;
                    chars = (char*)((byte*)chars + yexryu.qobowp(3));
                }
            }

            if (decoder != null)
            {
                decoder.qbwcgr = (int)((bytes - byteStart) / yexryu.qobowp(0));
            }
            return (int)(((byte*)chars - (byte*)charStart) / yexryu.qobowp(3));
        }

        public override int GetMaxByteCount(int charCount)
        {
            // Rejects charCount below yexryu.qobowp(1).
            if (charCount < yexryu.qobowp(1))
            {
                throw new System.ArgumentOutOfRangeException(yexryt.qobowp(569358), yexrxv.oykdbw);
            }
            // The worst case is (charCount + yexryu.qobowp(0)) bytes, multiplied by the fallback's
            // MaxCharCount when that exceeds yexryu.qobowp(0). It is held in a long so the product
            // cannot overflow before the check against yexryu.qobowp(1152).
            long maxBytes = (long)charCount + yexryu.qobowp(0);
            if (this.EncoderFallback.MaxCharCount > yexryu.qobowp(0))
            {
                maxBytes = maxBytes * this.EncoderFallback.MaxCharCount;
            }
            if (maxBytes > yexryu.qobowp(1152))
            {
                throw new System.ArgumentOutOfRangeException(yexryt.qobowp(569358), yexrxv.oykdcc);
            }
            return (int)maxBytes;
        }

        public override int GetMaxCharCount(int byteCount)
        {
            if (byteCount < yexryu.qobowp(1))
            {
                throw new System.ArgumentOutOfRangeException(yexryt.qobowp(569344), yexrxv.oykdbw);
            }
            // Same bound as GetMaxByteCount but without the extra unit, using the decoder
            // fallback's MaxCharCount.
            long maxChars = byteCount;
            if (this.DecoderFallback.MaxCharCount > yexryu.qobowp(0))
            {
                maxChars = maxChars * this.DecoderFallback.MaxCharCount;
            }
            if (maxChars > yexryu.qobowp(1152))
            {
                throw new System.ArgumentOutOfRangeException(yexryt.qobowp(569344), yexrxv.oykdce);
            }
            return (int)maxChars;
        }

        public override bool IsSingleByte
        {
            get
            {
                return yexryu.qobowp(0) != 0;
            }
        }
    }
}
