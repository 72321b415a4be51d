/*
 * Pairs a margin mode with an optional grid layout; a null layout makes the printer use one image
 * per sheet.
 */
namespace IronXL.Extensions
{
    internal sealed class PrintDocumentPageSettings
    {
        private readonly PrintMarginMode marginMode;
        private readonly PageSettings layout;

        public PrintDocumentPageSettings(PrintMarginMode marginMode, PageSettings layout)
        {
            this.marginMode = marginMode;
            this.layout = layout;
        }

        public PrintMarginMode MarginMode => marginMode;

        public PageSettings Layout => layout;
    }
}
