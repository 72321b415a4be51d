/*
 * Reads and writes ASN.1 data for cryptographic code. MemoryReader holds the unread part of a byte
 * span: each Peek method decodes the element at the front and leaves it there, and each Read
 * method decodes it and then drops its bytes, so calls consume elements in encoding order.
 * ReadSetOf returns a child reader over a SET's contents while the parent moves past the whole
 * SET. AsnWriterExtensions report ArgumentException from AsnWriter as CryptographicException, and
 * RentAndEncode encodes into a CryptoPool array.
 */
using System;
using System.Formats.Asn1;
using System.Numerics;
using System.Security.Cryptography;

namespace AlleNo.Extensions
{
    /// <summary>
    /// Because this is a struct, assigning or passing it by value copies the current position, and
    /// each copy then advances on its own.
    /// </summary>
    internal ref struct MemoryReader
    {
        /// <summary>
        /// Used only for its length: a reader over one byte still has data, so its ThrowIfNotEmpty
        /// always throws.
        /// </summary>
        private static readonly byte[] SingleByte = new byte[1];

        /// <summary>
        /// The unread bytes; every Read method shrinks it from the front by the bytes the decoder
        /// reports.
        /// </summary>
        private ReadOnlySpan<byte> _span;

        private readonly AsnEncodingRules _options;

        internal bool HasData
        {
            get
            {
                return !_span.IsEmpty;
            }
        }

        internal MemoryReader(ReadOnlySpan<byte> span, AsnEncodingRules options)
        {
            _span = span;
            _options = options;
        }

        /// <summary>
        /// Throws the same exception type AsnReader uses for trailing data, by handing the check to
        /// a reader that is never empty.
        /// </summary>
        internal void ThrowIfNotEmpty()
        {
            if (!_span.IsEmpty)
            {
                new AsnReader(SingleByte, _options, default(AsnReaderOptions)).ThrowIfNotEmpty();
            }
        }

        /// <summary>
        /// Decodes only the identifier octets and never moves the position.
        /// </summary>
        internal Asn1Tag PeekTag()
        {
            int bytesRead;
            return Asn1Tag.Decode(_span, out bytesRead);
        }

        /// <summary>
        /// For the bytes 04 02 AA BB 05 00, contentOffset is 2, length is 2 and bytesRead is 4, so
        /// this returns AA BB while PeekEncodedValue returns 04 02 AA BB.
        /// </summary>
        internal ReadOnlySpan<byte> PeekContentBytes()
        {
            int contentOffset;
            int length;
            int bytesRead;
            AsnDecoder.ReadEncodedValue(_span, _options, out contentOffset, out length, out bytesRead);
            return _span.Slice(contentOffset, length);
        }

        internal ReadOnlySpan<byte> PeekEncodedValue()
        {
            int contentOffset;
            int length;
            int bytesRead;
            AsnDecoder.ReadEncodedValue(_span, _options, out contentOffset, out length, out bytesRead);
            return _span.Slice(0, bytesRead);
        }

        /// <summary>
        /// The full element, tag and length included, is consumed and returned, which lets a caller
        /// copy or re-decode it unchanged.
        /// </summary>
        internal ReadOnlySpan<byte> ReadEncodedValue()
        {
            ReadOnlySpan<byte> memory = PeekEncodedValue();
            _span = _span.Slice(memory.Length);
            return memory;
        }

        internal bool ReadBoolean(Asn1Tag? expectedTag = null)
        {
            int bytesRead;
            // If the decoder throws, the slice below is never reached, so the position stays on
            // the element that failed; every Read method here follows this pattern.
            bool result = AsnDecoder.ReadBoolean(_span, _options, out bytesRead, expectedTag);
            _span = _span.Slice(bytesRead);
            return result;
        }

        internal BigInteger ReadInteger(Asn1Tag? expectedTag = null)
        {
            int bytesRead;
            BigInteger result = AsnDecoder.ReadInteger(_span, _options, out bytesRead, expectedTag);
            _span = _span.Slice(bytesRead);
            return result;
        }

        internal bool TryReadInt32(out int value, Asn1Tag? expectedTag = null)
        {
            int bytesRead;
            bool result = AsnDecoder.TryReadInt32(_span, _options, out value, out bytesRead, expectedTag);
            _span = _span.Slice(bytesRead);
            return result;
        }

        internal ReadOnlySpan<byte> ReadIntegerBytes(Asn1Tag? expectedTag = null)
        {
            int bytesRead;
            ReadOnlySpan<byte> result = AsnDecoder.ReadIntegerBytes(_span, _options, out bytesRead, expectedTag);
            _span = _span.Slice(bytesRead);
            return result;
        }

        /// <summary>
        /// The library returns true with value as a slice of the input when the encoding is
        /// primitive, and false when it is constructed.
        /// </summary>
        internal bool TryReadPrimitiveBitString(out int unusedBitCount, out ReadOnlySpan<byte> value, Asn1Tag? expectedTag = null)
        {
            int bytesRead;
            bool result = AsnDecoder.TryReadPrimitiveBitString(_span, _options, out unusedBitCount, out value, out bytesRead, expectedTag);
            _span = _span.Slice(bytesRead);
            return result;
        }

        /// <summary>
        /// Unlike the Try form, this returns a new array and also accepts constructed encodings
        /// where the rules allow them.
        /// </summary>
        internal byte[] ReadBitString(out int unusedBitCount, Asn1Tag? expectedTag = null)
        {
            int bytesRead;
            byte[] result = AsnDecoder.ReadBitString(_span, _options, out unusedBitCount, out bytesRead, expectedTag);
            _span = _span.Slice(bytesRead);
            return result;
        }

        internal E ReadNamedBitListValue<E>(Asn1Tag? expectedTag = null) where E : Enum
        {
            int bytesRead;
            E result = AsnDecoder.ReadNamedBitListValue<E>(_span, _options, out bytesRead, expectedTag);
            _span = _span.Slice(bytesRead);
            return result;
        }

        internal bool TryReadPrimitiveOctetString(out ReadOnlySpan<byte> value, Asn1Tag? expectedTag = null)
        {
            int bytesRead;
            bool result = AsnDecoder.TryReadPrimitiveOctetString(_span, _options, out value, out bytesRead, expectedTag);
            _span = _span.Slice(bytesRead);
            return result;
        }

        internal byte[] ReadOctetString(Asn1Tag? expectedTag = null)
        {
            int bytesRead;
            byte[] result = AsnDecoder.ReadOctetString(_span, _options, out bytesRead, expectedTag);
            _span = _span.Slice(bytesRead);
            return result;
        }

        internal string ReadObjectIdentifier(Asn1Tag? expectedTag = null)
        {
            int bytesRead;
            string result = AsnDecoder.ReadObjectIdentifier(_span, _options, out bytesRead, expectedTag);
            _span = _span.Slice(bytesRead);
            return result;
        }

        internal MemoryReader ReadSetOf(Asn1Tag? expectedTag = null, bool skipSortOrderValidation = false)
        {
            int contentOffset;
            int length;
            int bytesRead;
            // skipSortOrderValidation is passed to the decoder, which otherwise checks the element
            // order the encoding rules require.
            AsnDecoder.ReadSetOf(_span, _options, out contentOffset, out length, out bytesRead, skipSortOrderValidation, expectedTag);
            ReadOnlySpan<byte> content = _span.Slice(contentOffset, length);
            _span = _span.Slice(bytesRead);
            // The child reader shares the parent's encoding rules and sees only the SET contents;
            // the parent has already moved past the whole SET.
            return new MemoryReader(content, _options);
        }

        internal DateTimeOffset ReadUtcTime(Asn1Tag? expectedTag = null)
        {
            int bytesRead;
            // 2049 is the largest year a two-digit year maps to, so "49" becomes 2049 and "50"
            // becomes 1950.
            DateTimeOffset result = AsnDecoder.ReadUtcTime(_span, _options, out bytesRead, 2049, expectedTag);
            _span = _span.Slice(bytesRead);
            return result;
        }

        internal DateTimeOffset ReadGeneralizedTime(Asn1Tag? expectedTag = null)
        {
            int bytesRead;
            DateTimeOffset result = AsnDecoder.ReadGeneralizedTime(_span, _options, out bytesRead, expectedTag);
            _span = _span.Slice(bytesRead);
            return result;
        }

        /// <summary>
        /// encodingType selects which universal string type is decoded.
        /// </summary>
        internal string ReadCharacterString(UniversalTagNumber encodingType, Asn1Tag? expectedTag = null)
        {
            int bytesRead;
            string result = AsnDecoder.ReadCharacterString(_span, _options, encodingType, out bytesRead, expectedTag);
            _span = _span.Slice(bytesRead);
            return result;
        }

        internal E ReadEnumeratedValue<E>(Asn1Tag? expectedTag = null) where E : Enum
        {
            int bytesRead;
            E result = AsnDecoder.ReadEnumeratedValue<E>(_span, _options, out bytesRead, expectedTag);
            _span = _span.Slice(bytesRead);
            return result;
        }
    }
    internal static class AsnWriterExtensions
    {
        internal static void WriteEncodedValueForCrypto(this AsnWriter writer, ReadOnlySpan<byte> value)
        {
            try
            {
                writer.WriteEncodedValue(value);
            }
            catch (ArgumentException ex)
            {
                // SR.Argument_InvalidValue becomes the message, and the original exception is kept
                // as the inner exception.
                throw new CryptographicException(SR.Argument_InvalidValue, ex);
            }
        }

        internal static void WriteObjectIdentifierForCrypto(this AsnWriter writer, string value)
        {
            try
            {
                writer.WriteObjectIdentifier(value, null);
            }
            catch (ArgumentException ex)
            {
                throw new CryptographicException(SR.Argument_InvalidValue, ex);
            }
        }

        internal static ArraySegment<byte> RentAndEncode(this AsnWriter writer)
        {
            // The array comes from CryptoPool and is sized by GetEncodedLength.
            byte[] array = CryptoPool.Rent(writer.GetEncodedLength());
            int result = writer.Encode(array);
            // Encode returns the number of bytes written, so the segment covers only the encoded
            // bytes, not the whole rented array.
            return new ArraySegment<byte>(array, 0, result);
        }
    }
}
