using System;
using System.IO;
using System.Text;
using System.Xml;
using System.Xml.Linq;
using Babel.Licensing;

namespace AlleNo.Extensions
{
    internal class BetaSerializer
    {
        private readonly Restriction _restriction;

        public static ILicenseSerializable Create(Restriction restriction)
        {
            if (restriction is BetaRestriction betaRestriction)
            {
                return new BetaRestrictionReaderWriter(betaRestriction);
            }
            if (restriction is DomainRestriction domainRestriction)
            {
                return new DomainRestrictionReaderWriter(domainRestriction);
            }
            if (restriction is HardwareRestriction hardwareRestriction)
            {
                return new HardwareRestrictionReaderWriter(hardwareRestriction);
            }
            if (restriction is TrialRestriction trialRestriction)
            {
                return new TrialRestrictionReaderWriter(trialRestriction);
            }
            if (restriction is UsageRestriction usageRestriction)
            {
                return new UsageRestrictionReaderWriter(usageRestriction);
            }
            // Any other restriction type gets no reader/writer.
            return null;
        }

        public BetaSerializer(Restriction restriction) => _restriction = restriction;

        public bool ReadBase(XmlReader reader)
        {
            switch (reader.LocalName)
            {
                case "id":
                    _restriction.Id = reader.Value;
                    break;
                case "expire":
                    // Keeps the clock time as written and discards the offset, giving a DateTime
                    // of unspecified kind.
                    _restriction.ExpireDate = new DateTime?(XmlConvert.ToDateTimeOffset(reader.Value).DateTime);
                    break;
                default:
                    // False lets the caller try its own attribute names.
                    return false;
            }
            return true;
        }

        public string ReadString(XmlReader reader)
        {
            reader.MoveToElement();
            if (reader.NodeType == XmlNodeType.Element)
            {
                // Both empty forms of the element give an empty string, never null.
                if (reader.IsEmptyElement)
                    return string.Empty;
                if (!reader.Read())
                    throw new InvalidOperationException("Invalid License format string was serialized to.");
                if (reader.NodeType == XmlNodeType.EndElement)
                    return string.Empty;
            }
            StringBuilder stringBuilder = new StringBuilder();
            // Adjacent text, CDATA and whitespace nodes are joined; reading stops at the first
            // other node, leaving the reader on it.
            while (reader.NodeType == XmlNodeType.Text
                || reader.NodeType == XmlNodeType.CDATA
                || reader.NodeType == XmlNodeType.Whitespace
                || reader.NodeType == XmlNodeType.SignificantWhitespace)
            {
                stringBuilder.Append(reader.Value);
                if (!reader.Read())
                    break;
            }
            return stringBuilder.ToString();
        }
    }

    /// <summary>
    /// Copies an XML tree to UTF-16 bytes without declaration or indentation, leaving out the
    /// License element under the root.
    /// </summary>
    internal sealed class BetaTransformer
    {
        private bool _copyMode;

        public byte[] Transform(XContainer node)
        {
            using (XmlReader reader = node.CreateReader())
                return this.TransformReader(reader);
        }

        private byte[] TransformReader(XmlReader reader)
        {
            MemoryStream output = new MemoryStream();
            XmlWriterSettings settings = new XmlWriterSettings();
            settings.Encoding = Encoding.Unicode;
            settings.OmitXmlDeclaration = true;
            settings.Indent = false;
            using (XmlWriter writer = XmlWriter.Create(output, settings))
            {
                while (reader.Read())
                {
                    this.CopyNode(reader, writer);
                }
            }
            // Disposing the writer flushes it first, so the bytes are taken after the using block;
            // ToArray still works on a closed MemoryStream.
            return output.ToArray();
        }

        private void CopyNode(XmlReader reader, XmlWriter writer)
        {
            // After a License element directly under the root starts, every node up to and
            // including the first License end tag is dropped, so that element and its subtree are
            // left out.
            if (this._copyMode)
            {
                if (reader.NodeType == XmlNodeType.EndElement && reader.LocalName == "License")
                    this._copyMode = false;
                return;
            }
            // Node types not listed here, such as comments, plain whitespace and the XML
            // declaration, are dropped.
            switch (reader.NodeType)
            {
                case XmlNodeType.Element:
                    // Only a License element at depth 1 is left out; a License element at any
                    // other depth is copied like any other element.
                    if (reader.Depth == 1 && reader.LocalName == "License")
                    {
                        this._copyMode = true;
                        break;
                    }
                    writer.WriteStartElement(reader.Prefix, reader.LocalName, reader.NamespaceURI);
                    writer.WriteAttributes(reader, true);
                    // An empty element produces no EndElement node, so it is closed here; other
                    // elements are closed by the EndElement case.
                    if (reader.IsEmptyElement)
                        writer.WriteEndElement();
                    break;
                case XmlNodeType.EndElement:
                    // Always writes an explicit closing tag, so an element read as a start and end
                    // tag is not shortened to self-closing form.
                    writer.WriteFullEndElement();
                    break;
                case XmlNodeType.Text:
                    writer.WriteString(reader.Value);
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
                case XmlNodeType.SignificantWhitespace:
                    writer.WriteWhitespace(reader.Value);
                    break;
            }
        }
    }

    internal sealed class TrialRestrictionReaderWriter :
      BetaSerializer,
      ILicenseSerializable
    {
        private readonly TrialRestriction _restriction;

        public TrialRestrictionReaderWriter(TrialRestriction restriction)
          : base(restriction)
        {
            this._restriction = restriction;
        }

        public void Read(object item)
        {
            if (!(item is XmlReader xmlReader))
                return;
            while (xmlReader.Read())
            {
                if (xmlReader.NodeType != XmlNodeType.Element)
                    continue;
                if (xmlReader.Name == nameof(TrialRestriction))
                {
                    for (int num = 0; num < xmlReader.AttributeCount; ++num)
                    {
                        xmlReader.MoveToAttribute(num);
                        // id and expire are handled by the base; other unknown attribute names are
                        // ignored.
                        if (this.ReadBase(xmlReader))
                            continue;
                        switch (xmlReader.Name)
                        {
                            case "expiredays":
                                // A value that is not a valid Int32 throws instead of being
                                // skipped.
                                this._restriction.ExpireDays = new int?(XmlConvert.ToInt32(xmlReader.Value));
                                break;
                            case "runinstances":
                                this._restriction.RunInstances = new int?(XmlConvert.ToInt32(xmlReader.Value));
                                break;
                            case "runcount":
                                this._restriction.RunCount = new int?(XmlConvert.ToInt32(xmlReader.Value));
                                break;
                            case "runtime":
                                this._restriction.RunTime = new TimeSpan?(XmlConvert.ToTimeSpan(xmlReader.Value));
                                break;
                        }
                    }
                    continue;
                }
                if (xmlReader.Name == "terms")
                {
                    this._restriction.Terms = this.ReadString(xmlReader);
                }
            }
        }

        public void Write(object item)
        {
            if (!(item is XmlWriter xmlWriter))
                return;
            // These are attributes, so Write must run while the writer is still inside the start
            // tag; terms goes last because it is a child element.
            if (this._restriction.ExpireDays.HasValue)
                xmlWriter.WriteAttributeString("expiredays", XmlConvert.ToString(this._restriction.ExpireDays.Value));
            if (this._restriction.RunInstances.HasValue)
                xmlWriter.WriteAttributeString("runinstances", XmlConvert.ToString(this._restriction.RunInstances.Value));
            if (this._restriction.RunCount.HasValue)
                xmlWriter.WriteAttributeString("runcount", XmlConvert.ToString(this._restriction.RunCount.Value));
            if (this._restriction.RunTime.HasValue)
                xmlWriter.WriteAttributeString("runtime", XmlConvert.ToString(this._restriction.RunTime.Value));
            // Null or empty terms produce no element.
            if (!string.IsNullOrEmpty(this._restriction.Terms))
                xmlWriter.WriteElementString("terms", this._restriction.Terms);
        }
    }
}
