using System.Drawing;
using System.Windows.Forms;
using BRANELOR.Kasse.Controls;
using Valnezo;
using Valnezo.LocalDatabase.Tables;

namespace BRANELOR.Kasse.Forms
{
    /// <summary>
    /// Sale step Produkt: one ProductButton per product released for sale.
    /// </summary>
    public class KassenProduktPanel : UserControl
    {
        private FlowLayoutPanel pnlProdukte;
        private System.ComponentModel.IContainer components = null;

        public KassenProduktPanel()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Builds the product tiles again from the active products.
        /// </summary>
        public void Reset()
        {
            this.pnlProdukte.SuspendLayout();
            while (this.pnlProdukte.Controls.Count > 0)
            {
                this.pnlProdukte.Controls[0].Dispose();
            }

            foreach (var produkt in Produkt.AllActive().Values)
            {
                var button = new ProductButton(produkt.Image, produkt.Price, produkt.Number, produkt.Name)
                {
                    Produkt = produkt,
                    Margin = new Padding(10)
                };
                button.Click += (sender, args) => Auswaehlen(((ProductButton)sender).Produkt);
                this.pnlProdukte.Controls.Add(button);
            }
            this.pnlProdukte.ResumeLayout();
        }

        /// <summary>
        /// Sets the product on the purchase and goes on to the next step.
        /// </summary>
        internal void Auswaehlen(Produkt produkt)
        {
            Global.CurrentKaufProzess.Produkt = produkt;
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
            this.pnlProdukte = new FlowLayoutPanel();
            this.SuspendLayout();
            // 
            // pnlProdukte
            // 
            this.pnlProdukte.AutoScroll = true;
            this.pnlProdukte.Dock = DockStyle.Fill;
            this.pnlProdukte.Name = "pnlProdukte";
            this.pnlProdukte.Padding = new Padding(20);
            // 
            // KassenProduktPanel
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.pnlProdukte);
            this.Name = "KassenProduktPanel";
            this.Size = new Size(1156, 847);
            this.ResumeLayout(false);
        }
    }
}
