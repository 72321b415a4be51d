/*
 * Wraps a native bookmark pointer, keeping it as given in a private field.
 */
using System;

namespace ObmerenPdf.Pdfium.Domain;

internal class PdfiumBookmark : IPdfiumBookmark
{
    private IntPtr handle;

    public PdfiumBookmark(IntPtr handle)
    {
        this.handle = handle;
    }
}
