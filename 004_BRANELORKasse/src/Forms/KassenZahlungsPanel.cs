using System.Drawing;
using System.Windows.Forms;
using BRANELOR.Kasse.Controls;
using Valnezo;
using Valnezo.LocalDatabase.Tables;
using static Valnezo.Configuration;

namespace BRANELOR.Kasse.Forms
{
    /// <summary>
    /// Sale step Zahlung: shows total, VAT and discount and takes the payment. Paying creates the
    /// order and, unless it is bought on account, its bill.
    /// </summary>
    public class KassenZahlungsPanel : UserControl
    {
        private Label lblPosition;
        private Label lblNetto;
        private Label lblRabatt;
        private Label lblSteuer;
        private Label lblGesamt;
        private Label lblReferenz;
        private ComboBox cmbReferenz;
        private CustomButton btnBar;
        private CustomButton btnRechnung;
        private CustomButton btnKarte;
        private System.ComponentModel.IContainer components = null;

        public KassenZahlungsPanel()
        {
            InitializeComponent();
            this.btnBar.Click += (sender, args) => Bezahlen(false);
            this.btnKarte.Click += (sender, args) => Bezahlen(false);
            this.btnRechnung.Click += (sender, args) => Bezahlen(true);
        }

        public void Reset()
        {
            var kauf = Global.CurrentKaufProzess;
            this.lblPosition.Text = string.Format("{0}: {1} {2} in {3} Portion(en)", kauf.Produkt.Name, kauf.Menge, Core.volumeUnit, kauf.AnzahlPortionen);
            // The net as the order stores it (sum less VAT), with the discount below added back,
            // so that the lines add up to the stored sum.
            this.lblNetto.Text = string.Format("Summe Netto: {0:C2}", kauf.Gesamtpreis - kauf.Steuer + kauf.DiscountValue);
            this.lblRabatt.Text = string.Format("Rabatt {0} %: -{1:C2}", kauf.Discount, kauf.DiscountValue);
            this.lblRabatt.Visible = kauf.Discount != 0;
            this.lblSteuer.Text = string.Format("MwSt. {0} %: {1:C2}", KaufProzess.Steuersatz, kauf.Steuer);
            this.lblGesamt.Text = string.Format("Summe Brutto: {0:C2}", kauf.Gesamtpreis);

            this.cmbReferenz.Items.Clear();
            if (!kauf.IsGuest)
                this.cmbReferenz.Items.AddRange(kauf.Customer.ReferencesOfTheLastThreeMonths);
            this.cmbReferenz.Text = kauf.Referenz ?? "";

            // On account only for customers whose account may buy on credit, and only with the
            // collective invoice licence. Card payment needs its own licence.
            this.btnRechnung.Visible = !kauf.IsGuest && kauf.Customer.MayHoweverBuyOnCredit && License.featuresSammelrechnung;
            this.btnKarte.Visible = License.featuresCardPayment;
        }

        /// <summary>
        /// Creates the order of the current purchase; a purchase paid at once also gets its bill.
        /// Stays on this step when the user cancels the order's retry dialog.
        /// </summary>
        internal void Bezahlen(bool aufRechnung)
        {
            var kauf = Global.CurrentKaufProzess;
            kauf.BuyOnCredit = aufRechnung;
            kauf.Referenz = this.cmbReferenz.Text;

            kauf.Order = Bestellung.Create();
            if (kauf.Order == null)
                return;
            if (!kauf.BuyOnCredit)
                kauf.Bill = Rechnung.CreateFromBestellung(kauf.Order);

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

        private static Label NewLabel(string name, int top, float size)
        {
            return new Label
            {
                AutoSize = true,
                Font = new Font("Roboto Medium", size),
                ForeColor = Config.Dark,
                Location = new Point(60, top),
                Name = name
            };
        }

        private static CustomButton NewButton(string name, string text, int left, int tabIndex)
        {
            return new CustomButton
            {
                ColorStyle = UIColorStyle.White,
                Font = new Font("Roboto Medium", 24F),
                Location = new Point(left, 600),
                Name = name,
                Size = new Size(330, 150),
                TabIndex = tabIndex,
                Text = text
            };
        }

        private void InitializeComponent()
        {
            this.lblPosition = NewLabel("lblPosition", 40, 24F);
            this.lblNetto = NewLabel("lblNetto", 130, 20F);
            this.lblRabatt = NewLabel("lblRabatt", 180, 20F);
            this.lblSteuer = NewLabel("lblSteuer", 230, 20F);
            this.lblGesamt = NewLabel("lblGesamt", 290, 27.75F);
            this.lblReferenz = NewLabel("lblReferenz", 420, 20F);
            this.lblReferenz.Text = "Referenz";
            this.cmbReferenz = new ComboBox
            {
                Font = new Font("Roboto", 20F),
                Location = new Point(220, 415),
                Name = "cmbReferenz",
                Size = new Size(600, 40),
                TabIndex = 0
            };
            this.btnBar = NewButton("btnBar", "Bar", 60, 1);
            this.btnRechnung = NewButton("btnRechnung", "Auf Rechnung", 410, 2);
            this.btnKarte = NewButton("btnKarte", "Karte", 760, 3);
            this.SuspendLayout();
            // 
            // KassenZahlungsPanel
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.lblPosition);
            this.Controls.Add(this.lblNetto);
            this.Controls.Add(this.lblRabatt);
            this.Controls.Add(this.lblSteuer);
            this.Controls.Add(this.lblGesamt);
            this.Controls.Add(this.lblReferenz);
            this.Controls.Add(this.cmbReferenz);
            this.Controls.Add(this.btnBar);
            this.Controls.Add(this.btnRechnung);
            this.Controls.Add(this.btnKarte);
            this.Name = "KassenZahlungsPanel";
            this.Size = new Size(1156, 847);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
