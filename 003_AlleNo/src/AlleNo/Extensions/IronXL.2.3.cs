using AlleNo.Extensions;
using IronPdf.Pdfium;
using IronPdf.Pdfium.Domain;
using IronPdf.Pdfium.Domain.Behavior;
using IronPdf.Pdfium.Domain.Forms;
using IronPdf.Pdfium.Domain.Native;
using IronPdf.Pdfium.Domain.Native.Marshaling;
using NativeLibraryLoader;
using System;
using System.Runtime.InteropServices;

namespace AlleNo.Extensions
{
    /// <summary>
    /// Has the same shape as System.Threading.Tasks.Sources.IValueTaskSource. The short token marks
    /// which use of a reusable source a call belongs to, so it must be the token issued for the
    /// current operation.
    /// </summary>
    internal interface IValueTaskSource
    {
        maflby GetStatus(short token);

        void OnCompleted(System.Action<object> continuation, object state, short token, maflbx flags);

        void GetResult(short token);
    }

    /// <summary>
    /// Generic counterpart of the interface above, in which GetResult yields the operation's value.
    /// TResult is covariant.
    /// </summary>
    internal interface IValueTaskSource<out TResult>
    {
        maflby GetStatus(short token);

        void OnCompleted(System.Action<object> continuation, object state, short token, maflbx flags);

        TResult GetResult(short token);
    }

    /// <summary>
    /// Only Source is volatile, so First, Second and Count get no such ordering. On 32-bit
    /// runtimes, reads and writes of First and Second are not guaranteed to be atomic. Shared
    /// access to them needs Interlocked or a lock.
    /// </summary>
    internal struct SharedState
    {
        internal long First;

        internal long Second;

        internal volatile maflcn<long> Source;

        internal int Count;
    }

    /// <summary>Interface for a collection of font metrics that can be added to.</summary>
    internal interface IFontMetricsCollection : IReadOnlyFontMetricsCollection
    {
        /// <summary>Adds the font metrics to the collection for the given culture.</summary>
        /// <param name="metrics">The font metrics to add.</param>
        /// <param name="culture">The culture of the font family.</param>
        /// <returns>The font family the metrics belong to.</returns>
        SixLabors.Fonts.FontFamily AddMetrics(SixLabors.Fonts.FontMetrics metrics,
            System.Globalization.CultureInfo culture);

        /// <summary>Adds the font metrics to the collection.</summary>
        /// <param name="metrics">The font metrics to add.</param>
        void AddMetrics(SixLabors.Fonts.FontMetrics metrics);
    }

    /// <summary>
    /// Provides a mechanism for retrieving glyphs and executing shaping operations upon them.
    /// </summary>
    internal interface IGlyphShapingCollection
    {
        /// <summary>Gets the count of glyphs contained.</summary>
        /// <returns>The <see cref="T:System.Int32" /> text length </returns>
        int Count { get; }

        bool IsVerticalLayoutMode { get; }

        /// <summary>Gets the neccessary options used when shaping the glyphs.</summary>
        SixLabors.Fonts.TextOptions TextOptions { get; }

        /// <summary>Gets the glyph id at the specified index.</summary>
        /// <param name="index">The index.</param>
        ushort this[int index] { get; }

        /// <param name="index">The index.</param>
        mafldt GetGlyphShapingData(int index);

        /// <summary>
        /// index runs from 0 to Count − 1, as for the indexer.
        /// </summary>
        void AddShapingFeature(int index, maflju feature);

        void EnableShapingFeature(int index, SixLabors.Fonts.Tables.AdvancedTypographic.Tag feature);

        void DisableShapingFeature(int index, SixLabors.Fonts.Tables.AdvancedTypographic.Tag feature);
    }

    /// <summary>
    /// Represents a read-only collection of font metrics.
    /// </summary>
    internal interface IReadOnlyFontMetricsCollection
    {
        /// <summary>
        /// Attempts to get the font metrics for the given family name and style.
        /// </summary>
        /// <param name="name">The font family name.</param>
        /// <param name="culture">The culture used to look up the font family.</param>
        /// <param name="style">The font style.</param>
        /// <param name="metrics">
        /// When this method returns, if the lookup succeeded, contains the <see cref="T:SixLabors.Fonts.FontMetrics" />.
        /// If the lookup failed, contains <c>null</c>.
        /// </param>
        /// <returns>
        /// <c>true</c> if the metrics were found; otherwise, <c>false</c>.
        /// </returns>
        bool TryGetMetrics(string name, System.Globalization.CultureInfo culture, SixLabors.Fonts.FontStyle style,
            [maflde(true)] out SixLabors.Fonts.FontMetrics metrics);

        /// <summary>Gets all the font metrics for the font family.</summary>
        /// <param name="name">The font family name.</param>
        /// <param name="culture">The culture.</param>
        System.Collections.Generic.IEnumerable<SixLabors.Fonts.FontMetrics> GetAllMetrics(string name,
            System.Globalization.CultureInfo culture);

        /// <summary>Gets all the styles available for the font family.</summary>
        /// <param name="name">Name of the font family.</param>
        /// <param name="culture">The culture.</param>
        System.Collections.Generic.IEnumerable<SixLabors.Fonts.FontStyle> GetAllStyles(string name,
            System.Globalization.CultureInfo culture);

        /// <summary>
        /// The interface does not extend IEnumerable, so foreach binds to this method by pattern,
        /// and LINQ operators are not available on it directly.
        /// </summary>
        System.Collections.Generic.IEnumerator<SixLabors.Fonts.FontMetrics> GetEnumerator();
    }

    /// <summary>
    /// Compared with the first four bytes of a font file read as a big-endian uint. 65536 is
    /// 0x00010000, which is version 1.0 in 16.16 fixed point.
    /// </summary>
    internal enum OpenTypeVersion
        : uint
    {
        TrueType = 65536U,
        Cff = 1330926671U,
    }

    /// <summary>
    /// Encoding IDs for cmap subtables whose platform is PlatformId.Unicode. The same numbers mean
    /// other encodings under other platforms.
    /// </summary>
    internal enum UnicodeEncodingId : ushort
    {
        Unicode1 = 0,
        Unicode11 = 1,
        Iso10646 = 2,
        Unicode2 = 3,
        Unicode2Plus = 4,
        UnicodeVariationSequences = 5,
        UnicodeFull = 6,
    }

    /// <summary>
    /// Shared by cmap and name records. An encoding ID has meaning only together with this value.
    /// </summary>
    internal enum PlatformId : ushort
    {
        Unicode = 0,
        Macintosh = 1,
        Iso = 2,
        Windows = 3,
        Custom = 4,
    }

    internal interface IFontTables
    {
        maflgh Cmap { get; set; }

        maflgk Hhea { get; set; }

        maflgl Htmx { get; set; }

        maflgm Maxp { get; set; }

        maflgt Name { get; set; }

        maflgn Os2 { get; set; }

        maflgr Post { get; set; }

        maflje Gdef { get; set; }

        mafljg GSub { get; set; }

        maflhb Kern { get; set; }

        maflgi Vhea { get; set; }

        maflgy Vmtx { get; set; }

        maflgo Colr { get; set; }

        maflgp Cpal { get; set; }

        mafljf GPos { get; set; }

        maflgj Head { get; set; }
    }

    internal enum LayoutKind : int
    {
        Kind0 = 0,
        Kind1 = 1,
        Kind2 = 2,
    }

    /// <summary>
    /// Thirteen single-bit values fill bits 0 to 12 of the ushort. Combine them with |; for
    /// example, Flag0 | Flag3 is 9.
    /// </summary>
    [Flags]
    internal enum FeatureFlags : ushort
    {
        Flag0 = 1,
        Flag1 = 2,
        Flag2 = 4,
        Flag3 = 8,
        Flag4 = 16,
        Flag5 = 32,
        Flag6 = 64,
        Flag7 = 128,
        Flag8 = 256,
        Flag9 = 512,
        Flag10 = 1024,
        Flag11 = 2048,
        Flag12 = 4096,
    }

    internal interface IGlyphList
    {
        /// <summary>Gets the length of the <see cref="T:SixLabors.Fonts.ReadOnlyGlyphArray" />.</summary>
        /// <value>The count.</value>
        int Count { get; }

        /// <summary>Gets the <see cref="T:SixLabors.Fonts.Glyph" /> at the specified index.</summary>
        /// <param name="index">The index.</param>
        /// <returns>The <see cref="T:SixLabors.Fonts.Glyph" />.</returns>
        maflho GetGlyph(int index);
    }

    internal enum Selection : int
    {
        First = 0,
        Second = 1,
    }

    internal enum Stage : int
    {
        Stage0 = 0,
        Stage1 = 1,
        Stage2 = 2,
        Stage3 = 3,
        Stage4 = 4,
        Stage5 = 5,
        Stage6 = 6,
    }

    internal enum CharacterClass : byte
    {
        Class0 = 0,
        Class1 = 1,
        Class2 = 2,
        Class3 = 3,
        Class4 = 4,
        Class5 = 5,
        Class6 = 6,
        Class7 = 7,
        Class8 = 8,
        Class9 = 9,
        Class10 = 10,
        Class11 = 11,
        Class12 = 12,
        Class13 = 13,
        Class14 = 14,
        Class15 = 15,
        Class16 = 16,
        Class17 = 17,
        Class18 = 18,
        Class19 = 19,
        Class20 = 20,
        Class21 = 21,
        Class22 = 22,
        Class23 = 23,
        Class24 = 24,
        Class25 = 25,
        Class26 = 26,
        Class27 = 27,
        Class28 = 28,
        Class29 = 29,
        Class30 = 30,
        Class31 = 31,
    }

    internal enum CharacterCategory : byte
    {
        Category0 = 0,
        Category1 = 1,
        Category2 = 2,
        Category3 = 3,
        Category4 = 4,
        Category5 = 5,
        Category6 = 6,
        Category7 = 7,
        Category8 = 8,
        Category9 = 9,
        Category10 = 10,
        Category11 = 11,
        Category12 = 12,
        Category13 = 13,
        Category14 = 14,
        Category15 = 15,
        Category16 = 16,
        Category17 = 17,
        Category18 = 18,
        Category19 = 19,
        Category20 = 20,
        Category21 = 21,
        Category22 = 22,
        Category23 = 23,
        Category24 = 24,
        Category25 = 25,
        Category26 = 26,
        Category27 = 27,
        Category28 = 28,
        Category29 = 29,
        Category30 = 30,
        Category31 = 31,
        Category32 = 32,
        Category33 = 33,
        Category34 = 34,
        Category35 = 35,
        Category36 = 36,
        Category37 = 37,
    }

    /// <summary>
    /// Copying the struct copies only the array reference, so all copies share the same elements.
    /// Values is null in a default instance.
    /// </summary>
    internal struct UShortArray
    {
        /// <exclude />
        public ushort[] Values;
    }

    /// <summary>
    /// The high byte holds the mark attachment class, read as (flags &amp; MarkAttachmentTypeMask)
    /// &gt;&gt; 8. For example, 0x0308 means IgnoreMarks with class 3. Bits 0x20 to 0x80 have no
    /// named value.
    /// </summary>
    [Flags]
    internal enum LookupFlags : ushort
    {
        RightToLeft = 1,
        IgnoreBaseGlyphs = 2,
        IgnoreLigatures = 4,
        IgnoreMarks = 8,
        UseMarkFilteringSet = 16,
        MarkAttachmentTypeMask = 0xFF00,
    }

    internal enum Choice : int
    {
        First = 0,
        Second = 1,
        Third = 2,
    }

    /// <summary>
    /// Each set bit adds one 16-bit field to a GPOS value record, in bit order from XPlacement
    /// upward, so a record takes 2 bytes per set bit. XPlacement | XAdvance (5) gives 4 bytes.
    /// </summary>
    [Flags]
    internal enum ValueFormat : ushort
    {
        XPlacement = 1,
        YPlacement = 2,
        XAdvance = 4,
        YAdvance = 8,
        XPlacementDevice = 16,
        YPlacementDevice = 32,
        XAdvanceDevice = 64,
        YAdvanceDevice = 128,
    }

    /// <summary>
    /// These must equal the CoreFoundation encoding constants bit for bit, because they are passed
    /// straight to CFStringGetCString and CFStringGetCStringPtr.
    /// </summary>
    internal enum CFStringEncoding : uint
    {
        UTF8 = 134217984U,
        UTF16LE = 335544576U,
    }

    /// <summary>
    /// Declared as long so the value has the width of CFIndex on 64-bit macOS.
    /// </summary>
    internal enum CFURLPathStyle : long
    {
        POSIX = 0L,
    }

    /// <summary>
    /// The signatures assume 64-bit macOS, with CFIndex mapped to long and CFTypeID to ulong.
    /// Objects from a Copy function belong to the caller and need exactly one CFRelease. Results of
    /// Get functions such as CFArrayGetValueAtIndex and CFStringGetCStringPtr are borrowed and must
    /// not be released. CFStringGetCStringPtr can return zero when no direct buffer exists, so
    /// CFStringGetCString serves as the fallback. CFStringGetLength counts UTF-16 units, so a UTF-8
    /// buffer needs up to 3 bytes per unit plus the terminator: 10 units → 31 bytes.
    /// </summary>
    internal static class CoreFoundation
    {
        /// <exclude />
        private const string LibraryPath = "/System/Library/Frameworks/CoreFoundation.framework/Versions/A/" +
                                           "CoreFoundation";

        /// <exclude />
        [DllImport("/System/Library/Frameworks/CoreFoundation.framework/Versions/A/CoreFoundation", EntryPoint = "CFArrayGetCount", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi,
            ExactSpelling = true)]
        public static extern long CFArrayGetCount(System.IntPtr array);

        /// <exclude />
        [DllImport("/System/Library/Frameworks/CoreFoundation.framework/Versions/A/CoreFoundation", EntryPoint = "CFArrayGetTypeID", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi,
            ExactSpelling = true)]
        public static extern ulong CFArrayGetTypeID();

        /// <exclude />
        [DllImport("/System/Library/Frameworks/CoreFoundation.framework/Versions/A/CoreFoundation", EntryPoint = "CFArrayGetValueAtIndex", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi,
            ExactSpelling = true)]
        public static extern System.IntPtr CFArrayGetValueAtIndex(System.IntPtr array, long index);

        /// <exclude />
        [DllImport("/System/Library/Frameworks/CoreFoundation.framework/Versions/A/CoreFoundation", EntryPoint = "CFGetTypeID", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi,
            ExactSpelling = true)]
        public static extern ulong CFGetTypeID(System.IntPtr reference);

        /// <exclude />
        [DllImport("/System/Library/Frameworks/CoreFoundation.framework/Versions/A/CoreFoundation", EntryPoint = "CFStringGetLength", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi,
            ExactSpelling = true)]
        public static extern long CFStringGetLength(System.IntPtr text);


        /// <exclude />
        [DllImport("/System/Library/Frameworks/CoreFoundation.framework/Versions/A/CoreFoundation", EntryPoint = "CFStringGetCString", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi,
            ExactSpelling = true)]
        public static extern bool CFStringGetCString(System.IntPtr text, byte[] buffer, long bufferSize, CFStringEncoding encoding);

        /// <exclude />
        [DllImport("/System/Library/Frameworks/CoreFoundation.framework/Versions/A/CoreFoundation", EntryPoint = "CFStringGetCStringPtr", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi,
            ExactSpelling = true)]
        public static extern System.IntPtr CFStringGetCStringPtr(System.IntPtr text, CFStringEncoding encoding);

        /// <exclude />
        [DllImport("/System/Library/Frameworks/CoreFoundation.framework/Versions/A/CoreFoundation", EntryPoint = "CFRelease", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi,
            ExactSpelling = true)]
        public static extern void CFRelease(System.IntPtr reference);

        /// <exclude />
        [DllImport("/System/Library/Frameworks/CoreFoundation.framework/Versions/A/CoreFoundation", EntryPoint = "CFURLCopyFileSystemPath", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi,
            ExactSpelling = true)]
        public static extern System.IntPtr CFURLCopyFileSystemPath(System.IntPtr url, CFURLPathStyle pathStyle);

        /// <exclude />
        [DllImport("/System/Library/Frameworks/CoreFoundation.framework/Versions/A/CoreFoundation", EntryPoint = "CFURLGetTypeID", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi,
            ExactSpelling = true)]
        public static extern ulong CFURLGetTypeID();
    }

    /// <summary>
    /// The returned CFArray belongs to the caller and keeps its URL items alive, so release the
    /// array once, only after the items are no longer used. Check each item with CFGetTypeID
    /// against CFURLGetTypeID before treating it as a URL.
    /// </summary>
    internal static class CoreText
    {
        /// <exclude />
        private const string LibraryPath = "/System/Library/Frameworks/CoreText.framework/Versions/A/CoreText";

        /// <exclude />
        [DllImport("/System/Library/Frameworks/CoreText.framework/Versions/A/CoreText", EntryPoint = "CTFontManagerCopyAvailableFontURLs", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi,
            ExactSpelling = true)]
        public static extern System.IntPtr CTFontManagerCopyAvailableFontURLs();
    }

    internal struct IntPair
    {
        /// <exclude />
        public int First;

        /// <exclude />
        public int Second;
    }
}

namespace IronPdf.Pdfium
{
    internal interface IPdfDocument : IDisposable
    {
        mafjgs CreatePrintDocument();

        mafjgs CreatePrintDocument(PdfPrintMode printMode);

        mafjgs CreatePrintDocument(PdfPrintSettings settings);

        void DeletePage(int page);

        PdfInformation GetInformation();

        PdfPageLinks GetPageLinks(int page, System.Drawing.Size size);

        string GetPdfText(int page);

        string GetPdfText(PdfTextSpan textSpan);

        System.Collections.Generic.IList<PdfRectangle> GetTextBounds(PdfTextSpan textSpan);

        System.Drawing.Point PointFromPdf(int page, System.Drawing.PointF point);

        System.Drawing.PointF PointToPdf(int page, System.Drawing.Point point);

        System.Drawing.Rectangle RectangleFromPdf(int page, System.Drawing.RectangleF rect);

        System.Drawing.RectangleF RectangleToPdf(int page, System.Drawing.Rectangle rect);

        mafjfg Render(int page, float dpiX, float dpiY, bool forPrinting);

        mafjfg Render(int page, float dpiX, float dpiY, PdfRenderFlags flags);

        mafjfg Render(int page, int width, int height, float dpiX, float dpiY,
            bool forPrinting);

        mafjfg Render(int page, int width, int height, float dpiX, float dpiY,
            PdfRenderFlags flags);

        mafjfg Render(int page, int width, int height, float dpiX, float dpiY,
            PdfRotation rotate, PdfRenderFlags flags);

        void RotatePage(int page, PdfRotation rotation);

        void Save(string path);

        void Save(System.IO.Stream stream);

        PdfMatches Search(string text, bool matchCase, bool wholeWord);

        PdfMatches Search(string text, bool matchCase, bool wholeWord, int page);

        PdfMatches Search(string text, bool matchCase, bool wholeWord, int startPage, int endPage);

        PdfBookmarkCollection Bookmarks { get; }

        int PageCount { get; }

        System.Collections.Generic.IList<System.Drawing.SizeF> PageSizes { get; }
    }

    /// <summary>
    /// The values match FPDF_ERR one to one, 0 to 6, so converting between them is a plain cast.
    /// Keep both lists in step.
    /// </summary>
    internal enum PdfError
    {
        Success = 0,

        Unknown = 1,

        CannotOpenFile = 2,

        InvalidFormat = 3,

        PasswordProtected = 4,

        UnsupportedSecurityScheme = 5,

        PageNotFound = 6,
    }

    internal enum PdfOrientation
    {
        Horizontal = 0,

        Vertical = 1,
    }

    internal enum PdfPrintMode
    {
        // Summary:
        //     Resized to the printer margin.
        ShrinkToMargin = 0,
        //
        // Summary:
        //     The full document will be printed.
        CutMargin = 1,
    }

    /// <summary>
    /// Bits 1, 2, 4, 8, 512, 1024 and 2048 equal the matching FPDF render flags and can be passed
    /// through unchanged. Transparent and CorrectFromDpi have no FPDF counterpart and need separate
    /// handling.
    /// </summary>
    [Flags]
    internal enum PdfRenderFlags
    {
        None = 0,
        //
        // Summary:
        //     Set if annotations are to be rendered.
        Annotations = 1,
        //
        // Summary:
        //     Set if using text rendering optimized for LCD display.
        LcdText = 2,
        //
        // Summary:
        //     Set if you don't want to render normally, but instead extract text.
        NoNativeText = 4,
        //
        // Summary:
        //     Set if render in grayscale.
        Grayscale = 8,
        //
        // Summary:
        //     Limit image cache size.
        LimitImageCacheSize = 512,
        //
        // Summary:
        //     Always use halftone for image stretching.
        ForceHalftone = 1024,
        //
        // Summary:
        //     Set if want to render for printing.
        ForPrinting = 2048,
        //
        // Summary:
        //     Set if render with transparency.
        Transparent = 4096,
        //
        // Summary:
        //     Set if want to correct for dpi.
        CorrectFromDpi = 8192,
    }

    /// <summary>
    /// Values count quarter turns, the form FPDF_RenderPageBitmap takes. Degrees are value × 90, so
    /// Rotate270 is 3.
    /// </summary>
    internal enum PdfRotation
    {
        // Summary:
        //     = 0x00
        Rotate0 = 0,
        //
        // Summary:
        //     = 0x01
        Rotate90 = 1,
        //
        // Summary:
        //     = 0x02
        Rotate180 = 2,
        //
        // Summary:
        //     = 0x03
        Rotate270 = 3,
    }

    internal delegate void PdfiumResolveEventHandler(object sender, PdfiumResolveEventArgs e);
}

namespace IronPdf.Pdfium.Domain
{
    internal interface INativeObject
    {
        System.Collections.Generic.IDictionary<string, object> Dictionary { get; }

        System.Nullable<System.IntPtr> Handle { get; }

        INativeBindingProvider Provider { get; }

        void Load(IPdfiumLoader loader);
    }

    internal interface IPdfiumDocument : INativeObject, IDisposable, IPdfiumVisitorAcceptor
    {
        string Creator { get; set; }

        System.Nullable<System.DateTime> CreationDate { get; set; }

        System.Nullable<System.IntPtr> FormEnvironmentHandle { get; }

        System.Collections.Generic.IEnumerable<IPdfiumPage> Pages { get; }

        PdfAccessPermission Permissions { get; }

        string Text { get; }

        string Title { get; set; }

        string Author { get; set; }

        string Subject { get; set; }

        string Keywords { get; set; }

        string Producer { get; set; }

        System.Nullable<System.DateTime> ModificationDate { get; set; }

        void Close();

        void Load(System.IO.Stream stream, string password = null);

        void Save(IPdfiumSaver saver);

        void Save(System.IO.Stream stream);

        System.Collections.Generic.IEnumerable<mafjfg> ToImages(int dpi = 300);

        /// <summary>
        /// default(Color) is Color.Empty, not black, so an omitted colour can be told apart from
        /// any real colour.
        /// </summary>
        void Stamp(string text, mafjjj matrix = null, System.Drawing.Color color = default,
            mafjez font = null);
    }

    internal interface IPdfiumPage : INativeObject, IPdfiumVisitorAcceptor, IDisposable
    {
        double Height { get; }

        IPdfiumDocument Document { get; }

        IronPdf.Pdfium.Domain.Forms.IPdfiumForm Form { get; }

        int Index { get; }

        string Text { get; }

        double Width { get; }

        mafjfg ToImage(int? width = null, int? height = null, int dpiX = 300, int dpiY = 300);

        void Stamp(mafjfg image, mafjjj matrix = null);

        void Stamp(string text, mafjjj matrix = null, System.Drawing.Color color = default,
            mafjez font = null);
    }
}

namespace IronPdf.Pdfium.Domain.Behavior
{
    /// <summary>
    /// LoadFormEnvironment and UnloadFormEnvironment come in pairs. The unload has to happen before
    /// the document is closed.
    /// </summary>
    internal interface IPdfiumLoader : IDisposable
    {
        INativeBindingProvider Provider { get; set; }

        System.Collections.Generic.IEnumerable<IPdfiumBookmark> LoadBookmarks(IPdfiumDocument document);

        System.Tuple<System.IntPtr, PdfAccessPermission> LoadDocument();

        System.IntPtr LoadFormEnvironment(INativeObject document);

        TValue LoadMetadata<TValue>(IPdfiumDocument document, string metaKey);

        System.Collections.Generic.IEnumerable<IPdfiumPage> LoadPages(IPdfiumDocument document);

        void UnloadFormEnvironment(IPdfiumDocument document);
    }

    internal interface IPdfiumSaver : IDisposable
    {
        INativeBindingProvider Provider { get; set; }

        void SaveDocument(IPdfiumDocument document);

        void SaveMetadata<TValue>(IPdfiumDocument document, string metaKey, TValue value);
    }

    internal interface IPdfiumVisitorAcceptor
    {
        void Accept<TResult>(IPdfiumVisitor<TResult> visitor);
    }

    /// <summary>
    /// TResult is covariant, so an IPdfiumVisitor&lt;string&gt; can be used where an
    /// IPdfiumVisitor&lt;object&gt; is expected.
    /// </summary>
    internal interface IPdfiumVisitor<out TResult>
    {
        TResult Result { get; }

        void Visit(IPdfiumDocument document);

        void Visit(IPdfiumPage page);

        void Visit(IronPdf.Pdfium.Domain.Forms.PdfiumForm pdfiumForm);

        void Visit(IronPdf.Pdfium.Domain.Forms.PdfiumFormField pdfiumFormField);
    }
}

namespace IronPdf.Pdfium.Domain.Forms
{
    internal interface IPdfiumForm : INativeObject, IPdfiumVisitorAcceptor, IDisposable
    {
        System.Collections.Generic.IEnumerable<PdfiumFormField> Fields { get; }

        IPdfiumPage Page { get; }
    }
}

namespace IronPdf.Pdfium.Domain.Native
{
    internal interface INativeBindingProvider
    {
        void FORM_DoDocumentAAction(System.IntPtr form, Marshaling.FPDFDOC_AACTION action);

        void FORM_DoDocumentJSAction(System.IntPtr form);

        void FORM_DoDocumentOpenAction(System.IntPtr form);

        int FPDFAnnot_GetFormControlCount(System.IntPtr form, System.IntPtr annotation);

        int FPDFAnnot_GetFormFieldType(System.IntPtr form, System.IntPtr annotation);

        /// <summary>
        /// The same sizing rule as FPDF_GetMetaText applies: the return value is the byte count of
        /// the UTF-16LE text plus its terminator.
        /// </summary>
        int FPDFAnnot_GetStringValue(System.IntPtr annotation, string key, byte[] buffer, uint length);

        int FPDFAnnot_GetSubtype(System.IntPtr annotation);

        bool FPDFAnnot_SetStringValue(System.IntPtr annotation, string key, string value);

        /// <summary>
        /// Call this before FPDF_CloseDocument on the same document, because the form environment
        /// holds on to the document.
        /// </summary>
        void FPDFDOC_ExitFormFillEnvironment(System.IntPtr form);

        /// <summary>
        /// The FPDF_FORMFILLINFO passed here must stay valid, with every delegate it holds still
        /// referenced, until FPDFDOC_ExitFormFillEnvironment runs. PDFium keeps the pointer and
        /// calls back through it.
        /// </summary>
        System.IntPtr FPDFDOC_InitFormFillEnvironment(System.IntPtr document, Marshaling.FPDF_FORMFILLINFO formInfo);

        uint FPDF_SetMetaText(System.IntPtr document, string metaKey, object value);

        int FPDFPageObj_GetType(System.IntPtr pageObject);

        bool FPDF_SaveAsCopy(System.IntPtr document, Marshaling.FPDF_SAVE_FLAGS flags,
            PdfiumDelegates.FPDF_SaveBlockDelegate saveBlockData);

        int FPDFPage_CountObjects(System.IntPtr page);

        /// <summary>
        /// Handles from here and from FPDFPage_CreateAnnot are released with FPDFPage_CloseAnnot.
        /// Closing the handle does not remove the annotation from the page.
        /// </summary>
        System.IntPtr FPDFPage_GetAnnot(System.IntPtr page, int index);

        int FPDFPage_GetAnnotCount(System.IntPtr page);

        System.IntPtr FPDFPage_GetObject(System.IntPtr page, int index);

        void FPDFText_ClosePage(System.IntPtr textPageHandle);

        int FPDFText_GetText(System.IntPtr textPageHandle, int startIndex, byte[] buffer, uint length);

        /// <summary>
        /// Close the text page with FPDFText_ClosePage before calling FPDF_ClosePage on its page.
        /// </summary>
        System.IntPtr FPDFText_LoadPage(System.IntPtr page);

        int FPDFText_CountChars(System.IntPtr value);

        void FPDF_CloseDocument(System.IntPtr document);

        void FPDF_ClosePage(System.IntPtr page);

        System.IntPtr FPDFPage_CreateAnnot(System.IntPtr page, Marshaling.FPDF_ANNOTATION_SUBTYPE annotationType);

        void FPDF_DestroyLibrary();

        int FPDF_GetFormType(System.IntPtr document);

        System.IntPtr FPDFPageObj_NewImageObj(System.IntPtr document);

        /// <summary>
        /// Meaningful only right after a load call has returned zero, since later calls can
        /// overwrite it.
        /// </summary>
        Marshaling.FPDF_ERR FPDF_GetLastError();

        bool FPDFAnnot_AppendObject(System.IntPtr annotation, System.IntPtr @object);

        int FPDF_GetPageCount(System.IntPtr document);

        void FPDFPage_CloseAnnot(System.IntPtr annotation);

        /// <summary>
        /// Must run once before any other call on this provider. FPDF_DestroyLibrary may run only
        /// after every document is closed.
        /// </summary>
        void FPDF_InitLibrary();

        /// <summary>
        /// PDFium calls getBlockData whenever it needs more bytes, long after this call returns.
        /// The delegate instance must therefore stay referenced until FPDF_CloseDocument; a
        /// collected delegate leaves native code calling into freed memory.
        /// </summary>
        System.IntPtr FPDF_LoadCustomDocument(
            uint fileLength, string password, PdfiumDelegates.FPDF_GetBlockDelegate getBlockData);

        /// <summary>
        /// Release each page handle with FPDF_ClosePage, but only after every text page and
        /// annotation loaded from it is closed.
        /// </summary>
        System.IntPtr FPDF_LoadPage(System.IntPtr document, int index);

        /// <summary>
        /// For an unencrypted document PDFium returns 0xFFFFFFFF, which maps to
        /// PdfAccessPermission.NotProtected.
        /// </summary>
        uint FPDF_GetDocPermissions(System.IntPtr document);

        void FPDF_SetFormFieldHighlightAlpha(System.IntPtr form, byte alpha);

        /// <summary>
        /// Sizes are in PDF points, 72 per inch. A 612 × 792 page at 300 dpi renders as 2550 × 3300
        /// pixels.
        /// </summary>
        bool FPDF_GetPageSizeByIndex(System.IntPtr document, int pageIndex,
            out double width, out double height);

        void FPDF_SetFormFieldHighlightColor(System.IntPtr form, Marshaling.FormFieldTypes fieldType, uint color);

        bool FPDFAnnot_SetRect(System.IntPtr annotation, Marshaling.FS_RECTF rectangle);

        System.IntPtr FPDFPageObj_NewTextObj(System.IntPtr document, string font, float fontSize);

        bool FPDFText_SetText(System.IntPtr textObject, string text);

        /// <summary>
        /// Applies the matrix [a b c d e f]. For example, (1, 0, 0, 1, 100, 200) moves the object
        /// 100 points right and 200 points up, because PDF page space grows upward.
        /// </summary>
        void FPDFPageObj_Transform(System.IntPtr @object, double a, double b, double c, double d, double e, double f);

        System.IntPtr FPDF_StructTree_GetForPage(System.IntPtr page);

        /// <summary>
        /// Returns the size in bytes of the UTF-16LE value including its two-byte terminator, so
        /// callers query with an empty buffer first and then allocate. For "Title" that is 5 × 2 +
        /// 2 = 12 bytes.
        /// </summary>
        uint FPDF_GetMetaText(System.IntPtr document, string metaKey, byte[] buffer, int length);

        /// <summary>
        /// Passing IntPtr.Zero as the bookmark returns the first top-level bookmark. Its siblings
        /// then come from FPDF_BookmarkGetNextSibling until that returns zero.
        /// </summary>
        System.IntPtr FPDF_BookmarkGetFirstChild(System.IntPtr document, System.IntPtr zero);

        System.IntPtr FPDF_BookmarkGetNextSibling(System.IntPtr document, System.IntPtr bookmark);

        /// <summary>
        /// With data set to zero PDFium allocates the pixels itself, and stride matters only for an
        /// external buffer. At 4 bytes per pixel a packed stride is width × 4, for example 2550 px
        /// → 10200 bytes. Every bitmap is freed with FPDFBitmap_Destroy, and an external buffer
        /// must outlive the bitmap.
        /// </summary>
        System.IntPtr FPDFBitmap_CreateEx(int width, int height, int format, System.IntPtr data, int stride);

        /// <summary>
        /// Rendering draws over the existing pixels, so fill first unless a transparent background
        /// is wanted. Opaque white 0xFFFFFFFF passed as an int is -1.
        /// </summary>
        void FPDFBitmap_FillRect(System.IntPtr bitmap, int left, int top, int width, int height, int background);

        /// <summary>
        /// rotate takes quarter turns 0 to 3, matching PdfRotation. x, y, width and height place
        /// the page in the bitmap, in pixels.
        /// </summary>
        void FPDF_RenderPageBitmap(System.IntPtr bitmap, System.IntPtr page, int x, int y, int width, int height,
            int rotate,
            Marshaling.FPDF flags);

        void FPDFBitmap_Destroy(System.IntPtr bitmap);

        /// <summary>
        /// After insertion the page owns the object, so it must not be destroyed separately.
        /// </summary>
        void FPDFPage_InsertObject(System.IntPtr page, System.IntPtr @object);

        /// <summary>
        /// Run this after adding or changing page objects and before saving, otherwise the changes
        /// are not written into the page content.
        /// </summary>
        bool FPDFPage_GenerateContent(System.IntPtr page);

        bool FPDFAnnot_GetRect(System.IntPtr annotation, Marshaling.FS_RECTF rectangle);

        /// <summary>
        /// Each colour component lies in the range 0 to 255.
        /// </summary>
        bool FPDFPageObj_SetStrokeColor(System.IntPtr @object, uint r, uint g, uint b, uint a);

        bool FPDFPageObj_SetFillColor(System.IntPtr @object, byte r, byte g, byte b, byte a);
    }
}

namespace IronPdf.Pdfium.Domain.Native.Marshaling
{
    /// <summary>
    /// Values must equal PDFium's render flag bits, because they reach FPDF_RenderPageBitmap
    /// unchanged.
    /// </summary>
    [Flags]
    internal enum FPDF
    {
        ANNOT = 1,
        LCD_TEXT = 2,
        NO_NATIVETEXT = 4,
        GRAYSCALE = 8,
        DEBUG_INFO = 128,
        NO_CATCH = 256,
        RENDER_LIMITEDIMAGECACHE = 512,
        RENDER_FORCEHALFTONE = 1024,
        PRINTING = 2048,
        REVERSE_BYTE_ORDER = 16,
    }

    /// <summary>
    /// Document additional-action triggers passed to FORM_DoDocumentAAction: will close, will save,
    /// did save, will print and did print. The numbers are fixed by PDFium.
    /// </summary>
    internal enum FPDFDOC_AACTION
    {
        WC = 16,
        WS = 17,
        DS = 18,
        WP = 19,
        DP = 20,
    }

    /// <summary>
    /// These are PDFium's subtype codes, used by FPDFPage_CreateAnnot and returned by
    /// FPDFAnnot_GetSubtype, so they must not be renumbered.
    /// </summary>
    internal enum FPDF_ANNOTATION_SUBTYPE
    {
        FPDF_ANNOT_UNKNOWN = 0,
        FPDF_ANNOT_TEXT = 1,
        FPDF_ANNOT_LINK = 2,
        FPDF_ANNOT_FREETEXT = 3,
        FPDF_ANNOT_LINE = 4,
        FPDF_ANNOT_SQUARE = 5,
        FPDF_ANNOT_CIRCLE = 6,
        FPDF_ANNOT_POLYGON = 7,
        FPDF_ANNOT_POLYLINE = 8,
        FPDF_ANNOT_HIGHLIGHT = 9,
        FPDF_ANNOT_UNDERLINE = 10,
        FPDF_ANNOT_SQUIGGLY = 11,
        FPDF_ANNOT_STRIKEOUT = 12,
        FPDF_ANNOT_STAMP = 13,
        FPDF_ANNOT_CARET = 14,
        FPDF_ANNOT_INK = 15,
        FPDF_ANNOT_POPUP = 16,
        FPDF_ANNOT_FILEATTACHMENT = 17,
        FPDF_ANNOT_SOUND = 18,
        FPDF_ANNOT_MOVIE = 19,
        FPDF_ANNOT_WIDGET = 20,
        FPDF_ANNOT_SCREEN = 21,
        FPDF_ANNOT_PRINTERMARK = 22,
        FPDF_ANNOT_TRAPNET = 23,
        FPDF_ANNOT_WATERMARK = 24,
        FPDF_ANNOT_THREED = 25,
        FPDF_ANNOT_RICHMEDIA = 26,
        FPDF_ANNOT_XFAWIDGET = 27,
        FPDF_ANNOT_REDACT = 28,
    }

    /// <summary>
    /// Holds the raw result of FPDF_GetLastError and is unsigned to match the native return type.
    /// </summary>
    internal enum FPDF_ERR : uint
    {
        FPDF_ERR_SUCCESS = 0U,
        FPDF_ERR_UNKNOWN = 1U,
        FPDF_ERR_FILE = 2U,
        FPDF_ERR_FORMAT = 3U,
        FPDF_ERR_PASSWORD = 4U,
        FPDF_ERR_SECURITY = 5U,
        FPDF_ERR_PAGE = 6U,
    }

    /// <summary>
    /// These values are not independent bits: 3 equals FPDF_INCREMENTAL | FPDF_NO_INCREMENTAL, so
    /// HasFlag(FPDF_INCREMENTAL) is true for FPDF_REMOVE_SECURITY. Compare with == instead.
    /// </summary>
    [Flags]
    internal enum FPDF_SAVE_FLAGS
    {
        FPDF_INCREMENTAL = 1,
        FPDF_NO_INCREMENTAL = 2,
        FPDF_REMOVE_SECURITY = 3,
    }

    internal enum FormFieldTypes
    {
        FPDF_FORMFIELD_NOFIELDS = -1,

        /// <summary>
        /// Not a form field.
        /// </summary>
        FPDF_FORMFIELD_UNKNOWN = 0,

        /// <summary>
        /// Push button type.
        /// </summary>
        FPDF_FORMFIELD_PUSHBUTTON = 1,

        /// <summary>
        /// CheckBox type.
        /// </summary>
        FPDF_FORMFIELD_CHECKBOX = 2,

        /// <summary>
        /// RadioButton type.
        /// </summary>
        FPDF_FORMFIELD_RADIOBUTTON = 3,

        /// <summary>
        /// ComboBox type.
        /// </summary>
        FPDF_FORMFIELD_COMBOBOX = 4,

        /// <summary>
        /// ListBox type.
        /// </summary>
        FPDF_FORMFIELD_LISTBOX = 5,

        /// <summary>
        /// TextField type.
        /// </summary>
        FPDF_FORMFIELD_TEXTFIELD = 6,

        /// <summary>
        /// Signature type.
        /// </summary>
        FPDF_FORMFIELD_SIGNATURE = 7,
    }

    /// <summary>
    /// Matches the values returned by FPDFPageObj_GetType.
    /// </summary>
    internal enum PageObjectType
    {
        FPDF_PAGEOBJ_UNKNOWN = 0,
        FPDF_PAGEOBJ_TEXT = 1,
        FPDF_PAGEOBJ_PATH = 2,
        FPDF_PAGEOBJ_IMAGE = 3,
        FPDF_PAGEOBJ_SHADING = 4,
        FPDF_PAGEOBJ_FORM = 5,
    }

    /// <summary>
    /// NotProtected has every bit set, so HasFlag reports every permission as granted for it. Where
    /// the difference matters, test for NotProtected with ==.
    /// </summary>
    [Flags]
    internal enum PdfAccessPermission : uint
    {
        /// <summary>
        /// Document is not marked as being protected.
        /// </summary>
        NotProtected = 4294967295U,

        /// <summary>
        /// No permissions are granted.
        /// </summary>
        NoPermissions = 0U,

        /// <summary>
        /// Document cannot be changed, or text and graphics extracted.
        /// </summary>
        PermitAll = 2876U,

        /// <summary>
        /// Permit printing the complete document.
        /// </summary>
        PermitPrint = 4U,

        /// <summary>
        /// Permit modifying the document (excluding annotations, form fields, rotating or
        /// inserting, deleting pages).
        /// </summary>
        PermitModifyDocument = 8U,

        /// <summary>
        /// Permit extraction of graphics and text.
        /// </summary>
        PermitExtractContent = 16U,

        /// <summary>
        /// Permit adding or modifying text annotations, fill in form fields.
        /// </summary>
        PermitAnnotations = 32U,

        /// <summary>
        /// Permit fill in form fields, even without PermitAnnotations.
        /// </summary>
        PermitFormsFill = 256U,

        /// <summary>
        /// Permit text access for screen readers.
        /// </summary>
        PermitAccessibilityExtractContent = 512U,

        /// <summary>
        /// Permit insertion, deletion, and rotation of pages.
        /// </summary>
        PermitAssembleDocument = 1024U,

        /// <summary>
        /// Permit full printing at high resolution.
        /// </summary>
        PermitFullQualityPrint = 2244U,
    }
}

namespace NativeLibraryLoader
{
    /// <summary>
    /// P/Invoke declarations for Kernel32.dll.
    /// </summary>
    internal static class Kernel32
    {
        /// <summary>
        /// Loads the specified module into the address space of the calling process. The specified module may cause other modules to be loaded.
        /// </summary>
        /// <param name="fileName">The name of the module.</param>
        /// <returns></returns>
        [DllImport("kernel32", SetLastError = true)]
        public static extern IntPtr LoadLibrary(string fileName);

        /// <summary>
        /// Retrieves the address of an exported function or variable from the specified dynamic-link library (DLL).
        /// </summary>
        /// <param name="module">A handle to the DLL module that contains the function or variable. The LoadLibrary or GetModuleHandle function returns this handle.</param>
        /// <param name="procName">The function or variable name, or the function's ordinal value.</param>
        /// <returns>The procaddress.</returns>
        [DllImport("kernel32", SetLastError = true)]
        public static extern IntPtr GetProcAddress(IntPtr module, string procName);

        /// <summary>
        /// Frees the loaded dynamic-link library (DLL) module and, if necessary, decrements its reference count.
        /// </summary>
        /// <param name="module">A handle to the loaded library module</param>
        /// <returns>The freelibrary.</returns>
        [DllImport("kernel32", SetLastError = true)]
        public static extern int FreeLibrary(IntPtr module);
    }
}
