using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Valnezo.Bills;
using Valnezo.LocalDatabase.Tables;
using static Valnezo.Configuration;

namespace BRANELOR.Kasse.Forms
{
    /// <summary>
    /// A customer's order history, or the open items of the customer's account (unpaid, not
    /// cancelled orders of the customer and its linked customers). Orders can be printed again as
    /// bon or delivery note, which the generators mark as copy, and cancelled.
    /// </summary>
    public class KundenOrderPanel : UserControl
    {
        private System.Windows.Forms.Label lblTitel;
        private System.Windows.Forms.ListView lstOrders;
        private System.Windows.Forms.ColumnHeader colDatum;
        private System.Windows.Forms.ColumnHeader colNummer;
        private System.Windows.Forms.ColumnHeader colProdukt;
        private System.Windows.Forms.ColumnHeader colMenge;
        private System.Windows.Forms.ColumnHeader colSumme;
        private System.Windows.Forms.ColumnHeader colReferenz;
        private System.Windows.Forms.ColumnHeader colStatus;
        private System.Windows.Forms.Button btnBon;
        private System.Windows.Forms.Button btnLieferschein;
        private System.Windows.Forms.Button btnStorno;
        private System.Windows.Forms.Button btnZurueck;
        private System.Windows.Forms.WebBrowser webBrowser1;
        private System.ComponentModel.IContainer components = null;

        protected KundenPanel parent = null;
        protected Customer customer = null;
        protected bool onlyOpen = false;

        /// <summary>
        /// The document last handed to the browser for printing.
        /// </summary>
        internal string Html { get; private set; }

        /// <summary>
        /// The orders shown, in the order of the list.
        /// </summary>
        internal List<Bestellung> Orders { get; private set; } = new List<Bestellung>();

        public KundenOrderPanel()
        {
            InitializeComponent();

            lstOrders.SelectedIndexChanged += delegate (object sender, EventArgs args)
            {
                Bestellung order = SelectedOrder;
                btnBon.Enabled = btnLieferschein.Enabled = order != null;
                btnStorno.Enabled = order != null && !order.Storno;
            };

            btnBon.Click += delegate (object sender, EventArgs args)
            {
                if (SelectedOrder != null) DruckeBon(SelectedOrder);
            };

            btnLieferschein.Click += delegate (object sender, EventArgs args)
            {
                if (SelectedOrder != null) DruckeLieferschein(SelectedOrder);
            };

            btnStorno.Click += delegate (object sender, EventArgs args)
            {
                if (SelectedOrder != null) Stornieren(SelectedOrder);
            };

            btnZurueck.Click += delegate (object sender, EventArgs args)
            {
                parent.ReturnFromOrders();
            };

            ParentChanged += delegate (object sender, EventArgs args)
            {
                parent = Parent as KundenPanel;
            };
        }

        public void Reset(Customer customer, bool onlyOpen)
        {
            this.customer = customer;
            this.onlyOpen = onlyOpen;

            lblTitel.Text = (onlyOpen ? "Offene Posten: " : "Bestellhistorie: ") + customer.ToString();

            IEnumerable<Bestellung> orders = onlyOpen
                ? customer.OpenBills.Values.Where(o => o != null && !o.Storno)
                : Bestellung.ByCustomer(customer.Id.Value).Values.Where(o => o != null);
            Orders = orders.OrderByDescending(o => o.CreateDate).ToList();

            lstOrders.BeginUpdate();
            lstOrders.Items.Clear();
            foreach (Bestellung order in Orders)
            {
                var item = new ListViewItem(new[]
                {
                    order.CreateDate.ToString("dd.MM.yyyy HH:mm"),
                    order.NumberFormatted,
                    order.ProductString,
                    order.Menge.ToString("N" + Core.volumeDecimals) + " " + Core.volumeUnit,
                    order.Sum.ToString("C2"),
                    order.Reference,
                    order.Storno ? "storniert" : order.Paid ? "bezahlt" : "offen"
                });
                item.Tag = order;
                lstOrders.Items.Add(item);
            }
            lstOrders.EndUpdate();

            btnBon.Enabled = btnLieferschein.Enabled = btnStorno.Enabled = false;
        }

        protected Bestellung SelectedOrder
        {
            get { return lstOrders.SelectedItems.Count > 0 ? (Bestellung)lstOrders.SelectedItems[0].Tag : null; }
        }

        internal void DruckeBon(Bestellung order)
        {
            Drucken(BonGenerator.Generate(order), Print.bonPrinter, Print.bonCopies, Print.bonCopyPrinter, Print.bonCopyPrinterEnabled);
        }

        internal void DruckeLieferschein(Bestellung order)
        {
            Drucken(LieferscheinGenerator.Generate(order), Print.lieferscheinPrinter, Print.lieferscheinCopies, Print.lieferscheinCopyPrinter, Print.lieferscheinCopyPrinterEnabled);
        }

        /// <summary>
        /// The browser prints once the document has been loaded. An order without code gives no
        /// document, so nothing is printed.
        /// </summary>
        protected void Drucken(string html, string printer, int copies, string copyPrinter, bool copyPrinterEnabled)
        {
            Html = html;
            if (string.IsNullOrEmpty(html)) return;

            WebBrowserDocumentCompletedEventHandler handler = null;
            handler = delegate (object sender, WebBrowserDocumentCompletedEventArgs args)
            {
                webBrowser1.DocumentCompleted -= handler;
                KassenSchritte.Drucken(webBrowser1, printer, copies, copyPrinter, copyPrinterEnabled);
            };
            webBrowser1.DocumentCompleted += handler;
            webBrowser1.DocumentText = html;
        }

        /// <summary>
        /// Cancels the order in the name of the logged-in user and shows the list again, so a
        /// cancelled order leaves the open items.
        /// </summary>
        internal void Stornieren(Bestellung order)
        {
            if (!order.DoStorno())
            {
                MessageBox.Show(this, "Die Bestellung konnte nicht storniert werden.", "Storno", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }

            Reset(customer, onlyOpen);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();

            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.lblTitel = new System.Windows.Forms.Label();
            this.lstOrders = new System.Windows.Forms.ListView();
            this.colDatum = new System.Windows.Forms.ColumnHeader();
            this.colNummer = new System.Windows.Forms.ColumnHeader();
            this.colProdukt = new System.Windows.Forms.ColumnHeader();
            this.colMenge = new System.Windows.Forms.ColumnHeader();
            this.colSumme = new System.Windows.Forms.ColumnHeader();
            this.colReferenz = new System.Windows.Forms.ColumnHeader();
            this.colStatus = new System.Windows.Forms.ColumnHeader();
            this.btnBon = new System.Windows.Forms.Button();
            this.btnLieferschein = new System.Windows.Forms.Button();
            this.btnStorno = new System.Windows.Forms.Button();
            this.btnZurueck = new System.Windows.Forms.Button();
            this.webBrowser1 = new System.Windows.Forms.WebBrowser();
            this.SuspendLayout();
            // 
            // lblTitel
            // 
            this.lblTitel.AutoSize = true;
            this.lblTitel.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Bold);
            this.lblTitel.Location = new System.Drawing.Point(12, 12);
            this.lblTitel.Name = "lblTitel";
            this.lblTitel.Size = new System.Drawing.Size(160, 24);
            this.lblTitel.TabIndex = 0;
            this.lblTitel.Text = "Bestellhistorie";
            // 
            // lstOrders
            // 
            this.lstOrders.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lstOrders.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colDatum,
            this.colNummer,
            this.colProdukt,
            this.colMenge,
            this.colSumme,
            this.colReferenz,
            this.colStatus});
            this.lstOrders.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.lstOrders.FullRowSelect = true;
            this.lstOrders.HideSelection = false;
            this.lstOrders.Location = new System.Drawing.Point(12, 50);
            this.lstOrders.MultiSelect = false;
            this.lstOrders.Name = "lstOrders";
            this.lstOrders.Size = new System.Drawing.Size(1132, 725);
            this.lstOrders.TabIndex = 1;
            this.lstOrders.UseCompatibleStateImageBehavior = false;
            this.lstOrders.View = System.Windows.Forms.View.Details;
            this.colDatum.Text = "Datum";
            this.colDatum.Width = 160;
            this.colNummer.Text = "Nummer";
            this.colNummer.Width = 160;
            this.colProdukt.Text = "Produkt";
            this.colProdukt.Width = 260;
            this.colMenge.Text = "Menge";
            this.colMenge.Width = 110;
            this.colSumme.Text = "Summe";
            this.colSumme.Width = 120;
            this.colReferenz.Text = "Referenz";
            this.colReferenz.Width = 180;
            this.colStatus.Text = "Status";
            this.colStatus.Width = 110;
            // 
            // btnBon
            // 
            this.btnBon.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnBon.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.btnBon.Location = new System.Drawing.Point(12, 787);
            this.btnBon.Name = "btnBon";
            this.btnBon.Size = new System.Drawing.Size(180, 48);
            this.btnBon.TabIndex = 2;
            this.btnBon.Text = "Bon drucken";
            this.btnBon.UseVisualStyleBackColor = true;
            // 
            // btnLieferschein
            // 
            this.btnLieferschein.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnLieferschein.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.btnLieferschein.Location = new System.Drawing.Point(204, 787);
            this.btnLieferschein.Name = "btnLieferschein";
            this.btnLieferschein.Size = new System.Drawing.Size(220, 48);
            this.btnLieferschein.TabIndex = 3;
            this.btnLieferschein.Text = "Lieferschein drucken";
            this.btnLieferschein.UseVisualStyleBackColor = true;
            // 
            // btnStorno
            // 
            this.btnStorno.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnStorno.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.btnStorno.Location = new System.Drawing.Point(436, 787);
            this.btnStorno.Name = "btnStorno";
            this.btnStorno.Size = new System.Drawing.Size(180, 48);
            this.btnStorno.TabIndex = 4;
            this.btnStorno.Text = "Stornieren";
            this.btnStorno.UseVisualStyleBackColor = true;
            // 
            // btnZurueck
            // 
            this.btnZurueck.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnZurueck.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.btnZurueck.Location = new System.Drawing.Point(1000, 787);
            this.btnZurueck.Name = "btnZurueck";
            this.btnZurueck.Size = new System.Drawing.Size(144, 48);
            this.btnZurueck.TabIndex = 5;
            this.btnZurueck.Text = "Zurück";
            this.btnZurueck.UseVisualStyleBackColor = true;
            // 
            // webBrowser1
            // 
            this.webBrowser1.Location = new System.Drawing.Point(0, 0);
            this.webBrowser1.Name = "webBrowser1";
            this.webBrowser1.Size = new System.Drawing.Size(1, 1);
            this.webBrowser1.Visible = false;
            // 
            // KundenOrderPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lblTitel);
            this.Controls.Add(this.lstOrders);
            this.Controls.Add(this.btnBon);
            this.Controls.Add(this.btnLieferschein);
            this.Controls.Add(this.btnStorno);
            this.Controls.Add(this.btnZurueck);
            this.Controls.Add(this.webBrowser1);
            this.Name = "KundenOrderPanel";
            this.Size = new System.Drawing.Size(1156, 847);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
