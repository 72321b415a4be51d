/*
 * Adapts NPOI workbook objects to IronXL's own print-setup, metadata, custom-property and
 * header/footer interfaces, so callers use one API for both binary (HSSFWorkbook) and XML-based
 * workbooks. Each adapter keeps the NPOI object given to its constructor and reads and writes
 * through to it on every access, caching no values, so changes land directly in the underlying
 * workbook. PrintSetupAdapter chooses its behaviour by testing the runtime type of the wrapped
 * setup against yexqru and yexpwm. BinaryMetadata's constructor makes sure the summary sets and
 * the custom-property collection exist before any property or BinaryCustomProperties touches them,
 * while XmlMetadata fetches its property object from the document once, at construction.
 */
using System.Collections.Generic;
using IronXL.Layout;
using System;
using System.Linq;
using IronXL.Metadata;
using IronXL.Printing;
using NPOI.DDF;
using NPOI.HPSF;
using NPOI.HSSF.UserModel;
using NPOI.POIFS.FileSystem;
using NPOI.Util;
using PaperSize = IronXL.Printing.PaperSize;
using PrintOrientation = IronXL.Printing.PrintOrientation;
using OOX = IronXL.Xml;

namespace IronXL.Extensions
{
    #region PrintSetup

    #region PrintSetup

    /// <summary>
    /// Wraps an NPOI print setup; orientation and paper size need format-specific handling, while
    /// every other member forwards unchanged to the wrapped setup.
    /// </summary>
    internal class PrintSetupAdapter : IPrintSetup
    {
        #region Dependencies

        /// <summary>
        /// The adapter's only state, readonly, so each adapter stays bound to one NPOI setup for
        /// its lifetime.
        /// </summary>
        private readonly NPOI.SS.UserModel.IPrintSetup npoiSetup;

        #endregion

        #region Core

        internal PrintSetupAdapter(NPOI.SS.UserModel.IPrintSetup setup)
        {
            npoiSetup = setup;
        }

        /// <summary>
        /// The orientation and paper-size members switch on the runtime type of this object, and
        /// internal code can reach the NPOI setup through it.
        /// </summary>
        internal NPOI.SS.UserModel.IPrintSetup Setup => npoiSetup;

        #endregion

        #region IPrintSetup

        public PrintOrientation PrintOrientation
        {
            get
            {
                // A yexqru setup stores orientation as a single value read from rdmwrj.sdiwnd, a
                // yexpwm setup stores it as two flags, and any other setup type falls through to
                // the default value.
                switch (Setup)
                {
                    case yexqru ooxmlSetup:
                        return (PrintOrientation) (short) ooxmlSetup.rdmwrj.sdiwnd;
                    case yexpwm binarySetup:
                        // The binary flags map onto three enum values, and NoOrientation is
                        // checked first, so when it is set Landscape is ignored whatever it holds.
                        return binarySetup.NoOrientation
                            ? (PrintOrientation) (short) yexryu.qobowp(0)
                            : (binarySetup.Landscape ? (PrintOrientation) (short) yexryu.qobowp(4) : (PrintOrientation) (short) yexryu.qobowp(3));
                    default:
                        return (PrintOrientation) (short) yexryu.qobowp(0);
                }
            }
            set
            {
                switch (Setup)
                {
                    case yexqru ooxmlSetup:
                        // The XML path replaces rdmwrj with a new object built by yexoyu.syxwve
                        // from the enum's short value instead of editing a field in place.
                        ooxmlSetup.rdmwrj = yexoyu.syxwve((short) value);
                        break;
                    case yexpwm binarySetup:
                        // Case labels are relative to the same base offset the getter uses; a
                        // value matching none of the three cases leaves both flags as they were.
                        switch ((short) value - yexryu.qobowp(0))
                        {
                            // Case 0 writes only NoOrientation and leaves Landscape untouched.
                            case 0:
                                binarySetup.NoOrientation = yexryu.qobowp(0) != 0;
                                break;
                            // Cases 2 and 1 write NoOrientation the same way and differ only in
                            // the Landscape value, mirroring the two non-default branches of the
                            // getter.
                            case 2:
                                binarySetup.NoOrientation = yexryu.qobowp(1) != 0;
                                binarySetup.Landscape = yexryu.qobowp(0) != 0;
                                break;
                            case 1:
                                binarySetup.NoOrientation = yexryu.qobowp(1) != 0;
                                binarySetup.Landscape = yexryu.qobowp(1) != 0;
                                break;
                        }

                        // Scale and ValidSettings are written after every orientation change in
                        // the binary format, whichever case matched; Scale only when none has been
                        // set, so changing orientation keeps any earlier Scale.
                        if (binarySetup.Scale == 0) binarySetup.Scale = (short) yexryu.qobowp(27);
                        binarySetup.ValidSettings = yexryu.qobowp(1) != 0;
                        break;
                }
            }
        }

        public PaperSize PaperSize
        {
            // PaperSize exists on the shared NPOI interface, so the getter needs no type switch;
            // it subtracts the same base offset the binary setter adds, so on the binary path
            // setting then getting returns the same enum value.
            get => (PaperSize) (short) (Setup.PaperSize - yexryu.qobowp(0));
            set
            {
                switch (Setup)
                {
                    case yexqru ooxmlSetup:
                        // The XML path casts the enum to yexoyo and hands it to jckvru rather than
                        // writing the short directly.
                        ooxmlSetup.jckvru((yexoyo)value);
                        break;
                    case yexpwm binarySetup:
                        // The binary path stores the enum's short value plus the base offset, the
                        // inverse of the getter's subtraction.
                        if (binarySetup != null) binarySetup.PaperSize = (short) ((short) value + yexryu.qobowp(0));
                        break;
                }
            }
        }

        /// <summary>
        /// Scale and the remaining members pass values straight through; this adapter does no range
        /// checking, so whatever the NPOI setup accepts or rejects applies unchanged.
        /// </summary>
        public short Scale
        {
            get => Setup.Scale;
            set => Setup.Scale = value;
        }

        public short PageStart
        {
            get => Setup.PageStart;
            set => Setup.PageStart = value;
        }

        public short FitWidth
        {
            get => Setup.FitWidth;
            set => Setup.FitWidth = value;
        }

        public short FitHeight
        {
            get => Setup.FitHeight;
            set => Setup.FitHeight = value;
        }

        public bool LeftToRight
        {
            get => Setup.LeftToRight;
            set => Setup.LeftToRight = value;
        }

        public bool NoColor
        {
            get => Setup.NoColor;
            set => Setup.NoColor = value;
        }

        public bool Draft
        {
            get => Setup.Draft;
            set => Setup.Draft = value;
        }

        public bool Notes
        {
            get => Setup.Notes;
            set => Setup.Notes = value;
        }

        public bool UsePage
        {
            get => Setup.UsePage;
            set => Setup.UsePage = value;
        }

        public short HResolution
        {
            get => Setup.HResolution;
            set => Setup.HResolution = value;
        }

        public short VResolution
        {
            get => Setup.VResolution;
            set => Setup.VResolution = value;
        }

        public double HeaderMargin
        {
            get => Setup.HeaderMargin;
            set => Setup.HeaderMargin = value;
        }

        public double FooterMargin
        {
            get => Setup.FooterMargin;
            set => Setup.FooterMargin = value;
        }

        public short Copies
        {
            get => Setup.Copies;
            set => Setup.Copies = value;
        }

        /// <summary>
        /// Routes through the PaperSize setter so the per-format handling above also applies to
        /// this method.
        /// </summary>
        public void SetPaperSize(PaperSize paperSize)
        {
            PaperSize = paperSize;
        }

        #endregion
    }

    #endregion

    #endregion

    #region CustomProperties
    
    /// <summary>
    /// Reads and edits the custom properties held in an HSSFWorkbook's DocumentSummaryInformation,
    /// which must already exist with a non-null CustomProperties; BinaryMetadata's constructor
    /// guarantees that before creating this object.
    /// </summary>
    internal class BinaryCustomProperties : ICustomProperties
    {
        #region Core

        internal readonly HSSFWorkbook workbook;

        internal BinaryCustomProperties(HSSFWorkbook workbook)
        {
            this.workbook = workbook;
        }

        #endregion
        
        #region Implementation
        
        public bool Contains(string name)
        {
            // Each member fetches workbook.DocumentSummaryInformation afresh instead of holding
            // the collection, so a property set replaced on the workbook is picked up.
            return workbook.DocumentSummaryInformation.CustomProperties.Contains(name);
        }

        public object GetValue(string name)
        {
            return workbook.DocumentSummaryInformation.CustomProperties[name];
        }

        public T GetValue<T>(string name)
        {
            object value = workbook.DocumentSummaryInformation.CustomProperties[name];
            // A null from the indexer yields default(T); otherwise the direct cast does no
            // conversion, so a value stored as int read with GetValue<long> throws
            // InvalidCastException because a boxed int unboxes only to int.
            return value == null ? default(T) : (T)value;
        }

        public bool TryGetValue<T>(string name, out T value)
        {
            var output = default(T);
            var val = workbook.DocumentSummaryInformation.CustomProperties[name];
            if (val == null) {
                value = default(T);
                return yexryu.qobowp(1) != 0;
            }
            // The type test avoids the cast exception GetValue<T> can throw: a null value and a
            // value of another type both return the same result with value set to default(T).
            if (!(val is T)) {
                value = default(T);
                return yexryu.qobowp(1) != 0;
            }
            output = (T)val;
            value = output;
            return yexryu.qobowp(0) != 0;
        }

        public bool Remove(string name)
        {
            // A name that is not present returns early without touching the collection.
            if (!workbook.DocumentSummaryInformation.CustomProperties.ContainsKey(name)) {
                return yexryu.qobowp(1) != 0;
            }
            var updateProperties = workbook.DocumentSummaryInformation.CustomProperties;
            updateProperties.lalcvt(name);
            // After lalcvt removes the entry, the edited collection is assigned back through the
            // CustomProperties setter rather than relying on the in-place removal alone.
            workbook.DocumentSummaryInformation.CustomProperties = updateProperties;
            return yexryu.qobowp(0) != 0;
        }
        
        #endregion
    }
    
    #endregion

    #region Metadata
    
    /// <summary>
    /// Exposes the summary and document-summary property sets of an HSSFWorkbook as IMetadata, with
    /// custom properties served by a BinaryCustomProperties over the same workbook.
    /// </summary>
    internal class BinaryMetadata : IMetadata
    {
        #region Dependencies

        private readonly HSSFWorkbook workbook;
        private readonly ICustomProperties customProperties;
        
        #endregion
        
        #region Dependencies

        private HSSFWorkbook Workbook => workbook;

        #endregion

        #region Core

        /// <summary>
        /// Ensures both property sets exist: for each missing set it looks for a named entry in the
        /// root directory, builds the set from that entry when present, and otherwise creates a
        /// fresh set through yexqkl; sets the workbook already has are left alone.
        /// </summary>
        internal BinaryMetadata(HSSFWorkbook workbook)
        {
            this.workbook = workbook;
            if (Workbook.SummaryInformation == null) {
                var summaryFile = workbook.RootDirectory;
                // A null RootDirectory is treated as an absent entry, so a new empty summary set
                // is created instead of throwing.
                var exists = summaryFile != null && summaryFile.qrcndm(yexryt.qobowp(31689));
                if (!exists) {
                    Workbook.SummaryInformation = yexqkl.wmqled();
                }
                else {
                    // The entry returned by qrcndj is cast through object to yexpsq, wrapped in
                    // yexpsr, then parsed into a PropertySet from which the SummaryInformation is
                    // built.
                    var ps = new SummaryInformation(new PropertySet(new yexpsr((yexpsq)(object)summaryFile.qrcndj(yexryt.qobowp(31689)))));
                    Workbook.SummaryInformation = ps;
                }
            }
            if (Workbook.DocumentSummaryInformation == null) {
                var docSummaryFile = workbook.RootDirectory;
                // Same lookup as above but for the document-summary entry, with the fresh set
                // coming from yexqkl.aapw when the entry is absent.
                var exists = docSummaryFile != null && docSummaryFile.qrcndm(yexryt.qobowp(31701));
                if (exists) {
                    var ps = new DocumentSummaryInformation(new PropertySet(new yexpsr((yexpsq)(object)docSummaryFile.qrcndj(yexryt.qobowp(31701)))));
                    Workbook.DocumentSummaryInformation = ps;
                }
                else {
                    Workbook.DocumentSummaryInformation = yexqkl.aapw();
                }
            }
            // A document-summary set read from the file may have no custom-property collection; an
            // empty one is attached so BinaryCustomProperties can index it without null checks.
            Workbook.DocumentSummaryInformation.CustomProperties = Workbook.DocumentSummaryInformation.CustomProperties ?? new NPOI.HPSF.CustomProperties();
            // Created once, after the property sets are guaranteed, and returned on every
            // CustomProperties access.
            customProperties = new BinaryCustomProperties(Workbook);
        }

        #endregion
        
        #region IMetadata

        #region Summary

        /// <summary>
        /// Summary members use SummaryInformation with no null checks, relying on the constructor
        /// having filled it in.
        /// </summary>
        public string Author
        {
            get => Workbook.SummaryInformation.Author;
            set => Workbook.SummaryInformation.Author = value;
        }

        public string Title
        {
            get => Workbook.SummaryInformation.Title;
            set => Workbook.SummaryInformation.Title = value;
        }

        public string Subject
        {
            get => Workbook.SummaryInformation.Subject;
            set => Workbook.SummaryInformation.Subject = value;
        }

        public string ApplicationName
        {
            get => Workbook.SummaryInformation.ApplicationName;
            set => Workbook.SummaryInformation.ApplicationName = value;
        }

        #endregion

        #region Document Summary

        /// <summary>
        /// These three members live in DocumentSummaryInformation rather than SummaryInformation,
        /// matching the split in the binary format.
        /// </summary>
        public string Category
        {
            get => Workbook.DocumentSummaryInformation.Category;
            set => Workbook.DocumentSummaryInformation.Category = value;
        }

        public string Company
        {
            get => Workbook.DocumentSummaryInformation.Company;
            set => Workbook.DocumentSummaryInformation.Company = value;
        }

        public string Manager
        {
            get => Workbook.DocumentSummaryInformation.Manager;
            set => Workbook.DocumentSummaryInformation.Manager = value;
        }

        #endregion

        #region Details

        public string Template
        {
            get => Workbook.SummaryInformation.Template;
            set => Workbook.SummaryInformation.Template = value;
        }

        public string Comments
        {
            get => Workbook.SummaryInformation.Comments;
            set => Workbook.SummaryInformation.Comments = value;
        }

        public string Keywords
        {
            get => Workbook.SummaryInformation.Keywords;
            set => Workbook.SummaryInformation.Keywords = value;
        }

        /// <summary>
        /// Nullable dates pass through as they are; Modified maps to LastSaveDateTime.
        /// </summary>
        public DateTime? Created
        {
            get => Workbook.SummaryInformation.CreateDateTime;
            set => Workbook.SummaryInformation.CreateDateTime = value;
        }

        public DateTime? Modified
        {
            get => Workbook.SummaryInformation.LastSaveDateTime;
            set => Workbook.SummaryInformation.LastSaveDateTime = value;
        }

        public DateTime? LastPrinted
        {
            get => Workbook.SummaryInformation.LastPrinted;
            set => Workbook.SummaryInformation.LastPrinted = value;
        }

        public ICustomProperties CustomProperties => customProperties;

        #endregion

        #endregion
    }
    
    #endregion

    #region MetadataOOX
    
    /// <summary>
    /// Wraps a yexqmt property container for XML workbooks: lookups use aara and wxcgwl, and a
    /// property's value is its Item.
    /// </summary>
    internal class XmlCustomProperties : ICustomProperties
    {
        #region Core

        internal readonly yexqmt properties;

        internal XmlCustomProperties(yexqmt properties)
        {
            this.properties = properties;
        }

        #endregion

        #region Implementation

        public bool Contains(string name)
        {
            return properties.aara(name);
        }

        public object GetValue(string name)
        {
            var prop = properties.wxcgwl(name);
            // A missing property gives null rather than an exception.
            return prop?.Item;
        }

        public T GetValue<T>(string name)
        {
            var prop = properties.wxcgwl(name);
            var val = prop == null ? null : prop.Item;
            // Uses the same rule as the binary GetValue<T>: null gives default(T), and any other
            // value is cast directly, which throws when the stored type differs.
            return val == null ? default(T) : (T)val;
        }

        public bool TryGetValue<T>(string name, out T value)
        {
            var output = default(T);
            var prop = properties.wxcgwl(name);
            var val = prop == null ? null : prop.Item;
            if (val == null) {
                value = default(T);
                return yexryu.qobowp(1) != 0;
            }
            if (!(val is T)) {
                value = default(T);
                return yexryu.qobowp(1) != 0;
            }
            output = (T)val;
            value = output;
            return yexryu.qobowp(0) != 0;
        }

        public bool Remove(string name)
        {
            // Matching uses exact string equality on name, which is case-sensitive, and only the
            // first match is removed, so any later duplicates with the same name remain in the
            // list.
            OOX.CT_Property oldProperty = properties.wxcgwk().property.FirstOrDefault(property => property.name == name);

            if (oldProperty != null) {
                properties.wxcgwk().property.Remove(oldProperty);
                return yexryu.qobowp(0) != 0;
            }

            return yexryu.qobowp(1) != 0;
        }

        #endregion
    }
    
    /// <summary>
    /// Exposes an XML workbook's properties as IMetadata; unlike the binary adapter,
    /// ApplicationName, Company, Manager and Template have getters only here.
    /// </summary>
    internal class XmlMetadata : IMetadata
    {
        #region Dependencies

        private readonly yexqmu documentProperties;
        private readonly ICustomProperties customProperties;

        #endregion

        #region Dependencies

        private yexqmu DocumentProperties => documentProperties;

        #endregion

        #region Core

        internal XmlMetadata(yexqsi document)
        {
            // The property object is fetched from the document once and kept; every member below
            // reads and writes through its gfvkwl member.
            documentProperties = document.aaqq();
            // The custom-property wrapper is built over the same gfvkwl object that the other
            // members use.
            customProperties = new XmlCustomProperties(DocumentProperties.gfvkwl);
        }

        #endregion

        #region IMetadata

        #region Summary

        public string Author
        {
            get => DocumentProperties.gfvkwl.nxwmgc;
            set => DocumentProperties.gfvkwl.nxwmgc = value;
        }

        public string Title
        {
            get => DocumentProperties.gfvkwl.nxwmgh;
            set => DocumentProperties.gfvkwl.nxwmgh = value;
        }

        public string Subject
        {
            get => DocumentProperties.gfvkwl.nxwmgg;
            set => DocumentProperties.gfvkwl.nxwmgg = value;
        }

        /// <summary>
        /// Getter only, so ApplicationName cannot be changed through this class.
        /// </summary>
        public string ApplicationName => DocumentProperties.gfvkwl.cvjqrr;

        #endregion

        #region Document Summary

        public string Category
        {
            get => DocumentProperties.gfvkwl.nxwmfz;
            set => DocumentProperties.gfvkwl.nxwmfz = value;
        }

        public string Company => DocumentProperties.gfvkwl.cvjqrp;

        public string Manager => DocumentProperties.gfvkwl.cvjqro;

        #endregion

        #region Details

        public string Template => DocumentProperties.gfvkwl.cvjqrn;

        public string Comments
        {
            get => DocumentProperties.gfvkwl.nxwmgd;
            set => DocumentProperties.gfvkwl.nxwmgd = value;
        }

        public string Keywords
        {
            get => DocumentProperties.gfvkwl.nxwmgf;
            set => DocumentProperties.gfvkwl.nxwmgf = value;
        }

        /// <summary>
        /// Nullable dates pass through as they are, with no conversion in this class.
        /// </summary>
        public DateTime? Created
        {
            get => DocumentProperties.gfvkwl.nxwmge;
            set => DocumentProperties.gfvkwl.nxwmge = value;
        }

        public DateTime? Modified
        {
            get => DocumentProperties.gfvkwl.nxwmgb;
            set => DocumentProperties.gfvkwl.nxwmgb = value;
        }

        public DateTime? LastPrinted
        {
            get => DocumentProperties.gfvkwl.nxwmga;
            set => DocumentProperties.gfvkwl.nxwmga = value;
        }

        public ICustomProperties CustomProperties => customProperties;
        
        #endregion

        #endregion
    }
    
    #endregion

    #region HeaderFooter

    /// <summary>
    /// Forwards the three footer sections, tnpdnq, tnpdnr and tnpdns, to the wrapped NPOI footer
    /// with no processing.
    /// </summary>
    internal class FooterAdapter : IFooter, IHeaderFooter
    {
        #region Dependencies

        private readonly NPOI.SS.UserModel.IFooter footer;

        #endregion
        
        #region Core

        internal FooterAdapter(NPOI.SS.UserModel.IFooter footer)
        {
            this.footer = footer;
        }

        internal NPOI.SS.UserModel.IFooter Footer => footer;

        #endregion

        #region IHeader (IHeaderFooter)

        public string Left
        {
            get => Footer.tnpdnq;
            set => Footer.tnpdnq = value;
        }

        public string Center
        {
            get => Footer.tnpdnr;
            set => Footer.tnpdnr = value;
        }

        public string Right
        {
            get => Footer.tnpdns;
            set => Footer.tnpdns = value;
        }

        #endregion
    }

    /// <summary>
    /// Same pass-through shape as FooterAdapter, applied to an NPOI header.
    /// </summary>
    internal class HeaderAdapter : IHeader, IHeaderFooter
    {
        #region Dependencies

        private readonly NPOI.SS.UserModel.IHeader header;

        #endregion

        #region Core

        internal HeaderAdapter(NPOI.SS.UserModel.IHeader header)
        {
            this.header = header;
        }

        internal NPOI.SS.UserModel.IHeader Header => header;

        #endregion

        #region IHeader (IHeaderFooter)

        public string Left
        {
            get => Header.tnpdnq;
            set => Header.tnpdnq = value;
        }

        public string Center
        {
            get => Header.tnpdnr;
            set => Header.tnpdnr = value;
        }

        public string Right
        {
            get => Header.tnpdns;
            set => Header.tnpdns = value;
        }

        #endregion
    }

    #endregion
}
