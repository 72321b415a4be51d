using System.Windows.Forms;
using Valnezo;
using static Valnezo.Configuration;

[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("BRANELORKasse.Tests")]

namespace BRANELOR.Kasse.Forms
{
    /// <summary>
    /// Steps of a sale: Weiter moves from the step of the given panel to the next step of
    /// KasseMenuPanel.steps (after the last step the sale ends); Drucken prints a page and its copies.
    /// </summary>
    internal static class KassenSchritte
    {
        internal static void Weiter(Control panel)
        {
            var menu = Program.MainForm.KasseMenuPanel;
            var next = menu.NextItem;
            menu.ActiveItem.State = KasseMenuItemState.Done;

            // signPadMode 1 asks for a signature only on a purchase on account.
            if (next != null && next.Type == KassenPanel.KassenPanelType.Unterschrift && Print.signPadMode == 1 && !Global.CurrentKaufProzess.BuyOnCredit)
            {
                next.State = KasseMenuItemState.Done;
                menu.ActiveItem = next;
                next = menu.NextItem;
            }

            if (next == null)
            {
                Beenden(panel);
                return;
            }
            next.State = KasseMenuItemState.Active;
            ((KassenPanel)panel.Parent).SwitchTo(next.Type);
        }

        /// <summary>
        /// Prints the page in the browser on the given printer and, with the copy licence, the
        /// given number of copies, on the copy printer when it is set and enabled. WebBrowser.Print
        /// always prints on the default printer, so the printer is made the default first.
        /// </summary>
        internal static void Drucken(WebBrowser browser, string printer, int copies, string copyPrinter, bool copyPrinterEnabled)
        {
            if (!string.IsNullOrWhiteSpace(printer)) Machine.PrinterSetter.SetDefaultPrinter(printer);

            browser.Print();

            if (License.features_copy_count && copies > 0)
            {
                if (!string.IsNullOrWhiteSpace(copyPrinter) && copyPrinterEnabled) Machine.PrinterSetter.SetDefaultPrinter(copyPrinter);

                for (int i = 0; i < copies; i++)
                {
                    browser.Print();
                }
            }
        }

        /// <summary>
        /// Ends the sale: the main menu comes back and the sale panel returns to the Kaufart choice.
        /// </summary>
        internal static void Beenden(Control panel)
        {
            Program.MainForm.ActivateMainMenu();
            ((KassenPanel)panel.Parent).Reset();
        }
    }
}
