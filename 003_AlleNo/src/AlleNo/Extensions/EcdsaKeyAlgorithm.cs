/*
 * An ECDsa-derived type that reports missing platform support instead of doing elliptic-curve
 * work. Each of the four constructors throws PlatformNotSupportedException with the shared message
 * qqyryd.ojfjya. Because the class is sealed, no instance can be obtained. Every property and
 * operation throws the same exception; only Dispose(bool) returns normally.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Security.Cryptography;

namespace AlleNo.Extensions
{
    internal sealed class EcdsaKeyAlgorithm : ECDsa
    {
        public EcdsaKeyAlgorithm()
        {
            // The message comes from qqyryd.ojfjya, so every throw in this type carries the same
            // text.
            throw new PlatformNotSupportedException(qqyryd.ojfjya);
        }

        public EcdsaKeyAlgorithm(int keySize)
        {
            throw new PlatformNotSupportedException(qqyryd.ojfjya);
        }

        public EcdsaKeyAlgorithm(qqyryi key)
        {
            throw new PlatformNotSupportedException(qqyryd.ojfjya);
        }

        public EcdsaKeyAlgorithm(ECCurve curve)
        {
            throw new PlatformNotSupportedException(qqyryd.ojfjya);
        }

        /// <summary>
        /// HashAlgorithm and Key are new members rather than overrides, typed qqyryf and qqyryi;
        /// all of their accessors throw.
        /// </summary>
        public qqyryf HashAlgorithm { get => throw new PlatformNotSupportedException(qqyryd.ojfjya); set => throw new PlatformNotSupportedException(qqyryd.ojfjya); }
        public qqyryi Key => throw new PlatformNotSupportedException(qqyryd.ojfjya);

        /// <summary>
        /// Overriding KeySize and LegalKeySizes means the base class's key-size storage and
        /// validation are never reached, and reads and writes both throw.
        /// </summary>
        public override int KeySize { get => throw new PlatformNotSupportedException(qqyryd.ojfjya); set => throw new PlatformNotSupportedException(qqyryd.ojfjya); }
        public override KeySizes[] LegalKeySizes => throw new PlatformNotSupportedException(qqyryd.ojfjya);

        /// <summary>
        /// Left empty so that Dispose(), which calls this override, finishes without throwing; it
        /// is the only member here that does.
        /// </summary>
        protected override void Dispose(bool disposing) { }

        public override ECParameters ExportExplicitParameters(bool includePrivateParameters)
        {
            throw new PlatformNotSupportedException(qqyryd.ojfjya);
        }

        public override ECParameters ExportParameters(bool includePrivateParameters)
        {
            throw new PlatformNotSupportedException(qqyryd.ojfjya);
        }

        public void FromXmlString(string xml, qqyryx format)
        {
            throw new PlatformNotSupportedException(qqyryd.ojfjya);
        }

        public override void GenerateKey(ECCurve curve)
        {
            throw new PlatformNotSupportedException(qqyryd.ojfjya);
        }

        /// <summary>
        /// ECDsa's inherited SignData and VerifyData overloads that take a HashAlgorithmName hash
        /// through HashData before signing or verifying, so those paths also fail here.
        /// </summary>
        protected override byte[] HashData(byte[] data, int offset, int count, HashAlgorithmName hashAlgorithm)
        {
            throw new PlatformNotSupportedException(qqyryd.ojfjya);
        }

        protected override byte[] HashData(System.IO.Stream data, HashAlgorithmName hashAlgorithm)
        {
            throw new PlatformNotSupportedException(qqyryd.ojfjya);
        }

        public override void ImportParameters(ECParameters parameters)
        {
            throw new PlatformNotSupportedException(qqyryd.ojfjya);
        }

        /// <summary>
        /// These SignData overloads take no HashAlgorithmName, so they sit beside ECDsa's own
        /// overloads rather than replacing them; each one throws.
        /// </summary>
        public byte[] SignData(byte[] data)
        {
            throw new PlatformNotSupportedException(qqyryd.ojfjya);
        }

        public byte[] SignData(byte[] data, int offset, int count)
        {
            throw new PlatformNotSupportedException(qqyryd.ojfjya);
        }

        public byte[] SignData(System.IO.Stream data)
        {
            throw new PlatformNotSupportedException(qqyryd.ojfjya);
        }

        /// <summary>
        /// Signing a precomputed hash throws as well, so no signature is produced through this
        /// type.
        /// </summary>
        public override byte[] SignHash(byte[] hash)
        {
            throw new PlatformNotSupportedException(qqyryd.ojfjya);
        }

        public string ToXmlString(qqyryx format)
        {
            throw new PlatformNotSupportedException(qqyryd.ojfjya);
        }

        /// <summary>
        /// These VerifyData overloads, like SignData, take no hash name and throw for every input,
        /// including a null signature.
        /// </summary>
        public bool VerifyData(byte[] data, byte[] signature)
        {
            throw new PlatformNotSupportedException(qqyryd.ojfjya);
        }

        public bool VerifyData(byte[] data,int offset, int count, byte[] signature)
        {
            throw new PlatformNotSupportedException(qqyryd.ojfjya);
        }

        public bool VerifyData(System.IO.Stream data, byte[] signature)
        {
            throw new PlatformNotSupportedException(qqyryd.ojfjya);
        }

        /// <summary>
        /// Verifying a precomputed hash throws instead of returning false, so callers get an
        /// exception rather than a failed check.
        /// </summary>
        public override bool VerifyHash(byte[] hash, byte[] signature)
        {
            throw new PlatformNotSupportedException(qqyryd.ojfjya);
        }
    }
}
