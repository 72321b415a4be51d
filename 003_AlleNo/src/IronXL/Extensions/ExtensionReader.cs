/*
 * Handles objects of type hknyyh in two ways. The static CreateWrapper picks a wrapper class from
 * the object's runtime type. An ExtensionReader instance fills in one target object from XML:
 * ReadAttribute stores the value of a recognised attribute, and ReadElementText joins the text
 * content of an element.
 */
using System;
using System.Text;
using System.Xml;

namespace IronXL.Extensions
{
    internal class ExtensionReader
    {
        private readonly hknyyh target;

        /// <summary>
        /// Types are tested in a fixed order and the first match wins, so an object matching more
        /// than one type gets the earlier wrapper. A null item, or a type matching none of them,
        /// returns null.
        /// </summary>
        public static hknzat CreateWrapper(hknyyh item)
        {
            hknyyj a = item as hknyyj;
            if (a != null)
            {
                return new hknyzo(a);
            }
            hknyyk b = item as hknyyk;
            if (b != null)
            {
                return new hknyzp(b);
            }
            hknyyl c = item as hknyyl;
            if (c != null)
            {
                return new hknyzq(c);
            }
            if (item is hknyym)
            {
                return new hknzaa((hknyym)item);
            }
            if (item is hknyyn)
            {
                return new hknzab((hknyyn)item);
            }

            return null;
        }

        public ExtensionReader(hknyyh item)
        {
            target = item;
        }

        /// <summary>
        /// Expects the reader to be on an attribute and matches its qualified name. It returns
        /// false for names it does not handle, leaving the caller to deal with them.
        /// </summary>
        public bool ReadAttribute(XmlReader reader)
        {
            switch (reader.Name)
            {
                case "Ref":
                    target.ukjdfo = reader.Value;
                    break;
                case "xml:space":
                    // A value not in XML Schema dateTime form throws FormatException, and taking
                    // .DateTime drops the offset.
                    target.ukjdfp = XmlConvert.ToDateTimeOffset(reader.Value).DateTime;
                    break;
                default:
                    return false;
            }

            return true;
        }

        public string ReadElementText(XmlReader reader)
        {
            // If the reader is on an attribute, it moves back to the owning element; if it is on a
            // text node, the loop below starts from that node.
            reader.MoveToElement();
            if (reader.NodeType == XmlNodeType.Element)
            {
                if (reader.IsEmptyElement)
                {
                    return string.Empty;
                }

                if (!reader.Read())
                {
                    throw new InvalidOperationException("Unexpected end of XML content.");
                }

                if (reader.NodeType == XmlNodeType.EndElement)
                {
                    return string.Empty;
                }
            }

            StringBuilder sb = new StringBuilder();
            // Joins consecutive text, CDATA and whitespace nodes and stops at the first other
            // node, leaving the reader there. For example, <a>x<![CDATA[y]]>z</a> returns "xyz"
            // with the reader on </a>, and <a>x<b/>y</a> returns "x" with the reader on <b>.
            do
            {
                switch (reader.NodeType)
                {
                    case XmlNodeType.Text:
                    case XmlNodeType.CDATA:
                    case XmlNodeType.Whitespace:
                    case XmlNodeType.SignificantWhitespace:
                        sb.Append(reader.Value);
                        break;
                    default:
                        return sb.ToString();
                }
            } while (reader.Read());

            // Reached only when the input runs out during the text.
            return sb.ToString();
        }
    }
}
