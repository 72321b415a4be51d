/*
 * Holds a package as a list of part records plus an optional root part and its byte content, and
 * converts it to and from a single XML document. Loading goes through ReadOpenXml, which passes
 * the text to a Serializer. The Serializer's resolver proxy asks subscribers of PackageParted and
 * PackagePartedWithAuxiliaryReference to supply the items and parts it meets. Saving rebuilds the
 * XDocument from scratch each time through CreateXDocument, which emits one element per part in
 * list order and then the root element. The result is written with settings taken from Indent,
 * Encoding and IncludeXmlDeclaration. Verify canonicalizes the last built or loaded document, so a
 * save or load must run before it.
 */
namespace IronXL.Extensions
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Text;
    using System.Xml;
    using System.Xml.Linq;

    /// <summary>
    /// Provides in-memory representation of an OPC package.
    /// </summary>
    internal sealed class OpenXMLEditablePackage : IPackage, IPackageSettings, IPackageStore, IPackageVerifier
    {
        /// <summary>
        /// Element and attribute names used by CreateXDocument, CreatePartElement and
        /// CreateRootElement, followed by the messages for the exceptions that GetRootPart,
        /// GetRootContent and GetDocument throw.
        /// </summary>
        private const string UnindentedFormat = "";
        private const string NamespaceUri = "";
        private const string NamespacePrefix = "";
        private const string PackageElement = "";
        private const string DeclarationVersion = "";
        private const string RootElement = "";
        private const string RootPartElement = "";
        private const string RootPartIdAttribute = "";
        private const string RootContentElement = "";
        private const string PartElement = "";
        private const string IdAttribute = "";
        private const string CreatedAttribute = "";
        private const string ModifiedAttribute = "";
        private const string AccessedAttribute = "";
        private const string KeyAttribute = "";
        private const string RelationshipElement = "";
        private const string NameAttribute = "";
        private const string TypeAttribute = "";
        private const string TargetAttribute = "";
        private const string TargetModeAttribute = "";
        private const string BinaryElement = "";
        private const string MediaTypeAttribute = "";
        private const string FileNameAttribute = "";
        private const string HashAttribute = "";
        private const string DataElement = "";
        private const string TextPartElement = "";
        private const string LanguageAttribute = "";
        private const string TextElement = "";
        private const string TagsElement = "";
        private const string TagElement = "";
        private const string ItemsElement = "";
        private const string ItemElement = "";
        private const string ItemNamespacePrefix = "";
        private const string ResourcesElement = "";
        private const string ResourceElement = "";
        private const string PreviewElement = "";
        private const string PropertiesElement = "";
        private const string PropertyElement = "";
        private const string NoRootPartMessage = "";
        private const string NoRootContentMessage = "";
        private const string NoDocumentMessage = "";

        /// <summary>
        /// Raised during parsing when the serializer needs an item by name; the serializer receives
        /// whatever Item the event arguments hold after all handlers have run.
        /// </summary>
        public event EventHandler<PackagePartEventArgs> PackageParted;
        /// <summary>
        /// Raised during parsing when the serializer needs a part by name; a handler supplies it
        /// through the Part of the event arguments.
        /// </summary>
        public event EventHandler<PackagePartAuxiliaryReference> PackagePartedWithAuxiliaryReference;

        public IPackagePart Root
        {
            // Backed by RootPackagePart and allowed to be set to null, after which saving writes
            // no root element and Verify throws.
            get => this.RootPackagePart;
            set => this.RootPackagePart = value;
        }
        public bool IncludeDefaultPartContent
        {
            // True only when root content exists and has at least one byte; GetRootContent relies
            // on this to refuse both null and an empty array.
            get { return this.RootContent != null && this.RootContent.Length > 0; }
        }
        public Encoding Encoding
        {
            // Used for the writer settings and for the encoding name in the XML declaration;
            // InitializeDefaults sets it to UTF-16 through Encoding.Unicode.
            get => this.defaultEncoding;
            set => this.defaultEncoding = value;
        }
        /// <summary>
        /// Gets or sets value indicating whether an XML declaration is written to the output.
        /// </summary>
        public bool IncludeXmlDeclaration
        {
            // Left at false by the constructors, so output carries no declaration unless a caller
            // turns it on.
            get => this.includeXmlDeclaration;
            set => this.includeXmlDeclaration = value;
        }
        /// <summary>
        /// Gets or sets value indicating whether the output should be acceptably indented.
        /// </summary>
        public bool Indent
        {
            // Starts as true from InitializeDefaults; Save(Stream) and Save(string) follow it,
            // while SaveAsString(bool) uses its argument instead.
            get => this.indent;
            set => this.indent = value;
        }

        static OpenXMLEditablePackage()
        {
        }
        /// <summary>
        /// A root part supplied here survives later loads, because ReadOpenXml only takes the
        /// parsed root part when none is set.
        /// </summary>
        public OpenXMLEditablePackage(IPackagePart rootPart)
        {
            if (rootPart == null)
            {
                throw new ArgumentNullException(nameof(rootPart));
            }
            this.RootPackagePart = rootPart;
            this.InitializeDefaults();
        }
        public OpenXMLEditablePackage()
        {
            this.InitializeDefaults();
        }
        /// <summary>
        /// Both constructors call this, so the part list is never null right after construction.
        /// </summary>
        private void InitializeDefaults()
        {
            this._parts = new List<PackagePartDetail>();
            this.Indent = true;
            this.Encoding = Encoding.Unicode;
        }
        /// <summary>
        /// Saves the package to a string in the given format.
        /// </summary>
        /// <param name="format">Output format; the unindented format disables indentation.</param>
        public string SaveAsString(string format)
        {
            if (format == null)
            {
                throw new ArgumentNullException(nameof(format));
            }
            // Indentation needs both the Indent property and a format other than the unindented
            // one, compared ignoring case; with Indent false the output is unindented whatever
            // format is passed.
            if (this.Indent && !string.Equals(format, UnindentedFormat, StringComparison.OrdinalIgnoreCase))
            {
                return this.SaveAsString(true);
            }
            return this.SaveAsString(false);
        }
        /// <summary>
        /// Assigns the contents of an OPC package to the current
        /// instance.
        /// </summary>
        /// <param name="xml">XML text of a valid package.</param>
        public void ParseOpenXml(string xml)
        {
            if (xml == null)
            {
                throw new ArgumentNullException(nameof(xml));
            }
            this.ReadOpenXml(xml);
        }
        void OnParted(PackagePartEventArgs e)
        {
            // The delegate is copied into a local before the null check, so a handler removed
            // between the check and the call cannot cause a null invocation.
            EventHandler<PackagePartEventArgs> bar = this.PackageParted;
            if (!(bar == null))
            {
                bar(this, e);
            }
        }
        internal void RaisePackageParted(PackagePartEventArgs e)
        {
            OnParted(e);
        }
        void OnParted(PackagePartAuxiliaryReference e)
        {
            // Same copy-then-check pattern for the part-resolving event.
            EventHandler<PackagePartAuxiliaryReference> bar = this.PackagePartedWithAuxiliaryReference;
            if (!(bar == null))
            {
                bar(this, e);
            }
        }
        internal void RaisePackageParted(PackagePartAuxiliaryReference e)
        {
            OnParted(e);
        }
        /// <summary>
        /// Saves the entire package to a string.
        /// </summary>
        /// <param name="indent">Indicates whether the output is indented.</param>
        /// <returns>
        /// The package saved as an XML string.
        /// </returns>
        public string SaveAsString(bool indent = true)
        {
            // The document is rebuilt from the current parts and root on every call and stored in
            // XRoot, which Verify later canonicalizes.
            this.XRoot = this.CreateXDocument(true);
            XmlWriterSettings xws = new XmlWriterSettings();
            xws.Indent = indent;
            xws.OmitXmlDeclaration = this.IncludeXmlDeclaration == false;
            xws.Encoding = this.Encoding;
            StringBuilder sb = new StringBuilder();
            // An XmlWriter over a TextWriter takes the declared encoding from the writer rather
            // than from the settings. The StringWriter subclass reports the configured Encoding,
            // so the declaration names it even though the returned string is held in memory as
            // .NET UTF-16 text.
            using (XmlWriter xw = XmlWriter.Create(new MemoryStreamEncoding(sb, this.Encoding), xws))
            {
                this.XRoot.Save(xw);
            }
            return sb.ToString();
        }
        public IEnumerable<PackagePartDetail> GetParts()
        {
            // Returns the internal list itself, not a copy, so enumerating it while AddPart or
            // RemovePart runs makes the list's enumerator throw.
            return (_parts);
        }
        /// <summary>
        /// Behaves like ParseOpenXml, replacing the document, the part list and the root content.
        /// </summary>
        public void LoadPackage(string xml)
        {
            if (xml == null)
            {
                throw new ArgumentNullException(nameof(xml));
            }
            this.ReadOpenXml(xml);
        }
        public void Load(Stream filestream)
        {
            if (filestream == null)
            {
                throw new ArgumentNullException(nameof(filestream));
            }
            // StreamReader picks the encoding from a byte order mark, or UTF-8 without one.
            // Disposing it also closes the caller's stream, whereas Save(Stream) leaves its stream
            // open.
            using (StreamReader reader = new StreamReader(filestream))
            {
                var v = reader.ReadToEnd();
                this.ReadOpenXml(v);
            }
        }
        public void Load(String filename)
        {
            if (filename == null)
            {
                throw new ArgumentNullException(nameof(filename));
            }
            // The whole file is read into memory before parsing, with the same byte order mark
            // detection.
            using (StreamReader reader = new StreamReader(filename))
            {
                var v = reader.ReadToEnd();
                this.ReadOpenXml(v);
            }
        }
        /// <summary>
        /// Saves OPC package to the specified output stream.
        /// </summary>
        /// <param name="filestream">
        /// The stream to which you want to save.
        /// </param>
        public void Save(Stream filestream)
        {
            XmlWriterSettings xws = default;
            if (filestream == null)
            {
                throw new ArgumentNullException(nameof(filestream));
            }
            // The document is rebuilt before writing; CloseOutput false keeps the caller's stream
            // open once the writer is disposed.
            this.XRoot = this.CreateXDocument(true);
            xws = new XmlWriterSettings();
            xws.OmitXmlDeclaration = this.IncludeXmlDeclaration == false;
            xws.Indent = this.Indent;
            xws.Encoding = this.Encoding;
            xws.CloseOutput = false;
            using (XmlWriter ixw = XmlWriter.Create(filestream, xws))
            {
                this.XRoot.WriteTo(ixw);
            }
        }
        /// <summary>
        /// Saves OPC package to a file.
        /// </summary>
        /// <param name="filepath">Path to a file onto which you want to saved the
        /// OPC Package.</param>
        public void Save(string filepath)
        {
            XmlWriterSettings xws = default;
            if (filepath == null)
            {
                throw new ArgumentNullException(nameof(filepath));
            }
            this.XRoot = this.CreateXDocument(true);
            xws = new XmlWriterSettings();
            xws.OmitXmlDeclaration = this.IncludeXmlDeclaration == false;
            xws.Indent = this.Indent;
            xws.Encoding = this.Encoding;
            // XmlWriter.Create with a path creates or overwrites the file and closes it when the
            // writer is disposed.
            using (XmlWriter xw = XmlWriter.Create(filepath, xws))
            {
                this.XRoot.Save(xw);
            }
        }
        /// <summary>
        /// Add a package-part to this OPC package.
        /// </summary>
        /// <param name="part">Package part to add.</param>
        public void AddPart(PackagePartDetail part)
        {
            if (part == null)
            {
                throw new ArgumentNullException(nameof(part));
            }
            // A part matching an existing entry by Equals or by Id is replaced: the old entry is
            // removed and the new one appended, so it moves to the end. For example, [A, B, C]
            // plus a new part sharing B's Id becomes [A, C, new].
            int pivot = this.FindIndexDetailForPart(part);
            if (pivot != -1)
            {
                _parts.RemoveAt(pivot);
            }
            _parts.Add(part);
        }
        /// <summary>
        /// Removes a package-part from this OPC package.
        /// </summary>
        /// <param name="part">The package-part to remove.</param>
        /// <returns><c>true</c> if <paramref name="part"/> was found and removed;
        /// otherwise, <c>false</c>.</returns>
        public bool RemovePart(PackagePartDetail part)
        {
            int index;
            if (part == null)
            {
                throw new ArgumentNullException(nameof(part));
            }
            // Only the first match is removed, found the same way as in AddPart.
            index = this.FindIndexDetailForPart(part);
            if (index != -1)
            {
                _parts.RemoveAt(index);
                return (true);
            }
            return (false);
        }
        /// <summary>
        /// Verifies the root part against the package content.
        /// </summary>
        public bool Verify()
        {
            // Order matters here: a missing root part, or a document that was never built or
            // loaded, throws before any comparison, even for a static root part.
            IPackagePart root = this.GetRootPart();
            XDocument document = this.GetDocument();
            // A static root part checks itself and needs no root content.
            if (root is StaticPackagePart)
            {
                return ((StaticPackagePart)root).Verify();
            }
            // Any other root part needs non-empty root content or GetRootContent throws; the part
            // then checks the canonicalized document against those bytes.
            byte[] content = this.GetRootContent();
            PackageCanonicalizer canonicalizer = new PackageCanonicalizer();
            return root.Verify(canonicalizer.Canonicalize(document), content);
        }
        private XElement CreateRootElement()
        {
            if (this.RootPackagePart == null)
            {
                return null;
            }
            // A static part's stored XML is parsed and used as the whole root element; null or
            // empty XML means no root element is written.
            StaticPackagePart staticPart = this.RootPackagePart as StaticPackagePart;
            if (staticPart != null)
            {
                if (string.IsNullOrEmpty(staticPart.Xml))
                {
                    return null;
                }
                return XElement.Parse(staticPart.Xml);
            }
            // Other root parts need root content, and without it the root element is left out. A
            // non-null empty array still passes this check, unlike IncludeDefaultPartContent.
            if (this.RootContent == null)
            {
                return null;
            }
            XElement root = new XElement(RootElement);
            XElement rootPart = new XElement(RootPartElement, new XAttribute(RootPartIdAttribute, this.RootPackagePart.Id));
            root.Add(rootPart);
            // The writer appends to root, so the part's own XML lands after the id element and
            // before the base64 content element.
            using (XmlWriter writer = root.CreateWriter())
            {
                WriteRootPart(this.RootPackagePart, writer);
            }
            root.Add(new XElement(RootContentElement, Convert.ToBase64String(this.RootContent)));
            return root;
        }
        private static void WriteRootPart(IPackagePart part, XmlWriter writer)
        {
            // Parts that are not IXmlWritable add nothing between the id element and the content.
            IXmlWritable writable = part as IXmlWritable;
            if (writable != null)
            {
                writable.WriteXml(writer);
            }
        }
        private XDocument CreateXDocument(bool includeRoot)
        {
            // The package element declares the namespace under its prefix, and CreatePartElement
            // later looks up the item prefix on this root.
            XNamespace ns = XNamespace.Get(NamespaceUri);
            XDocument document = new XDocument(
                new XElement(PackageElement, new XAttribute(XNamespace.Xmlns + NamespacePrefix, ns)));
            if (this.IncludeXmlDeclaration)
            {
                // The declaration names the encoding by its web name, such as utf-16 for the
                // default; a null Encoding gives an empty name.
                string encodingName = this.Encoding?.WebName ?? string.Empty;
                document.Declaration = new XDeclaration(DeclarationVersion, encodingName, string.Empty);
            }
            foreach (PackagePartDetail part in this._parts)
            {
                XElement partElement = this.CreatePartElement(document, part);
                document.Root.Add(partElement);
            }
            // The root element is placed last, after every part, and is omitted when
            // CreateRootElement returns null.
            if (includeRoot)
            {
                XElement root = this.CreateRootElement();
                if (root != null)
                {
                    document.Root.Add(root);
                }
            }
            return document;
        }
        /// <summary>
        /// Optional attributes and child sections are written only when they have content, so
        /// absent values come out as missing attributes rather than empty ones.
        /// </summary>
        private XElement CreatePartElement(XDocument document, PackagePartDetail part)
        {
            XElement element = new XElement(PartElement);
            if (!string.IsNullOrWhiteSpace(part.Id))
            {
                element.Add(new XAttribute(IdAttribute, part.Id));
            }
            if (part.Created.HasValue)
            {
                element.Add(new XAttribute(CreatedAttribute, PackageConvert.ToXmlString(part.Created.Value)));
            }
            if (part.Modified.HasValue)
            {
                element.Add(new XAttribute(ModifiedAttribute, PackageConvert.ToXmlString(part.Modified.Value)));
            }
            if (part.Accessed.HasValue)
            {
                element.Add(new XAttribute(AccessedAttribute, PackageConvert.ToXmlString(part.Accessed.Value)));
            }
            if (!string.IsNullOrWhiteSpace(part.Key))
            {
                element.Add(new XAttribute(KeyAttribute, part.Key));
            }
            // Relationships are stored as strings and parsed each time the document is built. The
            // name is always written; type, target and target mode are written only when non-null.
            foreach (string value in part.Relationships)
            {
                PackageRelationship relationship = PackageRelationship.Parse(value);
                XElement relationshipElement = new XElement(RelationshipElement);
                relationshipElement.Add(new XAttribute(NameAttribute, relationship.Name));
                if (relationship.Type != null)
                {
                    relationshipElement.Add(new XAttribute(TypeAttribute, relationship.Type));
                }
                if (relationship.Target != null)
                {
                    relationshipElement.Add(new XAttribute(TargetAttribute, relationship.Target));
                }
                if (relationship.TargetMode != null)
                {
                    relationshipElement.Add(new XAttribute(TargetModeAttribute, relationship.TargetMode));
                }
                element.Add(relationshipElement);
            }
            if (part.BinaryContent != null)
            {
                PartBinary binary = part.BinaryContent;
                XElement binaryElement = new XElement(BinaryElement);
                if (!string.IsNullOrWhiteSpace(binary.Id))
                {
                    binaryElement.Add(new XAttribute(IdAttribute, binary.Id));
                }
                if (!string.IsNullOrWhiteSpace(binary.Name))
                {
                    binaryElement.Add(new XAttribute(NameAttribute, binary.Name));
                }
                if (!string.IsNullOrWhiteSpace(binary.MediaType))
                {
                    binaryElement.Add(new XAttribute(MediaTypeAttribute, binary.MediaType));
                }
                if (!string.IsNullOrWhiteSpace(binary.FileName))
                {
                    binaryElement.Add(new XAttribute(FileNameAttribute, binary.FileName));
                }
                if (!string.IsNullOrWhiteSpace(binary.Hash))
                {
                    binaryElement.Add(new XAttribute(HashAttribute, binary.Hash));
                }
                // Byte arrays are written base64-encoded, and null or empty data adds no data
                // element.
                if (!PackageConvert.IsNullOrEmpty<byte>(binary.Data))
                {
                    binaryElement.Add(new XElement(DataElement, Convert.ToBase64String(binary.Data)));
                }
                element.Add(binaryElement);
            }
            if (part.TextContent != null)
            {
                PartText text = part.TextContent;
                XElement textElement = new XElement(TextPartElement);
                if (!string.IsNullOrWhiteSpace(text.Id))
                {
                    textElement.Add(new XAttribute(IdAttribute, text.Id));
                }
                if (!string.IsNullOrWhiteSpace(text.Name))
                {
                    textElement.Add(new XAttribute(NameAttribute, text.Name));
                }
                if (!string.IsNullOrWhiteSpace(text.Type))
                {
                    textElement.Add(new XAttribute(TypeAttribute, text.Type));
                }
                if (!string.IsNullOrWhiteSpace(text.MediaType))
                {
                    textElement.Add(new XAttribute(MediaTypeAttribute, text.MediaType));
                }
                if (!string.IsNullOrWhiteSpace(text.Language))
                {
                    textElement.Add(new XAttribute(LanguageAttribute, text.Language));
                }
                if (!string.IsNullOrWhiteSpace(text.Text))
                {
                    textElement.Add(new XElement(TextElement, text.Text));
                }
                element.Add(textElement);
            }
            // The tags element is added as soon as the collection is non-empty, so it stays empty
            // if every tag is blank; resources and properties check for written children first.
            if (part.Tags.Count > 0)
            {
                XElement tagsElement = new XElement(TagsElement);
                element.Add(tagsElement);
                foreach (string tag in part.Tags)
                {
                    if (!string.IsNullOrWhiteSpace(tag))
                    {
                        tagsElement.Add(new XElement(TagElement, tag));
                    }
                }
            }
            if (part.Items.Count > 0)
            {
                ICollection<PackageItem> items = part.Items;
                XElement itemsElement = new XElement(ItemsElement);
                // Items go through an XmlWriter so each item can write its own XML. The writer is
                // disposed before the elements are read back, which flushes them into
                // itemsElement.
                using (XmlWriter writer = itemsElement.CreateWriter())
                {
                    foreach (PackageItem item in items)
                    {
                        writer.WriteStartElement(ItemElement);
                        writer.WriteAttributeString(KeyAttribute, item.Name);
                        if (!string.IsNullOrWhiteSpace(item.Id))
                        {
                            writer.WriteAttributeString(IdAttribute, item.Id);
                        }
                        if (item.Modified.HasValue)
                        {
                            writer.WriteAttributeString(ModifiedAttribute, PackageConvert.ToXmlString(item.Modified.Value));
                        }
                        this.WriteItem(item, writer);
                        writer.WriteEndElement();
                    }
                }
                // The key was written without a namespace, so it is rewritten in the namespace
                // bound to the item prefix on the document root. Index 0 holds the key because it
                // is the first attribute written for each item, and ReplaceAttributes keeps the
                // rest in order.
                XNamespace itemNamespace = document.Root.GetNamespaceOfPrefix(ItemNamespacePrefix);
                foreach (XElement itemElement in itemsElement.Elements())
                {
                    XAttribute keyAttribute = itemElement.Attribute(KeyAttribute);
                    List<XAttribute> attributes = itemElement.Attributes().ToList();
                    attributes[0] = new XAttribute(itemNamespace + KeyAttribute, keyAttribute.Value);
                    itemElement.ReplaceAttributes(attributes);
                }
                element.Add(itemsElement);
            }
            if (part.Resources.Count > 0)
            {
                XElement resourcesElement = new XElement(ResourcesElement);
                foreach (PartResource resource in part.Resources)
                {
                    // Resources without a name are skipped entirely, even when they carry text or
                    // data.
                    if (!string.IsNullOrWhiteSpace(resource.Name))
                    {
                        XElement resourceElement = new XElement(ResourceElement);
                        if (!string.IsNullOrWhiteSpace(resource.Id))
                        {
                            resourceElement.Add(new XAttribute(IdAttribute, resource.Id));
                        }
                        resourceElement.Add(new XAttribute(NameAttribute, resource.Name));
                        if (resource.Modified.HasValue)
                        {
                            resourceElement.Add(new XAttribute(ModifiedAttribute, PackageConvert.ToXmlString(resource.Modified.Value)));
                        }
                        if (!string.IsNullOrWhiteSpace(resource.Text))
                        {
                            resourceElement.Add(new XElement(TextElement, resource.Text));
                        }
                        if (!PackageConvert.IsNullOrEmpty<byte>(resource.Preview))
                        {
                            resourceElement.Add(new XElement(PreviewElement, Convert.ToBase64String(resource.Preview)));
                        }
                        if (!PackageConvert.IsNullOrEmpty<byte>(resource.Data))
                        {
                            resourceElement.Add(new XElement(DataElement, Convert.ToBase64String(resource.Data)));
                        }
                        resourcesElement.Add(resourceElement);
                    }
                }
                // The resources element is added only if at least one named resource was written.
                if (resourcesElement.Elements().Count() > 0)
                {
                    element.Add(resourcesElement);
                }
            }
            if (part.Properties.Count > 0)
            {
                XElement propertiesElement = new XElement(PropertiesElement);
                foreach (PartProperty property in part.Properties)
                {
                    if (!string.IsNullOrWhiteSpace(property.Name))
                    {
                        XElement propertyElement = new XElement(PropertyElement);
                        if (!string.IsNullOrWhiteSpace(property.Id))
                        {
                            propertyElement.Add(new XAttribute(IdAttribute, property.Id));
                        }
                        propertyElement.Add(new XAttribute(NameAttribute, property.Name));
                        // Unlike the other fields, a whitespace-only value is kept, since only
                        // null or empty is tested.
                        if (!string.IsNullOrEmpty(property.Value))
                        {
                            propertyElement.Value = property.Value;
                        }
                        propertiesElement.Add(propertyElement);
                    }
                }
                if (propertiesElement.Elements().Count() > 0)
                {
                    element.Add(propertiesElement);
                }
            }
            return element;
        }
        /// <summary>
        /// An item that is IXmlWritable writes itself; otherwise the factory is asked for a writer.
        /// If neither yields one, the item element keeps only its attributes.
        /// </summary>
        private void WriteItem(PackageItem item, XmlWriter writer)
        {
            IXmlWritable writable = item as IXmlWritable;
            if (writable == null)
            {
                writable = XmlWritableFactory.Create(item);
            }
            if (writable != null)
            {
                writable.WriteXml(writer);
            }
        }
        void ReadOpenXml(string xml)
        {
            // The proxy routes the serializer's lookups back to this package's events, so handlers
            // must be attached before loading.
            var ser = new Serializer(new OpenXMLEditablePackageProxy(this));
            ser.Parse(xml);
            this.XRoot = ser.Document;
            // The parsed parts are copied into a new list that replaces any parts added before.
            this._parts = new List<PackagePartDetail>(ser.Parts);
            // A root part set by the constructor or the Root setter takes precedence over the
            // parsed one.
            if (this.RootPackagePart == null)
            {
                this.RootPackagePart = ser.RootPart;
            }
            // Root content is always replaced by what the parse produced, which may be null.
            this.RootContent = ser.RootContent;
        }
        /// <summary>
        /// Searches first with List.IndexOf, which uses the part's Equals. Failing that, and only
        /// when the part has an Id, it takes the first entry whose Id is equal by ordinal,
        /// case-sensitive string comparison. Returns -1 when nothing matches.
        /// </summary>
        private int FindIndexDetailForPart(PackagePartDetail part)
        {
            if (part == null)
            {
                return -1;
            }
            int index = this._parts.IndexOf(part);
            if (index != -1 || part.Id == null)
            {
                return index;
            }
            for (int i = 0; i < this._parts.Count; i++)
            {
                if (this._parts[i].Id == part.Id)
                {
                    return i;
                }
            }
            return index;
        }
        private IPackagePart GetRootPart()
        {
            if (this.RootPackagePart == null)
            {
                throw new InvalidOperationException(NoRootPartMessage);
            }
            return this.RootPackagePart;
        }
        private byte[] GetRootContent()
        {
            if (!this.IncludeDefaultPartContent)
            {
                throw new InvalidOperationException(NoRootContentMessage);
            }
            return this.RootContent;
        }
        private XDocument GetDocument()
        {
            if (this.XRoot == null)
            {
                throw new InvalidOperationException(NoDocumentMessage);
            }
            return this.XRoot;
        }
        #region Helper Methods
        /// <summary>
        /// A StringWriter whose Encoding property reports a chosen encoding instead of UTF-16, so
        /// the declaration written by SaveAsString names the configured encoding.
        /// </summary>
        private sealed class MemoryStreamEncoding : StringWriter
        {
            private readonly Encoding _encoding;
            public MemoryStreamEncoding(StringBuilder sb, Encoding encoding) : base(sb)
            {
                this._encoding = encoding;
            }
            /// <summary>
            /// Gets the <see cref="Encoding" /> in which the output is written.
            /// </summary>
            public override Encoding Encoding
            {
                get
                {
                    return this._encoding;
                }
            }
        }
        /// <summary>
        /// Resolves items and parts referenced while a package is read
        /// by raising the events of the owning package.
        /// </summary>
        private sealed class OpenXMLEditablePackageProxy : PackageResolver, IPackageItemResolver, IPackagePartResolver,
            IItemResolver, IPartResolver
        {
            /// <summary>
            /// The package whose events supply parts and items while parsing.
            /// </summary>
            private OpenXMLEditablePackage defaultParse;
            public OpenXMLEditablePackageProxy(OpenXMLEditablePackage package)
            {
                if (package == null)
                {
                    throw new ArgumentNullException(nameof(package));
                }
                this.defaultParse = package;
            }
            public PackageItem ResolveItem(string name, string context)
            {
                // The context argument is ignored, and resolution goes by name alone through the
                // one-argument overload.
                return this.ResolveItem(name);
            }
            public override PackageItem CreateItem(string name)
            {
                PackagePartEventArgs e = new PackagePartEventArgs(name);
                this.defaultParse.RaisePackageParted(e);
                // Returns what the arguments hold after all PackageParted handlers have run.
                return e.Item;
            }
            public override IPackagePart CreatePart(string name)
            {
                PackagePartAuxiliaryReference e = new PackagePartAuxiliaryReference(name);
                this.defaultParse.RaisePackageParted(e);
                // Returns the part left in the arguments by the
                // PackagePartedWithAuxiliaryReference handlers.
                return e.Part;
            }
        }
        #endregion
        /// <summary>
        /// Root part, set by the constructor, the Root setter or the first load that finds none.
        /// </summary>
        private IPackagePart RootPackagePart;
        private List<PackagePartDetail> _parts;
        /// <summary>
        /// Bytes written base64 after the root part and handed to the root part during Verify.
        /// </summary>
        private byte[] RootContent;
        /// <summary>
        /// The last built or loaded document, replaced on every save and load and read by Verify.
        /// </summary>
        private XDocument XRoot;
        private Encoding defaultEncoding;
        private bool includeXmlDeclaration;
        private bool indent;
    }
}
