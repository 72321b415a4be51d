/*
 * Wraps one native PDF page handle together with its owning document and sends every native call
 * through the Provider binding. Text is read again from the text-page handle on each access, and
 * Dictionary holds the type names of page objects and annotations. The page can be rendered into a
 * managed bitmap, or image and text objects can be stamped onto it. Accept visits the page before
 * its form, so visitors can rely on the page entry existing first. Dispose closes the text page,
 * then the page, and clears Handle.
 */
using AlleNo.Extensions;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Text;
using IronPdf.Pdfium.Domain.Behavior;
using IronPdf.Pdfium.Domain.Forms;
using IronPdf.Pdfium.Domain.Native;
using IronPdf.Pdfium.Domain.Native.Marshaling;

namespace IronPdf.Pdfium.Domain
{
    internal class PdfiumPage : IPdfiumPage
    {
        /// <summary>
        /// Native text-page handle that LoadText reads from and Dispose closes before the page
        /// itself.
        /// </summary>
        private IntPtr textPageHandle;

        public PdfiumPage(IntPtr handle, IPdfiumDocument document)
        {
            Handle = handle;
            Document = document;
            // Each page gets its own form wrapper bound back to this page.
            Form = new PdfiumForm(this);
        }

        public void Accept<TResult>(IPdfiumVisitor<TResult> visitor)
        {
            // The page is visited before the form, so a visitor can find the page entry when the
            // form arrives; with a null visitor the page visit is skipped but the form still
            // receives the call.
            visitor?.Visit(this);
            (Form as IPdfiumVisitorAcceptor)?.Accept(visitor);
        }

        public IntPtr? Handle { get; private set; }
        public IPdfiumDocument Document { get; }
        public IPdfiumForm Form { get; private set; }
        public IDictionary<string, object> Dictionary { get; private set; }
        public int Index { get; internal set; }
        public INativeBindingProvider Provider { get; protected set; }
        /// <summary>
        /// Recomputed on every read through native calls, so repeated reads repeat the extraction.
        /// </summary>
        public string Text => LoadText();
        public double Width { get; protected set; }
        public double Height { get; protected set; }

        private string LoadText()
        {
            var count = Provider.FPDFText_CountChars(textPageHandle);
            // A negative character count is treated as a failure and yields null rather than an
            // empty string.
            if (count < 0)
            {
                return null;
            }

            // Two bytes per UTF-16 unit plus room for a terminator, e.g. 5 characters give a
            // 12-byte buffer of which only the first 10 bytes are decoded.
            var length = (count + 1) * 2;
            var buffer = new byte[length];
            Provider.FPDFText_GetText(textPageHandle, 0, buffer, (uint)count);
            return Encoding.Unicode.GetString(buffer, 0, count * 2);
        }

        public void Dispose()
        {
            // The text page is closed before the page it was loaded from; afterwards Handle is
            // null, so any later Handle.Value access throws.
            if (Provider != null)
            {
                Provider.FPDFText_ClosePage(textPageHandle);
                if (Provider != null)
                {
                    Provider.FPDF_ClosePage(Handle.Value);
                }
            }

            Handle = null;
        }

        /// <summary>
        /// Lists page objects and annotations by their enum type names, in native index order.
        /// </summary>
        private IDictionary<string, object> LoadDictionary()
        {
            var objects = new List<object>();
            var count = Provider.FPDFPage_CountObjects(Handle.Value);
            for (var i = 0; i < count; i++)
            {
                var objHandle = Provider.FPDFPage_GetObject(Handle.Value, i);
                var type = (PageObjectType)Provider.FPDFPageObj_GetType(objHandle);
                objects.Add(new { Type = type.ToString() });
            }

            var annotations = new List<object>();
            var annotCount = Provider.FPDFPage_GetAnnotCount(Handle.Value);
            for (var i = 0; i < annotCount; i++)
            {
                var handle = Provider.FPDFPage_GetAnnot(Handle.Value, i);
                var type = (FPDF_ANNOTATION_SUBTYPE)Provider.FPDFAnnot_GetSubtype(handle);
                annotations.Add(new { Type = type.ToString() });
            }

            return new Dictionary<string, object>
                                {
                                    {"Objects", objects},
                                    {"Annotations", annotations},
                                };
        }

        public DrawingImage ToImage(int? width = null, int? height = null, int dpiX = 300, int dpiY = 300)
        {
            // Omitted sizes fall back to the page size truncated to whole pixels, e.g. a Width of
            // 612.9 gives 612; the dpi values do not change the pixel count.
            var w = width ?? (int)Width;
            var h = height ?? (int)Height;
            var bitmap = new DrawingBitmap(w, h, PixelFormat.Format32bppArgb);
            bitmap.SetResolution(dpiX, dpiY);
            var data = bitmap.LockBits(new Rectangle(0, 0, w, h), DrawingImageLockMode.ReadWrite, bitmap.PixelFormat);

            // The native bitmap writes straight into the locked managed pixels: 4 bytes per pixel
            // and a stride of w*4, e.g. 2400 bytes per row for w=600.
            var handle = Provider.FPDFBitmap_CreateEx(w, h, 4, data.Scan0, w * 4);

            // Painting white first makes areas the page leaves untouched come out white instead of
            // transparent.
            Provider.FPDFBitmap_FillRect(handle, 0, 0, w, h, Color.White.ToArgb());
            Provider.FPDF_RenderPageBitmap(handle, Handle.Value, 0, 0, w, h, 0, FPDF.FPDF_RENDER_LCD_TEXT);
            // The native wrapper is destroyed while the pixels are still locked, and only then are
            // they unlocked and returned.
            Provider.FPDFBitmap_Destroy(handle);
            bitmap.UnlockBits(data);

            return bitmap;
        }

        public void Stamp(DrawingImage image, DrawingMatrix matrix = null)
        {
            var ptr = Provider.FPDFPageObj_NewImageObj(Document.Handle.Value);
            if (matrix != null)
            {
                // The six matrix elements are passed in order as the a, b, c, d, e, f affine
                // coefficients.
                Provider.FPDFPageObj_Transform(ptr, matrix.Elements[0], matrix.Elements[1], matrix.Elements[2], matrix.Elements[3], matrix.Elements[4], matrix.Elements[5]);
            }

            Provider.FPDFPage_InsertObject(Handle.Value, ptr);
            // Regenerating content writes the inserted object into the page content so it is kept
            // on save.
            Provider.FPDFPage_GenerateContent(Handle.Value);
        }

        public void Stamp(string text, DrawingMatrix matrix = null, Color color = default(Color), DrawingFont font = null)
        {
            var textPtr = IntPtr.Zero;
            // An omitted color equals Color.Empty and becomes opaque black.
            if (color == Color.Empty) { color = Color.FromArgb(255, 0, 0, 0); }

            if (font == null) { font = new DrawingFont("Arial", 24); }

            textPtr = Provider.FPDFPageObj_NewTextObj(Document.Handle.Value, font.Name, font.Size);
            Provider.FPDFText_SetText(textPtr, text);
            // Fill and stroke get the same color, so glyph outlines match their fill.
            Provider.FPDFPageObj_SetFillColor(textPtr, color.R, color.G, color.B, color.A);
            Provider.FPDFPageObj_SetStrokeColor(textPtr, color.R, color.G, color.B, color.A);
            if (matrix != null)
            {
                Provider.FPDFPageObj_Transform(textPtr, matrix.Elements[0], matrix.Elements[1], matrix.Elements[2], matrix.Elements[3], matrix.Elements[4], matrix.Elements[5]);
            }

            // ownership of object is transferred to page when inserted, no need to free
            Provider.FPDFPage_InsertObject(Handle.Value, textPtr);
            Provider.FPDFPage_GenerateContent(Handle.Value);
        }
    }
}
