/*
 * Signs and checks an XML document with an RSA key using enveloped XML-DSig. A key comes from a
 * constructor, PEM text, a key file, a key blob, or a KeyInfo clause read by FromXml and
 * LoadSignedXml. FromXml and LoadSignedXml also parse the document that Sign, Verify and WriteTo
 * then use. Sign removes a matching element, computes a new signature over the whole document and
 * appends it to the root, storing the bytes and element for SignatureValue and SignatureXml.
 * Verify and WriteTo need a loaded document, and Sign and Verify need a key, or they throw
 * InvalidOperationException.
 */
using System.Collections;
using System.Security.Cryptography;
using System.Security.Cryptography.Xml;
using System.Xml;

namespace IronXL.Extensions
{
	internal sealed partial class RsaXmlSignature : IAuthenticationCodeProvider, ISignatureDocument, IRsaKeyHolder, IKeyExport
	{
		/// <summary>
		/// Shared by signing, verifying and key export. The Key setter, the KeyBlob setter and
		/// LoadSignedXml replace it, and it may be null after loading XML that has no RSA key
		/// value.
		/// </summary>
		private RSA key;

		/// <summary>
		/// Null until FromXml, LoadSignedXml or the internal constructor supplies it. Sign changes
		/// this document in place.
		/// </summary>
		private System.Xml.XmlDocument document;

		private System.Xml.XmlElement signatureElement;

		/// <summary>
		/// An empty array from the public constructors until Sign runs.
		/// </summary>
		private byte[] signatureValue;

		/// <summary>
		/// When true, AppendSignature embeds the public RSA key value in the signature's KeyInfo,
		/// which ExtractRsaKey can later read back.
		/// </summary>
		private bool includeKeyInfo;

		public RSA Key
		{
			get
			{
				return this.key;
			}
			set
			{
				this.key = value;
			}
		}

		public bool IncludeKeyInfo
		{
			get
			{
				return this.includeKeyInfo;
			}
			set
			{
				this.includeKeyInfo = value;
			}
		}

		public byte[] SignatureValue
		{
			get
			{
				return this.signatureValue;
			}
		}

		internal string SignatureXml
		{
			get
			{
				// Empty string until Sign runs or a constructor supplies an element.
				if (this.signatureElement == null)
				{
					return string.Empty;
				}
				return this.signatureElement.OuterXml;
			}
		}

		public RsaXmlSignature(RSA key)
		{
			if (key == null)
			{
				throw new System.ArgumentNullException("key");
			}
			this.key = key;
			this.signatureValue = new byte[0];
		}

		public RsaXmlSignature(RSA key, bool includeKeyInfo)
		{
			if (key == null)
			{
				throw new System.ArgumentNullException("key");
			}
			this.key = key;
			this.signatureValue = new byte[0];
			this.IncludeKeyInfo = includeKeyInfo;
		}

		/// <summary>
		/// No null checks here. FromXml passes its parsed document and element, a key that may be
		/// null, and the signature bytes read from the element.
		/// </summary>
		internal RsaXmlSignature(System.Xml.XmlDocument doc, System.Xml.XmlElement signedPart, RSA key, byte[] signature)
		{
			this.document = doc;
			this.key = key;
			this.signatureElement = signedPart;
			this.signatureValue = signature;
		}

		public string SignatureMethod
		{
			get
			{
				// Same RSA-SHA1 URI that AppendSignature writes into SignedInfo.
				return RsaXmlSignature.SignatureMethodUrl;
			}
		}

		byte[] IAuthenticationCodeProvider.ComputeAuthenticationCode(byte[] data)
		{
			// Signing through this interface is refused; Sign produces signatures instead.
			throw new System.NotSupportedException("You cannot compute a signature with an XmlDsigRsaSignature");
		}

		bool IAuthenticationCodeProvider.VerifyAuthenticationCode(byte[] authenticationCode, byte[] data)
		{
			// The result comes from Verify on the held document and key; neither byte array is
			// read.
			return this.Verify();
		}

		public void SaveKey(string filePath, bool includePrivateParameters)
		{
			if (filePath == null)
			{
				throw new System.ArgumentNullException("filePath");
			}
			if (filePath.Length == 0)
			{
				throw new System.ArgumentException("The file name cannot be empty");
			}
			using (System.IO.StreamWriter streamWriter = new System.IO.StreamWriter(filePath))
			{
				this.WriteKeyXml(streamWriter, includePrivateParameters);
			}
		}

		public void SaveKey(System.IO.Stream stream, bool includePrivateParameters)
		{
			if (stream == null)
			{
				throw new System.ArgumentNullException("stream");
			}
			// Disposing the writer also closes the caller's stream.
			using (System.IO.StreamWriter streamWriter = new System.IO.StreamWriter(stream))
			{
				this.WriteKeyXml(streamWriter, includePrivateParameters);
			}
		}

		public bool IsPrivateKey
		{
			get
			{
				RSA rsa = this.Key;
				if (rsa != null)
				{
					return new RsaKeyInfo(rsa).IsPrivateKey;
				}
				return false;
			}
		}

		public bool PublicOnly
		{
			get
			{
				RSA rsa = this.Key;
				if (rsa != null)
				{
					return new RsaKeyInfo(rsa).PublicOnly;
				}
				return false;
			}
		}

		public byte[] KeyBlob
		{
			get
			{
				RSA rsa = this.Key;
				if (rsa != null)
				{
					return new RsaKeyInfo(rsa).KeyBlob;
				}
				return null;
			}
			set
			{
				if (value == null)
				{
					throw new System.ArgumentNullException("value");
				}
				// The blob is decoded through RsaKeyInfo, and a new RSA object replaces the
				// current key.
				RsaKeyInfo keyInfo = new RsaKeyInfo();
				keyInfo.KeyBlob = value;
				this.key = keyInfo.CreateRsa();
			}
		}

		public bool HasKey
		{
			get
			{
				return this.key != null;
			}
		}

		public int KeySize
		{
			get
			{
				// Zero signals that no key is set, rather than throwing.
				if (this.key == null)
				{
					return 0;
				}
				return this.key.KeySize;
			}
		}

		public static RsaXmlSignature FromXml(string xmlString)
		{
			if (xmlString == null)
			{
				throw new System.ArgumentNullException("xmlString");
			}
			System.Xml.XmlDocument xmlDocument = new System.Xml.XmlDocument();
			// A null resolver keeps the parser from fetching external entities or DTDs.
			xmlDocument.XmlResolver = null;
			xmlDocument.LoadXml(xmlString);
			System.Xml.XmlElement xmlElement = RsaXmlSignature.FindSignatureElement(xmlDocument.DocumentElement);
			// Parse errors from LoadXml propagate; only a missing element gives this
			// ArgumentException.
			if (xmlElement == null)
			{
				throw new System.ArgumentException("Invalid XML signing element");
			}
			SignedXml signedXml = new SignedXml();
			signedXml.LoadXml(xmlElement);
			RSA rsa = RsaXmlSignature.ExtractRsaKey(signedXml);
			// rsa is null when the signature has no RSAKeyValue clause, so Verify on the result
			// throws until a key is set.
			return new RsaXmlSignature(xmlDocument, xmlElement, rsa, signedXml.SignatureValue);
		}

		public static RsaXmlSignature FromKeyFile(string filePath, string passkey = null)
		{
			if (filePath == null)
			{
				throw new System.ArgumentNullException("filePath");
			}
			return new RsaXmlSignature(PemKey.Load(filePath, passkey).ToRsa());
		}

		public static RsaXmlSignature FromPem(string pemString)
		{
			if (pemString == null)
			{
				throw new System.ArgumentNullException("pemString");
			}
			PemKey pemKey = PemKey.Parse(pemString, null, null);
			// Returns null instead of throwing when the text yields no key.
			if (pemKey == null)
			{
				return null;
			}
			return new RsaXmlSignature(pemKey.ToRsa());
		}

		public RsaKeyInfo GetKeyInfo()
		{
			return new RsaKeyInfo(this.GetRequiredKey());
		}

		public void LoadSignedXml(string destFile)
		{
			if (destFile == null)
			{
				throw new System.ArgumentNullException("destFile");
			}
			System.Xml.XmlDocument xmlDocument = new System.Xml.XmlDocument();
			xmlDocument.XmlResolver = null;
			// The argument is parsed as XML text by LoadXml, not opened as a path.
			xmlDocument.LoadXml(destFile);
			System.Xml.XmlElement xmlElement = RsaXmlSignature.FindSignatureElement(xmlDocument.DocumentElement);
			// With no matching element the method returns early, leaving the previous document and
			// key unchanged.
			if (xmlElement == null)
			{
				return;
			}
			this.document = xmlDocument;
			SignedXml signedXml = new SignedXml();
			signedXml.LoadXml(xmlElement);
			// Overwrites the key, with null when the signature carries no RSA key value.
			this.key = RsaXmlSignature.ExtractRsaKey(signedXml);
		}

		public void Sign()
		{
			System.Xml.XmlElement root = this.GetRequiredRoot();
			// An empty XPath adds no XPath transform, so the reference covers the whole document
			// except the signature.
			this.signatureElement = this.ReplaceSignature(root, string.Empty);
		}

		public bool Verify()
		{
			RSA rsa = this.GetRequiredKey();
			System.Xml.XmlElement root = this.GetRequiredRoot();
			System.Xml.XmlElement signature = RsaXmlSignature.FindSignatureElement(root);
			if (signature == null)
			{
				// A document with no matching element counts as unverified rather than as an
				// error.
				return false;
			}
			// Built on the root so the empty reference URI resolves against the loaded document.
			SignedXml signedXml = new SignedXml(root);
			signedXml.LoadXml(signature);
			return signedXml.CheckSignature(rsa);
		}

		public void WriteTo(System.Xml.XmlWriter xmlWriter)
		{
			if (xmlWriter == null)
			{
				throw new System.ArgumentNullException("xmlWriter");
			}
			this.GetRequiredRoot().WriteTo(xmlWriter);
		}

		private RSA GetRequiredKey()
		{
			RSA rsa = this.Key;
			if (rsa == null)
			{
				throw new System.InvalidOperationException("No RSA key has been assigned");
			}
			return rsa;
		}

		private System.Xml.XmlElement GetRequiredRoot()
		{
			if (this.document == null)
			{
				throw new System.InvalidOperationException("No XML document has been loaded");
			}
			return this.document.DocumentElement;
		}

		private System.Xml.XmlElement ReplaceSignature(System.Xml.XmlElement root, string xPath)
		{
			// Removing the old element first keeps it out of the new digest and stops two
			// signatures sitting side by side.
			System.Xml.XmlElement existing = RsaXmlSignature.FindSignatureElement(root);
			if (existing != null)
			{
				root.RemoveChild(existing);
			}
			return this.AppendSignature(root, xPath);
		}

		private System.Xml.XmlElement AppendSignature(System.Xml.XmlElement root, string xPath)
		{
			RSA rsa = this.GetRequiredKey();
			SignedXml signedXml = new SignedXml(root);
			signedXml.SigningKey = rsa;
			// Inclusive C14N without comments and RSA-SHA1 are fixed here; verifiers take them
			// from SignedInfo.
			signedXml.SignedInfo.CanonicalizationMethod = "http://www.w3.org/TR/2001/REC-xml-c14n-20010315";
			signedXml.SignedInfo.SignatureMethod = "http://www.w3.org/2000/09/xmldsig#rsa-sha1";
			Reference reference = new Reference();
			// An empty URI references the whole containing document.
			reference.Uri = "";
			if (xPath != null && xPath.Length > 0)
			{
				XmlDsigXPathTransform transform = RsaXmlSignature.CreateXPathTransform(xPath);
				reference.AddTransform(transform);
			}
			// Added last so the signature element is dropped from the digest. Without it,
			// appending the signature would change the signed content and verification would fail.
			reference.AddTransform(new XmlDsigEnvelopedSignatureTransform(false));
			signedXml.AddReference(reference);
			if (this.IncludeKeyInfo)
			{
				KeyInfo keyInfo = new KeyInfo();
				keyInfo.AddClause(new RSAKeyValue(rsa));
				signedXml.KeyInfo = keyInfo;
			}
			signedXml.ComputeSignature();
			// Stored before the element is appended, so SignatureValue reflects this signing.
			this.signatureValue = signedXml.SignatureValue;
			System.Xml.XmlElement signature = signedXml.GetXml();
			root.AppendChild(signature);
			return signature;
		}

		private static System.Xml.XmlElement FindSignatureElement(System.Xml.XmlElement root)
		{
			XmlNamespaceManager namespaceManager = new XmlNamespaceManager(root.OwnerDocument.NameTable);
			namespaceManager.AddNamespace("ds", "http://www.w3.org/2000/09/xmldsig#");
			// Returns the first matching descendant in document order, or null. It matches on
			// local name only.
			return root.SelectSingleNode("descendant::*[local-name()='SignedXml']", namespaceManager) as System.Xml.XmlElement;
		}

		private static XmlDsigXPathTransform CreateXPathTransform(string xpath)
		{
			System.Xml.XmlDocument xmlDocument = new System.Xml.XmlDocument();
			System.Xml.XmlElement xmlElement = xmlDocument.CreateElement("tmp");
			xmlElement.InnerText = xpath;
			XmlDsigXPathTransform transform = new XmlDsigXPathTransform();
			transform.LoadInnerXml(xmlElement.SelectNodes("ancestor-or-self::dsig:XPath"));
			return transform;
		}

		private static RSA ExtractRsaKey(SignedXml signedXml)
		{
			RSA rsa = null;
			// Only the first RSAKeyValue clause is used. Other clause types are skipped, and null
			// is returned if there is none.
			if (signedXml.KeyInfo != null)
			{
				System.Collections.IEnumerator enumerator = signedXml.KeyInfo.GetEnumerator();
				try
				{
					while (enumerator.MoveNext())
					{
						RSAKeyValue rsakeyValue = enumerator.Current as RSAKeyValue;
						if (rsakeyValue != null)
						{
							rsa = rsakeyValue.Key;
							break;
						}
					}
				}
				finally
				{
					// Disposes the enumerator when it supports IDisposable, as a foreach loop
					// would.
					System.IDisposable disposable = enumerator as System.IDisposable;
					if (disposable != null)
					{
						disposable.Dispose();
					}
				}
			}
			return rsa;
		}

		public static readonly string SignatureMethodUrl = "http://www.w3.org/2000/09/xmldsig#rsa-sha1";
	}
}
