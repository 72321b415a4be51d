using System.Drawing;
using System.Windows.Forms;
using BRANELOR.Kasse.Controls;
using Valnezo;

namespace BRANELOR.Kasse.Forms
{
    /// <summary>
    /// Sale step Unterschrift: the customer signs on the screen; the drawing is stored in the
    /// purchase and printed on the delivery note and the receipt.
    /// </summary>
    public class KassenUnterschriftPanel : UserControl
    {
        private Label lblHinweis;
        private PictureBox picUnterschrift;
        private CustomButton btnLoeschen;
        private CustomButton btnWeiter;
        private Bitmap unterschrift;
        private Point? letzterPunkt;
        private System.ComponentModel.IContainer components = null;

        public KassenUnterschriftPanel()
        {
            InitializeComponent();
            this.picUnterschrift.MouseDown += (sender, args) => this.letzterPunkt = args.Location;
            this.picUnterschrift.MouseUp += (sender, args) => this.letzterPunkt = null;
            this.picUnterschrift.MouseMove += (sender, args) =>
            {
                if (this.letzterPunkt == null || this.unterschrift == null)
                    return;
                using (var g = Graphics.FromImage(this.unterschrift))
                using (var pen = new Pen(Color.Black, 3))
                {
                    g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
                    g.DrawLine(pen, this.letzterPunkt.Value, args.Location);
                }
                this.letzterPunkt = args.Location;
                this.picUnterschrift.Invalidate();
            };
            this.btnLoeschen.Click += (sender, args) => Reset();
            this.btnWeiter.Click += (sender, args) => Weiter();
        }

        /// <summary>
        /// Starts with an empty white signature field.
        /// </summary>
        public void Reset()
        {
            var alt = this.unterschrift;
            this.unterschrift = new Bitmap(this.picUnterschrift.Width, this.picUnterschrift.Height);
            using (var g = Graphics.FromImage(this.unterschrift))
            {
                g.Clear(Color.White);
            }
            this.picUnterschrift.Image = this.unterschrift;
            this.letzterPunkt = null;
            if (alt != null)
                alt.Dispose();
        }

        internal void Weiter()
        {
            Global.CurrentKaufProzess.Signature = (Image)this.unterschrift.Clone();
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
            this.lblHinweis = new Label();
            this.picUnterschrift = new PictureBox();
            this.btnLoeschen = new CustomButton();
            this.btnWeiter = new CustomButton();
            ((System.ComponentModel.ISupportInitialize)(this.picUnterschrift)).BeginInit();
            this.SuspendLayout();
            // 
            // lblHinweis
            // 
            this.lblHinweis.AutoSize = true;
            this.lblHinweis.Font = new Font("Roboto Medium", 20F);
            this.lblHinweis.ForeColor = Config.Dark;
            this.lblHinweis.Location = new Point(60, 40);
            this.lblHinweis.Name = "lblHinweis";
            this.lblHinweis.Text = "Bitte hier unterschreiben";
            // 
            // picUnterschrift
            // 
            this.picUnterschrift.BackColor = Color.White;
            this.picUnterschrift.BorderStyle = BorderStyle.FixedSingle;
            this.picUnterschrift.Location = new Point(60, 100);
            this.picUnterschrift.Name = "picUnterschrift";
            this.picUnterschrift.Size = new Size(1020, 500);
            // 
            // btnLoeschen
            // 
            this.btnLoeschen.ColorStyle = UIColorStyle.White;
            this.btnLoeschen.Font = new Font("Roboto Medium", 20F);
            this.btnLoeschen.Location = new Point(60, 680);
            this.btnLoeschen.Name = "btnLoeschen";
            this.btnLoeschen.Size = new Size(300, 90);
            this.btnLoeschen.TabIndex = 0;
            this.btnLoeschen.Text = "Löschen";
            // 
            // btnWeiter
            // 
            this.btnWeiter.ColorStyle = UIColorStyle.White;
            this.btnWeiter.Font = new Font("Roboto Medium", 20F);
            this.btnWeiter.Location = new Point(780, 680);
            this.btnWeiter.Name = "btnWeiter";
            this.btnWeiter.Size = new Size(300, 90);
            this.btnWeiter.TabIndex = 1;
            this.btnWeiter.Text = "Weiter";
            // 
            // KassenUnterschriftPanel
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.lblHinweis);
            this.Controls.Add(this.picUnterschrift);
            this.Controls.Add(this.btnLoeschen);
            this.Controls.Add(this.btnWeiter);
            this.Name = "KassenUnterschriftPanel";
            this.Size = new Size(1156, 847);
            ((System.ComponentModel.ISupportInitialize)(this.picUnterschrift)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
