using Babel.Licensing;
using System;
using System.IO;

namespace AlleNo.Extensions
{
    /// <summary>
    /// Converts key pairs between Base32 strings and a binary layout, and signs and verifies data
    /// with the curve settings held in parameters.
    /// </summary>
    internal sealed class LicenseSigner
    {
        public LicenseSigner(pymnoe parameters)
        {
            this.random = new pymntu();
            this.parameters = parameters;
        }

        public pymnoe Parameters
        {
            get
            {
                return this.parameters;
            }
        }

        /// <summary>
        /// Layout: an Int16 key size from tjltrq, then an Int32 length and the public key bytes,
        /// then the same pair for the private key. ImportKeys reads this same layout back.
        /// </summary>
        public byte[] ExportKeys(pymnom keys)
        {
            using (MemoryStream memoryStream = new MemoryStream())
            {
                using (BinaryWriter binaryWriter = new BinaryWriter(memoryStream))
                {
                    binaryWriter.Write((short)this.parameters.tjltrq);
                    Base32Encoding @base = new Base32Encoding();
                    byte[] publicKey = @base.Decode(keys.tudtei);
                    binaryWriter.Write(publicKey.Length);
                    binaryWriter.Write(publicKey);
                    // With no private key the blob ends after the public key, which is how
                    // ImportKeys tells a public-only blob apart.
                    if (!string.IsNullOrEmpty(keys.tudtej))
                    {
                        byte[] privateKey = @base.Decode(keys.tudtej);
                        binaryWriter.Write(privateKey.Length);
                        binaryWriter.Write(privateKey);
                    }
                    return memoryStream.ToArray();
                }
            }
        }

        /// <summary>
        /// Replaces parameters with the set for the stored key size, so later Sign and Verify calls
        /// on this instance use it. For a public-only blob tudtej stays at its default.
        /// </summary>
        public pymnom ImportKeys(byte[] data)
        {
            pymnom result = default(pymnom);
            using (MemoryStream memoryStream = new MemoryStream(data))
            {
                using (BinaryReader binaryReader = new BinaryReader(memoryStream))
                {
                    ECDsaKeySize keySize = (ECDsaKeySize)binaryReader.ReadInt16();
                    int publicKeyLength = binaryReader.ReadInt32();
                    byte[] publicKey = new byte[publicKeyLength];
                    binaryReader.Read(publicKey, 0, publicKeyLength);
                    this.parameters = pymnof.badgai(keySize);
                    Base32Encoding @base = new Base32Encoding();
                    result.tudtei = @base.Encode(publicKey);
                    // Any bytes left after the public key are read as the private key section.
                    if (memoryStream.Position < data.Length)
                    {
                        int privateKeyLength = binaryReader.ReadInt32();
                        byte[] privateKey = new byte[privateKeyLength];
                        binaryReader.Read(privateKey, 0, privateKeyLength);
                        result.tudtej = @base.Encode(privateKey);
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Draws from the generator made in the constructor, not from the fixed one that Sign uses.
        /// </summary>
        public pymnom GenerateKeys()
        {
            pymnvo generator = new pymnvo();
            pymnvg generatorParameters = new pymnvg(this.parameters.tjltrt, this.random);
            generator.vqyagr(generatorParameters);
            pymntw keyPair = generator.vqyags();
            pymnom result = default(pymnom);
            Base32Encoding @base = new Base32Encoding();
            pymnvi privateKey = (pymnvi)keyPair.icagbr;
            result.tudtej = @base.Encode(privateKey.xocwjt.hicwvk());
            pymnvj publicKey = (pymnvj)keyPair.icagbq;
            result.tudtei = @base.Encode(publicKey.jybeit.opjmcb());
            return result;
        }

        /// <summary>
        /// Returns only the second signature component. The first must encode to tjltru, or the
        /// call throws.
        /// </summary>
        public byte[] Sign(string privateKey, byte[] data)
        {
            if (privateKey == null)
            {
                throw new ArgumentNullException(pymoah.vflain(pymsgz.mckicg(112060), pymsha.mckicj(554)));
            }
            if (privateKey.Length == 0)
            {
                throw new ArgumentException(pymoah.vflain(pymsgz.mckicg(112060), pymsha.mckicj(554)));
            }
            Base32Encoding @base = new Base32Encoding();
            pymnvi key = new pymnvi(new pymnrs(@base.Decode(privateKey)), this.parameters.tjltrt);
            // Seeded only with tjltrr, so every call made with the same parameters draws the same
            // bytes.
            pymntu seededRandom = FixedRandomGenerator.FromSeeds(new byte[][]
            {
                this.parameters.tjltrr
            });
            pymnve signingParameters = new pymnve(key, seededRandom);
            pymnuv signer = new pymnuv();
            signer.willur(true, signingParameters);
            pymnvx digest = new pymnvx();
            digest.uyrkag(data, 0, data.Length);
            // Verify sizes this buffer the same way, so both methods hash data identically.
            byte[] hash = new byte[pymsha.mckicj(10)];
            digest.uyrkah(hash, 0);
            pymnrs[] signature = signer.willus(hash);
            // Verify rebuilds the first component from tjltru rather than from the signature
            // bytes, so a signature whose first component differs could never verify.
            if (@base.Encode(signature[0].hicwvk()) != this.parameters.tjltru)
            {
                throw new InvalidOperationException(pymoah.vflain(pymsgz.mckicg(112027), pymsha.mckicj(1176)));
            }
            return signature[1].hicwvk();
        }

        public bool Verify(string publicKey, byte[] data, byte[] signature)
        {
            if (publicKey == null)
            {
                throw new ArgumentNullException(pymoah.vflain(pymsgz.mckicg(111215), pymsha.mckicj(1177)));
            }
            if (publicKey.Length == 0)
            {
                throw new ArgumentException(pymoah.vflain(pymsgz.mckicg(111215), pymsha.mckicj(1177)));
            }
            if (data == null)
            {
                throw new ArgumentNullException(pymoah.vflain(pymsgz.mckicg(111179), pymsha.mckicj(1178)));
            }
            if (signature == null)
            {
                throw new ArgumentNullException(pymoah.vflain(pymsgz.mckicg(111160), pymsha.mckicj(1002)));
            }
            Base32Encoding @base = new Base32Encoding();
            // The decoded public key bytes pass through tjltrs.xenpqi before the key is built.
            pymnvj key = new pymnvj(this.parameters.tjltrs.xenpqi(@base.Decode(publicKey)), this.parameters.tjltrt);
            pymnuv verifier = new pymnuv();
            verifier.willur(false, key);
            pymnvx digest = new pymnvx();
            digest.uyrkag(data, 0, data.Length);
            byte[] hash = new byte[pymsha.mckicj(10)];
            digest.uyrkah(hash, 0);
            // The caller's signature supplies only the second component; the first always comes
            // from tjltru.
            return verifier.willut(hash, new pymnrs(@base.Decode(this.parameters.tjltru)), new pymnrs(signature));
        }

        private pymntu random;

        private pymnoe parameters;
    }
}
