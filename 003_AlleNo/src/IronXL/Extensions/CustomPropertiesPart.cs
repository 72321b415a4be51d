/*
 * Maps a CustomProperties object to and from XML. PasteFromXml walks every node of an XmlReader,
 * takes typed values from the attributes of any Application element, and takes the content of any
 * Properties element. PasteToXml writes the set values back as attributes, followed by a
 * Properties child element. Both methods work on the one CustomProperties instance given to the
 * constructor, which is also passed to XmlPartBase, so values filled in by a read are what a later
 * write emits.
 */
namespace IronXL.Extensions
{
    internal sealed class CustomPropertiesPart : XmlPartBase, IXmlPart
    {
        private readonly CustomProperties properties;

        public CustomPropertiesPart(CustomProperties properties) : base(properties)
        {
            this.properties = properties;
        }

        public void PasteFromXml(object xml)
        {
            // Any argument that is not an XmlReader, including null, returns at once and leaves
            // the properties untouched.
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
                // If Application appears more than once, each occurrence overwrites only the
                // attributes it carries, and fields for absent attributes keep their earlier
                // values.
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
                            // XmlConvert.ToInt32 throws FormatException on a value that is not an
                            // integer, such as "12.5", which ends the read with the fields parsed
                            // so far already assigned.
                            this.properties.TotalTime = System.Xml.XmlConvert.ToInt32(reader.Value);
                        }
                        else if (name == "AppVersion")
                        {
                            this.properties.AppVersion = System.Xml.XmlConvert.ToInt32(reader.Value);
                        }
                        else if (name == "Company")
                        {
                            this.properties.Company = System.Xml.XmlConvert.ToInt32(reader.Value);
                        }
                        else if (name == "HyperlinksChanged")
                        {
                            // The value is parsed as an xs:duration, so "PT1H30M" becomes a
                            // TimeSpan of 1 hour 30 minutes, and XmlConvert.ToString writes it
                            // back in the same duration form.
                            this.properties.HyperlinksChanged = System.Xml.XmlConvert.ToTimeSpan(reader.Value);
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
            // The caller must already have an element start tag open, because the writer accepts
            // attributes only there.
            System.Xml.XmlWriter xmlWriter = xml as System.Xml.XmlWriter;
            if (xmlWriter == null)
            {
                return;
            }
            // Unset nullable fields are left out entirely rather than written as empty attributes.
            if (this.properties.TotalTime.HasValue)
            {
                xmlWriter.WriteAttributeString(
                    "TotalTime", System.Xml.XmlConvert.ToString(this.properties.TotalTime.Value));
            }
            if (this.properties.AppVersion.HasValue)
            {
                xmlWriter.WriteAttributeString(
                    "AppVersion", System.Xml.XmlConvert.ToString(this.properties.AppVersion.Value));
            }
            if (this.properties.Company.HasValue)
            {
                xmlWriter.WriteAttributeString(
                    "Company", System.Xml.XmlConvert.ToString(this.properties.Company.Value));
            }
            if (this.properties.HyperlinksChanged.HasValue)
            {
                xmlWriter.WriteAttributeString(
                    "HyperlinksChanged", System.Xml.XmlConvert.ToString(this.properties.HyperlinksChanged.Value));
            }
            // This must come after the attributes, because writing the child element closes the
            // start tag and any later attribute write would fail. Null and empty strings both skip
            // the element.
            if (!string.IsNullOrEmpty(this.properties.Properties))
            {
                xmlWriter.WriteElementString(
                    "Properties", this.properties.Properties);
            }
        }
    }
}
