/*
 * Reads the workbook part of an OOXML package. ReadXml parses the workbook XML and keeps the
 * parsed document. It then turns every unqualified sheet element into an OoXmlSheetRecord that
 * also carries its own copies of workbook-level data: file version, workbook properties, pivot
 * caches and external references. Records referenced by relationship id are fetched from the
 * archive given to the constructor and then filled from their XML attributes. After the sheets, an
 * encryption element under the root, if present, picks the second phase: a namespaced one is
 * parsed whole as a PackedEncoding, while an unqualified one is unpacked by hand into an encoding
 * object and a base64 data block.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.Xml.Linq;
using IronXL.Constants;

namespace IronXL.Extensions
{
    internal sealed partial class OoXmlWorkbookReader : IWorkbookReader
    {
        /// <summary>
        /// Set only by the encryption phase of ReadWorkbook; it stays null when no read has found
        /// an encryption element.
        /// </summary>
        private Encoding _encoding;
        private OoXmlArchive _archive;
        private List<WorkbookSheetRecord> _sheetRecords;

        /// <summary>
        /// Holds PackedEncoding.Data on the namespaced path, or the base64-decoded text of the data
        /// element on the unqualified path.
        /// </summary>
        private byte[] _workbookRelArchive;

        public Encoding Encoding => _encoding;

        public byte[] SheetInfoArchive => _workbookRelArchive;

        /// <summary>
        /// Assigned before ReadWorkbook runs, so it still holds the parsed document when reading
        /// the sheets or the encryption block later throws.
        /// </summary>
        public XDocument WorkbookMetadata { get; private set; }

        public OoXmlWorkbookReader(OoXmlArchive archive)
        {
            // The archive is required because every relationship-id lookup and encoding
            // construction goes through it.
            if (archive == null)
                throw new ArgumentNullException(nameof(archive));

            _sheetRecords = new List<WorkbookSheetRecord>();
            _archive = archive;
        }

        /// <summary>
        /// Exposes the live list, which each ReadXml call clears and refills, so a caller holding
        /// it sees the new contents.
        /// </summary>
        public IList<WorkbookSheetRecord> SheetRecords => _sheetRecords;

        /// <summary>
        /// Explicit interface view of the same list, read-only through IEnumerable.
        /// </summary>
        IEnumerable<WorkbookSheetRecord> IWorkbookReader.Sheets => _sheetRecords;

        /// <summary>
        /// Initialize the reader with the xml from xl/workbook.xml.
        /// </summary>
        /// <param name="workbookXML">XML loaded from workbook.xml.</param>
        public void ReadXml(string workbookXML)
        {
            if (workbookXML == null)
                throw new ArgumentNullException(nameof(workbookXML));

            // Malformed XML from Parse and any exception from ReadWorkbook both reach the catch
            // below.
            try
            {
                XDocument doc = XDocument.Parse(workbookXML, LoadOptions.PreserveWhitespace);

                WorkbookMetadata = doc;
                ReadWorkbook(doc, workbookXML);
            }
            catch (Exception ex)
            {
                // SpreadsheetException is rethrown with throw so its stack is kept. Everything
                // else is wrapped, for example NotSupportedException for an unknown encoding or
                // FormatException from bad base64.
                if (ex is SpreadsheetException)
                    throw;

                // normalize exception
                throw ExceptionHandler.Current.Wrap(ex);
            }
        }

        private void ReadWorkbook(XDocument doc, string workbookXML)
        {
            // Only the sheet list is reset here. _encoding and _workbookRelArchive are overwritten
            // only when an encryption element is found, so otherwise they keep values from an
            // earlier ReadXml call.
            _sheetRecords.Clear();

            // first read out the list of sheet records
            using (IEnumerator<XElement> sheetList = doc.Descendants("sheet").GetEnumerator())
            {
                // Descendants matches sheet elements with no namespace at any depth, in document
                // order, so the record order follows the XML.
                while (sheetList.MoveNext())
                {
                    XElement sheetElement = sheetList.Current;
                    OoXmlSheetRecord record = ReadSheetRecord(sheetElement, workbookXML);
                    _sheetRecords.Add(record);
                }
            }

            // Without an encryption element the read ends once the sheet records are built.
            XElement packedWorkbookElement = FindPackedWorkbookReference(doc.Root);

            if (packedWorkbookElement == null)
                return;

            // A namespaced element goes to PackedEncoding; an unqualified one is unpacked field by
            // field below.
            if (packedWorkbookElement.Name.NamespaceName == PackedEncoding.Namespace)
            {
                ReadPackedEncoding(doc);
                return;
            }

            // actually unpack book
            UnpackWorkbook(packedWorkbookElement);
        }

        // this section handles the actual worksheet definition

        /// <summary>
        /// Reads out an individual sheet definition. This is different from actually reading the content of the sheet.
        /// </summary>
        /// <param name="sheetElement">XML element from workbook.xml containing sheet tag.</param>
        /// <param name="workbookXML">XML loaded from workbook.xml.</param>
        /// <returns>Sheet record.</returns>
        private OoXmlSheetRecord ReadSheetRecord(XElement sheetElement, string workbookXML)
        {
            // Each record makes its own pass over the workbook root, so archive lookups for
            // workbook-level data run once per sheet. With three sheets and one pivot cache,
            // GetPivotTableCacheRecord is called three times.
            var defaultRecord = new OoXmlSheetRecord(workbookXML);
            // file version, workbook properties, pivot caches and external references sit under the
            // workbook root, not under a sheet
            XElement workbookElement = sheetElement.Document.Root;

            ReadFileVersion(workbookElement, defaultRecord);
            ReadValue(workbookElement, defaultRecord.PivotCaches);
            // Created, Modified and Printed are optional date attributes on the sheet element,
            // read as DateTime?.
            defaultRecord.Created = ReadValue(sheetElement, "created");
            ReadValue(workbookElement, defaultRecord.ExternalReferences);
            defaultRecord.Modified = ReadValue(sheetElement, "modified");
            // Hidden sheets and sheet names are read from children of the sheet element itself,
            // not from the root.
            ReadValue(sheetElement, defaultRecord.HiddenSheets);
            defaultRecord.Printed = ReadValue(sheetElement, "printed");
            // State and RelationId are kept as the raw attribute strings.
            defaultRecord.State = XmlAttributeReader.ReadString(sheetElement, "state");
            ReadDefinedNames(sheetElement, defaultRecord.DefinedNames);
            defaultRecord.RelationId = XmlAttributeReader.ReadString(sheetElement, "r:id");
            ReadWorkbookProperties(workbookElement, defaultRecord);
            ReadValue(sheetElement, defaultRecord.SheetNames);

            return defaultRecord;
        }

        /// <summary>
        /// The argument is the workbook root at the call site. WorkbookProperties stays unset when
        /// there is no direct workbookPr child.
        /// </summary>
        private void ReadWorkbookProperties(XElement sheetElement, OoXmlSheetRecord record)
        {
            XElement element = sheetElement.Element("workbookPr");

            if (element == null)
                return;

            var properties = new OoXmlWorkbookProperties
            {
                ShowObjectType = XmlAttributeReader.ReadString(element, "showObjects"),
                CodeName = XmlAttributeReader.ReadString(element, "codeName"),
                UpdateLinks = XmlAttributeReader.ReadString(element, "updateLinks"),
                Name = XmlAttributeReader.ReadString(element, "name"),
                DefaultThemeVersion = XmlAttributeReader.ReadString(element, "defaultThemeVersion"),
                Date1904 = XmlAttributeReader.ReadBoolean(element, "date1904")
            };

            record.WorkbookProperties = properties;
        }

        /// <summary>
        /// Also called with the workbook root. FileVersion stays unset without a direct fileVersion
        /// child; rupBuild is the only attribute read as an integer.
        /// </summary>
        private void ReadFileVersion(XElement sheetElement, OoXmlSheetRecord record)
        {
            XElement element = sheetElement.Element("fileVersion");

            if (element == null)
                return;

            var fileVersion = new OoXmlFileVersion
            {
                AppName = XmlAttributeReader.ReadString(element, "appName"),
                Name = XmlAttributeReader.ReadString(element, "name"),
                LastEdited = XmlAttributeReader.ReadString(element, "lastEdited"),
                BuildVersion = XmlAttributeReader.ReadInt32(element, "rupBuild"),
                LowestEdited = XmlAttributeReader.ReadString(element, "lowestEdited"),
                CodeName = XmlAttributeReader.ReadString(element, "codeName")
            };

            record.FileVersion = fileVersion;
        }

        /// <summary>
        /// Locates the packed workbook element, with or without its namespace.
        /// </summary>
        /// <param name="rootElement">Root element of workbook.xml.</param>
        /// <returns>The element, or null when there is none.</returns>
        public static XElement FindPackedWorkbookReference(XElement rootElement)
        {
            // The unqualified name is tried first, so when both forms exist the unqualified
            // element wins and takes the hand-unpacking path.
            if (rootElement == null)
                return null;

            XElement element = rootElement.Element("encryption");

            if (element == null)
                element = rootElement.Element(XName.Get("encryption", PackedEncoding.Namespace));

            return element;
        }

        private void ReadPackedEncoding(XDocument doc)
        {
            // The whole document is serialized back to text, so the parser sees the full workbook,
            // not just the encryption element.
            PackedEncoding encoding = PackedEncoding.Parse(doc.ToString());

            _encoding = encoding;
            _workbookRelArchive = encoding.Data;
        }

        /// <summary>
        /// Unpacks the rest of the workbook.
        /// </summary>
        /// <param name="packedWorkbookElement">XML element that holds the encoding definition and its data.</param>
        private void UnpackWorkbook(XElement packedWorkbookElement)
        {
            // A missing encoding child ends the unpack without an error, leaving _encoding and the
            // data bytes unchanged.
            XElement encodingElement = packedWorkbookElement.Element("encoding");

            if (encodingElement == null)
                return;

            string encodingName = XmlAttributeReader.ReadString(encodingElement, "name");

            // This SpreadsheetException passes through ReadXml unwrapped.
            if (encodingName == null)
                throw new SpreadsheetException("Encoding name is missing.");

            Encoding encoding = CreateEncoding(encodingName);

            // A null result from the archive is treated as an unknown name; ReadXml wraps this
            // NotSupportedException.
            if (encoding == null)
                throw new NotSupportedException(string.Format("Encoding '{0}' is not supported.", encodingName));

            // The reader spans the whole packed element, including the encoding and data children,
            // so an IXmlReadable encoding sees the full block.
            XmlReader reader = packedWorkbookElement.CreateReader();

            try
            {
                ReadEncodingXml(encoding, reader);
            }
            finally
            {
                // Disposed in finally so the reader is released even when the encoding's ReadXml
                // throws.
                reader?.Dispose();
            }

            // Assigned only after the encoding has read its XML, so a failure above keeps the
            // previous value.
            _encoding = encoding;

            // Without a data child the earlier bytes remain. Malformed base64 throws
            // FormatException, which ReadXml wraps.
            XElement dataElement = packedWorkbookElement.Element("data");

            if (dataElement != null)
                _workbookRelArchive = Convert.FromBase64String(dataElement.Value);
        }

        private Encoding CreateEncoding(string encodingName)
        {
            // Construction is delegated to the archive; UnpackWorkbook treats a null result as
            // unsupported.
            return _archive.CreateEncoding(encodingName);
        }

        private static void ReadEncodingXml(Encoding encoding, XmlReader reader)
        {
            // An encoding that does not implement IXmlReadable is used as created, with no XML
            // read into it.
            var readable = encoding as IXmlReadable;

            if (readable != null)
                readable.ReadXml(reader);
        }

        #region Utility methods

        // utility method to read out values/types

        private DateTime? ReadValue(XElement tagElement, string attributeName)
        {
            return XmlAttributeReader.ReadDateTime(tagElement, attributeName);
        }
        
        /// <summary>
        /// Adds the text of each direct child of a sheets element under the container, in document
        /// order. Nothing is added when sheets is absent.
        /// </summary>
        private void ReadValue(XElement containerElement, ICollection<string> collection)
        {
            var workBookElement = containerElement.Element("sheets");

            if (workBookElement == null)
            {
                return;
            }

            foreach (var item in workBookElement.Elements())
            {
                if (item.Value == null)
                    continue;

                collection.Add(item.Value);
            }
        }

        private void ReadValue(XElement containerElement, ICollection<HiddenSheet> collection)
        {
            var hiddenSheetsElement = containerElement.Element("webHiddenSheets");

            if (hiddenSheetsElement == null)
            {
                return;
            }

            // Descendants finds webHiddenSheet elements at any depth under webHiddenSheets.
            foreach (var sheetElements in hiddenSheetsElement.Descendants("webHiddenSheet"))
            {
                var hiddenSheet = ReadHiddenSheet(sheetElements);

                if (hiddenSheet == null)
                    continue;

                // Label and Timestamp are set after ReadHiddenSheet returns, so they override
                // anything its XML read assigned.
                hiddenSheet.Label = XmlAttributeReader.ReadString(sheetElements, "name");
                hiddenSheet.Timestamp = XmlAttributeReader.ReadDateTime(sheetElements, "modified");

                collection.Add(hiddenSheet);
            }
        }

        private HiddenSheet ReadHiddenSheet(XElement element)
        {
            // The id attribute must be in the relationship namespace; an unqualified id does not
            // match and leads to the exception below.
            XAttribute idRef = element.Attribute(XName.Get("id", NamespaceLiterals.RelationshipId));

            if (idRef == null)
                throw new SpreadsheetException(SpreadsheetErrorCode.MissingRelationshipId);

            var idRefValue = idRef.Value;

            // The archive receives both the relationship id and the element's serialized XML.
            var defaultRecord = _archive.GetHiddenSheet(idRefValue, element.ToString());

            if (defaultRecord == null)
                throw new SpreadsheetException(string.Format("Hidden sheet '{0}' could not be found.", idRefValue));

            // Falls back to an adapter when the record is not itself readable. If neither gives a
            // target, the record is returned as the archive built it.
            IXmlReadable readable = defaultRecord as IXmlReadable ?? XmlReadableAdapter.Create(defaultRecord);

            if (readable == null)
                return defaultRecord;

            // The reader covers only this webHiddenSheet element and is disposed in finally even
            // if ReadXml throws.
            XmlReader reader = element.CreateReader();

            try
            {
                readable.ReadXml(reader);
            }
            finally
            {
                reader?.Dispose();
            }

            return defaultRecord;
        }

        private void ReadValue(XElement containerElement, ICollection<WorkbookExternalReference> collection)
        {
            var xExternalReferencesElement = containerElement.Element("externalReferences");

            if (xExternalReferencesElement == null)
            {
                return;
            }
            // Every direct child counts as one reference, whatever its element name.
            foreach (var externalReferenceElements in xExternalReferencesElement.Elements())
            {
                var externalReference = ReadExternalReference(externalReferenceElements);

                collection.Add(externalReference);
            }
        }

        private WorkbookExternalReference ReadExternalReference(XElement element)
        {
            // A missing or empty r:id throws InvalidOperationException, which ReadXml wraps.
            var value = XmlAttributeReader.ReadString(element, "r:id");

            if (String.IsNullOrEmpty(value))
                throw new InvalidOperationException("Missing reference ID");

            var defaultRecord = _archive.GetWorkbookExternalReference(value);

            // Target is the element's text content; Label comes from the name attribute.
            defaultRecord.Target = element.Value;
            defaultRecord.Label = XmlAttributeReader.ReadString(element, "name");

            return defaultRecord;
        }

        private void ReadValue(XElement containerElement, ICollection<OoXmlPivotTableCacheRecord> collection)
        {
            var pivotCachesElement = containerElement.Element("pivotCaches");

            if (pivotCachesElement == null)
            {
                return;
            }

            // Every direct child of pivotCaches yields one record, in document order.
            foreach (var pivotCacheElement in pivotCachesElement.Elements())
            {
                var pivotCache = ReadPivotCacheRecord(pivotCacheElement);

                collection.Add(pivotCache);
            }
        }

        private OoXmlPivotTableCacheRecord ReadPivotCacheRecord(XElement element)
        {
            // Same rule as for external references: a missing or empty r:id throws
            // InvalidOperationException, which ReadXml wraps.
            var value = XmlAttributeReader.ReadString(element, "r:id");

            if (String.IsNullOrEmpty(value))
                throw new InvalidOperationException("Missing reference ID");

            var defaultRecord = _archive.GetPivotTableCacheRecord(value);

            // These attributes overwrite fields on the record the archive returned. refreshedDate
            // is stored as Timestamp and refreshedBy as Label.
            defaultRecord.RefreshOnLoad = XmlAttributeReader.ReadBoolean(element, "refreshOnLoad");
            defaultRecord.SaveData = XmlAttributeReader.ReadBoolean(element, "saveData");
            defaultRecord.Timestamp = XmlAttributeReader.ReadDateTime(element, "refreshedDate");
            defaultRecord.CacheId = XmlAttributeReader.ReadInt32(element, "cacheId");
            defaultRecord.Label = XmlAttributeReader.ReadString(element, "refreshedBy");

            return defaultRecord;
        }
        #endregion
    }
}
