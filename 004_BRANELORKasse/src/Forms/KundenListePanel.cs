using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Valnezo.LocalDatabase.Tables;

namespace BRANELOR.Kasse.Forms
{
    /// <summary>
    /// Lists the customers and searches them. Editing and creating run in the form panel of the
    /// parent KundenPanel.
    /// </summary>
    public class KundenListePanel : UserControl
    {
        private System.Windows.Forms.Label lblSuche;
        private System.Windows.Forms.TextBox txtSuche;
        private System.Windows.Forms.ListBox lstKunden;
        private System.Windows.Forms.Label lblLeer;
        private System.Windows.Forms.Button btnBearbeiten;
        private System.Windows.Forms.Button btnNeu;
        private System.ComponentModel.IContainer components = null;

        protected KundenPanel parent = null;
        protected List<Customer> kunden = new List<Customer>();

        public KundenListePanel()
        {
            InitializeComponent();

            txtSuche.TextChanged += delegate (object sender, EventArgs args)
            {
                Suchen();
            };

            lstKunden.DoubleClick += delegate (object sender, EventArgs args)
            {
                Bearbeiten();
            };

            btnBearbeiten.Click += delegate (object sender, EventArgs args)
            {
                Bearbeiten();
            };

            btnNeu.Click += delegate (object sender, EventArgs args)
            {
                parent.ShowCreateForm();
            };

            ParentChanged += delegate (object sender, EventArgs args)
            {
                parent = Parent as KundenPanel;
            };
        }

        /// <summary>
        /// Reloads the customers and shows them all.
        /// </summary>
        public void Reset()
        {
            kunden = new List<Customer>(Customer.All().Values);
            txtSuche.Text = "";
            Suchen();
        }

        /// <summary>
        /// Shows the customers whose name, company, number, city or e-mail contains each word of
        /// the search text, ignoring case. An empty text shows all of them.
        /// </summary>
        protected void Suchen()
        {
            string[] woerter = txtSuche.Text.ToLowerInvariant().Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);

            lstKunden.BeginUpdate();
            lstKunden.Items.Clear();
            foreach (Customer kunde in kunden)
            {
                string text = (kunde.ToString() + " " + kunde.FirstName + " " + kunde.LastName + " " + kunde.Number + " " + kunde.City + " " + kunde.EMail).ToLowerInvariant();

                if (Array.TrueForAll(woerter, wort => text.Contains(wort)))
                    lstKunden.Items.Add(kunde);
            }
            lstKunden.EndUpdate();

            lblLeer.Visible = lstKunden.Items.Count == 0;
            btnBearbeiten.Enabled = lstKunden.Items.Count > 0;
            if (lstKunden.Items.Count > 0) lstKunden.SelectedIndex = 0;
        }

        protected void Bearbeiten()
        {
            if (lstKunden.SelectedItem is Customer kunde)
                parent.ShowEditForm(kunde);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();

            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.lblSuche = new System.Windows.Forms.Label();
            this.txtSuche = new System.Windows.Forms.TextBox();
            this.lstKunden = new System.Windows.Forms.ListBox();
            this.lblLeer = new System.Windows.Forms.Label();
            this.btnBearbeiten = new System.Windows.Forms.Button();
            this.btnNeu = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblSuche
            // 
            this.lblSuche.AutoSize = true;
            this.lblSuche.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.lblSuche.Location = new System.Drawing.Point(12, 15);
            this.lblSuche.Name = "lblSuche";
            this.lblSuche.Size = new System.Drawing.Size(57, 20);
            this.lblSuche.TabIndex = 0;
            this.lblSuche.Text = "Suche";
            // 
            // txtSuche
            // 
            this.txtSuche.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtSuche.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.txtSuche.Location = new System.Drawing.Point(137, 12);
            this.txtSuche.MaxLength = 255;
            this.txtSuche.Name = "txtSuche";
            this.txtSuche.Size = new System.Drawing.Size(1007, 26);
            this.txtSuche.TabIndex = 1;
            // 
            // lstKunden
            // 
            this.lstKunden.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lstKunden.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.lstKunden.IntegralHeight = false;
            this.lstKunden.ItemHeight = 20;
            this.lstKunden.Location = new System.Drawing.Point(12, 50);
            this.lstKunden.Name = "lstKunden";
            this.lstKunden.Size = new System.Drawing.Size(1132, 725);
            this.lstKunden.TabIndex = 2;
            // 
            // lblLeer
            // 
            this.lblLeer.AutoSize = true;
            this.lblLeer.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.lblLeer.Location = new System.Drawing.Point(20, 60);
            this.lblLeer.Name = "lblLeer";
            this.lblLeer.Size = new System.Drawing.Size(200, 20);
            this.lblLeer.TabIndex = 3;
            this.lblLeer.Text = "Keine Kunden gefunden.";
            this.lblLeer.Visible = false;
            // 
            // btnBearbeiten
            // 
            this.btnBearbeiten.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnBearbeiten.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.btnBearbeiten.Location = new System.Drawing.Point(844, 787);
            this.btnBearbeiten.Name = "btnBearbeiten";
            this.btnBearbeiten.Size = new System.Drawing.Size(144, 48);
            this.btnBearbeiten.TabIndex = 4;
            this.btnBearbeiten.Text = "Bearbeiten";
            this.btnBearbeiten.UseVisualStyleBackColor = true;
            // 
            // btnNeu
            // 
            this.btnNeu.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnNeu.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.btnNeu.Location = new System.Drawing.Point(1000, 787);
            this.btnNeu.Name = "btnNeu";
            this.btnNeu.Size = new System.Drawing.Size(144, 48);
            this.btnNeu.TabIndex = 5;
            this.btnNeu.Text = "Neuer Kunde";
            this.btnNeu.UseVisualStyleBackColor = true;
            // 
            // KundenListePanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lblLeer);
            this.Controls.Add(this.lstKunden);
            this.Controls.Add(this.txtSuche);
            this.Controls.Add(this.lblSuche);
            this.Controls.Add(this.btnBearbeiten);
            this.Controls.Add(this.btnNeu);
            this.Name = "KundenListePanel";
            this.Size = new System.Drawing.Size(1156, 847);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
