/*
 * Keeps a list of yexmwv descriptors, an optional yexmxm source, a byte array and a cached
 * XDocument, and converts them to and from XML. BuildDocument turns the descriptors into one child
 * element each of a new root, with CreateItemElement doing the per-descriptor mapping; when asked,
 * it also adds the source through CreateSourceElement. GetText, Save and SaveFile write that tree
 * out. Load, LoadFile and Parse all go through LoadCore, which hands the text to a yexnbu reader;
 * during reading, the reader's lookups come back as ItemResolve and SourceResolve events through
 * DescriptorResolver. Rebuild needs a document cached by an earlier Refresh, load or save, and for
 * most sources also needs non-empty data.
 */
using System;
using System.Xml;
using System.Xml.Linq;
using System.IO;
using System.Text;
using System.Threading;
using System.Collections.Generic;
using System.Linq;

namespace IronXL.Extensions
{
    /// <summary>
    /// Holds a set of descriptors and an optional data source, and reads and writes them as an XML document.
    /// </summary>
    internal sealed class DescriptorDocument : yexmwz,
        yexmwq,
        yexmwr,
        yexmxh
    {
        /// <summary>
        /// Adds and removes handlers without a lock. Each accessor builds a new combined delegate
        /// and swaps it in only if the field still holds the value it started from.
        /// </summary>
        public event EventHandler<yexmvo> ItemResolve
        {
            add
            {
                EventHandler<yexmvo> @new;
                EventHandler<yexmvo> was;
                EventHandler<yexmvo> current = itemResolve;
                
                // Retries until no other thread has changed itemResolve between the read and the
                // swap. After a lost race, current holds the newer delegate, and the next pass
                // combines with that one so no subscription is dropped.
                do
                {
                    was = current;
                    @new = (EventHandler<yexmvo>)Delegate.Combine(was, value);
                    // CompareExchange stores @new only if itemResolve still equals was, and it
                    // returns the value it found. When that value is not was, another thread won
                    // and the loop runs again.
                    current = Interlocked.CompareExchange(ref itemResolve, @new, was);
                } while ((object)current != (object)was);
            }

            remove
            {
                EventHandler<yexmvo> @new;
                EventHandler<yexmvo> was;
                EventHandler<yexmvo> current = itemResolve;
                
                do
                {
                    was = current;
                    // Delegate.Remove takes out the last occurrence of value from the invocation
                    // list. If value was never added, @new equals was and the swap leaves the
                    // field unchanged.
                    @new = (EventHandler<yexmvo>)Delegate.Remove(was, value);
                    current = Interlocked.CompareExchange(ref itemResolve, @new, was);
                } while ((object)current != (object)was);
            }
        }

        /// <summary>
        /// Same lock-free compare-and-swap pattern as ItemResolve, applied to sourceResolve.
        /// </summary>
        public event EventHandler<yexmvp> SourceResolve
        {
            add
            {
                EventHandler<yexmvp> @new;
                EventHandler<yexmvp> was;
                EventHandler<yexmvp> current = sourceResolve;
                
                do
                {
                    was = current;
                    @new = (EventHandler<yexmvp>)Delegate.Combine(was, value);
                    current = Interlocked.CompareExchange(ref sourceResolve, @new, was);
                } while ((object)current != (object)was);
            }

            remove
            {
                EventHandler<yexmvp> @new;
                EventHandler<yexmvp> was;
                EventHandler<yexmvp> current = sourceResolve;
                
                do
                {
                    was = current;
                    @new = (EventHandler<yexmvp>)Delegate.Remove(was, value);
                    current = Interlocked.CompareExchange(ref sourceResolve, @new, was);
                } while ((object)current != (object)was);
            }
        }

        /// <summary>
        /// Gets or sets the data source attached to this document.
        /// </summary>
        public yexmxm Source
        {
            get
            {
                return source;
            }
            // Accepts null, unlike the constructor that takes a source. With a null source,
            // Refresh and Rebuild throw InvalidOperationException.
            set
            {
                source = value;
            }
        }
        /// <summary>
        /// Read by CreateSourceElement, Refresh and Rebuild. LoadCore fills it only when it is
        /// still null.
        /// </summary>
        private yexmxm source;

        /// <summary>
        /// Gets a value indicating whether binary data is present.
        /// </summary>
        public bool HasData
        {
            get
            {
                // Both a null array and an empty one count as having no data, and GetRequiredData
                // rejects either.
                return data != null && data.Length > 0;
            }
        }

        /// <summary>
        /// Gets or sets the text encoding used when writing.
        /// </summary>
        public System.Text.Encoding TextEncoding
        {
            get
            {
                return encoding;
            }
            // Used for the XmlWriterSettings in every save path. BuildDocument also reads its
            // WebName for the declaration, and a null value there gives an empty encoding name.
            set
            {
                encoding = value;
            }
        }

        /// <summary>
        /// Gets or sets whether an XML declaration is written.
        /// </summary>
        public bool WriteDeclaration
        {
            get
            {
                return writeDeclaration;
            }
            // Defaults to false because Initialize does not set it, so output omits the XML
            // declaration unless this is turned on.
            set
            {
                writeDeclaration = value;
            }
        }

        /// <summary>
        /// Gets or sets whether the output is indented.
        /// </summary>
        public bool Indent
        {
            get
            {
                return indent;
            }
            // Initialize sets this to true. Save and SaveFile read it directly, while
            // GetText(string) only consults it to decide between indented and flat text.
            set
            {
                indent = value;
            }
        }

        /// <summary>
        /// The descriptors in insertion order. Add appends, and LoadCore replaces the whole list
        /// with a new one.
        /// </summary>
        private List<yexmwv> items;
        /// <summary>
        /// Set by Refresh and LoadCore. Rebuild requires it to be non-empty for sources that are
        /// not yexmwg, and CreateSourceElement embeds it as base64.
        /// </summary>
        private byte[] data;
        /// <summary>
        /// Overwritten on each GetText, Save, SaveFile, Refresh and load. Rebuild uses whatever was
        /// cached last and never builds one itself.
        /// </summary>
        private System.Xml.Linq.XDocument document;
        /// <summary>
        /// Backing delegate for ItemResolve. It is changed only through compare-and-swap in the
        /// accessors, and it is copied to a local before being invoked.
        /// </summary>
        private EventHandler<yexmvo> itemResolve;
        private EventHandler<yexmvp> sourceResolve;
        private System.Text.Encoding encoding;
        private bool writeDeclaration;
        private bool indent;

        /// <summary>
        /// Creates a new document for the given data source.
        /// </summary>
        /// <param name="dataSource">The data source.</param>
        public DescriptorDocument(yexmxm dataSource)
        {
            // Rejects a null source here, although the Source setter itself allows null.
            if (dataSource == null)
            {
                throw new ArgumentNullException(yexnkv.crgplb(yexryt.qobowp(120414), yexryu.qobowp(567)));
            }
            Source = dataSource;
            // Runs after Source is assigned. Initialize does not touch source, so the order only
            // matters for the list, encoding and indent defaults.
            Initialize();
        }

        /// <summary>
        /// Creates a new document.
        /// </summary>
        public DescriptorDocument()
        {
            Initialize();
        }

        /// <summary>
        /// Shared setup for both constructors: an empty descriptor list, UTF-16 text encoding
        /// (Encoding.Unicode) and indented output.
        /// </summary>
        private void Initialize()
        {
            items = new List<yexmwv>();
            TextEncoding = System.Text.Encoding.Unicode;
            Indent = true;
        }

        /// <summary>
        /// Chooses between flat and indented text. Indent = false always gives flat text. Otherwise
        /// the one format string compared ordinally (case-sensitive) gives flat text, and any other
        /// format gives indented text.
        /// </summary>
        public string GetText(string format)
        {
            if (format == null)
            {
                throw new ArgumentNullException(yexnkv.crgplb(yexryt.qobowp(120427), yexryu.qobowp(898)));
            }
            if (!Indent)
            {
                return GetText(false);
            }
            // StringComparison.Ordinal means a format that differs only in letter case does not
            // match, and such a format falls through to indented output.
            if (string.Equals(format, yexnkv.crgplb(yexryt.qobowp(120436), yexryu.qobowp(1871)), StringComparison.Ordinal))
            {
                return GetText(false);
            }
            return GetText(true);
        }

        public void Parse(string text)
        {
            if (text == null)
            {
                throw new ArgumentNullException(yexnkv.crgplb(yexryt.qobowp(120432), yexryu.qobowp(1872)));
            }
            // Parse and Load(string) do the same work: each rejects null and then replaces the
            // items, document and data from the text.
            LoadCore(text);
        }

        /// <summary>
        /// Copies the delegate into a local first, so a handler removed on another thread between
        /// the null check and the call cannot leave a null to invoke.
        /// </summary>
        private void OnItemResolve(yexmvo args)
        {
            EventHandler<yexmvo> handler = itemResolve;
            if (handler != null)
            {
                handler(this, args);
            }
        }

        /// <summary>
        /// Entry point used by DescriptorResolver while LoadCore is reading, so any ItemResolve
        /// handlers run synchronously inside Load, LoadFile or Parse.
        /// </summary>
        internal void RaiseItemResolve(yexmvo args)
        {
            OnItemResolve(args);
        }

        /// <summary>
        /// Same copy-then-invoke pattern as OnItemResolve, applied to sourceResolve.
        /// </summary>
        private void OnSourceResolve(yexmvp args)
        {
            EventHandler<yexmvp> handler = sourceResolve;
            if (handler != null)
            {
                handler(this, args);
            }
        }

        /// <summary>
        /// Called by DescriptorResolver.ygepyg. The handlers fill in the yexmvp that the reader
        /// then receives.
        /// </summary>
        internal void RaiseSourceResolve(yexmvp args)
        {
            OnSourceResolve(args);
        }

        /// <summary>
        /// Gets the document as a string.
        /// </summary>
        /// <returns>The document as a string.</returns>
        public string GetText(bool indentOutput = true)
        {
            // Builds the tree with the source included and caches it, replacing any document kept
            // from a load or from Refresh.
            document = BuildDocument(true);
            StringBuilder builder = new StringBuilder();
            XmlWriterSettings settings = new System.Xml.XmlWriterSettings();
            settings.Indent = indentOutput;
            settings.Encoding = TextEncoding;
            // The declaration is written only when WriteDeclaration is true. XmlWriter takes the
            // declared encoding from the TextWriter it writes to, which is why EncodedStringWriter
            // is used below.
            settings.OmitXmlDeclaration = WriteDeclaration == false;
            // Disposing the writer flushes it into builder, and this has to happen before ToString
            // is read. TextEncoding only changes the declared encoding; the result is still an
            // in-memory string.
            using (XmlWriter writer = System.Xml.XmlWriter.Create(new EncodedStringWriter(builder, TextEncoding), settings))
            {
                document.Save(writer);
            }
            return builder.ToString();
        }

        /// <summary>
        /// Returns the descriptors contained in the document.
        /// </summary>
        /// <returns>The descriptors contained in the document.</returns>
        public System.Collections.Generic.IEnumerable<yexmwv> GetItems()
        {
            // Returns the internal list itself, not a copy. A later load swaps in a new list, so a
            // reference obtained earlier keeps showing the old descriptors.
            return items;
        }

        /// <summary>
        /// Loads the document from a string.
        /// </summary>
        /// <param name="text">The document as a string.</param>
        public void Load(string text)
        {
            if (text == null)
            {
                throw new ArgumentNullException(yexnkv.crgplb(yexryt.qobowp(120350), yexryu.qobowp(1873)));
            }
            LoadCore(text);
        }

        /// <summary>
        /// Loads the document from a <see cref="System.IO.Stream"/>.
        /// </summary>
        /// <param name="stream">The stream to read.</param>
        public void Load(System.IO.Stream stream)
        {
            if (stream == null)
            {
                throw new ArgumentNullException(yexnkv.crgplb(yexryt.qobowp(120336), yexryu.qobowp(1874)));
            }
            // StreamReader reads the text as UTF-8 unless it finds a byte order mark, so the bytes
            // saved with another encoding need one. Disposing the reader also closes the caller's
            // stream, unlike Save, which leaves its stream open.
            var streamReader = new StreamReader(stream);
            using(StreamReader reader = streamReader)
            {
                string text = reader.ReadToEnd();
                LoadCore(text);
            }
        }

        /// <summary>
        /// Loads the document from the file at the specified path.
        /// </summary>
        /// <param name="path">The file to read.</param>
        /// <exception cref="PathTooLongException" />
        /// <exception cref="DirectoryNotFoundException" />
        /// <exception cref="FileNotFoundException" />
        /// <exception cref="IOException" />
        public void LoadFile(string path)
        {
            if (path == null)
            {
                throw new ArgumentNullException(yexnkv.crgplb(yexryt.qobowp(120381), yexryu.qobowp(461)));
            }
            // Opens the file, reads it whole and then closes it before the content is parsed. The
            // file-access exceptions in the documentation come from this constructor.
            var streamReader = new StreamReader(path);
            using(StreamReader reader = streamReader)
            {
                string text = reader.ReadToEnd();
                LoadCore(text);
            }
        }

        /// <summary>
        /// Saves the document to the specified stream.
        /// </summary>
        /// <param name="stream">The stream where the content will be written.</param>
        /// <remarks>
        /// <para>This method does not close the stream.</para>
        /// </remarks>
        public void Save(System.IO.Stream stream)
        {
            if (stream == null)
            {
                throw new ArgumentNullException(yexnkv.crgplb(yexryt.qobowp(120368), yexryu.qobowp(1875)));
            }
            // Caches the built tree in document, as GetText does, so a following Rebuild sees
            // exactly what was written.
            document = BuildDocument(true);
            XmlWriterSettings settings = new System.Xml.XmlWriterSettings();
            settings.Encoding = TextEncoding;
            settings.OmitXmlDeclaration = WriteDeclaration == false;
            settings.Indent = Indent;
            // With CloseOutput false, disposing the writer flushes the XML into the stream but
            // leaves the stream open for the caller.
            settings.CloseOutput = false;
            using (XmlWriter writer = System.Xml.XmlWriter.Create(stream, settings))
            {
                // WriteTo streams the document's nodes to the writer, and the using block flushes
                // them when it ends.
                document.WriteTo(writer);
            }
        }

        /// <summary>
        /// Saves the document to the specified file.
        /// </summary>
        /// <param name="path">The location of the file.</param>
        /// <exception cref="PathTooLongException" />
        /// <exception cref="DirectoryNotFoundException" />
        /// <exception cref="IOException" />
        public void SaveFile(string path)
        {
            if (path == null)
            {
                throw new ArgumentNullException(yexnkv.crgplb(yexryt.qobowp(120285), yexryu.qobowp(900)));
            }
            // Builds and caches the tree before the file is opened, so an error in building leaves
            // the file untouched.
            document = BuildDocument(true);
            XmlWriterSettings settings = new System.Xml.XmlWriterSettings();
            settings.Encoding = TextEncoding;
            settings.OmitXmlDeclaration = WriteDeclaration == false;
            settings.Indent = Indent;
            // XmlWriter.Create with a path creates the file, replacing one that already exists,
            // and closes it when the writer is disposed.
            using (XmlWriter writer = System.Xml.XmlWriter.Create(path, settings))
            {
                document.Save(writer);
            }
        }

        /// <summary>
        /// Adds a descriptor, replacing an existing one that matches it.
        /// </summary>
        /// <param name="item">The descriptor to add.</param>
        public void Add(yexmwv item)
        {
            // Null is rejected here. IndexOf also returns -1 for null, but it is never given one
            // from this method.
            if (item == null)
            {
                throw new ArgumentNullException(yexnkv.crgplb(yexryt.qobowp(120272), yexryu.qobowp(1034)));
            }
            // A match is either the same instance, by Equals, or a descriptor with the same
            // uxnojg. For example, with items [A(uxnojg "x"), B(uxnojg "y")], adding C(uxnojg "x")
            // removes A at index 0 and gives [B, C].
            int index = IndexOf(item);
            if (index != -1)
            {
                items.RemoveAt(index);
            }
            // A replaced descriptor does not keep its old position; it always moves to the end of
            // the list.
            items.Add(item);
        }

        /// <summary>
        /// Removes a descriptor.
        /// </summary>
        /// <param name="item">The descriptor to remove.</param>
        /// <returns>Whether a descriptor was removed.</returns>
        public bool Remove(yexmwv item)
        {
            if (item == null)
            {
                throw new ArgumentNullException(yexnkv.crgplb(yexryt.qobowp(120318), yexryu.qobowp(1876)));
            }
            // Uses the same matching as Add, so passing a different instance with the same uxnojg
            // removes the stored one. Only the first match is removed.
            int index = IndexOf(item);
            if (index != -1)
            {
                items.RemoveAt(index);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Updates the binary data from the current descriptors and data source.
        /// </summary>
        public void Refresh()
        {
            // Throws InvalidOperationException when no source is set.
            yexmxm current = GetRequiredSource();
            // Builds the tree without the source element. The result is both cached for Rebuild
            // and turned into the new data.
            document = BuildDocument(false);
            yexmwg stored = current as yexmwg;
            if (stored != null)
            {
                // For a yexmwg source, the document text goes to zhb, zhd runs next, and data is
                // read from the source after those two calls.
                stored.zhb(document.ToString());
                stored.zhd();
                data = stored.seboxs;
                return;
            }
            // For any other source, the yexnbw serialization of the document is passed to uunpmz,
            // and its result becomes data.
            var serializer = new yexnbw();
            data = current.uunpmz(serializer.aktbal(document));
        }
        
        /// <summary>
        /// Applies the current document and data to the data source.
        /// </summary>
        /// <returns>Whether the operation succeeded.</returns>
        public bool Rebuild()
        {
            // Checks the source first, then the cached document. A missing source is reported even
            // when no document exists either.
            yexmxm current = GetRequiredSource();
            // The document must already exist from Refresh, a load or a save. This is checked
            // before the yexmwg branch, so even a yexmwg source needs a cached document.
            System.Xml.Linq.XDocument currentDocument = GetRequiredDocument();
            if (current is yexmwg)
            {
                // A yexmwg source rebuilds through its own zhe and never needs data. Its return
                // value becomes the result.
                return ((yexmwg)current).zhe();
            }
            // Other sources need data that is non-empty. Otherwise GetRequiredData throws instead
            // of calling uunpna.
            byte[] currentData = GetRequiredData();
            var serializer = new yexnbw();
            return current.uunpna(serializer.aktbal(currentDocument), currentData);
        }

        /// <summary>
        /// Returns null when there is nothing to embed. A yexmwg source supplies its own XML text.
        /// Any other source is wrapped together with the current data.
        /// </summary>
        private System.Xml.Linq.XElement CreateSourceElement()
        {
            if (source == null)
            {
                return null;
            }
            yexmwg stored = source as yexmwg;
            if (stored != null)
            {
                // Empty or null text gives no element. Non-empty text must be a single well-formed
                // element, or XElement.Parse throws XmlException.
                if (string.IsNullOrEmpty(stored.seboxs) == false)
                {
                    return XElement.Parse(stored.seboxs);
                }
                return null;
            }
            // Only a null array skips the element. An empty array still produces one, with an
            // empty base64 child.
            if (data == null)
            {
                return null;
            }
            System.Xml.Linq.XElement element = new System.Xml.Linq.XElement(yexnkv.crgplb(yexryt.qobowp(120196), yexryu.qobowp(1877)));
            System.Xml.Linq.XElement typeElement = new System.Xml.Linq.XElement(yexnkv.crgplb(yexryt.qobowp(120232), yexryu.qobowp(1105)), new System.Xml.Linq.XAttribute(yexnkv.crgplb(yexryt.qobowp(120140), yexryu.qobowp(1878)), source.seboxx));
            element.Add(typeElement);
            // The writer appends what the source writes after the type child. Disposing it flushes
            // that content into element before the data child is added.
            using (System.Xml.XmlWriter writer = element.CreateWriter())
            {
                WriteSource(source, writer);
            }
            // The base64 data is added last, after the type child and whatever WriteSource wrote.
            element.Add(new System.Xml.Linq.XElement(yexnkv.crgplb(yexryt.qobowp(120131), yexryu.qobowp(1879)), System.Convert.ToBase64String(data)));
            return element;
        }

        /// <summary>
        /// Lets the data source write itself, if it supports that.
        /// </summary>
        private static void WriteSource(yexmxm dataSource, System.Xml.XmlWriter writer)
        {
            // Sources that are not yexmww contribute nothing between the type child and the data
            // child.
            var writable = dataSource as yexmww;
            if (writable != null)
            {
                writable.wxwgod(writer);
            }
        }

        /// <summary>
        /// Builds the XML document.
        /// </summary>
        /// <returns>The XML document.</returns>
        private System.Xml.Linq.XDocument BuildDocument(bool includeSource)
        {
            // Defines the namespace that the root declares through an xmlns attribute.
            System.Xml.Linq.XNamespace ns = System.Xml.Linq.XNamespace.Get(yexnkv.crgplb(yexryt.qobowp(120180), yexryu.qobowp(1880)));
            // The root's own name is a plain string, so the root element itself is not in ns. ns
            // is only declared on it, which lets later lookups by prefix find it.
            XDocument result = new System.Xml.Linq.XDocument(new object[] { new System.Xml.Linq.XElement(yexnkv.crgplb(yexryt.qobowp(120056), yexryu.qobowp(1881)), new System.Xml.Linq.XAttribute(System.Xml.Linq.XNamespace.Xmlns + yexnkv.crgplb(yexryt.qobowp(119939), yexryu.qobowp(1882)), ns)) });
            if (WriteDeclaration == true)
            {
                // WebName gives the encoding's name as used in XML, for example "utf-16" for the
                // default Encoding.Unicode. A null TextEncoding gives an empty encoding attribute.
                string encodingName = TextEncoding == null ? null : TextEncoding.WebName;
                result.Declaration = new System.Xml.Linq.XDeclaration(yexnkv.crgplb(yexryt.qobowp(119957), yexryu.qobowp(1883)), encodingName ?? string.Empty, string.Empty);
            }
            // Each descriptor becomes one child of the root, in list order. CreateItemElement gets
            // the document because it looks up a namespace prefix on this root.
            foreach (yexmwv item in items)
            {
                XElement itemElement = CreateItemElement(result, item);
                result.Root.Add(itemElement);
            }
            // Refresh passes false so the source element never ends up in the data it produces.
            // The save and text paths pass true.
            if (!includeSource)
            {
                return result;
            }
            // Added after every descriptor element, so when present it is the root's last child.
            XElement sourceElement = CreateSourceElement();
            if (sourceElement != null)
            {
                result.Root.Add(sourceElement);
            }
            return result;
        }

        /// <summary>
        /// Gets the XML element for the specified descriptor.
        /// </summary>
        /// <param name="rootDocument">The document the element is created for.</param>
        /// <param name="item">The descriptor.</param>
        /// <returns>The XML element.</returns>
        private System.Xml.Linq.XElement CreateItemElement(System.Xml.Linq.XDocument rootDocument, yexmwv item)
        {
            // Simple fields become attributes only when they have a value. Text fields that are
            // null or only whitespace are left out, and the nullable ones are left out when they
            // have no value.
            System.Xml.Linq.XElement element = new System.Xml.Linq.XElement(yexnkv.crgplb(yexryt.qobowp(119983), yexryu.qobowp(1884)));
            if (string.IsNullOrWhiteSpace(item.uxnojg) == false)
            {
                element.Add(new System.Xml.Linq.XAttribute(yexnkv.crgplb(yexryt.qobowp(119989), yexryu.qobowp(1885)), item.uxnojg));
            }
            if (item.uxnoji.HasValue)
            {
                element.Add(new System.Xml.Linq.XAttribute(yexnkv.crgplb(yexryt.qobowp(119986), yexryu.qobowp(1886)), yexnbj.qwjktv(item.uxnoji.Value)));
            }
            if (item.uxnojj.HasValue)
            {
                element.Add(new System.Xml.Linq.XAttribute(yexnkv.crgplb(yexryt.qobowp(119894), yexryu.qobowp(1887)), yexnbj.qwjktv(item.uxnojj.Value)));
            }
            if (item.uxnojk.HasValue)
            {
                element.Add(new System.Xml.Linq.XAttribute(yexnkv.crgplb(yexryt.qobowp(119927), yexryu.qobowp(673)), yexnbj.qwjktv(item.uxnojk.Value)));
            }
            if (string.IsNullOrWhiteSpace(item.uxnojh) == false)
            {
                element.Add(new System.Xml.Linq.XAttribute(yexnkv.crgplb(yexryt.qobowp(119843), yexryu.qobowp(1888)), item.uxnojh));
            }
            // Each string in uxnojn is parsed by yexnba.vaicej into an entry and written as its
            // own child element. The optional parts are left out when null.
            using(IEnumerator<string> entries = item.uxnojn.GetEnumerator())
            {
                while (entries.MoveNext())
                {
                    yexnba entry = yexnba.vaicej(entries.Current);
                    System.Xml.Linq.XElement entryElement = new System.Xml.Linq.XElement(yexnkv.crgplb(yexryt.qobowp(117701), yexryu.qobowp(1890)));
                    entryElement.Add(new System.Xml.Linq.XAttribute(yexnkv.crgplb(yexryt.qobowp(119862), yexryu.qobowp(1889)), entry.cujkpn));
                    if (entry.cujkpp != null)
                    {
                        entryElement.Add(new System.Xml.Linq.XAttribute(yexnkv.crgplb(yexryt.qobowp(117740), yexryu.qobowp(1891)), entry.cujkpp));
                    }
                    if (entry.cujkpo != null)
                    {
                        entryElement.Add(new System.Xml.Linq.XAttribute(yexnkv.crgplb(yexryt.qobowp(117754), yexryu.qobowp(1892)), entry.cujkpo));
                    }
                    if (entry.cujkpq != null)
                    {
                        entryElement.Add(new System.Xml.Linq.XAttribute(yexnkv.crgplb(yexryt.qobowp(117632), yexryu.qobowp(1893)), entry.cujkpq));
                    }
                    element.Add(entryElement);
                }
            }
            // The nested info and details elements are added only when those objects exist, and
            // each attribute inside them only when its text is not blank.
            if (item.uxnojl != null)
            {
                yexmxr info = item.uxnojl;
                System.Xml.Linq.XElement infoElement = new System.Xml.Linq.XElement(yexnkv.crgplb(yexryt.qobowp(117685), yexryu.qobowp(1894)));
                if (string.IsNullOrWhiteSpace(info.bodsxw) == false)
                {
                    infoElement.Add(new System.Xml.Linq.XAttribute(yexnkv.crgplb(yexryt.qobowp(119989), yexryu.qobowp(1885)), info.bodsxw));
                }
                if (string.IsNullOrWhiteSpace(info.Name) == false)
                {
                    infoElement.Add(new System.Xml.Linq.XAttribute(yexnkv.crgplb(yexryt.qobowp(119862), yexryu.qobowp(1889)), info.Name));
                }
                if (string.IsNullOrWhiteSpace(info.bodsxy) == false)
                {
                    infoElement.Add(new System.Xml.Linq.XAttribute(yexnkv.crgplb(yexryt.qobowp(117596), yexryu.qobowp(875)), info.bodsxy));
                }
                if (string.IsNullOrWhiteSpace(info.bodsxx) == false)
                {
                    infoElement.Add(new System.Xml.Linq.XAttribute(yexnkv.crgplb(yexryt.qobowp(117590), yexryu.qobowp(1895)), info.bodsxx));
                }
                if (string.IsNullOrWhiteSpace(info.bodsxz) == false)
                {
                    infoElement.Add(new System.Xml.Linq.XAttribute(yexnkv.crgplb(yexryt.qobowp(117628), yexryu.qobowp(613)), info.bodsxz));
                }
                if (yexnbj.qwjktv<byte>(info.bodsxw) == false)
                {
                    infoElement.Add(new System.Xml.Linq.XElement(yexnkv.crgplb(yexryt.qobowp(117534), yexryu.qobowp(832)), Convert.ToBase64String(info.bodsxw)));
                }
                element.Add(infoElement);
            }
            if (item.uxnojm != null)
            {
                yexmyc details = item.uxnojm;
                System.Xml.Linq.XElement detailsElement = new System.Xml.Linq.XElement(yexnkv.crgplb(yexryt.qobowp(117549), yexryu.qobowp(1896)));
                if (string.IsNullOrWhiteSpace(details.voclet) == false)
                {
                    detailsElement.Add(new System.Xml.Linq.XAttribute(yexnkv.crgplb(yexryt.qobowp(119989), yexryu.qobowp(1885)), details.voclet));
                }
                if (string.IsNullOrWhiteSpace(details.Name) == false)
                {
                    detailsElement.Add(new System.Xml.Linq.XAttribute(yexnkv.crgplb(yexryt.qobowp(119862), yexryu.qobowp(1889)), details.Name));
                }
                if (string.IsNullOrWhiteSpace(details.vocleu) == false)
                {
                    detailsElement.Add(new System.Xml.Linq.XAttribute(yexnkv.crgplb(yexryt.qobowp(117740), yexryu.qobowp(1891)), details.vocleu));
                }
                if (string.IsNullOrWhiteSpace(details.voclew) == false)
                {
                    detailsElement.Add(new System.Xml.Linq.XAttribute(yexnkv.crgplb(yexryt.qobowp(117596), yexryu.qobowp(875)), details.voclew));
                }
                if (string.IsNullOrWhiteSpace(details.voclev) == false)
                {
                    detailsElement.Add(new System.Xml.Linq.XAttribute(yexnkv.crgplb(yexryt.qobowp(117563), yexryu.qobowp(93)), details.voclev));
                }
                // Unlike the fields above it, voclex is written as a child element's text and not
                // as an attribute.
                if (string.IsNullOrWhiteSpace(details.voclex) == false)
                {
                    detailsElement.Add(new System.Xml.Linq.XElement(yexnkv.crgplb(yexryt.qobowp(117471), yexryu.qobowp(1897)), details.voclex));
                }
                element.Add(detailsElement);
            }
            // Items with no uxnojo values get no container element at all.
            if (item.uxnojo.Count > 0)
            {
                XElement valuesElement = new System.Xml.Linq.XElement(yexnkv.crgplb(yexryt.qobowp(117497), yexryu.qobowp(1898)));
                // The container is attached before the loop, so if every value is blank an empty
                // container is still written. Resources and settings below behave differently.
                element.Add(valuesElement);
                using(IEnumerator<string> values = item.uxnojo.GetEnumerator())
                {
                    while (values.MoveNext())
                    {
                        string value = values.Current;
                        if (string.IsNullOrWhiteSpace(value) == false)
                        {
                            valuesElement.Add(new System.Xml.Linq.XElement(yexnkv.crgplb(yexryt.qobowp(117406), yexryu.qobowp(1899)), value));
                        }
                    }
                }
            }
            // Parts are written through an XmlWriter so each part can add its own content through
            // WriteEntry. After that, their name attributes are moved into a namespace.
            if (item.uxnojr.Count > 0)
            {
                System.Collections.Generic.ICollection<yexmzr> parts = item.uxnojr;
                System.Xml.Linq.XElement partsElement = new System.Xml.Linq.XElement(yexnkv.crgplb(yexryt.qobowp(117410), yexryu.qobowp(1900)));
                // The writer must be disposed before partsElement.Elements() is read, because its
                // content only appears in partsElement once it is flushed.
                using(System.Xml.XmlWriter writer = partsElement.CreateWriter())
                {
                    using(IEnumerator<yexmzr> partEnumerator = parts.GetEnumerator())
                    {
                        while (partEnumerator.MoveNext())
                        {
                            yexmzr part = partEnumerator.Current;
                            writer.WriteStartElement(yexnkv.crgplb(yexryt.qobowp(117337), yexryu.qobowp(1030)));
                            // This name attribute is the first attribute written for every part,
                            // which is why the second pass below can treat attributes[0] as the
                            // name.
                            writer.WriteAttributeString(yexnkv.crgplb(yexryt.qobowp(119843), yexryu.qobowp(1888)), part.Name);
                            if (string.IsNullOrWhiteSpace(part.toeikn) == false)
                            {
                                writer.WriteAttributeString(yexnkv.crgplb(yexryt.qobowp(119989), yexryu.qobowp(1885)), part.toeikn);
                            }
                            if (part.toeiko.HasValue)
                            {
                                writer.WriteAttributeString(yexnkv.crgplb(yexryt.qobowp(119894), yexryu.qobowp(1887)), yexnbj.qwjktv(part.toeiko.Value));
                            }
                            // Runs after the part's own attributes are written, so anything it
                            // writes comes after them and the name stays first.
                            WriteEntry(part, writer);
                            writer.WriteEndElement();
                        }
                    }
                }
                // The prefix is looked up on the document's root because element is not attached
                // to that root yet, so a lookup through its own ancestors would not find the
                // declaration made in BuildDocument.
                System.Xml.Linq.XNamespace partNamespace = rootDocument.Root.GetNamespaceOfPrefix(yexnkv.crgplb(yexryt.qobowp(117371), yexryu.qobowp(1901)));
                using(IEnumerator<XElement> partElements = partsElement.Elements().GetEnumerator())
                {
                    while (partElements.MoveNext())
                    {
                        XElement partElement = partElements.Current;
                        XAttribute nameAttribute = partElement.Attribute(yexnkv.crgplb(yexryt.qobowp(119843), yexryu.qobowp(1888)));
                        // The attributes are copied into a list so the name can be swapped in
                        // place. ReplaceAttributes then keeps the original order with the
                        // namespaced name still first.
                        List<XAttribute> attributes = partElement.Attributes().ToList();
                        // Gives the attribute a namespaced name while keeping its value. For
                        // example, a plain name attribute with value "A" becomes the same
                        // attribute under partNamespace, still with value "A".
                        attributes[0] = new System.Xml.Linq.XAttribute(partNamespace + yexnkv.crgplb(yexryt.qobowp(119843), yexryu.qobowp(1888)), nameAttribute.Value);
                        partElement.ReplaceAttributes(attributes);
                    }
                }
                element.Add(partsElement);
            }
            // Resources with a blank Name are skipped. The container is added only if at least one
            // resource got through, so an item whose resources all have blank names writes no
            // resources element.
            if (item.uxnojp.Count > 0)
            {
                System.Collections.Generic.ICollection<yexmwm> resources = item.uxnojp;
                System.Xml.Linq.XElement resourcesElement = new System.Xml.Linq.XElement(yexnkv.crgplb(yexryt.qobowp(117261), yexryu.qobowp(1805)));
                using(IEnumerator<yexmwm> resourceEnumerator = resources.GetEnumerator())
                {
                    while (resourceEnumerator.MoveNext())
                    {
                        yexmwm resource = resourceEnumerator.Current;
                        if (string.IsNullOrWhiteSpace(resource.Name) == false)
                        {
                            System.Xml.Linq.XElement resourceElement = new System.Xml.Linq.XElement(yexnkv.crgplb(yexryt.qobowp(117268), yexryu.qobowp(1902)));
                            if (string.IsNullOrWhiteSpace(resource.toeikn) == false)
                            {
                                resourceElement.Add(new System.Xml.Linq.XAttribute(yexnkv.crgplb(yexryt.qobowp(119989), yexryu.qobowp(1885)), resource.toeikn));
                            }
                            resourceElement.Add(new System.Xml.Linq.XAttribute(yexnkv.crgplb(yexryt.qobowp(119862), yexryu.qobowp(1889)), resource.Name));
                            if (resource.toeiko.HasValue)
                            {
                                resourceElement.Add(new System.Xml.Linq.XAttribute(yexnkv.crgplb(yexryt.qobowp(119894), yexryu.qobowp(1887)), yexnbj.qwjktv(resource.toeiko.Value)));
                            }
                            if (string.IsNullOrWhiteSpace(resource.qxbinw) == false)
                            {
                                resourceElement.Add(new System.Xml.Linq.XElement(yexnkv.crgplb(yexryt.qobowp(117471), yexryu.qobowp(1897)), resource.qxbinw));
                            }
                            // The two byte arrays go out as base64 child elements, each written
                            // only when yexnbj.qwjktv<byte> returns false for it.
                            if (yexnbj.qwjktv<byte>(resource.qxbiny) == false)
                            {
                                resourceElement.Add(new System.Xml.Linq.XElement(yexnkv.crgplb(yexryt.qobowp(117282), yexryu.qobowp(1903)), Convert.ToBase64String(resource.qxbiny)));
                            }
                            if (yexnbj.qwjktv<byte>(resource.qxbinx) == false)
                            {
                                resourceElement.Add(new System.Xml.Linq.XElement(yexnkv.crgplb(yexryt.qobowp(117534), yexryu.qobowp(832)), Convert.ToBase64String(resource.qxbinx)));
                            }
                            resourcesElement.Add(resourceElement);
                        }
                    }
                }
                if (System.Linq.Enumerable.Count(resourcesElement.Elements()) > 0)
                {
                    element.Add(resourcesElement);
                }
            }
            // The same filtering applies here: settings with blank names are dropped, and the
            // container appears only when at least one setting remains.
            if (item.uxnojq.Count > 0)
            {
                System.Collections.Generic.ICollection<yexmwn> settings = item.uxnojq;
                System.Xml.Linq.XElement settingsElement = new System.Xml.Linq.XElement(yexnkv.crgplb(yexryt.qobowp(117300), yexryu.qobowp(1635)));
                using(IEnumerator<yexmwn> settingEnumerator = settings.GetEnumerator())
                {
                    while (settingEnumerator.MoveNext())
                    {
                        yexmwn setting = settingEnumerator.Current;
                        if (string.IsNullOrWhiteSpace(setting.Name) == false)
                        {
                            System.Xml.Linq.XElement settingElement = new System.Xml.Linq.XElement(yexnkv.crgplb(yexryt.qobowp(117185), yexryu.qobowp(1904)));
                            if (string.IsNullOrWhiteSpace(setting.toeikn) == false)
                            {
                                settingElement.Add(new System.Xml.Linq.XAttribute(yexnkv.crgplb(yexryt.qobowp(119989), yexryu.qobowp(1885)), setting.toeikn));
                            }
                            settingElement.Add(new System.Xml.Linq.XAttribute(yexnkv.crgplb(yexryt.qobowp(119862), yexryu.qobowp(1889)), setting.Name));
                            // The value check uses IsNullOrEmpty while the name check uses
                            // IsNullOrWhiteSpace, so a value of only spaces is still written, but
                            // a name of only spaces drops the setting.
                            if (string.IsNullOrEmpty(setting.cqjjbr) == false)
                            {
                                settingElement.Value = setting.cqjjbr;
                            }
                            settingsElement.Add(settingElement);
                        }
                    }
                }
                // Counting the children after the loop shows whether any setting survived the name
                // filter.
                if (System.Linq.Enumerable.Count(settingsElement.Elements()) > 0)
                {
                    element.Add(settingsElement);
                }
            }
            return element;
        }

        /// <summary>
        /// Lets a part write itself, if it or its resolved writer supports that.
        /// </summary>
        private void WriteEntry(yexmzr part, System.Xml.XmlWriter writer)
        {
            // A part that is not yexmww itself is passed to yexnbv.pwiqtr for a writer. If that
            // gives null as well, the part element keeps only its attributes.
            var writable = part as yexmww;
            if (writable == null)
            {
                writable = yexnbv.pwiqtr(part);
            }
            if (writable != null)
            {
                writable.wxwgod(writer);
            }
        }

        /// <summary>
        /// Loads the document from a string.
        /// </summary>
        private void LoadCore(string text)
        {
            // The resolver ties the reader back to this instance, so ItemResolve and SourceResolve
            // handlers are raised during xcmqhq.
            var reader = new yexnbu(new DescriptorResolver(this));
            reader.xcmqhq(text);
            document = reader.pexjsm;
            // Builds a new list rather than adding to the old one, so all descriptors held before
            // the load are discarded.
            items = new System.Collections.Generic.List<yexmwv>(reader.pexjsm);
            // A source set earlier, whether through the constructor or Source, is kept. Only a
            // document without a source takes the one from the text.
            if (source == null)
            {
                source = reader.pexjsm;
            }
            // Data is always replaced by what was read, even when the existing source was kept.
            data = reader.pexjsm;
        }

        /// <summary>
        /// Gets the index of the descriptor, or of one with the same identifier.
        /// </summary>
        private int IndexOf(yexmwv item)
        {
            // Matches by Equals first and then by identifier. Returns -1 when neither matches.
            if (item == null)
            {
                return -1;
            }
            int index = items.IndexOf(item);
            if (index != -1)
            {
                return index;
            }
            // A descriptor with a null uxnojg can only match by Equals, never by identifier.
            if (item.uxnojg == null)
            {
                return index;
            }
            // String == compares ordinally and case-sensitively, so identifiers "x" and "X" do not
            // match. The first match wins if several share the same identifier.
            for (int i = 0; i < items.Count; i++)
            {
                if (items[i].uxnojg == item.uxnojg)
                {
                    return i;
                }
            }
            return index;
        }

        /// <summary>
        /// Gets the data source, which must be set.
        /// </summary>
        private yexmxm GetRequiredSource()
        {
            // Shared guard for Refresh and Rebuild. Both throw InvalidOperationException here
            // instead of failing later on a null source.
            if (source == null)
            {
                throw new InvalidOperationException(yexnkv.crgplb(yexryt.qobowp(117201), yexryu.qobowp(1905)));
            }
            return source;
        }

        /// <summary>
        /// Gets the binary data, which must be present.
        /// </summary>
        private byte[] GetRequiredData()
        {
            // Relies on HasData, so an empty array is rejected just like null.
            if (HasData == false)
            {
                throw new InvalidOperationException(yexnkv.crgplb(yexryt.qobowp(117155), yexryu.qobowp(1906)));
            }
            return data;
        }

        /// <summary>
        /// Gets the XML document, which must be present.
        /// </summary>
        private System.Xml.Linq.XDocument GetRequiredDocument()
        {
            // Only Rebuild calls this. A fresh instance that has not been refreshed, loaded or
            // saved has no document.
            if (document == null)
            {
                throw new InvalidOperationException(yexnkv.crgplb(yexryt.qobowp(117036), yexryu.qobowp(1907)));
            }
            return document;
        }

        /// <summary>
        /// A StringWriter that reports a chosen Encoding. XmlWriter uses the writer's Encoding for
        /// the declaration, so without it the declaration would always say UTF-16 regardless of
        /// TextEncoding.
        /// </summary>
        private sealed class EncodedStringWriter : System.IO.StringWriter
        {
            private readonly System.Text.Encoding encoding;

            public EncodedStringWriter(System.Text.StringBuilder builder, System.Text.Encoding textEncoding) : base(builder)
            {
                encoding = textEncoding;
            }

            /// <summary>
            /// Only the reported encoding changes. The characters still go into the StringBuilder
            /// unchanged.
            /// </summary>
            public override System.Text.Encoding Encoding
            {
                get
                {
                    return encoding;
                }
            }
        }

        /// <summary>
        /// Passed to the yexnbu reader in LoadCore. It answers the reader's lookups by raising the
        /// owner's events and returning what a handler put into the event arguments.
        /// </summary>
        private sealed class DescriptorResolver : yexmzs,
            yexnbt,
            yexmxk,
            yexmxj,
            yexmxi
        {
            /// <summary>
            /// Set once in the constructor and never null afterwards, because null is rejected
            /// there.
            /// </summary>
            private DescriptorDocument owner;

            public DescriptorResolver(DescriptorDocument document)
            {
                if (document == null)
                {
                    throw new ArgumentNullException(yexnkv.crgplb(yexryt.qobowp(116989), yexryu.qobowp(1908)));
                }
                owner = document;
            }

            /// <summary>
            /// The ns argument is ignored, so lookups that differ only by namespace get the same
            /// answer.
            /// </summary>
            public yexmzr ygepye(string name, string ns)
            {
                return ygepye(name);
            }

            /// <summary>
            /// Raises ItemResolve with the name and returns args.pyosrj. With no handler attached,
            /// the value returned is whatever yexmvo holds after construction.
            /// </summary>
            public override yexmzr ygepyf(string name)
            {
                yexmvo args = new yexmvo(name);
                owner.RaiseItemResolve(args);
                return args.pyosrj;
            }

            /// <summary>
            /// Raises SourceResolve the same way and returns args.nhvoah, as a handler left it.
            /// </summary>
            public override yexmxm ygepyg(string name)
            {
                yexmvp args = new yexmvp(name);
                owner.RaiseSourceResolve(args);
                return args.nhvoah;
            }
        }
    }
}
