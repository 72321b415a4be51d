/*
 * Holds an algorithm string and a key size, writes them into a new element built on a
 * caller-supplied XmlDocument, and reads them back from an existing element. GetXml emits the
 * algorithm as an attribute only when it is non-empty, and a key-size child only when the size is
 * above the threshold from qqytdz.bvtfwh(1). LoadXml reads the attribute through qqynsg.nyobkz
 * and, when the namespace-qualified child is found, parses its text into KeySize. cachedXml keeps
 * the last loaded element and is cleared by any KeySize assignment.
 */
using System;
using System.Xml;
using System.Security.Cryptography;
namespace AlleNo.Extensions
{
	internal sealed class EncryptionMethod
	{
		private XmlElement cachedXml;
		private int keySize;
		private string algorithm;
		public EncryptionMethod()
		{
			cachedXml = null;
		}
		public int KeySize
		{
			set
			{
				// Values at or below the threshold are rejected, and GetXml tests with strict
				// greater-than against the same threshold, so any size accepted here is written
				// out.
				if (value <= global::qqytdz.bvtfwh(1))
				{
					throw new ArgumentOutOfRangeException(global::qqynpq.hualdn(global::qqyoen.nqiuyv(global::qqytdy.bvtfwe(48999), global::qqytdz.bvtfwh(568))));
				}
				keySize = value;
				this.cachedXml = null;
			}
		}
		public string Algorithm
		{
			get
			{
				return algorithm;
			}
		}
		internal XmlElement GetXml(XmlDocument document)
		{
			XmlElement xmlElement = document.CreateElement(global::qqyoen.nqiuyv(global::qqytdy.bvtfwe(49029), global::qqytdz.bvtfwh(569)), global::qqyoen.nqiuyv(global::qqytdy.bvtfwe(49142), global::qqytdz.bvtfwh(570)));
			// A null or empty algorithm produces no attribute at all.
			if (!string.IsNullOrEmpty(algorithm))
			{
				xmlElement.SetAttribute(global::qqyoen.nqiuyv(global::qqytdy.bvtfwe(47210), global::qqytdz.bvtfwh(571)), algorithm);
			}
			if (keySize > global::qqytdz.bvtfwh(1))
			{
				XmlElement xmlElement2 = document.CreateElement(global::qqyoen.nqiuyv(global::qqytdy.bvtfwe(47222), global::qqytdz.bvtfwh(575)), global::qqyoen.nqiuyv(global::qqytdy.bvtfwe(49142), global::qqytdz.bvtfwh(570)));
				xmlElement2.AppendChild(document.CreateTextNode(keySize.ToString((string)null, (IFormatProvider)null)));
				xmlElement.AppendChild(xmlElement2);
			}
			return xmlElement;
		}
		public void LoadXml(XmlElement value)
		{
			if (value == null)
			{
				throw new ArgumentNullException(global::qqyoen.nqiuyv(global::qqytdy.bvtfwe(47196), global::qqytdz.bvtfwh(576)));
			}
			XmlNamespaceManager xmlNamespaceManager = new XmlNamespaceManager(value.OwnerDocument.NameTable);
			xmlNamespaceManager.AddNamespace(global::qqyoen.nqiuyv(global::qqytdy.bvtfwe(47246), global::qqytdz.bvtfwh(579)), global::qqyoen.nqiuyv(global::qqytdy.bvtfwe(47256), global::qqytdz.bvtfwh(580)));
			XmlNode xmlNode = value.SelectSingleNode(global::qqyoen.nqiuyv(global::qqytdy.bvtfwe(47276), global::qqytdz.bvtfwh(578)), xmlNamespaceManager);
			algorithm = global::qqynsg.nyobkz(value, global::qqyoen.nqiuyv(global::qqytdy.bvtfwe(47420), global::qqytdz.bvtfwh(581)), global::qqyoen.nqiuyv(global::qqytdy.bvtfwe(47256), global::qqytdz.bvtfwh(580)));
			if (xmlNode != null)
			{
				// The text from qqynsg.nyoblj goes to Convert.ToInt32, which throws on non-numeric
				// or out-of-range text, and the setter throws on sizes at or below the threshold;
				// in either case algorithm has already been overwritten and cachedXml keeps its
				// old value.
				KeySize = System.Convert.ToInt32(global::qqynsg.nyoblj(xmlNode.InnerText), (IFormatProvider)null);
			}
			// This must come after the KeySize assignment, because that setter resets cachedXml to
			// null.
			cachedXml = value;
		}
	}
}
