/*
 * Window that lists invoice candidates, previews their invoice HTML, and bills, prints, mails and
 * closes them. The List<OrderCollection> constructor adds one grid row per collection and keeps
 * the collection in the row's Tag. The selection handler copies that collection into CurrentBill
 * and updates the buttons and the preview. Abrechnen creates and saves the Rechnung, after which
 * printing, mailing and closing become available. Printing uses WebBrowser.Print, which prints to
 * the Windows default printer, so the form switches the default printer before each print.
 */
using Valnezo.Api;
using static Valnezo.Bills.Manager;
using Valnezo.LocalDatabase.Tables;
using static Valnezo.LocalDatabase.Tables.Customer;
using static Valnezo.Machine;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using static Valnezo.Global;

namespace Valnezo.Forms
{
    public partial class RechnungForm : Form
    {
        private List<CustomerWithBestellungen> Bestellungen;
        private DataGridView dgvRechnungen;
        private DataGridViewTextBoxColumn colCustNo;
        private DataGridViewTextBoxColumn colBillNo;
        private DataGridViewTextBoxColumn colBetrag;
        private WebBrowser webBrowserVorschau;
        private SplitContainer splitContainer1;
        private Panel pnlButtons;
        private Button btnAbrechnen;
        private Button btnEmail;
        private Button btnDrucken;
        private Button btnSchliessen;

        /// <summary>
        /// Only sets up the controls and a black, empty preview; the argument is not read.
        /// </summary>
        public RechnungForm(CustomerWithBestellungen bestellung)
        {
            InitializeComponent();
            this.webBrowserVorschau.DocumentText = "<html><body style=\"background: #000;\"></body></html>";
        }

        public RechnungForm(List<OrderCollection> Bills)
        {
            try
            {
                InitializeComponent();

                this.webBrowserVorschau.DocumentText = "<html><body style=\"background: #fff;\"></body></html>";

                // Makes the configured delivery-note printer the Windows default, since
                // WebBrowser.Print always prints to the default printer.
                if (!String.IsNullOrWhiteSpace(Configuration.Print.lieferscheinPrinter)) PrinterSetter.SetDefaultPrinter(Configuration.Print.lieferscheinPrinter);

                this.WindowState = FormWindowState.Maximized;

                foreach (OrderCollection Bill in Bills)
                {
                    DataGridViewRow row = new DataGridViewRow();
                    row.Tag = Bill;

                    DataGridViewTextBoxCell cell = new DataGridViewTextBoxCell();
                    // The customer cell shows "[number]" followed by the company name, or by first
                    // and last name when the company name is blank.
                    cell.Value = "[" + Bill.Customer.NumberFormatted + "]" + (String.IsNullOrWhiteSpace(Bill.Customer.CompanyName) ? Bill.Customer.FirstName + " " + Bill.Customer.LastName : Bill.Customer.CompanyName);
                    row.Cells.Add(cell);

                    cell = new DataGridViewTextBoxCell();
                    cell.Value = Bill.TagName;
                    row.Cells.Add(cell);

                    cell = new DataGridViewTextBoxCell();
                    // Formats the sum to two decimals with a euro sign, for example 12.5 becomes
                    // "12.50 €" (the separators follow the current culture).
                    cell.Value = string.Format("{0:N2} €", Bill.Sum);
                    row.Cells.Add(cell);

                    this.dgvRechnungen.Rows.Add(row);
                }

                // The selection event and the timer below both call this same handler.
                this.dgvRechnungen.SelectionChanged += DgvRechnungen_SelectionChanged;

                this.btnAbrechnen.Click += Abrechnen;
                this.btnDrucken.Click += Drucken;
                this.btnSchliessen.Click += Schliessen;
                this.btnEmail.Click += Email;

                // Holds the last row the timer handled; the closure below captures it.
                DataGridViewRow lastIndex = null;

                var selectionTimer = new System.Windows.Forms.Timer { Interval = 500 };
                // Every 500 ms, if the selected row differs from the last one handled, the handler
                // runs and the row is remembered. This can repeat work the SelectionChanged event
                // has already done.
                selectionTimer.Tick += (o, e) =>
                {
                    if (this.dgvRechnungen.SelectedRows.Count > 0 && this.dgvRechnungen.SelectedRows[0] != lastIndex)
                    {
                        DgvRechnungen_SelectionChanged(this, EventArgs.Empty);
                        lastIndex = this.dgvRechnungen.SelectedRows[0];
                    }
                };
                selectionTimer.Start();
            }
            finally { }
        }

        /// <summary>
        /// Mails the current invoice. A missing SMTP configuration and any other failure each get
        /// their own error box, and Printed is not set here.
        /// </summary>
        private void Email(object sender, EventArgs e)
        {
            try
            {
                Api.Bills.SendMail(CurrentBill.Bill);
            }
            catch (Api.Bills.MissingSmtpException)
            {
                MessageBox.Show(this, "Es wurden keine SMTP-Zugangsdaten hinterlegt.", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception)
            {
                MessageBox.Show(this, "Beim Versand ist ein unbekannter Fehler aufgetreten.", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void Drucken(object sender, EventArgs e)
        {
            if (!String.IsNullOrWhiteSpace(Configuration.Print.lieferscheinPrinter)) Machine.PrinterSetter.SetDefaultPrinter(Configuration.Print.lieferscheinPrinter);

            this.webBrowserVorschau.Print();

            // Copies need both the license feature and a positive copy count. They go to the copy
            // printer only if it is named and enabled; otherwise they go to the printer used for
            // the original. The default printer is left as last set.
            if (Configuration.License.features_copy_count && Configuration.Print.lieferscheinCopies > 0)
            {
                if (!String.IsNullOrWhiteSpace(Configuration.Print.lieferscheinCopyPrinter) && Configuration.Print.lieferscheinCopyPrinterEnabled) Machine.PrinterSetter.SetDefaultPrinter(Configuration.Print.lieferscheinCopyPrinter);

                for (int i = 0; i < Configuration.Print.lieferscheinCopies; i++)
                {
                    this.webBrowserVorschau.Print();
                }
            }

            // Marks the bill as printed, so closing it later asks no question.
            CurrentBill.Printed = true;
        }

        private void Schliessen(object sender, EventArgs e)
        {
            // Nothing happens unless there is a current bill and a selected row.
            if (CurrentBill == null || this.dgvRechnungen.SelectedRows.Count == 0) return;

            if (CurrentBill.Printed || MessageBox.Show(this, "Diese Rechnung wurde noch nicht gedruckt oder versand.\n\nMöchten Sie diese wirklich schließen?", "Warnung", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                // Removing the row changes the selection, which runs the handler for the next row
                // or clears the preview.
                this.dgvRechnungen.Rows.Remove(this.dgvRechnungen.SelectedRows[0]);
                this.webBrowserVorschau.DocumentText = "";
            }
        }

        /// <summary>
        /// Bills the selected collection: builds the invoice, marks its orders paid, renders and
        /// stores the final HTML, then saves and syncs.
        /// </summary>
        private void Abrechnen(object sender, EventArgs e)
        {
            if (CurrentBill != null)
            {
                var bestellungen = new LocalDatabase.LargeRecordCollection<Bestellung>();
                foreach (Bestellung b in CurrentBill.Orders)
                {
                    // Keyed by order id; an order without an id makes Id.Value throw
                    // InvalidOperationException.
                    bestellungen.Add(b.Id.Value, b);
                }

                CurrentBill.Bill = Rechnung.CreateFromBestellung(bestellungen, CurrentBill.Customer);
                foreach (Bestellung b in CurrentBill.Orders)
                {
                    b.SetPaid();
                }

                // Uses the same button rules as the selection handler. Printing and closing need
                // an invoice, mailing also needs a customer e-mail address, and billing is offered
                // only while printing is not.
                this.btnDrucken.Enabled = this.btnSchliessen.Enabled = CurrentBill.Bill != null;
                this.btnEmail.Enabled = CurrentBill.Bill != null && !string.IsNullOrEmpty(CurrentBill.Customer.EMail);
                this.btnAbrechnen.Enabled = !this.btnDrucken.Enabled;

                // The tag is the collection's TagName without its "Rechnung " prefix.
                string html = ((OrderCollection)this.dgvRechnungen.SelectedRows[0].Tag).HTML(CurrentBill.Bill.NumberFormatted, this.dgvRechnungen.SelectedRows[0].Cells[1].Value.ToString().Replace("Rechnung ", ""));

                // The HTML is stored before Save, so the persisted invoice keeps the rendered page
                // that the selection handler shows later.
                CurrentBill.Bill.Html = html;

                this.webBrowserVorschau.DocumentText = html;

                CurrentBill.Bill.Save();

                Rechnung.Sync();
            }
        }

        /// <summary>
        /// Set only by the selection handler; it is null until a row is first selected, which is
        /// why the button handlers check it.
        /// </summary>
        private OrderCollection CurrentBill{ get; set; }

        private void DgvRechnungen_SelectionChanged(object sender, EventArgs e)
        {
            if (this.dgvRechnungen.SelectedRows.Count > 0)
            {
                CurrentBill = (OrderCollection)this.dgvRechnungen.SelectedRows[0].Tag;

                this.btnDrucken.Enabled = this.btnSchliessen.Enabled = CurrentBill.Bill != null;
                this.btnEmail.Enabled = CurrentBill.Bill != null && !string.IsNullOrEmpty(CurrentBill.Customer.EMail);
                this.btnAbrechnen.Enabled = !this.btnDrucken.Enabled;

                // Keeps the preview at a 70:100 page ratio; a height of 647 gives a width of 452
                // with integer division.
                this.webBrowserVorschau.Width = this.webBrowserVorschau.Height * 70 / 100;
                // A billed collection shows its saved invoice HTML; an unbilled one shows a draft
                // with "#####" as the invoice number.
                this.webBrowserVorschau.DocumentText = CurrentBill.Bill != null ? CurrentBill.Bill.Html : ((OrderCollection)this.dgvRechnungen.SelectedRows[0].Tag).HTML("#####", this.dgvRechnungen.SelectedRows[0].Cells[1].Value.ToString().Replace("Rechnung ", ""));
            } else
            {
                this.webBrowserVorschau.DocumentText = "";
            }
        }

        /// <summary>
        /// Sets up the controls with a red preview and a button panel that turns opaque while
        /// hovered and translucent otherwise.
        /// </summary>
        public RechnungForm(List<CustomerWithBestellungen> Bestellungen)
        {
            InitializeComponent();
            this.webBrowserVorschau.DocumentText = "<html><body style=\"background: #f00;\"></body></html>";
            SetPanelTransparant();

            this.pnlButtons.MouseEnter += (object sender, EventArgs args) => SetPanelOpaque();
            this.pnlButtons.MouseLeave += (object sender, EventArgs args) => SetPanelTransparant();
        }

        private void SetPanelOpaque()
        {
            pnlButtons.BackColor = Color.White;
            pnlButtons.BackgroundImage = null;
        }

        private void SetPanelTransparant()
        {
            // An alpha of 50 out of 255 gives a faint white wash.
            int alpha = 50;
            Image image = new Bitmap(100, 100);
            using (var G = Graphics.FromImage(image))
            {
                // A pen as wide as the bitmap, drawn from corner to corner, covers the whole
                // 100×100 image; the panel then uses it as its background over a transparent
                // colour.
                var p = new Pen(Color.FromArgb(alpha, 255, 255, 255), image.Width);
                G.DrawLine(p, -1, -1, image.Width, image.Height);
                G.Save();
            }

            pnlButtons.BackColor = Color.Transparent;
            pnlButtons.BackgroundImage = image;
        }

        /// <summary>
        /// Declares winspool's SetDefaultPrinter, which returns false on failure and sets the last
        /// Win32 error; the callers shown ignore the result.
        /// </summary>
        protected static class PrinterSetter
        {
            [DllImport("winspool.drv", CharSet = CharSet.Auto, SetLastError = true)]
            public static extern bool SetDefaultPrinter(string Name);
        }
    }
}
