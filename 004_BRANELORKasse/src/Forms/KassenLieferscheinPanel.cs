using System.Drawing;
using System.Windows.Forms;
using BRANELOR.Kasse.Controls;
using Valnezo;
using Valnezo.Bills;
using static Valnezo.Configuration;

namespace BRANELOR.Kasse.Forms
{
    /// <summary>
    /// Sale step Lieferscheindruck: shows the delivery note of the current purchase and prints it
    /// on the delivery-note printer, as RechnungForm prints a bill.
    /// </summary>
    public class KassenLieferscheinPanel : UserControl
    {
        private WebBrowser webBrowser1;
        private CustomButton btnDrucken;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// The delivery note handed to the browser.
        /// </summary>
        internal string Html { get; private set; }

        public KassenLieferscheinPanel()
        {
            InitializeComponent();
            this.btnDrucken.Click += (sender, args) => Drucken();
        }

        public void Reset()
        {
            this.Html = LieferscheinGenerator.Generate();
            this.webBrowser1.DocumentText = this.Html;
        }

        /// <summary>
        /// Prints the original and, with the copy licence, the configured number of copies (on the
        /// copy printer when it is set and enabled), then goes on.
        /// </summary>
        internal void Drucken()
        {
            KassenSchritte.Drucken(this.webBrowser1, Print.lieferscheinPrinter, Print.lieferscheinCopies, Print.lieferscheinCopyPrinter, Print.lieferscheinCopyPrinterEnabled);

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
            // KassenLieferscheinPanel
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.webBrowser1);
            this.Controls.Add(this.btnDrucken);
            this.Name = "KassenLieferscheinPanel";
            this.Size = new Size(1156, 847);
            this.ResumeLayout(false);
        }
    }
}
