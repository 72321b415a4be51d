using System;
using System.Security.Cryptography;
using System.Xml;
using AlleNo.Extensions;

namespace AlleNo.Extensions
{
	internal sealed class CT_SdtRun : CT_SdtBase
	{
		private string calcChainBytes;
        private string calcChainState;
	    private CT_ContentRun contentRun;
		
		public CT_SdtRun()
		{
			
		}
		
		/// <summary>
		/// Reading normalises a null value to an empty string and stores it back, so after the
		/// first read the field is never null.
		/// </summary>
		public string ExtraAttribute {
			get {
                string value = calcChainBytes;
				
				return calcChainBytes = value ?? string.Empty;
			}
			set {
				calcChainBytes = value;

				
				// Any change drops the cached source fragment, so ToXml rebuilds the element
				// instead of returning stale XML.
				__xmlFragment = null;
			}
		}

		/// <summary>
		/// A null value means ToXml writes no text element, while an empty string still writes an
		/// empty one.
		/// </summary>
		public string Text {
			get {
				
				return calcChainState;
			}
			set {
				calcChainState = value;

				
				__xmlFragment = null;
			}
		}

		/// <summary>
		/// Created on first access, so this never returns null. A Count check in ToXml is enough to
		/// create it.
		/// </summary>
		public CT_ContentRun Content {
			get {
                if (contentRun == null)
				{
					contentRun = new CT_ContentRun();
				}

				
				return contentRun;
			}
		}
		
		
		/// <summary>
		/// Fills this element from a parsed fragment. Settings and Properties are always replaced
		/// with fresh instances, even when their nodes are absent.
		/// </summary>
		public override void LoadXml(XmlElement el)
		{
            if (el == null)
            {
                throw new ArgumentNullException(StringCipher.Decrypt(StringTable.Get(50331), ConstantTable.Get(503)));
            }

            XmlNamespaceManager __nsmgr = new XmlNamespaceManager(el.OwnerDocument.NameTable);
            __nsmgr.AddNamespace(StringCipher.Decrypt(StringTable.Get(50347), ConstantTable.Get(504)), StringCipher.Decrypt(StringTable.Get(50352), ConstantTable.Get(505)));
            __nsmgr.AddNamespace(StringCipher.Decrypt(StringTable.Get(64259), ConstantTable.Get(514)), StringCipher.Decrypt(StringTable.Get(50206), ConstantTable.Get(507)));

            Attribute1 = XmlUtil.GetAttribute(el, StringCipher.Decrypt(StringTable.Get(50201), ConstantTable.Get(506)), StringCipher.Decrypt(StringTable.Get(50206), ConstantTable.Get(507)));
            Attribute2 = XmlUtil.GetAttribute(el, StringCipher.Decrypt(StringTable.Get(64500), ConstantTable.Get(465)), StringCipher.Decrypt(StringTable.Get(50206), ConstantTable.Get(507)));
            Attribute3 = XmlUtil.GetAttribute(el, StringCipher.Decrypt(StringTable.Get(64269), ConstantTable.Get(515)), StringCipher.Decrypt(StringTable.Get(50206), ConstantTable.Get(507)));
            Attribute4 = XmlUtil.GetAttribute(el, StringCipher.Decrypt(StringTable.Get(64414), ConstantTable.Get(511)), StringCipher.Decrypt(StringTable.Get(50206), ConstantTable.Get(507)));
            ExtraAttribute = XmlUtil.GetAttribute(el, StringCipher.Decrypt(StringTable.Get(64386), ConstantTable.Get(509)), StringCipher.Decrypt(StringTable.Get(50206), ConstantTable.Get(507)));

            Settings = new SdtSettings();
            XmlNode settingsNode = el.SelectSingleNode(StringCipher.Decrypt(StringTable.Get(64441), ConstantTable.Get(512)), __nsmgr);
            if (settingsNode != null)
            {
                Settings.LoadXml(settingsNode as XmlElement);
            }

            Properties = new SdtProperties();
            XmlNode propertiesNode = el.SelectSingleNode(StringCipher.Decrypt(StringTable.Get(64292), ConstantTable.Get(516)), __nsmgr);
            if (propertiesNode != null)
            {
                Properties.LoadXml(propertiesNode as XmlElement);
            }

            // The body is required. Loading stops with an exception when it is missing, before
            // Items, Text or Content are read.
            XmlNode bodyNode = el.SelectSingleNode(StringCipher.Decrypt(StringTable.Get(64325), ConstantTable.Get(517)), __nsmgr);
            if (bodyNode == null)
            {
                throw new CryptographicException(ErrorText.Get(StringCipher.Decrypt(StringTable.Get(64366), ConstantTable.Get(518))));
            }
            Body = new SdtBody();
            Body.LoadXml(bodyNode as XmlElement);

            XmlNode itemsNode = el.SelectSingleNode(StringCipher.Decrypt(StringTable.Get(64215), ConstantTable.Get(521)), __nsmgr);
            if (itemsNode != null)
            {
                XmlNodeList itemNodes = itemsNode.SelectNodes(StringCipher.Decrypt(StringTable.Get(64030), ConstantTable.Get(523)), __nsmgr);
                if (itemNodes != null)
                {
                    foreach (XmlNode child in itemNodes)
                    {
                        SdtItem item = new SdtItem();
                        item.LoadXml(child as XmlElement);
                        Items.Add(item);
                    }
                }
            }

            XmlNode textNode = el.SelectSingleNode(StringCipher.Decrypt(StringTable.Get(64099), ConstantTable.Get(525)), __nsmgr);
            if (textNode != null)
            {
                Text = textNode.InnerText;
            }

            // All parts of the first kind are added before any of the second kind. A source with
            // B, A, B therefore loads as A, B, B.
            XmlNode contentNode = el.SelectSingleNode(StringCipher.Decrypt(StringTable.Get(63896), ConstantTable.Get(526)), __nsmgr);
            if (contentNode != null)
            {
                XmlNodeList firstNodes = contentNode.SelectNodes(StringCipher.Decrypt(StringTable.Get(63948), ConstantTable.Get(527)), __nsmgr);
                if (firstNodes != null)
                {
                    foreach (XmlNode child in firstNodes)
                    {
                        ContentPartA part = new ContentPartA();
                        part.LoadXml(child as XmlElement);
                        Content.Add(part);
                    }
                }

                XmlNodeList secondNodes = contentNode.SelectNodes(StringCipher.Decrypt(StringTable.Get(63744), ConstantTable.Get(528)), __nsmgr);
                if (secondNodes != null)
                {
                    foreach (XmlNode child in secondNodes)
                    {
                        ContentPartB part = new ContentPartB();
                        part.LoadXml(child as XmlElement);
                        Content.Add(part);
                    }
                }
            }

            // This runs last because the ExtraAttribute and Text setters above clear the fragment.
            // Caching it earlier would be undone.
            __xmlFragment = el;
		}

		/// <summary>
		/// The cached result is the loaded element itself, still owned by its source document.
		/// Otherwise a new whitespace-preserving document is built.
		/// </summary>
		public override XmlElement ToXml()
		{
			if (UseCachedXml)
			{
				return __xmlFragment;
			}

			XmlDocument doc = new XmlDocument();
			doc.PreserveWhitespace = true;
			return ToXml(doc);
		}

		/// <summary>
		/// Children are always written as settings, properties, body, items, content, then text,
		/// whatever order the source had.
		/// </summary>
		internal XmlElement ToXml(XmlDocument doc)
		{
			XmlElement el = doc.CreateElement(StringCipher.Decrypt(StringTable.Get(63795), ConstantTable.Get(529)), StringCipher.Decrypt(StringTable.Get(63830), ConstantTable.Get(530)));

			// Null or empty attributes are left out, so an attribute read as empty is dropped when
			// written back.
			if (!string.IsNullOrEmpty(Attribute1))
			{
				el.SetAttribute(StringCipher.Decrypt(StringTable.Get(63674), ConstantTable.Get(492)), Attribute1);
			}
			if (!string.IsNullOrEmpty(Attribute2))
			{
				el.SetAttribute(StringCipher.Decrypt(StringTable.Get(63683), ConstantTable.Get(531)), Attribute2);
			}
			if (!string.IsNullOrEmpty(Attribute3))
			{
				el.SetAttribute(StringCipher.Decrypt(StringTable.Get(63694), ConstantTable.Get(532)), Attribute3);
			}
			if (!string.IsNullOrEmpty(Attribute4))
			{
				el.SetAttribute(StringCipher.Decrypt(StringTable.Get(63721), ConstantTable.Get(533)), Attribute4);
			}
			if (!string.IsNullOrEmpty(ExtraAttribute))
			{
				el.SetAttribute(StringCipher.Decrypt(StringTable.Get(63488), ConstantTable.Get(534)), ExtraAttribute);
			}

			if (Settings != null)
			{
				el.AppendChild(Settings.ToXml(doc));
			}
			if (Properties.Count > 0)
			{
				el.AppendChild(Properties.ToXml(doc));
			}

			// The body is required on output as on input. Without it the element is not written.
			if (Body == null)
			{
				throw new CryptographicException(ErrorText.Get(StringCipher.Decrypt(StringTable.Get(63516), ConstantTable.Get(535))));
			}
			el.AppendChild(Body.ToXml(doc));

			// The items wrapper is only written when there is at least one item, so an empty list
			// leaves no element.
			if (Items.Count > 0)
			{
				XmlElement itemsElement = doc.CreateElement(StringCipher.Decrypt(StringTable.Get(65413), ConstantTable.Get(538)), StringCipher.Decrypt(StringTable.Get(63830), ConstantTable.Get(530)));
				for (int i = 0; i < Items.Count; i++)
				{
					SdtItem item = Items.Get(i);
					itemsElement.AppendChild(item.ToXml(doc));
				}
				el.AppendChild(itemsElement);
			}

			if (Content.Count > 0)
			{
				XmlElement contentElement = doc.CreateElement(StringCipher.Decrypt(StringTable.Get(65472), ConstantTable.Get(539)), StringCipher.Decrypt(StringTable.Get(63830), ConstantTable.Get(530)));
				for (int i = 0; i < Content.Count; i++)
				{
					contentElement.AppendChild(Content[i].ToXml(doc));
				}
				el.AppendChild(contentElement);
			}

			if (Text != null)
			{
				XmlElement textElement = doc.CreateElement(StringCipher.Decrypt(StringTable.Get(65512), ConstantTable.Get(544)), StringCipher.Decrypt(StringTable.Get(63830), ConstantTable.Get(530)));
				XmlText textNode = doc.CreateTextNode(Text);
				textElement.AppendChild(textNode);
				el.AppendChild(textElement);
			}

			return el;
		}
	}
}
