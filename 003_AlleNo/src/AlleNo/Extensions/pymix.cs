/*
 * Turns the document held in the transform's Context into a standalone license document for an XML
 * transform pipeline. LoadInput finds a fixed element path under Context and removes certain nodes
 * from it. It decrypts any encrypted grant nodes through DecryptEncryptedGrants, then copies the
 * resulting subtree into a fresh XmlDocument. GetOutput hands back that document. LoadInput must
 * run before GetOutput, or the output is null. NoDefaultAttributeXmlDocument is a separate
 * XmlDocument variant that changes how default attributes are created.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Xml;

namespace AlleNo.Extensions
{
    /// <summary>
    /// Takes one XmlDocument in and produces one out; it has no inner XML parameters of its own.
    /// </summary>
    internal sealed class LicenseTransform : XmlTransform
    {
        private System.Type[] inputTypes;
        private System.Type[] outputTypes;
        private System.Xml.XmlNamespaceManager namespaceManager;
        private System.Xml.XmlDocument license;
        /// <summary>
        /// Must be non-null whenever the selected grant set holds encrypted nodes, or LoadInput
        /// throws.
        /// </summary>
        private LicenseDecryptor decryptor;

        public LicenseTransform()
        {
            this.inputTypes = new System.Type[1] {
                typeof(System.Xml.XmlDocument)
            };
            this.outputTypes = new System.Type[1] {
                typeof(System.Xml.XmlDocument)
            };
            // Identifies this transform by its algorithm string, set once at construction.
            this.Algorithm = StringDecoder.Decode(StringData.Get(102966), ConstantPool.Get(1037));
        }

        public override System.Type[] InputTypes
        {
            get
            {
                return this.inputTypes;
            }
        }

        public override System.Type[] OutputTypes
        {
            get
            {
                return this.outputTypes;
            }
        }

        /// <summary>
        /// Replaces each encrypted grant with its plaintext. Each node is handled on its own, so a
        /// node missing any part is skipped and the rest still get decrypted.
        /// </summary>
        private void DecryptEncryptedGrants(System.Xml.XmlNodeList encryptedGrants, LicenseDecryptor licenseDecryptor)
        {
            int count = encryptedGrants.Count;
            for (int index = 0; index < count; index++)
            {
                System.Xml.XmlElement encryptionMethodElement = encryptedGrants[index].SelectSingleNode(StringDecoder.Decode(StringData.Get(103067), ConstantPool.Get(1038)), this.namespaceManager) as System.Xml.XmlElement;
                System.Xml.XmlElement keyInfoElement = encryptedGrants[index].SelectSingleNode(StringDecoder.Decode(StringData.Get(103365), ConstantPool.Get(1040)), this.namespaceManager) as System.Xml.XmlElement;
                System.Xml.XmlElement cipherDataElement = encryptedGrants[index].SelectSingleNode(StringDecoder.Decode(StringData.Get(103201), ConstantPool.Get(1039)), this.namespaceManager) as System.Xml.XmlElement;
                // A node missing any of the three parts is left encrypted rather than raising an
                // error.
                if (encryptionMethodElement == null || keyInfoElement == null || cipherDataElement == null)
                {
                    continue;
                }

                LicenseEncryptionMethod encryptionMethod = new LicenseEncryptionMethod();
                LicenseCipherData cipherData = new LicenseCipherData();
                // Each part is parsed from its own element before anything is decrypted, so
                // malformed XML fails here with no streams open yet.
                LicenseKeyInfo keyInfo = new LicenseKeyInfo();
                keyInfo.LoadXml(keyInfoElement);
                encryptionMethod.LoadXml(encryptionMethodElement);
                cipherData.LoadXml(cipherDataElement);

                MemoryStream cipherStream = null;
                Stream decryptedStream = null;
                StreamReader streamReader = null;
                try
                {
                    cipherStream = new MemoryStream(cipherData.CipherValue);
                    decryptedStream = this.decryptor.Decrypt(encryptionMethod, keyInfo, cipherStream);
                    // An empty result is treated as a decryption failure instead of writing an
                    // empty grant into the document.
                    if (decryptedStream == null || decryptedStream.Length == 0)
                    {
                        throw new CryptographicException(Messages.Localize(StringDecoder.Decode(StringData.Get(102499), ConstantPool.Get(1041))));
                    }

                    streamReader = new StreamReader(decryptedStream);
                    string outerXml = ((TextReader)streamReader).ReadToEnd();
                    // Overwrites the whole InnerXml of the encrypted node's parent with the
                    // decrypted text, so the parent's former children, the encrypted node among
                    // them, are replaced. The text must be well-formed XML or the assignment
                    // throws.
                    encryptedGrants[index].ParentNode.InnerXml = outerXml;
                }
                finally
                {
                    if (cipherStream != null)
                    {
                        ((Stream)cipherStream).Close();
                    }

                    if (decryptedStream != null)
                    {
                        decryptedStream.Close();
                    }

                    if (streamReader != null)
                    {
                        ((TextReader)streamReader).Close();
                    }
                }
            }
        }

        /// <summary>
        /// Always null, so this transform writes no child elements into its Transform element.
        /// </summary>
        protected override System.Xml.XmlNodeList GetInnerXml()
        {
            return (System.Xml.XmlNodeList)null;
        }

        public override object GetOutput()
        {
            return (object)this.license;
        }

        /// <summary>
        /// Accepts only XmlDocument or a subclass. For example, a request for
        /// NoDefaultAttributeXmlDocument passes the check but still receives the plain XmlDocument
        /// built in LoadInput.
        /// </summary>
        public override object GetOutput(System.Type type)
        {
            bool flag = type != typeof(System.Xml.XmlDocument);
            if (type == null || (flag && !type.IsSubclassOf(typeof(System.Xml.XmlDocument))))
            {
                throw new System.ArgumentException(Messages.Localize(StringDecoder.Decode(StringData.Get(102639), ConstantPool.Get(1042))), StringDecoder.Decode(StringData.Get(102757), ConstantPool.Get(1043)));
            }
            else
            {
                return this.GetOutput();
            }
        }

        /// <summary>
        /// Deliberately ignores its input, since the transform takes no parameters.
        /// </summary>
        public override void LoadInnerXml(System.Xml.XmlNodeList objs)
        {
        }

        /// <summary>
        /// The state argument is not read; the input comes entirely from Context. The removals
        /// below change the Context document itself, not a copy.
        /// </summary>
        public override void LoadInput(object state)
        {
            if (this.Context == null)
            {
                throw new CryptographicException(Messages.Localize(StringDecoder.Decode(StringData.Get(102738), ConstantPool.Get(934))));
            }

            // Each call starts a new output document, so a later call replaces the previous
            // result.
            this.license = new System.Xml.XmlDocument();
            // The namespace manager shares the new document's name table, and every XPath query
            // below resolves its prefixes through it.
            this.namespaceManager = new System.Xml.XmlNamespaceManager(this.license.NameTable);
            this.license.PreserveWhitespace = true;
            this.namespaceManager.AddNamespace(StringDecoder.Decode(StringData.Get(102804), ConstantPool.Get(1045)), StringDecoder.Decode(StringData.Get(102785), ConstantPool.Get(1046)));
            this.namespaceManager.AddNamespace(StringDecoder.Decode(StringData.Get(106008), ConstantPool.Get(1047)), StringDecoder.Decode(StringData.Get(106002), ConstantPool.Get(1048)));
            this.namespaceManager.AddNamespace(StringDecoder.Decode(StringData.Get(106166), ConstantPool.Get(1049)), StringDecoder.Decode(StringData.Get(106154), ConstantPool.Get(1050)));
            System.Xml.XmlElement xmlElement1 = ((System.Xml.XmlNode)this.Context).SelectSingleNode(StringDecoder.Decode(StringData.Get(102892), ConstantPool.Get(1044)), this.namespaceManager) as System.Xml.XmlElement;
            if (xmlElement1 == null)
            {
                throw new CryptographicException(Messages.Localize(StringDecoder.Decode(StringData.Get(106315), ConstantPool.Get(1051))));
            }

            // Removes the first node matching this path if one exists; a missing node is not an
            // error.
            System.Xml.XmlElement xmlElement3 = ((System.Xml.XmlNode)xmlElement1).SelectSingleNode(StringDecoder.Decode(StringData.Get(106466), ConstantPool.Get(1052)), this.namespaceManager) as System.Xml.XmlElement;
            if (xmlElement3 != null)
            {
                ((System.Xml.XmlNode)xmlElement3).ParentNode.RemoveChild((System.Xml.XmlNode)xmlElement3);
            }

            // This element is the subtree that finally becomes the output, so without it there is
            // nothing to return.
            System.Xml.XmlElement xmlElement4 = ((System.Xml.XmlNode)xmlElement1).SelectSingleNode(StringDecoder.Decode(StringData.Get(105586), ConstantPool.Get(252)), this.namespaceManager) as System.Xml.XmlElement;
            if (xmlElement4 == null)
            {
                throw new CryptographicException(Messages.Localize(StringDecoder.Decode(StringData.Get(105501), ConstantPool.Get(1053))));
            }

            XmlNodeList candidateNodes = ((System.Xml.XmlNode)xmlElement4).SelectNodes(StringDecoder.Decode(StringData.Get(105655), ConstantPool.Get(1054)), this.namespaceManager);
            int candidateCount = candidateNodes.Count;
            for (int index = 0; index < candidateCount; index++)
            {
                // Removes a candidate only when it matches the expected local name and namespace
                // and is not the outer element from which the search began.
                if ((object)candidateNodes[index] != (object)xmlElement1
                    && candidateNodes[index].LocalName == StringDecoder.Decode(StringData.Get(105779), ConstantPool.Get(509))
                    && candidateNodes[index].NamespaceURI == StringDecoder.Decode(StringData.Get(106154), ConstantPool.Get(1050)))
                {
                    candidateNodes[index].ParentNode.RemoveChild(candidateNodes[index]);
                }
            }

            XmlNodeList xmlNodeList1 = ((System.Xml.XmlNode)xmlElement4).SelectNodes(StringDecoder.Decode(StringData.Get(105766), ConstantPool.Get(1055)), this.namespaceManager);
            // Encrypted content needs a decryptor, but a grant set with no encrypted nodes
            // succeeds without one.
            if (xmlNodeList1.Count > 0)
            {
                if (this.decryptor == null)
                {
                    throw new CryptographicException(Messages.Localize(StringDecoder.Decode(StringData.Get(105904), ConstantPool.Get(1056))));
                }

                this.DecryptEncryptedGrants(xmlNodeList1, this.decryptor);
            }

            ((System.Xml.XmlNode)this.license).InnerXml = ((System.Xml.XmlNode)xmlElement4).OuterXml;
        }
    }

    /// <summary>
    /// Default attributes from a DTD or schema come back as ordinary attributes from
    /// CreateAttribute, not as the base class's default-attribute nodes.
    /// </summary>
    internal sealed class NoDefaultAttributeXmlDocument : System.Xml.XmlDocument
    {
        protected override System.Xml.XmlAttribute
            CreateDefaultAttribute(string prefix, string localName, string namespaceURI)
        {
            return this.CreateAttribute(prefix, localName, namespaceURI);
        }
    }
}
