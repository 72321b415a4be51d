using System;
using System.IO;
using System.Text;
using System.Xml;
using System.Xml.Linq;
using Babel.Licensing;

namespace AlleNo.Extensions
{
    /// <summary>
    /// Copies licence XML to UTF-16 bytes, leaving out the top-level Signature element and
    /// everything inside it, so the remaining bytes can be checked against that signature.
    /// </summary>
    internal sealed class LicenseSignatureStripper
    {
        /// <summary>
        /// Set while inside a dropped Signature element; an instance carries this state between
        /// calls, so use one per document.
        /// </summary>
        bool skipping;

        public LicenseSignatureStripper()
        {
        }

        public byte[] StripSignature(XContainer container)
        {
            using (XmlReader reader = container.CreateReader())
                return WriteWithoutSignature(reader);
        }

        public byte[] StripSignature(string xml)
        {
            XmlReaderSettings settings = new XmlReaderSettings();
            settings.IgnoreProcessingInstructions = true;
            settings.IgnoreComments = true;
            using (XmlReader reader = XmlReader.Create(new StringReader(xml), settings))
                return WriteWithoutSignature(reader);
        }

        private byte[] WriteWithoutSignature(XmlReader reader)
        {
            // UTF-16, no declaration and no indentation keep the output bytes the same for the
            // same content.
            XmlWriterSettings settings = new XmlWriterSettings();
            settings.Encoding = Encoding.Unicode;
            settings.OmitXmlDeclaration = true;
            settings.Indent = false;

            MemoryStream stream;

            using (var writer = XmlWriter.Create(stream = new MemoryStream(), settings))
            {
                while (reader.Read())
                {
                    CopyNode(reader, writer);
                }
            }

            // The stream is read only after the writer is disposed, so buffered output has been
            // flushed into it.
            return stream.ToArray();
        }

        private void CopyNode(XmlReader reader, XmlWriter writer)
        {
            if (skipping)
            {
                // Any end tag named Signature ends skipping, so a nested element of that name
                // inside the block would end it early.
                if (reader.NodeType == XmlNodeType.EndElement && reader.LocalName == "Signature")
                {
                    skipping = false;
                }

                return;
            }

            switch (reader.NodeType)
            {
                case XmlNodeType.Element:
                    // Depth 1 limits removal to a Signature that is a direct child of the root;
                    // deeper ones are copied.
                    if (reader.Depth == 1 && reader.LocalName == "Signature")
                    {
                        skipping = true;
                        return;
                    }
                    writer.WriteStartElement(reader.Prefix, reader.LocalName, reader.NamespaceURI);
                    writer.WriteAttributes(reader, true);
                    // An empty element produces no EndElement from the reader, so it is closed
                    // here.
                    if (reader.IsEmptyElement)
                        writer.WriteEndElement();
                    return;
                case XmlNodeType.Text:
                    writer.WriteString(reader.Value);
                    return;
                case XmlNodeType.SignificantWhitespace:
                    writer.WriteWhitespace(reader.Value);
                    return;
                case XmlNodeType.CDATA:
                    writer.WriteCData(reader.Value);
                    return;
                case XmlNodeType.EntityReference:
                    writer.WriteEntityRef(reader.Name);
                    return;
                case XmlNodeType.ProcessingInstruction:
                    writer.WriteProcessingInstruction(reader.Name, reader.Value);
                    return;
                case XmlNodeType.DocumentType:
                    writer.WriteDocType(reader.Name, reader.GetAttribute("PUBLIC"), reader.GetAttribute("SYSTEM"), reader.Value);
                    return;
                case XmlNodeType.EndElement:
                    // A full end tag is written so an element whose content was all skipped still
                    // ends with its own closing tag.
                    writer.WriteFullEndElement();
                    return;
            }
        }
    }

    internal class RestrictionSerializer
    {
        readonly Restriction restriction;

        /// <summary>
        /// Returns null when the restriction is none of the listed kinds.
        /// </summary>
        public static ILicenseSerializable Create(Restriction source)
        {
            if (source is BetaRestriction)
                return new pymnra((BetaRestriction)source);

            if (source is DomainRestriction)
                return new pymnrb((DomainRestriction)source);

            if (source is HardwareRestriction)
                return new pymnrc((HardwareRestriction)source);

            if (source is TrialRestriction)
                return new pymnrj((TrialRestriction)source);

            if (source is UsageRestriction)
                return new pymnrk((UsageRestriction)source);

            return null;
        }

        public RestrictionSerializer(Restriction source)
        {
            restriction = source;
        }

        public bool ReadElement(XmlReader reader)
        {
            string el = reader.Name;
            switch (el)
            {
                case "Id":
                    restriction.Id = reader.Value;
                    break;

                case "DateTo":
                    // The offset is parsed and then dropped; only the clock time written in the
                    // value is kept.
                    restriction.ExpireDate = XmlConvert.ToDateTimeOffset(reader.Value).DateTime;
                    break;

                default:
                    // False tells the caller the element name was not handled here.
                    return false;
            }

            return true;
        }

        public string ReadText(XmlReader reader)
        {
            // Moves back from an attribute to its element, if the reader is on one.
            reader.MoveToElement();

            if (reader.NodeType == XmlNodeType.Element)
            {
                if (reader.IsEmptyElement)
                    return string.Empty;

                if (!reader.Read())
                    throw new InvalidOperationException("Text node must exist!");

                if (reader.NodeType == XmlNodeType.EndElement)
                    return string.Empty;
            }

            StringBuilder result = new StringBuilder();

            // Joins adjacent text, CDATA and whitespace nodes, and stops at the first node of any
            // other kind.
            while (reader.NodeType == XmlNodeType.Text ||
                   reader.NodeType == XmlNodeType.CDATA ||
                   reader.NodeType == XmlNodeType.Whitespace ||
                   reader.NodeType == XmlNodeType.SignificantWhitespace)
            {
                result.Append(reader.Value);

                if (!reader.Read())
                    break;
            }

            return result.ToString();
        }
    }
}
