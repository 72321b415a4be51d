using Valnezo.Bills;
using static Valnezo.Configuration;

namespace BRANELOR.Kasse.Forms
{
    /// <summary>
    /// Sale step Lieferscheindruck: the receipt step's page, showing the delivery note of the
    /// current purchase and printing it on the delivery-note printer, as RechnungForm prints a bill.
    /// </summary>
    public class KassenLieferscheinPanel : KassenBelegPanel
    {
        public override void Reset()
        {
            this.webBrowser1.DocumentText = LieferscheinGenerator.Generate();
        }

        /// <summary>
        /// Prints the original and, with the copy licence, the configured number of copies (on the
        /// copy printer when it is set and enabled), then goes on.
        /// </summary>
        internal override void Drucken()
        {
            KassenSchritte.Drucken(this.webBrowser1, Print.lieferscheinPrinter, Print.lieferscheinCopies, Print.lieferscheinCopyPrinter, Print.lieferscheinCopyPrinterEnabled);

            KassenSchritte.Weiter(this);
        }
    }
}
