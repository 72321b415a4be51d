/*
 * Builds an XML document from an OfficeToolsContentType value and saves it to a stream the caller
 * supplies. UpdateDocument checks the input type and stores it in documentData. It then creates a
 * fresh XmlDocument whose root declares four namespace prefixes, calls sixteen private Write
 * methods in a fixed order, and saves. Each Write method reads one value from documentData and
 * does nothing if that value is null or has no value. Otherwise it reuses the first element under
 * the root with its tag and namespace, or appends a new one, and sets that element's text.
 */
using System;
using System.IO;
using System.Xml;

#pragma warning disable
namespace IronXL.Extensions
{
    /// <summary>
    /// A RegisterDocumentEngine that writes one document per UpdateDocument call. The static
    /// constructor fills in the tag and namespace strings that every Write method depends on.
    /// </summary>
    internal class OfficeToolsContentTypesDocument : RegisterDocumentEngine
    {

        /// <summary>
        /// Namespace URI bound to prefix ns1. It is copied from OfficeToolsContentType and used for
        /// the ns1 elements.
        /// </summary>
        private static string DefaultTag;
        /// <summary>
        /// Namespace URI bound to prefix ns2. The root element and all ns2 child elements live in
        /// this namespace.
        /// </summary>
        private static string PartTag;
        /// <summary>
        /// Namespace URI bound to prefix ns3, used by the two elements that carry the ns3:date type
        /// attribute value.
        /// </summary>
        private static string NameTag;
        /// <summary>
        /// Namespace URI of the "type" attribute and of prefix ns4.
        /// </summary>
        private static string AttrDefaultTypeName;
        /// <summary>
        /// The remaining protected strings are used as element local names in the Write methods,
        /// and derived classes can read them. Several share one value, such as the three ".xml"
        /// tags, so only their namespace keeps their elements apart.
        /// </summary>
        protected static string OverrideTag;
        protected static string WorkbookTypeTag;
        protected static string XmlTypeTag;
        protected static string DynamicStyleTypeTag;
        protected static string DynamicSharedStringTag;
        protected static string WorksheetTypeTag1;
        protected static string WorksheetTypeTag2;
        protected static string WorkbookTemplateTypeTag;
        protected static string WorkbookCodeTypeTag;
        protected static string SharedStringsTypeTag;
        protected static string StylesTypeTag;
        protected static string ThemeTypeTag;
        protected static string WorkbookCodeTypeTag1;
        protected static string WorkbookCodeTypeTag2;
        protected static string SharedStringCodeTypeTag1;
        protected static string SharedStringCodeTypeTag2;
        
        /// <summary>
        /// Input for the current call. It is set in UpdateDocument before any Write method reads it
        /// and is replaced on every call.
        /// </summary>
        private OfficeToolsContentType documentData;
        /// <summary>
        /// Rebuilt from scratch on each UpdateDocument call. After a call it holds the document
        /// that was last saved.
        /// </summary>
        protected XmlDocument xmlDocument;
        /// <summary>
        /// Maps the same four prefixes as the root's xmlns attributes, for XPath-style lookups
        /// against xmlDocument.
        /// </summary>
        protected XmlNamespaceManager xmlNamespaceManager;

        static OfficeToolsContentTypesDocument()
        {
            // These four values come from static members of OfficeToolsContentType, so that type's
            // static state is read first.
            DefaultTag = OfficeToolsContentType.defaultPrefix;
            PartTag = OfficeToolsContentType.defaultPartName;
            NameTag = OfficeToolsContentType.defaultContentName;
            AttrDefaultTypeName = OfficeToolsContentType.defaultContentType;
            OverrideTag = "Override";
            WorkbookTypeTag = "application/vnd.openxmlformats-officedocument.spreadsheetml.sheet.main+xml";
            XmlTypeTag = "application/xml";
            // Same string as StylesTypeTag, but written in the NameTag namespace instead of
            // PartTag, so the two lookups stay separate.
            DynamicStyleTypeTag = "application/vnd.openxmlformats-officedocument.spreadsheetml.styles+xml";
            // Same string as SharedStringsTypeTag. Here it is used with DefaultTag, and there with
            // PartTag.
            DynamicSharedStringTag = "application/vnd.openxmlformats-officedocument.spreadsheetml.sharedStrings+xml";
            WorksheetTypeTag1 = "/xl/worksheets/sheet";
            WorksheetTypeTag2 = ".xml";
            WorkbookTemplateTypeTag = "application/vnd.openxmlformats-officedocument.spreadsheetml.template.main+xml";
            WorkbookCodeTypeTag = "application/vnd.ms-excel.sheet.macroEnabled.main+xml";
            SharedStringsTypeTag = "application/vnd.openxmlformats-officedocument.spreadsheetml.sharedStrings+xml";
            StylesTypeTag = "application/vnd.openxmlformats-officedocument.spreadsheetml.styles+xml";
            ThemeTypeTag = "application/vnd.openxmlformats-officedocument.theme+xml";
            WorkbookCodeTypeTag1 = "/xl/workbook";
            WorkbookCodeTypeTag2 = ".xml";
            SharedStringCodeTypeTag1 = "/xl/sharedStrings";
            SharedStringCodeTypeTag2 = ".xml";
        }

        /// <summary>
        /// Validates the input, builds the whole document in memory, and writes it to the stream.
        /// It returns true whenever it finishes, so any failure reaches the caller as an exception
        /// from the type check, element creation or Save.
        /// </summary>
        public virtual bool UpdateDocument(IDocumentData source, Stream stream)
        {
            XmlElement element;
            // Because of the "as" cast, both a null source and an object of another type end up as
            // null here and trigger the ArgumentException.
            OfficeToolsContentType typeData = source as OfficeToolsContentType;
            if (typeData == null)
            {
                throw new ArgumentException($"Invalid data type. Expects {typeof(OfficeToolsContentType).Name}.");
            }
            this.documentData = (OfficeToolsContentType)source;
            this.xmlDocument = new XmlDocument();
            // The qualified name binds prefix ns2 to PartTag, so the root is in the same namespace
            // as the ns2 child elements.
            element = this.xmlDocument.CreateElement("ns2:root", PartTag);
            this.xmlNamespaceManager = new XmlNamespaceManager(this.xmlDocument.NameTable);
            this.xmlNamespaceManager.AddNamespace("ns2", OfficeToolsContentType.defaultPartName);
            this.xmlNamespaceManager.AddNamespace("ns1", OfficeToolsContentType.defaultPrefix);
            this.xmlNamespaceManager.AddNamespace("ns3", OfficeToolsContentType.defaultContentName);
            this.xmlNamespaceManager.AddNamespace("ns4", OfficeToolsContentType.defaultContentType);
            // Declaring all four prefixes on the root keeps them in scope for every child. The
            // "ns3:date" attribute value needs this, because it is plain text that a reader
            // resolves against the ns3 declaration.
            element.SetAttribute("xmlns:ns2", OfficeToolsContentType.defaultPartName);
            element.SetAttribute("xmlns:ns1", OfficeToolsContentType.defaultPrefix);
            element.SetAttribute("xmlns:ns3", OfficeToolsContentType.defaultContentName);
            element.SetAttribute("xmlns:ns4", OfficeToolsContentType.defaultContentType);
            this.xmlDocument.AppendChild(element);
            // The call order decides the order of child elements, because each new element is
            // appended to the root. It also matters for tags that share a name and namespace: a
            // later Write finds and overwrites the element an earlier one created.
            WriteOverride();
            WriteWorkbookType();
            WriteXmlType();
            WriteDynamicStyleType();
            WriteDynamicSharedString();
            WriteWorksheetType1();
            WriteWorksheetType2();
            WriteWorkbookTemplateType();
            WriteWorkbookCodeType();
            WriteSharedStringsType();
            WriteStylesType();
            WriteThemeType();
            WriteWorkbookCode1();
            WriteWorkbookCode2();
            WriteSharedStringCode1();
            WriteSharedStringCode2();
            // Saves to the stream at its current position; the stream is neither rewound nor
            // closed here.
            this.xmlDocument.Save(stream);
            return true;
        }

        /// <summary>
        /// Writes the Override value as an ns2 element. The other string-valued Write methods
        /// follow the same pattern with their own getter, tag and namespace.
        /// </summary>
        private void WriteOverride()
        {
            string value = this.documentData.GetOverride();
            if (value == null)
            {
                return;
            }
            // The document is new for each call, so this lookup matches only an element that an
            // earlier Write in the same call created with this local name and namespace. If there
            // is none, a new element is appended.
            XmlNodeList nodes = this.xmlDocument.DocumentElement.GetElementsByTagName(OverrideTag, PartTag);
            XmlNode node = null;
            if (nodes.Count != 0)
            {
                node = nodes[0];
                // Clears any existing child content of a reused element before its text is set.
                node.InnerXml = "";
            }
            else
            {
                // Creates the element with prefix ns2 in PartTag, the prefix already declared on
                // the root.
                node = this.xmlDocument.CreateElement("ns2", OverrideTag, PartTag);
                this.xmlDocument.DocumentElement.AppendChild(node);
            }
            // Reads the getter a second time rather than reusing the value checked above.
            node.InnerText = this.documentData.GetOverride();
        }

        /// <summary>
        /// Writes the workbook value as an ns2 element tagged WorkbookTypeTag, and skips it when
        /// the getter returns null.
        /// </summary>
        private void WriteWorkbookType()
        {
            string value = this.documentData.GetWorkbookType();
            if (value == null)
            {
                return;
            }
            XmlNodeList nodes = this.xmlDocument.DocumentElement.GetElementsByTagName(WorkbookTypeTag, PartTag);
            XmlNode node = null;
            if (nodes.Count != 0)
            {
                node = nodes[0];
                node.InnerXml = "";
            }
            else
            {
                node = this.xmlDocument.CreateElement("ns2", WorkbookTypeTag, PartTag);
                this.xmlDocument.DocumentElement.AppendChild(node);
            }
            node.InnerText = this.documentData.GetWorkbookType();
        }

        /// <summary>
        /// Writes the XmlType value as an ns2 element tagged XmlTypeTag.
        /// </summary>
        private void WriteXmlType()
        {
            string value = this.documentData.GetXmlType();
            if (value == null)
            {
                return;
            }
            XmlNodeList nodes = this.xmlDocument.DocumentElement.GetElementsByTagName(XmlTypeTag, PartTag);
            XmlNode node = null;
            if (nodes.Count != 0)
            {
                node = nodes[0];
                node.InnerXml = "";
            }
            else
            {
                node = this.xmlDocument.CreateElement("ns2", XmlTypeTag, PartTag);
                this.xmlDocument.DocumentElement.AppendChild(node);
            }
            node.InnerText = this.documentData.GetXmlType();
        }

        /// <summary>
        /// Whether this element is written depends on whether the DateTime getter has a value. The
        /// text itself comes from a separate GetDynamicStyleTypeText call.
        /// </summary>
        private void WriteDynamicStyleType()
        {
            DateTime? value = this.documentData.GetDynamicStyleType();
            if (!value.HasValue)
            {
                return;
            }
            XmlNodeList nodes = this.xmlDocument.DocumentElement.GetElementsByTagName(DynamicStyleTypeTag, NameTag);
            XmlElement node = null;
            if (nodes.Count != 0)
            {
                node = (XmlElement)nodes[0];
                node.InnerXml = "";
            }
            else
            {
                node = this.xmlDocument.CreateElement("ns3", DynamicStyleTypeTag, NameTag);
                this.xmlDocument.DocumentElement.AppendChild(node);
            }
            // Adds an attribute named "type" in the AttrDefaultTypeName namespace with the value
            // "ns3:date". InnerText does not touch attributes, so setting the attribute before the
            // text is fine.
            node.SetAttribute("type", AttrDefaultTypeName, "ns3:date");
            node.InnerText = this.documentData.GetDynamicStyleTypeText();
        }

        /// <summary>
        /// Writes an ns1 element in DefaultTag. It uses the same tag string as
        /// WriteSharedStringsType, whose element is in PartTag.
        /// </summary>
        private void WriteDynamicSharedString()
        {
            string value = this.documentData.GetDynamicSharedString();
            if (value == null)
            {
                return;
            }
            XmlNodeList nodes = this.xmlDocument.DocumentElement.GetElementsByTagName(DynamicSharedStringTag, DefaultTag);
            XmlElement node = null;
            if (nodes.Count != 0)
            {
                node = (XmlElement)nodes[0];
                node.InnerXml = "";
            }
            else
            {
                node = this.xmlDocument.CreateElement("ns1", DynamicSharedStringTag, DefaultTag);
                this.xmlDocument.DocumentElement.AppendChild(node);
            }
            node.InnerText = this.documentData.GetDynamicSharedString();
        }

        /// <summary>
        /// Writes an ns1 element whose local name is WorksheetTypeTag1 in DefaultTag.
        /// </summary>
        private void WriteWorksheetType1()
        {
            string value = this.documentData.GetWorksheetType1();
            if (value == null)
            {
                return;
            }
            XmlNodeList nodes = this.xmlDocument.DocumentElement.GetElementsByTagName(WorksheetTypeTag1, DefaultTag);
            XmlElement node = null;
            if (nodes.Count != 0)
            {
                node = (XmlElement)nodes[0];
                node.InnerXml = "";
            }
            else
            {
                node = this.xmlDocument.CreateElement("ns1", WorksheetTypeTag1, DefaultTag);
                this.xmlDocument.DocumentElement.AppendChild(node);
            }
            node.InnerText = this.documentData.GetWorksheetType1();
        }

        /// <summary>
        /// Writes an ns1 element named ".xml" in DefaultTag. WriteWorkbookCode2 runs later and
        /// looks up the same name and namespace.
        /// </summary>
        private void WriteWorksheetType2()
        {
            string value = this.documentData.GetWorksheetType2();
            if (value == null)
            {
                return;
            }
            XmlNodeList nodes = this.xmlDocument.DocumentElement.GetElementsByTagName(WorksheetTypeTag2, DefaultTag);
            XmlElement node = null;
            if (nodes.Count != 0)
            {
                node = (XmlElement)nodes[0];
                node.InnerXml = "";
            }
            else
            {
                node = this.xmlDocument.CreateElement("ns1", WorksheetTypeTag2, DefaultTag);
                this.xmlDocument.DocumentElement.AppendChild(node);
            }
            node.InnerText = this.documentData.GetWorksheetType2();
        }

        /// <summary>
        /// Writes an ns2 element tagged WorkbookTemplateTypeTag, and skips it when the getter
        /// returns null.
        /// </summary>
        private void WriteWorkbookTemplateType()
        {
            string value = this.documentData.GetWorkbookTemplateType();
            if (value == null)
            {
                return;
            }
            XmlNodeList nodes = this.xmlDocument.DocumentElement.GetElementsByTagName(WorkbookTemplateTypeTag, PartTag);
            XmlElement node = null;
            if (nodes.Count != 0)
            {
                node = (XmlElement)nodes[0];
                node.InnerXml = "";
            }
            else
            {
                node = this.xmlDocument.CreateElement("ns2", WorkbookTemplateTypeTag, PartTag);
                this.xmlDocument.DocumentElement.AppendChild(node);
            }
            node.InnerText = this.documentData.GetWorkbookTemplateType();
        }

        /// <summary>
        /// Writes an ns1 element tagged WorkbookCodeTypeTag in DefaultTag.
        /// </summary>
        private void WriteWorkbookCodeType()
        {
            string value = this.documentData.GetWorkbookCodeType();
            if (value == null)
            {
                return;
            }
            XmlNodeList nodes = this.xmlDocument.DocumentElement.GetElementsByTagName(WorkbookCodeTypeTag, DefaultTag);
            XmlElement node = null;
            if (nodes.Count != 0)
            {
                node = (XmlElement)nodes[0];
                node.InnerXml = "";
            }
            else
            {
                node = this.xmlDocument.CreateElement("ns1", WorkbookCodeTypeTag, DefaultTag);
                this.xmlDocument.DocumentElement.AppendChild(node);
            }
            node.InnerText = this.documentData.GetWorkbookCodeType();
        }

        /// <summary>
        /// Writes an ns2 element in PartTag. Its tag string equals DynamicSharedStringTag, but the
        /// namespace differs from the ns1 one used there.
        /// </summary>
        private void WriteSharedStringsType()
        {
            string value = this.documentData.GetSharedStringsType();
            if (value == null)
            {
                return;
            }
            XmlNodeList nodes = this.xmlDocument.DocumentElement.GetElementsByTagName(SharedStringsTypeTag, PartTag);
            XmlElement node = null;
            if (nodes.Count != 0)
            {
                node = (XmlElement)nodes[0];
                node.InnerXml = "";
            }
            else
            {
                node = this.xmlDocument.CreateElement("ns2", SharedStringsTypeTag, PartTag);
                this.xmlDocument.DocumentElement.AppendChild(node);
            }
            node.InnerText = this.documentData.GetSharedStringsType();
        }

        /// <summary>
        /// A DateTime value decides whether this element is written, and GetStylesTypeText supplies
        /// its text. Unlike the dynamic style element, it gets no type attribute.
        /// </summary>
        private void WriteStylesType()
        {
            DateTime? value = this.documentData.GetStylesType();
            if (!value.HasValue)
            {
                return;
            }
            XmlNodeList nodes = this.xmlDocument.DocumentElement.GetElementsByTagName(StylesTypeTag, PartTag);
            XmlElement node = null;
            if (nodes.Count != 0)
            {
                node = (XmlElement)nodes[0];
                node.InnerXml = "";
            }
            else
            {
                node = this.xmlDocument.CreateElement("ns2", StylesTypeTag, PartTag);
                this.xmlDocument.DocumentElement.AppendChild(node);
            }
            node.InnerText = this.documentData.GetStylesTypeText();
        }

        /// <summary>
        /// Writes an ns3 element in NameTag. Like WriteDynamicStyleType, it marks the element with
        /// the "ns3:date" type attribute.
        /// </summary>
        private void WriteThemeType()
        {
            DateTime? value = this.documentData.GetThemeType();
            if (!value.HasValue)
            {
                return;
            }
            XmlNodeList nodes = this.xmlDocument.DocumentElement.GetElementsByTagName(ThemeTypeTag, NameTag);
            XmlElement node = null;
            if (nodes.Count != 0)
            {
                node = (XmlElement)nodes[0];
                node.InnerXml = "";
            }
            else
            {
                node = this.xmlDocument.CreateElement("ns3", ThemeTypeTag, NameTag);
                this.xmlDocument.DocumentElement.AppendChild(node);
            }
            // Here the text is set before the attribute. The order has no effect, because
            // InnerText replaces only child nodes.
            node.InnerText = this.documentData.GetThemeTypeText();
            node.SetAttribute("type", AttrDefaultTypeName, "ns3:date");
        }

        /// <summary>
        /// Writes an ns2 element whose local name is WorkbookCodeTypeTag1 in PartTag.
        /// </summary>
        private void WriteWorkbookCode1()
        {
            string value = this.documentData.GetWorkbookCode1();
            if (value == null)
            {
                return;
            }
            XmlNodeList nodes = this.xmlDocument.DocumentElement.GetElementsByTagName(WorkbookCodeTypeTag1, PartTag);
            XmlElement node = null;
            if (nodes.Count != 0)
            {
                node = (XmlElement)nodes[0];
                node.InnerXml = "";
            }
            else
            {
                node = this.xmlDocument.CreateElement("ns2", WorkbookCodeTypeTag1, PartTag);
                this.xmlDocument.DocumentElement.AppendChild(node);
            }
            node.InnerText = this.documentData.GetWorkbookCode1();
        }

        /// <summary>
        /// Looks up ".xml" in DefaultTag, the same name and namespace WriteWorksheetType2 used. If
        /// both values are present, this reuses that element, clears it and replaces its text, so
        /// the output has one such element carrying this method's value.
        /// </summary>
        private void WriteWorkbookCode2()
        {
            string value = this.documentData.GetWorkbookCode2();
            if (value == null)
            {
                return;
            }
            XmlNodeList nodes = this.xmlDocument.DocumentElement.GetElementsByTagName(WorkbookCodeTypeTag2, DefaultTag);
            XmlElement node = null;
            if (nodes.Count != 0)
            {
                node = (XmlElement)nodes[0];
                node.InnerXml = "";
            }
            else
            {
                node = this.xmlDocument.CreateElement("ns1", WorkbookCodeTypeTag2, DefaultTag);
                this.xmlDocument.DocumentElement.AppendChild(node);
            }
            node.InnerText = this.documentData.GetWorkbookCode2();
        }

        /// <summary>
        /// Writes an ns1 element whose local name is SharedStringCodeTypeTag1 in DefaultTag.
        /// </summary>
        private void WriteSharedStringCode1()
        {
            string value = this.documentData.GetSharedStringCode1();
            if (value == null)
            {
                return;
            }
            XmlNodeList nodes = this.xmlDocument.DocumentElement.GetElementsByTagName(SharedStringCodeTypeTag1, DefaultTag);
            XmlElement node = null;
            if (nodes.Count != 0)
            {
                node = (XmlElement)nodes[0];
                node.InnerXml = "";
            }
            else
            {
                node = this.xmlDocument.CreateElement("ns1", SharedStringCodeTypeTag1, DefaultTag);
                this.xmlDocument.DocumentElement.AppendChild(node);
            }
            node.InnerText = this.documentData.GetSharedStringCode1();
        }

        /// <summary>
        /// Looks up ".xml" in PartTag rather than DefaultTag, so it matches an element separate
        /// from the one that WriteWorksheetType2 and WriteWorkbookCode2 share.
        /// </summary>
        private void WriteSharedStringCode2()
        {
            string value = this.documentData.GetSharedStringCode2();
            if (value == null)
            {
                return;
            }
            XmlNodeList nodes = this.xmlDocument.DocumentElement.GetElementsByTagName(SharedStringCodeTypeTag2, PartTag);
            XmlElement node = null;
            if (nodes.Count != 0)
            {
                node = (XmlElement)nodes[0];
                node.InnerXml = "";
            }
            else
            {
                node = this.xmlDocument.CreateElement("ns2", SharedStringCodeTypeTag2, PartTag);
                this.xmlDocument.DocumentElement.AppendChild(node);
            }
            node.InnerText = this.documentData.GetSharedStringCode2();
        }
    }
}
