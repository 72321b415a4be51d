using System.Drawing;
using System.Windows.Forms;
using BRANELOR.Kasse.Controls;
using Valnezo;
using Valnezo.Bills;
using static Valnezo.Configuration;

namespace BRANELOR.Kasse.Forms
{
    /// <summary>
    /// Sale step Bestätigung/Bon-Druck: shows the receipt of the current purchase, prints it on
    /// the bon printer, as RechnungForm prints a bill, and ends the sale.
    /// </summary>
    public class KassenBelegPanel : UserControl
    {
        protected WebBrowser webBrowser1;
        private CustomButton btnDrucken;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// The receipt handed to the browser.
        /// </summary>
        internal string Html { get; private set; }

        public KassenBelegPanel()
        {
            InitializeComponent();
            this.btnDrucken.Click += (sender, args) => Drucken();
        }

        public virtual void Reset()
        {
            this.Html = BonGenerator.Generate();
            this.webBrowser1.DocumentText = this.Html;
        }

        /// <summary>
        /// Prints the original and, with the copy licence, the configured number of copies (on the
        /// copy printer when it is set and enabled). After that the code counts as printed, so no
        /// earlier step can be reopened, and the sale ends.
        /// </summary>
        internal virtual void Drucken()
        {
            KassenSchritte.Drucken(this.webBrowser1, Print.bonPrinter, Print.bonCopies, Print.bonCopyPrinter, Print.bonCopyPrinterEnabled);

            Program.MainForm.KasseMenuPanel.CodePrinted = true;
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
            this.webBrowser1 = new WebBrowser();
            this.btnDrucken = new CustomButton();
            this.SuspendLayout();
            // 
            // webBrowser1
            // 
            this.webBrowser1.Location = new Point(60, 40);
            this.webBrowser1.Name = "webBrowser1";
            this.webBrowser1.ScrollBarsEnabled = true;
            this.webBrowser1.Size = new Size(1020, 620);
            // 
            // btnDrucken
            // 
            this.btnDrucken.ColorStyle = UIColorStyle.White;
            this.btnDrucken.Font = new Font("Roboto Medium", 20F);
            this.btnDrucken.Location = new Point(780, 680);
            this.btnDrucken.Name = "btnDrucken";
            this.btnDrucken.Size = new Size(300, 90);
            this.btnDrucken.TabIndex = 0;
            this.btnDrucken.Text = "Drucken";
            // 
            // KassenBelegPanel
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.webBrowser1);
            this.Controls.Add(this.btnDrucken);
            this.Name = "KassenBelegPanel";
            this.Size = new Size(1156, 847);
            this.ResumeLayout(false);
        }
    }
}
