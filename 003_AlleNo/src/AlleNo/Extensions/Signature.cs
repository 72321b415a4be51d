/*
 * Holds the parts of an XML signature and converts them to and from an XmlElement. GetXml writes a
 * root element with an optional id attribute, followed by the signedInfo output, a base64 value
 * element, an optional key info element and each embedded data object, in that order. LoadXml runs
 * the other way: it checks the root's local name and reads the children through
 * namespace-qualified XPath lookups. Set SignedXml before SignedInfo, because only the SignedInfo
 * setter passes it on.
 */
using IronXL;
using System;
using System.Collections;
using System.Security.Cryptography;
using System.Xml;

namespace AlleNo.Extensions
{
	internal sealed class Signature
	{
		/// <summary>
		/// Setting this does not update a signedInfo that is already held; only a later SignedInfo
		/// assignment copies it into dlxblk.
		/// </summary>
		internal fkgjkz SignedXml
		{
			get
			{
				return this.signedXml;
			}
			set
			{
				this.signedXml = value;
			}
		}

		public Signature()
		{
			this.embeddedObjects = new ArrayList();
			this.referencedItems = new fkgjjp();
		}

		public fkgjky SignedInfo
		{
			get
			{
				return this.signedInfo;
			}
			set
			{
				this.signedInfo = value;
				// Both must be non-null, so with no SignedXml the new value keeps whatever dlxblk
				// it already had.
				if (this.SignedXml != null && this.signedInfo != null)
				{
					this.signedInfo.dlxblk = this.SignedXml;
				}
			}
		}

		public byte[] SignatureValue
		{
			get
			{
				return this.signatureValue;
			}
			set
			{
				this.signatureValue = value;
			}
		}

		public fkgjkm KeyInfo
		{
			get
			{
				// Created lazily, so this never returns null, and the check in GetXml creates an
				// empty instance if none was set.
				if (this.keyInfo == null)
				{
					this.keyInfo = new fkgjkm();
				}
				return this.keyInfo;
			}
			set
			{
				this.keyInfo = value;
			}
		}

		/// <summary>
		/// Entries that are not fkgjjx can be added here, but GetXml skips them.
		/// </summary>
		public IList ObjectList
		{
			get
			{
				return this.embeddedObjects;
			}
		}

		internal fkgjjp ReferencedItems
		{
			get
			{
				return this.referencedItems;
			}
		}

		public XmlElement GetXml()
		{
			XmlDocument xmlDocument = new XmlDocument();
			xmlDocument.PreserveWhitespace = fkgozg.fmodpn(0) != 0;
			return this.GetXml(xmlDocument);
		}

		internal XmlElement GetXml(XmlDocument document)
		{
			XmlElement xmlElement = document.CreateElement(fkgjxv.ueyice(fkgozf.fmodpk(38549), fkgozg.fmodpn(258)), fkgjxv.ueyice(fkgozf.fmodpk(38577), fkgozg.fmodpn(806)));
			if (!string.IsNullOrEmpty(this.id))
			{
				xmlElement.SetAttribute(fkgjxv.ueyice(fkgozf.fmodpk(38422), fkgozg.fmodpn(807)), this.id);
			}
			// The id attribute is set before these checks, but the element is thrown away if
			// either exception is raised.
			if (this.signedInfo == null)
			{
				throw new CryptographicException(fkgjiy.yqhndr(fkgjxv.ueyice(fkgozf.fmodpk(38431), fkgozg.fmodpn(808))));
			}
			xmlElement.AppendChild(this.signedInfo.qgfhai(document));
			if (this.signatureValue == null)
			{
				throw new CryptographicException(fkgjiy.yqhndr(fkgjxv.ueyice(fkgozf.fmodpk(38281), fkgozg.fmodpn(809))));
			}
			XmlElement valueElement = document.CreateElement(fkgjxv.ueyice(fkgozf.fmodpk(38399), fkgozg.fmodpn(810)), fkgjxv.ueyice(fkgozf.fmodpk(38577), fkgozg.fmodpn(806)));
			// The value is written as base64 text, for example bytes {1, 2, 3} become "AQID".
			valueElement.AppendChild(document.CreateTextNode(Convert.ToBase64String(this.signatureValue)));
			if (!string.IsNullOrEmpty(this.signatureValueId))
			{
				valueElement.SetAttribute(fkgjxv.ueyice(fkgozf.fmodpk(38422), fkgozg.fmodpn(807)), this.signatureValueId);
			}
			xmlElement.AppendChild(valueElement);
			// The key info element is written only when ybrsmh exceeds fmodpn(1); otherwise it is
			// left out.
			if (this.KeyInfo.ybrsmh > fkgozg.fmodpn(1))
			{
				xmlElement.AppendChild(this.KeyInfo.gkajlv(document));
			}
			foreach (object obj in this.embeddedObjects)
			{
				fkgjjx dataObject = obj as fkgjjx;
				if (dataObject != null)
				{
					xmlElement.AppendChild(dataObject.hjhtlj(document));
				}
			}
			return xmlElement;
		}

		public void LoadXml(XmlElement value)
		{
			if (value == null)
			{
				throw new ArgumentNullException(fkgjxv.ueyice(fkgozf.fmodpk(38184), fkgozg.fmodpn(811)));
			}
			XmlElement xmlElement = value;
			// Only the local name is compared, so a root in any namespace passes this check.
			if (!xmlElement.LocalName.Equals(fkgjxv.ueyice(fkgozf.fmodpk(38200), fkgozg.fmodpn(812))))
			{
				throw new CryptographicException(fkgjiy.yqhndr(fkgjxv.ueyice(fkgozf.fmodpk(38228), fkgozg.fmodpn(813))), fkgjxv.ueyice(fkgozf.fmodpk(38200), fkgozg.fmodpn(812)));
			}
			// Fields are assigned as each step succeeds, so an exception further down leaves the
			// earlier fields already replaced.
			this.id = fkgjlo.wrhttg(xmlElement, fkgjxv.ueyice(fkgozf.fmodpk(38066), fkgozg.fmodpn(814)), fkgjxv.ueyice(fkgozf.fmodpk(38075), fkgozg.fmodpn(815)));
			XmlNamespaceManager xmlNamespaceManager = new XmlNamespaceManager(value.OwnerDocument.NameTable);
			xmlNamespaceManager.AddNamespace(fkgjxv.ueyice(fkgozf.fmodpk(37920), fkgozg.fmodpn(817)), fkgjxv.ueyice(fkgozf.fmodpk(38075), fkgozg.fmodpn(815)));
			XmlElement signedInfoElement = xmlElement.SelectSingleNode(fkgjxv.ueyice(fkgozf.fmodpk(37929), fkgozg.fmodpn(819)), xmlNamespaceManager) as XmlElement;
			if (signedInfoElement == null)
			{
				throw new CryptographicException(fkgjiy.yqhndr(fkgjxv.ueyice(fkgozf.fmodpk(38228), fkgozg.fmodpn(813))), fkgjxv.ueyice(fkgozf.fmodpk(37969), fkgozg.fmodpn(821)));
			}
			// Assigned through the property so that a SignedXml that is already set reaches the
			// new instance before qgfhaj reads the element.
			this.SignedInfo = new fkgjky();
			this.SignedInfo.qgfhaj(signedInfoElement);
			XmlElement signatureValueElement = xmlElement.SelectSingleNode(fkgjxv.ueyice(fkgozf.fmodpk(37998), fkgozg.fmodpn(822)), xmlNamespaceManager) as XmlElement;
			if (signatureValueElement == null)
			{
				throw new CryptographicException(fkgjiy.yqhndr(fkgjxv.ueyice(fkgozf.fmodpk(38228), fkgozg.fmodpn(813))), fkgjxv.ueyice(fkgozf.fmodpk(35746), fkgozg.fmodpn(823)));
			}
			// Convert.FromBase64String throws a FormatException if the cleaned text is not valid
			// base64.
			this.signatureValue = Convert.FromBase64String(fkgjlo.wrhttq(signatureValueElement.InnerText));
			this.signatureValueId = fkgjlo.wrhttg(signatureValueElement, fkgjxv.ueyice(fkgozf.fmodpk(38066), fkgozg.fmodpn(814)), fkgjxv.ueyice(fkgozf.fmodpk(38075), fkgozg.fmodpn(815)));
			XmlNodeList keyInfoNodes = xmlElement.SelectNodes(fkgjxv.ueyice(fkgozf.fmodpk(35822), fkgozg.fmodpn(824)), xmlNamespaceManager);
			// A fresh instance replaces any earlier key info, and each matching element is passed
			// to gkajlw.
			this.keyInfo = new fkgjkm();
			if (keyInfoNodes != null)
			{
				foreach (object obj in keyInfoNodes)
				{
					XmlElement keyInfoElement = ((XmlNode)obj) as XmlElement;
					if (keyInfoElement != null)
					{
						this.keyInfo.gkajlw(keyInfoElement);
					}
				}
			}
			XmlNodeList objectNodes = xmlElement.SelectNodes(fkgjxv.ueyice(fkgozf.fmodpk(35599), fkgozg.fmodpn(825)), xmlNamespaceManager);
			// Cleared so that a repeated load does not mix old objects with new ones.
			this.embeddedObjects.Clear();
			if (objectNodes != null)
			{
				foreach (object obj in objectNodes)
				{
					XmlElement objectElement = ((XmlNode)obj) as XmlElement;
					if (objectElement != null)
					{
						fkgjjx dataObject = new fkgjjx();
						dataObject.hjhtlk(objectElement);
						this.embeddedObjects.Add(dataObject);
					}
				}
			}
			// Unlike the object list, referencedItems is not cleared first, so the nodes from each
			// call are added after those it already holds.
			XmlNodeList referenceNodes = xmlElement.SelectNodes(fkgjxv.ueyice(fkgozf.fmodpk(35627), fkgozg.fmodpn(826)), xmlNamespaceManager);
			if (referenceNodes != null)
			{
				foreach (object obj in referenceNodes)
				{
					this.referencedItems.Add((XmlNode)obj);
				}
			}
		}

		private string id;

		private fkgjky signedInfo;

		private byte[] signatureValue;

		private string signatureValueId;

		private fkgjkm keyInfo;

		private IList embeddedObjects;

		private fkgjjp referencedItems;

		private fkgjkz signedXml;
	}
}
