/*
 * Builds an XML part inside a caller-supplied XmlDocument. The constructor creates a root element
 * and appends it as the document's top node. Under that root it places a content element and then
 * a properties element, with a mapping element and a default element inside content.
 * GetOrAddPrefix keeps a numbered prefix for each namespace URI per element name, and AddPrefix
 * writes such prefixes into an attribute. WriteMappings copies every stored pair into the mapping
 * element's text, so it must run after the last prefix is registered. The Create methods only make
 * detached nodes that callers insert themselves.
 */
using System.Collections.Generic;
using System.Text;
using System.Xml;

namespace IronXL.Extensions
{
    internal sealed partial class PropertiesPartBuilder
    {
        #region Variable Declarations
        /// <summary>
        /// The outer key is an element's Name, the inner key a namespace URI, and the value the
        /// prefix given to it. Entries are only ever added, never removed, which keeps the
        /// numbering in GetOrAddPrefix from reusing a prefix.
        /// </summary>
        private Dictionary<string, Dictionary<string, string>> prefixMap = new Dictionary<string, Dictionary<string, string>>();
        protected XmlElement propertiesElement;
        protected XmlDocument document;
        protected XmlElement contentElement;
        protected XmlElement rootElement;
        private XmlElement mappingElement;
        protected XmlElement valueElement;
        protected XmlText valueText;
        #endregion

        #region constructors

        /// <summary>
        /// The document must not already have a root element, because XmlDocument.AppendChild
        /// throws when a second document element is added.
        /// </summary>
        public PropertiesPartBuilder(XmlDocument doc)
        {
            document = doc;
            rootElement = doc.CreateElement(yexryt.qobowp(269089));
            doc.AppendChild(rootElement);
            propertiesElement = doc.CreateElement(yexryt.qobowp(269114));
            contentElement = doc.CreateElement(yexryt.qobowp(269024));
            mappingElement = doc.CreateElement(yexryt.qobowp(269116));
            mappingElement.SetAttribute(yexryt.qobowp(269105), yexryt.qobowp(269004));
            // Content is appended before properties, so it comes first among the root's children.
            rootElement.AppendChild(contentElement);
            rootElement.AppendChild(propertiesElement);
            contentElement.AppendChild(mappingElement);
            // This runs after the mapping element is attached, so the default element follows it
            // inside content.
            AppendDefaultElement();
            // Registers the first prefix for the properties element's name and stores it in that
            // element's attribute; WriteMappings later includes this pair.
            AddPrefix(propertiesElement, yexryt.qobowp(268999), yexryt.qobowp(268993));
        }
        #endregion

        /// <summary>
        /// Each call appends another copy to content, and the constructor already makes one call.
        /// </summary>
        public void AppendDefaultElement()
        {
            XmlElement element = document.CreateElement(yexryt.qobowp(269055));
            element.SetAttribute(yexryt.qobowp(268949), yexryt.qobowp(268974));
            element.SetAttribute(yexryt.qobowp(269050), yexryt.qobowp(269042));
            contentElement.AppendChild(element);
        }

        /// <summary>
        /// The three setters differ only in the fixed key they pass to nsyqpj along with the value.
        /// </summary>
        public void SetFirstProperty(string value)
        {
            nsyqpj(yexryt.qobowp(268989), value);
        }

        public void SetSecondProperty(string value)
        {
            nsyqpj(yexryt.qobowp(268986), value);
        }

        public void SetThirdProperty(string value)
        {
            nsyqpj(yexryt.qobowp(268878), value);
        }

        public void AddPrefix(XmlElement element, string prefixBase, string namespaceUri)
        {
            string existing;
            // GetAttribute gives an empty string when the attribute is absent, so a missing or
            // blank attribute starts the list fresh, and anything else gets a separator appended
            // before the new prefix.
            if (string.IsNullOrEmpty(element.GetAttribute(yexryt.qobowp(268883))))
            {
                existing = "";
            }
            else
            {
                existing = element.GetAttribute(yexryt.qobowp(268883)) + yexryt.qobowp(268905);
            }

            // The lookup is keyed by element.Name, so elements sharing a name share one prefix
            // table. A namespace already registered for that name returns its stored prefix, which
            // is appended again.
            string prefix = GetOrAddPrefix(element.Name, prefixBase, namespaceUri);
            element.SetAttribute(yexryt.qobowp(268883), existing + prefix);
        }

        /// <summary>
        /// Like the other Create methods, this only makes a node owned by document; it is not
        /// attached anywhere until a caller appends it.
        /// </summary>
        public XmlElement CreateElement1()
        {
            return document.CreateElement(yexryt.qobowp(268907));
        }

        /// <summary>
        /// The attribute value is stored as given, with no checks.
        /// </summary>
        public XmlElement CreateElementWithAttribute1(string attributeValue)
        {
            XmlElement element = document.CreateElement(yexryt.qobowp(268903));
            element.SetAttribute(yexryt.qobowp(268897), attributeValue);
            return element;
        }

        public XmlElement CreateElement2()
        {
            return document.CreateElement(yexryt.qobowp(268924));
        }

        public XmlElement CreateElement3()
        {
            return document.CreateElement(yexryt.qobowp(268921));
        }

        public XmlElement CreateElementWithAttribute2(string attributeValue)
        {
            XmlElement element = document.CreateElement(yexryt.qobowp(268922));
            element.SetAttribute(yexryt.qobowp(268916), attributeValue);
            return element;
        }

        public XmlElement CreateElementWithAttribute3(string attributeValue)
        {
            XmlElement element = document.CreateElement(yexryt.qobowp(268915));
            element.SetAttribute(yexryt.qobowp(268815), attributeValue);
            return element;
        }

        public XmlElement CreateElement4()
        {
            return document.CreateElement(yexryt.qobowp(268811));
        }

        public XmlElement CreateElement5()
        {
            return document.CreateElement(yexryt.qobowp(268804));
        }

        public XmlElement CreateElement6()
        {
            return document.CreateElement(yexryt.qobowp(268801));
        }

        public XmlElement CreateElement7()
        {
            return document.CreateElement(yexryt.qobowp(268803));
        }

        public XmlElement CreateElement8()
        {
            return document.CreateElement(yexryt.qobowp(268825));
        }

        public XmlElement CreateElement9()
        {
            return document.CreateElement(yexryt.qobowp(268823));
        }

        public XmlElement CreateElement10()
        {
            return document.CreateElement(yexryt.qobowp(268816));
        }

        public XmlElement CreateElement11()
        {
            return document.CreateElement(yexryt.qobowp(268844));
        }

        public XmlElement CreateElement12()
        {
            return document.CreateElement(yexryt.qobowp(268839));
        }

        public XmlElement CreateElement13()
        {
            return document.CreateElement(yexryt.qobowp(268861));
        }

        public XmlElement CreateElement14()
        {
            return document.CreateElement(yexryt.qobowp(268862));
        }

        public XmlText CreateText(string text)
        {
            return document.CreateTextNode(text);
        }

        public XmlElement CreateElement15()
        {
            return document.CreateElement(yexryt.qobowp(268859));
        }

        /// <summary>
        /// Exposes the live node, so changes made through it alter the document directly.
        /// </summary>
        public XmlElement PropertiesElement => propertiesElement;

        public XmlDocument Document => document;

        public XmlElement ContentElement => contentElement;

        /// <summary>
        /// Returns the prefix registered for the namespace under the element name,
        /// registering a new numbered prefix when there is none yet.
        /// </summary>
        /// <param name="elementName"></param>
        /// <param name="prefixBase"></param>
        /// <param name="namespaceUri"></param>
        /// <returns>the prefix</returns>
        public string
            GetOrAddPrefix(string elementName, string prefixBase, string namespaceUri)
        {
            if (!prefixMap.ContainsKey(elementName))
            {
                // Creates the inner table the first time a name is seen, so the lookup below
                // cannot fail.
                prefixMap.Add(elementName, new Dictionary<string, string>(yexryu.qobowp(0)));
            }

            Dictionary<string, string> prefixes = prefixMap[elementName];
            if (prefixes.ContainsKey(namespaceUri))
            {
                return prefixes[namespaceUri];
            }

            // The number is the table's count plus yexryu.qobowp(0), and count grows by one per
            // added namespace, so within one element name each prefix gets a distinct number. For
            // example, with base p and two namespaces stored, the next prefix is p followed by 2 +
            // yexryu.qobowp(0).
            string prefix = prefixBase + (prefixes.Count + yexryu.qobowp(0)).ToString();
            prefixes.Add(namespaceUri, prefix);
            return prefix;
        }

        public string Value
        {
            get
            {
                // The setter always sets and clears valueElement and valueText together, so
                // checking one guards reading the other; without a value element the result is
                // null.
                if (valueElement != null)
                {
                    return valueText.InnerText;
                }

                return null;
            }
            set
            {
                // Clearing removes the element from content and drops both references, so a later
                // non-empty value builds a fresh element at the end of content.
                if (string.IsNullOrEmpty(value) && valueElement != null)
                {
                    contentElement.RemoveChild(valueElement);
                    valueElement = null;
                    valueText = null;
                    return;
                }

                if (valueElement == null)
                {
                    // The element is created on the first value and appended after whatever
                    // content already holds.
                    valueElement = document.CreateElement(yexryt.qobowp(268852));
                    valueText = document.CreateTextNode(value);
                    valueElement.AppendChild(valueText);
                    contentElement.AppendChild(valueElement);
                }

                // This is needed for the existing-element path; for a freshly created node it
                // repeats the text already given.
                valueText.InnerText = value;
            }
        }

        public void WriteMappings()
        {
            string namespaceUri = default(string), prefix = default(string);
            var builder = new StringBuilder();
            // Enumerates every element name and each of its namespace entries, producing one
            // concatenated record per pair.
            foreach (KeyValuePair<string, Dictionary<string, string>> entry in prefixMap)
            {
                string elementName = entry.Key;
                foreach (KeyValuePair<string, string> pair in entry.Value)
                {
                    namespaceUri = pair.Key; prefix = pair.Value;
                    // Slots are filled by index, not in order, and string.Concat treats any
                    // unfilled null slot as empty, so only the index values decide the layout of
                    // each record.
                    string[] parts = new string[yexryu.qobowp(9)];
                    parts[yexryu.qobowp(1)] = elementName;
                    parts[yexryu.qobowp(0)] = yexryt.qobowp(268850);
                    parts[yexryu.qobowp(3)] = prefix;
                    parts[yexryu.qobowp(4)] = yexryt.qobowp(268748);
                    parts[yexryu.qobowp(5)] = namespaceUri;
                    parts[yexryu.qobowp(2)] = yexryt.qobowp(268750);
                    builder.Append(string.Concat(parts));
                }
            }

            // Replaces the whole mapping text on each call, so prefixes added after this call
            // appear only when it runs again.
            mappingElement.InnerText = builder.ToString();
        }
    }
}
