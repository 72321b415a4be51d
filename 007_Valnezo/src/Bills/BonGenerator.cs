/*
 * Builds a receipt as a single HTML string: header text and logo, a QR code pointing to the shop's
 * ticket page, product quantities and prices, date and document numbers, terminal and operator,
 * the customer block, a signature line, the product composition and the footer. Generate collects
 * the values from one of two sources: a stored Bestellung when reprinting, or
 * Global.CurrentKaufProzess for the purchase in progress. It then passes them all to
 * GenerateGeneric. Both methods read Configuration, and GenerateGeneric also reads
 * CurrentKaufProzess and CurrentUser directly, so the live purchase state must be set whenever
 * prices are shown.
 */
using System;
using System.Drawing;
using Valnezo.LocalDatabase;
using Valnezo.LocalDatabase.Tables;
using QRCoder;
using static Valnezo.Global;

namespace Valnezo.Bills
{
    public static class BonGenerator
    {
        /// <summary>
        /// Builds the page by string concatenation in a fixed top-to-bottom order. The signature
        /// parameter is not read here. The customer argument only decides whether the customer
        /// block appears; that block's contents come from parentCustomer, which must then be
        /// non-null.
        /// </summary>
        public static string GenerateGeneric(byte[] code, Customer customer, Customer parentCustomer, Produkt produkt, decimal menge, decimal portion, int portions, string number, DateTime date, bool rechnungsKauf, string reference, Image signature, string productName, bool showPrices, string rechnungsNummer, UInt64 id)
        {
            string o = "";

            // The inline style makes all text bold at 10pt and scales images to 96% of the page
            // width, so the logo, QR code and closing image fit the paper.
            o += "<html><head><style>* {font-family: Roboto, sans-serif; font-size: 10pt; font-weight: bold;} body {margin: 1.5%; overflow-x: hidden;} img {max-width: 100%; width: 96%; }</style></head><body>";

            // The logo setting is expected to hold base64 PNG data, which is embedded as a data
            // URI; an empty setting skips the logo.
            if (Configuration.Print.logo.Length > 0)
            {
                o += "<p align=\"center\"><img src=\"data:image/png;base64," + Configuration.Print.logo + "\" /></p>";
            }

            // Line breaks in the configured header text become <br /> tags, because HTML would
            // otherwise collapse them into spaces.
            o += "<p align=\"center\">" + Configuration.Print.kopftext.Replace("\n", "\n<br />") + "</p>";

            // The ticket link carries the order code as standard base64, which can contain '+',
            // '/' and '='.
            string ticketUrl = "https://" + Configuration.Core.shopDomain + "/ticket/" + Convert.ToBase64String(code);
            QRCodeGenerator qrGenerator = new QRCodeGenerator();
            // Error correction level Q lets roughly a quarter of the symbol be damaged and still
            // scan.
            QRCodeData qrData = qrGenerator.CreateQrCode(ticketUrl, QRCodeGenerator.ECCLevel.Q);
            QRCode qrCode = new QRCode(qrData);
            // At 20 pixels per module the bitmap is large; the img style shrinks it to the page
            // width.
            Bitmap bmp = qrCode.GetGraphic(20);

            o += "<p align=\"center\"><img src=\"" + Global.ImageToB64Uri(bmp) + "\" /></p>";

            o += "<table width=\"100%\" style=\"margin-Bottom: 0;\">";
            // The first row shows the unit price with tax added; Steuersatz is a percentage, hence
            // the division by 100.
            o += "<tr><td align=\"left\">" + productName + "</td><td align=\"right\">" + (produkt.Price * (1 + (KaufProzess.Steuersatz / 100))).ToString("C2") + "</td></tr>";
            // The second row multiplies by the amount (menge) to give the gross line total.
            o += "<tr><td align=\"left\">&nbsp;" + menge.ToString() + Configuration.Core.volumeUnit + " x</td><td align=\"right\">" + (produkt.Price * menge * (1 + (KaufProzess.Steuersatz / 100))).ToString("C2") + "</td></tr>";
            // Example: portion 0.5 and produkt.Weight 200 print "100" plus the weight unit,
            // followed by "/ 0.5" and the volume unit.
            o += "<tr><td align=\"left\">&nbsp; " + portions.ToString() + " Portion(en) à </td><td align=\"right\">" + (portion * produkt.Weight).ToString() + Configuration.Core.weightUnit + " / " + portion.ToString() + " " + Configuration.Core.volumeUnit + "</td></tr>";
            o += "<tr><td align=\"left\">&nbsp;</td><td align=\"right\">&nbsp;</td></tr>";
            // A credit purchase prints only a note that the amount goes on the collective invoice;
            // otherwise the totals appear only when showPrices is set.
            if (rechnungsKauf)
            {
                o += "<tr><td align=\"left\">Summe Brutto</td><td align=\"right\">Kauf auf Sammelrechnung</td></tr>";
            } else if(showPrices)
            {
                // Net comes from the product, but the tax and gross rows below come from the live
                // purchase. Generate only sets showPrices for a live purchase, so all three rows
                // describe the same sale.
                o += "<tr><td align=\"left\">Summe Netto</td><td align=\"right\">" + (produkt.Price * menge).ToString("C2") + "</td></tr>";
                o += "<tr><td align=\"left\">enthaltene MwSt. " + KaufProzess.Steuersatz.ToString() + " %</td><td align=\"right\">" + Global.CurrentKaufProzess.Steuer.ToString("C2") + "</td></tr>";
                o += "<tr><td align=\"left\">Summe Brutto</td><td align=\"right\">" + Global.CurrentKaufProzess.Gesamtpreis.ToString("C2") + "</td></tr>";
            }
            o += "<tr><td align=\"left\">&nbsp;</td><td align=\"right\">&nbsp;</td></tr>";
            o += "</table><table width=\"100%\" style=\"margin-top: 0; margin-Bottom: 0;\">";
            // Each number row is prefixed with "# " and kept on one line by nowrap.
            o += "<tr><td align=\"left\" style=\"white-space: nowrap;\">Datum:</td><td align=\"right\" style=\"white-space: nowrap;\"># " + date.ToString() + "</td></tr>";
            o += "<tr><td align=\"left\" style=\"white-space: nowrap;\">Beleg-Nr.:</td><td align=\"right\" style=\"white-space: nowrap;\"># " + id.ToString() + "</td></tr>";
            o += "<tr><td align=\"left\" style=\"white-space: nowrap;\">Lieferschein-Nr.:</td><td align=\"right\" style=\"white-space: nowrap;\"># " + number + "</td></tr>";
            // Generate passes "-" here when there is no invoice.
            o += "<tr><td align=\"left\" style=\"white-space: nowrap;\">Rechnungs-Nr.:</td><td align=\"right\" style=\"white-space: nowrap;\"># " + rechnungsNummer + "</td></tr>";
            o += "</table><table width=\"100%\" style=\"margin-top: 0;\">";
            o += "<tr><td align=\"left\" style=\"white-space: nowrap;\">Terminal:</td><td align=\"right\" style=\"white-space: nowrap;\">" + Configuration.Terminal.standortnummer.ToString() + " </td></tr>";
            o += "<tr><td align=\"left\" style=\"white-space: nowrap;\">Bediener:</td><td align=\"right\" style=\"white-space: nowrap;\">" + Global.CurrentUser.Name + "</td></tr>";
            o += "</table><table width=\"100%\" style=\"margin-top: 0;\">";
            if (customer != null)
            {
                o += "<tr><td align=\"center\" style=\"white-space: nowrap;\" colspan=\"2\">Kunde:</td></tr>";
                // The personal name is printed when printName is 1, or when printName is 0 and the
                // customer has no company name; for any other printName value only a company name
                // can appear.
                if (string.IsNullOrWhiteSpace(parentCustomer.CompanyName) && Configuration.Print.printName == 0 || Configuration.Print.printName == 1)
                {
                    o += "<tr><td align=\"left\" style=\"white-space: nowrap;\" colspan=\"2\">" + parentCustomer.FirstName + " " + parentCustomer.LastName + "</td></tr>";
                }
                // A company name, when present, is always printed, so with printName 1 both the
                // personal name and the company name appear.
                if (!string.IsNullOrWhiteSpace(parentCustomer.CompanyName))
                {
                    o += "<tr><td align=\"left\" style=\"white-space: nowrap;\" colspan=\"2\">" + parentCustomer.CompanyName + "</td></tr>";
                }
                o += "<tr><td align=\"left\" style=\"white-space: nowrap;\">Kundennr.:</td><td align=\"right\" style=\"white-space: nowrap;\">" + parentCustomer.NumberFormatted + "</td></tr>";
            }
            // A blank or whitespace-only reference is left out.
            if (!string.IsNullOrWhiteSpace(reference))
            {
                o += "<tr><td align=\"left\" style=\"white-space: nowrap;\">Referenz: " + reference + "</td><td align=\"right\" style=\"white-space: nowrap;\"></td></tr>";
            }
            o += "</table><table width=\"100%\" style=\"margin-top: 0;\">";
            // A 3em-tall cell with a bottom border, spanning the middle half of the width, forms
            // the line to sign on.
            o += "<tr><td width=\"25%\"></td><td width=\"50%\" style=\"border-bottom: 2px solid #000; height: 3em;\"></td><td width=\"25%\"></td></tr>";
            o += "<tr><td width=\"25%\"></td><td width=\"50%\" align=\"center\">Unterschrift</td><td width=\"25%\"></td></tr>";

            o += "</table><p></p>";

            o += "<table width=\"100%\">";
            o += "<tr><td colspan=\"2\" align=\"center\">Zusammensetzung:</td></tr>";
            // Component values are stored in tenths, so 125 prints as 12.5 followed by weight unit
            // per volume unit; a non-blank label overrides the component name.
            o += "<tr><td align=\"left\">" + (string.IsNullOrWhiteSpace(produkt.Component1Label) ? produkt.Component1Name : produkt.Component1Label) + "</td><td align=\"right\">" + (((decimal)produkt.Component1) / 10).ToString("N1") + Configuration.Core.weightUnit + "/" + Configuration.Core.volumeUnit + "</td></tr>";
            o += "<tr><td align=\"left\">" + (string.IsNullOrWhiteSpace(produkt.Component2Label) ? produkt.Component2Name : produkt.Component2Label) + "</td><td align=\"right\">" + (((decimal)produkt.Component2) / 10).ToString("N1") + Configuration.Core.weightUnit + "/" + Configuration.Core.volumeUnit + "</td></tr>";
            o += "<tr><td align=\"left\">" + (string.IsNullOrWhiteSpace(produkt.Component3Label) ? produkt.Component3Name : produkt.Component3Label) + "</td><td align=\"right\">" + (((decimal)produkt.Component3) / 10).ToString("N1") + Configuration.Core.weightUnit + "/" + Configuration.Core.volumeUnit + "</td></tr>";
            o += "<tr><td align=\"left\">" + (string.IsNullOrWhiteSpace(produkt.Component4Label) ? produkt.Component4Name : produkt.Component4Label) + "</td><td align=\"right\">" + (((decimal)produkt.Component4) / 10).ToString("N1") + Configuration.Core.weightUnit + "/" + Configuration.Core.volumeUnit + "</td></tr>";
            // The fifth component is given in litres per volume unit instead of the weight unit.
            o += "<tr><td align=\"left\">" + (string.IsNullOrWhiteSpace(produkt.Component5Label) ? produkt.Component5Name : produkt.Component5Label) + "</td><td align=\"right\">" + (((decimal)produkt.Component5) / 10).ToString("N1") + "l/" + Configuration.Core.volumeUnit + "</td></tr>";
            o += "</table>";

            // Applies the same line-break conversion as the header, with surrounding whitespace
            // trimmed.
            o += "<p align=\"center\">" + Configuration.Print.fusstext.Replace("\n", "\n<br />").Trim() + "</p>";

            o += "<p align=\"center\" style=\"padding: 25%;\" style=\"margin-Bottom: 0;\"><img src=\"" + Global.ImageToB64Uri(Properties.Resources.quasi_mix) + "\" /></p>";

            o += "</body></html>";

            return o;
        }

        /// <summary>
        /// Without an argument the receipt describes the current purchase; with a Bestellung it is
        /// rebuilt from the stored order.
        /// </summary>
        public static string Generate(Bestellung Bestellung = null)
        {
            byte[] code = Bestellung != null ? Bestellung.Code : Global.CurrentKaufProzess.Code;
            // Without a code there is nothing for the QR link, so an empty string is returned
            // instead of a page.
            if(code == null || code.Length == 0) return "";

            Customer customer = null;
            Customer parentCustomer = null;
            bool rechnungsKauf = false;
            Produkt produkt = Bestellung != null ? Bestellung.Product : Global.CurrentKaufProzess.Produkt;
            decimal menge = Bestellung != null ? Bestellung.Menge : Global.CurrentKaufProzess.Menge;

            // Customer data is loaded for a stored order that has a customer, or for a live
            // purchase that is not a guest purchase. Otherwise customer and parentCustomer stay
            // null and rechnungsKauf stays false.
            if(Bestellung != null && Bestellung.Customer != null || (Bestellung == null && !Global.CurrentKaufProzess.IsGuest))
            {
                customer = Bestellung != null ? Bestellung.Customer : Global.CurrentKaufProzess.Customer;
                parentCustomer = customer.ParentCustomer();
                // A customer without a parent is shown as itself.
                if (parentCustomer == null) parentCustomer = customer;
                // For a stored order, it counts as a credit purchase when an invoice is already
                // attached.
                rechnungsKauf = Bestellung != null ? (Bestellung.Rechnung != null) : Global.CurrentKaufProzess.BuyOnCredit;
            }


            DateTime date = Bestellung != null ? Bestellung.CreateDate : Global.CurrentKaufProzess.Date;
            string reference = Bestellung != null ? Bestellung.Reference : Global.CurrentKaufProzess.Referenz;
            string productName = Bestellung != null ? Bestellung.ProductString : Global.CurrentKaufProzess.Produkt.Name;
            // Stored orders carry no signature image.
            Image signature = Bestellung != null ? null : Global.CurrentKaufProzess.Signature;
            // Price totals are shown only for a live purchase paid directly; reprints never show
            // them.
            bool showPrices = Bestellung == null && !rechnungsKauf;
            // Reprints mark the delivery note number as a copy.
            string number = Bestellung != null ? Bestellung.NumberFormatted + " (Kopie)" : Global.CurrentKaufProzess.Order.NumberFormatted;
            // For stored orders the portion count is recomputed, e.g. Menge 2.5 and Portion 0.5
            // give 5. Decimal Math.Round sends midpoints to the even number, so a quotient of 2.5
            // gives 2. A Portion of 0 throws DivideByZeroException.
            int portions = Bestellung != null ? (int)Math.Round(Bestellung.Menge/Bestellung.Portion) : Global.CurrentKaufProzess.AnzahlPortionen;
            decimal portion = Bestellung != null ? Bestellung.Portion : Global.CurrentKaufProzess.Portion;

            Rechnung Rechnung = Bestellung != null ? Bestellung.Rechnung : Global.CurrentKaufProzess.Bill;
            // Without an invoice, "-" is printed as the invoice number.
            string rechnungsNummer = Rechnung != null ? Rechnung.NumberFormatted : "-";
            
            UInt64 id = Bestellung != null ? Bestellung.OrderNumber : Global.CurrentKaufProzess.Number;

            return GenerateGeneric(code, customer, parentCustomer, produkt, menge, portion, portions, number, date, rechnungsKauf, reference, signature, productName, showPrices, rechnungsNummer, id);
        }
    }
}
