/*
 * Builds the HTML for a printed delivery note (Lieferschein), which can also serve as a cash
 * invoice, for one ordered product. Generate collects every value either from a stored Bestellung,
 * for a reprinted copy, or from the live Global.CurrentKaufProzess. It then passes them to one of
 * three layout methods, chosen by Configuration.Terminal.companyId. Each layout appends markup to
 * one string in a fixed order: seller and address header, a single item row, optional net,
 * discount, tax and gross totals, a QR code linking to the order ticket, the product's
 * composition, and signature lines. The discount, tax and gross rows are read from
 * Global.CurrentKaufProzess, not from the method arguments, so they only fit a sale that is still
 * current.
 */
using System;
using System.Drawing;
using System.Linq;

namespace Valnezo.Bills
{
    /// <summary>
    /// Stateless helper. Each method returns a complete HTML document as a string and reads
    /// configuration and the current purchase process from static globals instead of holding
    /// fields.
    /// </summary>
    public static class LieferscheinGenerator
    {
        /// <summary>
        /// Layout used when companyId is 12. It has an embedded banner, a fixed seller block, and a
        /// heading that joins the cash invoice and delivery note numbers. Next to the QR code sit
        /// the composition and a technical data table, followed by hazard and certificate images
        /// and signature lines. customer may be null for a guest. When customer is set,
        /// parentCustomer's fields and Adress are read without null checks. produkt is read
        /// unconditionally in the item row.
        /// </summary>
        public static string GenerateFalkensee(byte[] code, Valnezo.LocalDatabase.Tables.Customer customer, Valnezo.LocalDatabase.Tables.Customer parentCustomer, Valnezo.LocalDatabase.Tables.Produkt produkt, decimal menge, decimal portion, int portions, string number, DateTime date, bool rechnungsKauf, string reference, Image signature, string productName, bool showPrices, string rechnungsNummer)
        {
            string html = "";
            // The banner and date go in through Replace on the literal {0} and {4} markers. This
            // leaves the CSS braces in the style block untouched, whereas string.Format would read
            // them as format items. date.ToString() uses the current culture's date and time
            // format.
            html += @"
<html>
    <head>
        <style>
            * {
                font-family: Roboto, sans-serif; 
                font-size: 10px; 
                font-weight: normal;
            } 
            body {
                margin: 1.5%; 
                overflow-x: hidden;
            } 
            img {
                max-width: 100%; 
                width: 96%; 
            }
        </style>
    </head>
    <body>
    <p align=""center""><img src=""data:image/png;base64,{0}"" /></p>
    <p>
        <div style=""float: right; padding-left: 2em; padding-bottom: 2em; display: inline-block; font-size: 0.7em;"">
            Beispiel Baustoffhandlung<br/>
            Inh. Erika Muster<br />
            Beispielweg 1<br />
            12345 Beispielort<br />
            <br />
            Tel. 01234–567890<br />
            Fax 01234–567891<br />
            info@baustoffhandlung.example<br />
            <br />
            Beispielbank<br />
            IBAN: DE00 0000 0000 0000 0000 00<br />
            BIC: XXXXDEXXXXX<br />
            <br />
            St.-Nr.: 000/000/00000<br />
            UStID: DE000000000<br />
            <br />
            Datum: {4}
        </div>
        <br />
        <br />
        <br />
        <br /
        ><br />".Replace("{0}", Global.ToBase64(Valnezo.Properties.Resources.falkensee_banner)).Replace("{4}", date.ToString());
            // A null customer means a guest sale. The guest text plus five empty lines fill the
            // address area in place of a real address.
            if (customer != null)
            {
                // The recipient address comes from the parent account, not from the person
                // collecting. printName 1 always prints title and name, 0 prints them only when no
                // company name is set, and any other value never prints them.
                if ((string.IsNullOrWhiteSpace(parentCustomer.CompanyName) && Configuration.Print.printName == 0) || Configuration.Print.printName == 1) html += parentCustomer.Title + " " + parentCustomer.FirstName + " " + parentCustomer.LastName + "<br />";
                if (!string.IsNullOrWhiteSpace(parentCustomer.CompanyName)) html += parentCustomer.CompanyName + "<br />";
                if (!string.IsNullOrWhiteSpace(parentCustomer.Adress.Line1)) html += parentCustomer.Adress.Line1 + "<br />";
                if (!string.IsNullOrWhiteSpace(parentCustomer.Adress.Line2)) html += parentCustomer.Adress.Line2 + "<br />";
                // The zip code and city line is added only when City is non-blank, and it gets no
                // trailing break because the clearing div follows.
                if (!string.IsNullOrWhiteSpace(parentCustomer.City)) html += parentCustomer.ZipCode + " " + parentCustomer.City;
            }
            else
            {
                html += "- Gast - <br /><br /><br /><br /><br />";
            }
            html += "<div style=\"clear: both;\"></div></p>";
            // For a cash sale the heading reads, for example, 'Barrechnung R-1 / Lieferschein
            // L-7'. For a purchase on account it reads only 'Lieferschein L-7'. rechnungsNummer
            // arrives as '-' when Generate found no bill.
            html += "<h2 style=\"font-Size: 2em; Font-System.Windows.FontWeight: bold;\">" + (rechnungsKauf ? "" : "Barrechnung " + rechnungsNummer + " / ") + "Lieferschein " + number  + "</h2>";
            html += "<table cellpadding=\"0\" cellborder=\"0\" cellspacing=\"0\" width=\"100%\"><tbody><tr>";
            // The row with the customer number and the collecting person's name is written only
            // for known customers. Guests get only the payment row.
            if (customer != null)
            {
                html += "<td>Kundennummer:</td><td>" + parentCustomer.NumberFormatted + "</td>";
                html += "<td>Abholer:</td><td>" + customer.Title + " " + customer.FirstName + " " + customer.LastName + "</td>";
                html += "</tr><tr>";
            }
            // 'Rechnung' marks a purchase on account and 'sofort' marks immediate payment. The
            // same flag also controls whether prices are printed below.
            html += "<td>Zahlungsart:</td><td>" + (rechnungsKauf ? "Rechnung" : "sofort") + "</td>";
            html += "<td>Kundenreferenz:</td><td>" + reference + "</td>";
            html += "</tr></tbody></table>";
            html += @"
                <table cellpadding=""02"" cellborder=""0"" cellspacing=""0"" width=""100%"">
                    <thead>
                        <tr>
                            <th style=""border-bottom: 1px solid #000; padding-bottom: 0.5em; text-align: left;"">Pos.</th>
                            <th style=""border-bottom: 1px solid #000; padding-bottom: 0.5em; text-align: left;"">Produkt</th>
                            <th style=""border-bottom: 1px solid #000; padding-bottom: 0.5em; text-align: right;"">Menge</th>
                            <th style=""border-bottom: 1px solid #000; padding-bottom: 0.5em; text-align: right;"">Lieferdatum</th>
                            <th style=""border-bottom: 1px solid #000; padding-bottom: 0.5em; text-align: right;"">Preis</th>
                        </tr>
                    <thead>
                    <tbody>
                        <tr>
                            <td colspan=""5"">&nbsp;</td>
                        </tr>";
            // Exactly one item row is emitted, so the position number produced by ++i is always 1.
            int i = 0;

            html += "<tr>";
            html += "<td>" + ++i + "</td>";
            html += "<td>";
            html += productName + "<br />";
            // The weight of one portion is portion times produkt.Weight. Example: 4 portions,
            // portion 0.5 and Weight 2400 print '4 Portion(en) à 1200<weightUnit> / 0.5
            // <volumeUnit>'. Neither number is formatted, so the current culture's default decimal
            // rendering applies.
            html += portions.ToString() + " Portion(en) à " + (portion * produkt.Weight).ToString() + Configuration.Core.weightUnit + " / " + (portion).ToString() + " " + Configuration.Core.volumeUnit +"<br />";
            // The unit price and the line price appear only for cash sales. On account, this text
            // and the price column stay empty.
            if (!rechnungsKauf)
            {
                html += "Einzelpreis " + produkt.Price.ToString("C2") + " / " + Configuration.Core.volumeUnit;
            }
            html += "</td>";
            html += "<td style=\"text-align: right;\">" + menge.ToString() + Configuration.Core.volumeUnit + "</td>";
            html += "<td align=\"right\">" + date.ToShortDateString() + "</td>";
            // The line total is Price times menge, formatted with C2 in the current culture.
            // Example: 120 × 2.5 = 300, shown as local currency with two decimals. No discount is
            // applied to this figure.
            html += "<td style=\"text-align: right;\">" + (rechnungsKauf ? "" : (produkt.Price * (menge)).ToString("C2")) + "</td>";
            html += "</tr>";

            html += "<tr><td colspan=\"5\" style=\"border-bottom: 1px solid #000;\">&nbsp;</td></tr>";
            html += "</tbody><tfoot>";
            // Totals block. When called through Generate, showPrices is true only for a live cash
            // sale, so the blank branch for rechnungsKauf is not reached on that path. The net
            // figure is recomputed from the arguments, but discount, tax and gross come from
            // Global.CurrentKaufProzess, and all of them must describe the same sale for the rows
            // to add up.
            if (showPrices)
            {
                html += "<tr>";
                html += "<td></td>";
                html += "<td colspan=\"3\" style=\"padding-top: 0.5em;\">SUMME netto</td>";
                html += "<td style=\"padding-top: 0.5em; text-align: right;\">" + (rechnungsKauf ? "" : (produkt.Price * (menge)).ToString("C2")) + "</td>";
                html += "</tr>";
            }

            // The discount row appears only when Discount is above zero. The percentage prints as
            // stored, and DiscountValue is negated so it reads as a deduction. Example: 10 and 30
            // print '10% Rabatt' and a C2-formatted -30.
            if (showPrices && Global.CurrentKaufProzess.Discount > decimal.Zero)
            {
                html += "<tr>";
                html += "<td></td>";
                html += "<td colspan=\"3\">" + Global.CurrentKaufProzess.Discount.ToString() + "% Rabatt</td>";
                html += "<td style=\"text-align: right;\">" + (-Global.CurrentKaufProzess.DiscountValue).ToString("C2") + "</td>";
                html += "</tr>";
            }

            if (showPrices)
            {
                html += "<tr>";
                html += "<td style=\"border-bottom: 1px solid #000;\"></td>";
                // The rate label uses the static KaufProzess.Steuersatz shared by all sales, while
                // the tax amount is taken from the current process.
                html += "<td colspan=\"3\" style=\"border-bottom: 1px solid #000; padding-bottom: 0.5em; text-align: left;\">" + KaufProzess.Steuersatz.ToString() + " % USt</td>";
                html += "<td style=\"border-bottom: 1px solid #000; padding-bottom: 0.5em; text-align: right;\">" + Global.CurrentKaufProzess.Steuer.ToString("C2") + "</td>";
                html += "</tr>";
                
                html += "<tr><td colspan=\"5\">&nbsp;</td></tr>";
                html += "<tr>";
                html += "<td style=\"border-bottom: 1px solid #000;\"></td>";
                html += "<td colspan=\"3\" style=\"border-bottom: 1px solid #000; padding-bottom: 0.5em; text-align: left;\"><strong>SUMME brutto</strong></td>";
                html += "<td style=\"border-bottom: 1px solid #000; padding-bottom: 0.5em; text-align: right;\">" + Global.CurrentKaufProzess.Gesamtpreis.ToString("C2") + "</td>";
                html += "</tr>";
            }

            html += "</tfoot></table>";

            // Only a purchase on account gets the line stating that delivery date equals service
            // date.
            if (rechnungsKauf)
            {
                html += "<p>Lieferdatum entspricht Leistungsdatum.</p>";
            }

            // Terms and load-responsibility notices are printed on every note, whatever the sale
            // type or customer.
            html += "<p>Unsere allgemeinen Geschäftsbedingungen sind Vertragsinhalt und gelten spätestens durch die Annahme der Lieferung als anerkannt.<br /><br />";
            html += "<strong>Prüfen Sie ihr zulässiges Gesamtgewicht!<br />Sie tragen die alleinige Verantwortung für jede Überladung.</strong><br /><br />";
            html += "„Coronabedingt“ auch ohne Unterschrift gültig.</p>";

            html += "<table cellpadding=\"0\" cellborder=\"0\" cellspacing=\"0\" width=\"100%\"><tbody><tr>";
            // The QR target is https plus shopDomain plus '/ticket/' plus the standard Base64 of
            // the order code bytes. ECC level Q lets a reader recover about a quarter of damaged
            // codewords. GetGraphic(20) draws 20 pixels per module, and the img style caps the
            // display width at 30% of the viewport.
            var url = "https://" + Configuration.Core.shopDomain + "/ticket/" + Convert.ToBase64String(code);
            QRCoder.QRCodeGenerator qr = new QRCoder.QRCodeGenerator();
            QRCoder.QRCodeData qrd = qr.CreateQrCode(url, QRCoder.QRCodeGenerator.ECCLevel.Q);
            QRCoder.QRCode QRcode = new QRCoder.QRCode(qrd);
            Bitmap qrBmp = QRcode.GetGraphic(20);
            // ImageToB64Uri's result is used as the whole src value. The ToBase64 results
            // elsewhere get the data:image/png;base64, prefix added in this file.
            html += "<td align=\"center\"><img src=\"" + Global.ImageToB64Uri(qrBmp) + "\" style=\"max-width: 30vw;\" /></td>";
            html += "<td align=\"left\">";
            // Composition column, filled only when a product exists. Each component is divided by
            // 10 and shown with one decimal, for example 3255 becomes 325.5, with the separator
            // set by culture. A non-blank Label replaces the component Name.
            if (produkt != null)
            {
                html += "<strong>Zusammensetzung:</strong><br />";
                html += ((decimal)produkt.Component1 / 10).ToString("N1") + Configuration.Core.weightUnit + "/" + Configuration.Core.volumeUnit + " " + ((String.IsNullOrWhiteSpace(produkt.Component1Label)) ? produkt.Component1Name : produkt.Component1Label) + "<br />";
                html += ((decimal)produkt.Component2 / 10).ToString("N1") + Configuration.Core.weightUnit + "/" + Configuration.Core.volumeUnit + " " + ((String.IsNullOrWhiteSpace(produkt.Component2Label)) ? produkt.Component2Name : produkt.Component2Label) + "<br />";
                html += ((decimal)produkt.Component3 / 10).ToString("N1") + Configuration.Core.weightUnit + "/" + Configuration.Core.volumeUnit + " " + ((String.IsNullOrWhiteSpace(produkt.Component3Label)) ? produkt.Component3Name : produkt.Component3Label) + "<br />";
                html += ((decimal)produkt.Component4 / 10).ToString("N1") + Configuration.Core.weightUnit + "/" + Configuration.Core.volumeUnit + " " + ((String.IsNullOrWhiteSpace(produkt.Component4Label)) ? produkt.Component4Name : produkt.Component4Label) + "<br />";
                // The fifth component is given in litres per volume unit, unlike the first four,
                // which use weightUnit per volumeUnit, and it ends without a break.
                html += ((decimal)produkt.Component5 / 10).ToString("N1") + "l/" + Configuration.Core.volumeUnit + " " + ((String.IsNullOrWhiteSpace(produkt.Component5Label)) ? produkt.Component5Name : produkt.Component5Label);
            }
            html += "</td>";
            html += "<td align=\"left\">";
            // Technical data table. Each product field is printed as stored, and the quantity row
            // repeats menge with the volume unit.
            if (produkt != null)
            {
                html += "<table cellpadding=\"0\" cellborder=\"0\" cellspacing=\"0\" width=\"100%\"><tbody>";
                html += "<tr><td>Artikelnummer:</td><td>" + produkt.ArticleNumber + "</td></tr>";
                html += "<tr><td>Druckfestigkeitsklasse:</td><td>" + produkt.CompressiveStrengthClass + "</td></tr>";
                html += "<tr><td>Menge:</td><td>" + menge.ToString() + Configuration.Core.volumeUnit + "</td></tr>";
                html += "<tr><td>Expositionsklasse:</td><td>" + produkt.ExposureClass + "</td></tr>";
                html += "<tr><td>Konsistenzklasse:</td><td>" + produkt.ConsistencyClass + "</td></tr>";
                html += "<tr><td>Art der Verwendung:</td><td>" + produkt.TypeOfUse + "</td></tr>";
                html += "<tr><td>Klasse des Chloridgehaltes:</td><td>" + produkt.ChlorideClass + "</td></tr>";
                html += "<tr><td>Festigkeitsentwicklung:</td><td>" + produkt.StrengthDevelopment + "</td></tr>";
                html += "<tr><td>Feuchtigkeitsklasse:</td><td>" + produkt.HumidityClass + "</td></tr>";
                html += "<tr><td>Zementart:</td><td>" + produkt.CementType + "</td></tr>";
                html += "<tr><td>Größtkorn:</td><td>" + produkt.LargestGrain + "</td></tr>";
                html += "<tr><td>Wasserzementwert:</td><td>" + produkt.WaterCementValue + "</td></tr>";
                html += "</tbody></table>";
            }
            html += "</td>";
            html += "</tr></tbody></table>";

            // Two embedded resource images, a hazard notice and a certificate, are shown side by
            // side, each capped at 6em high.
            html += "<p align=\"center\"><img src=\"data:image/png;base64," + Global.ToBase64(Valnezo.Properties.Resources.Gefahrguthinweise) + "\"  style=\"max-height: 6em; width: auto;\" /> <img src=\"data:image/png;base64," + Global.ToBase64(Valnezo.Properties.Resources.zertfalkensee) + "\" style=\"max-height: 6em; width: auto;\" /></p>";

            // The signature grid has five 20% columns: blank, collector, blank, operator, blank,
            // with captions in the second row. With a captured signature the collector cell shows
            // the image at up to 7em. Without one it gets 8em top padding to leave room for a
            // handwritten signature. The operator cell is always left empty for signing.
            html += "<table cellpadding=\"0\" cellborder=\"0\" cellspacing=\"0\" width=\"100%\"><tbody><tr>";
            html += "<td width=\"20%\"></td>";
            if (signature != null)
            {
                html += "<td width=\"20%\" align=\"center\" style=\"padding-bottom: 0.5em; border-bottom: 1px solid #000;\"><img src=\"data:image/png;base64," + Global.ToBase64(signature) + "\"  style=\"max-height: 7em; width: auto;\" /></td>";
            }
            else
            {
                html += "<td width=\"20%\" align=\"center\" style=\"padding-top: 8em; border-bottom: 1px solid #000;\"></td>";
            }
            html += "<td width=\"20%\"></td>";
            html += "<td width=\"20%\" align=\"center\" style=\"padding-top: 8em; border-bottom: 1px solid #000;\"></td>";
            html += "<td width=\"20%\"></td>";
            html += "</tr><tr>";
            html += "<td width=\"20%\"></td>";
            html += "<td width=\"20%\" align=\"center\">Unterschrift Abholer</td>";
            html += "<td width=\"20%\"></td>";
            html += "<td width=\"20%\" align=\"center\">Unterschrift Bediener</td>";
            html += "<td width=\"20%\"></td>";
            html += "</tr></tbody></table>";
            html += "</body></html>";
            return html;
        }

        /// <summary>
        /// Layout used when companyId is 16. It has a right-floated seller block holding the date,
        /// document numbers and customer, an embedded logo, the address, an item table with the
        /// same totals rules as the other layouts, and a QR code with composition. Signature lines
        /// follow, then a fixed footer with register and bank data. product and parentCustomer are
        /// read without null checks, and no technical data table is printed.
        /// </summary>
        public static string GenerateZellaMehlis(byte[] code, Valnezo.LocalDatabase.Tables.Customer customer, Valnezo.LocalDatabase.Tables.Customer parentCustomer, Valnezo.LocalDatabase.Tables.Produkt product, decimal menge, decimal portion, int portions, string number, DateTime date, bool rechnungsKauf, string reference, Image signature, string productName, bool showPrices, string rechnungsNummer)
        {
            string html = "";
            html = "<html><head><style>* {font-family: Roboto, sans-serif; font-size: 12px; font-weight: normal;} body {margin: 1.5%; overflow-x: hidden;} td img {max-width: 100%; width: 96%; }</style></head><body>";
            html += @"<p><div style=""float: right; padding-left: 2em; padding-bottom: 2em; display: inline-block; text-align: right;"">";
            html += @"<span style=""font-size: 1.5em; Font-weight: bold;"">Muster Transport GmbH</span><br/><br />Musterstraße 2<br />54321 Musterstadt<br /><br />";
            html += @"Tel. 09876 54321<br />Fax 09876 54322<br /><br /><br />";
            html += "Datum: " + date.ToString();
            // Cash sales list both the invoice and the delivery note number. Purchases on account
            // list only the delivery note number.
            if (!rechnungsKauf)
            {
                html += "<br />Rechnung: " + rechnungsNummer + "<br />Lieferschein: " + number + "<br />";
            }
            else
            {
                html += "Lieferschein: " + number + "<br />";
            }
            // The customer number belongs to the parent account and the name to the person
            // collecting. Guest sales print neither.
            if (customer != null)
            {
                html += "Kundennummer:" + parentCustomer.NumberFormatted + "<br />";
                html += "Abholer: " + customer.Title + " " + customer.FirstName + " " + customer.LastName;
            }
            html += "</div>";
            html = html ?? "";
            html += "<p align=\"left\"><img src=\"data:image/png;base64," + Global.ToBase64(Valnezo.Properties.Resources.zellamehlis) + "\" height=\"164\" width=\"226\" /></p>";

            //If theres a customer
            if (customer != null)
            {
                // The address rules match GenerateFalkensee: printName 1 always prints the
                // person's name, and 0 prints it only when there is no company name.
                if ((string.IsNullOrWhiteSpace(parentCustomer.CompanyName) && Configuration.Print.printName == 0) || Configuration.Print.printName == 1) html += parentCustomer.Title + " " + parentCustomer.FirstName + " " + parentCustomer.LastName + "<br />";
                if (!string.IsNullOrWhiteSpace(parentCustomer.CompanyName)) html += parentCustomer.CompanyName + "<br />";
                if (!string.IsNullOrWhiteSpace(parentCustomer.Adress.Line1)) html += parentCustomer.Adress.Line1 + "<br />";
                if (!string.IsNullOrWhiteSpace(parentCustomer.Adress.Line2)) html += parentCustomer.Adress.Line2 + "<br />";
                if (!string.IsNullOrWhiteSpace(parentCustomer.City)) html += parentCustomer.ZipCode + " " + parentCustomer.City;
            }
            else
            {
                // Guest sales print the guest text followed by five empty lines in place of an
                // address.
                html += "- Gast - <br /><br /><br /><br /><br />";
            }
            html += "<div style=\"clear: both;\"></div></p>";
            html += "<table cellpadding=\"0\" cellborder=\"0\" cellspacing=\"0\" width=\"100%\"><tbody><tr>";
            // A single row shows the payment type and the customer reference, for guests and known
            // customers alike.
            html += "<td>Zahlungsart:</td><td>" + (rechnungsKauf ? "Rechnung" : "sofort") + "</td>";
            html += "<td>Kundenreferenz:</td><td>" + reference + "</td>";
            html += "</tr></tbody></table>";

            html += "<p><strong>Posten</strong></p>";
            html += "<table cellpadding=\"0\" cellborder=\"0\" cellspacing=\"0\" width=\"100%\"><thead><tr><th style=\"border-bottom: 1px solid #000; padding-bottom: 0.5em; text-align: left; font-weight: bold;\">Pos.</th><th style=\"border-bottom: 1px solid #000; padding-bottom: 0.5em; text-align: left;; font-weight: bold;\">Produkt</th><th style=\"border-bottom: 1px solid #000; padding-bottom: 0.5em; text-align: right; font-weight: bold;\">Menge</th><th style=\"border-bottom: 1px solid #000; padding-bottom: 0.5em; text-align: right; font-weight: bold;\">Lieferdatum</th><th style=\"border-bottom: 1px solid #000; padding-bottom: 0.5em; text-align: right; font-weight: bold;\">Preis</th></tr><thead><tbody>";
            html += "<tr><td colspan=\"5\">&nbsp;</td></tr>";
            // Again only one item row is written, so the position number is always 1.
            int i = 0;

            html += "<tr>";
            html += "<td>" + ++i + "</td>";
            html += "<td>";
            html += productName + "<br />";
            // The portion line works as in the other layouts: portion times product.Weight gives
            // the weight per portion.
            html += portions.ToString() + " Portion(en) à " + (portion * product.Weight).ToString() + Configuration.Core.weightUnit + " / " + (portion).ToString() + " " + Configuration.Core.volumeUnit +"<br />";
            if (!rechnungsKauf)
            {
                html += "Einzelpreis " + product.Price.ToString("C2") + " / " + Configuration.Core.volumeUnit;
            }
            html += "</td>";
            html += "<td style=\"text-align: right;\">" + menge.ToString() + Configuration.Core.volumeUnit + "</td>";
            html += "<td style=\"\" align=\"right\">" + date.ToShortDateString() + "</td>";
            // The price cell stays empty on account. Otherwise it shows Price times menge in the
            // current culture's currency.
            html += "<td style=\"text-align: right;\">" + (rechnungsKauf ? "" : (product.Price * (menge)).ToString("C2")) + "</td>";
            html += "</tr>";

            html += "<tr><td colspan=\"5\" style=\"border-bottom: 1px solid #000;\">&nbsp;</td></tr>";
            html += "</tbody><tfoot>";
            // The net total repeats the line price. The discount, tax and gross rows below depend
            // on Global.CurrentKaufProzess being the sale being printed.
            if (showPrices)
            {
                html += "<tr>";
                html += "<td></td>";
                html += "<td colspan=\"3\" style=\"padding-top: 0.5em;\">SUMME netto</td>";
                html += "<td style=\"padding-top: 0.5em; text-align: right;\">" + (rechnungsKauf ? "" : (product.Price * (menge)).ToString("C2")) + "</td>";
                html += "</tr>";
            }

            // The discount row is added only for a positive discount percentage, and its amount is
            // shown negated.
            if (showPrices && Global.CurrentKaufProzess.Discount > decimal.Zero)
            {
                html += "<tr>";
                html += "<td></td>";
                html += "<td colspan=\"3\">" + Global.CurrentKaufProzess.Discount.ToString() + "% Rabatt</td>";
                html += "<td style=\"text-align: right;\">" + (-Global.CurrentKaufProzess.DiscountValue).ToString("C2") + "</td>";
                html += "</tr>";
            }

            if (showPrices)
            {
                html += "<tr>";
                html += "<td style=\"border-bottom: 1px solid #000;\"></td>";
                html += "<td colspan=\"3\" style=\"border-bottom: 1px solid #000; padding-bottom: 0.5em; text-align: left;\">" + KaufProzess.Steuersatz.ToString() + " % USt</td>";
                html += "<td style=\"border-bottom: 1px solid #000; padding-bottom: 0.5em; text-align: right;\">" + Global.CurrentKaufProzess.Steuer.ToString("C2") + "</td>";
                html += "</tr>";
                
                html += "<tr><td colspan=\"5\">&nbsp;</td></tr>";
                html += "<tr>";
                html += "<td style=\"border-bottom: 1px solid #000;\"></td>";
                html += "<td colspan=\"3\" style=\"border-bottom: 1px solid #000; padding-bottom: 0.5em; text-align: left;\"><strong>SUMME brutto</strong></td>";
                html += "<td style=\"border-bottom: 1px solid #000; padding-bottom: 0.5em; text-align: right;\">" + Global.CurrentKaufProzess.Gesamtpreis.ToString("C2") + "</td>";
                html += "</tr>";
            }

            html += "</tfoot></table>";

            // Five empty lines separate the totals from the QR and composition block.
            html += "<br /><br /><br /><br /><br />";
            html += "<table cellpadding=\"0\" cellborder=\"0\" cellspacing=\"0\" width=\"100%\"><tbody><tr>";
            // The QR link is built the same way as in the other layouts, from shopDomain and the
            // Base64 of the order code.
            var url = "https://" + Configuration.Core.shopDomain + "/ticket/" + Convert.ToBase64String(code);
            QRCoder.QRCodeGenerator qr = new QRCoder.QRCodeGenerator();
            QRCoder.QRCodeData qrd = qr.CreateQrCode(url, QRCoder.QRCodeGenerator.ECCLevel.Q);
            QRCoder.QRCode QRcode = new QRCoder.QRCode(qrd);
            Bitmap qrBmp = QRcode.GetGraphic(20);
            html += "<td align=\"center\"><img src=\"" + Global.ImageToB64Uri(qrBmp) + "\" style=\"max-width: 30vw;\" /></td>";
            html += "<td align=\"left\">";
            // Composition is printed without a product null check. Values are stored in tenths and
            // shown with one decimal, and a Label overrides the Name.
            html += "<strong>Zusammensetzung:</strong><br />";
            html += ((decimal)product.Component1 / 10).ToString("N1") + Configuration.Core.weightUnit + "/" + Configuration.Core.volumeUnit + " " + ((String.IsNullOrWhiteSpace(product.Component1Label)) ? product.Component1Name : product.Component1Label) + "<br />";
            html += ((decimal)product.Component2 / 10).ToString("N1") + Configuration.Core.weightUnit + "/" + Configuration.Core.volumeUnit + " " + ((String.IsNullOrWhiteSpace(product.Component2Label)) ? product.Component2Name : product.Component2Label) + "<br />";
            html += ((decimal)product.Component3 / 10).ToString("N1") + Configuration.Core.weightUnit + "/" + Configuration.Core.volumeUnit + " " + ((String.IsNullOrWhiteSpace(product.Component3Label)) ? product.Component3Name : product.Component3Label) + "<br />";
            html += ((decimal)product.Component4 / 10).ToString("N1") + Configuration.Core.weightUnit + "/" + Configuration.Core.volumeUnit + " " + ((String.IsNullOrWhiteSpace(product.Component4Label)) ? product.Component4Name : product.Component4Label) + "<br />";
            html += ((decimal)product.Component5 / 10).ToString("N1") + "l/" + Configuration.Core.volumeUnit + " " + ((String.IsNullOrWhiteSpace(product.Component5Label)) ? product.Component5Name : product.Component5Label);

            html += "</td>";
            // The third cell of this table is left empty in this layout.
            html += "<td align=\"left\">";
            html += "</td>";
            html += "</tr></tbody></table>";

            // Same signature grid as GenerateFalkensee: signature image or 8em of empty space for
            // the collector, and an always-empty operator cell.
            html += "<table cellpadding=\"0\" cellborder=\"0\" cellspacing=\"0\" width=\"100%\"><tbody><tr>";
            html += "<td width=\"20%\"></td>";
            if (signature != null)
            {
                html += "<td width=\"20%\" align=\"center\" style=\"padding-bottom: 0.5em; border-bottom: 1px solid #000;\"><img src=\"data:image/png;base64," + Global.ToBase64(signature) + "\"  style=\"max-height: 7em; width: auto;\" /></td>";
            }
            else
            {
                html += "<td width=\"20%\" align=\"center\" style=\"padding-top: 8em; border-bottom: 1px solid #000;\"></td>";
            }
            html += "<td width=\"20%\"></td>";
            html += "<td width=\"20%\" align=\"center\" style=\"padding-top: 8em; border-bottom: 1px solid #000;\"></td>";
            html += "<td width=\"20%\"></td>";
            html += "</tr><tr>";
            html += "<td width=\"20%\"></td>";
            html += "<td width=\"20%\" align=\"center\">Unterschrift Abholer</td>";
            html += "<td width=\"20%\"></td>";
            html += "<td width=\"20%\" align=\"center\">Unterschrift Bediener</td>";
            html += "<td width=\"20%\"></td>";
            html += "</tr></tbody></table>";
            // Fixed-position footer pinned to the bottom edge with a top rule, holding three equal
            // columns of address, register and tax data, and bank details.
            html += "<table cellpadding=\"0\" cellborder=\"0\" cellspacing=\"0\" width=\"100%\" style=\"position: fixed; bottom: 0; left: 0; right: 0; border-top: 1px solid #000;\"><tbody><tr>";
            html += "<td width=\"33%\" valign=\"top\">Muster Transport GmbH<br/>Musterstraße 2<br/>54321 Musterstadt</td>";
            html += "<td width=\"33%\" valign=\"top\">Geschäftsführer: Max Mustermann<br />HRB 000000<br />Amtsgericht Musterstadt<br />Steuernummer: 000/000/00000<br />USt-IdNr.: DE000000000</td>";
            html += "<td width=\"33%\" valign=\"top\">Bankverbindung: Musterbank<br />IBAN: DE00 0000 0000 0000 0000 00<br />BIC: XXXXDEXXXXX</td>";
            html += "</tr></tbody></table>";

            html += "</body></html>";
            return html;
        }

        /// <summary>
        /// Layout for every other companyId, driven by configuration instead of fixed text. The
        /// header comes from Print.kopftext, the logo from Print.logo and the footer from
        /// Print.fusstext. Header, logo and address are absolutely positioned, and the 9cm top body
        /// margin starts the flowing content below them. It also adds payment terms and a retention
        /// notice when the document is a cash invoice.
        /// </summary>
        public static string GenerateGeneric(byte[] code, Valnezo.LocalDatabase.Tables.Customer customer, Valnezo.LocalDatabase.Tables.Customer parentCustomer, Valnezo.LocalDatabase.Tables.Produkt produkt, decimal menge, decimal portion, int portions, string number, DateTime date, bool rechnungsKauf, string reference, Image signature, string productName, bool showPrices, string rechnungsNummer)
        {
            string html = "";
            
            html = @"
<html>
    <head>
        <style>
            td,th {
                padding-left: 1em; 
                padding-right: 1em;
            } 
            td:last-child, 
            th:last-child {
                padding-right: 0; 
            } 
            td:first-child, th:first-child {
                padding-left: 0; 
            }
            * {
                font-family: Roboto, sans-serif; 
                font-size: 12px; 
                font-weight: normal;
            } 
            body {
                margin: 9cm 0.5cm 1cm 2cm; 
                overflow-x: hidden;
            } 
            td img {
                max-width: 100%; 
                width: 96%; 
            }
        </style>
    </head>
    <body>";
            // The header table is placed absolutely at the top right, 2cm from the right and 1.5cm
            // from the top, and is at most 7.5cm wide.
            html += "<table style=\"display: block; position: absolute; right: 2cm; top: 1.5cm; max-width: 7.5cm;\"><tbody>";

            // Each line of kopftext becomes one table row. A line containing ':' splits into a
            // left label, the text before the first colon, and a right-aligned value, the rest.
            // Example: 'Zeit: 10:30' gives 'Zeit' and ' 10:30'. A line without a colon spans both
            // columns. Only the first line is set bold at 1.5em.
            var kopfZeilen = Configuration.Print.kopftext.Split('\n');
            bool ersteZeile = true;
            string start = "<tr><td style=\"padding-right: 1em; text-align: left;\">";
            string t2start = "<tr><td colspan=\"2\" style=\"text-align: left;\">";
            string sep = ":</td><td style=\"text-align: right;\">";
            string end = "</td></tr>";
            foreach (var item in kopfZeilen)
            {
                if (ersteZeile)
                {
                    if (item.Contains(":"))
                    {
                        var kopf = item.Split(':');
                        html += start + "<strong style=\"font-size: 1.5em; Font-weight: bold;\">" + kopf[0] + "</strong>" + sep + "<strong style=\"font-size: 1.5em; Font-weight: bold;\">";
                        // Split removed every colon, so this loop joins parts 1 to n back with ':'
                        // and keeps values that contain colons intact.
                        for (int ki = 1; ki < kopf.Length; ki++)
                        {
                            if (ki > 1)
                                html += ":";
                            html += kopf[ki];
                        }

                        html += "</strong>" + end;
                    }

                    else
                    {
                        // A first line without a colon becomes a bold heading across both columns.
                        html += t2start + "<strong style=\"font-size: 1.5em; Font-weight: bold;\">" + item + "</strong>" + end;
                    }
                    ersteZeile = false;
                }

                else
                {
                    if (item.Contains(":"))
                    {
                        var kopf = item.Split(':');
                        html += start + kopf[0] + sep;
                        for (int ki = 1; ki < kopf.Length; ki++)
                        {
                            if (ki > 1)
                                html += ":";
                            html += kopf[ki];
                        }
                        html += end;
                    }

                    else
                    {
                        html += t2start + item + end;
                    }
                }
            }

            // The document fields follow the configured lines in the same label and value form.
            // The invoice row is added only for cash sales, and the customer rows only for known
            // customers.
            html += start + "Datum" + sep + date.ToString() + end;
            if (!rechnungsKauf)
            {
                html += start + "Rechnung" + sep + rechnungsNummer + end;
            }
            html += start + "Lieferschein" + sep + number + end;
            if (customer != null)
            {
                html += start + "Kundennummer" + sep + parentCustomer.NumberFormatted + end;
                html += start + "Abholer" + sep + customer.Title + " " + customer.FirstName + " " + customer.LastName + end;
            }
            // Removing the colon from sep leaves only the boundary between two cells, giving an
            // empty two-cell row as a spacer before the payment rows.
            html += start + sep.Replace(":", "") + end;
            html += start + "Zahlungsart" + sep + (rechnungsKauf ? "Rechnung" : "sofort") + end;
            html += start + "Kundenreferenz" + sep + reference + end;
            html += "</tbody></table>";

            // The logo string from configuration is inserted right after the PNG data URI prefix,
            // so it has to be Base64-encoded PNG data.
            html += "<div style=\"position: absolute; left: 2cm; top: 1cm; max-height: 4cm; max-width: 8cm;\"><img src=\"data:image/png;base64," + Configuration.Print.logo + "\"  style=\"max-height: 4cm; max-width: 8cm;\" /></div>";

            // The recipient address box sits at 2cm from the left and 5.5cm from the top, limited
            // to 4cm by 8cm. Because it is positioned absolutely, the guest text needs no padding
            // lines here.
            html += "<div style=\"position: absolute; left: 2cm; top: 5.5cm; max-height: 4cm; max-width: 8cm;\">";

            //If theres a customer
            if (customer != null)
            {
                if ((string.IsNullOrWhiteSpace(parentCustomer.CompanyName) && Configuration.Print.printName == 0) || Configuration.Print.printName == 1) html += parentCustomer.Title + " " + parentCustomer.FirstName + " " + parentCustomer.LastName + "<br />";
                if (!string.IsNullOrWhiteSpace(parentCustomer.CompanyName)) html += parentCustomer.CompanyName + "<br />";
                if (!string.IsNullOrWhiteSpace(parentCustomer.Adress.Line1)) html += parentCustomer.Adress.Line1 + "<br />";
                if (!string.IsNullOrWhiteSpace(parentCustomer.Adress.Line2)) html += parentCustomer.Adress.Line2 + "<br />";
                if (!string.IsNullOrWhiteSpace(parentCustomer.City)) html += parentCustomer.ZipCode + " " + parentCustomer.City;

            }
            else
            {
                html += "- Gast -";
            }

            html += "</div>";

            // Cash sales title the document 'Lieferschein / Rechnung'. Purchases on account are
            // titled only 'Lieferschein'.
            html += "<p><strong style=\"font-weight: bold; font-size: 1.5em;\">Lieferschein" + (rechnungsKauf ? "" : " / Rechnung") + "</strong></p>";
            html += "<p><strong style=\"font-weight: bold;\">Posten</strong></p>";
            html += "<table cellpadding=\"0\" cellborder=\"0\" cellspacing=\"0\" width=\"100%\"><thead><tr><th style=\"border-bottom: 1px solid #000; padding-bottom: 0.5em; text-align: left; font-weight: bold;\">Pos.</th><th style=\"border-bottom: 1px solid #000; padding-bottom: 0.5em; text-align: left;; font-weight: bold;\">Produkt</th><th style=\"border-bottom: 1px solid #000; padding-bottom: 0.5em; text-align: right; font-weight: bold;\">Menge</th><th style=\"border-bottom: 1px solid #000; padding-bottom: 0.5em; text-align: right; font-weight: bold;\">Lieferdatum</th><th style=\"border-bottom: 1px solid #000; padding-bottom: 0.5em; text-align: right; font-weight: bold;\">Preis</th></tr><thead><tbody>";
            html += "<tr><td colspan=\"5\">&nbsp;</td></tr>";
            int i = 0;

            html += "<tr>";
            html += "<td>" + ++i + "</td>";
            html += "<td>";
            html += productName + "<br />";
            // Portion line as in the other layouts. Example: portion 0.5 and Weight 2400 show 1200
            // weight units per 0.5 volume units.
            html += portions.ToString() + " Portion(en) à " + (portion * produkt.Weight).ToString() + Configuration.Core.weightUnit + " / " + (portion).ToString() + " " + Configuration.Core.volumeUnit +"<br />";
            if (!rechnungsKauf)
            {
                html += "Einzelpreis " + produkt.Price.ToString("C2") + " / " + Configuration.Core.volumeUnit;
            }
            html += "</td>";
            html += "<td style=\"text-align: right;\">" + menge.ToString() + Configuration.Core.volumeUnit + "</td>";
            html += "<td style=\"\" align=\"right\">" + date.ToShortDateString() + "</td>";
            html += "<td style=\"text-align: right;\">" + (rechnungsKauf ? "" : (produkt.Price * (menge)).ToString("C2")) + "</td>";
            html += "</tr>";

            html += "<tr><td colspan=\"5\" style=\"border-bottom: 1px solid #000;\">&nbsp;</td></tr>";
            html += "</tbody><tfoot>";
            // Totals rows, written only when showPrices is set. The net total is derived from the
            // arguments, and the discount, tax and gross rows from the shared current purchase
            // process.
            if (showPrices)
            {
                html += "<tr>";
                html += "<td></td>";
                html += "<td colspan=\"3\" style=\"padding-top: 0.5em;\">SUMME netto</td>";
                html += "<td style=\"padding-top: 0.5em; text-align: right;\">" + (rechnungsKauf ? "" : (produkt.Price * (menge)).ToString("C2")) + "</td>";
                html += "</tr>";
            }

            if (showPrices && Global.CurrentKaufProzess.Discount > decimal.Zero)
            {
                html += "<tr>";
                html += "<td></td>";
                html += "<td colspan=\"3\">" + Global.CurrentKaufProzess.Discount.ToString() + "% Rabatt</td>";
                html += "<td style=\"text-align: right;\">" + (-Global.CurrentKaufProzess.DiscountValue).ToString("C2") + "</td>";
                html += "</tr>";
            }

            if (showPrices)
            {
                html += "<tr>";
                html += "<td style=\"border-bottom: 1px solid #000;\"></td>";
                html += "<td colspan=\"3\" style=\"border-bottom: 1px solid #000; padding-bottom: 0.5em; text-align: left;\">" + KaufProzess.Steuersatz.ToString() + " % USt</td>";
                html += "<td style=\"border-bottom: 1px solid #000; padding-bottom: 0.5em; text-align: right;\">" + Global.CurrentKaufProzess.Steuer.ToString("C2") + "</td>";
                html += "</tr>";
                
                html += "<tr><td colspan=\"5\">&nbsp;</td></tr>";
                html += "<tr>";
                html += "<td style=\"border-bottom: 1px solid #000;\"></td>";
                html += "<td colspan=\"3\" style=\"border-bottom: 1px solid #000; padding-bottom: 0.5em; text-align: left;\"><strong>SUMME brutto</strong></td>";
                html += "<td style=\"border-bottom: 1px solid #000; padding-bottom: 0.5em; text-align: right;\">" + Global.CurrentKaufProzess.Gesamtpreis.ToString("C2") + "</td>";
                html += "</tr>";
            }

            html += "</tfoot></table>";
            html += "<br />";

            html += "<table cellpadding=\"0\" cellborder=\"0\" cellspacing=\"0\" width=\"100%\"><tbody><tr>";

            // The QR code encodes the ticket URL for this order code. It is drawn at 20 pixels per
            // module and limited to 30% of the viewport width.
            var url = "https://" + Configuration.Core.shopDomain + "/ticket/" + Convert.ToBase64String(code);
            QRCoder.QRCodeGenerator qr = new QRCoder.QRCodeGenerator();
            QRCoder.QRCodeData qrd = qr.CreateQrCode(url, QRCoder.QRCodeGenerator.ECCLevel.Q);
            QRCoder.QRCode QRcode = new QRCoder.QRCode(qrd);
            Bitmap qrBmp = QRcode.GetGraphic(20);
            html += "<td align=\"center\"><img src=\"" + Global.ImageToB64Uri(qrBmp) + "\" style=\"max-width: 30vw;\" /></td>";
            html += "<td align=\"left\">";
            // Composition values are divided by 10 and shown with one decimal. The fifth component
            // is in litres per volume unit.
            html += "<strong>Zusammensetzung:</strong><br />";
            html += ((decimal)produkt.Component1 / 10).ToString("N1") + Configuration.Core.weightUnit + "/" + Configuration.Core.volumeUnit + " " + ((String.IsNullOrWhiteSpace(produkt.Component1Label)) ? produkt.Component1Name : produkt.Component1Label) + "<br />";
            html += ((decimal)produkt.Component2 / 10).ToString("N1") + Configuration.Core.weightUnit + "/" + Configuration.Core.volumeUnit + " " + ((String.IsNullOrWhiteSpace(produkt.Component2Label)) ? produkt.Component2Name : produkt.Component2Label) + "<br />";
            html += ((decimal)produkt.Component3 / 10).ToString("N1") + Configuration.Core.weightUnit + "/" + Configuration.Core.volumeUnit + " " + ((String.IsNullOrWhiteSpace(produkt.Component3Label)) ? produkt.Component3Name : produkt.Component3Label) + "<br />";
            html += ((decimal)produkt.Component4 / 10).ToString("N1") + Configuration.Core.weightUnit + "/" + Configuration.Core.volumeUnit + " " + ((String.IsNullOrWhiteSpace(produkt.Component4Label)) ? produkt.Component4Name : produkt.Component4Label) + "<br />";
            html += ((decimal)produkt.Component5 / 10).ToString("N1") + "l/" + Configuration.Core.volumeUnit + " " + ((String.IsNullOrWhiteSpace(produkt.Component5Label)) ? produkt.Component5Name : produkt.Component5Label);

            html += "</td>";
            html += "<td align=\"left\">";
            html += "</td>";
            html += "</tr></tbody></table>";

            // Payment terms and the retention notice for private persons are printed only when the
            // document is also an invoice, which is the case for a cash sale.
            if (!rechnungsKauf)
            {
                html += "<p style=\"page-break-inside: avoid;\"><u>Zahlungsbedingung:</u> fällig sofort ohne Abzug<br /><br />";
                html += "<u>Hinweis für Privatpersonen:</u> Sie sind gesetzlich verpflichtet diese Rechnung mindestens 2 Jahre aufzubewahren. Die Aufbewahrungsfrist beginnt mit Schluss dieses Kalenderjahres.</p>";
            }
            html += "<table cellpadding=\"0\" cellborder=\"0\" cellspacing=\"0\" width=\"100%\"><tbody><tr>";
            html += "<td width=\"20%\"></td>";
            if (signature != null)
            {
                // Signature space is sized in cm here, 2cm for the image height or the padding, in
                // the same units as the page margins.
                html += "<td width=\"20%\" align=\"center\" style=\"padding-bottom: 0.5em; border-bottom: 1px solid #000;\"><img src=\"data:image/png;base64," + Global.ToBase64(signature) + "\"  style=\"max-height: 2cm; width: auto;\" /></td>";
            }
            else
            {
                html += "<td width=\"20%\" align=\"center\" style=\"padding-top: 2cm; border-bottom: 1px solid #000;\"></td>";
            }
            html += "<td width=\"20%\"></td>";
            html += "<td width=\"20%\" align=\"center\" style=\"padding-top: 2cm; border-bottom: 1px solid #000;\"></td>";
            html += "<td width=\"20%\"></td>";
            html += "</tr><tr>";
            html += "<td width=\"20%\"></td>";
            // &nbsp; keeps each caption on one line inside the narrow 20% column.
            html += "<td width=\"20%\" align=\"center\">Unterschrift&nbsp;Abholer</td>";
            html += "<td width=\"20%\"></td>";
            html += "<td width=\"20%\" align=\"center\">Unterschrift&nbsp;Bediener</td>";
            html += "<td width=\"20%\"></td>";
            html += "</tr></tbody></table>";

            html += "<table cellpadding=\"0\" cellborder=\"0\" cellspacing=\"0\" width=\"100%\" style=\"position: fixed; bottom: 0; left: 0; right: 0; border-top: 1px solid #000;\"><tbody><tr>";
            // The footer text comes from configuration, and each newline becomes <br /> so the
            // lines keep their breaks in HTML.
            html += "<td colspan=\"3\" align=\"center\" valign=\"top\">" + Configuration.Print.fusstext.Replace("\n", "<br />") + "</td>";
            html += "</tr></tbody></table>";

            html += "</body></html>";
            return html;
        }

        /// <summary>
        /// Entry point. Without an argument it prints the live purchase in
        /// Global.CurrentKaufProzess. With a stored Bestellung it prints a copy of that order, with
        /// no signature and no totals. Each value is picked from one source or the other by the
        /// same null check, and then one layout is chosen.
        /// </summary>
        public static string Generate(LocalDatabase.Tables.Bestellung Bestellung = null)
        {
            var code = (Bestellung != null) ? Bestellung.Code : Global.CurrentKaufProzess.Code;
            // A null or empty order code returns "" before any other field is read, because every
            // layout builds its QR link from the code.
            if(code == null || code.Length == 0)
            {
                return "";
            }
            Valnezo.LocalDatabase.Tables.Customer customer = null;
            Valnezo.LocalDatabase.Tables.Customer parentCustomer = null;
            bool rechnungsKauf = false;

            var produkt = (Bestellung != null) ? Bestellung.Product : Global.CurrentKaufProzess.Produkt;
            var menge = Bestellung != null ? Bestellung.Menge : Global.CurrentKaufProzess.Menge;

            // A customer is attached only for a stored order that has one, or for a live sale not
            // marked as guest. Otherwise customer and parentCustomer stay null and rechnungsKauf
            // stays false, so guest sales always print as cash sales.
            if((Bestellung != null && Bestellung.Customer != null) || (Bestellung == null && !Global.CurrentKaufProzess.IsGuest))
            {
                customer = (Bestellung != null) ? Bestellung.Customer : Global.CurrentKaufProzess.Customer;

                // The address and customer number come from the parent account. A customer without
                // a parent is used as its own parent, so parentCustomer is never null whenever
                // customer is set.
                parentCustomer = customer.ParentCustomer();
                if (parentCustomer == null)
                    parentCustomer = customer;

                // A stored order counts as a purchase on account when a Rechnung is attached to
                // it. A live sale uses its BuyOnCredit flag.
                rechnungsKauf = (Bestellung != null) ? Bestellung.Rechnung != null : Global.CurrentKaufProzess.BuyOnCredit;
            }

            var date = (Bestellung != null) ? Bestellung.CreateDate : Global.CurrentKaufProzess.Date;
            var reference = (Bestellung != null) ? Bestellung.Reference : Global.CurrentKaufProzess.Referenz;
            var productname = (Bestellung != null) ? Bestellung.ProductString : Global.CurrentKaufProzess.Produkt.Name;
            // Copies never carry the captured signature, so the collector's signature cell is
            // printed empty with room to sign.
            var signature = (Bestellung != null) ? null : Global.CurrentKaufProzess.Signature;
            // Totals are shown only for a live cash sale. Copies and purchases on account leave
            // them out, which keeps the totals rows read from Global.CurrentKaufProzess off
            // reprints.
            var showpreis = (Bestellung == null && !rechnungsKauf);

            // Copies get ' (Kopie)' appended to the order number. Live sales use the number of the
            // current process's Order.
            var nr = (Bestellung != null) ? Bestellung.NumberFormatted + " (Kopie)" : Global.CurrentKaufProzess.Order.NumberFormatted;
            // For copies the portion count is recalculated as Menge / Portion and rounded to an
            // integer. Math.Round rounds midpoints to even: 2.6 / 0.5 = 5.2 gives 5, and 1.25 /
            // 0.5 = 2.5 gives 2.
            var portions = (Bestellung != null) ? (int)Math.Round(Bestellung.Menge / Bestellung.Portion) : Global.CurrentKaufProzess.AnzahlPortionen;
            var portion = (Bestellung != null) ? Bestellung.Portion : Global.CurrentKaufProzess.Portion;
            var bill = (Bestellung != null) ? Bestellung.Rechnung : Global.CurrentKaufProzess.Bill;
            // Without a bill, the invoice number prints as '-'.
            var rechnungsNummer = (bill != null) ? bill.NumberFormatted : "-";

            // companyId 12 and 16 select the two fixed layouts, and any other id uses the
            // configuration-driven generic layout. All three receive the same arguments in the
            // same order.
            if (Configuration.Terminal.companyId == 12)
            {
                return GenerateFalkensee(code, customer, parentCustomer, produkt, menge, portion, portions, nr, date, rechnungsKauf, reference, signature, productname, showpreis, rechnungsNummer);
            }else if(Configuration.Terminal.companyId == 16)
            {
                return GenerateZellaMehlis(code, customer, parentCustomer, produkt, menge, portion, portions, nr, date, rechnungsKauf, reference, signature, productname, showpreis, rechnungsNummer);
            }
            else
            {
                return GenerateGeneric(code, customer, parentCustomer, produkt, menge, portion, portions, nr, date, rechnungsKauf, reference, signature, productname, showpreis, rechnungsNummer);
            }
            
        }
    }
}
