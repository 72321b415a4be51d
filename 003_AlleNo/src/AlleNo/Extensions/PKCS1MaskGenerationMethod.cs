/*
 * Reads and writes two XML elements: a data holder with optional id, MIME type and encoding
 * attributes plus arbitrary child nodes, and an encrypted-data element built on EncryptedType that
 * carries an encryption method, key info, required cipher data and optional properties. Every
 * element, attribute and namespace name comes at run time from StringCipher.Decode over
 * StringStore and NumberStore entries. LoadXml fills the fields from an element and then keeps
 * that element, after which the parameterless GetXml returns it unchanged. Without a loaded
 * element, GetXml builds a fresh one in a new whitespace-preserving XmlDocument through the
 * internal GetXml(XmlDocument) overload, which callers can also use to build into a document of
 * their own.
 */
using System;
using System.Xml;
using System.Security.Cryptography;

namespace AlleNo.Extensions
{
    internal sealed class DataObject
    {
        private string id;
        private string mimeType;
        private string encoding;
        /// <summary>
        /// Created empty in the constructor; LoadXml appends to it and GetXml copies from it.
        /// </summary>
        private CanonicalXmlNodeList data;
        /// <summary>
        /// Set only by LoadXml; while non-null, the parameterless GetXml returns this element
        /// instead of building one.
        /// </summary>
        private XmlElement cachedXml;

        public DataObject ()
        {
            this.cachedXml = null;
            this.data = new CanonicalXmlNodeList();
        }

        private bool CacheValid
        {
            get { return this.cachedXml != null; }
        }

        public XmlElement GetXml ()
        {
            if (this.CacheValid)
                return this.cachedXml;

            XmlDocument xmlDocument = new XmlDocument();
            xmlDocument.PreserveWhitespace = true;
            return this.GetXml(xmlDocument);
        }

        /// <summary>
        /// Always builds from the fields and ignores the cached element, so the result belongs to
        /// the given document.
        /// </summary>
        internal XmlElement GetXml (XmlDocument document)
        {
            XmlElement xmlElement = document.CreateElement(StringCipher.Decode(StringStore.Get(36385), NumberStore.Get(453)), StringCipher.Decode(StringStore.Get(36404), NumberStore.Get(191)));
            // Null or empty attribute values are omitted, so an element loaded with an empty
            // attribute is written back without it.
            if (!string.IsNullOrEmpty(this.id))
                xmlElement.SetAttribute(StringCipher.Decode(StringStore.Get(36523), NumberStore.Get(454)), this.id);

            if (!string.IsNullOrEmpty(this.mimeType))
                xmlElement.SetAttribute(StringCipher.Decode(StringStore.Get(36514), NumberStore.Get(455)), this.mimeType);

            if (!string.IsNullOrEmpty(this.encoding))
                xmlElement.SetAttribute(StringCipher.Decode(StringStore.Get(36491), NumberStore.Get(456)), this.encoding);

            if (this.data != null)
            {
                foreach (XmlNode node in this.data)
                    xmlElement.AppendChild(document.ImportNode(node, true));
            }

            return xmlElement;
        }

        public void LoadXml (XmlElement value)
        {
            if (value == null)
                throw new ArgumentNullException(StringCipher.Decode(StringStore.Get(36500), NumberStore.Get(457)));

            // All three attributes are read with the same namespace argument.
            this.id = XmlUtilities.GetAttribute(value, StringCipher.Decode(StringStore.Get(36580), NumberStore.Get(458)), StringCipher.Decode(StringStore.Get(36603), NumberStore.Get(459)));
            this.mimeType = XmlUtilities.GetAttribute(value, StringCipher.Decode(StringStore.Get(36731), NumberStore.Get(463)), StringCipher.Decode(StringStore.Get(36603), NumberStore.Get(459)));
            this.encoding = XmlUtilities.GetAttribute(value, StringCipher.Decode(StringStore.Get(36626), NumberStore.Get(462)), StringCipher.Decode(StringStore.Get(36603), NumberStore.Get(459)));

            // Every child node is added, text and whitespace nodes included, after any entries
            // already in the list.
            foreach (XmlNode node in value.ChildNodes)
                this.data.Add(node);

            // Stored last, so the parameterless GetXml returns this same element object, not a
            // copy.
            this.cachedXml = value;
        }
    }

    internal sealed class EncryptedData : EncryptedType
    {
        public override void LoadXml (XmlElement value)
        {
            if (value == null)
                throw new ArgumentNullException(StringCipher.Decode(StringStore.Get(36676), NumberStore.Get(464)));

            // The manager shares the owner document's name table; the two prefixes registered here
            // are what the XPath queries below resolve against.
            XmlNamespaceManager nsmgr = new XmlNamespaceManager(value.OwnerDocument.NameTable);
            nsmgr.AddNamespace(StringCipher.Decode(StringStore.Get(34871), NumberStore.Get(469)), StringCipher.Decode(StringStore.Get(36797), NumberStore.Get(466)));
            nsmgr.AddNamespace(StringCipher.Decode(StringStore.Get(34894), NumberStore.Get(471)), StringCipher.Decode(StringStore.Get(34885), NumberStore.Get(472)));
            this.Id = XmlUtilities.GetAttribute(value, StringCipher.Decode(StringStore.Get(35068), NumberStore.Get(473)), StringCipher.Decode(StringStore.Get(36797), NumberStore.Get(466)));
            this.Type = XmlUtilities.GetAttribute(value, StringCipher.Decode(StringStore.Get(34874), NumberStore.Get(468)), StringCipher.Decode(StringStore.Get(36797), NumberStore.Get(466)));
            this.MimeType = XmlUtilities.GetAttribute(value, StringCipher.Decode(StringStore.Get(36817), NumberStore.Get(467)), StringCipher.Decode(StringStore.Get(36797), NumberStore.Get(466)));
            this.Encoding = XmlUtilities.GetAttribute(value, StringCipher.Decode(StringStore.Get(36692), NumberStore.Get(465)), StringCipher.Decode(StringStore.Get(36797), NumberStore.Get(466)));

            XmlNode node = value.SelectSingleNode(StringCipher.Decode(StringStore.Get(34817), NumberStore.Get(470)), nsmgr);
            // A new EncryptionMethod replaces any earlier one even when no matching element
            // exists, leaving it empty rather than null.
            this.EncryptionMethod = new EncryptionMethod();
            if (node != null)
                this.EncryptionMethod.LoadXml(node as XmlElement);

            // KeyInfo is likewise replaced every time and loaded only when its element is found.
            this.KeyInfo = new KeyInfo();
            XmlNode xmlNode1 = value.SelectSingleNode(StringCipher.Decode(StringStore.Get(35059), NumberStore.Get(474)), nsmgr);
            if (xmlNode1 != null)
                this.KeyInfo.LoadXml(xmlNode1 as XmlElement);

            XmlNode xmlNode2 = value.SelectSingleNode(StringCipher.Decode(StringStore.Get(35026), NumberStore.Get(475)), nsmgr);
            // Cipher data is required; the attributes and earlier children are already set when
            // this throws, but the cache is not updated.
            if (xmlNode2 == null)
                throw new CryptographicException(ErrorMessages.Get(StringCipher.Decode(StringStore.Get(35085), NumberStore.Get(476))));

            this.CipherData = new CipherData();
            this.CipherData.LoadXml(xmlNode2 as XmlElement);

            XmlNode xmlNode3 = value.SelectSingleNode(StringCipher.Decode(StringStore.Get(35236), NumberStore.Get(478)), nsmgr);
            if (xmlNode3 != null)
            {
                // Each matched node becomes one EncryptionProperty, added in document order after
                // any already present.
                XmlNodeList targetList = xmlNode3.SelectNodes(StringCipher.Decode(StringStore.Get(35325), NumberStore.Get(479)), nsmgr);
                if (targetList != null)
                {
                    foreach (XmlNode xmlNode4 in targetList)
                    {
                        EncryptionProperty property = new EncryptionProperty();
                        property.LoadXml(xmlNode4 as XmlElement);
                        this.EncryptionProperties.Add(property);
                    }
                }
            }

            // Cached only after every part loaded without an exception.
            this.CachedXml = value;
        }

        public override XmlElement GetXml ()
        {
            if (this.CacheValid)
                return this.CachedXml;

            XmlDocument xmlDocument = new XmlDocument();
            xmlDocument.PreserveWhitespace = true;
            return this.GetXml(xmlDocument);
        }

        /// <summary>
        /// Children are appended in a fixed order: encryption method, key info, cipher data, then
        /// the properties wrapper.
        /// </summary>
        internal XmlElement GetXml (XmlDocument document)
        {
            XmlElement xmlElement1 = document.CreateElement(StringCipher.Decode(StringStore.Get(35376), NumberStore.Get(482)), StringCipher.Decode(StringStore.Get(35432), NumberStore.Get(483)));
            if (!string.IsNullOrEmpty(this.Id))
                xmlElement1.SetAttribute(StringCipher.Decode(StringStore.Get(35468), NumberStore.Get(484)), this.Id);

            if (!string.IsNullOrEmpty(this.Type))
                xmlElement1.SetAttribute(StringCipher.Decode(StringStore.Get(35459), NumberStore.Get(485)), this.Type);

            if (!string.IsNullOrEmpty(this.MimeType))
                xmlElement1.SetAttribute(StringCipher.Decode(StringStore.Get(35472), NumberStore.Get(486)), this.MimeType);

            if (!string.IsNullOrEmpty(this.Encoding))
                xmlElement1.SetAttribute(StringCipher.Decode(StringStore.Get(35577), NumberStore.Get(487)), this.Encoding);

            if (this.EncryptionMethod != null)
                xmlElement1.AppendChild(this.EncryptionMethod.GetXml(document));

            // An empty KeyInfo writes no element at all.
            if (this.KeyInfo.Count > 0)
                xmlElement1.AppendChild(this.KeyInfo.GetXml(document));

            // Throwing here discards the partly built element, which was never attached to
            // anything.
            if (this.CipherData == null)
                throw new CryptographicException(ErrorMessages.Get(StringCipher.Decode(StringStore.Get(35522), NumberStore.Get(488))));

            xmlElement1.AppendChild(this.CipherData.GetXml(document));

            if (this.EncryptionProperties.Count > 0)
            {
                // The wrapper uses the same namespace arguments as the outer element, and is
                // created only when at least one property exists.
                XmlElement xmlElement2 = document.CreateElement(StringCipher.Decode(StringStore.Get(35705), NumberStore.Get(493)), StringCipher.Decode(StringStore.Get(35432), NumberStore.Get(483)));
                // Properties are written in index order, so a loaded element keeps its original
                // order on rebuild.
                for (int index = 0; index < this.EncryptionProperties.Count; index++)
                {
                    EncryptionProperty property = this.EncryptionProperties.GetItem(index);
                    xmlElement2.AppendChild(property.GetXml(document));
                }

                xmlElement1.AppendChild(xmlElement2);
            }

            return xmlElement1;
        }

        public EncryptedData()
        {
        }
    }
}
