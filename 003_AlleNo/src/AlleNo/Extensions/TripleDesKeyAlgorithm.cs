/*
 * A TripleDES-derived type that signals missing platform support. All four constructors throw
 * PlatformNotSupportedException with qqyryd.ojfjya, including those taking a key name, a
 * KeyStorageProvider and qqyryn open options. Key, KeySize, key and IV generation, and both
 * encryptor and decryptor factories throw the same way.
 */
using System;
using System.Security.Cryptography;

namespace AlleNo.Extensions
{
    internal sealed class TripleDesKeyAlgorithm : TripleDES
    {
        public TripleDesKeyAlgorithm()
        {
            throw new PlatformNotSupportedException(qqyryd.ojfjya);
        }

        public TripleDesKeyAlgorithm(string keyName)
        {
            throw new PlatformNotSupportedException(qqyryd.ojfjya);
        }

        /// <summary>
        /// KeyStorageProvider cannot be constructed and its static instances throw when read, so no
        /// provider instance can reach this overload.
        /// </summary>
        public TripleDesKeyAlgorithm(string keyName, KeyStorageProvider provider)
        {
            throw new PlatformNotSupportedException(qqyryd.ojfjya);
        }

        public TripleDesKeyAlgorithm(string keyName, KeyStorageProvider provider, qqyryn openOptions)
        {
            throw new PlatformNotSupportedException(qqyryd.ojfjya);
        }

        /// <summary>
        /// Overriding Key and KeySize bypasses TripleDES's own key-length checks; neither getter
        /// nor setter returns.
        /// </summary>
        public override byte[] Key { get => throw new PlatformNotSupportedException(qqyryd.ojfjya); set => throw new PlatformNotSupportedException(qqyryd.ojfjya); }
        public override int KeySize { get => throw new PlatformNotSupportedException(qqyryd.ojfjya); set => throw new PlatformNotSupportedException(qqyryd.ojfjya); }

        /// <summary>
        /// The parameterless and explicit key/IV forms both throw, so no transform object is
        /// produced.
        /// </summary>
        public override ICryptoTransform CreateDecryptor()
        {
            throw new PlatformNotSupportedException(qqyryd.ojfjya);
        }

        public override ICryptoTransform CreateDecryptor(byte[] rgbKey, byte[] rgbIV)
        {
            throw new PlatformNotSupportedException(qqyryd.ojfjya);
        }

        public override ICryptoTransform CreateEncryptor()
        {
            throw new PlatformNotSupportedException(qqyryd.ojfjya);
        }

        public override ICryptoTransform CreateEncryptor(byte[] rgbKey, byte[] rgbIV)
        {
            throw new PlatformNotSupportedException(qqyryd.ojfjya);
        }

        /// <summary>
        /// Left empty so that disposal completes without an exception, unlike every other member.
        /// </summary>
        protected override void Dispose(bool disposing) { }

        public override void GenerateIV()
        {
            throw new PlatformNotSupportedException(qqyryd.ojfjya);
        }

        public override void GenerateKey()
        {
            throw new PlatformNotSupportedException(qqyryd.ojfjya);
        }
    }
}
