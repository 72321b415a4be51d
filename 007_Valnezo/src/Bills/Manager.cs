using Valnezo.Forms;
using Valnezo.LocalDatabase.Tables;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Valnezo.Bills
{
    /// <summary>
    /// Collects the unpaid orders of customers whose automatic billing is due and hands them to
    /// RechnungForm as collective invoices.
    /// </summary>
    public static class Manager
    {
        /// <summary>
        /// Opens RechnungForm with one collection per invoice to write. Nothing is shown when no
        /// customer has unpaid orders.
        /// </summary>
        public static void CheckForOpenBills()
        {
            List<OrderCollection> bills = OpenOrderCollections();
            if (bills.Count > 0)
            {
                new RechnungForm(bills).ShowDialog();
            }
        }

        /// <summary>
        /// One collection per customer and group: the orders of a customer with a due billing
        /// period are split by month and/or reference, as the customer's flags say. Cancelled
        /// orders are left out, and an order is only put into one collection.
        /// </summary>
        public static List<OrderCollection> OpenOrderCollections()
        {
            List<OrderCollection> result = new List<OrderCollection>();
            HashSet<ulong> taken = new HashSet<ulong>();

            foreach (Customer.CustomerWithBestellungen pending in Customer.WithPendingBills)
            {
                Customer customer = pending.Customer;
                var orders = pending.Bestellungen.Values.Where(o => o != null && !o.Storno && taken.Add(o.Id.Value)).OrderBy(o => o.CreateDate);

                foreach (var group in orders.GroupBy(o => (customer.GroupBillsByMonth ? o.CreateDate.ToString("MM/yyyy") : "") + "\n" + (customer.GroupBillsByReference ? o.Reference : "")))
                {
                    List<Bestellung> list = group.ToList();
                    List<string> tag = new List<string>();
                    if (customer.GroupBillsByMonth) tag.Add(list[0].CreateDate.ToString("MM/yyyy"));
                    if (customer.GroupBillsByReference) tag.Add(String.IsNullOrWhiteSpace(list[0].Reference) ? "ohne Referenz" : list[0].Reference);
                    if (tag.Count == 0) tag.Add(list[0].CreateDate.ToString("dd.MM.yyyy") + " - " + list[list.Count - 1].CreateDate.ToString("dd.MM.yyyy"));

                    result.Add(new OrderCollection
                    {
                        Customer = customer,
                        Orders = list,
                        TagName = "Rechnung " + String.Join(", ", tag),
                        Sum = list.Sum(o => o.Sum)
                    });
                }
            }

            return result;
        }

        /// <summary>
        /// The orders of one collective invoice. Bill stays null until RechnungForm has billed it.
        /// </summary>
        public class OrderCollection
        {
            public Customer Customer { get; set; }
            public IEnumerable<Bestellung> Orders { get; set; }
            public Rechnung Bill { get; set; }
            public bool Printed { get; set; }
            public string TagName { get; set; }
            public decimal Sum { get; set; }

            /// <summary>
            /// Renders the A4 invoice: sender from the header text, the customer's address, the
            /// bill number, one row per order with net, VAT and gross, the totals and the footer.
            /// </summary>
            public string HTML(string billNumber, string tag)
            {
                string html = "<html><head><style>* { font-family: Roboto, sans-serif; font-size: 12px; } body { margin: 1cm 1cm 1cm 2cm; } " +
                    "table.items { width: 100%; border-collapse: collapse; } table.items th { border-bottom: 1px solid #000; text-align: left; } " +
                    "table.items td.r, table.items th.r { text-align: right; } tr.total td { border-top: 1px solid #000; font-weight: bold; }</style></head><body>";

                html += "<table width=\"100%\"><tr><td valign=\"top\">";
                if (Configuration.Print.logo.Length > 0)
                {
                    html += "<img src=\"data:image/png;base64," + Configuration.Print.logo + "\" style=\"max-height: 3cm; max-width: 8cm;\" />";
                }
                html += "</td><td valign=\"top\" align=\"right\">" + Configuration.Print.kopftext.Replace("\n", "\n<br />") + "</td></tr></table>";

                html += "<p style=\"margin-top: 1.5cm;\">";
                if (!String.IsNullOrWhiteSpace(Customer.CompanyName)) html += Customer.CompanyName + "<br />";
                if (String.IsNullOrWhiteSpace(Customer.CompanyName) || Configuration.Print.printName == 1) html += (Customer.Title + " " + Customer.FirstName + " " + Customer.LastName).Trim() + "<br />";
                if (!String.IsNullOrWhiteSpace(Customer.Adress.Line1)) html += Customer.Adress.Line1 + "<br />";
                if (!String.IsNullOrWhiteSpace(Customer.Adress.Line2)) html += Customer.Adress.Line2 + "<br />";
                html += Customer.ZipCode + " " + Customer.City + "<br />" + Customer.Country + "</p>";

                html += "<h2 style=\"font-size: 1.5em; margin-top: 1cm;\">Rechnung " + billNumber + "</h2>";
                html += "<table><tr><td>Rechnungsdatum:</td><td>" + DateTime.Now.ToString("dd.MM.yyyy") + "</td></tr>";
                html += "<tr><td>Kundennr.:</td><td>" + Customer.NumberFormatted + "</td></tr>";
                html += "<tr><td>Bemerkung:</td><td>" + tag + "</td></tr></table><p></p>";

                html += "<table class=\"items\"><tr><th>Datum</th><th>Lieferschein-Nr.</th><th>Produkt</th><th class=\"r\">Menge</th><th>Referenz</th><th class=\"r\">Netto</th><th class=\"r\">MwSt.</th><th class=\"r\">Brutto</th></tr>";
                decimal net = 0, vat = 0;
                foreach (Bestellung order in Orders)
                {
                    html += "<tr><td>" + order.CreateDate.ToString("dd.MM.yyyy") + "</td><td>" + order.NumberFormatted + "</td><td>" + order.ProductString + "</td><td class=\"r\">" + order.Menge.ToString() + " " + Configuration.Core.volumeUnit + "</td><td>" + order.Reference + "</td>" +
                        "<td class=\"r\">" + order.Price.ToString("C2") + "</td><td class=\"r\">" + order.VatPrice.ToString("C2") + " (" + order.Vat.ToString("0.##") + " %)</td><td class=\"r\">" + order.Sum.ToString("C2") + "</td></tr>";
                    net += order.Price;
                    vat += order.VatPrice;
                }
                html += "<tr class=\"total\"><td colspan=\"5\">Summe</td><td class=\"r\">" + net.ToString("C2") + "</td><td class=\"r\">" + vat.ToString("C2") + "</td><td class=\"r\">" + Sum.ToString("C2") + "</td></tr></table>";

                html += "<p style=\"margin-top: 1cm;\">Bitte überweisen Sie den Rechnungsbetrag von " + Sum.ToString("C2") + " unter Angabe der Rechnungsnummer " + billNumber + ".</p>";
                html += "<p align=\"center\" style=\"margin-top: 1cm;\">" + Configuration.Print.fusstext.Replace("\n", "\n<br />").Trim() + "</p>";
                html += "</body></html>";

                return html;
            }
        }
    }
}
