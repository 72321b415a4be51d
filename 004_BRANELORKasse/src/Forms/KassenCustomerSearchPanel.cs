using System;
using System.Drawing;
using System.Windows.Forms;
using BRANELOR.Kasse.Controls;
using Valnezo;
using Valnezo.LocalDatabase.Tables;

namespace BRANELOR.Kasse.Forms
{
    /// <summary>
    /// Sale step for "Mit Kundenkonto": finds a customer by number or name and sets it on the
    /// current purchase.
    /// </summary>
    public class KassenCustomerSearchPanel : UserControl
    {
        private Label lblSuche;
        private TextBox txtSuche;
        private CustomButton btnSuchen;
        private ListBox lstKunden;
        private CustomButton btnAuswaehlen;
        private Label lblHinweis;
        private System.ComponentModel.IContainer components = null;

        public KassenCustomerSearchPanel()
        {
            InitializeComponent();
            this.btnSuchen.Click += (sender, args) => Suchen();
            this.txtSuche.KeyDown += (sender, args) =>
            {
                if (args.KeyCode == Keys.Enter)
                    Suchen();
            };
            this.btnAuswaehlen.Click += (sender, args) => Auswaehlen(this.lstKunden.SelectedItem as Customer);
            this.lstKunden.DoubleClick += (sender, args) => Auswaehlen(this.lstKunden.SelectedItem as Customer);
        }

        public void Reset()
        {
            this.txtSuche.Text = "";
            this.lstKunden.Items.Clear();
            this.lblHinweis.Text = "";
        }

        /// <summary>
        /// Lists the customers whose number matches the search text exactly or whose name or
        /// company contains it. Disabled customers are not listed.
        /// </summary>
        internal void Suchen()
        {
            this.lstKunden.Items.Clear();
            string text = this.txtSuche.Text.Trim();
            if (text.Length == 0)
                return;

            foreach (var customer in Customer.All().Values)
            {
                if (customer.Disabled)
                    continue;

                if (customer.Number.ToString() == text || customer.NumberFormatted == text
                    || Contains(customer.FirstName, text) || Contains(customer.LastName, text) || Contains(customer.CompanyName, text))
                {
                    this.lstKunden.Items.Add(customer);
                }
            }

            this.lblHinweis.Text = this.lstKunden.Items.Count == 0 ? "Kein Kunde gefunden." : "";
            if (this.lstKunden.Items.Count == 1)
                this.lstKunden.SelectedIndex = 0;
        }

        private static bool Contains(string value, string text)
        {
            return value != null && value.IndexOf(text, StringComparison.CurrentCultureIgnoreCase) >= 0;
        }

        /// <summary>
        /// Sets the customer on the purchase, marks Kaufart done and goes on to the products.
        /// </summary>
        internal void Auswaehlen(Customer customer)
        {
            if (customer == null)
                return;

            Global.CurrentKaufProzess.Customer = customer;
            Program.MainForm.KasseMenuPanel.KaufArt.Text = "            " + customer.ToString();
            KassenSchritte.Weiter(this);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.lblSuche = new Label();
            this.txtSuche = new TextBox();
            this.btnSuchen = new CustomButton();
            this.lstKunden = new ListBox();
            this.btnAuswaehlen = new CustomButton();
            this.lblHinweis = new Label();
            this.SuspendLayout();
            // 
            // lblSuche
            // 
            this.lblSuche.AutoSize = true;
            this.lblSuche.Font = new Font("Roboto Medium", 20F);
            this.lblSuche.ForeColor = Config.Dark;
            this.lblSuche.Location = new Point(60, 40);
            this.lblSuche.Name = "lblSuche";
            this.lblSuche.Text = "Kundennummer oder Name";
            // 
            // txtSuche
            // 
            this.txtSuche.Font = new Font("Roboto", 24F);
            this.txtSuche.Location = new Point(60, 90);
            this.txtSuche.Name = "txtSuche";
            this.txtSuche.Size = new Size(700, 46);
            this.txtSuche.TabIndex = 0;
            // 
            // btnSuchen
            // 
            this.btnSuchen.ColorStyle = UIColorStyle.White;
            this.btnSuchen.Font = new Font("Roboto Medium", 20F);
            this.btnSuchen.Location = new Point(780, 80);
            this.btnSuchen.Name = "btnSuchen";
            this.btnSuchen.Size = new Size(300, 70);
            this.btnSuchen.TabIndex = 1;
            this.btnSuchen.Text = "Suchen";
            // 
            // lstKunden
            // 
            this.lstKunden.Font = new Font("Roboto", 20F);
            this.lstKunden.Location = new Point(60, 170);
            this.lstKunden.Name = "lstKunden";
            this.lstKunden.Size = new Size(1020, 480);
            this.lstKunden.TabIndex = 2;
            // 
            // btnAuswaehlen
            // 
            this.btnAuswaehlen.ColorStyle = UIColorStyle.White;
            this.btnAuswaehlen.Font = new Font("Roboto Medium", 20F);
            this.btnAuswaehlen.Location = new Point(780, 680);
            this.btnAuswaehlen.Name = "btnAuswaehlen";
            this.btnAuswaehlen.Size = new Size(300, 90);
            this.btnAuswaehlen.TabIndex = 3;
            this.btnAuswaehlen.Text = "Auswählen";
            // 
            // lblHinweis
            // 
            this.lblHinweis.AutoSize = true;
            this.lblHinweis.Font = new Font("Roboto", 18F);
            this.lblHinweis.ForeColor = Config.Highlight;
            this.lblHinweis.Location = new Point(60, 700);
            this.lblHinweis.Name = "lblHinweis";
            // 
            // KassenCustomerSearchPanel
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.lblSuche);
            this.Controls.Add(this.txtSuche);
            this.Controls.Add(this.btnSuchen);
            this.Controls.Add(this.lstKunden);
            this.Controls.Add(this.btnAuswaehlen);
            this.Controls.Add(this.lblHinweis);
            this.Name = "KassenCustomerSearchPanel";
            this.Size = new Size(1156, 847);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
