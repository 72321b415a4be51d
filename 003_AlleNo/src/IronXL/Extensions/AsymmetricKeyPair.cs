using System;
using System.IO;
using System.Xml;

namespace IronXL.Extensions
{
    /// <summary>
    /// Key pair backed by an asymmetric cryptographic provider.
    /// </summary>
    internal sealed class AsymmetricKeyPair : yexmxm, yexmww, yexmxn, yexmxl
    {
        #region Static methods - fields

        /// <summary>
        /// Creates a key pair from a public key and an optional private key.
        /// </summary>
        /// <param name="publicKey">Public key text.</param>
        /// <param name="privateKey">Private key text.</param>
        /// <returns>The key pair.</returns>
        /// <exception cref="T:System.ArgumentException">If no key is given, or if both keys use different algorithms.</exception>
        public static AsymmetricKeyPair Create(string publicKey, string privateKey = null)
        {
            // A null private key with no public key is rejected here. An empty private key passes
            // this check and is caught by the next one.
            bool noPublicKey = string.IsNullOrEmpty(publicKey);
            if (noPublicKey && privateKey == null) {
                throw new ArgumentException(yexnkv.crgplb(yexryt.qobowp(95363), yexryu.qobowp(1232)));
            }

            bool noPrivateKey = string.IsNullOrEmpty(privateKey);
            if (noPublicKey && noPrivateKey) {
                throw new ArgumentException(yexnkv.crgplb(yexryt.qobowp(95319), yexryu.qobowp(689)));
            }

            // One encoding instance converts both key texts before their algorithms are resolved.
            yexnau encoding = new yexnau();

            yexmvq publicAlgorithm = null;
            if (!noPublicKey) {
                publicAlgorithm = yexmvr.xnptad(encoding.qwicjc(publicKey));
            }

            yexmvq privateAlgorithm = null;
            if (!noPrivateKey) {
                privateAlgorithm = yexmvr.xnptae(encoding.qwicjc(privateKey));
            }

            // Algorithms are compared only when both keys are given. A single key is accepted as
            // is.
            if (privateAlgorithm != null && publicAlgorithm != null &&
                privateAlgorithm.xksjxq != publicAlgorithm.xksjxq) {
                throw new ArgumentException(yexnkv.crgplb(yexryt.qobowp(95277), yexryu.qobowp(1233)));
            }

            // When both keys are present the private key's algorithm builds the provider. Line 49
            // guarantees it matches the public one.
            return new AsymmetricKeyPair(privateAlgorithm ?? publicAlgorithm) {
                PublicKey = publicKey,
                PrivateKey = privateKey
            };
        }

        #endregion

        #region Fields

        private string publicKey,
            privateKey;

        private yexmwb provider;

        private bool serializeKey;

        #endregion

        /// <summary>
        /// Algorithm used by the provider.
        /// </summary>
        public yexmvx Algorithm {
            get { return provider.jxdisu.xksjxq; }
        }

        /// <summary>
        /// Public key text.
        /// </summary>
        public string PublicKey {
            get { return publicKey; }
            internal set { publicKey = value; }
        }

        /// <summary>
        /// Private key text.
        /// </summary>
        public string PrivateKey {
            get { return privateKey; }
            internal set { privateKey = value; }
        }

        /// <summary>
        /// True to write the public key when the instance is serialized.
        /// </summary>
        public bool SerializeKey {
            get { return serializeKey; }
            set { serializeKey = value; }
        }

        /// <summary>
        /// True if a provider is present.
        /// </summary>
        public bool IsValid {
            get { return provider != null; }
        }

        int yexmxl.seboxu
        {
            get
            {
                // Returns 0 when there is no provider and -1 for an algorithm not listed below, so
                // callers can tell the two cases apart.
                if (provider == null) {
                    return 0;
                }

                switch (provider.jxdisu.xksjxq)
                {
                    case yexmvx.hmkplv: return yexryu.qobowp(462);
                    case yexmvx.hmkplw: return yexryu.qobowp(1145);
                    case yexmvx.hmkplx: return yexryu.qobowp(1131);
                    case yexmvx.hmkply: return yexryu.qobowp(1234);
                    case yexmvx.hmkplz: return yexryu.qobowp(1235);
                    default: return -1;
                }
            }
        }

        /// <summary>
        /// Check if the public key has been set to anything.
        /// </summary>
        public bool HasPublicKey {
            get { return !string.IsNullOrEmpty(PublicKey); }
        }

        /// <summary>
        /// Check if the private key has been set to anything.
        /// </summary>
        public bool HasPrivateKey {
            get { return !string.IsNullOrEmpty(PrivateKey); }
        }

        /// <summary>
        /// Display name of the key pair.
        /// </summary>
        public string DisplayName {
            get { return yexnkv.crgplb(yexryt.qobowp(93097), yexryu.qobowp(1237)); }
        }

        #region Internal properties

        internal yexmwb Provider {
            get { return provider; }
        }

        #endregion

        #region Constructors

        /// <summary>
        /// Default constructor, uses the default algorithm.
        /// </summary>
        public AsymmetricKeyPair() : this(yexmvx.hmkplv)
        {
        }

        /// <summary>
        /// Constructor that specifies what algorithm to use for the provider.
        /// </summary>
        /// <param name="algorithm">Algorithm used.</param>
        public AsymmetricKeyPair(yexmvx algorithm)
        {
            // Both constructors leave SerializeKey on, so the public key is written by default.
            provider = new yexmwb(yexmvr.xnptad(algorithm));
            SerializeKey = true;
        }

        /// <summary>
        /// Constructor taking in an algorithm instance.
        /// </summary>
        /// <param name="algorithm">Algorithm instance.</param>
        private AsymmetricKeyPair(yexmvq algorithm)
        {
            provider = new yexmwb(algorithm);
            SerializeKey = true;
        }

        #endregion

        #region Methods

        /// <summary>
        /// Encodes the keys as a Base 64 string.
        /// </summary>
        /// <param name="publicOnly">True to leave the private key out.</param>
        /// <returns>A Base 64 encoded string representing the keys.</returns>
        /// <exception cref="T:System.InvalidOperationException">If a required key has not been set.</exception>
        public string ToBase64(bool publicOnly)
        {
            // The public key is required even when the private key is also written, so a pair
            // holding only a private key can't be encoded.
            EnsurePublicKey();

            yexmwa keys = default(yexmwa);
            keys.qxqwgd = PublicKey;

            if (!publicOnly) {
                EnsurePrivateKey();
                keys.qxqwge = PrivateKey;
            }

            // The result depends on the provider's encoding, so FromBase64 must be called on a
            // pair whose provider can read the same format.
            return Convert.ToBase64String(provider.lfmtim(keys));
        }

        /// <summary>
        /// Reads the keys from a Base 64 string.
        /// </summary>
        /// <param name="data">Base 64 encoded keys.</param>
        /// <exception cref="T:System.ArgumentNullException">If data is null.</exception>
        /// <exception cref="T:System.InvalidOperationException">If the data can't be read.</exception>
        public void FromBase64(string data)
        {
            if (data == null) {
                throw new ArgumentNullException(yexnkv.crgplb(yexryt.qobowp(93166), yexryu.qobowp(1236)));
            }

            // Any failure, including malformed Base64 from Convert, surfaces as
            // InvalidOperationException.
            try {
                byte[] bytes = Convert.FromBase64String(data);
                yexmwa keys = provider.lfmtim(bytes);
                // The fields are assigned only after decoding succeeds, so on failure both keys
                // keep their previous values.
                publicKey = keys.qxqwgd;
                privateKey = keys.qxqwge;
            }
            catch (Exception) {
                throw new InvalidOperationException(yexnkv.crgplb(yexryt.qobowp(93152), yexryu.qobowp(1016)));
            }
        }

        /// <summary>
        /// Generates a new pair of keys.
        /// </summary>
        public void GenerateKeys()
        {
            // New keys use the algorithm of the current provider. Both old keys are replaced
            // together.
            yexmwa keys = provider.lfmtim();
            privateKey = keys.qxqwge;
            publicKey = keys.qxqwgd;
        }

        /// <summary>
        /// Decrypts a byte array with the private key.
        /// </summary>
        /// <param name="data">Byte array representing the encrypted data.</param>
        /// <returns>Decrypted data.</returns>
        /// <exception cref="T:System.InvalidOperationException">If the private key isn't set before calling this method.</exception>
        public byte[] Decrypt(byte[] data)
        {
            // The key is read once into a local, so the check and the use see the same value.
            string key = PrivateKey;
            if (string.IsNullOrEmpty(key)) {
                throw new InvalidOperationException(yexnkv.crgplb(yexryt.qobowp(93113), yexryu.qobowp(1238)));
            }

            return provider.lfmtim(key, data);
        }

        /// <summary>
        /// Verifies a signature with the public key.
        /// </summary>
        /// <param name="data">Signed data.</param>
        /// <param name="signature">Signature of the data.</param>
        /// <returns>True if the signature is valid.</returns>
        /// <exception cref="T:System.InvalidOperationException">If the public key isn't set before calling this method.</exception>
        public bool Verify(byte[] data,
            byte[] signature)
        {
            // Verification needs only the public key. A pair loaded with only a private key fails
            // here.
            string key = PublicKey;
            if (string.IsNullOrEmpty(key)) {
                throw new InvalidOperationException(yexnkv.crgplb(yexryt.qobowp(92895), yexryu.qobowp(1239)));
            }

            return provider.lfmtim(key, data,
                signature);
        }

        /// <summary>
        /// Read data into the instance from a reader.
        /// </summary>
        /// <param name="reader">XmlReader or BinaryReader.</param>
        void yexmww.wxwgoc(object reader)
        {
            if (reader is XmlReader xmlReader) {
                ReadFrom(xmlReader);
            }
            else if (reader is BinaryReader binaryReader) {
                ReadFrom(binaryReader);
            }
        }

        private void ReadFrom(BinaryReader reader)
        {
            string key = reader.ReadString();
            // An empty string is what WriteTo(BinaryWriter) writes when no key is stored. In that
            // case the current provider and key stay as they are.
            if (key.Length > 0) {
                SetPublicKey(key);
            }
        }

        private void ReadFrom(XmlReader reader)
        {
            // Elements are matched by name, so unknown elements and a missing key element are
            // skipped without error.
            while (reader.Read()) {
                if (reader.NodeType != XmlNodeType.Element) {
                    continue;
                }

                // A public key element replaces the provider through SetPublicKey, so the
                // algorithm follows the loaded key.
                if (reader.Name == yexnkv.crgplb(yexryt.qobowp(92778), yexryu.qobowp(1240))) {
                    if (reader.Read()) {
                        string key = reader.ReadContentAsString();
                        SetPublicKey(key);
                    }
                }
                else if (reader.Name == yexnkv.crgplb(yexryt.qobowp(92686), yexryu.qobowp(1241)) && reader.Read()) {
                    // The private key only sets the field. The provider stays as built from the
                    // public key or the constructor, and the two algorithms are not compared here.
                    privateKey = reader.ReadContentAsString();
                }
            }
        }

        /// <summary>
        /// Write the public key into a writer.
        /// </summary>
        /// <param name="writer">XmlWriter or BinaryWriter.</param>
        void yexmww.wxwgod(object writer)
        {
            if (writer is XmlWriter xmlWriter) {
                WriteTo(xmlWriter);
            }
            else if (writer is BinaryWriter binaryWriter) {
                WriteTo(binaryWriter);
            }
        }

        private void WriteTo(BinaryWriter writer)
        {
            // A string is always written, even when SerializeKey is false, so the binary reader
            // always finds one string to read back.
            string key = PublicKey ?? string.Empty;
            if (SerializeKey) {
                writer.Write(key);
                return;
            }

            // An empty string makes ReadFrom(BinaryReader) leave the key untouched on load.
            writer.Write(string.Empty);
        }

        private void WriteTo(XmlWriter writer)
        {
            // Unlike the binary form, nothing is written when the key is off or empty, and the XML
            // reader tolerates the missing element.
            if (SerializeKey) {
                string key = PublicKey;
                if (!yexnbj.zin(key)) {
                    writer.WriteElementString(yexnkv.crgplb(yexryt.qobowp(92719), yexryu.qobowp(1242)), key);
                }
            }
        }

        /// <summary>
        /// Write a key to a file.
        /// </summary>
        /// <param name="fileName">File that should contain the key.</param>
        /// <param name="publicOnly">True to write the public key, false to write the private key.</param>
        /// <exception cref="T:System.ArgumentNullException">If the value specified in "fileName" is null.</exception>
        public void Save(string fileName,
            bool publicOnly)
        {
            if (fileName == null) {
                throw new ArgumentNullException(yexnkv.crgplb(yexryt.qobowp(92723), yexryu.qobowp(1243)));
            }

            // The file is opened and truncated before the key checks in Save(TextWriter), so a
            // missing key can leave an empty file behind.
            using (StreamWriter writer = new StreamWriter(fileName))
            {
                Save(writer,
                    publicOnly);
            }
        }

        /// <summary>
        /// Write a key to a stream.
        /// </summary>
        /// <param name="stream">Stream to write the key to.</param>
        /// <param name="publicOnly">True to write the public key, false to write the private key.</param>
        /// <exception cref="T:System.ArgumentNullException">If the value specified in "stream" is null.</exception>
        public void Save(Stream stream,
            bool publicOnly)
        {
            if (stream == null) {
                throw new ArgumentNullException(yexnkv.crgplb(yexryt.qobowp(92614), yexryu.qobowp(958)));
            }

            // Disposing the StreamWriter also closes the caller's stream.
            using (StreamWriter writer = new StreamWriter(stream))
            {
                Save(writer,
                    publicOnly);
            }
        }

        private void Save(TextWriter textWriter,
            bool publicOnly)
        {
            yexnds writer = new yexnds(textWriter);

            // The public form is derived from the key text with the provider's algorithm. The
            // private form wraps the key text directly. Both carry the same algorithm value.
            if (publicOnly) {
                EnsurePublicKey();
                yexmvq algorithm = Provider.jxdisu;
                yexnau encoding = new yexnau();
                yexnfx key = new yexnfx(algorithm.xksjxs.vmuiql(encoding.qwicjc(PublicKey)), algorithm.xksjxt);
                writer.lkqily((yexndq) new yexmxy(key));
            }
            else {
                EnsurePrivateKey();
                yexnau encoding = new yexnau();
                yexmvq algorithm = Provider.jxdisu;
                yexnfw key = new yexnfw(new yexncg(encoding.qwicjc(PrivateKey)), algorithm.xksjxt);
                writer.lkqily((yexndq) new yexmxy(key));
            }
        }

        /// <summary>
        /// Sets the public key and rebuilds the provider from it.
        /// </summary>
        private void SetPublicKey(string key)
        {
            yexnau encoding = new yexnau();
            // The provider is built before the field is assigned, so if the key can't be parsed
            // the old provider and key are kept.
            provider = new yexmwb(yexmvr.xnptad(encoding.qwicjc(key)));
            publicKey = key;
        }

        /// <summary>
        /// Check if the public key has been set.
        /// </summary>
        /// <exception cref="T:System.InvalidOperationException">If the public key has not been set before calling this method.</exception>
        private void EnsurePublicKey()
        {
            if (string.IsNullOrEmpty(PublicKey)) {
                throw new InvalidOperationException(yexnkv.crgplb(yexryt.qobowp(92627), yexryu.qobowp(1244)));
            }
        }

        /// <summary>
        /// Check if the private key has been set.
        /// </summary>
        /// <exception cref="T:System.InvalidOperationException">If the private key has not been set before calling this method.</exception>
        private void EnsurePrivateKey()
        {
            if (string.IsNullOrEmpty(PrivateKey)) {
                throw new InvalidOperationException(yexnkv.crgplb(yexryt.qobowp(92565), yexryu.qobowp(158)));
            }
        }

        #endregion
    }
}
