/*
 * Opens a PDF from a .NET stream through PDFium's custom-loader API, then sets up its form-fill
 * environment and page objects. The constructor initializes the native library through a default
 * binding provider, and Dispose disposes the stream, closes the document and destroys the library.
 * LoadDocument registers GetBlockData as the native read callback and stores the document handle
 * that Dispose later closes. LoadFormEnvironment pins form info that UnloadFormEnvironment frees,
 * and LoadPages builds one page object per native page index.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using IronPdf.Pdfium.Domain.Behavior;
using IronPdf.Pdfium.Domain.Exceptions;
using IronPdf.Pdfium.Domain.Helpers;
using IronPdf.Pdfium.Domain.Native;
using IronPdf.Pdfium.Domain.Native.Marshaling;
using IronPdf.Pdfium.Domain.Native.PdfiumDelegates;
using IronPdf.Pdfium.PdfRendering;
using System.Text.RegularExpressions;

namespace IronPdf.Pdfium.Domain.Loading
{
    internal class StreamPdfiumLoader: IPdfiumLoader, IDisposable
    {
        public INativeBindingProvider Provider { get; set; }
        
        private Stream stream;
        private string password;
        private IntPtr document;
        /// <summary>
        /// Pins the form-fill info while the form environment exists; UnloadFormEnvironment frees
        /// it.
        /// </summary>
        private GCHandle infoGCHandle;
        /// <summary>
        /// Keeps the read callback delegate referenced by this object, so the garbage collector
        /// does not reclaim it while PDFium may still call it.
        /// </summary>
        private FPDF_GetBlockDelegate getBlockData;
        
        public StreamPdfiumLoader(Stream stream, string password)
            {
                this.stream = stream;
                this.password = password;

                this.Provider = new global::IronPdf.Pdfium.Domain.Native.DefaultBindingProvider();

                this.Provider.FPDF_InitLibrary();
            }

            public void Dispose()
            {
                // The loader owns the stream it was given and disposes it here.
                stream?.Dispose();

                // The document is closed before the library is destroyed, so it is released while
                // PDFium is still initialized.
                if (document.ValidPointer())
                {
                    Provider.FPDF_CloseDocument(document);
                }

                Provider.FPDF_DestroyLibrary();

                getBlockData = null;
            }
		
            /// <summary>
            /// Read callback for FPDF_LoadCustomDocument: copies size bytes starting at position in
            /// the stream into PDFium's buffer. A single Read call must return the full count, so
            /// asking for 4096 bytes when only 1000 come back returns false. Exceptions are also
            /// turned into false.
            /// </summary>
            private bool GetBlockData(IntPtr param, uint position, IntPtr buffer, uint size)
            {
                byte[] readBytes = new byte[(int) size];

                try
                {
                    stream.Position = position;

                    if (stream.Read(readBytes, 0, (int) size) != size)
                    {
                        return false;
                    }

                    Marshal.Copy(readBytes, 0, buffer, (int) size);

                    return true;
                }
                catch (Exception)
                {
                    //Exception cannot be thrown to unmanaged caller
                    return false;
                }
            }

            public Tuple<IntPtr, PdfAccessPermission> LoadDocument()
            {
                this.getBlockData = GetBlockData;

                // PDFium receives the length as uint, so it is exact only for streams shorter than
                // 4 GiB, and the stream must support Length.
                this.document = Provider.FPDF_LoadCustomDocument((uint) stream.Length, password, getBlockData);

                if (!document.ValidPointer())
                {
                    throw Provider.FPDF_GetLastError().ToException();
                }

                // The native permission bits are cast directly to PdfAccessPermission flags.
                PdfAccessPermission permission = (PdfAccessPermission) Provider.FPDF_GetDocPermissions(document);

                return Tuple.Create(document, permission);
            }
		
            /// <summary>
            /// Creates the form-fill environment for an already opened document. It tries form-fill
            /// version 2 first and falls back to version 1 when PDFium returns no valid handle.
            /// </summary>
            public IntPtr LoadFormEnvironment(INativeObject document)
            {
                if (!document.Handle.HasValue)
                    throw new IronPdfPdfiumException($"{nameof(document.Handle)} should be having value already");

                IntPtr nativeFormEnvironment = IntPtr.Zero;

                FPDF_FORMFILLINFO formFillInfo = new FPDF_FORMFILLINFO();

                int[] versions = {2, 1};

                //store handle pointer to info in order to free it
                infoGCHandle = GCHandle.Alloc(formFillInfo, GCHandleType.Pinned);

                foreach (var version in versions)
                {
                    formFillInfo.version = version;

                    nativeFormEnvironment = Provider.FPDFDOC_InitFormFillEnvironment(document.Handle.Value, formFillInfo);

                    if (nativeFormEnvironment.ValidPointer())
                    {
                        break;
                    }
                }

                if (!nativeFormEnvironment.ValidPointer())
                {
                    throw Provider.FPDF_GetLastError().ToException();
                }

                // Applies a fixed highlight colour and an alpha of 100 to form fields.
                Provider.FPDF_SetFormFieldHighlightColor(nativeFormEnvironment, FormFieldTypes.FORMFIELD_INVALID, 0xFFE4DD);
                Provider.FPDF_SetFormFieldHighlightAlpha(nativeFormEnvironment, 100);
                
                // Document-level JavaScript and the open action run only after the environment
                // exists, because both calls take its handle.
                Provider.FORM_DoDocumentJSAction(nativeFormEnvironment);
                Provider.FORM_DoDocumentOpenAction(nativeFormEnvironment);

                return nativeFormEnvironment;
            }
		
            public void UnloadFormEnvironment(IPdfiumDocument document)
            {
                if (document != null)
                {
                    if (document.FormEnvironmentHandle.ValidPointer())
                    {
                        // The will-close action runs before exiting, while the environment handle
                        // is still live.
                        Provider.FORM_DoDocumentAAction(document.FormEnvironmentHandle.Value, FPDFDOC_AACTION.FPDFDOC_AACTION_WC);

                        Provider.FPDFDOC_ExitFormFillEnvironment(document.FormEnvironmentHandle.Value);

                        if (infoGCHandle.IsAllocated)
                        {
                            infoGCHandle.Free();
                        }
                    }
                }
            }
		
            /// <summary>
            /// Loads every page eagerly into a list and requires the document handle to have a
            /// value. Index is one-based while PDFium's index is zero-based, so native page 0 gets
            /// Index 1. Each page's Load receives this loader.
            /// </summary>
            public IEnumerable<IPdfiumPage> LoadPages(IPdfiumDocument document)
            {
                List<IPdfiumPage> pages = new List<IPdfiumPage>();

                int pageCount = Provider.FPDF_GetPageCount(document.Handle.Value);

                for (int i = 0; i < pageCount; i++)
                {
                    PdfiumPage pdfiumPage = new PdfiumPage(Provider.FPDF_LoadPage(document.Handle.Value, i), document);

                    pdfiumPage.Index = i + 1;

                    pdfiumPage.Load(this);

                    pages.Add(pdfiumPage);
                }
                return pages;
            }

        /// <summary>
        /// Turns a PDF date string, "D:" followed by fourteen digits, into "year-month-day
        /// hour:minute:second" text; strings that do not match are returned unchanged.
        /// </summary>
        string FormatValueIfPdfDateTimeFormat(string value)
        {
            // The pattern is anchored only at the start, so text after the recognized digits is
            // ignored. Each later part is optional and needs every earlier one.
            string pattern = @"^(?<Type>[a-zA-Z])?(:)?(?<Y>\d{4})((?<M>\d{2})((?<D>\d{2})((?<h>\d{2})((?<m>\d{2})((?<s>\d{2})(\s+(?<tzh>([+|-]\d{2}))(?<tzm>('\d{2}'?)))?)?)?)?)?)?";

            var matches = new Regex(@pattern).Match(value);
            
            if (matches.Success)
            {
                // Missing parts give empty groups, so a value with only a year still gets the '-',
                // ' ' and ':' separators with nothing between them.
                var validDateTime = matches.Groups["Y"].Value;
                validDateTime += "-" + matches.Groups["M"].Value;
                validDateTime += "-" + matches.Groups["D"].Value;
                validDateTime += " " + matches.Groups["h"].Value;
                validDateTime += ":" + matches.Groups["m"].Value;
                validDateTime += ":" + matches.Groups["s"].Value;

                var timeZone = matches.Groups["tz"]?.Value;
                var timeZoneHours = matches.Groups["tzh"]?.Value;
                var timeZoneMinutes = matches.Groups["tzm"]?.Value;

                if (timeZone == "Z" || timeZone == "z")
                {
                    validDateTime += "Z";
                }
                else if (timeZone == "+" || timeZone == "-")
                {
                    validDateTime += timeZone + timeZoneHours + ":" + timeZoneMinutes;
                }

                value = validDateTime;
            }

            return value;
        }
    }
}
