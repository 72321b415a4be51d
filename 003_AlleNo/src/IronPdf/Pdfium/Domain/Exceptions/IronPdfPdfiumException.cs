/*
 * Wraps a Pdfium-layer failure message, optionally with the exception that caused it.
 */
using System;

namespace IronPdf.Pdfium.Domain.Exceptions
{
    internal class IronPdfPdfiumException : ApplicationException
    {
        public IronPdfPdfiumException(string message, Exception innerException = null) : base(message, innerException)
        {

        }
    }
}
