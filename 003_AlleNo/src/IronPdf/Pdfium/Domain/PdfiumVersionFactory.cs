/*
 * Supplies the fixed package name and version string that the base deployment version factory
 * checks for.
 */
using IronSoftware.Deployment;

namespace IronPdf.Pdfium.Domain
{
    internal class PdfiumVersionFactory: BaseVersionFactory
    {
        public override string GetExpectedNuGetName()
        {
            return "BitMiracle.LibTiff.NET-v2";
        }

        public override string GetExpectedNuGetVersion()
        {
            return "2.4.649";
        }
    }
}
