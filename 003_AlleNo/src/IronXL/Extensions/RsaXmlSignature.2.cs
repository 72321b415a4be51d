namespace IronXL.Extensions
{
    using System;
    using System.IO;
    using System.Security.Cryptography;
    using System.Xml;

    /// <summary>
    /// Signs and verifies XML documents with an <see cref="RSA"/> key and
    /// reads and writes such keys as text.
    /// </summary>
    internal sealed class RsaXmlSignature : yexmxm, yexmxn, yexmwe, yexmxl
    {
        public static readonly string DescriptionText = yexnkv.crgplb(yexryt.qobowp(91871), yexryu.qobowp(1305));

        // Private object state.
        private RSA algorithm;
        private XmlDocument document;
        private XmlElement signatureElement;
        private byte[] signatureValue;
        private bool excludeKeyInfo;

        /// <summary>
        /// Gets or sets the <see cref="System.Security.Cryptography.RSA"/>
        /// object that is used to sign and verify.
        /// </summary>
        public RSA Algorithm
        {
            get { return this.algorithm; }

            set { this.algorithm = value; }
        }

        /// <summary>
        /// Gets or sets a value that indicates whether the key is left out
        /// of the generated signature.
        /// </summary>
        public bool ExcludeKeyInfo
        {
            get { return this.excludeKeyInfo; }

            set { this.excludeKeyInfo = value; }
        }

        /// <summary>
        /// Gets the value of the last signature, as a byte array.
        /// </summary>
        public byte[] SignatureValue
        {
            get { return this.signatureValue; }
        }

        /// <summary>
        /// Gets a <see cref="string"/> that contains the markup of the
        /// signature element.
        /// </summary>
        internal string SignatureXml
        {
            // This is an empty string, not null, until a signature is created or loaded.
            get { return this.signatureElement != null ? this.signatureElement.OuterXml : string.Empty; }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="RsaXmlSignature"/>
        /// class.
        /// </summary>
        /// <param name="rsa">
        /// An <see cref="RSA"/> object that is used to sign and verify.
        /// </param>
        /// <exception cref="ArgumentNullException">
        /// <para>
        /// <paramref name="rsa"/> is <see langword="null"/>.
        /// </para>
        /// </exception>
        public RsaXmlSignature(RSA rsa)
        {
            if (rsa == null)
                throw new ArgumentNullException(yexnkv.crgplb(yexryt.qobowp(90885), yexryu.qobowp(1284)));

            this.algorithm = rsa;
            // Starting with an empty array keeps SignatureValue non-null before the first Sign.
            this.signatureValue = new byte[0];
        }

        /// <summary>
        /// Initializes a new instance of the
        /// <see cref="RsaXmlSignature"/> class.
        /// </summary>
        /// <param name="rsa">
        /// An <see cref="RSA"/> object that is used to sign and verify.
        /// </param>
        /// <param name="excludeKeyInfo">
        /// <see langword="true"/> to leave the key out of the generated
        /// signature; otherwise, <see langword="false"/>.
        /// </param>
        /// <exception cref="ArgumentNullException">
        /// <para>
        /// <paramref name="rsa"/> is <see langword="null"/>.
        /// </para>
        /// </exception>
        public RsaXmlSignature(RSA rsa, bool excludeKeyInfo)
        {
            if (rsa == null)
                throw new ArgumentNullException(yexnkv.crgplb(yexryt.qobowp(90911), yexryu.qobowp(1285)));

            this.algorithm = rsa;
            // Setting the property here has the same effect as setting the field.
            this.ExcludeKeyInfo = excludeKeyInfo;
            this.signatureValue = new byte[0];
        }

        /// <summary>
        /// There are no null checks here. The key and signature value come straight from a parsed
        /// signature, and either may be null.
        /// </summary>
        internal RsaXmlSignature(XmlDocument document, XmlElement signatureElement, RSA rsa, byte[] signatureValue)
        {
            this.document = document;
            this.algorithm = rsa;
            this.signatureValue = signatureValue;
            this.signatureElement = signatureElement;
        }

        public string Description => DescriptionText;

        byte[] yexmxm.uunpmz(byte[] data)
        {
            // Signing raw bytes through this interface always throws. Signatures are only made
            // over a loaded document by Sign.
            throw new NotSupportedException(yexnkv.crgplb(yexryt.qobowp(90897), yexryu.qobowp(1287)));
        }

        bool yexmxm.uunpna(byte[] data, byte[] signature)
        {
            // Both arguments are ignored, and the loaded document is verified instead. A document
            // must be loaded first, or GetDocumentElement throws.
            return this.Verify();
        }

        /// <summary>
        /// Writes the key of the current instance to the specified file.
        /// </summary>
        /// <param name="path">
        /// The file name where the key is written.
        /// </param>
        /// <param name="publicOnly">
        /// Selects which part of the key is written.
        /// </param>
        /// <exception cref="ArgumentNullException">
        /// <para>
        /// <paramref name="path"/> is <see langword="null"/>.
        /// </para>
        /// </exception>
        /// <exception cref="ArgumentException">
        /// <para>
        /// <paramref name="path"/> is an empty <see cref="string"/>.
        /// </para>
        /// </exception>
        public void Save(string path, bool publicOnly)
        {
            if (path == null)
                throw new ArgumentNullException(yexnkv.crgplb(yexryt.qobowp(90783), yexryu.qobowp(1288)));

            if (path.Length == 0)
                throw new ArgumentException(yexnkv.crgplb(yexryt.qobowp(90770), yexryu.qobowp(1289)));

            // This creates the file or overwrites an existing one. The finally block releases it
            // even when WriteKey throws.
            var writer = new StreamWriter(path);

            try
            {
                this.WriteKey(writer, publicOnly);
            }
            finally
            {
                if (writer != null)
                    writer.Dispose();
            }
        }

        /// <summary>
        /// Writes the key of the current instance to the specified
        /// <see cref="Stream"/>.
        /// </summary>
        /// <param name="stream">
        /// The stream where the key is written.
        /// </param>
        /// <param name="publicOnly">
        /// Selects which part of the key is written.
        /// </param>
        /// <exception cref="ArgumentNullException">
        /// <para>
        /// <paramref name="stream"/> is <see langword="null"/>.
        /// </para>
        /// </exception>
        public void Save(Stream stream, bool publicOnly)
        {
            if (stream == null)
                throw new ArgumentNullException(yexnkv.crgplb(yexryt.qobowp(90726), yexryu.qobowp(1290)));

            // Disposing this writer also closes the caller's stream.
            var writer = new StreamWriter(stream);

            try
            {
                this.WriteKey(writer, publicOnly);
            }
            finally
            {
                if (writer != null)
                    writer.Dispose();
            }
        }

        /// <summary>
        /// Writes the key of the current instance to the specified
        /// <see cref="TextWriter"/>.
        /// </summary>
        /// <param name="writer">
        /// The <see cref="TextWriter"/> where the key is written.
        /// </param>
        /// <param name="publicOnly">
        /// Selects which part of the key is written.
        /// </param>
        /// <exception cref="InvalidOperationException">
        /// <para>
        /// The <see cref="Algorithm"/> property is set to
        /// <see langword="null"/>.
        /// </para>
        /// </exception>
        private void WriteKey(TextWriter writer, bool publicOnly)
        {
            var rsa = this.Algorithm;

            if (rsa == null)
                throw new InvalidOperationException(yexnkv.crgplb(yexryt.qobowp(90739), yexryu.qobowp(1291)));

            var keyWriter = new yexnds(writer);

            // When publicOnly is false, the key pair is read and only its qekvkw part is written.
            if (publicOnly)
            {
                yexnfq keyParameters = yexnee.zkk(rsa);
                keyWriter.lkqily(new yexmxy(keyParameters));
            }
            else
            {
                yexnek keyPair = yexnee.hofjmt(rsa);
                keyWriter.lkqily(new yexmxy(keyPair.qekvkw));
            }
        }

        public bool CanSign
        {
            get
            {
                var rsa = this.Algorithm;

                // With no key this returns false instead of throwing.
                return rsa != null
                           ? new yexmwf(rsa).seboxv
                           : false;
            }
        }

        public bool CanDecrypt
        {
            get
            {
                var rsa = this.Algorithm;

                return rsa != null
                           ? new yexmwf(rsa).seboxw
                           : false;
            }
        }

        /// <summary>
        /// Gets or sets the key of the current instance as a byte array.
        /// </summary>
        public byte[] KeyData
        {
            get
            {
                var rsa = this.Algorithm;

                // With no key this returns null instead of throwing.
                return rsa != null
                           ? new yexmwf(rsa).seboxy
                           : null;
            }

            set
            {
                // The getter may return null, but the setter rejects it.
                if (value == null)
                    throw new ArgumentNullException(yexnkv.crgplb(yexryt.qobowp(90670), yexryu.qobowp(1292)));

                var key = new yexmwf();

                // The new data replaces the current RSA object as a whole. The signing state is
                // left unchanged.
                key.seboxy = value;

                this.algorithm = key.zgy();
            }
        }

        /// <summary>
        /// Gets a value that indicates whether the current instance holds
        /// a key.
        /// </summary>
        public bool HasKey
        {
            get { return this.algorithm != null; }
        }

        /// <summary>
        /// Gets the key size of the current key, or zero when there is no
        /// key.
        /// </summary>
        public int KeySize
        {
            // Zero stands for no key. This never throws.
            get { return this.algorithm != null ? this.algorithm.KeySize : 0; }
        }

        /// <summary>
        /// Creates a new instance of the
        /// <see cref="RsaXmlSignature"/> class from a signed XML
        /// <see cref="string"/>.
        /// </summary>
        /// <param name="xml">
        /// The signed XML document.
        /// </param>
        /// <returns>
        /// The created <see cref="RsaXmlSignature"/>.
        /// </returns>
        /// <exception cref="ArgumentNullException">
        /// <para>
        /// <paramref name="xml"/> is <see langword="null"/>.
        /// </para>
        /// </exception>
        /// <exception cref="ArgumentException">
        /// <para>
        /// <paramref name="xml"/> holds no signature.
        /// </para>
        /// </exception>
        public static RsaXmlSignature LoadSignedXml(string xml)
        {
            if (xml == null)
                throw new ArgumentNullException(yexnkv.crgplb(yexryt.qobowp(90593), yexryu.qobowp(1253)));

            var document = new XmlDocument();

            // Clearing the resolver keeps LoadXml from fetching external DTDs or entities that the
            // input names. The text is parsed only as given.
            document.XmlResolver = null;
            document.LoadXml(xml);

            var signature = FindSignature(document.DocumentElement);

            if (signature == null)
                throw new ArgumentException(yexnkv.crgplb(yexryt.qobowp(90619), yexryu.qobowp(1293)));

            var signedXml = new yexmtx();

            signedXml.unbqkr(signature);

            var rsa = GetKeyFromSignature(signedXml);

            // The key may be null here when the signature carries no key clause. The internal
            // constructor does not make the null check that the public ones do.
            return new RsaXmlSignature(document, signature, rsa, signedXml.ujdyvv);
        }

        /// <summary>
        /// Creates a new instance of the
        /// <see cref="RsaXmlSignature"/> class from encoded key text.
        /// </summary>
        /// <param name="text">
        /// String for decoding
        /// </param>
        /// <param name="password">
        /// Password for decoding
        /// </param>
        /// <returns>
        /// The created <see cref="RsaXmlSignature"/>.
        /// </returns>
        /// <exception cref="ArgumentNullException">
        /// <para>
        /// <paramref name="text"/> is <see langword="null"/>.
        /// </para>
        /// </exception>
        public static RsaXmlSignature ReadKey(string text, string password = null)
        {
            if (text == null)
                throw new ArgumentNullException(yexnkv.crgplb(yexryt.qobowp(90447), yexryu.qobowp(1037)));

            // The password is passed on as given, and null is allowed.
            return new RsaXmlSignature(yexnar.muaate(text, password).muaate());
        }

        /// <summary>
        /// Creates a new instance of the
        /// <see cref="RsaXmlSignature"/> class from encoded key text.
        /// </summary>
        /// <param name="text">
        /// String for decoding
        /// </param>
        /// <returns>
        /// The created <see cref="RsaXmlSignature"/>, or
        /// <see langword="null"/> when the text cannot be read.
        /// </returns>
        /// <exception cref="ArgumentNullException">
        /// <para>
        /// <paramref name="text"/> is <see langword="null"/>.
        /// </para>
        /// </exception>
        public static RsaXmlSignature TryReadKey(string text)
        {
            if (text == null)
                throw new ArgumentNullException(yexnkv.crgplb(yexryt.qobowp(90453), yexryu.qobowp(1294)));

            var reader = yexnar.muaate(text, null, null);

            // A text that cannot be read gives null here. ReadKey makes no such check.
            if (reader == null)
                return null;

            return new RsaXmlSignature(reader.muaate());
        }

        public yexmwf GetKey()
        {
            // This throws InvalidOperationException when no key is set.
            return new yexmwf(this.GetAlgorithm());
        }

        /// <summary>
        /// Loads the XML document to sign or verify and takes the key
        /// from its signature, if there is one.
        /// </summary>
        /// <param name="xml">
        /// The XML document.
        /// </param>
        /// <exception cref="ArgumentNullException">
        /// <para>
        /// <paramref name="xml"/> is <see langword="null"/>.
        /// </para>
        /// </exception>
        public void LoadXml(string xml)
        {
            if (xml == null)
                throw new ArgumentNullException(yexnkv.crgplb(yexryt.qobowp(90489), yexryu.qobowp(1295)));

            var document = new XmlDocument();

            // As in LoadSignedXml, no external DTDs or entities are resolved while parsing.
            document.XmlResolver = null;
            document.LoadXml(xml);

            // The document is kept even when no signature is found below. In that case the current
            // key stays as it was.
            this.document = document;

            var signature = FindSignature(document.DocumentElement);

            if (signature != null)
            {
                var signedXml = new yexmtx();

                signedXml.unbqkr(signature);

                // This replaces any key set before. If the signature holds no key clause, the key
                // becomes null, HasKey turns false, and Sign or Verify then throw
                // InvalidOperationException.
                this.algorithm = GetKeyFromSignature(signedXml);
            }
        }

        /// <summary>
        /// Signs the loaded document, replacing any earlier signature.
        /// </summary>
        public void Sign()
        {
            var root = this.GetDocumentElement();

            // An empty xpath makes CreateSignature add no XPath transform, so the signature covers
            // the whole root.
            this.signatureElement = this.ReplaceSignature(root, string.Empty);
        }

        /// <summary>
        /// Checks the signature of the loaded document.
        /// </summary>
        /// <returns>
        /// <see langword="true"/> if the document holds a valid signature;
        /// otherwise, <see langword="false"/>.
        /// </returns>
        public bool Verify()
        {
            // The key is checked before the document. With neither one, the key error is the one
            // thrown.
            var rsa = this.GetAlgorithm();

            var root = this.GetDocumentElement();

            var signature = FindSignature(root);

            // A missing signature counts as not valid rather than as an error.
            if (signature == null)
                return false;

            var signedXml = new yexmtx(root);

            signedXml.unbqkr(signature);

            return signedXml.unbqkq(rsa);
        }

        /// <summary>
        /// Writes the loaded document by using the specified
        /// <see cref="XmlWriter"/>.
        /// </summary>
        /// <param name="writer">
        /// The <see cref="XmlWriter"/> for serialization.
        /// </param>
        /// <exception cref="ArgumentNullException">
        /// <para>
        /// <paramref name="writer"/> is <see langword="null"/>.
        /// </para>
        /// </exception>
        public void WriteTo(XmlWriter writer)
        {
            if (writer == null)
                throw new ArgumentNullException(yexnkv.crgplb(yexryt.qobowp(90483), yexryu.qobowp(68)));

            // Only the root element is written. The XML declaration and any nodes outside the root
            // are left out.
            this.GetDocumentElement().WriteTo(writer);
        }

        /// <summary>
        /// Gets the current key.
        /// </summary>
        /// <returns>
        /// The current key.
        /// </returns>
        /// <exception cref="InvalidOperationException">
        /// <para>
        /// The current key is <see langword="null"/>.
        /// </para>
        /// </exception>
        private RSA GetAlgorithm()
        {
            var rsa = this.Algorithm;

            if (rsa == null)
                throw new InvalidOperationException(yexnkv.crgplb(yexryt.qobowp(90396), yexryu.qobowp(1296)));

            return rsa;
        }

        /// <summary>
        /// Gets the root element of the loaded document.
        /// </summary>
        /// <returns>
        /// The root element.
        /// </returns>
        /// <exception cref="InvalidOperationException">
        /// <para>
        /// No document has been loaded.
        /// </para>
        /// </exception>
        private XmlElement GetDocumentElement()
        {
            if (this.document == null)
                throw new InvalidOperationException(yexnkv.crgplb(yexryt.qobowp(90309), yexryu.qobowp(1297)));

            return this.document.DocumentElement;
        }

        /// <summary>
        /// Removes the existing signature of the specified
        /// <see cref="XmlElement"/> and generates a new one.
        /// </summary>
        /// <param name="root">
        /// The <see cref="XmlElement"/> to sign.
        /// </param>
        /// <param name="xpath">
        /// The XPath filter of the signed content.
        /// </param>
        /// <returns>
        /// The generated signature element.
        /// </returns>
        private XmlElement ReplaceSignature(XmlElement root, string xpath)
        {
            var existing = FindSignature(root);

            // The old signature is removed before signing, so it is not part of the new signed
            // content. FindSignature returns only the first match, so only that one is removed.
            if (existing != null)
                root.RemoveChild(existing);

            return this.CreateSignature(root, xpath);
        }

        /// <summary>
        /// Generates an enveloped signature for the specified element.
        /// </summary>
        /// <param name="root">
        /// The root <see cref="XmlElement"/> for generation.
        /// </param>
        /// <param name="xpath">
        /// The XPath filter of the signed content.
        /// </param>
        /// <returns>
        /// The generated signature element.
        /// </returns>
        private XmlElement CreateSignature(XmlElement root, string xpath)
        {
            var rsa = this.GetAlgorithm();

            var signedXml = new yexmtx(root);

            signedXml.ujdyvv.kknwcl = yexnkv.crgplb(yexryt.qobowp(90268), yexryu.qobowp(1298));
            signedXml.ujdyvv.kknwck = yexnkv.crgplb(yexryt.qobowp(90141), yexryu.qobowp(1299));

            var reference = new yexmtu();

            reference.ccloyv = string.Empty;

            signedXml.ujdyvv = rsa;

            // A null or empty expression adds no transform. Sign always passes an empty one.
            if (xpath != null && xpath.Length > 0)
            {
                var transform = CreateXPathTransform(xpath);

                reference.mhgbae(transform);
            }

            // This is added after the optional XPath transform, so the two are applied in that
            // order.
            reference.mhgbae(new yexmuh(false));

            signedXml.unbqkq(reference);

            // When ExcludeKeyInfo is true, no key clause is written. LoadXml and LoadSignedXml
            // then find no key in the result.
            if (!this.ExcludeKeyInfo)
            {
                var keyInfo = new yexmtk();

                keyInfo.dahmfn(new yexmto(rsa));

                signedXml.ujdyvv = keyInfo;
            }

            signedXml.zfy();

            // Kept so SignatureValue reflects the latest Sign call.
            this.signatureValue = signedXml.ujdyvv;

            var signature = signedXml.unbqkq();

            // The new signature becomes the last child of the signed root. It is appended only
            // after the signature is computed.
            root.AppendChild(signature);

            return signature;
        }

        private static XmlElement FindSignature(XmlElement root)
        {
            // The prefix registered below must match the one used in the query. The root must not
            // be null, or OwnerDocument throws NullReferenceException.
            var namespaces = new XmlNamespaceManager(root.OwnerDocument.NameTable);

            namespaces.AddNamespace(yexnkv.crgplb(yexryt.qobowp(92050), yexryu.qobowp(1300)), yexnkv.crgplb(yexryt.qobowp(92065), yexryu.qobowp(1301)));

            return (XmlElement) root.SelectSingleNode(yexnkv.crgplb(yexryt.qobowp(91934), yexryu.qobowp(1302)), namespaces);
        }

        /// <summary>
        /// Creates the XPath transform for the specified expression.
        /// </summary>
        /// <param name="xpath">
        /// The expression to use.
        /// </param>
        /// <returns>
        /// The created transform.
        /// </returns>
        private static yexmuf CreateXPathTransform(string xpath)
        {
            var document = new XmlDocument();

            // This throwaway document only holds the expression text, and the element is never
            // attached to it.
            var element = document.CreateElement(yexnkv.crgplb(yexryt.qobowp(91955), yexryu.qobowp(1303)));
            element.InnerText = xpath;

            var transform = new yexmuf();

            transform.wcwkyb(element.SelectNodes(yexnkv.crgplb(yexryt.qobowp(91843), yexryu.qobowp(1304))));

            return transform;
        }

        /// <summary>
        /// Extracts the <see cref="RSA"/> key from the key information of
        /// the specified signature.
        /// </summary>
        /// <param name="signedXml">
        /// The signature to extract the key from.
        /// </param>
        /// <returns>
        /// The extracted <see cref="RSA"/> object, or
        /// <see langword="null"/> when the signature holds none.
        /// </returns>
        private static RSA GetKeyFromSignature(yexmtx signedXml)
        {
            RSA rsa = null;

            if (signedXml.ujdyvv != null)
            {
                // The first clause of type yexmto supplies the key, and later clauses are ignored.
                // With no such clause the result stays null.
                foreach (var clause in signedXml.ujdyvv)
                {
                    var keyValue = clause as yexmto;

                    if (keyValue != null)
                    {
                        rsa = keyValue.nkbifp;
                        break;
                    }
                }
            }

            return rsa;
        }
    }
}
