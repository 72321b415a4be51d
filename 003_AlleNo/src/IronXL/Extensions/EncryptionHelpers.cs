/*
 * Decrypts AES counter-mode data read from a stream and checks its HMAC-SHA1 tag, and also defines
 * small event-argument types. AESStreamCryptoTransform derives a cipher key, an HMAC key and two
 * verifier bytes from a password and salt with PBKDF2. It then XORs data with AES-encrypted
 * counter blocks while feeding the ciphertext into the HMAC. AESCryptoStream reads the source
 * through a buffer that always holds back the trailing 10-byte tag from decryption, then compares
 * that tag with the first ten bytes of the HMAC. AESEncryption fixes the block size at 128 bits
 * and the key at 256 bits, and returns AESEncryptMessage or AESDecryptMessage transforms built
 * from its key.
 */
using System;
using System.IO;
using System.Security.Cryptography;

namespace IronXL.Extensions
{
    internal sealed class AESEncryption : SymmetricAlgorithm
    {
        const int DEFAULT_BLOCK_SIZE = 128;
        const int ENCRYPTION_KEYSIZE = 256;

        /// <summary>
        /// Holds the 32-byte key; it stays null until set, generated, or passed to CreateEncryptor
        /// or CreateDecryptor, and a Key read while null generates a random one.
        /// </summary>
        byte[] _encryptionKey;

        public override int BlockSize
        {
            get { return DEFAULT_BLOCK_SIZE; }
            set
            {
                // Setting 128 again does nothing; any other value throws.
                if (value != DEFAULT_BLOCK_SIZE)
                {
                    throw new CryptographicException("Cannot change block size on the fly");
                }
            }
        }
        public override KeySizes[] LegalKeySizes
        {
            get
            {
                // Using literal constants for ease of comprehension only - to demonstrate that this is about AES-256
                KeySizes[] sizes = new KeySizes[] { new KeySizes(256, 256, 1) };
                return sizes;
            }
        }
        /// <summary>
        /// Does nothing, because the transforms created below are given only the key and rgbIV is
        /// never used.
        /// </summary>
        public override void GenerateIV()
        {
        }
        public override KeySizes[] LegalBlockSizes
        {
            get
            {
                // Using literal constants for ease of comprehension only - to demonstrate that this is about AES-256
                KeySizes[] sizes = new KeySizes[] { new KeySizes(128, 128, 1) };
                return sizes;
            }
        }
        public override byte[] Key
        {
            get
            {
                if (_encryptionKey == null)
                {
                    GenerateKey();
                }
                // Returns a copy, so a caller changing the array cannot alter the stored key.
                return (byte[])_encryptionKey.Clone();
            }
            set
            {
                if (value == null)
                {
                    throw new ArgumentNullException("Key");
                }
                // 256 / 8 = 32 bytes, so a 16- or 24-byte AES key is rejected.
                if (value.Length != 256 / 8)
                {
                    throw new CryptographicException("Key must be a 256 bit byte array");
                }
                _encryptionKey = (byte[])value.Clone();
            }
        }
        public override void GenerateKey()
        {
            _encryptionKey = new byte[ENCRYPTION_KEYSIZE / 8];
            using (var rng = RandomNumberGenerator.Create())
            {
                rng.GetBytes(_encryptionKey);
            }
        }
        public override ICryptoTransform CreateEncryptor(byte[] rgbKey, byte[] rgbIV)
        {
            // The array is stored as given, and Key then passes a clone of it to the transform; a
            // null rgbKey makes Key generate a random key instead.
            _encryptionKey = rgbKey;
            var encryptor = new AESEncryptMessage(Key);
            return encryptor;
        }
        public override ICryptoTransform CreateDecryptor(byte[] rgbKey, byte[] rgbIV)
        {
            _encryptionKey = rgbKey;
            var decryptor = new AESDecryptMessage(Key);
            return decryptor;
        }
    }

    /// <summary>
    /// Creates cryptographic stream
    /// </summary>
    internal sealed class AESCryptoStream : CryptoStream
    {
        /// <summary>
        /// The last ten bytes of the source stream are the authentication tag, not ciphertext.
        /// </summary>
        const int tagLength = 10;
        const int blockLength = 16;

        Stream _stream;
        AESStreamCryptoTransform _decryptor;

        /// <summary>
        /// Read-ahead window: bytes from startOfBuffer up to endOfBuffer have been read from
        /// _stream but not yet decrypted.
        /// </summary>
        byte[] buffer;
        int endOfBuffer;
        int startOfBuffer;
        int minimumBufferedBytes;
        public AESCryptoStream(Stream stream, AESStreamCryptoTransform transform, CryptoStreamMode mode)
            : base(stream, transform, mode)
        {
            this._stream = stream;

            this._decryptor = transform;

            // 16 + 10 = 26. A full block is decrypted only when a tag's worth of bytes sits behind
            // it, so the tag never reaches the decryptor.
            this.minimumBufferedBytes = blockLength + tagLength;

            this.buffer = new byte[1023];

            // The base constructor has already run, so write mode fails only after construction.
            if (mode != CryptoStreamMode.Read)
            {
                throw new Exception("Only read mode is supported");
            }
        }
        /// <summary>
        /// Decrypts block by block; the caller's buffer must take whole blocks of 16 bytes.
        /// </summary>
        /// <exception cref="Exception"></exception>
        public override int Read(byte[] buffer, int offset, int count)
        {
            int bytesRead = 0;

            while (bytesRead < count)
            {
                int remainingByteCount = endOfBuffer - startOfBuffer;
                // Tops the window up to 26 bytes; for example, with 4 bytes left over, 22 more are
                // requested.
                int bytesWanted = minimumBufferedBytes - remainingByteCount;

                // Make space in the buffer
                if (this.buffer.Length - endOfBuffer < bytesWanted)
                {
                    // Moves the unread bytes to the front of the 1023-byte buffer when the free
                    // space after endOfBuffer is smaller than the request.
                    for (int i = 0, j = startOfBuffer; endOfBuffer > j; j++, i++)
                    {
                        this.buffer[i] = this.buffer[j];
                    }
                    endOfBuffer -= startOfBuffer;
                    startOfBuffer = 0;
                }

                // Stream.Read may return fewer bytes than asked, or 0 at end of stream; the checks
                // below treat a window under 26 bytes as the final segment.
                int numBytesCopied = _stream.Read(this.buffer, endOfBuffer, bytesWanted);
                endOfBuffer += numBytesCopied;

                remainingByteCount = endOfBuffer - startOfBuffer;
                if (remainingByteCount >= minimumBufferedBytes)
                {
                    // Decrypts one block straight into the caller's array and advances both the
                    // window start and the caller's offset by 16.
                    _decryptor.TransformBlock(this.buffer, startOfBuffer, blockLength, buffer, offset);
                    bytesRead += blockLength;
                    offset += blockLength;
                    startOfBuffer += blockLength;
                    continue;
                }

                if (remainingByteCount > tagLength)
                {
                    // Everything except the last ten bytes is the final partial block; for
                    // example, 19 bytes left gives 9 decrypted bytes and a 10-byte tag.
                    int decryptCount = remainingByteCount - tagLength;
                    _decryptor.TransformBlock(this.buffer, startOfBuffer, decryptCount, buffer, offset);
                    bytesRead += decryptCount;
                    startOfBuffer += decryptCount;
                }
                else if (remainingByteCount < tagLength)
                {
                    // Fewer than ten bytes cannot hold the tag.
                    throw new Exception("Exception While Decryption");
                }

                /* The end, read tag and validate it */
                byte[] tag = _decryptor.GetTag();
                // Each byte pair's XOR is ORed in, so all ten comparisons run wherever a mismatch
                // occurs, and any nonzero bit fails the check.
                int difference = 0;
                for (int i = 0; i < tagLength; i++)
                {
                    difference |= tag[i] ^ this.buffer[startOfBuffer + i];
                }
                if (difference != 0)
                    throw new Exception("Exception While Decryption");
                // Returns right after checking the tag, even if count has not been reached.
                return bytesRead;
            }

            return bytesRead;
        }
    }

    /// <summary>
    /// Encrypts or decrypts in counter mode and keeps an HMAC-SHA1 over the ciphertext.
    /// </summary>
    internal sealed class AESStreamCryptoTransform : ICryptoTransform, IDisposable
    {
        const int PASSWORD_VERIFIER_SIZE = 2;
        const int KEY_DERIVATION_ITERATIONS = 1000;
        const int BLOCK_SIZE = 16;      // size in bytes of AES block

        /// <summary>
        /// keySize is in bytes, 16 or 32, and the salt must be half of it, 8 or 16 bytes.
        /// </summary>
        public AESStreamCryptoTransform(string password, byte[] salt, int keySize, bool encrypting)
        {
            Rfc2898DeriveBytes keyBuilder;
            Aes aes;
            byte[] key;
            byte[] hmacKey;

            // check given key parameter
            if (keySize != 16 && keySize != 32)
                throw new Exception("KeySize parameter must be: 128 or 256. Value used: " + keySize);

            // check given salt parameter
            if (salt.Length != keySize / 2)
                throw new Exception("IV size in bytes must be equal to half the key-size in bytes. Expected: " + (keySize / 2) + " Key-size given: " + keySize);

            _keySize = keySize;

            // derive key and hmac bytes
            keyBuilder = new Rfc2898DeriveBytes(password, salt, KEY_DERIVATION_ITERATIONS);
            // The order matters: the cipher key, then the HMAC key, then the two verifier bytes
            // all come from one PBKDF2 output sequence, so reordering these calls changes every
            // value.
            key = keyBuilder.GetBytes(_keySize);
            hmacKey = keyBuilder.GetBytes(_keySize);
            _iv = keyBuilder.GetBytes(PASSWORD_VERIFIER_SIZE);

            // prepare the counter encryption
            aes = Aes.Create();
            // ECB with a zero IV only turns counter blocks into keystream; the running counter
            // supplies the variation between blocks.
            aes.Mode = CipherMode.ECB;
            _cryptoTransform = aes.CreateEncryptor(key, new byte[BLOCK_SIZE]);
            _blockCounter = new byte[_keySize];
            _buffer = new byte[_keySize];
            // Starting at BLOCK_SIZE forces a keystream block on the first byte, so the first
            // counter value used is 1.
            _indexInCounter = BLOCK_SIZE;

            // hmac
            _hmac = IncrementalHash.CreateHMAC(HashAlgorithmName.SHA1, hmacKey);
            _encrypting = encrypting;
        }
        public int TransformBlock(byte[] inputBuffer, int inputOffset, int inputCount, byte[] outputBuffer, int outputOffset)
        {
            // during decryption the HMAC is taken over the input
            if (!_encrypting)
            {
                // The HMAC always covers ciphertext: the input before decryption, or the output
                // after encryption. Both directions therefore get the same tag for the same
                // ciphertext.
                _hmac.AppendData(inputBuffer, inputOffset, inputCount);
            }

            // decrypt or encrypt the data, through our transform(Encrypt, Decrypt)
            for (var byteCounter = 0; byteCounter < inputCount; byteCounter++)
            {
                if (_indexInCounter == BLOCK_SIZE)
                {
                    // generate next counter (=IV)
                    var counterModifier = 0;
                    // Little-endian increment: byte 0 is bumped, and a byte that wraps to 0
                    // carries into the next one, so FF 00 becomes 00 01.
                    while (++_blockCounter[counterModifier] == 0)
                    {
                        counterModifier++;
                    }
                    // encrypt the counter, and initialize index
                    _cryptoTransform.TransformBlock(_blockCounter, 0, _keySize, _buffer, 0);
                    // Each keystream block is used for the next 16 bytes before a new counter is
                    // encrypted.
                    _indexInCounter = 0;
                }

                // XOR with stream
                outputBuffer[byteCounter + outputOffset] = (byte)(inputBuffer[byteCounter + inputOffset] ^ _buffer[_indexInCounter++]);
            }

            // during encryption the HMAC is taken over the output
            if (_encrypting)
            {
                _hmac.AppendData(outputBuffer, outputOffset, inputCount);
            }

            // return count of bytes written
            return inputCount;
        }
        public byte[] IV
        {
            get { return _iv; }
        }
        public byte[] GetTag()
        {
            if (_tag == null)
            {
                // Computed once and cached. GetHashAndReset clears the HMAC state, so data
                // transformed after the first call is not covered by the returned tag.
                _tag = _hmac.GetHashAndReset();
            }

            // returns the computed HMAC for the message
            return _tag;
        }
        public byte[] TransformFinalBlock(byte[] inputBuffer, int inputOffset, int inputCount)
        {
            throw new NotImplementedException("AESStreamCryptoTransform does not support final block transformation");
        }

        public int InputBlockSize => _keySize;
        public int OutputBlockSize => _keySize;
        public bool CanTransformMultipleBlocks => false;
        public bool CanReuseTransform => false;


        public void Dispose()
        {
            _cryptoTransform.Dispose();
        }


        /* Private stuff */
        int _keySize;
        // encryption/keys
        readonly ICryptoTransform _cryptoTransform;
        // buffers
        readonly byte[] _blockCounter;
        byte[] _buffer;
        int _indexInCounter;
        /// <summary>
        /// The two verifier bytes derived after both keys, exposed through IV.
        /// </summary>
        byte[] _iv;
        // etm (HMAC integrity)
        IncrementalHash _hmac;
        byte[] _tag;
        bool _encrypting;
    }


    /// <summary>
    /// Carries a file-extension name to handlers, which set Handled to claim it; Handled starts as
    /// false.
    /// </summary>
    internal class IsSupportedEventArgs : EventArgs
    {
        private string _fileExtName;
        private bool _handled;

        public IsSupportedEventArgs(string fileExtName)
        {
            this._handled = false;
            this._fileExtName = fileExtName;
        }

        public string Name => this._fileExtName;

        public bool Handled
        {
            get => this._handled;
            set => _handled = value;
        }
    }
}
