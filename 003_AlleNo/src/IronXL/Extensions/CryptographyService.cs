/*
 * Signs and verifies data with elliptic-curve signatures in which a password supplies the private
 * scalar, and packs key material into bytes. PasswordSigner.Sign turns the password bytes into a
 * private key. It signs using a random source that replays the profile's seed bytes. It insists
 * that the first signature component equals the profile's Verifier text and returns only the
 * second component. Both Verify methods rebuild the public point as the profile generator times
 * the password bytes, then check the Verifier text plus the caller's bytes as the two components.
 * Deserialize replaces the signer's profile, so later Sign, Verify and GenerateKeys calls use the
 * algorithm read from the bytes.
 */
using System;
using System.IO;

namespace IronXL.Extensions
{
    internal sealed class CryptographyService
    {
        public CryptographyService()
        {
        }

        /// <summary>
        /// Unlike PasswordSigner.Verify, this looks up the profile from the password bytes
        /// themselves and checks no arguments first.
        /// </summary>
        public bool Verify(string password, byte[] data, byte[] signature)
        {
            var codec = new ByteTextCodec();
            byte[] passwordBytes = codec.GetBytes(password);
            KeyProfile profile = KeyProfiles.Get(passwordBytes);
            // The public point is generator times the same password bytes that Sign wraps as its
            // private scalar, so a value returned by Sign for the same password, data and profile
            // is what this check expects.
            var publicKey = new EcPublicKeyParameters(profile.Generator.Multiply(passwordBytes), profile.Parameters);

            var signer = new EcdsaSigner();
            signer.Init(false, publicKey);
            var digest = new MessageDigest();
            digest.BlockUpdate(data, 0, data.Length);
            var hash = new byte[Constants.Get(10)];
            digest.DoFinal(hash, 0);
            // Only the second component comes from the caller; the first is always the profile's
            // Verifier text, matching what Sign demands before returning.
            return signer.VerifySignature(hash, new BigNumber(codec.GetBytes(profile.Verifier)), new BigNumber(signature));
        }
    }

    internal sealed class PasswordSigner
    {
        /// <summary>
        /// Only GenerateKeys draws from this; Sign uses its own replaying source instead.
        /// </summary>
        private RandomGenerator random;
        /// <summary>
        /// Set by the constructor and overwritten by each Deserialize call.
        /// </summary>
        private KeyProfile profile;

        public KeyProfile Profile
        {
            get
            {
                return profile;
            }
        }

        public PasswordSigner(KeyProfile profile)
        {
            random = new RandomGenerator();
            this.profile = profile;
        }

        /// <summary>
        /// Layout is an Int16 algorithm, an Int32 length with the public key bytes, then optionally
        /// an Int32 length with the private key bytes.
        /// </summary>
        public byte[] Serialize(PkiData d)
        {
            var ms = new MemoryStream();
            var bw = new BinaryWriter(ms);
            try
            {
                bw.Write((short)profile.Algorithm);

                var codec = new ByteTextCodec();
                byte[] publicKeyBytes = codec.GetBytes(d.PublicKey);
                bw.Write(publicKeyBytes.Length);
                bw.Write(publicKeyBytes);

                // A null or empty private key writes nothing, and Deserialize recognises that case
                // by having no bytes left after the public key.
                if (!string.IsNullOrEmpty(d.PrivateKey))
                {
                    byte[] privateKeyBytes = codec.GetBytes(d.PrivateKey);
                    bw.Write(privateKeyBytes.Length);
                    bw.Write(privateKeyBytes);
                }
            }
            finally
            {
                // Disposing the writer closes the stream, but MemoryStream.ToArray still returns
                // the written bytes afterwards.
                bw?.Dispose();
            }
            return ms.ToArray();
        }

        public PkiData Deserialize(byte[] bytes)
        {
            var d = default(PkiData);
            var ms = new MemoryStream(bytes);
            var br = new BinaryReader(ms);
            try
            {
                var algorithm = (EncryptionAlgorithmType)br.ReadInt16();
                // This swaps the instance's profile, which later calls on the same signer then
                // use.
                profile = KeyProfiles.Get(algorithm);
                var codec = new ByteTextCodec();

                int publicKeyLength = br.ReadInt32();
                var publicKeyBytes = new byte[publicKeyLength];
                br.Read(publicKeyBytes, 0, publicKeyLength);
                d.PublicKey = codec.GetString(publicKeyBytes);

                // For example, a 3-byte public key uses 2 + 4 + 3 = 9 bytes; if the input is
                // exactly 9 bytes long, PrivateKey stays at its default.
                if (ms.Position < bytes.Length)
                {
                    int privateKeyLength = br.ReadInt32();
                    var privateKeyBytes = new byte[privateKeyLength];
                    br.Read(privateKeyBytes, 0, privateKeyLength);
                    d.PrivateKey = codec.GetString(privateKeyBytes);
                }
            }
            finally
            {
                br?.Dispose();
            }
            return d;
        }

        public PkiData GenerateKeys()
        {
            var generator = new EcKeyPairGenerator();
            var parameters = new EcKeyGenerationParameters(profile.Parameters, random);
            generator.Init(parameters);
            KeyPair pair = generator.GenerateKeyPair();

            var d = default(PkiData);
            var codec = new ByteTextCodec();
            var privateKey = (EcPrivateKeyParameters)(object)pair.Private;
            // Both keys are stored as text produced by the codec from raw bytes: the private
            // scalar D and the encoded public point Q.
            d.PrivateKey = codec.GetString(privateKey.D.ToByteArray());
            var publicKey = (EcPublicKeyParameters)(object)pair.Public;
            d.PublicKey = codec.GetString(publicKey.Q.GetEncoded());
            return d;
        }

        public byte[] Sign(string password, byte[] data)
        {
            if (password == null)
            {
                throw new ArgumentNullException(StringDecoder.Decode(StringKeys.Get(92504), Constants.Get(1247)));
            }
            if (password.Length == 0)
            {
                throw new ArgumentException(StringDecoder.Decode(StringKeys.Get(92504), Constants.Get(1247)));
            }

            var codec = new ByteTextCodec();

            byte[][] seeds = new byte[1][];
            seeds[0] = profile.Seed;
            // The signer is handed this source instead of a real random generator, so every run
            // draws from the same seed bytes.
            RandomGenerator fixedRandom = FixedRandomProvider.Create(seeds);
            // The password bytes become the private scalar directly, with no hashing or
            // stretching.
            var privateKey = new EcPrivateKeyParameters(new BigNumber(codec.GetBytes(password)), profile.Parameters);
            var parameters = new ParametersWithRandom(privateKey, fixedRandom);

            var signer = new EcdsaSigner();
            signer.Init(true, parameters);
            var digest = new MessageDigest();
            digest.BlockUpdate(data, 0, data.Length);
            var hash = new byte[Constants.Get(10)];
            digest.DoFinal(hash, 0);
            BigNumber[] signature = signer.GenerateSignature(hash);

            // A signature whose first component does not encode to the profile's Verifier text is
            // rejected with an exception instead of being returned.
            if (codec.GetString(signature[0].ToByteArray()) != profile.Verifier)
            {
                throw new InvalidOperationException(StringDecoder.Decode(StringKeys.Get(92537), Constants.Get(780)));
            }
            // Only the second component goes back; Verify rebuilds the first from
            // profile.Verifier.
            return signature[1].ToByteArray();
        }

        public bool Verify(string password, byte[] data, byte[] signature)
        {
            if (password == null)
            {
                throw new ArgumentNullException(StringDecoder.Decode(StringKeys.Get(92453), Constants.Get(1250)));
            }
            if (password.Length == 0)
            {
                throw new ArgumentException(StringDecoder.Decode(StringKeys.Get(92453), Constants.Get(1250)));
            }
            if (data == null)
            {
                throw new ArgumentNullException(StringDecoder.Decode(StringKeys.Get(92361), Constants.Get(756)));
            }
            if (signature == null)
            {
                throw new ArgumentNullException(StringDecoder.Decode(StringKeys.Get(92380), Constants.Get(1251)));
            }

            var codec = new ByteTextCodec();
            var publicKey = new EcPublicKeyParameters(profile.Generator.Multiply(codec.GetBytes(password)), profile.Parameters);

            var signer = new EcdsaSigner();
            signer.Init(false, publicKey);
            var digest = new MessageDigest();
            digest.BlockUpdate(data, 0, data.Length);
            var hash = new byte[Constants.Get(10)];
            digest.DoFinal(hash, 0);
            return signer.VerifySignature(hash, new BigNumber(codec.GetBytes(profile.Verifier)), new BigNumber(signature));
        }
    }

    internal sealed class FixedRandomProvider : RandomGenerator
    {
        private byte[] data;
        private int position;

        private FixedRandomProvider(byte[] data)
        {
            this.data = data;
        }

        /// <summary>
        /// Parts are concatenated in order into one buffer that later reads replay from the start.
        /// </summary>
        public static FixedRandomProvider Create(params byte[][] parts)
        {
            var ms = new MemoryStream();
            for (int i = 0; i < parts.Length; i++)
            {
                try
                {
                    byte[] part = parts[i];
                    ms.Write(part, 0, part.Length);
                }
                catch (IOException)
                {
                    throw new ArgumentException(StringDecoder.Decode(StringKeys.Get(92384), Constants.Get(1252)));
                }
            }
            return new FixedRandomProvider(ms.ToArray());
        }

        /// <summary>
        /// Both overloads advance the same position, so successive calls return consecutive slices;
        /// asking for more bytes than remain makes Array.Copy throw.
        /// </summary>
        public override void NextBytes(byte[] buf)
        {
            Array.Copy(data, position, buf, 0, buf.Length);
            position += buf.Length;
        }

        public override void NextBytes(byte[] buf, int off, int len)
        {
            Array.Copy(data, position, buf, off, len);
            position += len;
        }
    }
}
