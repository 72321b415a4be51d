/*
 * Declares the internal contracts that several subsystems share: PDF documents, pages and raw
 * native handles, bitmap filters, native library loading, settings enums and resolver interfaces
 * for a JSON serializer and its XML node wrappers, and spreadsheet view, cell-walk, validation and
 * formatting contracts built on NPOI types. No member here has a body; the only callable code is
 * the extern kernel32 and libdl entry points, and everything else takes effect through
 * implementing classes. A PDF document exposes Pages and a page exposes Content, and all three
 * types accept an IPdfVisitor, whose Visit overloads cover documents, pages and content items.
 * IPdfReader and IPdfWriter each expose a settable IPdfNative that works on raw nint handles.
 * Several [Flags] enums have composite members that are bitwise ORs of single-bit ones, and some
 * enum pairs share member names but not numbers, so their values must be mapped by name, not cast.
 */
namespace IronXL.Extensions
{
	/// <summary>
	/// Viewer-facing document contract covering text, links, search, coordinate conversion,
	/// rendering, printing and page edits; it is IDisposable, so the caller disposes it when
	/// finished.
	/// </summary>
	internal interface IPdfViewerDocument : System.IDisposable
	{
		System.Drawing.Printing.PrintDocument CreatePrintDocument();
		/// <summary>
		/// The PrintMode overload chooses between the two margin behaviours in PrintMode; the
		/// parameterless overload leaves that choice to the implementation.
		/// </summary>
		System.Drawing.Printing.PrintDocument CreatePrintDocument(PrintMode printMode);
		System.Drawing.Printing.PrintDocument CreatePrintDocument(hknzwz settings);
		void DeletePage(int page);
		hknzwm GetInformation();
		hknzwv GetPageLinks(int page, System.Drawing.Size size);
		string GetPageText(int page);
		/// <summary>
		/// One GetPageText overload reads a whole page and the other reads a span, and
		/// GetTextBounds takes the same span type, so one span value can fetch both its text and
		/// its rectangles.
		/// </summary>
		string GetPageText(hknzxd textSpan);
		System.Collections.Generic.IList<hknzxa> GetTextBounds(hknzxd textSpan);
		/// <summary>
		/// The PDF side uses the float types PointF and RectangleF and the other side uses integer
		/// Point and Rectangle, so a round trip out of PDF space and back cannot keep a fractional
		/// part.
		/// </summary>
		System.Drawing.Point PointFromPdf(int page, System.Drawing.PointF point);
		System.Drawing.PointF PointToPdf(int page, System.Drawing.Point point);
		System.Drawing.Rectangle RectangleFromPdf(int page, System.Drawing.RectangleF rect);
		System.Drawing.RectangleF RectangleToPdf(int page, System.Drawing.Rectangle rect);
		/// <summary>
		/// The five Render overloads differ by optional width and height, an optional rotation, and
		/// whether printing is a single bool or a RenderFlags set, which itself has a ForPrinting
		/// bit.
		/// </summary>
		System.Drawing.Image Render(int page, float dpiX, float dpiY, bool forPrinting);
		System.Drawing.Image Render(int page, float dpiX, float dpiY, RenderFlags flags);
		System.Drawing.Image Render(int page, int width, int height, float dpiX, float dpiY, bool forPrinting);
		System.Drawing.Image Render(int page, int width, int height, float dpiX, float dpiY, RenderFlags flags);
		System.Drawing.Image Render(int page, int width, int height, float dpiX, float dpiY, PageRotation rotate, RenderFlags flags);
		void RotatePage(int page, PageRotation rotation);
		/// <summary>
		/// Save writes either to a file path or to a stream the caller supplies and keeps.
		/// </summary>
		void Save(string path);
		void Save(System.IO.Stream stream);
		/// <summary>
		/// Search covers the whole document, one page, or a startPage to endPage range, with case
		/// and whole-word matching as separate switches.
		/// </summary>
		hknzws Search(string text, bool matchCase, bool wholeWord);
		hknzws Search(string text, bool matchCase, bool wholeWord, int page);
		hknzws Search(string text, bool matchCase, bool wholeWord, int startPage, int endPage);
		hknzwh Bookmarks
		{
			get;
		}
		int PageCount
		{
			get;
		}
		System.Collections.Generic.IList<System.Drawing.SizeF> PageSizes
		{
			get;
		}
	}
}
namespace IronXL.Extensions
{
	/// <summary>
	/// Default is the zero value, so an unset field of this type reads as Default.
	/// </summary>
	internal enum CursorKind : int
	{
		Default = 0,
		Hand = 1,
		Text = 2,
		ZoomIn = 3,
		ZoomOut = 4,
		Pan = 5,
		Select = 6,
	}
}
namespace IronXL.Extensions
{
	internal delegate void LinkClickEventHandler(object sender, hknzwo e);
}
namespace IronXL.Extensions
{
	internal enum DisplayOrientation : int
	{
		Horizontal = 0,
		Vertical = 1,
	}
}
namespace IronXL.Extensions
{
	/// <summary>
	/// CutMargin is 0 and is therefore the value of an unset PrintMode field.
	/// </summary>
	internal enum PrintMode : int
	{
		CutMargin = 0,
		ShrinkToMargin = 1,
	}
}
namespace IronXL.Extensions
{
	/// <summary>
	/// Bits 1, 2, 4, 8, 512, 1024 and 2048 have the same numbers as NativeRenderFlags Annotations,
	/// LcdText, NoNativeText, Grayscale, LimitedImageCache, ForceHalftone and Printing, so a cast
	/// between the two types keeps those bits. Transparent (4096) and CorrectFromDpi (8192) have no
	/// member there and stay only as unnamed bits.
	/// </summary>
	[System.Flags]
	internal enum RenderFlags : int
	{
		None = 0,
		ForPrinting = 2048,
		Annotations = 1,
		LcdText = 2,
		NoNativeText = 4,
		Grayscale = 8,
		LimitImageCacheSize = 512,
		ForceHalftone = 1024,
		Transparent = 4096,
		CorrectFromDpi = 8192,
	}
}
namespace IronXL.Extensions
{
	/// <summary>
	/// The members are indexes, not degrees: each step of 1 is named as another 90 degrees, so
	/// Rotate270 is 3.
	/// </summary>
	internal enum PageRotation : int
	{
		Rotate0 = 0,
		Rotate90 = 1,
		Rotate180 = 2,
		Rotate270 = 3,
	}
}
namespace IronXL.Extensions
{
	/// <summary>
	/// Handle is nullable, so an object can exist without a native handle. Properties is a
	/// string-keyed bag of untyped values, Native is the handle-level API the object works through,
	/// and Load fills the object from an IPdfReader.
	/// </summary>
	internal interface IPdfObject
	{
		System.Nullable<nint> Handle
		{
			get;
		}
		System.Collections.Generic.IDictionary<string, object> Properties
		{
			get;
		}
		IPdfNative Native
		{
			get;
		}
		void Load(IPdfReader reader);
	}
}
namespace IronXL.Extensions
{
	/// <summary>
	/// Adds metadata and save/load members to the object, disposal and visitor contracts. The two
	/// dates are nullable, so a missing date stays distinct from DateTime.MinValue.
	/// </summary>
	internal interface IPdfDocument : IPdfObject, System.IDisposable, IPdfVisitable
	{
		System.Nullable<nint> FormHandle
		{
			get;
		}
		System.Collections.Generic.IEnumerable<IPdfPage> Pages
		{
			get;
		}
		string Text
		{
			get;
		}
		string Title
		{
			get; set;
		}
		string Author
		{
			get; set;
		}
		string Subject
		{
			get; set;
		}
		string Keywords
		{
			get; set;
		}
		string Creator
		{
			get; set;
		}
		string Producer
		{
			get; set;
		}
		System.Nullable<System.DateTime> CreationDate
		{
			get; set;
		}
		System.Nullable<System.DateTime> ModificationDate
		{
			get; set;
		}
		DocumentPermissions Permissions
		{
			get;
		}
		void Unload();
		/// <summary>
		/// The password is optional and defaults to null.
		/// </summary>
		void Load(System.IO.Stream stream, string password = null);
		void Save(IPdfWriter writer);
		void Save(System.IO.Stream stream);
		/// <summary>
		/// RenderPages defaults to 300 dpi, the same default that IPdfPage.Render uses for dpiX and
		/// dpiY.
		/// </summary>
		System.Collections.Generic.IEnumerable<System.Drawing.Image> RenderPages(int dpi = 300);
		/// <summary>
		/// Color defaults to default(Color), the empty Color value, and transform and font default
		/// to null, so the implementation decides what to use for any argument left out.
		/// </summary>
		void Stamp(string text, System.Drawing.Drawing2D.Matrix transform = null, System.Drawing.Color color = default(
			System.Drawing.Color), System.Drawing.Font font = null);
	}
}
namespace IronXL.Extensions
{
	/// <summary>
	/// Index and Document link a page back to its owner, and Width and Height are doubles rather
	/// than the integer sizes Render takes.
	/// </summary>
	internal interface IPdfPage : IPdfObject, IPdfVisitable, System.IDisposable
	{
		IPdfPageContent Content
		{
			get;
		}
		int Index
		{
			get;
		}
		IPdfDocument Document
		{
			get;
		}
		string Text
		{
			get;
		}
		double Width
		{
			get;
		}
		double Height
		{
			get;
		}
		/// <summary>
		/// Width and height default to null while both dpi values default to 300, so a call with no
		/// arguments passes only the resolution.
		/// </summary>
		System.Drawing.Image Render(System.Nullable<int> width = default(System.Nullable<int>), System.Nullable<int> height = 
			default(System.Nullable<int>), int dpiX = 300, int dpiY = 300);
		/// <summary>
		/// Two Stamp overloads place either an image or styled text, each with an optional Matrix
		/// transform that defaults to null.
		/// </summary>
		void Stamp(System.Drawing.Image image, System.Drawing.Drawing2D.Matrix transform = null);
		void Stamp(string text, System.Drawing.Drawing2D.Matrix transform = null, System.Drawing.Color color = default(System.Drawing.Color), 
			System.Drawing.Font font = null);
	}
}
namespace IronXL.Extensions
{
	/// <summary>
	/// Handle-level API on nint values for the library, documents, pages, text pages, forms,
	/// annotations, page objects and bitmaps. Its members come in open and close sets by name, such
	/// as LoadPage and ClosePage, LoadTextPage and CloseTextPage, CreateBitmap and DestroyBitmap,
	/// and InitLibrary and DestroyLibrary.
	/// </summary>
	internal interface IPdfNative
	{
		void DoDocumentAction(nint form, DocumentActionType action);
		void CloseDocument(nint document);
		void ClosePage(nint page);
		int GetPageIndex(nint document, nint page);
		int AttachForm(nint document, nint form);
		/// <summary>
		/// GetMetaText, like GetText and GetStringValue, writes into a byte array the caller
		/// supplies, with an explicit length, instead of returning a string, so the caller decodes
		/// the bytes.
		/// </summary>
		int GetMetaText(nint document, string tag, byte[] buffer, uint length);
		int GetPageCount(nint document);
		bool SetMetaText(nint document, string tag, string value);
		void CloseTextPage(nint textPage);
		nint InitFormFillEnvironment(nint document, hknzyb formInfo);
		uint GetAttachmentValue(nint attachment, string key, object value);
		int GetDocumentVersion(nint document);
		/// <summary>
		/// SaveAsCopy and LoadCustomDocument take nested writer and reader types instead of a path
		/// or a stream.
		/// </summary>
		bool SaveAsCopy(nint document, SaveFlags flags, hknzxu.fcfulw writer);
		int GetRotation(nint page);
		nint LoadPage(nint document, int index);
		int GetObjectCount(nint page);
		nint GetObject(nint page, int index);
		void OnBeforeClosePage(nint page);
		int GetText(nint textPage, int count, byte[] buffer, uint length);
		nint LoadTextPage(nint page);
		int GetObjectType(nint pageObject);
		void CloseFormHandle(nint form);
		void OnAfterLoadPage(nint page);
		nint CreateAnnotation(nint page, IronPdf.Pdfium.Domain.Native.Marshaling.FPDF_ANNOTATION_SUBTYPE subtype);
		void DestroyLibrary();
		int GetSecurityHandlerRevision(nint document);
		nint CreateImageObject(nint document);
		ErrorCode GetLastError();
		bool AppendAnnotationObject(nint annotation, nint pageObject);
		int GetSignatureCount(nint document);
		void CloseAnnotation(nint annotation);
		void InitLibrary();
		nint LoadCustomDocument(uint length, string password, hknzxu.fcfulv reader);
		nint GetSignatureObject(nint document, int index);
		uint GetPermissions(nint document);
		void SetFormFieldHighlightAlpha(nint form, byte alpha);
		/// <summary>
		/// Width and height come back through out parameters alongside a bool result.
		/// </summary>
		bool GetPageSize(nint document, int index, out double width, out double height);
		void SetFormFieldHighlightColor(nint form, FormFieldType fieldType, uint color);
		bool SetAnnotationRect(nint annotation, hknzyd rect);
		nint CreateTextObject(nint document, string font, float fontSize);
		bool SetText(nint textObject, string text);
		/// <summary>
		/// The six doubles a to f are the entries of a PDF transformation matrix in the standard [a
		/// b c d e f] order.
		/// </summary>
		void TransformObject(nint pageObject, double a, double b, double c, double d, double e, double f);
		nint GetParentHandle(nint handle);
		uint GetStringValue(nint handle, string key, byte[] buffer, int length);
		nint LoadImage(nint imageObject, nint bitmap);
		nint CopyPage(nint document, nint page);
		nint CreateBitmap(int width, int height, int format, nint buffer, int stride);
		void FillRectangle(nint bitmap, int left, int top, int width, int height, int color);
		void RenderPageBitmap(nint bitmap, nint page, int startX, int startY, int width, int height, int rotate, NativeRenderFlags flags);
		void DestroyBitmap(nint bitmap);
		void InsertObject(nint page, nint pageObject);
		bool GenerateContent(nint page);
		bool SetObjectBounds(nint pageObject, hknzyd rect);
		/// <summary>
		/// SetObjectFillColor takes its four channels as uint, while SetAnnotationColor takes them
		/// as byte.
		/// </summary>
		bool SetObjectFillColor(nint pageObject, uint red, uint green, uint blue, uint alpha);
		bool SetAnnotationColor(nint annotation, byte red, byte green, byte blue, byte alpha);
	}
}
namespace IronXL.Extensions
{
	internal enum FormFieldType : int
	{
		/// <summary>
		/// All is -1, outside the 0 to 7 range of the single field types, and gives the fieldType
		/// parameter of SetFormFieldHighlightColor a value that names no single type.
		/// </summary>
		All = -1,
		Unknown = 0,
		PushButton = 1,
		CheckBox = 2,
		RadioButton = 3,
		ComboBox = 4,
		ListBox = 5,
		TextField = 6,
		Signature = 7,
	}
}
namespace IronXL.Extensions
{
	[System.Flags]
	internal enum NativeRenderFlags : int
	{
		Annotations = 1,
		LcdText = 2,
		NoNativeText = 4,
		Grayscale = 8,
		DebugInfo = 128,
		NoCatch = 256,
		LimitedImageCache = 512,
		ForceHalftone = 1024,
		Printing = 2048,
		/// <summary>
		/// ReverseByteOrder is declared last but its value 16 falls between Grayscale and
		/// DebugInfo; declaration order has no effect on a [Flags] enum.
		/// </summary>
		ReverseByteOrder = 16,
	}
}
namespace IronXL.Extensions
{
	internal enum DocumentActionType : int
	{
		WillClose = 16,
		WillSave = 17,
		DidSave = 18,
		WillPrint = 19,
		DidPrint = 20,
	}
}
namespace IronXL.Extensions
{
	internal enum ErrorCode : uint
	{
		/// <summary>
		/// Success is 0, so an uninitialised ErrorCode reads as Success.
		/// </summary>
		Success = 0u,
		Unknown = 1u,
		File = 2u,
		Format = 3u,
		Password = 4u,
		Security = 5u,
		Page = 6u,
	}
}
namespace IronXL.Extensions
{
	[System.Flags]
	internal enum SaveFlags : int
	{
		Incremental = 1,
		NoIncremental = 2,
		/// <summary>
		/// Its value 3 is exactly Incremental | NoIncremental, so a value with both bits set prints
		/// and compares as RemoveSecurity.
		/// </summary>
		RemoveSecurity = 3,
	}
}
namespace IronXL.Extensions
{
	[System.Flags]
	internal enum DocumentPermissions : uint
	{
		/// <summary>
		/// 4294967295 is uint.MaxValue, so All has every bit set and HasFlag of any member is true
		/// on it. HasFlag(None) is true for any value, because None is 0.
		/// </summary>
		All = 4294967295u,
		None = 0u,
		/// <summary>
		/// 2876 splits as 2048 + 512 + 256 + 32 + 16 + 8 + 4: ExtractForAccessibility, FillForms,
		/// Annotate, CopyContent, Modify and Print, plus bit 2048, which has no single-bit member.
		/// </summary>
		Standard = 2876u,
		Print = 4u,
		Modify = 8u,
		CopyContent = 16u,
		Annotate = 32u,
		FillForms = 256u,
		ExtractForAccessibility = 512u,
		AssembleDocument = 1024u,
		/// <summary>
		/// 2244 splits as 2048 + 128 + 64 + 4, so PrintHighQuality contains the Print bit.
		/// </summary>
		PrintHighQuality = 2244u,
	}
}
namespace IronXL.Extensions
{
	/// <summary>
	/// Content of a page: Page points back to the owning page, and Objects is the sequence of items
	/// on it.
	/// </summary>
	internal interface IPdfPageContent : IPdfObject, IPdfVisitable, System.IDisposable
	{
		IPdfPage Page
		{
			get;
		}
		System.Collections.Generic.IEnumerable<hknzyk> Objects
		{
			get;
		}
	}
}
namespace IronXL.Extensions
{
	internal interface IPdfReader : System.IDisposable
	{
		IPdfNative Native
		{
			get; set;
		}
		nint GetHandle(IPdfObject pdfObject);
		/// <summary>
		/// OpenDocument returns the new document handle and its permissions together as one Tuple.
		/// </summary>
		System.Tuple<nint, DocumentPermissions> OpenDocument();
		System.Collections.Generic.IEnumerable<IPdfPage> ReadPages(IPdfDocument document);
		void ReadProperties(IPdfDocument document);
		/// <summary>
		/// ReadProperty is generic over the result type u, and WriteProperty on IPdfWriter takes
		/// the same kind of type argument, so each property is read and written with the type the
		/// caller names.
		/// </summary>
		u ReadProperty<u>(IPdfDocument document, string key);
		System.Collections.Generic.IEnumerable<hknzxk> ReadObjects(IPdfDocument document);
	}
}
namespace IronXL.Extensions
{
	internal interface IPdfWriter : System.IDisposable
	{
		IPdfNative Native
		{
			get; set;
		}
		void Write(IPdfDocument document);
		void WriteProperty<u>(IPdfDocument document, string key, u value);
	}
}
namespace IronXL.Extensions
{
	/// <summary>
	/// The out modifier makes the visitor covariant, so an IPdfVisitor&lt;string&gt; can be passed
	/// where an IPdfVisitor&lt;object&gt; is expected; that works because Result is the only member
	/// that yields o and it can only be read.
	/// </summary>
	internal interface IPdfVisitor<out o>
	{
		o Result
		{
			get;
		}
		void Visit(IPdfDocument document);
		void Visit(IPdfPage page);
		void Visit(hknzyj item);
		void Visit(hknzyk item);
	}
}
namespace IronXL.Extensions
{
	internal interface IPdfVisitable
	{
		/// <summary>
		/// Accept is generic per call, so one visitable object can accept visitors with different
		/// result types.
		/// </summary>
		void Accept<o>(IPdfVisitor<o> visitor);
	}
}
namespace IronXL.Extensions
{
	internal enum PdfObjectKind : int
	{
		Unknown = 0,
		Text = 1,
		Path = 2,
		Image = 3,
	}
}
namespace IronXL.Extensions
{
	internal enum ProductKind : int
	{
		Default = 0,
	}
}
namespace IronXL.Extensions
{
	/// <summary>
	/// IfMissing is 0, so it is the value of an unset ExtractionMode.
	/// </summary>
	internal enum ExtractionMode : int
	{
		IfMissing = 0,
		Always = 1,
	}
}
namespace IronXL.Extensions
{
	internal interface IResourceExtractor
	{
		string Extract(string resourceName, System.Reflection.Assembly assembly);
		/// <summary>
		/// The two-argument overload takes no folder or mode, so the implementation chooses both;
		/// either overload returns a string.
		/// </summary>
		string Extract(string resourceName, System.Reflection.Assembly assembly, string folder, ExtractionMode mode);
	}
}
namespace IronXL.Extensions
{
	internal interface IBuildInfo
	{
		System.DateTime GetBuildTime();
	}
}
namespace IronXL.Extensions
{
	internal delegate void ImageEventHandler(object sender, hkoaez e);
}
namespace IronXL.Extensions
{
	internal static class ImagingMessages
	{
		/// <summary>
		/// These are const strings, so each site that uses them receives the same text.
		/// </summary>
		public const string ColorHistogramUnavailable = "Cannot access color histogram since the last processed image was grayscale.";
		public const string GrayHistogramUnavailable = "Cannot access gray histogram since the last processed image was color.";
	}
}
namespace IronXL.Extensions
{
	internal enum ChannelMode : int
	{
		Gray = 0,
		Color = 1,
	}
}
namespace IronXL.Extensions
{
	/// <summary>
	/// Three Apply overloads return a result image, and the fourth writes into a destination the
	/// caller supplies instead; IInPlaceFilter differs in that its methods return void.
	/// </summary>
	internal interface IImageFilter
	{
		System.Drawing.Bitmap Apply(System.Drawing.Bitmap image);
		System.Drawing.Bitmap Apply(System.Drawing.Imaging.BitmapData imageData);
		hkoafw Apply(hkoafw image);
		void Apply(hkoafw sourceImage, hkoafw destinationImage);
	}
}
namespace IronXL.Extensions
{
	internal interface IFormatTranslations
	{
		/// <summary>
		/// Returns a concrete Dictionary, not a read-only view, that maps one PixelFormat to
		/// another, so a caller can change the map it receives.
		/// </summary>
		System.Collections.Generic.Dictionary<System.Drawing.Imaging.PixelFormat, System.Drawing.Imaging.PixelFormat>
			FormatTranslations
		{
			get;
		}
	}
}
namespace IronXL.Extensions
{
	internal interface IInPlaceFilter
	{
		void ApplyInPlace(System.Drawing.Bitmap image);
		void ApplyInPlace(System.Drawing.Imaging.BitmapData imageData);
		void ApplyInPlace(hkoafw image);
	}
}
namespace IronXL.Extensions
{
	internal interface IInPlacePartialFilter
	{
		/// <summary>
		/// Same shapes as IInPlaceFilter, with an added Rectangle that limits the area handled.
		/// </summary>
		void ApplyInPlace(System.Drawing.Bitmap image, System.Drawing.Rectangle rect);
		void ApplyInPlace(System.Drawing.Imaging.BitmapData imageData, System.Drawing.Rectangle rect);
		void ApplyInPlace(hkoafw image, System.Drawing.Rectangle rect);
	}
}
namespace IronXL.Extensions
{
	internal static class WindowsNativeLibrary
	{
		/// <summary>
		/// SetLastError = true lets Marshal.GetLastWin32Error read the Win32 error right after a
		/// failed call. With no CharSet, strings marshal as ANSI and the runtime binds the exported
		/// LoadLibraryA.
		/// </summary>
		[System.Runtime.InteropServices.DllImport(@"kernel32", EntryPoint = "LoadLibrary", SetLastError = true)]
		public static extern nint LoadLibrary(string fileName);
		[System.Runtime.InteropServices.DllImport(@"kernel32", EntryPoint = "GetProcAddress", SetLastError = true)]
		public static extern nint GetProcAddress(nint module, string procName);
		[System.Runtime.InteropServices.DllImport(@"kernel32", EntryPoint = "FreeLibrary", SetLastError = true)]
		public static extern int FreeLibrary(nint module);
	}
}
namespace IronXL.Extensions
{
	internal static class UnixNativeLibrary
	{
		/// <summary>
		/// The runtime resolves the name libdl through its normal native library probing.
		/// </summary>
		private const string LibraryName = "libdl";
		/// <summary>
		/// Meant to be passed as the flags argument of Open.
		/// </summary>
		public const int BindNow = 2;
		[System.Runtime.InteropServices.DllImport(LibraryName, EntryPoint = "dlopen", SetLastError = true)]
		public static extern nint Open(string fileName, int flags);
		[System.Runtime.InteropServices.DllImport(LibraryName, EntryPoint = "dlsym", SetLastError = true)]
		public static extern nint GetSymbol(nint handle, string symbol);
		[System.Runtime.InteropServices.DllImport(LibraryName, EntryPoint = "dlclose", SetLastError = true)]
		public static extern int Close(nint handle);
		[System.Runtime.InteropServices.DllImport(LibraryName, EntryPoint = "dlerror", SetLastError = true)]
		public static extern nint GetError();
	}
}
namespace IronXL.Extensions
{
	internal enum ConstructorHandling : int
	{
		Default = 0,
		AllowNonPublicDefaultConstructor = 1,
	}
}
namespace IronXL.Extensions
{
	internal enum DateFormatHandling : int
	{
		IsoDateFormat = 0,
		MicrosoftDateFormat = 1,
	}
}
namespace IronXL.Extensions
{
	internal enum DateParseHandling : int
	{
		None = 0,
		DateTime = 1,
		DateTimeOffset = 2,
	}
}
namespace IronXL.Extensions
{
	internal enum DateTimeZoneHandling : int
	{
		Local = 0,
		Utc = 1,
		Unspecified = 2,
		RoundtripKind = 3,
	}
}
namespace IronXL.Extensions
{
	[System.Flags]
	internal enum DefaultValueHandling : int
	{
		/// <summary>
		/// IgnoreAndPopulate is 3, that is Ignore | Populate, so HasFlag(Ignore) and
		/// HasFlag(Populate) are both true for it. Include is 0, so HasFlag(Include) is true for
		/// every value.
		/// </summary>
		Include = 0,
		Ignore = 1,
		Populate = 2,
		IgnoreAndPopulate = 3,
	}
}
namespace IronXL.Extensions
{
	internal enum FloatFormatHandling : int
	{
		String = 0,
		Symbol = 1,
		DefaultValue = 2,
	}
}
namespace IronXL.Extensions
{
	internal enum FloatParseHandling : int
	{
		Double = 0,
		Decimal = 1,
	}
}
namespace IronXL.Extensions
{
	internal enum Formatting : int
	{
		None = 0,
		Indented = 1,
	}
}
namespace IronXL.Extensions
{
	/// <summary>
	/// Rent and Return give callers a way to get arrays from a pool and hand them back; element
	/// type a is free.
	/// </summary>
	internal interface IArrayPool<a>
	{
		a[] Rent(int minimumLength);
		void Return(a[] array);
	}
}
namespace IronXL.Extensions
{
	internal interface ILineInfo
	{
		/// <summary>
		/// HasLineInfo lets a caller check whether LineNumber and LinePosition carry meaningful
		/// values before reading them.
		/// </summary>
		bool HasLineInfo();
		int LineNumber
		{
			get;
		}
		int LinePosition
		{
			get;
		}
	}
}
namespace IronXL.Extensions
{
	/// <summary>
	/// Shares member names with WriteState but not numbers: Closed is 8 here and 1 in WriteState,
	/// and Start is 0 here and 6 there, so values must be mapped by name, never cast.
	/// </summary>
	internal enum WriterState : int
	{
		Start = 0,
		Property = 1,
		ObjectStart = 2,
		Object = 3,
		ArrayStart = 4,
		Array = 5,
		ConstructorStart = 6,
		Constructor = 7,
		Closed = 8,
		Error = 9,
	}
}
namespace IronXL.Extensions
{
	internal enum MemberSerialization : int
	{
		OptOut = 0,
		OptIn = 1,
		Fields = 2,
	}
}
namespace IronXL.Extensions
{
	internal enum MetadataPropertyHandling : int
	{
		Default = 0,
		ReadAhead = 1,
		Ignore = 2,
	}
}
namespace IronXL.Extensions
{
	internal enum MissingMemberHandling : int
	{
		Ignore = 0,
		Error = 1,
	}
}
namespace IronXL.Extensions
{
	internal enum NullValueHandling : int
	{
		Include = 0,
		Ignore = 1,
	}
}
namespace IronXL.Extensions
{
	internal enum ObjectCreationHandling : int
	{
		Auto = 0,
		Reuse = 1,
		Replace = 2,
	}
}
namespace IronXL.Extensions
{
	[System.Flags]
	internal enum PreserveReferencesHandling : int
	{
		None = 0,
		Objects = 1,
		Arrays = 2,
		/// <summary>
		/// All is 3, that is Objects | Arrays.
		/// </summary>
		All = 3,
	}
}
namespace IronXL.Extensions
{
	internal enum ReferenceLoopHandling : int
	{
		Error = 0,
		Ignore = 1,
		Serialize = 2,
	}
}
namespace IronXL.Extensions
{
	internal enum Required : int
	{
		Default = 0,
		AllowNull = 1,
		Always = 2,
		DisallowNull = 3,
	}
}
namespace IronXL.Extensions
{
	internal enum StringEscapeHandling : int
	{
		Default = 0,
		EscapeNonAscii = 1,
		EscapeHtml = 2,
	}
}
namespace IronXL.Extensions
{
	internal enum TypeNameAssemblyFormatHandling : int
	{
		Simple = 0,
		Full = 1,
	}
}
namespace IronXL.Extensions
{
	[System.Flags]
	internal enum TypeNameHandling : int
	{
		None = 0,
		Objects = 1,
		Arrays = 2,
		/// <summary>
		/// All is 3, that is Objects | Arrays, while Auto is the separate bit 4, so Auto alone
		/// contains neither Objects nor Arrays and All | Auto is 7.
		/// </summary>
		All = 3,
		Auto = 4,
	}
}
namespace IronXL.Extensions
{
	internal enum WriteState : int
	{
		Error = 0,
		Closed = 1,
		Object = 2,
		Array = 3,
		Constructor = 4,
		Property = 5,
		Start = 6,
	}
}
namespace IronXL.Extensions
{
	/// <summary>
	/// Adds the non-generic IList to access to the collection it wraps; that collection is typed
	/// object, so callers must cast it.
	/// </summary>
	internal interface IWrappedCollection : System.Collections.IList, System.Collections.ICollection, System.Collections.IEnumerable
	{
		object UnderlyingCollection
		{
			get;
		}
	}
}
namespace IronXL.Extensions
{
	/// <summary>
	/// Each type that has a nullable form uses an even value from 2 to 36, with its nullable
	/// counterpart one higher: Int32 is 12 and Int32Nullable is 13. Uri, String, Bytes and DBNull
	/// (38 to 41) have no nullable pair, and Empty and Object take 0 and 1.
	/// </summary>
	internal enum PrimitiveTypeCode : int
	{
		Empty = 0,
		Object = 1,
		Char = 2,
		CharNullable = 3,
		Boolean = 4,
		BooleanNullable = 5,
		SByte = 6,
		SByteNullable = 7,
		Int16 = 8,
		Int16Nullable = 9,
		UInt16 = 10,
		UInt16Nullable = 11,
		Int32 = 12,
		Int32Nullable = 13,
		Byte = 14,
		ByteNullable = 15,
		UInt32 = 16,
		UInt32Nullable = 17,
		Int64 = 18,
		Int64Nullable = 19,
		UInt64 = 20,
		UInt64Nullable = 21,
		Single = 22,
		SingleNullable = 23,
		Double = 24,
		DoubleNullable = 25,
		DateTime = 26,
		DateTimeNullable = 27,
		DateTimeOffset = 28,
		DateTimeOffsetNullable = 29,
		Decimal = 30,
		DecimalNullable = 31,
		Guid = 32,
		GuidNullable = 33,
		TimeSpan = 34,
		TimeSpanNullable = 35,
		BigInteger = 36,
		BigIntegerNullable = 37,
		Uri = 38,
		String = 39,
		Bytes = 40,
		DBNull = 41,
	}
}
namespace IronXL.Extensions
{
	internal enum ParseResult : int
	{
		/// <summary>
		/// None is 0 and is distinct from Success, so an unset result never counts as a successful
		/// parse.
		/// </summary>
		None = 0,
		Success = 1,
		Overflow = 2,
		Invalid = 3,
	}
}
namespace IronXL.Extensions
{
	internal enum ParserTimeZone : int
	{
		Unspecified = 0,
		Utc = 1,
		LocalWestOfUtc = 2,
		LocalEastOfUtc = 3,
	}
}
namespace IronXL.Extensions
{
	internal interface IWrappedDictionary : System.Collections.IDictionary, System.Collections.ICollection, System.Collections.IEnumerable
	{
		object UnderlyingDictionary
		{
			get;
		}
	}
}
namespace IronXL.Extensions
{
	/// <summary>
	/// Arguments travel as params object[], so value-type arguments are boxed on each call.
	/// </summary>
	internal delegate o MethodCall<a, o>(a target, params object[] args);
}
namespace IronXL.Extensions
{
	internal delegate a Creator<a>();
}
namespace IronXL.Extensions
{
	internal interface IAttributeProvider
	{
		System.Collections.Generic.IList<System.Attribute> GetAttributes(bool inherit);
		System.Collections.Generic.IList<System.Attribute> GetAttributes(System.Type attributeType, bool inherit);
	}
}
namespace IronXL.Extensions
{
	internal interface IContractResolver
	{
		hkoapp ResolveContract(System.Type type);
	}
}
namespace IronXL.Extensions
{
	internal interface IReferenceResolver
	{
		object ResolveReference(object context, string reference);
		string GetReference(object context, object value);
		bool IsReferenced(object context, object value);
		void AddReference(object context, string reference, object value);
	}
}
namespace IronXL.Extensions
{
	internal interface ISerializationBinder
	{
		System.Type BindToType(string assemblyName, string typeName);
		void BindToName(System.Type serializedType, out string assemblyName, out string typeName);
	}
}
namespace IronXL.Extensions
{
	internal interface ITraceWriter
	{
		System.Diagnostics.TraceLevel LevelFilter
		{
			get;
		}
		void Trace(System.Diagnostics.TraceLevel level, string message, System.Exception ex);
	}
}
namespace IronXL.Extensions
{
	internal interface IValueProvider
	{
		void SetValue(object target, object value);
		object GetValue(object target);
	}
}
namespace IronXL.Extensions
{
	internal enum ContractType : int
	{
		None = 0,
		Object = 1,
		Array = 2,
		Primitive = 3,
		String = 4,
		Dictionary = 5,
		Dynamic = 6,
		Serializable = 7,
		Linq = 8,
	}
}
namespace IronXL.Extensions
{
	internal delegate void SerializationCallback(object o, System.Runtime.Serialization.StreamingContext context);
}
namespace IronXL.Extensions
{
	internal delegate void SerializationErrorCallback(object o, System.Runtime.Serialization.StreamingContext context, hkoaoz errorContext);
}
namespace IronXL.Extensions
{
	internal delegate void ExtensionDataSetter(object o, string key, object value);
}
namespace IronXL.Extensions
{
	/// <summary>
	/// Yields key-value pairs whose keys and values are both typed object.
	/// </summary>
	internal delegate System.Collections.Generic.IEnumerable<System.Collections.Generic.KeyValuePair<object, object>
		> ExtensionDataGetter(object o);
}
namespace IronXL.Extensions
{
	internal delegate object ObjectConstructor<a>(params object[] args);
}
namespace IronXL.Extensions
{
	/// <summary>
	/// Marked Obsolete, so any reference to it produces a build warning.
	/// </summary>
	[System.Obsolete(@"JSON Schema validation has been moved to its own package. See https://www.newtonsoft.com/jsonschema for more details.")]
	internal enum UndefinedSchemaIdHandling : int
	{
		None = 0,
		UseTypeName = 1,
		UseAssemblyQualifiedName = 2,
	}
}
namespace IronXL.Extensions
{
	[System.Obsolete(@"JSON Schema validation has been moved to its own package. See https://www.newtonsoft.com/jsonschema for more details.")]
	internal delegate void ValidationEventHandler(object sender, hkoarc e);
}
namespace IronXL.Extensions
{
	internal enum CommentHandling : int
	{
		Ignore = 0,
		Load = 1,
	}
}
namespace IronXL.Extensions
{
	internal enum DuplicatePropertyNameHandling : int
	{
		/// <summary>
		/// Replace is 0 and is therefore the value of an unset field.
		/// </summary>
		Replace = 0,
		Ignore = 1,
		Error = 2,
	}
}
namespace IronXL.Extensions
{
	/// <summary>
	/// Covariant over a, which must derive from hkoaru. The indexer returns
	/// ITokenEnumerable&lt;hkoaru&gt;, so indexing drops back from a to the constraint type.
	/// </summary>
	internal interface ITokenEnumerable<out a> : System.Collections.Generic.IEnumerable<a>, System.Collections.IEnumerable
		where a : hkoaru
	{
		ITokenEnumerable<hkoaru> this[object key]
		{
			get;
		}
	}
}
namespace IronXL.Extensions
{
	internal enum LineInfoHandling : int
	{
		Ignore = 0,
		Load = 1,
	}
}
namespace IronXL.Extensions
{
	internal enum MergeArrayHandling : int
	{
		Concat = 0,
		Union = 1,
		Replace = 2,
		Merge = 3,
	}
}
namespace IronXL.Extensions
{
	/// <summary>
	/// Marked [Flags] with Ignore as 0, so HasFlag(Ignore) is true for every value and only Merge
	/// is a testable bit.
	/// </summary>
	[System.Flags]
	internal enum MergeNullValueHandling : int
	{
		Ignore = 0,
		Merge = 1,
	}
}
namespace IronXL.Extensions
{
	/// <summary>
	/// Shares names with WriterState, but the numbers differ; for example Closed is 7 here and 8
	/// there, so values must be mapped by name.
	/// </summary>
	internal enum ReaderState : int
	{
		Start = 0,
		Complete = 1,
		Property = 2,
		ObjectStart = 3,
		Object = 4,
		ArrayStart = 5,
		Array = 6,
		Closed = 7,
		PostValue = 8,
		ConstructorStart = 9,
		Constructor = 10,
		Error = 11,
		Finished = 12,
	}
}
namespace IronXL.Extensions
{
	/// <summary>
	/// Factory for wrapped nodes: CreateElement returns IXmlElement and the other Create methods
	/// return IXmlNode.
	/// </summary>
	internal interface IXmlDocument : IXmlNode
	{
		IXmlNode CreateComment(string text);
		IXmlNode CreateTextNode(string text);
		IXmlNode CreateCDataSection(string data);
		IXmlNode CreateWhitespace(string text);
		IXmlNode CreateSignificantWhitespace(string text);
		IXmlNode CreateXmlDeclaration(string version, string encoding, string standalone);
		IXmlNode CreateXmlDocumentType(string name, string publicId, string systemId, string internalSubset);
		IXmlNode CreateProcessingInstruction(string target, string data);
		IXmlElement CreateElement(string elementName);
		IXmlElement CreateElement(string qualifiedName, string namespaceUri);
		IXmlNode CreateAttribute(string name, string value);
		IXmlNode CreateAttribute(string qualifiedName, string namespaceUri, string value);
		IXmlElement DocumentElement
		{
			get;
		}
	}
}
namespace IronXL.Extensions
{
	internal interface IXmlDeclaration : IXmlNode
	{
		string Version
		{
			get;
		}
		string Encoding
		{
			get; set;
		}
		string Standalone
		{
			get; set;
		}
	}
}
namespace IronXL.Extensions
{
	internal interface IXmlDocumentType : IXmlNode
	{
		string Name
		{
			get;
		}
		string System
		{
			get;
		}
		string Public
		{
			get;
		}
		string InternalSubset
		{
			get;
		}
	}
}
namespace IronXL.Extensions
{
	internal interface IXmlElement : IXmlNode
	{
		void SetAttributeNode(IXmlNode attribute);
		string GetPrefixOfNamespace(string namespaceUri);
		bool IsEmpty
		{
			get;
		}
	}
}
namespace IronXL.Extensions
{
	/// <summary>
	/// ChildNodes and Attributes both return List&lt;IXmlNode&gt;, so attributes are nodes too.
	/// WrappedNode returns the underlying object typed as object.
	/// </summary>
	internal interface IXmlNode
	{
		System.Xml.XmlNodeType NodeType
		{
			get;
		}
		string LocalName
		{
			get;
		}
		System.Collections.Generic.List<IXmlNode> ChildNodes
		{
			get;
		}
		System.Collections.Generic.List<IXmlNode> Attributes
		{
			get;
		}
		IXmlNode ParentNode
		{
			get;
		}
		string Value
		{
			get; set;
		}
		IXmlNode AppendChild(IXmlNode newChild);
		string NamespaceUri
		{
			get;
		}
		object WrappedNode
		{
			get;
		}
	}
}
namespace IronXL.Extensions
{
	internal enum BsonBinaryType : byte
	{
		Binary = 0,
		Function = 1,
		/// <summary>
		/// The obsolete members stay in the enum, so the byte values 2 and 3 still have names.
		/// </summary>
		[System.Obsolete(@"This type has been deprecated in the BSON specification. Use Binary instead.")]
		BinaryOld = 2,
		[System.Obsolete(@"This type has been deprecated in the BSON specification. Use Uuid instead.")]
		UuidOld = 3,
		Uuid = 4,
		Md5 = 5,
		UserDefined = 128,
	}
}
namespace IronXL.Extensions
{
	/// <summary>
	/// ActiveCell and SelectedRange are read-only strings, and every other view setting can be both
	/// read and set.
	/// </summary>
	internal interface ISheetViewOptions
	{
		bool ShowGridLines
		{
			get; set;
		}
		bool ShowHeadings
		{
			get; set;
		}
		bool ShowZeros
		{
			get; set;
		}
		bool RightToLeft
		{
			get; set;
		}
		bool Selected
		{
			get; set;
		}
		bool ShowFormulas
		{
			get; set;
		}
		bool ShowRuler
		{
			get; set;
		}
		bool ShowOutlineSymbols
		{
			get; set;
		}
		bool ShowWhiteSpace
		{
			get; set;
		}
		int TopRow
		{
			get; set;
		}
		int LeftColumn
		{
			get; set;
		}
		int ZoomScale
		{
			get; set;
		}
		string ActiveCell
		{
			get;
		}
		string SelectedRange
		{
			get;
		}
	}
}
namespace IronXL.Extensions
{
	internal interface IPaneInfo
	{
		int VerticalSplitPosition
		{
			get; set;
		}
		int HorizontalSplitPosition
		{
			get; set;
		}
		int VerticalSplitTopRow
		{
			get; set;
		}
		int HorizontalSplitLeftColumn
		{
			get; set;
		}
		bool IsFreezePane
		{
			get; set;
		}
	}
}
namespace IronXL.Extensions
{
	/// <summary>
	/// Unknown is -1 although it is declared last, so an unset CellKind is Numeric (0), not
	/// Unknown.
	/// </summary>
	internal enum CellKind : int
	{
		Numeric = 0,
		String = 1,
		Formula = 2,
		Blank = 3,
		Boolean = 4,
		Unknown = -1,
	}
}
namespace IronXL.Extensions
{
	internal interface ICellHandler
	{
		/// <summary>
		/// Called with an NPOI cell and a context that reports where in the walk that cell sits.
		/// </summary>
		void OnCell(NPOI.SS.UserModel.ICell cell, ICellWalkContext context);
	}
}
namespace IronXL.Extensions
{
	internal interface ICellWalkContext
	{
		/// <summary>
		/// OrdinalNumber is a long while RowNumber and ColumnNumber are int, so the running count
		/// can exceed int.MaxValue.
		/// </summary>
		long OrdinalNumber
		{
			get;
		}
		int RowNumber
		{
			get;
		}
		int ColumnNumber
		{
			get;
		}
	}
}
namespace IronXL.Extensions
{
	internal interface IBorderFormatting
	{
		NPOI.SS.UserModel.BorderStyle BorderBottom
		{
			get; set;
		}
		NPOI.SS.UserModel.BorderStyle BorderDiagonal
		{
			get; set;
		}
		NPOI.SS.UserModel.BorderStyle BorderLeft
		{
			get; set;
		}
		NPOI.SS.UserModel.BorderStyle BorderRight
		{
			get; set;
		}
		NPOI.SS.UserModel.BorderStyle BorderTop
		{
			get; set;
		}
		short BottomBorderColor
		{
			get; set;
		}
		short DiagonalBorderColor
		{
			get; set;
		}
		short LeftBorderColor
		{
			get; set;
		}
		short RightBorderColor
		{
			get; set;
		}
		short TopBorderColor
		{
			get; set;
		}
	}
}
namespace IronXL.Extensions
{
	/// <summary>
	/// Offers the cells in two shapes, a jagged Cells array and a one-dimensional FlattenedCells
	/// array, plus single-cell access through GetCell with relative indexes.
	/// </summary>
	internal interface ICellRange<a> : System.Collections.Generic.IEnumerable<a>, System.Collections.IEnumerable
		where a : NPOI.SS.UserModel.ICell
	{
		int Width
		{
			get;
		}
		int Height
		{
			get;
		}
		int Size
		{
			get;
		}
		string ReferenceText
		{
			get;
		}
		a TopLeftCell
		{
			get;
		}
		a GetCell(int relativeRowIndex, int relativeColumnIndex);
		a[] FlattenedCells
		{
			get;
		}
		a[][] Cells
		{
			get;
		}
	}
}
namespace IronXL.Extensions
{
	internal interface IChart : hkoazc
	{
		hkoayp AxisFactory
		{
			get;
		}
		hkoayn DataFactory
		{
			get;
		}
		hkoayr GetOrCreateLegend();
		void DeleteLegend();
		System.Collections.Generic.List<hkoaym> GetAxes();
		void Plot(hkoayo data, params hkoaym[] axes);
		void SetTitle(string title);
	}
}
namespace IronXL.Extensions
{
	internal interface IConditionalFormatting
	{
		/// <summary>
		/// Rules are reached by int index, with NumberOfRules as the count, and the target areas
		/// come back as NPOI CellRangeAddress values.
		/// </summary>
		NPOI.SS.Util.CellRangeAddress[] GetFormattingRanges();
		void SetRule(int index, IConditionalFormattingRule rule);
		void AddRule(IConditionalFormattingRule rule);
		IConditionalFormattingRule GetRule(int index);
		int NumberOfRules
		{
			get;
		}
	}
}
namespace IronXL.Extensions
{
	internal enum ConditionKind : byte
	{
		None = 0,
		CellValueIs = 1,
		Formula = 2,
	}
}
namespace IronXL.Extensions
{
	internal interface IConditionalFormattingRule
	{
		/// <summary>
		/// Each formatting kind has a Create method and a Get method, for border, font and pattern
		/// formatting.
		/// </summary>
		IBorderFormatting CreateBorderFormatting();
		IBorderFormatting GetBorderFormatting();
		hkoaxi CreateFontFormatting();
		hkoaxi GetFontFormatting();
		hkoaxs CreatePatternFormatting();
		hkoaxs GetPatternFormatting();
		ConditionKind ConditionType
		{
			get;
		}
		NPOI.SS.UserModel.ComparisonOperator ComparisonOperation
		{
			get;
		}
		string Formula1
		{
			get;
		}
		string Formula2
		{
			get;
		}
	}
}
namespace IronXL.Extensions
{
	internal interface ICreationHelper
	{
		NPOI.SS.UserModel.IRichTextString CreateRichTextString(string text);
		NPOI.SS.UserModel.IDataFormat CreateDataFormat();
		NPOI.SS.UserModel.IHyperlink CreateHyperlink(NPOI.SS.UserModel.HyperlinkType type);
		hkoaxm CreateFormulaEvaluator();
		NPOI.SS.UserModel.IClientAnchor CreateClientAnchor();
	}
}
namespace IronXL.Extensions
{
	internal static class ValidationErrorStyle
	{
		/// <summary>
		/// These are int constants, not an enum, matching the int type of
		/// IDataValidation.ErrorStyle, so nothing stops a caller from passing another int.
		/// </summary>
		public const int Stop = 0;
		public const int Warning = 1;
		public const int Info = 2;
	}
}
namespace IronXL.Extensions
{
	internal interface IDataValidation
	{
		IDataValidationConstraint ValidationConstraint
		{
			get;
		}
		int ErrorStyle
		{
			get; set;
		}
		bool EmptyCellAllowed
		{
			get; set;
		}
		bool SuppressDropDownArrow
		{
			get; set;
		}
		bool ShowPromptBox
		{
			get; set;
		}
		bool ShowErrorBox
		{
			get; set;
		}
		void CreatePromptBox(string title, string text);
		string PromptBoxTitle
		{
			get;
		}
		string PromptBoxText
		{
			get;
		}
		void CreateErrorBox(string title, string text);
		string ErrorBoxTitle
		{
			get;
		}
		string ErrorBoxText
		{
			get;
		}
		hkoavc Regions
		{
			get;
		}
	}
}
namespace IronXL.Extensions
{
	internal interface IDataValidationConstraint
	{
		int GetValidationType();
		int Operator
		{
			get; set;
		}
		string[] ExplicitListValues
		{
			get; set;
		}
		string Formula1
		{
			get; set;
		}
		string Formula2
		{
			get; set;
		}
	}
}
namespace IronXL.Extensions
{
	internal static class ValidationType
	{
		/// <summary>
		/// These are int constants for IDataValidationConstraint.GetValidationType and the
		/// validationType argument of CreateNumericConstraint; both are typed int, so no value
		/// outside 0 to 7 is rejected by type.
		/// </summary>
		public const int Any = 0;
		public const int Integer = 1;
		public const int Decimal = 2;
		public const int List = 3;
		public const int Date = 4;
		public const int Time = 5;
		public const int TextLength = 6;
		public const int Formula = 7;
	}
}
namespace IronXL.Extensions
{
	internal interface IDataValidationHelper
	{
		IDataValidationConstraint CreateFormulaListConstraint(string listFormula);
		IDataValidationConstraint CreateExplicitListConstraint(string[] listOfValues);
		IDataValidationConstraint CreateNumericConstraint(int validationType, int operatorType, string formula1, string formula2);
		IDataValidationConstraint CreateTextLengthConstraint(int operatorType, string formula1, string formula2);
		IDataValidationConstraint CreateDecimalConstraint(int operatorType, string formula1, string formula2);
		IDataValidationConstraint CreateIntegerConstraint(int operatorType, string formula1, string formula2);
		IDataValidationConstraint CreateDateConstraint(int operatorType, string formula1, string formula2, string dateFormat);
		IDataValidationConstraint CreateTimeConstraint(int operatorType, string formula1, string formula2);
		IDataValidationConstraint CreateCustomConstraint(string formula);
		/// <summary>
		/// Pairs a constraint built by one of the Create methods above with the regions it applies
		/// to.
		/// </summary>
		IDataValidation CreateValidation(IDataValidationConstraint constraint, hkoavc regions);
	}
}
namespace IronXL.Extensions
{
	internal enum UnderlineType : byte
	{
		None = 0,
		Single = 1,
		Double = 2,
		SingleAccounting = 33,
		DoubleAccounting = 34,
	}
}
namespace IronXL.Extensions
{
	internal enum ScriptType : short
	{
		None = 0,
		Super = 1,
		Sub = 2,
	}
}
namespace IronXL.Extensions
{
	internal enum FontColor : short
	{
		/// <summary>
		/// None is 0, so an unset FontColor is None, not Normal.
		/// </summary>
		None = 0,
		Normal = 32767,
		Red = 10,
	}
}
namespace IronXL.Extensions
{
	internal enum FontBoldWeight : short
	{
		/// <summary>
		/// None is 0 and distinct from Normal (400), so an unset weight does not read as Normal.
		/// </summary>
		None = 0,
		Normal = 400,
		Bold = 700,
	}
}
