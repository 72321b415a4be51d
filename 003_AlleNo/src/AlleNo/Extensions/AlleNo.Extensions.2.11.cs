/*
 * Provides RSA PKCS#1 v1.5 signature descriptions that pair a digest with the framework's PKCS#1
 * formatter and deformatter, plus a string hash helper and a serialization stub. Each sealed
 * subclass passes a digest name to the abstract base constructor. That constructor records it
 * together with the RSA key type and the formatter and deformatter type names. CreateFormatter and
 * CreateDeformatter later resolve those names through CryptoConfig and set up the new object with
 * the caller's key and the stored digest name, while CreateDigest returns the matching hash
 * object.
 */
#nullable enable
using System;
using System.Runtime.CompilerServices;

namespace AlleNo.Extensions
{
    internal abstract class RsaPkcs1SignatureDescription : global::System.Security.Cryptography.SignatureDescription
    {
        public abstract override global::System.Security.Cryptography.HashAlgorithm CreateDigest();

        /// <summary>
        /// Storing assembly-qualified type names lets CryptoConfig.CreateFromName instantiate the
        /// formatter types even though no short alias is registered for them. The digest name is
        /// kept exactly as given.
        /// </summary>
        public RsaPkcs1SignatureDescription(string digestAlgorithm)
        {
            this.KeyAlgorithm = typeof(global::System.Security.Cryptography.RSA).AssemblyQualifiedName;
            this.DigestAlgorithm = digestAlgorithm;
            this.DeformatterAlgorithm = typeof(global::System.Security.Cryptography.RSAPKCS1SignatureDeformatter).AssemblyQualifiedName;
            this.FormatterAlgorithm = typeof(global::System.Security.Cryptography.RSAPKCS1SignatureFormatter).AssemblyQualifiedName;
        }

        public sealed override global::System.Security.Cryptography.AsymmetricSignatureDeformatter CreateDeformatter(global::System.Security.Cryptography.AsymmetricAlgorithm key)
        {
            // If the name cannot be resolved, CreateFromName returns null and SetKey below throws.
            // An object of another type makes the cast throw instead.
            global::System.Security.Cryptography.AsymmetricSignatureDeformatter result = (global::System.Security.Cryptography.AsymmetricSignatureDeformatter)global::System.Security.Cryptography.CryptoConfig.CreateFromName(this.DeformatterAlgorithm);
            result.SetKey(key);
            result.SetHashAlgorithm(this.DigestAlgorithm);
            return result;
        }

        public sealed override global::System.Security.Cryptography.AsymmetricSignatureFormatter CreateFormatter(global::System.Security.Cryptography.AsymmetricAlgorithm key)
        {
            // This resolves the type in the same way as CreateDeformatter, but here the hash
            // algorithm is set before the key.
            global::System.Security.Cryptography.AsymmetricSignatureFormatter result = (global::System.Security.Cryptography.AsymmetricSignatureFormatter)global::System.Security.Cryptography.CryptoConfig.CreateFromName(this.FormatterAlgorithm);
            result.SetHashAlgorithm(this.DigestAlgorithm);
            result.SetKey(key);
            return result;
        }

    }

    internal sealed class RsaPkcs1Sha1SignatureDescription : global::AlleNo.Extensions.RsaPkcs1SignatureDescription
    {
        /// <summary>
        /// The digest name comes from fkgozf.fmodpk and reaches the base constructor unchanged. The
        /// other three subclasses follow the same pattern with their own arguments.
        /// </summary>
        public RsaPkcs1Sha1SignatureDescription() :
        base(fkgozf.fmodpk(985100))
        {
        }

        /// <summary>
        /// Each call creates a new hash object, and the caller owns and disposes it.
        /// </summary>
        public sealed override global::System.Security.Cryptography.HashAlgorithm CreateDigest()
        {
            return global::System.Security.Cryptography.SHA1.Create();
        }
    }

    internal sealed class RsaPkcs1Sha256SignatureDescription : global::AlleNo.Extensions.RsaPkcs1SignatureDescription
    {
        public RsaPkcs1Sha256SignatureDescription() :
        base(fkgozf.fmodpk(985107))
        {
        }

        public override global::System.Security.Cryptography.HashAlgorithm CreateDigest()
        {
            return global::System.Security.Cryptography.SHA256.Create();
        }
    }

    internal sealed class RsaPkcs1Sha512SignatureDescription : global::AlleNo.Extensions.RsaPkcs1SignatureDescription
    {
        public RsaPkcs1Sha512SignatureDescription() :
        base(fkgozf.fmodpk(985112))
        {
        }

        public sealed override global::System.Security.Cryptography.HashAlgorithm CreateDigest()
        {
            return global::System.Security.Cryptography.SHA512.Create();
        }
    }

    internal sealed class RsaPkcs1Sha384SignatureDescription : global::AlleNo.Extensions.RsaPkcs1SignatureDescription
    {
        public RsaPkcs1Sha384SignatureDescription() :
        base(fkgozf.fmodpk(985121))
        {
        }

        public sealed override global::System.Security.Cryptography.HashAlgorithm CreateDigest()
        {
            return global::System.Security.Cryptography.SHA384.Create();
        }
    }

    internal sealed class StringHash
    {
        /// <summary>
        /// A null input returns 0. Otherwise the seed, the loop's start index and its step all come
        /// from fkgozg.fmodpn, so those values decide which characters are mixed in. An empty
        /// string returns the seed unchanged. Each visited character is XORed into the hash, and
        /// the result is multiplied by another fmodpn value; in an unchecked context the product
        /// wraps to its low 32 bits.
        /// </summary>
        internal static uint ComputeHash(string text)
        {
            uint hash = 0;
            if (text == null)
            {
                return hash;
            }

            hash = (uint)fkgozg.fmodpn(51);
            for (int i = fkgozg.fmodpn(1); i < text.Length; i += fkgozg.fmodpn(0))
            {
                hash = (text[i] ^ hash) * (uint)fkgozg.fmodpn(52);
            }

            return hash;
        }
    }

    /// <summary>
    /// Holds no state. Name, Detail and ToString all return null, and both ISerializable paths
    /// throw PlatformNotSupportedException, so instances can neither be serialized nor rebuilt by a
    /// formatter.
    /// </summary>
    internal sealed class SerializationStub : global::System.Runtime.Serialization.ISerializable
    {
        private SerializationStub()
        {
        }

        /// <summary>
        /// The text argument is discarded.
        /// </summary>
        public SerializationStub(string text)
        {
        }

        private SerializationStub(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context)
        {
            throw new global::System.PlatformNotSupportedException();
        }

        public string? Name
        {
            get
            {
                return null;
            }
        }

        public string? Detail
        {
            get
            {
                return null;
            }
        }

        /// <summary>
        /// The nullable return type matches the null that is returned here.
        /// </summary>
        public override string? ToString()
        {
            return null;
        }

        void global::System.Runtime.Serialization.ISerializable.GetObjectData(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context)
        {
            throw new global::System.PlatformNotSupportedException();
        }
    }
}
