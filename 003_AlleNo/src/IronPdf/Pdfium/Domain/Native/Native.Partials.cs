/*
 * Binds the managed Pdfium-facing interface to functions exported by a native library that is
 * deployed once and kept in a static field. Initialize must run first: it deploys the binaries
 * found at a given path and stores the loaded library, and later calls reuse it without deploying
 * again. Most binding methods look up their native function by the name of a delegate type and
 * call it while holding a lock on one interned string. They return the native result with at most
 * a cast, or after building a small struct around caller-supplied callbacks. The library and the
 * lock are static, so every instance of the provider shares them.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using IronPdf.Pdfium.Domain.Native.Marshaling;
using IronPdf.Rasterizer.Domain;
using NativeLibraryLoader;
using Cache = IronPdf.Pdfium.Domain.Support.Cache;
using Marshaling = IronPdf.Pdfium.Domain.Native.Marshaling.Marshaling;
using PdfiumDelegates = IronPdf.Pdfium.Domain.Native.Delegates;

namespace IronPdf.Pdfium.Domain.Native
{
    using IronSoftware.Deployment;
    using System.Diagnostics;


   /// <summary>
    /// Default implementation of <see cref="INativeBindingProvider"/>.
    /// </summary>
    /// <remarks>
    /// Dynamically loads native libraries for Windows / Linux OS, and x64 / x86 architectures.
    /// </remarks>
    internal class DefaultBindingProvider : INativeBindingProvider
    {

        /// <summary>
        /// LockOverAppDomains is a singleton. We can have multiple Application Domains on the same process
        /// so the Object static lock is not enough to synchronize calls to Pdfium.
        ///
        /// This is an attempt to address a possibility of process crashing when Pdfium is concurrently called.
        ///
        /// In order to use it we need the resource to be a string. Because of that we need the string to be
        /// interned - this ensures all instances point to the same reference
        /// (C# has immutable concatenation of string for single declaration, so we
        /// intern it to ensure the concatenation has the same reference in both AppDomains)
        /// </summary>
        /// <see cref="https://www.codeproject.com/Articles/10923/An-Interprocess-Critical-Section-in-NET"/>
        /// <see cref="https://docs.microsoft.com/en-us/dotnet/api/system.string.intern?redirectedfrom=MSDN&view=netframework-4.8"/>
        private static readonly string LockOverAppDomains
            = string.Intern(Process.GetCurrentProcess().Id.ToString(@"Rendering"));

        /// <summary>
        /// Shared by all instances and set only by LoadNativeLibrary. It stays null until a
        /// deployment yields a library, and LoadFunction dereferences it without a check, so
        /// calling a binding method before a successful Initialize ends in a
        /// NullReferenceException.
        /// </summary>
        private static NativeLibrary library;

        /// <summary>
        /// Initialize Pdfium using path to extracted binaries.
        /// </summary>
        /// <param name="deploymentPath">Path to extracted binaries.</param>
        public static void Initialize(string deploymentPath)
        {
            // Rejects a null path up front, so the caller gets an ArgumentNullException naming the
            // parameter instead of an error from inside the deployment engine.
            if (deploymentPath == null)
            {
                throw new ArgumentNullException(nameof(deploymentPath));
            }

            // Initialize adds nothing beyond the null check; the load-once rule lives in
            // LoadNativeLibrary.
            LoadNativeLibrary(deploymentPath);
        }

        private static void LoadNativeLibrary(string path)
        {
            // The first successful load wins. A later Initialize with a different path returns
            // here and keeps the library already loaded.
            if (library != null)
            {
                return;
            }

            // The deployment result may be null. In that case library stays null, the guard above
            // does not trip, and the next Initialize call tries to deploy again.
            var deployment = DeploymentEngine.Deploy<PdfiumDeployment>(path, false);
            library = deployment == null ? null : deployment.Library;
        }

        private static TDelegate LoadFunction<TDelegate>() where TDelegate : Delegate
        {
            // The export is found by the delegate type's simple name, so each type in the
            // Delegates namespace must be named exactly like the native function it stands for.
            // This class keeps no cache of delegates; every binding method calls this each time it
            // runs.
            return library.LoadFunction<TDelegate>(typeof(TDelegate).Name);
        }

        #region INativeBindingProvider

        /// <inheritdoc />
        public int FPDFAnnot_GetSubtype(IntPtr annotation)
        {
            // Pattern for every wrapper below: resolve the export, then call it inside the lock
            // and hand back its result unchanged. Any call on the native library from this class
            // therefore waits for any other such call that holds the same lock.
            lock (LockOverAppDomains)
            {
                return LoadFunction<PdfiumDelegates.FPDFAnnot_GetSubtype>()(annotation);
            }

        }

        /// <inheritdoc />
        public IntPtr FPDFPage_GetAnnot(IntPtr page, int index)
        {
            lock (LockOverAppDomains)
            {
                return LoadFunction<PdfiumDelegates.FPDFPage_GetAnnot>()(page, index);
            }

        }

        /// <inheritdoc />
        public int FPDFPage_GetAnnotCount(IntPtr page)
        {
            lock (LockOverAppDomains)
            {
                return LoadFunction<PdfiumDelegates.FPDFPage_GetAnnotCount>()(page);
            }

        }

        /// <inheritdoc />
        public int FPDFPage_CountObjects(IntPtr page)
        {
            lock (LockOverAppDomains)
            {
                return LoadFunction<PdfiumDelegates.FPDFPage_CountObjects>()(page);
            }

        }

        /// <inheritdoc />
        public IntPtr FPDF_LoadCustomDocument(uint fileLength, string password, PdfiumDelegates.FPDF_GetBlockDelegate getBlockData)
        {
            // The file-access struct holds only the total length and the caller's block-reading
            // callback. It is built outside the lock because it touches no native state; the
            // native loader pulls the document's bytes through the callback.
            var fpdfFileAccess = new FPDF_FILEACCESS
            {
                m_FileLen = fileLength,
                m_GetBlock = getBlockData
            };
            lock (LockOverAppDomains)
            {
                // The struct is passed to the native function together with the password, and the
                // returned handle is passed back unchanged.
                return LoadFunction<PdfiumDelegates.FPDF_LoadCustomDocument>()(fpdfFileAccess, password);
            }

        }

        /// <inheritdoc />
        public IntPtr FPDF_StructTree_GetForPage(IntPtr page)
        {
            lock (LockOverAppDomains)
            {
                return LoadFunction<PdfiumDelegates.FPDF_StructTree_GetForPage>()(page);
            }

        }

        /// <inheritdoc />
        public void FPDF_CloseDocument(IntPtr document)
        {
            lock (LockOverAppDomains)
            {
                LoadFunction<PdfiumDelegates.FPDF_CloseDocument>()(document);
            }

        }

        /// <inheritdoc />
        public FPDF_ERR FPDF_GetLastError()
        {
            lock (LockOverAppDomains)
            {
                // The raw native error code is cast straight to FPDF_ERR. A value with no matching
                // enum member still comes back, as an unnamed enum value.
                return (FPDF_ERR)LoadFunction<PdfiumDelegates.FPDF_GetLastError>()();
            }

        }

        /// <inheritdoc />
        public int FPDFAnnot_GetFormFieldType(IntPtr form, IntPtr annotation)
        {
            lock (LockOverAppDomains)
            {
                return LoadFunction<PdfiumDelegates.FPDFAnnot_GetFormFieldType>()(form, annotation);
            }

        }

        /// <inheritdoc />
        public IntPtr FPDFPage_GetObject(IntPtr page, int index)
        {
            lock (LockOverAppDomains)
            {
                return LoadFunction<PdfiumDelegates.FPDFPage_GetObject>()(page, index);
            }

        }

        /// <inheritdoc />
        public int FPDFPageObj_GetType(IntPtr pageObject)
        {
            lock (LockOverAppDomains)
            {
                return LoadFunction<PdfiumDelegates.FPDFPageObj_GetType>()(pageObject);
            }

        }

        /// <inheritdoc />
        public int FPDF_GetPageCount(IntPtr document)
        {
            lock (LockOverAppDomains)
            {
                return LoadFunction<PdfiumDelegates.FPDF_GetPageCount>()(document);
            }

        }

        /// <inheritdoc />
        public int FPDF_GetFormType(IntPtr document)
        {
            lock (LockOverAppDomains)
            {
                return LoadFunction<PdfiumDelegates.FPDF_GetFormType>()(document);
            }

        }

        /// <inheritdoc />
        public void FPDF_InitLibrary()
        {
            lock (LockOverAppDomains)
            {
                // This only forwards the call. It does not change the static library field, so the
                // loaded library stays referenced after this call and after FPDF_DestroyLibrary.
                LoadFunction<PdfiumDelegates.FPDF_InitLibrary>()();
            }

        }

        /// <inheritdoc />
        public void FPDF_DestroyLibrary()
        {
            lock (LockOverAppDomains)
            {
                LoadFunction<PdfiumDelegates.FPDF_DestroyLibrary>()();
            }
        }

        /// <inheritdoc />
        public IntPtr FPDFDOC_InitFormFillEnvironment(IntPtr document, FPDF_FORMFILLINFO formInfo)
        {
            lock (LockOverAppDomains)
            {
                // The form-fill info struct goes to native code by value, together with the
                // document handle. The handle that comes back is what the FORM_ and highlight
                // methods below take as their form argument.
                return LoadFunction<PdfiumDelegates.FPDFDOC_InitFormFillEnvironment>()(document, formInfo);
            }

        }

        /// <inheritdoc />
        public void FPDF_SetFormFieldHighlightColor(IntPtr form, FormFieldTypes fieldType, uint color)
        {
            lock (LockOverAppDomains)
            {
                // The managed FormFieldTypes value is cast to its int value because the delegate
                // takes a plain int for the field type.
                LoadFunction<PdfiumDelegates.FPDF_SetFormFieldHighlightColor>()(form, (int)fieldType, color);
            }

        }

        /// <inheritdoc />
        public void FPDF_SetFormFieldHighlightAlpha(IntPtr form, byte alpha)
        {
            lock (LockOverAppDomains)
            {
                LoadFunction<PdfiumDelegates.FPDF_SetFormFieldHighlightAlpha>()(form, alpha);
            }

        }

        /// <inheritdoc />
        public void FORM_DoDocumentJSAction(IntPtr form)
        {
            lock (LockOverAppDomains)
            {
                LoadFunction<PdfiumDelegates.FORM_DoDocumentJSAction>()(form);
            }

        }

        /// <inheritdoc />
        public void FORM_DoDocumentOpenAction(IntPtr form)
        {
            lock (LockOverAppDomains)
            {
                LoadFunction<PdfiumDelegates.FORM_DoDocumentOpenAction>()(form);
            }

        }

        /// <inheritdoc />
        public void FORM_DoDocumentAAction(IntPtr form, FPDFDOC_AACTION action)
        {
            lock (LockOverAppDomains)
            {
                LoadFunction<PdfiumDelegates.FORM_DoDocumentAAction>()(form, action);
            }

        }

        /// <inheritdoc />
        public void FPDFDOC_ExitFormFillEnvironment(IntPtr form)
        {
            lock (LockOverAppDomains)
            {
                // Pairs with FPDFDOC_InitFormFillEnvironment. It receives the same form handle
                // that the init call returned.
                LoadFunction<PdfiumDelegates.FPDFDOC_ExitFormFillEnvironment>()(form);
            }

        }

        /// <inheritdoc />
        public int FPDFAnnot_GetFormControlCount(IntPtr form, IntPtr annotation)
        {
            lock (LockOverAppDomains)
            {
                return LoadFunction<PdfiumDelegates.FPDFAnnot_GetFormControlCount>()(form, annotation);
            }

        }

        /// <inheritdoc />
        public IntPtr FPDF_LoadPage(IntPtr document, int index)
        {
            lock (LockOverAppDomains)
            {
                return LoadFunction<PdfiumDelegates.FPDF_LoadPage>()(document, index);
            }

        }

        /// <inheritdoc />
        public void FPDF_ClosePage(IntPtr page)
        {
            lock (LockOverAppDomains)
            {
                LoadFunction<PdfiumDelegates.FPDF_ClosePage>()(page);
            }

        }

        /// <inheritdoc />
        public IntPtr FPDFText_LoadPage(IntPtr page)
        {
            lock (LockOverAppDomains)
            {
                return LoadFunction<PdfiumDelegates.FPDFText_LoadPage>()(page);
            }

        }

        /// <inheritdoc />
        public void FPDFText_ClosePage(IntPtr textPageHandle)
        {
            lock (LockOverAppDomains)
            {
                LoadFunction<PdfiumDelegates.FPDFText_ClosePage>()(textPageHandle);
            }

        }

        /// <inheritdoc />
        public int FPDFText_GetText(IntPtr textPageHandle, int startIndex, byte[] buffer, uint length)
        {
            lock (LockOverAppDomains)
            {
                // The native delegate takes the length before the buffer, so the order here
                // differs from this method's own parameter order. Callers should size the buffer
                // to match length.
                return LoadFunction<PdfiumDelegates.FPDFText_GetText>()(textPageHandle, startIndex, length, buffer);
            }

        }

        /// <inheritdoc />
        public int FPDFAnnot_GetStringValue(IntPtr annotation, string key, byte[] buffer, uint length)
        {
            lock (LockOverAppDomains)
            {
                // Key, buffer and length are forwarded in the same order in which they were
                // received, and the native int result is returned without change.
                return LoadFunction<PdfiumDelegates.FPDFAnnot_GetStringValue>()(annotation, key, buffer, length);
            }

        }

        /// <inheritdoc />
        public bool FPDFAnnot_SetStringValue(IntPtr annotation, string key, string value)
        {
            lock (LockOverAppDomains)
            {
                return LoadFunction<PdfiumDelegates.FPDFAnnot_SetStringValue>()(annotation, key, value);
            }

        }

        /// <inheritdoc />
        public int FPDFText_CountChars(IntPtr textPageHandle)
        {
            lock (LockOverAppDomains)
            {
                return LoadFunction<PdfiumDelegates.FPDFText_CountChars>()(textPageHandle);
            }

        }

        public uint FPDF_GetMetaText(IntPtr document, string metaKey, byte[] buffer, int length)
        {
            lock (LockOverAppDomains)
            {
                // The int length becomes uint for the native call. A negative length wraps around,
                // for example -1 becomes 4294967295, so callers must pass the real buffer size.
                return LoadFunction<PdfiumDelegates.FPDF_GetMetaText>()(document, metaKey, buffer, (uint)length);
            }
        }

        public uint FPDF_GetDocPermissions(IntPtr document)
        {
            lock (LockOverAppDomains)
            {
                return LoadFunction<PdfiumDelegates.FPDF_GetDocPermissions>()(document);
            }
        }

        public uint FPDF_SetMetaText(IntPtr document, string metaKey, object value)
        {
            lock (LockOverAppDomains)
            {
                // The value is turned into text with ToString before the call, so any object can
                // be passed as metadata. A null value throws a NullReferenceException while the
                // lock is held; the lock statement still releases the lock.
                return LoadFunction<PdfiumDelegates.FPDF_SetMetaText>()(document, metaKey, value.ToString());
            }
        }

        /// <inheritdoc />
        public bool FPDF_SaveAsCopy(IntPtr document, FPDF_SAVE_FLAGS flags, PdfiumDelegates.FPDF_SaveBlockDelegate saveBlockData)
        {
            // The write struct carries version 1 and the caller's block-writing callback. The
            // native saver hands the output bytes to that callback in blocks, so the callback
            // decides where the copy ends up.
            var fpdfFileWrite = new FPDF_FILEWRITE
            {
                version = 1,
                WriteBlock = saveBlockData
            };
            lock (LockOverAppDomains)
            {
                // The save flags are forwarded unchanged, and the boolean result reports whether
                // the native save call succeeded.
                return LoadFunction<PdfiumDelegates.FPDF_SaveAsCopy>()(document, fpdfFileWrite, flags);
            }

        }

        /// <inheritdoc />
        public IntPtr FPDF_BookmarkGetFirstChild(IntPtr document, IntPtr bookmark)
        {
            return IntPtr.Zero;
        }

        /// <inheritdoc />
        public IntPtr FPDF_BookmarkGetNextSibling(IntPtr document, IntPtr bookmark)
        {
            throw new NotSupportedException();
        }

        /// <inheritdoc />
        public IntPtr FPDFBitmap_CreateEx(int width, int height, int format, IntPtr data, int stride)
        {
            lock (LockOverAppDomains)
            {
                // Width, height, format, data pointer and stride are forwarded as given. No sizes
                // are checked on the managed side.
                return LoadFunction<PdfiumDelegates.FPDFBitmap_CreateEx>()(width, height, format, data, stride);
            }

        }

        /// <inheritdoc />
        public void FPDFBitmap_FillRect(IntPtr bitmap, int left, int top, int width, int height, int background)
        {
            lock (LockOverAppDomains)
            {
                // The int background colour is reinterpreted as uint without changing its bits.
                // For example -1 becomes 0xFFFFFFFF and int.MinValue becomes 0x80000000.
                LoadFunction<PdfiumDelegates.FPDFBitmap_FillRect>()(bitmap, left, top, width, height, (uint)background);
            }

        }

        /// <inheritdoc />
        public void FPDF_RenderPageBitmap(IntPtr bitmap, IntPtr page, int x, int y, int width, int height, int rotate, FPDF flags)
        {
            lock (LockOverAppDomains)
            {
                // The rotate value and FPDF flags are passed through unchanged; any meaning they
                // have is set by the native renderer.
                LoadFunction<PdfiumDelegates.FPDF_RenderPageBitmap>()(bitmap, page, x, y, width, height, rotate, flags);
            }

        }

        /// <inheritdoc />
        public void FPDFBitmap_Destroy(IntPtr bitmap)
        {
            lock (LockOverAppDomains)
            {
                LoadFunction<PdfiumDelegates.FPDFBitmap_Destroy>()(bitmap);
            }

        }

        /// <inheritdoc />
        public bool FPDF_GetPageSizeByIndex(IntPtr document, int pageIndex, out double width, out double height)
        {
            lock (LockOverAppDomains)
            {
                // The out parameters are filled inside the lock, by the native call, before the
                // method returns. When the call fails, they hold whatever values the native side
                // left in them.
                return LoadFunction<PdfiumDelegates.FPDF_GetPageSizeByIndex>()(document, pageIndex, out width, out height);
            }

        }

        /// <inheritdoc />
        public IntPtr FPDFPage_CreateAnnot(IntPtr page, FPDF_ANNOTATION_SUBTYPE annotationType)
        {
            lock (LockOverAppDomains)
            {
                return LoadFunction<PdfiumDelegates.FPDFPage_CreateAnnot>()(page, annotationType);
            }

        }

        /// <inheritdoc />
        public IntPtr FPDFPageObj_NewImageObj(IntPtr document)
        {
            lock (LockOverAppDomains)
            {
                return LoadFunction<PdfiumDelegates.FPDFPageObj_NewImageObj>()(document);
            }

        }

        /// <inheritdoc />
        public bool FPDFAnnot_AppendObject(IntPtr annotation, IntPtr @object)
        {
            lock (LockOverAppDomains)
            {
                return LoadFunction<PdfiumDelegates.FPDFAnnot_AppendObject>()(annotation, @object);
            }

        }

        /// <inheritdoc />
        public void FPDFPage_CloseAnnot(IntPtr annotation)
        {
            lock (LockOverAppDomains)
            {
                LoadFunction<PdfiumDelegates.FPDFPage_CloseAnnot>()(annotation);
            }
        }

        /// <inheritdoc />
        public IntPtr FPDFPageObj_NewTextObj(IntPtr document, string font, float fontSize)
        {
            lock (LockOverAppDomains)
            {
                // The font name and size are forwarded as given. The returned handle is a new text
                // object that FPDFText_SetText fills and FPDFPage_InsertObject places on a page.
                return LoadFunction<PdfiumDelegates.FPDFPageObj_NewTextObj>()(document, font, fontSize);
            }

        }

        /// <inheritdoc />
        public bool FPDFText_SetText(IntPtr textObject, string text)
        {
            lock (LockOverAppDomains)
            {
                return LoadFunction<PdfiumDelegates.FPDFText_SetText>()(textObject, text);
            }

        }

        /// <inheritdoc />
        public void FPDFPage_InsertObject(IntPtr page, IntPtr @object)
        {
            lock (LockOverAppDomains)
            {
                LoadFunction<PdfiumDelegates.FPDFPage_InsertObject>()(page, @object);
            }

        }

        /// <inheritdoc />
        public bool FPDFPage_GenerateContent(IntPtr page)
        {
            lock (LockOverAppDomains)
            {
                // Call this after inserting or changing objects on a page. The edits are written
                // into the page's content when it runs, and the result says whether that worked.
                return LoadFunction<PdfiumDelegates.FPDFPage_GenerateContent>()(page);
            }

        }

        /// <inheritdoc />
        public bool FPDFAnnot_SetRect(IntPtr annotation, FS_RECTF rectangle)
        {
            lock (LockOverAppDomains)
            {
                return LoadFunction<PdfiumDelegates.FPDFAnnot_SetRect>()(annotation, rectangle);
            }

        }

        /// <inheritdoc />
        public bool FPDFAnnot_GetRect(IntPtr annotation, FS_RECTF rectangle)
        {
            lock (LockOverAppDomains)
            {
                return LoadFunction<PdfiumDelegates.FPDFAnnot_GetRect>()(annotation, rectangle);
            }

        }

        /// <inheritdoc />
        public void FPDFPageObj_Transform(IntPtr @object, double a, double b, double c, double d, double e, double f)
        {
            lock (LockOverAppDomains)
            {
                // The six values are the a to f terms of the affine matrix applied to the object,
                // in the order the delegate expects them.
                LoadFunction<PdfiumDelegates.FPDFPageObj_Transform>()(@object, a, b, c, d, e, f);
            }

        }

        /// <inheritdoc />
        public bool FPDFPageObj_SetStrokeColor(IntPtr @object, uint r, uint g, uint b, uint a)
        {
            lock (LockOverAppDomains)
            {
                // Stroke colour channels are uint here, while FPDFPageObj_SetFillColor takes
                // bytes. Each signature matches its own delegate, and no range check is done on
                // the managed side.
                return LoadFunction<PdfiumDelegates.FPDFPageObj_SetStrokeColor>()(@object, r, g, b, a);
            }

        }

        /// <inheritdoc />
        public bool FPDFPageObj_SetFillColor(IntPtr @object, byte r, byte g, byte b, byte a)
        {
            lock (LockOverAppDomains)
            {
                // The byte channels limit each component to 0–255 before the native call, and the
                // boolean result comes straight from native code.
                return LoadFunction<PdfiumDelegates.FPDFPageObj_SetFillColor>()(@object, r, g, b, a);
            }

        }

        #endregion
    }
}
