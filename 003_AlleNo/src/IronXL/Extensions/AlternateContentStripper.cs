/*
 * Copies XML node by node from a reader into a UTF-16 byte array without an XML declaration, and
 * drops any AlternateContent element that sits directly under the root. Both Strip overloads only
 * build an XmlReader, from an XContainer or from a string, and pass it to WriteFiltered.
 * WriteFiltered feeds every node to CopyNode. CopyNode uses the skipping field to remember, from
 * one call to the next, that it is inside a dropped element, so nodes are discarded until the next
 * AlternateContent end tag.
 */
using System.IO;
using System.Text;
using System.Xml;
using System.Xml.Linq;

namespace IronXL.Extensions
{
    internal sealed class AlternateContentStripper
    {
        /// <summary>
        /// True from the start tag of a dropped element until its end tag; while set, CopyNode
        /// writes nothing.
        /// </summary>
        private bool skipping;

        public AlternateContentStripper()
        {
        }

        public byte[] Strip(XContainer container)
        {
            using (XmlReader xmlReader = container.CreateReader())
            {
                return WriteFiltered(xmlReader);
            }
        }

        public byte[] Strip(string xml)
        {
            // For string input, comments and processing instructions never reach CopyNode; the
            // XContainer overload has no such settings, so its processing instructions are copied.
            XmlReaderSettings readerSettings = new XmlReaderSettings();
            readerSettings.IgnoreComments = true;
            readerSettings.IgnoreProcessingInstructions = true;

            using (XmlReader xmlReader = XmlReader.Create(new StringReader(xml), readerSettings))
            {
                return WriteFiltered(xmlReader);
            }
        }

        private byte[] WriteFiltered(XmlReader reader)
        {
            XmlWriterSettings writerSettings = new XmlWriterSettings();
            writerSettings.OmitXmlDeclaration = true;
            writerSettings.Indent = false;
            writerSettings.Encoding = Encoding.Unicode;

            MemoryStream memoryStream;
            // The writer is disposed before ToArray runs, which flushes its buffered output into
            // the stream; reading the bytes earlier could return an incomplete document.
            using (memoryStream = new MemoryStream())
            {
                using (XmlWriter writer = XmlWriter.Create(memoryStream, writerSettings))
                {
                    while (reader.Read())
                    {
                        CopyNode(reader, writer);
                    }
                }

                return memoryStream.ToArray();
            }
        }

        private void CopyNode(XmlReader reader, XmlWriter writer)
        {
            if (skipping)
            {
                // Only the local name is compared, so an end tag with any prefix or namespace ends
                // skipping.
                if (reader.NodeType == XmlNodeType.EndElement && reader.LocalName == "AlternateContent")
                {
                    skipping = false;
                }

                return;
            }

            switch (reader.NodeType)
            {
                case XmlNodeType.Element:
                    // Depth 1 means a child of the document element; an AlternateContent at any
                    // other depth is copied like any other element.
                    if (reader.Depth != 1 || reader.LocalName != "AlternateContent")
                    {
                        writer.WriteStartElement(reader.Prefix, reader.LocalName, reader.NamespaceURI);
                        writer.WriteAttributes(reader, defattr: true);
                        // An empty element such as <a/> produces no EndElement node, so it must be
                        // closed here or the writer's nesting would drift.
                        if (reader.IsEmptyElement)
                        {
                            writer.WriteEndElement();
                        }
                    }
                    else
                    {
                        skipping = true;
                    }
                    break;
                // Node types with no case here, such as comments and insignificant whitespace, are
                // silently dropped.
                case XmlNodeType.Text:
                    writer.WriteString(reader.Value);
                    break;
                case XmlNodeType.SignificantWhitespace:
                    writer.WriteWhitespace(reader.Value);
                    break;
                case XmlNodeType.CDATA:
                    writer.WriteCData(reader.Value);
                    break;
                case XmlNodeType.EntityReference:
                    writer.WriteEntityRef(reader.Name);
                    break;
                case XmlNodeType.ProcessingInstruction:
                    writer.WriteProcessingInstruction(reader.Name, reader.Value);
                    break;
                case XmlNodeType.DocumentType:
                    writer.WriteDocType(reader.Name, reader.GetAttribute("PUBLIC"), reader.GetAttribute("SYSTEM"), reader.Value);
                    break;
                case XmlNodeType.EndElement:
                    // Elements that had content are always closed with an explicit end tag, even
                    // when that content was filtered out.
                    writer.WriteFullEndElement();
                    break;
            }
        }
    }
}
