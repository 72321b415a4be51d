/*
 * Holds the cipher data of an encrypted XML item as either raw bytes or a reference object, and
 * converts between that state and an XML element. The properties have no setters, so LoadXml is
 * the only shown path that fills either field. GetXml then writes the bytes as Base64 text when
 * they are present, otherwise the reference's own element, and fails when both are absent.
 */
using System;
using System.Xml;
using System.Security.Cryptography;
namespace AlleNo.Extensions
{
	internal sealed class CipherData
	{
		private XmlElement _cachedXml;
		private fkgjkc _cipherReference;
		private byte[] _cipherValue;
		public CipherData()
		{
		}
		public fkgjkc CipherReference
		{
			get
			{
				return this._cipherReference;
			}
		}
		public byte[] CipherValue
		{
			get
			{
				return this._cipherValue;
			}
		}
		internal XmlElement GetXml(XmlDocument document)
		{
			XmlElement cipherDataElement = document.CreateElement(fkgjxv.ueyice(fkgozf.fmodpk(52357), fkgozg.fmodpn(448)), fkgjxv.ueyice(fkgozf.fmodpk(52386), fkgozg.fmodpn(449)));
			byte[] bytes = this.CipherValue;
			// The byte value takes precedence: when it is set, any reference is ignored.
			if (bytes != null)
			{
				XmlElement cipherValueElement = document.CreateElement(fkgjxv.ueyice(fkgozf.fmodpk(52230), fkgozg.fmodpn(450)), fkgjxv.ueyice(fkgozf.fmodpk(52386), fkgozg.fmodpn(449)));
				cipherValueElement.AppendChild(document.CreateTextNode(Convert.ToBase64String(this.CipherValue)));
				cipherDataElement.AppendChild(cipherValueElement);
				return cipherDataElement;
			}
			// Reached only when there are no bytes, so an instance that LoadXml never filled
			// throws here.
			if (this.CipherReference == null)
			{
				throw new CryptographicException(fkgjiy.yqhndr(fkgjxv.ueyice(fkgozf.fmodpk(52264), fkgozg.fmodpn(454))));
			}
			cipherDataElement.AppendChild(this.CipherReference.oskeae(document));
			return cipherDataElement;
		}
		public void LoadXml(XmlElement value)
		{
			if (value == null)
			{
				throw new ArgumentNullException(fkgjxv.ueyice(fkgozf.fmodpk(50093), fkgozg.fmodpn(455)));
			}
			// Prefixes in the XPath queries below resolve through this manager, which shares the
			// owner document's name table.
			XmlNamespaceManager namespaceManager = new XmlNamespaceManager(value.OwnerDocument.NameTable);
			namespaceManager.AddNamespace(fkgjxv.ueyice(fkgozf.fmodpk(50109), fkgozg.fmodpn(457)), fkgjxv.ueyice(fkgozf.fmodpk(50119), fkgozg.fmodpn(458)));
			XmlNode cipherReferenceNode = value.SelectSingleNode(fkgjxv.ueyice(fkgozf.fmodpk(49963), fkgozg.fmodpn(459)), namespaceManager);
			XmlNode cipherValueNode = value.SelectSingleNode(fkgjxv.ueyice(fkgozf.fmodpk(50021), fkgozg.fmodpn(460)), namespaceManager);
			// Exactly one of the two children must exist; having both or neither raises the same
			// exception.
			if (cipherValueNode != null)
			{
				if (cipherReferenceNode != null)
				{
					throw new CryptographicException(fkgjiy.yqhndr(fkgjxv.ueyice(fkgozf.fmodpk(49811), fkgozg.fmodpn(461))));
				}
				// The text passes through fkgjlo.wrhttq before decoding, and malformed Base64
				// makes FromBase64String throw a FormatException.
				this._cipherValue = Convert.FromBase64String(fkgjlo.wrhttq(cipherValueNode.InnerText));
			}
			else if (cipherReferenceNode != null)
			{
				this._cipherReference = new fkgjkc();
				this._cipherReference.rsfick((XmlElement)cipherReferenceNode);
			}
			else
			{
				throw new CryptographicException(fkgjiy.yqhndr(fkgjxv.ueyice(fkgozf.fmodpk(49811), fkgozg.fmodpn(461))));
			}
			this._cachedXml = value;
		}
	}
}
