/*
 * Maps a PDFium error code to an IronPdfPdfiumException with a readable message, so callers can
 * throw the result after a native call reports failure.
 */
using System;

using IronPdf.Pdfium.Domain.Exceptions;

using IronPdf.Pdfium.Domain.Native.Marshaling;

namespace IronPdf.Pdfium.Domain.Helpers
{
    internal static class ExceptionHelper
    {
        public static Exception ToException(this FPDF_ERR error)
        {
            switch (error)
            {
                // Even the success code produces an exception instance, with a message saying
                // there was no error.
                case FPDF_ERR.FPDF_ERR_SUCCESS:
                    return new IronPdfPdfiumException("No error.");

                case FPDF_ERR.FPDF_ERR_UNKNOWN:
                    return new IronPdfPdfiumException("Unknown error.");

                case FPDF_ERR.FPDF_ERR_FILE:
                    return new IronPdfPdfiumException(
                        "File not found or could not be opened.");

                case FPDF_ERR.FPDF_ERR_FORMAT:
                    return new IronPdfPdfiumException(
                        "File not in PDF format or corrupted.");

                case FPDF_ERR.FPDF_ERR_PASSWORD:
                    return new IronPdfPdfiumException(
                        "Password required or incorrect password.");

                case FPDF_ERR.FPDF_ERR_SECURITY:
                    return new IronPdfPdfiumException(
                        "Unsupported security scheme.");

                case FPDF_ERR.FPDF_ERR_PAGE:
                    return new IronPdfPdfiumException(
                        "Page not found or content error.");

                // Any code not listed above returns null instead of an exception, so callers
                // cannot assume a non-null result.
                default:
                    return null;
            }
        }
    }
}
