/*
 * Reads a configuration element into fields inherited from maffkr and writes those fields back out
 * as a new element. vypmol reads an optional options node, four version strings, an optional
 * sheets block, a required security block and an items list, then keeps the source element in
 * bbpngn. vypmom either returns that stored element or rebuilds one through mpxigi, which emits
 * the same parts in the same order.
 */
using System;
using System.Linq;
using System.Xml;
using System.Security.Cryptography;

namespace AlleNo.Extensions
{
	internal sealed class maffkk : maffkr
	{
		public override void vypmol(XmlElement element)
		{
			if (element == null)
			{
				throw new ArgumentNullException(maffyx.tirrdy(maflmp.lhgapx(52360), maflmq.lhgaqa(495)));
			}

			XmlNode optionsNode = null;
			XmlElement sheetsElement = null;
			// The name table comes from the owner document, and both prefixes registered here
			// serve every path query below.
			XmlNamespaceManager namespaceManager = new XmlNamespaceManager(element.OwnerDocument.NameTable);
			namespaceManager.AddNamespace(maffyx.tirrdy(maflmp.lhgapx(52344), maflmq.lhgaqa(497)), maffyx.tirrdy(maflmp.lhgapx(52338), maflmq.lhgaqa(498)));
			namespaceManager.AddNamespace(maffyx.tirrdy(maflmp.lhgapx(52227), maflmq.lhgaqa(500)), maffyx.tirrdy(maflmp.lhgapx(52730), maflmq.lhgaqa(501)));

			optionsNode = element.SelectSingleNode(maffyx.tirrdy(maflmp.lhgapx(52625), maflmq.lhgaqa(502)), namespaceManager);
			// Options are optional; with no options node, haityo keeps whatever value it already
			// had.
			if (optionsNode != null)
			{
				haityo = new maffks();
				haityo.oonpjt(optionsNode as XmlElement);
			}
			#region cau hinh version
			haityk = maffma.gxtokn(element, maffyx.tirrdy(maflmp.lhgapx(52566), maflmq.lhgaqa(503)), maffyx.tirrdy(maflmp.lhgapx(52338), maflmq.lhgaqa(498)));
			haityl = maffma.gxtokn(element, maffyx.tirrdy(maflmp.lhgapx(52238), maflmq.lhgaqa(499)), maffyx.tirrdy(maflmp.lhgapx(52338), maflmq.lhgaqa(498)));
			haitym = maffma.gxtokn(element, maffyx.tirrdy(maflmp.lhgapx(52557), maflmq.lhgaqa(504)), maffyx.tirrdy(maflmp.lhgapx(52338), maflmq.lhgaqa(498)));
			haityn = maffma.gxtokn(element, maffyx.tirrdy(maflmp.lhgapx(52534), maflmq.lhgaqa(505)), maffyx.tirrdy(maflmp.lhgapx(52338), maflmq.lhgaqa(498)));
			#endregion
			#region Load cau hinh sheet
			// haityj is always replaced, even without a sheets element, so mpxigi can read its
			// jpahyc without a null check.
			haityj = new maffky();
			sheetsElement = element.SelectSingleNode(maffyx.tirrdy(maflmp.lhgapx(52511), maflmq.lhgaqa(506)), namespaceManager) as XmlElement;
			if (sheetsElement != null)
				haityj.ojhjwn(sheetsElement);
			#endregion
			#region Load cau hinh bao mat
			XmlElement securityElement = element.SelectSingleNode(maffyx.tirrdy(maflmp.lhgapx(51966), maflmq.lhgaqa(507)), namespaceManager) as XmlElement;
			// Unlike options and sheets, a missing security element is fatal and stops loading
			// before items are read and before bbpngn is set.
			if (securityElement == null)
				throw new CryptographicException(maffjk.qklyoj(maffyx.tirrdy(maflmp.lhgapx(51921), maflmq.lhgaqa(508))));
			haityq = new maffki();
			haityq.drxgbr(securityElement);
			#endregion

			#region Load cau hinh

			XmlNode itemsNode = element.SelectSingleNode(maffyx.tirrdy(maflmp.lhgapx(51816), maflmq.lhgaqa(509)), namespaceManager);
			if (itemsNode != null)
			{
				XmlNodeList itemNodes = itemsNode.SelectNodes(maffyx.tirrdy(maflmp.lhgapx(51745), maflmq.lhgaqa(511)), namespaceManager);
				if (itemNodes != null)
				{
					// Each node is cast with as, so a node that is not an element reaches finalv
					// as null.
					foreach (System.Xml.XmlNode itemNode in itemNodes)
					{
						maffkt item = new maffkt();
						item.finalv(itemNode as XmlElement);
						haityp.jgqcwy(item);
					}
				}
			}
			#endregion
			// Stored last, so bbpngn only ever holds an element whose load ran to the end.
			bbpngn = element;
		}

		public override XmlElement vypmom()
		{
			// When haityi is set, the loaded element is returned as is and the fields are not
			// serialized.
			if (haityi)
				return bbpngn;
			XmlDocument document = new System.Xml.XmlDocument();
			// A fresh document per call owns every node that mpxigi creates.
			document.PreserveWhitespace = true;
			return mpxigi(document);
		}

		internal XmlElement mpxigi(XmlDocument document)
		{
			XmlElement itemsElement = null;
			XmlElement root = document.CreateElement(maffyx.tirrdy(maflmp.lhgapx(52188), maflmq.lhgaqa(514)), maffyx.tirrdy(maflmp.lhgapx(52148), maflmq.lhgaqa(515)));
			// Each version attribute is written only when its string is non-empty, so a null or
			// empty value leaves no attribute.
			if (!string.IsNullOrEmpty(haityk))
			{
				root.SetAttribute(maffyx.tirrdy(maflmp.lhgapx(52048), maflmq.lhgaqa(516)), haityk);
			}
			if (!string.IsNullOrEmpty(haityl))
			{
				root.SetAttribute(maffyx.tirrdy(maflmp.lhgapx(52047), maflmq.lhgaqa(517)), haityl);
			}
			if (!string.IsNullOrEmpty(haitym))
			{
				root.SetAttribute(maffyx.tirrdy(maflmp.lhgapx(52028), maflmq.lhgaqa(518)), haitym);
			}
			if (!string.IsNullOrEmpty(haityn))
			{
				root.SetAttribute(maffyx.tirrdy(maflmp.lhgapx(52005), maflmq.lhgaqa(519)), haityn);
			}
			if (haityo != null)
			{
				root.AppendChild(haityo.oonpjs(document));
			}
			// An empty sheets set, with jpahyc at zero, adds no child.
			if (haityj.jpahyc > 0)
			{
				root.AppendChild(haityj.ojhjwm(document));
			}
			if (haityq == null)
				throw new CryptographicException(maffjk.qklyoj(maffyx.tirrdy(maflmp.lhgapx(51982), maflmq.lhgaqa(520))));

			root.AppendChild(haityq.drxgbq(document));

			// With no items, no empty container is added; otherwise items are appended in index
			// order.
			if (haityp.Count <= 0)
				return root;

			itemsElement = document.CreateElement(maffyx.tirrdy(maflmp.lhgapx(51365), maflmq.lhgaqa(521)), maffyx.tirrdy(maflmp.lhgapx(52148), maflmq.lhgaqa(515)));
			for (int index = 0; index < haityp.Count; index++)
			{
				maffkt item = haityp.jgqcwz(index);
				itemsElement.AppendChild(item.finalu(document));
			}

			root.AppendChild(itemsElement);
			return root;
		}
	}
}
