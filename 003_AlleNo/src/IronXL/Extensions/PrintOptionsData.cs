/*
 * Holds a print copy count and an orientation and converts them to and from an XML element. ToXml
 * builds a namespaced element that carries the orientation only when it is non-empty and a copies
 * child only when the count is above zero. FromXml reads both values back, passing the count
 * through the Copies setter so that values below 1 throw. It then remembers the source element,
 * which any later Copies assignment clears.
 */
using System;
using System.Xml;

namespace IronXL.Extensions
{
	/// <summary>
	/// Summary description for PrintOptionsData.
	/// </summary>
	internal sealed class PrintOptionsData
	{
		#region Private Members

		/// <summary>
		/// Element last loaded by FromXml; null for a new instance or after Copies is set.
		/// </summary>
		private XmlElement m_element = null;

		/// <summary>
		/// Stays 0 until set, and ToXml treats 0 as "no copies element".
		/// </summary>
		private int m_copies;

		private string m_orientation;

		#endregion

		#region Constructors

		public PrintOptionsData()
		{
		}

		#endregion

		#region Properties

		public int Copies
		{
			set
			{
				// Zero and negatives throw; because FromXml assigns through here, a stored count
				// of 0 also throws on load.
				if (value < 1)
				{
					throw new ArgumentOutOfRangeException(yexmrw.abxiid(yexnkv.crgplb(yexryt.qobowp(60846), yexryu.qobowp(663))));
				}
				m_copies = value;
				m_element = null;
			}
		}

		public string Orientation
		{
			get
			{
				return m_orientation;
			}
		}

		#endregion

		#region Functions

		internal XmlElement ToXml(XmlDocument document)
		{
			XmlElement printOptions = document.CreateElement(yexnkv.crgplb(yexryt.qobowp(60684), yexryu.qobowp(664)),
				yexnkv.crgplb(yexryt.qobowp(60735), yexryu.qobowp(665)));

			if (!String.IsNullOrEmpty(m_orientation))
			{
				printOptions.SetAttribute(yexnkv.crgplb(yexryt.qobowp(60571), yexryu.qobowp(666)), m_orientation);
			}
			if (m_copies > 0)
			{
				XmlElement copies = document.CreateElement(yexnkv.crgplb(yexryt.qobowp(60607), yexryu.qobowp(667)),
					yexnkv.crgplb(yexryt.qobowp(60735), yexryu.qobowp(665)));
				// A null provider formats with the current culture.
				copies.AppendChild(document.CreateTextNode(m_copies.ToString((IFormatProvider)null)));
				printOptions.AppendChild(copies);
			}
			return printOptions;
		}
		public void FromXml(XmlElement element)
		{
			if (element == null)
			{
				throw new ArgumentNullException(yexnkv.crgplb(yexryt.qobowp(60485), yexryu.qobowp(670)));
			}
			// Built on the owner document's name table so the prefix registered next resolves in
			// the XPath query.
			XmlNamespaceManager nsManager = new XmlNamespaceManager(element.OwnerDocument.NameTable);
			nsManager.AddNamespace(yexnkv.crgplb(yexryt.qobowp(58325), yexryu.qobowp(674)),
				yexnkv.crgplb(yexryt.qobowp(60537), yexryu.qobowp(673)));

			m_orientation = yexmum.zgc(element, yexnkv.crgplb(yexryt.qobowp(60501), yexryu.qobowp(672)),
				yexnkv.crgplb(yexryt.qobowp(60537), yexryu.qobowp(673)));

			XmlNode copies = element.SelectSingleNode(yexnkv.crgplb(yexryt.qobowp(58351), yexryu.qobowp(675)),
				nsManager);
			if (copies != null)
			{
				Copies = Convert.ToInt32(yexmum.girtko(copies.InnerText), null);
			}
			// Must come after the Copies assignment, since that setter resets m_element to null.
			m_element = element;
		}
		#endregion
	}
}
