/*
 * Generates, stores, signs with and verifies elliptic-curve license keys under one shared curve
 * configuration. Key pairs are Base32 text, packed into a binary form headed by the key size and
 * unpacked again. Unpacking also replaces the active curve settings. Sign hashes the data and
 * draws its nonce from the curve's seed, so the R half is fixed; it returns only the S half.
 * Verify pairs a given S with that stored R. Because unpacking switches the curve, a stored key's
 * curve takes effect for later calls only after DeserializeKeyPair has read it.
 */
using System;
using System.IO;
using Babel.Licensing;

namespace AlleNo.Extensions
{
    /// <summary>
    /// Creates and stores elliptic-curve license key pairs, and signs and verifies license data with them.
    /// </summary>
    internal sealed class LicenseValidator
    {
        /// <summary>
        /// Used only by GenerateKeyPair; Sign builds its own seeded source instead.
        /// </summary>
        private SecureRandom random;

        /// <summary>
        /// Overwritten by DeserializeKeyPair, so after a load every later GenerateKeyPair, Sign and
        /// Verify call uses the curve named in the loaded data.
        /// </summary>
        private CurveSettings settings;

        public CurveSettings Settings => settings;

        public LicenseValidator(CurveSettings curveSettings)
        {
            random = new SecureRandom();
            settings = curveSettings;
        }

        /// <summary>
        /// Layout: a 16-bit key size, then a 32-bit length and the public key bytes, then, only if
        /// a private key exists, a 32-bit length and its bytes.
        /// </summary>
        public byte[] SerializeKeyPair(KeyPair keyPair)
        {
            MemoryStream memoryStream = new MemoryStream();
            BinaryWriter binaryWriter = new BinaryWriter(memoryStream);
            try
            {
                binaryWriter.Write((short)settings.KeySize);
                Base32Encoding base32Encoding = new Base32Encoding();
                byte[] bytes = base32Encoding.Decode(keyPair.PublicKey);
                binaryWriter.Write(bytes.Length);
                binaryWriter.Write(bytes);
                // A null or empty private key writes nothing at all, not even a zero length, so
                // the reader must spot its absence by reaching the end of the data.
                if (!string.IsNullOrEmpty(keyPair.PrivateKey))
                {
                    byte[] array = base32Encoding.Decode(keyPair.PrivateKey);
                    binaryWriter.Write(array.Length);
                    binaryWriter.Write(array);
                }
            }
            finally
            {
                if (binaryWriter != null)
                {
                    // Disposing the writer also closes the MemoryStream, but MemoryStream.ToArray
                    // still returns the written bytes after it is closed.
                    binaryWriter.Dispose();
                }
            }
            return memoryStream.ToArray();
        }

        public KeyPair DeserializeKeyPair(byte[] data)
        {
            KeyPair result;
            result = default(KeyPair);
            MemoryStream input = new MemoryStream(data);
            BinaryReader binaryReader = new BinaryReader(input);
            try
            {
                // The header alone picks the curve; replacing settings here changes this instance
                // for all later calls, not just for this key pair.
                ECDsaKeySize eCDsaKeySize = (ECDsaKeySize)binaryReader.ReadInt16();
                settings = CurveSettingsFactory.FromKeySize(eCDsaKeySize);
                Base32Encoding base32Encoding = new Base32Encoding();
                int length = binaryReader.ReadInt32();
                byte[] publicKey = new byte[length];
                binaryReader.Read(publicKey, 0, length);
                result.PublicKey = base32Encoding.Encode(publicKey);
                // Any bytes left after the public key are read as the private key section; with
                // none left, PrivateKey keeps its default value.
                if (input.Position < data.Length)
                {
                    int length2 = binaryReader.ReadInt32();
                    byte[] privateKey = new byte[length2];
                    binaryReader.Read(privateKey, 0, length2);
                    result.PrivateKey = base32Encoding.Encode(privateKey);
                }
            }
            finally
            {
                if (binaryReader != null)
                {
                    binaryReader.Dispose();
                }
            }
            return result;
        }

        public KeyPair GenerateKeyPair()
        {
            ECKeyPairGenerator generator = new ECKeyPairGenerator();
            ECKeyGenerationParameters parameters = new ECKeyGenerationParameters(settings.DomainParameters, random);
            generator.Init(parameters);
            AsymmetricKeyPair keyPair = generator.GenerateKeyPair();
            KeyPair result = default(KeyPair);
            Base32Encoding base32Encoding = new Base32Encoding();

            // The private scalar D is kept as unsigned bytes and the public point Q in its encoded
            // form, both as Base32; Sign and Verify decode them back the same way.
            ECPrivateKeyParameters privateKey = (ECPrivateKeyParameters)keyPair.Private;
            result.PrivateKey = base32Encoding.Encode(privateKey.D.ToByteArrayUnsigned());

            ECPublicKeyParameters publicKey = (ECPublicKeyParameters)keyPair.Public;
            result.PublicKey = base32Encoding.Encode(publicKey.Q.GetEncoded());

            return result;
        }

        public byte[] Sign(string privateKey, byte[] data)
        {
            if (privateKey == null)
            {
                throw new ArgumentNullException(StringTable.Decrypt(StringKeys.Get(94325), IntTable.Get(554)));
            }

            // Null and empty keys are both rejected, with ArgumentNullException and
            // ArgumentException respectively.
            if (privateKey.Length == 0)
            {
                throw new ArgumentException(StringTable.Decrypt(StringKeys.Get(94325), IntTable.Get(554)));
            }

            Base32Encoding base32Encoding = new Base32Encoding();
            ECPrivateKeyParameters key = new ECPrivateKeyParameters(new BigInteger(base32Encoding.Decode(privateKey)), settings.DomainParameters);
            byte[][] seeds = new byte[1][]
            {
                settings.Seed
            };
            // A fresh seeded source replays the seed from its start on every call, so the nonce,
            // and with it the R value, depends only on the seed and the curve.
            SecureRandom seededRandom = SeededRandom.Create(seeds);
            ParametersWithRandom parameters = new ParametersWithRandom(key, seededRandom);
            ECDsaSigner signer = new ECDsaSigner();
            signer.Init(true, parameters);
            MessageDigest digest = new MessageDigest();
            digest.BlockUpdate(data, 0, data.Length);
            byte[] hash = new byte[IntTable.Get(24)];
            digest.DoFinal(hash, 0);
            BigInteger[] signature = signer.GenerateSignature(hash);
            // Only S is returned, so a signature is usable only if its R equals the stored
            // SignatureR; any other R, such as from a seed that does not fit the curve, throws
            // InvalidOperationException.
            if (base32Encoding.Encode(signature[0].ToByteArrayUnsigned()) != settings.SignatureR)
            {
                throw new InvalidOperationException(StringTable.Decrypt(StringKeys.Get(94292), IntTable.Get(1176)));
            }

            return signature[1].ToByteArrayUnsigned();
        }

        public bool Verify(string publicKey, byte[] data, byte[] signature)
        {
            if (publicKey == null)
            {
                throw new ArgumentNullException(StringTable.Decrypt(StringKeys.Get(94240), IntTable.Get(1177)));
            }

            if (publicKey.Length == 0)
            {
                throw new ArgumentException(StringTable.Decrypt(StringKeys.Get(94240), IntTable.Get(1177)));
            }

            if (data == null)
            {
                throw new ArgumentNullException(StringTable.Decrypt(StringKeys.Get(94212), IntTable.Get(1178)));
            }

            if (signature == null)
            {
                throw new ArgumentNullException(StringTable.Decrypt(StringKeys.Get(94713), IntTable.Get(1002)));
            }

            Base32Encoding base32Encoding = new Base32Encoding();
            // DecodePoint turns the encoded point made by GenerateKeyPair back into a point on the
            // current curve.
            ECPublicKeyParameters key = new ECPublicKeyParameters(settings.Curve.DecodePoint(base32Encoding.Decode(publicKey)), settings.DomainParameters);
            ECDsaSigner signer = new ECDsaSigner();
            signer.Init(false, key);
            MessageDigest digest = new MessageDigest();
            digest.BlockUpdate(data, 0, data.Length);
            byte[] hash = new byte[IntTable.Get(24)];
            digest.DoFinal(hash, 0);
            // The caller's bytes are taken as S and paired with the R decoded from settings, the
            // counterpart of Sign dropping R from its output.
            return signer.VerifySignature(hash, new BigInteger(base32Encoding.Decode(settings.SignatureR)), new BigInteger(signature));
        }
    }
}
