/*
 * Maps an ExtendedProperties object to and from XML. Reading scans every element of an XmlReader
 * for Application attributes and Properties content. Writing emits HyperlinksChanged and
 * AppVersion attributes and then a Properties child element. Both directions share the single
 * ExtendedProperties instance given to the constructor.
 */
namespace IronXL.Extensions
{
    internal sealed class ExtendedPropertiesPart : XmlPartBase, IXmlPart
    {
        private readonly ExtendedProperties properties;

        public ExtendedPropertiesPart(ExtendedProperties properties) : base(properties)
        {
            this.properties = properties;
        }

        public void PasteFromXml(object xml)
        {
            // Input that is not an XmlReader, null included, returns without reading anything.
            System.Xml.XmlReader reader = xml as System.Xml.XmlReader;
            if (reader == null)
            {
                return;
            }
            while (reader.Read())
            {
                if (reader.NodeType != System.Xml.XmlNodeType.Element)
                {
                    continue;
                }
                if (reader.Name == "Application")
                {
                    for (int index = 0; index < reader.AttributeCount; index++)
                    {
                        reader.MoveToAttribute(index);
                        if (IsNamespaceAttribute(reader))
                        {
                            continue;
                        }
                        string name = reader.Name;
                        if (name == "TotalTime")
                        {
                            this.properties.AppVersion = System.Xml.XmlConvert.ToBoolean(reader.Value);
                        }
                        else if (name == "AppVersion")
                        {
                            // XmlConvert.ToBoolean accepts "true", "false", "1" and "0", so "1" is
                            // read as true and later written back as "true". Any other text throws
                            // FormatException.
                            this.properties.AppVersion = System.Xml.XmlConvert.ToBoolean(reader.Value);
                        }
                        else if (name == "HyperlinksChanged")
                        {
                            // The value is stored as raw text with no parsing, so any string
                            // round-trips unchanged.
                            this.properties.HyperlinksChanged = reader.Value;
                        }
                    }
                }
                else if (reader.Name == "Properties")
                {
                    this.properties.Properties = ReadElementContent(reader);
                }
            }
        }

        public void PasteToXml(object xml)
        {
            System.Xml.XmlWriter xmlWriter = xml as System.Xml.XmlWriter;
            if (xmlWriter == null)
            {
                return;
            }
            // HyperlinksChanged is written verbatim. A null or empty value is omitted, just as an
            // unset AppVersion is below.
            if (!string.IsNullOrEmpty(this.properties.HyperlinksChanged))
            {
                xmlWriter.WriteAttributeString(
                    "HyperlinksChanged", this.properties.HyperlinksChanged);
            }
            if (this.properties.AppVersion.HasValue)
            {
                xmlWriter.WriteAttributeString(
                    "AppVersion", System.Xml.XmlConvert.ToString(this.properties.AppVersion.Value));
            }
            // This must stay last, since writing the child element closes the start tag and no
            // further attributes could be added.
            if (!string.IsNullOrEmpty(this.properties.Properties))
            {
                xmlWriter.WriteElementString(
                    "Properties", this.properties.Properties);
            }
        }
    }
}
