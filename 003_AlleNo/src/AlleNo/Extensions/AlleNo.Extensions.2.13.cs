/*
 * Provides RSA PKCS#1 signature descriptions for four hash functions, a string hash, and a
 * serializable type that refuses serialization. Each concrete description passes a digest
 * algorithm name to the abstract base and builds its own hash object in CreateDigest. The base
 * records RSA as the key algorithm and the PKCS#1 formatter and deformatter types. Its Create
 * methods build those types through CryptoConfig by name, then bind the caller's key and the
 * stored digest name. StringHash and UnsupportedSerializable stand alone and share no state with
 * the signature classes.
 */
using System;
using System.Runtime.Serialization;
using System.Security.Cryptography;

namespace AlleNo.Extensions
{
    internal abstract class RsaPkcs1SignatureDescription : SignatureDescription
    {
        public RsaPkcs1SignatureDescription(string digestAlgorithm)
        {
            // Assembly-qualified type names let CryptoConfig.CreateFromName resolve these types in
            // CreateFormatter and CreateDeformatter.
            base.KeyAlgorithm = typeof(RSA).AssemblyQualifiedName;
            base.DigestAlgorithm = digestAlgorithm;
            base.FormatterAlgorithm = typeof(RSAPKCS1SignatureFormatter).AssemblyQualifiedName;
            base.DeformatterAlgorithm = typeof(RSAPKCS1SignatureDeformatter).AssemblyQualifiedName;
        }

        public abstract override HashAlgorithm CreateDigest();

        public sealed override AsymmetricSignatureFormatter CreateFormatter(AsymmetricAlgorithm key)
        {
            // A new formatter is built on every call, so each caller gets its own instance bound
            // to the key it passed.
            AsymmetricSignatureFormatter asymmetricSignatureFormatter = (AsymmetricSignatureFormatter)CryptoConfig.CreateFromName(base.FormatterAlgorithm);
            asymmetricSignatureFormatter.SetKey(key);
            // The hash name comes from the subclass constructor, so the digest name a subclass
            // passes decides the hash the formatter expects.
            asymmetricSignatureFormatter.SetHashAlgorithm(base.DigestAlgorithm);
            return asymmetricSignatureFormatter;
        }

        public sealed override AsymmetricSignatureDeformatter CreateDeformatter(AsymmetricAlgorithm key)
        {
            // Mirrors CreateFormatter: verification uses the same digest name, so signatures made
            // by the formatter can be checked here.
            AsymmetricSignatureDeformatter asymmetricSignatureDeformatter = (AsymmetricSignatureDeformatter)CryptoConfig.CreateFromName(base.DeformatterAlgorithm);
            asymmetricSignatureDeformatter.SetKey(key);
            asymmetricSignatureDeformatter.SetHashAlgorithm(base.DigestAlgorithm);
            return asymmetricSignatureDeformatter;
        }
    }
    internal sealed class RsaPkcs1Sha1SignatureDescription : RsaPkcs1SignatureDescription
    {
        public RsaPkcs1Sha1SignatureDescription()
            : base(pymsgz.mckicg(929200))
        {
        }

        /// <summary>
        /// CreateDigest hands out a new hash object per call; the digest name sent to the base is
        /// set apart from it in the constructor.
        /// </summary>
        public sealed override HashAlgorithm CreateDigest()
        {
            return SHA1.Create();
        }
    }
    internal sealed class RsaPkcs1Sha256SignatureDescription : RsaPkcs1SignatureDescription
    {
        public RsaPkcs1Sha256SignatureDescription()
            : base(pymsgz.mckicg(929205))
        {
        }

        public sealed override HashAlgorithm CreateDigest()
        {
            return SHA256.Create();
        }
    }
    internal sealed class RsaPkcs1Sha512SignatureDescription : RsaPkcs1SignatureDescription
    {
        public RsaPkcs1Sha512SignatureDescription()
            : base(pymsgz.mckicg(929196))
        {
        }

        public sealed override HashAlgorithm CreateDigest()
        {
            return SHA512.Create();
        }
    }
    internal sealed class RsaPkcs1Sha384SignatureDescription : RsaPkcs1SignatureDescription
    {
        public RsaPkcs1Sha384SignatureDescription()
            : base(pymsgz.mckicg(929187))
        {
        }

        public sealed override HashAlgorithm CreateDigest()
        {
            return SHA384.Create();
        }
    }
    internal sealed class StringHash
    {
        /// <summary>
        /// Null returns 0. Otherwise the seed is XORed with each character, from the start index
        /// onward, and multiplied by a constant. The uint multiply wraps modulo 2^32 in the default
        /// unchecked context.
        /// </summary>
        internal static uint Compute(string text)
        {
            uint num = 0u;
            if (text == null)
            {
                return num;
            }
            num = (uint)pymsha.mckicj(52);
            for (int num2 = pymsha.mckicj(1); num2 < text.Length; num2 += pymsha.mckicj(0))
            {
                num = (text[num2] ^ num) * (uint)pymsha.mckicj(53);
            }
            return num;
        }
    }
    /// <summary>
    /// Takes a value in the constructor but keeps none; the properties and ToString return null.
    /// </summary>
    internal sealed class UnsupportedSerializable : ISerializable
    {
        private UnsupportedSerializable()
        {
        }

        public UnsupportedSerializable(string value)
        {
        }

        /// <summary>
        /// The deserialization constructor throws, so reading this type back from a stream fails.
        /// </summary>
        private UnsupportedSerializable(SerializationInfo info, StreamingContext context)
        {
            throw new PlatformNotSupportedException();
        }

        public string FirstValue
        {
            get
            {
                return null;
            }
        }

        public string SecondValue
        {
            get
            {
                return null;
            }
        }

        public override string ToString()
        {
            return null;
        }

        /// <summary>
        /// Throws as well, so writing an instance out also fails.
        /// </summary>
        void ISerializable.GetObjectData(SerializationInfo info, StreamingContext context)
        {
            throw new PlatformNotSupportedException();
        }
    }
}
