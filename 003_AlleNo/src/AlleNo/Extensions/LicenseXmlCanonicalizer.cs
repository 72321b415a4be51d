/*
 * Turns an XML string or container into a compact UTF-16 byte array by streaming it from an
 * XmlReader into an XmlWriter one node at a time, and drops one named direct child of the root
 * element together with its content. Both GetBytes overloads create a reader and pass it to
 * ReadElement, which owns the stream and the writer and calls ReadNode for each node read. The
 * skipping field carries state from one ReadNode call to the next. Only the string overload
 * discards comments and processing instructions when it reads.
 */
using System.Xml;
using System.Xml.Linq;
using System.IO;
using System.Text;
namespace AlleNo.Extensions
{
    /// <summary>
    /// Contains methods for manipulating xml.
    /// </summary>
    sealed class LicenseXmlCanonicalizer
    {
        /// <summary>
        /// True while nodes inside the skipped element are being discarded. The Element case sets
        /// it, and it is cleared at the next end tag with the same local name, so it stays set
        /// across ReadNode calls.
        /// </summary>
        bool skipping;

        public byte[] GetBytes(XContainer container)
        {
            using (XmlReader reader = container.CreateReader())
            {
                return ReadElement(reader);
            }
        }

        public byte[] GetBytes(string xml)
        {
            // Comments and processing instructions are removed at read time, so this overload
            // never passes them to ReadNode.
            XmlReaderSettings settings = new XmlReaderSettings
            {
                IgnoreComments = true,
                IgnoreProcessingInstructions = true
            };

            using (XmlReader reader = XmlReader.Create(new StringReader(xml), settings))
            {
                return ReadElement(reader);
            }
        }

        byte[] ReadElement(XmlReader reader)
        {
            var stream = new MemoryStream();
            // With no declaration and no indentation, the output has no extra text, so equal
            // logical content gives equal bytes.
            var settings = new XmlWriterSettings
            {
                OmitXmlDeclaration = true,
                Indent = false,
                Encoding = Encoding.Unicode
            };
            using (XmlWriter writer = XmlWriter.Create(stream, settings))
            {
                while (reader.Read())
                {
                    ReadNode(reader, writer);
                }
            }

            // ToArray runs after the using block, so the writer has flushed all of its output into
            // the stream first.
            return stream.ToArray();
        }

        void ReadNode(XmlReader reader, XmlWriter writer)
        {
            if (skipping)
            {
                // While skipping, every node is dropped. The closing tag that ends the skip is not
                // written either.
                if (reader.NodeType == XmlNodeType.EndElement && reader.LocalName == gfvgif.fmuscf(gfviil.cnjjig("", 59819), gfviii.cnjjhw(1332)))
                {
                    skipping = false;
                }

                return;
            }

            switch (reader.NodeType)
            {
                //element
                case XmlNodeType.Element:
                    // Depth 1 means a direct child of the root, so an element with the same name
                    // deeper in the tree is kept.
                    if (reader.Depth == 1 && reader.LocalName == gfvgif.fmuscf(gfviil.cnjjig("", 59819), gfviii.cnjjhw(1332)))
                    {
                        // Skip the named child element and its content.
                        skipping = true;
                        return;
                    }

                    writer.WriteStartElement(reader.Prefix, reader.LocalName, reader.NamespaceURI);

                    // The true argument also copies default attributes from the document type.
                    writer.WriteAttributes(reader, true);
                    // An empty element produces no EndElement node, so it is closed here. A
                    // non-empty one is closed by the EndElement case.
                    if (reader.IsEmptyElement)
                    {
                        writer.WriteEndElement();
                    }
                    break;

                //text
                case XmlNodeType.Text:
                    writer.WriteString(reader.Value);
                    break;

                //cdata
                case XmlNodeType.CDATA:
                    writer.WriteCData(reader.Value);
                    break;

                //entityreference
                case XmlNodeType.EntityReference:
                    writer.WriteEntityRef(reader.Name);
                    break;

                //processinginstruction
                case XmlNodeType.ProcessingInstruction:
                    writer.WriteProcessingInstruction(reader.Name, reader.Value);
                    break;

                //DocumentType
                case XmlNodeType.DocumentType:
                    // The two attribute lookups supply the public and system identifiers, and
                    // reader.Value is the internal subset.
                    writer.WriteDocType(reader.Name, reader.GetAttribute(gfvgif.fmuscf(gfviil.cnjjig("", 57911), gfviii.cnjjhw(1333))), reader.GetAttribute(gfvgif.fmuscf(gfviil.cnjjig("", 61502), gfviii.cnjjhw(1334))), reader.Value);
                    break;

                // Plain Whitespace, comments, XML declarations and any other node type not listed
                // here fall through and are not written.
                case XmlNodeType.SignificantWhitespace:
                    writer.WriteWhitespace(reader.Value);
                    break;

                //endelement
                case XmlNodeType.EndElement:
                    // A full end tag is always written, so an element that has no content still
                    // comes out as an open and close tag pair, never as a self-closed tag.
                    writer.WriteFullEndElement();
                    break;
            }
        }
    }
}
