using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using BRANELOR.Kasse.Controls;
using Valnezo;
using Valnezo.LocalDatabase.Tables;
using static Valnezo.Configuration;

namespace BRANELOR.Kasse.Forms
{
    /// <summary>
    /// Sale step Menge/Portion: the quantity and the number of portions it is mixed in. The
    /// quantity is limited by the terminal's maximum volume and the configured decimals, a portion
    /// by the minimum and maximum portion of the terminal's model.
    /// </summary>
    public class KassenMengenPanel : UserControl
    {
        private Label lblProdukt;
        private Label lblMenge;
        private TextBox txtMenge;
        private Label lblPortionen;
        private NumericUpDown numPortionen;
        private Label lblPortion;
        private CheckBox chkAtOnce;
        private Label lblGrenzen;
        private Label lblFehler;
        private CustomButton btnWeiter;
        private System.ComponentModel.IContainer components = null;

        public KassenMengenPanel()
        {
            InitializeComponent();
            this.txtMenge.TextChanged += (sender, args) =>
            {
                // Suggests the fewest portions that keep one portion within the model's maximum.
                decimal menge;
                var model = Model.ById((uint)Terminal.modelId);
                if (model != null && model.MaximumPortion > 0 && TryParseMenge(this.txtMenge.Text, out menge) && menge > 0)
                {
                    this.numPortionen.Value = Math.Min(this.numPortionen.Maximum, Math.Max(1, Math.Ceiling(menge / model.MaximumPortion)));
                }
                ShowPortion();
            };
            this.numPortionen.ValueChanged += (sender, args) => ShowPortion();
            this.btnWeiter.Click += (sender, args) => Weiter();
        }

        public void Reset()
        {
            var model = Model.ById((uint)Terminal.modelId);
            this.lblProdukt.Text = Global.CurrentKaufProzess.Produkt == null ? "" : Global.CurrentKaufProzess.Produkt.Name;
            this.lblMenge.Text = "Menge (" + Core.volumeUnit + ")";
            this.txtMenge.Text = "";
            this.numPortionen.Value = 1;
            this.chkAtOnce.Visible = Terminal.canMixAtOnce;
            this.chkAtOnce.Checked = false;
            this.lblGrenzen.Text = model == null ? "" : string.Format("Höchstmenge {0} {1}, eine Portion {2} bis {3} {1}", (decimal)Terminal.maxVolume, Core.volumeUnit, model.MinimumPortion, model.MaximumPortion);
            this.lblFehler.Text = "";
            this.lblPortion.Text = "";
        }

        private static bool TryParseMenge(string text, out decimal menge)
        {
            return decimal.TryParse(text.Trim().Replace(',', '.'), NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out menge);
        }

        private void ShowPortion()
        {
            decimal menge;
            this.lblPortion.Text = TryParseMenge(this.txtMenge.Text, out menge) && menge > 0
                ? string.Format("je {0} {1}", decimal.Round(menge / this.numPortionen.Value, Core.volumeDecimals), Core.volumeUnit)
                : "";
        }

        /// <summary>
        /// Checks quantity and portion against the limits. Returns the message that refuses them,
        /// or null when they are allowed.
        /// </summary>
        internal static string Pruefen(decimal menge, decimal portion, Model model)
        {
            if (model == null)
                return "Das Modell dieses Terminals ist nicht bekannt.";
            if (menge <= 0)
                return "Bitte eine Menge eingeben.";
            if (menge != decimal.Round(menge, Core.volumeDecimals) || Math.Truncate(menge).ToString(CultureInfo.InvariantCulture).Length > Core.volumeMaxDecimalsBefore)
                return string.Format("Die Menge darf höchstens {0} Stellen vor und {1} nach dem Komma haben.", Core.volumeMaxDecimalsBefore, Core.volumeDecimals);
            if (menge > (decimal)Terminal.maxVolume)
                return string.Format("Die Menge darf höchstens {0} {1} betragen.", (decimal)Terminal.maxVolume, Core.volumeUnit);
            if (portion < model.MinimumPortion || portion > model.MaximumPortion)
                return string.Format("Eine Portion muss zwischen {0} und {1} {2} liegen.", model.MinimumPortion, model.MaximumPortion, Core.volumeUnit);
            return null;
        }

        /// <summary>
        /// Sets quantity, portion and mixing mode on the purchase and goes on, or shows why the
        /// input is refused.
        /// </summary>
        internal void Weiter()
        {
            decimal menge;
            if (!TryParseMenge(this.txtMenge.Text, out menge))
                menge = 0;
            decimal portion = decimal.Round(menge / this.numPortionen.Value, Core.volumeDecimals);

            string fehler = Pruefen(menge, portion, Model.ById((uint)Terminal.modelId));
            this.lblFehler.Text = fehler ?? "";
            if (fehler != null)
                return;

            Global.CurrentKaufProzess.Menge = menge;
            Global.CurrentKaufProzess.Portion = portion;
            Global.CurrentKaufProzess.AtOnce = this.chkAtOnce.Visible && this.chkAtOnce.Checked;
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
            this.lblProdukt = new Label();
            this.lblMenge = new Label();
            this.txtMenge = new TextBox();
            this.lblPortionen = new Label();
            this.numPortionen = new NumericUpDown();
            this.lblPortion = new Label();
            this.chkAtOnce = new CheckBox();
            this.lblGrenzen = new Label();
            this.lblFehler = new Label();
            this.btnWeiter = new CustomButton();
            ((System.ComponentModel.ISupportInitialize)(this.numPortionen)).BeginInit();
            this.SuspendLayout();
            // 
            // lblProdukt
            // 
            this.lblProdukt.AutoSize = true;
            this.lblProdukt.Font = new Font("Roboto Medium", 27.75F);
            this.lblProdukt.ForeColor = Config.Dark;
            this.lblProdukt.Location = new Point(60, 40);
            this.lblProdukt.Name = "lblProdukt";
            // 
            // lblMenge
            // 
            this.lblMenge.AutoSize = true;
            this.lblMenge.Font = new Font("Roboto Medium", 20F);
            this.lblMenge.ForeColor = Config.Dark;
            this.lblMenge.Location = new Point(60, 140);
            this.lblMenge.Name = "lblMenge";
            // 
            // txtMenge
            // 
            this.txtMenge.Font = new Font("Roboto", 24F);
            this.txtMenge.Location = new Point(400, 135);
            this.txtMenge.Name = "txtMenge";
            this.txtMenge.Size = new Size(250, 46);
            this.txtMenge.TabIndex = 0;
            // 
            // lblPortionen
            // 
            this.lblPortionen.AutoSize = true;
            this.lblPortionen.Font = new Font("Roboto Medium", 20F);
            this.lblPortionen.ForeColor = Config.Dark;
            this.lblPortionen.Location = new Point(60, 220);
            this.lblPortionen.Name = "lblPortionen";
            this.lblPortionen.Text = "Portionen";
            // 
            // numPortionen
            // 
            this.numPortionen.Font = new Font("Roboto", 24F);
            this.numPortionen.Location = new Point(400, 215);
            this.numPortionen.Maximum = 255;
            this.numPortionen.Minimum = 1;
            this.numPortionen.Name = "numPortionen";
            this.numPortionen.Size = new Size(250, 46);
            this.numPortionen.TabIndex = 1;
            this.numPortionen.Value = 1;
            // 
            // lblPortion
            // 
            this.lblPortion.AutoSize = true;
            this.lblPortion.Font = new Font("Roboto", 20F);
            this.lblPortion.ForeColor = Config.Dark;
            this.lblPortion.Location = new Point(680, 220);
            this.lblPortion.Name = "lblPortion";
            // 
            // chkAtOnce
            // 
            this.chkAtOnce.AutoSize = true;
            this.chkAtOnce.Font = new Font("Roboto", 20F);
            this.chkAtOnce.Location = new Point(60, 300);
            this.chkAtOnce.Name = "chkAtOnce";
            this.chkAtOnce.TabIndex = 2;
            this.chkAtOnce.Text = "Alle Portionen auf einmal mischen";
            // 
            // lblGrenzen
            // 
            this.lblGrenzen.AutoSize = true;
            this.lblGrenzen.Font = new Font("Roboto", 16F);
            this.lblGrenzen.ForeColor = Config.MediumDark;
            this.lblGrenzen.Location = new Point(60, 380);
            this.lblGrenzen.Name = "lblGrenzen";
            // 
            // lblFehler
            // 
            this.lblFehler.AutoSize = true;
            this.lblFehler.Font = new Font("Roboto", 18F);
            this.lblFehler.ForeColor = Config.Highlight;
            this.lblFehler.Location = new Point(60, 440);
            this.lblFehler.Name = "lblFehler";
            // 
            // btnWeiter
            // 
            this.btnWeiter.ColorStyle = UIColorStyle.White;
            this.btnWeiter.Font = new Font("Roboto Medium", 20F);
            this.btnWeiter.Location = new Point(780, 680);
            this.btnWeiter.Name = "btnWeiter";
            this.btnWeiter.Size = new Size(300, 90);
            this.btnWeiter.TabIndex = 3;
            this.btnWeiter.Text = "Weiter";
            // 
            // KassenMengenPanel
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.lblProdukt);
            this.Controls.Add(this.lblMenge);
            this.Controls.Add(this.txtMenge);
            this.Controls.Add(this.lblPortionen);
            this.Controls.Add(this.numPortionen);
            this.Controls.Add(this.lblPortion);
            this.Controls.Add(this.chkAtOnce);
            this.Controls.Add(this.lblGrenzen);
            this.Controls.Add(this.lblFehler);
            this.Controls.Add(this.btnWeiter);
            this.Name = "KassenMengenPanel";
            this.Size = new Size(1156, 847);
            ((System.ComponentModel.ISupportInitialize)(this.numPortionen)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
