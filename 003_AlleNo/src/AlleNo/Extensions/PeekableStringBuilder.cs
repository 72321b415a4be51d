/*
 * Runs byte buffers through an ExcelSecureStringEncryption built from an ExcelCipherEngine and
 * ExcelCipherPadding, using UTF-8 for text. Peek methods pass true to Init and Parse methods pass
 * false. Safe variants add text handling: SafePeek turns a string into UTF-8 bytes and encodes the
 * output as Base64 or a supplied IEncoding, and SafeParse does the reverse. Each call builds a new
 * encryption object and stores it in _encryption, so all calls on one instance share that field.
 */
using System;
using System.Text;

namespace AlleNo.Extensions
{
    internal sealed class PeekableStringBuilder
    {
        private readonly Encoding _encoding;
        private readonly IExcelCipherEngine _cipherEngine;
        private ExcelSecureStringEncryption _encryption;
        private IExcelCipherPadding _padding;

        public PeekableStringBuilder()
        {
            _cipherEngine = new ExcelCipherEngine();
            _encoding = Encoding.UTF8;
            _padding = new ExcelCipherPadding();
        }

        /// <summary>
        /// A null inputValue makes Encoding.GetBytes throw ArgumentNullException before any cipher
        /// work.
        /// </summary>
        public string SafePeek(string inputValue, byte[] symmetricKey)
        {
            return Convert.ToBase64String(InternalPeek(true, _encoding.GetBytes(inputValue), symmetricKey));
        }

        public string SafePeek(string inputValue, byte[] symmetricKey, Babel.Licensing.IEncoding baseNEncoding)
        {
            byte[] inputBuffer = _encoding.GetBytes(inputValue);

            byte[] buffer = InternalPeek(true, inputBuffer, symmetricKey);
            string result = baseNEncoding.Encode(buffer);
            return result;
        }

        public byte[] Peek(byte[] inputBuffer, byte[] symmetricKey)
        {
            return InternalPeek(true, inputBuffer, symmetricKey);
        }

        /// <summary>
        /// Invalid Base64 makes FromBase64String throw FormatException before InternalPeek runs, so
        /// it is not wrapped.
        /// </summary>
        public string SafeParse(string inputValue, byte[] symmetricKey)
        {
            var result = InternalPeek(false,
                Convert.FromBase64String(inputValue),
                symmetricKey);

            return _encoding.GetString(result, 0, result.Length);
        }

        public string SafeParse(string inputValue, byte[] symmetricKey, Babel.Licensing.IEncoding baseNEncoding)
        {
            var inputBuffer = baseNEncoding.Decode(inputValue);
            var result = InternalPeek(false,
                inputBuffer,
                symmetricKey);

            var str = _encoding.GetString(result, 0, result.Length);
            return str;
        }

        public byte[] Parse(byte[] inputBuffer, byte[] symmetricKey)
        {
            return InternalPeek(false,
                inputBuffer,
                symmetricKey);
        }

        private byte[] InternalPeek(
            bool safePeek,
            byte[] inputBuffer,
            byte[] myTranslateSafeSymmetricKey)
        {
            try
            {
                // The constructor always sets _padding, so the padded form is used unless the
                // field becomes null.
                _encryption = (_padding != null) ?
                    new ExcelSecureStringEncryption(_cipherEngine, _padding)
                    : new ExcelSecureStringEncryption(_cipherEngine);

                // The key bytes are wrapped in ExcelSymmetricKey, and the direction flag is passed
                // on unchanged.
                _encryption.Init(safePeek,
                    new ExcelSymmetricKey(myTranslateSafeSymmetricKey));

                byte[] result = _encryption.Process(inputBuffer);
                return result;
            }
            catch (InternalProviderException ex)
            {
                // Only InternalProviderException is converted here, and only its message is kept;
                // other exceptions propagate as they are.
                throw new InvalidOperationException(ex.Message);
            }
        }
    }
}
