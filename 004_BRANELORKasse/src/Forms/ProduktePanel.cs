using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Valnezo.LocalDatabase.Tables;

namespace BRANELOR.Kasse.Forms
{
    /// <summary>
    /// Lists the local products and edits the fields Produkt.Save writes: number, name,
    /// description, UVP, price, weight, image and whether the product is sold at this terminal.
    /// New products come from the server through Produkt.Sync.
    /// </summary>
    public class ProduktePanel : UserControl
    {
        private System.Windows.Forms.ListView lstProdukte;
        private System.Windows.Forms.ColumnHeader colNummer;
        private System.Windows.Forms.ColumnHeader colName;
        private System.Windows.Forms.ColumnHeader colPreis;
        private System.Windows.Forms.ColumnHeader colInUse;
        private System.Windows.Forms.Label lblNummer;
        private System.Windows.Forms.TextBox txtNummer;
        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.TextBox txtName;
        private System.Windows.Forms.Label lblBeschreibung;
        private System.Windows.Forms.TextBox txtBeschreibung;
        private System.Windows.Forms.Label lblUVP;
        private System.Windows.Forms.NumericUpDown numUVP;
        private System.Windows.Forms.Label lblPreis;
        private System.Windows.Forms.NumericUpDown numPreis;
        private System.Windows.Forms.Label lblGewicht;
        private System.Windows.Forms.NumericUpDown numGewicht;
        private System.Windows.Forms.CheckBox chkInUse;
        private System.Windows.Forms.PictureBox picBild;
        private System.Windows.Forms.Button btnBild;
        private System.Windows.Forms.Button btnBildEntfernen;
        private System.Windows.Forms.Button btnSpeichern;
        private System.Windows.Forms.Button btnVerwerfen;
        private System.ComponentModel.IContainer components = null;

        protected Produkt produkt = null;
        protected Image bild = null;

        public ProduktePanel()
        {
            InitializeComponent();

            lstProdukte.SelectedIndexChanged += delegate (object sender, EventArgs args)
            {
                if (lstProdukte.SelectedItems.Count > 0)
                    Bearbeiten((Produkt)lstProdukte.SelectedItems[0].Tag);
            };

            btnBild.Click += delegate (object sender, EventArgs args)
            {
                using (OpenFileDialog ofd = new OpenFileDialog())
                {
                    ofd.Filter = "Bilder (*.png;*.jpg;*.jpeg;*.gif;*.bmp)|*.png;*.jpg;*.jpeg;*.gif;*.bmp|Alle Dateien|*.*";
                    if (ofd.ShowDialog(this) == DialogResult.OK)
                    {
                        picBild.Image = bild = Image.FromFile(ofd.FileName);
                    }
                }
            };

            btnBildEntfernen.Click += delegate (object sender, EventArgs args)
            {
                picBild.Image = bild = null;
            };

            btnSpeichern.Click += delegate (object sender, EventArgs args)
            {
                Speichern();
            };

            btnVerwerfen.Click += delegate (object sender, EventArgs args)
            {
                if (produkt != null) Bearbeiten(produkt);
            };
        }

        /// <summary>
        /// Reloads the products from the local database and selects the first one.
        /// </summary>
        public void Reset()
        {
            produkt = null;

            lstProdukte.BeginUpdate();
            lstProdukte.Items.Clear();
            foreach (Produkt p in Produkt.All(true).Values.Where(p => p != null).OrderBy(p => p.Number))
            {
                var item = new ListViewItem(new[] { p.Number, p.Name, p.Price.ToString("C2"), p.InUse ? "ja" : "nein" });
                item.Tag = p;
                lstProdukte.Items.Add(item);
            }
            lstProdukte.EndUpdate();

            btnSpeichern.Enabled = btnVerwerfen.Enabled = btnBild.Enabled = btnBildEntfernen.Enabled = false;
            if (lstProdukte.Items.Count > 0) lstProdukte.Items[0].Selected = true;
        }

        protected void Bearbeiten(Produkt p)
        {
            produkt = p;

            txtNummer.Text       = p.Number;
            txtName.Text         = p.Name;
            txtBeschreibung.Text = p.Description;
            numUVP.Value         = Math.Min(numUVP.Maximum, Math.Max(numUVP.Minimum, p.UVP));
            numPreis.Value       = Math.Min(numPreis.Maximum, Math.Max(numPreis.Minimum, p.Price));
            numGewicht.Value     = Math.Min(numGewicht.Maximum, p.Weight);
            chkInUse.Checked     = p.InUse;
            picBild.Image = bild = p.Image;

            btnSpeichern.Enabled = btnVerwerfen.Enabled = btnBild.Enabled = btnBildEntfernen.Enabled = true;
        }

        /// <summary>
        /// Writes the inputs into the product and saves it. The image is only set when another one
        /// was chosen, so an unchanged image is not stored again.
        /// </summary>
        protected void Speichern()
        {
            if (produkt == null) return;

            produkt.Number      = txtNummer.Text;
            produkt.Name        = txtName.Text;
            produkt.Description = txtBeschreibung.Text;
            produkt.UVP         = numUVP.Value;
            produkt.Price       = numPreis.Value;
            produkt.Weight      = (uint)numGewicht.Value;
            produkt.InUse       = chkInUse.Checked;
            if (!ReferenceEquals(bild, produkt.Image)) produkt.Image = bild;
            produkt.Save();

            uint id = produkt.Id.Value;
            Reset();
            foreach (ListViewItem item in lstProdukte.Items)
                if (((Produkt)item.Tag).Id == id)
                {
                    item.Selected = true;
                    item.EnsureVisible();
                }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();

            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.lstProdukte = new System.Windows.Forms.ListView();
            this.colNummer = new System.Windows.Forms.ColumnHeader();
            this.colName = new System.Windows.Forms.ColumnHeader();
            this.colPreis = new System.Windows.Forms.ColumnHeader();
            this.colInUse = new System.Windows.Forms.ColumnHeader();
            this.lblNummer = new System.Windows.Forms.Label();
            this.txtNummer = new System.Windows.Forms.TextBox();
            this.lblName = new System.Windows.Forms.Label();
            this.txtName = new System.Windows.Forms.TextBox();
            this.lblBeschreibung = new System.Windows.Forms.Label();
            this.txtBeschreibung = new System.Windows.Forms.TextBox();
            this.lblUVP = new System.Windows.Forms.Label();
            this.numUVP = new System.Windows.Forms.NumericUpDown();
            this.lblPreis = new System.Windows.Forms.Label();
            this.numPreis = new System.Windows.Forms.NumericUpDown();
            this.lblGewicht = new System.Windows.Forms.Label();
            this.numGewicht = new System.Windows.Forms.NumericUpDown();
            this.chkInUse = new System.Windows.Forms.CheckBox();
            this.picBild = new System.Windows.Forms.PictureBox();
            this.btnBild = new System.Windows.Forms.Button();
            this.btnBildEntfernen = new System.Windows.Forms.Button();
            this.btnSpeichern = new System.Windows.Forms.Button();
            this.btnVerwerfen = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.numUVP)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numPreis)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numGewicht)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBild)).BeginInit();
            this.SuspendLayout();
            // 
            // lstProdukte
            // 
            this.lstProdukte.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.lstProdukte.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colNummer,
            this.colName,
            this.colPreis,
            this.colInUse});
            this.lstProdukte.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.lstProdukte.FullRowSelect = true;
            this.lstProdukte.HideSelection = false;
            this.lstProdukte.Location = new System.Drawing.Point(12, 12);
            this.lstProdukte.MultiSelect = false;
            this.lstProdukte.Name = "lstProdukte";
            this.lstProdukte.Size = new System.Drawing.Size(560, 823);
            this.lstProdukte.TabIndex = 0;
            this.lstProdukte.UseCompatibleStateImageBehavior = false;
            this.lstProdukte.View = System.Windows.Forms.View.Details;
            this.colNummer.Text = "Nummer";
            this.colNummer.Width = 100;
            this.colName.Text = "Name";
            this.colName.Width = 240;
            this.colPreis.Text = "Preis";
            this.colPreis.Width = 110;
            this.colInUse.Text = "Aktiv";
            this.colInUse.Width = 80;
            // 
            // lblNummer
            // 
            this.lblNummer.AutoSize = true;
            this.lblNummer.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.lblNummer.Location = new System.Drawing.Point(590, 15);
            this.lblNummer.Name = "lblNummer";
            this.lblNummer.Text = "Nummer";
            // 
            // txtNummer
            // 
            this.txtNummer.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.txtNummer.Location = new System.Drawing.Point(730, 12);
            this.txtNummer.MaxLength = 255;
            this.txtNummer.Name = "txtNummer";
            this.txtNummer.Size = new System.Drawing.Size(140, 26);
            this.txtNummer.TabIndex = 1;
            // 
            // lblName
            // 
            this.lblName.AutoSize = true;
            this.lblName.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.lblName.Location = new System.Drawing.Point(590, 50);
            this.lblName.Name = "lblName";
            this.lblName.Text = "Name";
            // 
            // txtName
            // 
            this.txtName.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.txtName.Location = new System.Drawing.Point(730, 47);
            this.txtName.MaxLength = 255;
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(414, 26);
            this.txtName.TabIndex = 2;
            // 
            // lblBeschreibung
            // 
            this.lblBeschreibung.AutoSize = true;
            this.lblBeschreibung.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.lblBeschreibung.Location = new System.Drawing.Point(590, 85);
            this.lblBeschreibung.Name = "lblBeschreibung";
            this.lblBeschreibung.Text = "Beschreibung";
            // 
            // txtBeschreibung
            // 
            this.txtBeschreibung.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.txtBeschreibung.Location = new System.Drawing.Point(730, 82);
            this.txtBeschreibung.Multiline = true;
            this.txtBeschreibung.Name = "txtBeschreibung";
            this.txtBeschreibung.Size = new System.Drawing.Size(414, 90);
            this.txtBeschreibung.TabIndex = 3;
            // 
            // lblUVP
            // 
            this.lblUVP.AutoSize = true;
            this.lblUVP.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.lblUVP.Location = new System.Drawing.Point(590, 185);
            this.lblUVP.Name = "lblUVP";
            this.lblUVP.Text = "UVP";
            // 
            // numUVP
            // 
            this.numUVP.DecimalPlaces = 2;
            this.numUVP.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.numUVP.Location = new System.Drawing.Point(730, 182);
            this.numUVP.Maximum = new decimal(new int[] { 1000000, 0, 0, 0 });
            this.numUVP.Name = "numUVP";
            this.numUVP.Size = new System.Drawing.Size(140, 26);
            this.numUVP.TabIndex = 4;
            // 
            // lblPreis
            // 
            this.lblPreis.AutoSize = true;
            this.lblPreis.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.lblPreis.Location = new System.Drawing.Point(590, 220);
            this.lblPreis.Name = "lblPreis";
            this.lblPreis.Text = "Preis";
            // 
            // numPreis
            // 
            this.numPreis.DecimalPlaces = 2;
            this.numPreis.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.numPreis.Location = new System.Drawing.Point(730, 217);
            this.numPreis.Maximum = new decimal(new int[] { 1000000, 0, 0, 0 });
            this.numPreis.Name = "numPreis";
            this.numPreis.Size = new System.Drawing.Size(140, 26);
            this.numPreis.TabIndex = 5;
            // 
            // lblGewicht
            // 
            this.lblGewicht.AutoSize = true;
            this.lblGewicht.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.lblGewicht.Location = new System.Drawing.Point(590, 255);
            this.lblGewicht.Name = "lblGewicht";
            this.lblGewicht.Text = "Gewicht";
            // 
            // numGewicht
            // 
            this.numGewicht.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.numGewicht.Location = new System.Drawing.Point(730, 252);
            this.numGewicht.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
            this.numGewicht.Name = "numGewicht";
            this.numGewicht.Size = new System.Drawing.Size(140, 26);
            this.numGewicht.TabIndex = 6;
            // 
            // chkInUse
            // 
            this.chkInUse.AutoSize = true;
            this.chkInUse.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.chkInUse.Location = new System.Drawing.Point(730, 290);
            this.chkInUse.Name = "chkInUse";
            this.chkInUse.TabIndex = 7;
            this.chkInUse.Text = "An diesem Terminal verkaufen";
            this.chkInUse.UseVisualStyleBackColor = true;
            // 
            // picBild
            // 
            this.picBild.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.picBild.Location = new System.Drawing.Point(730, 330);
            this.picBild.Name = "picBild";
            this.picBild.Size = new System.Drawing.Size(200, 200);
            this.picBild.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picBild.TabStop = false;
            // 
            // btnBild
            // 
            this.btnBild.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.btnBild.Location = new System.Drawing.Point(944, 330);
            this.btnBild.Name = "btnBild";
            this.btnBild.Size = new System.Drawing.Size(200, 40);
            this.btnBild.TabIndex = 8;
            this.btnBild.Text = "Bild wählen…";
            this.btnBild.UseVisualStyleBackColor = true;
            // 
            // btnBildEntfernen
            // 
            this.btnBildEntfernen.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.btnBildEntfernen.Location = new System.Drawing.Point(944, 380);
            this.btnBildEntfernen.Name = "btnBildEntfernen";
            this.btnBildEntfernen.Size = new System.Drawing.Size(200, 40);
            this.btnBildEntfernen.TabIndex = 9;
            this.btnBildEntfernen.Text = "Bild entfernen";
            this.btnBildEntfernen.UseVisualStyleBackColor = true;
            // 
            // btnSpeichern
            // 
            this.btnSpeichern.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSpeichern.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.btnSpeichern.Location = new System.Drawing.Point(1000, 787);
            this.btnSpeichern.Name = "btnSpeichern";
            this.btnSpeichern.Size = new System.Drawing.Size(144, 48);
            this.btnSpeichern.TabIndex = 10;
            this.btnSpeichern.Text = "Speichern";
            this.btnSpeichern.UseVisualStyleBackColor = true;
            // 
            // btnVerwerfen
            // 
            this.btnVerwerfen.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnVerwerfen.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.btnVerwerfen.Location = new System.Drawing.Point(844, 787);
            this.btnVerwerfen.Name = "btnVerwerfen";
            this.btnVerwerfen.Size = new System.Drawing.Size(144, 48);
            this.btnVerwerfen.TabIndex = 11;
            this.btnVerwerfen.Text = "Verwerfen";
            this.btnVerwerfen.UseVisualStyleBackColor = true;
            // 
            // ProduktePanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lstProdukte);
            this.Controls.Add(this.lblNummer);
            this.Controls.Add(this.txtNummer);
            this.Controls.Add(this.lblName);
            this.Controls.Add(this.txtName);
            this.Controls.Add(this.lblBeschreibung);
            this.Controls.Add(this.txtBeschreibung);
            this.Controls.Add(this.lblUVP);
            this.Controls.Add(this.numUVP);
            this.Controls.Add(this.lblPreis);
            this.Controls.Add(this.numPreis);
            this.Controls.Add(this.lblGewicht);
            this.Controls.Add(this.numGewicht);
            this.Controls.Add(this.chkInUse);
            this.Controls.Add(this.picBild);
            this.Controls.Add(this.btnBild);
            this.Controls.Add(this.btnBildEntfernen);
            this.Controls.Add(this.btnSpeichern);
            this.Controls.Add(this.btnVerwerfen);
            this.Name = "ProduktePanel";
            this.Size = new System.Drawing.Size(1156, 847);
            ((System.ComponentModel.ISupportInitialize)(this.numUVP)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numPreis)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numGewicht)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBild)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
