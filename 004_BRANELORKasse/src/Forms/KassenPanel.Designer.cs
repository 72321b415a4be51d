namespace BRANELOR.Kasse.Forms
{
    partial class KassenPanel
    {
        private KassenStartPanel kassenStartPanel1;
        private KassenCustomerSearchPanel kassenCustomerSearchPanel1;
        private KassenProduktPanel kassenProduktPanel1;
        private KassenMengenPanel kassenMengenPanel1;
        private KassenZahlungsPanel kassenZahlungsPanel1;
        private KassenLieferscheinPanel kassenLieferscheinPanel1;
        private KassenBelegPanel kassenBestätigungsPanel1;
        private KassenUnterschriftPanel kassenUnterschriftPanel1;
        private System.ComponentModel.IContainer components = null;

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
            this.kassenProduktPanel1 = new KassenProduktPanel();
            this.kassenCustomerSearchPanel1 = new KassenCustomerSearchPanel();
            this.kassenStartPanel1 = new KassenStartPanel();
            this.kassenMengenPanel1 = new KassenMengenPanel();
            this.kassenZahlungsPanel1 = new KassenZahlungsPanel();
            this.kassenLieferscheinPanel1 = new KassenLieferscheinPanel();
            this.kassenUnterschriftPanel1 = new KassenUnterschriftPanel();
            this.kassenBestätigungsPanel1 = new KassenBelegPanel();
            this.SuspendLayout();
            // 
            // kassenBestätigungsPanel1
            // 
            this.kassenBestätigungsPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.kassenBestätigungsPanel1.Location = new System.Drawing.Point(0, 0);
            this.kassenBestätigungsPanel1.Name = "kassenBestätigungsPanel1";
            this.kassenBestätigungsPanel1.Size = new System.Drawing.Size(1156, 847);
            this.kassenBestätigungsPanel1.TabIndex = 4;
            // 
            // kassenZahlungsPanel1
            // 
            this.kassenZahlungsPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.kassenZahlungsPanel1.Location = new System.Drawing.Point(0, 0);
            this.kassenZahlungsPanel1.Name = "kassenZahlungsPanel1";
            this.kassenZahlungsPanel1.Size = new System.Drawing.Size(1156, 847);
            this.kassenZahlungsPanel1.TabIndex = 4;
            // 
            // kassenLieferscheinPanel1
            // 
            this.kassenLieferscheinPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.kassenLieferscheinPanel1.Location = new System.Drawing.Point(0, 0);
            this.kassenLieferscheinPanel1.Name = "kassenLieferscheinPanel1";
            this.kassenLieferscheinPanel1.Size = new System.Drawing.Size(1156, 847);
            this.kassenLieferscheinPanel1.TabIndex = 4;
            // 
            // kassenMengenPanel1
            // 
            this.kassenMengenPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.kassenMengenPanel1.Location = new System.Drawing.Point(0, 0);
            this.kassenMengenPanel1.Name = "kassenMengenPanel1";
            this.kassenMengenPanel1.Size = new System.Drawing.Size(1156, 847);
            this.kassenMengenPanel1.TabIndex = 3;
            // 
            // kassenProduktPanel1
            // 
            this.kassenProduktPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.kassenProduktPanel1.BackColor = System.Drawing.SystemColors.Control;
            this.kassenProduktPanel1.Location = new System.Drawing.Point(0, 0);
            this.kassenProduktPanel1.Name = "kassenProduktPanel1";
            this.kassenProduktPanel1.Size = new System.Drawing.Size(1156, 847);
            this.kassenProduktPanel1.TabIndex = 2;
            // 
            // kassenCustomerSearchPanel1
            // 
            this.kassenCustomerSearchPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.kassenCustomerSearchPanel1.Location = new System.Drawing.Point(0, 0);
            this.kassenCustomerSearchPanel1.Name = "kassenCustomerSearchPanel1";
            this.kassenCustomerSearchPanel1.Size = new System.Drawing.Size(1156, 847);
            this.kassenCustomerSearchPanel1.TabIndex = 1;
            // 
            // kassenStartPanel1
            // 
            this.kassenStartPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.kassenStartPanel1.Location = new System.Drawing.Point(0, 0);
            this.kassenStartPanel1.Name = "kassenStartPanel1";
            this.kassenStartPanel1.Size = new System.Drawing.Size(1156, 847);
            this.kassenStartPanel1.TabIndex = 0;
            // 
            // kassenUnterschriftPanel1
            // 
            this.kassenUnterschriftPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.kassenUnterschriftPanel1.Location = new System.Drawing.Point(0, 0);
            this.kassenUnterschriftPanel1.Name = "kassenUnterschriftPanel1";
            this.kassenUnterschriftPanel1.Size = new System.Drawing.Size(1156, 847);
            this.kassenUnterschriftPanel1.TabIndex = 0;
            // 
            // KassenPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.kassenBestätigungsPanel1);
            this.Controls.Add(this.kassenZahlungsPanel1);
            this.Controls.Add(this.kassenMengenPanel1);
            this.Controls.Add(this.kassenProduktPanel1);
            this.Controls.Add(this.kassenCustomerSearchPanel1);
            this.Controls.Add(this.kassenLieferscheinPanel1);
            this.Controls.Add(this.kassenUnterschriftPanel1);
            this.Controls.Add(this.kassenStartPanel1);
            this.Name = "KassenPanel";
            this.Size = new System.Drawing.Size(1156, 847);
            this.ResumeLayout(false);
        }
    }
}
