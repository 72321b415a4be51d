/*
 * Turns an XML encrypted-package description into a standalone XmlDocument that holds only its
 * Manifest element. LoadXml finds the enc:EncryptedPackage element in the base class's Context,
 * detaches its dsig:Object child and removes the dsig:Reference entries from the Manifest. If any
 * references remain, it needs m_skey and passes them to DecryptInner, which replaces each
 * encrypted node's parent content with the decrypted text. The result is stored in
 * m_containingDocument and returned by both GetXml overloads. ExcelDocument is an XmlDocument
 * whose default attributes are built as ordinary attributes.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Xml;

namespace AlleNo.Extensions
{
    internal sealed class ExcelReferenceList : EncryptedReference
    {
        /// <summary>
        /// Input and output transform types are both single-element arrays holding XmlDocument,
        /// matching the only output type GetXml(Type) accepts.
        /// </summary>
        private Type[] m_transformAlgorithmTypes;

        private Type[] m_transformAlgorithmTypesObjects;

        private XmlNamespaceManager m_nsm;

        private XmlDocument m_containingDocument;

        /// <summary>
        /// Key for DecryptInner; LoadXml throws "Unable to decrypt." if references remain after
        /// cleanup and this is null.
        /// </summary>
        private SymmetricKey m_skey;

        public ExcelReferenceList()
        {
            var inputTypes = new Type[1];
            inputTypes[0] = typeof(XmlDocument);
            m_transformAlgorithmTypes = inputTypes;
            var outputTypes = new Type[1];
            outputTypes[0] = typeof(XmlDocument);
            m_transformAlgorithmTypesObjects = outputTypes;
            // Fixed XPointer that addresses the EncryptedData element under the EncryptedPackage
            // root.
            Uri = "#xpointer(/EncryptedPackage/EncryptedData)";
        }

        public override Type[] TransformAlgorithmTypes => m_transformAlgorithmTypes;

        public override Type[] TransformAlgorithmTypesObjects => m_transformAlgorithmTypesObjects;

        private void DecryptInner(XmlNodeList encryptedDataList, SymmetricKey key)
        {
            // An entry is decrypted only if it contains an enc:EncryptionMethod plus both
            // dsig:CipherData and dsig:KeyInfo; entries missing any of these are skipped without
            // error.
            for (var i = 0; i < encryptedDataList.Count; i++)
            {
                var encryptionMethod = (encryptedDataList[i].SelectSingleNode(".//enc:EncryptionMethod", m_nsm) as XmlElement);
                if (encryptionMethod != null)
                {
                    var cipherData = (encryptedDataList[i].SelectSingleNode(".//dsig:CipherData", m_nsm) as XmlElement);
                    var keyInfo = (encryptedDataList[i].SelectSingleNode(".//dsig:KeyInfo", m_nsm) as XmlElement);
                    if ((keyInfo != null) && (cipherData != null))
                    {
                        EncryptionMethodInfo methodInfo = new();
                        methodInfo.LoadXml(encryptionMethod);
                        KeyInfoData keyInfoData = new();
                        keyInfoData.LoadXml(keyInfo);
                        CipherDataInfo cipherDataInfo = new();
                        cipherDataInfo.LoadXml(cipherData);
                        MemoryStream encrypedStream = null;
                        Stream decryCipherStream = null;
                        StreamReader reader = null;
                        try
                        {
                            encrypedStream = new(cipherDataInfo.CipherValue);
                            // A null or zero-length result from the key counts as failure and
                            // raises a CryptographicException instead of writing empty content.
                            decryCipherStream = key.Decrypt(methodInfo, keyInfoData, encrypedStream);
                            if (decryCipherStream == null || decryCipherStream.Length == 0)
                            {
                                throw new CryptographicException(ErrorMessages.Localize("Unable to decrypt symetric key."));
                            }

                            reader = new StreamReader(decryCipherStream);
                            var clearText = reader.ReadToEnd();
                            // Assigning the parent's InnerXml replaces the encrypted element and
                            // all of its siblings with the parsed clear text, so that text must be
                            // well-formed XML.
                            encryptedDataList[i].ParentNode.InnerXml = clearText;
                        }
                        finally
                        {
                            // The finally block closes all three streams whether decryption
                            // succeeds or throws; the null checks cover failures before a stream
                            // was created.
                            encrypedStream?.Close();
                            decryCipherStream?.Close();
                            reader?.Close();
                        }
                    }
                }
            }
        }

        protected override XmlNodeList GetInnerXml()
        {
            return default;
        }

        public override object GetXml()
        {
            return m_containingDocument;
        }

        public override object GetXml(Type type)
        {
            // A subclass such as ExcelDocument passes; any other type throws before the document
            // is returned.
            if (type != typeof(XmlDocument) && !type.IsSubclassOf(typeof(XmlDocument)))
            {
                throw new ArgumentException(ErrorMessages.Localize("The requested output type is not supported."), nameof(type));
            }

            return GetXml();
        }

        public override void AddXml(XmlNodeList value)
        {
        }

        public override void LoadXml(object value)
        {
            // Context must be set before LoadXml runs, because every query below starts from it.
            if (Context == null)
            {
                throw new CryptographicException(ErrorMessages.Localize("Unable to parse secure file."));
            }

            m_containingDocument = new();
            m_containingDocument.PreserveWhitespace = true;
            // The manager maps the enc, xenc and dsig prefixes used in the XPath queries below to
            // their namespace URIs.
            m_nsm = new(m_containingDocument.NameTable);

            m_nsm.AddNamespace("enc", "http://schemas.microsoft.com/office/2006/encryption");
            m_nsm.AddNamespace("xenc", "http://www.w3.org/2001/04/xmlenc#");
            m_nsm.AddNamespace("dsig", "http://schemas.microsoft.com/office/2006/digsig");
            // The leading // searches the whole Context tree, so the package element need not be
            // the root.
            var rootNode = (Context.SelectSingleNode("//enc:EncryptedPackage", m_nsm) as XmlElement);
            if (rootNode == null)
            {
                throw new CryptographicException(ErrorMessages.Localize("Unable to parse secure file."));
            }

            // The dsig:Object child is detached before the Manifest is read, so it never reaches
            // the output document.
            var innerNode = (rootNode.SelectSingleNode("dsig:Object", m_nsm) as XmlElement);
            if (innerNode != null)
            {
                innerNode.ParentNode.RemoveChild(innerNode);
            }

            var manifestNode = (rootNode.SelectSingleNode("dsig:Manifest", m_nsm) as XmlElement);
            if (manifestNode == null)
            {
                throw new CryptographicException(ErrorMessages.Localize("Unable to parse secure file."));
            }

            // Each Reference child is removed only if its local name and namespace match the
            // digsig namespace exactly.
            var referenceNodes = manifestNode.SelectNodes("dsig:Reference", m_nsm);
            for (var i = 0; i < referenceNodes.Count; i++)
            {
                if (referenceNodes[i] != rootNode)
                {
                    if ((referenceNodes[i].LocalName == "Reference") && (referenceNodes[i].NamespaceURI == "http://schemas.microsoft.com/office/2006/digsig"))
                    {
                        referenceNodes[i].ParentNode.RemoveChild(referenceNodes[i]);
                    }
                }
            }

            // The Manifest is queried again so that only references surviving the removal above
            // are counted and decrypted.
            var referenceList = manifestNode.SelectNodes("dsig:Reference", m_nsm);
            if (referenceList.Count > 0)
            {
                if (m_skey == null)
                {
                    throw new CryptographicException(ErrorMessages.Localize("Unable to decrypt."));
                }

                DecryptInner(referenceList, m_skey);
            }

            // Any earlier content is discarded; the document ends up holding just the Manifest's
            // outer XML.
            m_containingDocument.InnerXml = manifestNode.OuterXml;
        } //LoadXml
    } //ExcelReferenceList
}

namespace AlleNo.Extensions
{
    internal sealed class ExcelDocument : XmlDocument
    {
        /// <summary>
        /// Forwards prefix, local name and namespace unchanged to CreateAttribute, so default
        /// attributes are created like any other attribute.
        /// </summary>
        protected override XmlAttribute CreateDefaultAttribute(string value, string value2, string value3)
        {
            return CreateAttribute(value, value2, value3);
        }
    }
}
