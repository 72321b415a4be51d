/*
 * Wraps an RSA key and, optionally, an XML document whose root element holds an enveloped XML-DSig
 * Signature child. CreateFromSignedXml and LoadXml parse text, find the ds:Signature child of the
 * root, and take the RSA public key from the first X509 certificate in its key info. Sign removes
 * any existing Signature child of the root and stores the element returned by SignObject. WriteXml
 * writes the root element. A document must be attached, through LoadXml or the internal
 * constructor, before Sign or WriteXml, or GetDocument throws InvalidOperationException; the key
 * can also be exported as PEM or raw key-pair bytes.
 */
using System;
using System.IO;
using System.Xml;
using System.Security;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using Babel.Core;
using Babel.Security.Cryptography;

namespace Babel.Licensing
{
	// Encapsulate a Xml Signature as an ISignature
	internal partial class XmlDigitalSignature : ISignatureProvider, ISignatureWriter, IRSAKeys, ISignatureKeyInfo
	{
		// Private Fields
		private RSA _rsa;
		/// <summary>
		/// Set only by LoadXml or the internal constructor; Sign and WriteXml depend on it being
		/// non-null.
		/// </summary>
		private XmlDocument _document;
		/// <summary>
		/// Filled by CreateFromSignedXml or by Sign but not by LoadXml; while null, XmlSignature
		/// yields an empty string.
		/// </summary>
		private XmlElement _signatureElement;
		/// <summary>
		/// The public constructors set an empty array and the parsing path sets the bytes read from
		/// the key info, so after those constructors it is never null.
		/// </summary>
		private byte[] _signatureValue;
		private bool _generateKeyInfo;

		public RSA RSA
		{
			get
			{
				return this._rsa;
			}
			set
			{
				this._rsa = value;
			}
		}

		public bool GenerateKeyInfo
		{
			get
			{
				return this._generateKeyInfo;
			}
			set
			{
				this._generateKeyInfo = value;
			}
		}

		public byte[] SignatureValue
		{
			get
			{
				return this._signatureValue;
			}
		}

		internal string XmlSignature
		{
			get
			{
				if ((this._signatureElement == null))
				{
					return string.Empty;
				}
				return this._signatureElement.OuterXml;
			}
		}

		public XmlDigitalSignature(RSA rsa)
		{
			if ((rsa == null))
			{
				throw new ArgumentNullException("rsa");
			}
			this._rsa = rsa;
			this._signatureValue = new byte[0];
		}

		public XmlDigitalSignature(RSA rsa, bool generateKeyInfo)
		{
			if ((rsa == null))
			{
				throw new ArgumentNullException("rsa");
			}
			this._rsa = rsa;
			// Goes through the property setter, which only stores the flag.
			this.GenerateKeyInfo = generateKeyInfo;
			this._signatureValue = new byte[0];
		}

		/// <summary>
		/// Performs no null checks; rsa is null when the parsed signature carried no X509
		/// certificate.
		/// </summary>
		internal XmlDigitalSignature(XmlDocument document, XmlElement signature, RSA rsa, byte[] signatureValue)
		{
			this._document = document;
			this._signatureElement = signature;
			this._rsa = rsa;
			this._signatureValue = signatureValue;
		}

		public string AlgorithmName
		{
			get
			{
				// Reports the XML-DSig namespace URI as the algorithm name.
				return XmlDSigNamespace;
			}
		}

		// For ISignatureProvider
		byte[] Babel.Licensing.ISignatureProvider.SignData(byte[] buffer)
		{
			// Raw-buffer signing is not offered; signing happens through Sign on an attached
			// document.
			throw new NotSupportedException("Use the XmlSignature functions directly");
		}

		bool Babel.Licensing.ISignatureProvider.VerifyData(byte[] buffer, byte[] signature)
		{
			// The buffer and signature arguments are not used; the result comes from
			// VerifySignature on this instance.
			return this.VerifySignature();
		}

		// ISignatureWriter
		public void WritePem(string path, bool publicKeyOnly)
		{
			if ((path == null))
			{
				throw new ArgumentNullException("path");
			}
			if ((path.Length == 0))
			{
				throw new ArgumentException("Empty parameter: path");
			}
			// Creates or overwrites the file; disposal in the finally block flushes and closes it
			// even when encoding throws.
			StreamWriter writer = new StreamWriter(path);
			try
			{
				WriteKeyPem(writer, publicKeyOnly);
			}
			finally
			{
				if ((writer != null))
				{
					((IDisposable)(writer)).Dispose();
				}
			}
		}

		public void WritePem(System.IO.Stream stream, bool publicKeyOnly)
		{
			if ((stream == null))
			{
				throw new ArgumentNullException("stream");
			}
			// Disposing this writer also closes the caller's stream.
			StreamWriter writer = new StreamWriter(stream);
			try
			{
				WriteKeyPem(writer, publicKeyOnly);
			}
			finally
			{
				if ((writer != null))
				{
					((IDisposable)(writer)).Dispose();
				}
			}
		}

		private void WriteKeyPem(TextWriter writer, bool publicKeyOnly)
		{
			RSA rsa = RSA;
			if ((rsa == null))
			{
				throw new InvalidOperationException("A RSAProvider is required.");
			}
			EncodingUtil encoding = new EncodingUtil(writer);
			// The public branch writes only the public parameters; the other branch takes the
			// private half of the derived key pair.
			if (publicKeyOnly)
			{
				RsaKeyParameters publicKey = RsaKeyUtilities.GetRsaPublicKey(rsa);
				encoding.WriteObject(new PemObjectGenerator(publicKey));
			}
			else
			{
				AsymmetricKeyPair keyPair = RsaKeyUtilities.GetRsaKeyPair(rsa);
				encoding.WriteObject(new PemObjectGenerator(keyPair.Private));
			}
		}

		public bool HasPublicKey
		{
			get
			{
				RSA rsa = RSA;
				if ((rsa == null))
				{
					return false;
				}
				// A new RSASignature wrapper is built on every read, so the answer always reflects
				// the current RSA value.
				return new RSASignature(rsa).HasPublicKey;
			}
		}

		public bool HasPrivateKey
		{
			get
			{
				RSA rsa = RSA;
				if ((rsa == null))
				{
					return false;
				}
				return new RSASignature(rsa).HasPrivateKey;
			}
		}

		public byte[] KeyPair
		{
			get
			{
				RSA rsa = RSA;
				if ((rsa != null))
				{
					return new RSASignature(rsa).KeyPair;
				}
				return null;
			}
			set
			{
				if ((value == null))
				{
					throw new ArgumentNullException("pem");
				}
				// The bytes are loaded into a fresh RSASignature and converted, replacing the
				// current RSA instance.
				RSASignature rsaEngine = new RSASignature();
				rsaEngine.KeyPair = value;
				RSA = rsaEngine.ToRSA();
			}
		}

		public bool HasKeySize
		{
			get
			{
				// True whenever any RSA instance is assigned, regardless of its contents.
				if ((_rsa == null))
				{
					return false;
				}
				return true;
			}
		}

		public int KeySize
		{
			get
			{
				if ((_rsa == null))
				{
					return 0;
				}
				return _rsa.KeySize;
			}
		}

		public static XmlDigitalSignature CreateFromSignedXml(string xml)
		{
			if ((xml == null))
			{
				throw new ArgumentNullException("xml");
			}
			XmlDocument document = new XmlDocument();
			// LoadXml throws XmlException on malformed text before any signature lookup.
			document.LoadXml(xml);

			// Xml document contains only a signature
			XmlElement signature = GetChild(document.DocumentElement);
			// Thrown when the root element has no direct ds:Signature child.
			if ((signature == null))
			{
				throw new ArgumentException("Wrong number of nodes: Signature[http://www.w3.org/2000/09/xmldsig#Signature]");
			}
			XmlKeyInfo keyXml = new XmlKeyInfo();
			keyXml.LoadXml(signature);
			// Yields null when the key info lists no X509 certificate, so the instance can exist
			// without a key.
			RSA rsa = ExtractPublicKeyFromCertificateData(keyXml);
			return new XmlDigitalSignature(document, signature, rsa, keyXml.SignatureValue);
		}

		// \overload: Create an instance from an XML 2.0 RSA Key file
		public static XmlDigitalSignature CreateFromKeyFile(string keyFile, string password = null)
		{
			if ((keyFile == null))
			{
				throw new ArgumentNullException("keyFile");
			}
			// The password defaults to null and is passed to the key handle unchanged.
			return new XmlDigitalSignature(CryptoKeyHandle.FromFile(keyFile, password).ToRSA());
		}

		// \overload: Create an instance from an CAPI RSA Key container
		public static XmlDigitalSignature CreateFromKeyContainer(string container)
		{
			if ((container == null))
			{
				throw new ArgumentNullException("container");
			}
			CryptoKeyHandle handle = CryptoKeyHandle.FromContainer(container, null, null);
			// A missing container yields a null instance rather than an exception.
			if ((handle == null))
			{
				return null;
			}
			return new XmlDigitalSignature(handle.ToRSA());
		}

		public RSASignature ToRSASignature()
		{
			return new RSASignature(GetSignatureRSA());
		}

		public void LoadXml(string xml)
		{
			if ((xml == null))
			{
				throw new ArgumentNullException("xml");
			}
			XmlDocument document = new XmlDocument();
			document.LoadXml(xml);
			this._document = document;
			// Unlike CreateFromSignedXml, a missing signature returns quietly, leaving the
			// document attached and the RSA key unchanged.
			XmlElement signature = GetChild(document.DocumentElement);
			if ((signature == null))
			{
				return;
			}
			XmlKeyInfo keyInfoXml = new XmlKeyInfo();
			keyInfoXml.LoadXml(signature);
			// Replaces the current key, with null when the signature has no certificate;
			// _signatureElement is not updated here.
			this._rsa = XmlDigitalSignature.ExtractPublicKeyFromCertificateData(keyInfoXml);
		}

		public void Sign()
		{
			XmlElement signedInfo;
			signedInfo = GetDocument();
			// For a root such as License holding an old ds:Signature, the old child is removed,
			// then SignObject receives the root with an empty issuer.
			_signatureElement = BuildXmlSignature(signedInfo, string.Empty);
		} // End Method Sign

		// Save the signed document
		public void WriteXml(XmlWriter writer)
		{
			if ((writer == null))
			{
				throw new ArgumentNullException("writer");
			}
			// Writes only the root element, so no XML declaration is emitted.
			GetDocument().WriteTo(writer);
		}

		// Private methods
		private RSA GetSignatureRSA()
		{
			RSA rsa = RSA;
			if ((rsa == null))
			{
				throw new InvalidOperationException("Unable to determine RSA key.");
			}
			return rsa;
		}

		private XmlElement GetDocument()
		{
			if ((_document == null))
			{
				throw new InvalidOperationException("No Document attached.");
			}
			return _document.DocumentElement;
		}

		private XmlElement BuildXmlSignature(XmlElement signedInfo, string issuer)
		{
			XmlElement signature = GetChild(signedInfo);
			if ((signature != null))
			{
				// Dropping the previous Signature child keeps repeated Sign calls from passing an
				// earlier signature on to SignObject.
				signedInfo.RemoveChild(signature);
			}

			// Xml document containing a signature has as the root element
			// the signedInfo element with the license and signature elements
			// as child elements.
			return SignObject(signedInfo, issuer);
		}

		private static XmlElement GetChild(XmlElement signedInfo)
		{
			// Binds the ds prefix so the relative XPath matches only direct Signature children in
			// the XML-DSig namespace; the first match is returned, or null if none.
			XmlNamespaceManager namespaceManager = new XmlNamespaceManager(signedInfo.OwnerDocument.NameTable);
			namespaceManager.AddNamespace("ds", "http://www.w3.org/2000/09/xmldsig#");

			// Xml document containing a signature has as the root element
			// the signedInfo element with the license and signature elements
			// as child elements.
			return (XmlElement)signedInfo.SelectSingleNode("ds:Signature", namespaceManager);
		}

		private static RSA ExtractPublicKeyFromCertificateData(Babel.Security.Cryptography.XmlKeyInfo keyInfo)
		{
			RSA publicKey = null;
			if ((keyInfo.X509 != null))
			{
				// The first KeyInfoX509Certificate entry wins; entries of other types are skipped.
				foreach (object cert in keyInfo.X509)
				{
					if (cert is KeyInfoX509Certificate)
					{
						publicKey = ((KeyInfoX509Certificate)(cert)).RSA;
						break;
					}
				}
			}
			return publicKey;
		}

		public static readonly string XmlDSigNamespace = "http://www.w3.org/2000/09/xmldsig#";
	}
}
