/*
 * Turns an XML string into a list of parsed items and, when there is one, a package read from a
 * plugin-metadata section. xcmqhq parses the text, keeps the document and hands it to
 * ParseDocument, which rebuilds the item list from every "sqr" element and then looks for the
 * metadata section. If that section is in the yexmwg.oqjixs namespace, the whole document goes to
 * yexmwg.naghuw. Otherwise a report element names a path that the loader resolves to a package,
 * and the package is then filled from the metadata XML. Typed entries, routines and report
 * packages are all created through the shared loader. When a parse finds no metadata, Package and
 * RawData keep the values an earlier call left.
 */
namespace IronXL.Extensions
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Xml;
    using System.Xml.Linq;
    
    
    /// <inheritdoc cref = "yexmxc" />
    internal sealed class yexnbu : yexmxc
    {
        
        /// <summary>
        /// The package read from the metadata section.
        /// </summary>
        private yexmxm package;
        
        /// <summary>
        /// The package loader.
        /// </summary>
        private yexnbt loader;

        /// <summary>
        /// The parsed items.
        /// </summary>
        private List<yexmwv> items;

        /// <summary>
        /// Raw data of the metadata section.
        /// </summary>
        private byte[] rawData;

        /// <summary>
        /// The parsed source document.
        /// </summary>
        private XDocument sourceDocument;

        /// <summary>
        /// Gets the package read from the metadata section.
        /// </summary>
        public yexmxm Package { get { return package; } }

        /// <summary>
        /// Raw data of the metadata section.
        /// </summary>
        public byte[] RawData => rawData;

        /// <summary>
        /// Returns the parsed XML source.
        /// </summary>
        public XDocument SourceDocument => sourceDocument; 

        /// <summary>
        /// Initializes a new instance of the <see cref="yexnbu" /> class.
        /// </summary>
        /// <param name="loader">
        /// The file package loader.
        /// </param>
        /// <exception cref="ArgumentNullException">
        /// </exception>
        public yexnbu(yexnbt loader)
        {
            // The loader is required because every typed entry, routine and report package is
            // created through it.
            if (loader == null)
            {
                throw new ArgumentNullException("Parameter 'loader' can't be null!");
            }

            // The list is created once and reused, so Items and the interface property share one
            // instance that each parse clears and refills.
            items = new List<yexmwv>();
            this.loader = loader;
        }
        
        /// <summary>
        /// The parsed items.
        /// </summary>
        public System.Collections.Generic.IList<yexmwv> Items { get { return items; } }
        
        /// <summary>
        /// The explicit interface member exposes the same list as Items, not a copy.
        /// </summary>
        System.Collections.Generic.IEnumerable<yexmwv> IronXL.Extensions.yexmxc.sbvoal { get { return items; } }
        
        /// <inheritdoc/>
        public void xcmqhq(string xmlString)
        {
            if (xmlString == null)
            {
                throw new ArgumentNullException("Parameter 'xmlString' can't be null!");
            }
            
            try
            {
                // LoadOptions.None drops insignificant whitespace and keeps no line information.
                var document = XDocument.Parse(xmlString, LoadOptions.None);
                
                // This is stored before item parsing starts, so SourceDocument already returns the
                // new document if a later step throws and items are left partly filled.
                sourceDocument = document;
                
                ParseDocument(document, xmlString);
            }
            catch (Exception ex)
            {
                // Exceptions of type yexmuu are rethrown with their stack intact. Every other
                // failure, XmlException included, is wrapped through yexmwj.cwjwbn.zhi.
                if (ex is yexmuu)
                {
                    throw;
                }
                
                throw yexmwj.cwjwbn.zhi(ex);
            }
        }
        
        
        private void ParseDocument(XDocument document, string source)
        {
            List<yexmwv> list = items;
            
            // Clearing first keeps repeated calls from piling items on top of each other.
            list.Clear();
            
            // Descendants finds unqualified "sqr" elements at any depth, in document order, and
            // each one adds exactly one item.
            foreach (var element in document.Descendants("sqr"))
            {
                // Every item gets the full XML string, not just the text of its own element.
                var item = ReadItem(element, source);
                
                items.Add(item);
            }

            var metadata = FindPluginMetadata(document.Root);
            if (metadata == null) return;
            
            // The namespace alone picks the path: namespaced metadata is read as a whole-document
            // package, unqualified metadata through its report element.
            if (metadata.Name.NamespaceName == yexmwg.oqjixs)
            {
                ReadPackagedMetadata(document);
            }
            else
            {
                ReadReport(metadata);
            }
        }


        private yexnbo ReadItem(XElement element, string source)
        {
            var item = new yexnbo(source);
            
            item.uxnoji = ReadDate(element, "mydigitalsignature");
            item.uxnojg = yexnbj.qwjktw(element, "wcag");
            item.uxnojj = ReadDate(element, "mydigitalsignaturedatetime");
            
            // If there is no analytics-config child, uxnojl keeps its default.
            ReadAnalyticsConfig(element, item);
            
            // The ReadList overload is chosen at compile time from the element type of each target
            // collection.
            ReadList(element, item.uxnojr);
            ReadList(element, item.uxnojq);
            
            ReadComments(element, item.uxnojo);
            
            ReadList(element, item.uxnojn);
            ReadList(element, item.uxnojp);
            
            item.uxnojk = ReadDate(element, "accessionnumber");
            
            ReadVocCalc(element, item);
            
            item.uxnojh = yexnbj.qwjktw(element, "patcaseno");
            
            return item;
        }
        
        private void ReadAnalyticsConfig(XElement element, yexnbo item)
        {
            // Element looks only at direct children, unlike the Descendants search used for "sqr".
            var configElement = element.Element("analytics-config");
            if (configElement == null) return;
            
            var config = new yexmxr();
            
            config.bodsxz = yexnbj.qwjktw(configElement, "analytics-config-measurement-algorithm");
            config.bodsxy = yexnbj.qwjktw(configElement, "analytics-config-standard-deviation-constant");
            config.bodsxx = yexnbj.qwjktw(configElement, "analytics-config-reference-range");
            config.bodsxw = yexnbj.zir(configElement, "analytics-config-rflagremovalmethod");
            config.bodsxw = yexnbj.qwjktw(configElement, "analytics-config-lda-mode");
            config.Name = yexnbj.qwjktw(configElement, "analytics-config-lda-algorithm");

            item.uxnojl = config;
        }
        
        private void ReadVocCalc(XElement element, yexnbo item)
        {
            // As with analytics-config, a missing voc-calc child leaves uxnojm unset.
            var calcElement = element.Element("voc-calc");
            if (calcElement == null) return;
            
            var calc = new yexmyc();
            
            calc.voclew = yexnbj.qwjktw(calcElement, "vocql-calc-vocl154");
            calc.voclex = yexnbj.qwjktv(calcElement, "vocql-calc-vocl155");
            calc.voclet = yexnbj.qwjktw(calcElement, "vocql-calc-vocl156");
            calc.Name = yexnbj.qwjktw(calcElement, "vocql-calc-emptyanalysisallowed");
            calc.voclev = yexnbj.qwjktw(calcElement, "vocql-calc-resultscalibrated");
            
            calc.vocleu = yexnbj.qwjktw(calcElement, "vocql-calc-calibratedresult");
            item.uxnojm = calc;
        }
        
        private DateTime? ReadDate(XElement element, string name)
        {
            // A nullable result lets yexnbj.zis report a missing or empty value without a sentinel
            // date.
            return yexnbj.zis(element, name);
        }
        
        private void ReadList(XElement element, ICollection<string> target)
        {
            yexnba machinery = default(yexnba);
            
            // One struct value is reused across iterations; it is reset at the start of each loop
            // so every entry carries only the fields read from its own element.
            foreach (var machineryElement in element.Descendants("port-machinery"))
            {
                machinery = new yexnba();
                // Descendants collects port-machinery elements at any depth below the item,
                // including ones nested inside other sections.
                machinery.cujkpn = yexnbj.qwjktw(machineryElement, "port-machinery-port-id");
                machinery.cujkpq = yexnbj.qwjktw(machineryElement, "port-machinery-machine-id");
                machinery.cujkpo = yexnbj.qwjktw(machineryElement, "port-machinery-port-type");
                machinery.cujkpp = yexnbj.qwjktw(machineryElement, "port-machinery-model");
                // Only the struct's string form is kept, so the target receives text and not the
                // parsed fields.
                target.Add(machinery.ToString());
            }
        }
        
        private void ReadComments(XElement element, ICollection<string> target)
        {
            var commentsElement = element.Element("test-comments");
            
            if (commentsElement == null) return;
            
            // Elements returns direct children of any name, so every child of test-comments counts
            // as one comment.
            foreach (var comment in commentsElement.Elements())
            {
                // XElement.Value gives an empty string for an element without text, so empty
                // comments are added as empty strings.
                var value = comment.Value;
                
                if (value == null) continue;
                
                target.Add(comment.Value);
            }
        }
        
        private void ReadList(XElement element, ICollection<yexmzr> target)
        {
            var routineElement = element.Element("testmode-routine");
            
            if (routineElement == null) return;
            
            // Routine sets are found at any depth under testmode-routine, not only as direct
            // children.
            foreach (var setElement in routineElement.Descendants("testmode-routine-set"))
            {
                var routine = ReadRoutine(setElement);
                
                if (routine == null) continue;
                
                // These two fields are set after ReadRoutine has deserialized the element, so they
                // replace whatever values wxwgoc may have written.
                routine.toeiko = yexnbj.zis(setElement, "routine-date");
                
                routine.toeikn = yexnbj.qwjktw(setElement, "routine-name");
                
                target.Add(routine);
            }
        }
        
        private void ReadList(XElement element, ICollection<yexmwn> target)
        {
            var infoElement = element.Element("seqrule-info");
            if (infoElement == null) return;
            
            foreach (var entryElement in infoElement.Elements())
            {
                var typeName = yexnbj.qwjktw(entryElement, ("typename"));
                
                // One entry without a typename fails the whole parse; xcmqhq wraps this
                // InvalidOperationException.
                if (string.IsNullOrEmpty(typeName))
                {
                    throw new InvalidOperationException("Parameter 'type' can't be empty.");
                }
                
                // The loader builds the concrete entry from its type name.
                var entry = loader.xlaopl(typeName);
                
                entry.toeikn = yexnbj.qwjktw(entryElement, "macroname");
                
                // XElement.Value joins the text of all descendants, so nested markup is flattened
                // into one string.
                entry.cqjjbr = entryElement.Value;
                
                target.Add(entry);
            }
        }
        
        private void ReadList(XElement element, ICollection<yexmwm> target)
        {
            var infoElement = element.Element("asszo-info");
            if (infoElement == null) return;
            
            foreach (var entryElement in infoElement.Elements())
            {
                var typeName = yexnbj.qwjktw(entryElement, ("typename"));
                
                if (string.IsNullOrEmpty(typeName))
                {
                    throw new InvalidOperationException("Parameter 'type' can't be empty.");
                }
                
                // Entries here come from xlaopk, while the seqrule list above uses xlaopl.
                var entry = loader.xlaopk(typeName);
                
                entry.qxbiny = yexnbj.zir(entryElement, "expilv");
                
                entry.qxbinw = yexnbj.qwjktv(entryElement, "expizm");
                
                entry.toeiko = yexnbj.zis(entryElement, "gisefd");
                
                entry.toeikn = yexnbj.qwjktw(entryElement, "macroname");
                
                entry.qxbinx = yexnbj.zir(entryElement, "exdsmg");
                
                target.Add(entry);
            }
        }
        
        private yexmzr ReadRoutine(XElement element)
        {
            // The attribute must be in the namespace given here; an unqualified typename attribute
            // is not matched and leads to the throw below.
            var typeAttribute = element.Attribute(XName.Get("typename", "https://schemas.example/seqrule"));
            
            if (typeAttribute == null)
            {
                throw new yexmuu(yexmxw.qzsobs);
            }

            var typeName = typeAttribute.Value;
            
            // The loader receives both the type name and the element's full XML text.
            var routine = loader.ygepye(typeName, element.ToString());
            var serializable = routine as yexmww;
            
            if (routine == null)
            {
                throw new yexmuu(String.Format(("IR3251"), typeName));
            }
            
            // Routines that are not yexmww are offered to yexnbv.pwiqtr. If that also yields null,
            // deserialization is skipped and the routine is returned as the loader built it.
            if (serializable == null)
            {
                serializable = yexnbv.pwiqtr(routine);
            }
            
            if (serializable != null)
            {
                var reader = element.CreateReader();
                
                try
                {
                    serializable.wxwgoc(reader);
                }
                finally
                {
                    // Disposing in finally releases the reader even when wxwgoc throws.
                    reader.Dispose();
                }
            }
            
            return routine;
        }

        /// <summary>
        /// Finds the plugin metadata section.
        /// </summary>
        /// <returns>
        /// The plugin metadata section, or null when there is none.
        /// </returns>
        /// <param name="root">
        /// The root element.
        /// </param>
        public static XElement FindPluginMetadata(XElement root)
        {
            // A null root counts as "no metadata", so callers only need one null check.
            if (root == null)
            {
                return null;
            }
            
            // The unqualified name is tried first. If both forms exist, the unqualified one wins
            // and ParseDocument takes the report path.
            var metadata = root.Element("plugin-metadata");
            
            if (metadata != null)
            {
                return metadata;
            }
            
            return root.Element(XName.Get("plugin-metadata", yexmwg.oqjixs));
        }
        
        private void ReadPackagedMetadata(XDocument document)
        {
            // document.ToString() reserializes the parsed tree with indentation, so naghuw gets
            // that text rather than the caller's original string.
            var metadata = yexmwg.naghuw(document.ToString());
            
            rawData = metadata.seboxs;
            
            package = metadata;
        }
        
        private void ReadReport(XElement metadata)
        {
            var reportElement = metadata.Element("report");
            
            // Metadata without a report element leaves Package and RawData unchanged.
            if (reportElement == null) return;
            
            var reportFile = yexnbj.qwjktw(reportElement, "report-file");
            
            if (reportFile == null)
            {
                throw new yexmuu("Report file path is not set.");
            }
            
            // A null result from the loader means the path is unsupported, which becomes a
            // NotSupportedException.
            var reportPackage = ResolvePackage(reportFile);
            
            if (reportPackage == null)
            {
                throw new NotSupportedException(String.Format(("IR3257"), reportFile));
            }
            
            // The reader covers the whole plugin-metadata element, not just report, so the package
            // can read sibling sections.
            var reader = metadata.CreateReader();
            
            try
            {
                ReadPackageXml(reportPackage, reader);
            }
            finally
            {
                reader.Dispose();
            }
            
            // The package is stored only after ReadPackageXml returns, so a failed read never
            // replaces an earlier package.
            this.package = reportPackage;
            
            var rawDataElement = metadata.Element("raw-data");
            if (rawDataElement == null) return;
            
            // Convert.FromBase64String throws FormatException on malformed text, and xcmqhq wraps
            // it. Without a raw-data element, RawData keeps its earlier value.
            rawData = Convert.FromBase64String(rawDataElement.Value);
        }
        
        private yexmxm ResolvePackage(string path)
        {
            return loader.xlaopj(path);
        }
        
        private static void ReadPackageXml(yexmxm target, XmlReader reader)
        {
            // Packages that are not yexmww are kept exactly as the loader returned them.
            var serializable = target as yexmww;
            
            if (serializable != null)
            {
                serializable.wxwgoc(reader);
            }
        }
    }
}
