/*
 * Adapts NPOI workbook objects to IronXL's metadata, custom-property, header/footer and
 * print-setup interfaces, forwarding every read and write to the wrapped NPOI object rather than
 * keeping copies. The HSSF classes work on the binary workbook's two OLE property sets,
 * SummaryInformation and DocumentSummaryInformation. NpoiMetadata's constructor makes sure both
 * sets exist before any getter runs, then builds an NpoiCustomProperties over the same workbook.
 * The XML classes read one POIXMLProperties object taken from an XSSFWorkbook. NpoiPrintSetup
 * passes most settings straight through, but converts orientation and paper size differently
 * depending on the concrete NPOI print-setup type.
 */
using System;
using System.ComponentModel;
using NPOI.HPSF;
using NPOI.HSSF.UserModel;
using NPOI.POIFS.FileSystem;
using IronXL.Layout;
using IronXL.Printing;

namespace IronXL.Extensions
{
        using System;
        using System.Collections.Generic;
        using IronXL.Metadata;
        using NPOI.HSSF.UserModel;

        /// <summary>
        /// Splits IMetadata across the workbook's two property sets. Author, Title, Subject,
        /// ApplicationName, Template, Comments, Keywords and the three dates live in
        /// SummaryInformation; Category, Company and Manager live in DocumentSummaryInformation.
        /// </summary>
        internal class NpoiMetadata : IMetadata
        {
                /// <summary>
                /// Shared with the NpoiCustomProperties built in the constructor, so both wrappers
                /// read and write the same property sets.
                /// </summary>
                private readonly HSSFWorkbook _workbook;
                /// <summary>
                /// Created once in the constructor; the CustomProperties getter returns this same
                /// instance on every call.
                /// </summary>
                private readonly ICustomProperties customProperties;

                private HSSFWorkbook Workbook => _workbook;

                internal NpoiMetadata(HSSFWorkbook workbook)
                {
                        _workbook = workbook;

                        // Runs only when the workbook has no summary set attached. It first tries
                        // to parse the standard stream from the root directory so values stored in
                        // the file are kept, and otherwise attaches an empty set. Without either
                        // branch, every SummaryInformation-backed getter and setter below would
                        // throw NullReferenceException.
                        if (Workbook.SummaryInformation == null)
                        {
                                var dir = workbook.RootDirectory;

                                if (dir != null && dir.HasEntry(SummaryInformation.DEFAULT_STREAM_NAME))
                                {
                                        // The directory entry is cast to DocumentNode so its bytes
                                        // can be opened as a DocumentInputStream and parsed into a
                                        // PropertySet.
                                        Workbook.SummaryInformation = new SummaryInformation(new PropertySet(new DocumentInputStream((DocumentNode)dir.GetEntry(SummaryInformation.DEFAULT_STREAM_NAME))));
                                }
                                else
                                {
                                        Workbook.SummaryInformation = PropertySetFactory.NewSummaryInformation();
                                }
                        }

                        // Same fallback for the document summary set, which holds Category,
                        // Company, Manager and the custom property dictionary used by
                        // NpoiCustomProperties.
                        if (Workbook.DocumentSummaryInformation == null)
                        {
                                var dir = workbook.RootDirectory;

                                if (dir != null && dir.HasEntry(DocumentSummaryInformation.DEFAULT_STREAM_NAME))
                                {
                                        Workbook.DocumentSummaryInformation = new DocumentSummaryInformation(new PropertySet(new DocumentInputStream((DocumentNode)dir.GetEntry(DocumentSummaryInformation.DEFAULT_STREAM_NAME))));
                                }
                                else
                                {
                                        Workbook.DocumentSummaryInformation = PropertySetFactory.NewDocumentSummaryInformation();
                                }
                        }

                        // After this point the custom property dictionary is guaranteed non-null,
                        // so NpoiCustomProperties can index it without null checks.
                        var info = Workbook.DocumentSummaryInformation;
                        var customInfo = Workbook.DocumentSummaryInformation.CustomProperties;

                        if (customInfo == null)
                        {
                                customInfo = new CustomProperties();
                        }

                        // Assigned back whether or not a new dictionary was created, so the set
                        // and the wrapper refer to the same dictionary object.
                        info.CustomProperties = customInfo;

                        // The wrapper receives the workbook, not the dictionary, so each of its
                        // calls looks up DocumentSummaryInformation.CustomProperties fresh.
                        customProperties = new NpoiCustomProperties(Workbook);
                }

                #region Implementation of IMetadata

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
                /// Created maps to CreateDateTime and Modified maps to LastSaveDateTime.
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
        }

        internal partial class NpoiCustomProperties : ICustomProperties
        {
                /// <summary>
                /// Every member reaches the dictionary through this workbook. It assumes
                /// CustomProperties was made non-null, as NpoiMetadata's constructor does; on a
                /// workbook without that dictionary, each call throws NullReferenceException.
                /// </summary>
                internal readonly HSSFWorkbook _workbook;

                internal NpoiCustomProperties(HSSFWorkbook workbook)
                {
                        _workbook = workbook;
                }

                #region Implementation of ICustomProperties

                public bool Contains(string name)
                {
                        return _workbook.DocumentSummaryInformation
                                .CustomProperties.Contains(name);
                }

                public object GetValue(string name)
                {
                        return _workbook.DocumentSummaryInformation
                                .CustomProperties[name];
                }

                /// <summary>
                /// A null lookup becomes default(T) before the cast, so GetValue&lt;int&gt; on a
                /// missing name returns 0 instead of failing to unbox null. A stored value of
                /// another type still throws: a boxed int read as long raises InvalidCastException,
                /// because unboxing needs the exact type.
                /// </summary>
                public T GetValue<T>(string name)
                {
                        var result = _workbook.DocumentSummaryInformation
                                .CustomProperties[name];

                        if (result == null)
                        {
                                result = default(T);
                        }

                        return (T)result;
                }

                /// <summary>
                /// Unlike GetValue&lt;T&gt;, this never throws on a type mismatch. Both a missing
                /// name and a wrong type return false and set value to default(T). The is T check
                /// uses exact boxed types, so an int property asked for as long returns false with
                /// value 0.
                /// </summary>
                public bool TryGetValue<T>(string name, out T value)
                {
                        T readValue = default(T);

                        var untypedValue = _workbook.DocumentSummaryInformation
                                .CustomProperties[name];

                        if (untypedValue == null)
                        {
                                value = default(T);

                                return false;
                        }

                        if (!(untypedValue is T))
                        {
                                value = default(T);
                                return false;
                        }

                        readValue = (T)untypedValue;

                        value = readValue;

                        return true;
                }

                /// <summary>
                /// ContainsKey is checked first, so an absent name returns false and changes
                /// nothing. The dictionary is changed in place, then assigned back through the
                /// CustomProperties setter.
                /// </summary>
                public bool Remove(string name)
                {
                        if (_workbook.DocumentSummaryInformation
                                .CustomProperties
                                .ContainsKey(name))
                        {
                                var customProperties =  _workbook.DocumentSummaryInformation
                                        .CustomProperties;

                                customProperties.Remove(name);

                                _workbook.DocumentSummaryInformation
                                        .CustomProperties = customProperties;

                                return true;
                        }

                        return false;
                }

                #endregion

        }

        /// <summary>
        /// Holds no state of its own: Left, Center and Right read and write the wrapped NPOI
        /// header's sections directly, so changes show up on the sheet right away.
        /// </summary>
        internal class NpoiHeader : IronXL.Layout.IHeader, IronXL.Layout.IHeaderFooter
        {
                private readonly NPOI.SS.UserModel.IHeader _header;

                /// <summary>
                /// Exposed to other internal code that needs the underlying NPOI header.
                /// </summary>
                internal NPOI.SS.UserModel.IHeader Header => _header;

                internal NpoiHeader(NPOI.SS.UserModel.IHeader header)
                {
                        _header = header;
                }

                #region Implementation of IHeader

                public string Left { get => Header.Left; set => Header.Left = value; }
                public string Center { get => Header.Center; set => Header.Center = value; }
                public string Right { get => Header.Right; set => Header.Right = value; }

                #endregion
        }

        /// <summary>
        /// Mirrors NpoiHeader for the footer, forwarding the three section strings to the wrapped
        /// NPOI footer.
        /// </summary>
        internal class NpoiFooter : IronXL.Layout.IFooter, IronXL.Layout.IHeaderFooter
        {
                private readonly NPOI.SS.UserModel.IFooter _footer;

                internal NPOI.SS.UserModel.IFooter Footer => _footer;

                internal NpoiFooter(NPOI.SS.UserModel.IFooter footer)
                {
                        _footer = footer;
                }

                #region Implementation of IFooter

                public string Left { get => Footer.Left; set => Footer.Left = value; }
                public string Center { get => Footer.Center; set => Footer.Center = value; }
                public string Right { get => Footer.Right; set => Footer.Right = value; }

                #endregion
        }

        /// <summary>
        /// Converts between IronXL print settings and NPOI's IPrintSetup. Only orientation and
        /// paper size need conversion; the other members pass values through unchanged.
        /// </summary>
        internal class NpoiPrintSetup : IronXL.Printing.IPrintSetup
        {

                /// <summary>
                /// All settings live on this NPOI object; the wrapper keeps no copy.
                /// </summary>
                private readonly NPOI.SS.UserModel.IPrintSetup _printSetup;


                internal NPOI.SS.UserModel.IPrintSetup PrintSetup
                        => _printSetup;

                internal NpoiPrintSetup(NPOI.SS.UserModel.IPrintSetup printSetup)
                {
                        _printSetup = printSetup;
                }


                #region Implementation of IPrintSetup

                /// <summary>
                /// HSSFCustomPrintSetup is tested first, so it takes precedence over the plain
                /// HSSFPrintSetup branch. Its orientation number is cast straight to the IronXL
                /// enum, so the two enums' numeric values must line up. For HSSFPrintSetup, the
                /// NoOrientation flag wins over Landscape. Any other implementation reports
                /// NoOrientation.
                /// </summary>
                public IronXL.Printing.PrintOrientation PrintOrientation
                {
                        get
                        {
                                if (PrintSetup is HSSFCustomPrintSetup customPrintSetup)
                                {
                                        return (IronXL.Printing.PrintOrientation)(short)customPrintSetup.PrinterPaperOrientation.Value;
                                }

                                if (PrintSetup is HSSFPrintSetup printSetup)
                                {
                                        if (printSetup.NoOrientation)
                                        {
                                                return IronXL.Printing.PrintOrientation.NoOrientation;
                                        }

                                        if (printSetup.Landscape)
                                        {
                                                return IronXL.Printing.PrintOrientation.Landscape;
                                        }
                                        else
                                        {
                                                return IronXL.Printing.PrintOrientation.Portrait;
                                        }
                                }
                                else
                                {
                                        return IronXL.Printing.PrintOrientation.NoOrientation;
                                }

                        }
                        // The custom setup takes the IronXL enum's number through
                        // PrinterPaperOrientation.ValueOf. The plain HSSF setup translates it into
                        // two flags. Choosing NoOrientation leaves Landscape as it was, which does
                        // not matter because the getter checks NoOrientation first. Other setup
                        // types ignore the assignment.
                        set
                        {
                                if (PrintSetup is HSSFCustomPrintSetup hSSFCustomPrintSetup)
                                {
                                        hSSFCustomPrintSetup.PrinterPaperOrientation = NPOI.SS.UserModel.PrinterPaperOrientation.ValueOf((short)value);
                                        return;
                                }
                                else
                                {
                                        if (PrintSetup is HSSFPrintSetup hSSFPrintSetup)
                                        {
                                                switch (value)
                                                {
                                                        case IronXL.Printing.PrintOrientation.NoOrientation:
                                                                hSSFPrintSetup.NoOrientation = true;
                                                                break;
                                                        case IronXL.Printing.PrintOrientation.Portrait:
                                                                hSSFPrintSetup.NoOrientation = false;
                                                                hSSFPrintSetup.Landscape = false;
                                                                break;
                                                        case IronXL.Printing.PrintOrientation.Landscape:
                                                                hSSFPrintSetup.NoOrientation = false;
                                                                hSSFPrintSetup.Landscape = true;
                                                                break;
                                                }
                                                // Cleared after every HSSF assignment, including
                                                // values outside the three cases that change no
                                                // flag.
                                                hSSFPrintSetup.ValidSettings = false;
                                        }
                                }
                        }
                }

                /// <summary>
                /// The getter assumes NPOI numbers paper sizes one higher than IronXL: an NPOI
                /// value of 9 reads as IronXL 8. The plain HSSF setter adds the 1 back, so 8 is
                /// stored as 9. The custom-setup path passes the IronXL number unchanged to
                /// SetPaperSize, and other setup types ignore the assignment.
                /// </summary>
                public IronXL.Printing.PaperSize PaperSize
                {
                        get => (IronXL.Printing.PaperSize)(short)(PrintSetup.PaperSize - 1);
                        set
                        {
                                if (PrintSetup is HSSFCustomPrintSetup hSSFCustomPrintSetup)
                                        hSSFCustomPrintSetup.SetPaperSize((NPOI.SS.UserModel.PaperSize)(int)value);
                                else if (PrintSetup is HSSFPrintSetup hSSFPrintSetup)
                                        hSSFPrintSetup.PaperSize = (short)((short)value + 1);
                        }
                }

                /// <summary>
                /// These pass values through with no range checks here; whatever limits apply are
                /// enforced, if at all, by the NPOI object.
                /// </summary>
                public short Scale { get => PrintSetup.Scale; set => PrintSetup.Scale = value; }
                public short PageStart { get => PrintSetup.PageStart; set => PrintSetup.PageStart = value; }
                public short FitWidth { get => PrintSetup.FitWidth; set => PrintSetup.FitWidth = value; }
                public short FitHeight { get => PrintSetup.FitHeight; set => PrintSetup.FitHeight = value; }
                public bool LeftToRight { get => PrintSetup.LeftToRight; set => PrintSetup.LeftToRight = value; }
                public bool NoColor { get => PrintSetup.NoColor; set => PrintSetup.NoColor = value; }
                public bool Draft { get => PrintSetup.Draft; set => PrintSetup.Draft = value; }
                public bool Notes { get => PrintSetup.Notes; set => PrintSetup.Notes = value; }
                public bool UsePage { get => PrintSetup.UsePage; set => PrintSetup.UsePage = value; }
                public short HResolution { get => PrintSetup.HResolution; set => PrintSetup.HResolution = value; }
                public short VResolution { get => PrintSetup.VResolution; set => PrintSetup.VResolution = value; }
                public double HeaderMargin { get => PrintSetup.HeaderMargin; set => PrintSetup.HeaderMargin = value; }
                public double FooterMargin { get => PrintSetup.FooterMargin; set => PrintSetup.FooterMargin = value; }
                public short Copies { get => PrintSetup.Copies; set => PrintSetup.Copies = value; }

                /// <summary>
                /// Routes through the PaperSize setter so both entry points share the same
                /// type-dependent conversion.
                /// </summary>
                public void SetPaperSize(IronXL.Printing.PaperSize paperSize)
                {
                        PaperSize = paperSize;
                }

                #endregion


        }

        internal partial class NpoiXmlCustomProperties : ICustomProperties
        {
                /// <summary>
                /// Wraps the XML custom property collection directly, unlike the HSSF version,
                /// which looks its dictionary up through the workbook on every call.
                /// </summary>
                internal readonly POIXMLCustomProperties _customProperties;

                internal NpoiXmlCustomProperties(POIXMLCustomProperties customProperties)
                {
                        _customProperties = customProperties;
                }

                #region Implementation of ICustomProperties

                public bool Contains(string name)
                {
                        return _customProperties.Contains(name);
                }

                /// <summary>
                /// An absent name gives a null property and this returns null; otherwise it returns
                /// the property's Item.
                /// </summary>
                public object GetValue(string name)
                {
                        var property = _customProperties.GetProperty(name);

                        if (property == null)
                        {
                                return null;
                        }

                        return property.Item;
                }

                /// <summary>
                /// Same null-to-default rule as the HSSF version: a missing name yields default(T),
                /// but a stored value of another type makes the final cast throw
                /// InvalidCastException.
                /// </summary>
                public T GetValue<T>(string name)
                {
                        var property = _customProperties.GetProperty(name);

                        object result = property != null ? property.Item : null;

                        if (result == null)
                        {
                                result = default(T);
                        }

                        return (T)result;
                }

                /// <summary>
                /// Returns false with default(T) both for a missing property and for an Item that
                /// is not exactly a T, so callers can probe without catching exceptions.
                /// </summary>
                public bool TryGetValue<T>(string name, out T value)
                {
                        var property = _customProperties.GetProperty(name);

                        object untypedValue = property != null ? property.Item : null;

                        if (untypedValue == null)
                        {
                                value = default(T);
                                return false;
                        }

                        if (!(untypedValue is T))
                        {
                                value = default(T);
                                return false;
                        }

                        value = (T)untypedValue;

                        return true;
                }

                #endregion
        }

        /// <summary>
        /// Maps IMetadata onto the XML package properties. Most fields come from CoreProperties,
        /// and Author and Comments are stored as Creator and Description. ApplicationName, Company,
        /// Manager and Template come from ExtendedProperties and are read-only in this class.
        /// </summary>
        internal class NpoiXmlMetadata : IMetadata
        {
                /// <summary>
                /// Fetched once in the constructor; all later reads and writes go to this same
                /// object.
                /// </summary>
                private readonly POIXMLProperties _properties;
                private readonly ICustomProperties customProperties;

                private POIXMLProperties Properties => _properties;

                /// <summary>
                /// GetProperties is called once here, and the custom-property wrapper is built from
                /// that same result, so both views share one properties object.
                /// </summary>
                internal NpoiXmlMetadata(XSSFWorkbook workbook)
                {
                        _properties = workbook.GetProperties();
                        customProperties = new NpoiXmlCustomProperties(Properties.CustomProperties);
                }

                #region Implementation of IMetadata

                public string Author
                {
                        get => Properties.CoreProperties.Creator;
                        set => Properties.CoreProperties.Creator = value;
                }

                public string Title
                {
                        get => Properties.CoreProperties.Title;
                        set => Properties.CoreProperties.Title = value;
                }

                public string Subject
                {
                        get => Properties.CoreProperties.Subject;
                        set => Properties.CoreProperties.Subject = value;
                }

                /// <summary>
                /// Read-only here: only a getter is defined, so values set elsewhere on the
                /// extended properties are just reported.
                /// </summary>
                public string ApplicationName => Properties.ExtendedProperties.Application;

                public string Category
                {
                        get => Properties.CoreProperties.Category;
                        set => Properties.CoreProperties.Category = value;
                }

                public string Company => Properties.ExtendedProperties.Company;

                public string Manager => Properties.ExtendedProperties.Manager;

                public string Template => Properties.ExtendedProperties.Template;

                /// <summary>
                /// Comments corresponds to the core Description field, not a separate comments
                /// entry.
                /// </summary>
                public string Comments
                {
                        get => Properties.CoreProperties.Description;
                        set => Properties.CoreProperties.Description = value;
                }

                public string Keywords
                {
                        get => Properties.CoreProperties.Keywords;
                        set => Properties.CoreProperties.Keywords = value;
                }

                /// <summary>
                /// The three dates are read and written as nullable values on CoreProperties, with
                /// no conversion in this class.
                /// </summary>
                public DateTime? Created
                {
                        get => Properties.CoreProperties.Created;
                        set => Properties.CoreProperties.Created = value;
                }

                public DateTime? Modified
                {
                        get => Properties.CoreProperties.Modified;
                        set => Properties.CoreProperties.Modified = value;
                }

                public DateTime? LastPrinted
                {
                        get => Properties.CoreProperties.LastPrinted;
                        set => Properties.CoreProperties.LastPrinted = value;
                }

                /// <summary>
                /// The same wrapper instance built in the constructor is returned on every call.
                /// </summary>
                public ICustomProperties CustomProperties => customProperties;

                #endregion
        }


}
