/*
 * Wraps an elliptic-curve key pair, held as Base32 text in PublicKey and PrivateKey, around a
 * signer built either from a chosen key size or from parameters decoded out of those keys. Keys
 * arrive through FromKeys, ImportKeys or CreateKeyPair; SignData then needs the private key string
 * and VerifyData the public one, and both hand the work to the signer. License serialization
 * writes only the public key, in binary or XML, and only while GenerateKeyInfo is set, though XML
 * reading can also fill PrivateKey. WritePem decodes the stored Base32 keys again and emits them
 * through a text writer.
 */
using System;
using System.IO;
using System.Xml;
using AlleNo.Extensions;

namespace Babel.Licensing
{
    internal sealed partial class ECDsaSignature : ISignatureProvider, ILicenseSerializable, ISignatureWriter, ISignatureKeyInfo
    {
        /// <summary>
        /// Assigned by every constructor; KeySize, signing, verifying and PEM output all read their
        /// curve data from it.
        /// </summary>
        private qqynsu signer;

        /// <summary>
        /// At least one non-empty key is required; when both are given they must decode to the same
        /// key size, and the signer is built from the private key's parameters if present, else the
        /// public key's.
        /// </summary>
        public static ECDsaSignature FromKeys(string publicKey, string privateKey = null)
        {
            // A non-null but empty private key passes this check, e.g. FromKeys(null, "") gets
            // through here and is rejected by the next check instead.
            var hasInputs = (string.IsNullOrEmpty(publicKey) == false) || (privateKey != null);
            if (!hasInputs)
            {
                throw new ArgumentException(qqyoen.nqiuyv(qqytdy.bvtfwe(78294), qqytdz.bvtfwh(1346)));
            }

            var hasPrivatekey = string.IsNullOrEmpty(privateKey) == false;
            if (!hasPrivatekey && string.IsNullOrEmpty(publicKey))
            {
                throw new ArgumentException(qqyoen.nqiuyv(qqytdy.bvtfwe(78434), qqytdz.bvtfwh(1347)));
            }

            qqynsl publicKeyParameters = null;
            if (!string.IsNullOrEmpty(publicKey))
            {
                var enc = new Base32Encoding();
                publicKeyParameters = qqynsm.xvyklv(enc.Decode(publicKey));
            }

            qqynsl privateKeyParameters = null;
            if (hasPrivatekey)
            {
                var enc = new Base32Encoding();
                privateKeyParameters = qqynsm.xvyklw(enc.Decode(privateKey));
            }

            // Only when both keys decode is the key size compared, so a mismatched pair fails here
            // rather than at signing time.
            if (privateKeyParameters != null && publicKeyParameters != null)
            {
                if (privateKeyParameters.tgbnpx != publicKeyParameters.tgbnpx)
                {
                    throw new ArgumentException(qqyoen.nqiuyv(qqytdy.bvtfwe(78520), qqytdz.bvtfwh(1348)));
                }
            }
            // The key strings are kept exactly as passed, not re-encoded from the decoded
            // parameters.
            return new ECDsaSignature(privateKeyParameters != null ? privateKeyParameters : publicKeyParameters)
            {
                PublicKey = publicKey,
                PrivateKey = privateKey,
            };
        }

        public ECDsaKeySize KeySize
        {
            get
            {
                return signer.hcvcpe.tgbnpx;
            }
        }

        public string PublicKey { get; internal set; }

        public string PrivateKey { get; internal set; }

        public bool GenerateKeyInfo { get; set; }

        public bool HasKeySize
        {
            get
            {
                return signer != null ? true : false;
            }
        }

        /// <summary>
        /// Maps the enum to a bit count, e.g. KeySize256bit gives 256; with no signer it is 0, and
        /// an enum value not listed gives -1.
        /// </summary>
        int ISignatureKeyInfo.KeySize
        {
            get
            {
                if (signer == null)
                {
                    return 0;
                }
                switch (signer.hcvcpe.tgbnpx)
                {
                    case ECDsaKeySize.KeySize112bit:
                        return 112;

                    case ECDsaKeySize.KeySize192bit:
                        return 192;

                    case ECDsaKeySize.KeySize256bit:
                        return 256;

                    case ECDsaKeySize.KeySize384bit:
                        return 384;

                    case ECDsaKeySize.KeySize521bit:
                        return 521;

                    default:
                        return -1;
                }
            }
        }

        public bool HasPublicKey
        {
            get
            {
                return !string.IsNullOrEmpty(PublicKey);
            }
        }

        public bool HasPrivateKey
        {
            get
            {
                return !string.IsNullOrEmpty(PrivateKey);
            }
        }

        internal qqynsu Signer
        {
            get
            {
                return signer;
            }
        }

        /// <summary>
        /// Uses the enum's zero value as the key size.
        /// </summary>
        public ECDsaSignature() : this(default(ECDsaKeySize))
        {
        }

        /// <summary>
        /// GenerateKeyInfo starts true, so serialization includes the public key unless a caller
        /// turns it off.
        /// </summary>
        public ECDsaSignature(ECDsaKeySize keySize)
        {
            signer = new qqynsu(qqynsm.xvyklu(keySize));
            GenerateKeyInfo = true;
        }

        private ECDsaSignature(qqynsl parameters)
        {
            signer = new qqynsu(parameters);
            GenerateKeyInfo = true;
        }

        /// <summary>
        /// The input is Base64 text whose bytes go to the signer, which returns both key strings;
        /// any failure, bad Base64 included, surfaces as InvalidOperationException and the inner
        /// exception is dropped.
        /// </summary>
        public void ImportKeys(string key)
        {
            if (key == null)
            {
                throw new ArgumentNullException(qqyoen.nqiuyv(qqytdy.bvtfwe(78587), qqytdz.bvtfwh(1351)));
            }
            try
            {
                var data = Convert.FromBase64String(key);
                var enc = signer.gtptxf(data);
                PrivateKey = enc.lyamsa;
                PublicKey = enc.lyamrz;
            }
            catch (Exception)
            {
                throw new InvalidOperationException(qqyoen.nqiuyv(qqytdy.bvtfwe(78581), qqytdz.bvtfwh(993)));
            }
        }

        public string AlgorithmName
        {
            get
            {
                return qqyoen.nqiuyv(qqytdy.bvtfwe(78652), qqytdz.bvtfwh(1352));
            }
        }

        /// <summary>
        /// Replaces both stored strings with a fresh pair from the signer, on the curve the signer
        /// was built with.
        /// </summary>
        public void CreateKeyPair()
        {
            var keys = signer.gtptxg();
            PublicKey = keys.lyamrz;
            PrivateKey = keys.lyamsa;
        }

        /// <summary>
        /// Signs with the stored private key string rather than parsed parameters; an empty key
        /// fails before the signer is called.
        /// </summary>
        public byte[] SignData(byte[] data)
        {
            var privateKey = PrivateKey;
            if (string.IsNullOrEmpty(privateKey))
            {
                throw new InvalidOperationException(qqyoen.nqiuyv(qqytdy.bvtfwe(78604), qqytdz.bvtfwh(1353)));
            }
            return signer.gtptxh(privateKey, data);
        }

        public bool VerifyData(byte[] data, byte[] signature)
        {
            var publicKey = PublicKey;
            if (string.IsNullOrEmpty(publicKey))
            {
                throw new InvalidOperationException(qqyoen.nqiuyv(qqytdy.bvtfwe(78826), qqytdz.bvtfwh(1354)));
            }

            return signer.gtptxi(publicKey, data, signature);
        }

        /// <summary>
        /// Readers of any other type are ignored without error.
        /// </summary>
        void ILicenseSerializable.Read(object obj)
        {
            if (obj is XmlReader r)
            {
                RestoreXml(obj as XmlReader);
            }
            else if (obj is BinaryReader br)
            {
                RestoreBinary(obj as BinaryReader);
            }
        }

        /// <summary>
        /// Reads a single length-prefixed string; an empty one is what WriteBinary writes when key
        /// info is off or PublicKey is null, so nothing is restored.
        /// </summary>
        void RestoreBinary(BinaryReader br)
        {
            string read = br.ReadString();
            if (read.Length > 0)
            {
                RestorePem(read);
            }
        }

        /// <summary>
        /// Loops until the reader is exhausted, so it consumes everything after the current
        /// position; the inner Read moves onto the element's text node before its content is taken.
        /// </summary>
        void RestoreXml(XmlReader r)
        {
            while (r.Read())
            {
                if (r.NodeType == XmlNodeType.Element)
                {
                    if (r.Name == qqyoen.nqiuyv(qqytdy.bvtfwe(81023), qqytdz.bvtfwh(1355)))
                    {
                        if (r.Read())
                        {
                            RestorePem(r.ReadContentAsString());
                        }
                    }
                    else if (r.Name == qqyoen.nqiuyv(qqytdy.bvtfwe(80987), qqytdz.bvtfwh(1356)))
                    {
                        if (r.Read())
                        {
                            // This element sets PrivateKey directly, unlike the other one, which
                            // goes through RestorePem.
                            PrivateKey = r.ReadContentAsString();
                        }
                    }
                }
            }
        }

        void ILicenseSerializable.Write(object obj)
        {
            if (obj is XmlWriter w)
            {
                WriteXml(obj as XmlWriter);
            }
            else if (obj is BinaryWriter bw)
            {
                WriteBinary(obj as BinaryWriter);
            }
        }

        /// <summary>
        /// Exactly one string is always written so RestoreBinary can always read one back.
        /// </summary>
        void WriteBinary(BinaryWriter bw)
        {
            var toWrite = PublicKey ?? string.Empty;

            if (GenerateKeyInfo)
            {
                bw.Write(toWrite);
                return;
            }
            bw.Write(string.Empty);
        }

        /// <summary>
        /// Writes nothing unless GenerateKeyInfo is set and the key passes the check below, in
        /// which case RestoreXml later finds no key element.
        /// </summary>
        void WriteXml(XmlWriter w)
        {
            if (GenerateKeyInfo)
            {
                var key = PublicKey;
                if (qqynvb.uooliz(key))
                {
                    w.WriteElementString(qqyoen.nqiuyv(qqytdy.bvtfwe(81082), qqytdz.bvtfwh(1357)), key);
                }
            }
        }

        public void WritePem(string path, bool publicKeyOnly)
        {
            if (path == null)
            {
                throw new ArgumentNullException(qqyoen.nqiuyv(qqytdy.bvtfwe(81030), qqytdz.bvtfwh(1358)));
            }
            // Disposing the writer flushes and closes the file.
            using (var sw = new System.IO.StreamWriter(path))
            {
                WriteInternal(sw, publicKeyOnly);
            }
        }

        public void WritePem(Stream stream, bool publicKeyOnly)
        {
            if (stream == null)
            {
                throw new ArgumentNullException(qqyoen.nqiuyv(qqytdy.bvtfwe(81043), qqytdz.bvtfwh(1359)));
            }
            // Disposing this StreamWriter also closes the caller's stream, since it does not leave
            // it open.
            using (var sw = new System.IO.StreamWriter(stream))
            {
                WriteInternal(sw, publicKeyOnly);
            }
        }

        /// <summary>
        /// Each branch validates its key first, so a missing key throws InvalidOperationException
        /// before any Base32 decoding runs; the decoded bytes are then paired with the signer's
        /// curve parameters and written through the wrapping writer.
        /// </summary>
        void WriteInternal(TextWriter writer, bool publicKeyOnly)
        {
            var writer2 = new qqynxi(writer);
            if (publicKeyOnly)
            {
                WritePublicKeyInternal();
                var encoder = new Base32Encoding();
                var param = Signer.hcvcpe;
                // The public key bytes are first passed through the curve parameters' own method
                // before being combined with the second parameter value.
                var pub = new qqynzo(param.tgbnpz.qmarvo(encoder.Decode(PublicKey)), param.tgbnqa);
                writer2.evywbp(new qqyntb(pub));
            }
            else
            {
                WritePrivateKeyInternal();
                var enc = new Base32Encoding();
                var param = Signer.hcvcpe;
                var ecp = new qqynzn(new qqynvw(enc.Decode(PrivateKey)), param.tgbnqa);
                writer2.evywbp(new qqyntb(ecp));
            }
        }

        private void WritePublicKeyInternal()
        {
            if (string.IsNullOrEmpty(PublicKey))
            {
                throw new InvalidOperationException(qqyoen.nqiuyv(qqytdy.bvtfwe(81126), qqytdz.bvtfwh(1360)));
            }
        }

        private void WritePrivateKeyInternal()
        {
            var hasKey = string.IsNullOrEmpty(PrivateKey) == false;
            if (!hasKey)
            {
                throw new InvalidOperationException(qqyoen.nqiuyv(qqytdy.bvtfwe(81184), qqytdz.bvtfwh(770)));
            }
        }
    }
}
