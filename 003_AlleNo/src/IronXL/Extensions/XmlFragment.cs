/*
 * Wraps an XML element that ToXml deep-copies into another document with ImportNode, so the
 * returned element belongs to that document.
 */
using System.Xml;

namespace IronXL.Extensions
{
	internal sealed class XmlFragment
	{
		#region Private Members

		private string m_name;

		private string m_namespaceUri;

		private XmlElement m_element;

		private XmlElement m_source;

		#endregion

		#region Constructors

		public XmlFragment()
		{
		}

		#endregion

		#region Functions

		internal XmlElement ToXml(XmlDocument document)
		{
			return document.ImportNode(m_element, true) as XmlElement;
		}

		#endregion
	}
}
