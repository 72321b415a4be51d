namespace Valnezo.Forms
{
    partial class RechnungForm
    {
        /// <summary>
        ///  Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        ///  Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.dgvRechnungen = new System.Windows.Forms.DataGridView();
            this.colCustNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colBillNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colBetrag = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.webBrowserVorschau = new System.Windows.Forms.WebBrowser();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.pnlButtons = new System.Windows.Forms.Panel();
            this.btnSchliessen = new System.Windows.Forms.Button();
            this.btnAbrechnen = new System.Windows.Forms.Button();
            this.btnEmail = new System.Windows.Forms.Button();
            this.btnDrucken = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgvRechnungen)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.pnlButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // dgvRechnungen
            // 
            this.dgvRechnungen.AllowUserToAddRows = false;
            this.dgvRechnungen.AllowUserToDeleteRows = false;
            this.dgvRechnungen.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvRechnungen.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colCustNo,
            this.colBillNo,
            this.colBetrag});
            this.dgvRechnungen.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvRechnungen.Location = new System.Drawing.Point(0, 0);
            this.dgvRechnungen.MultiSelect = false;
            this.dgvRechnungen.Name = "dgvRechnungen";
            this.dgvRechnungen.ReadOnly = true;
            this.dgvRechnungen.RowHeadersVisible = false;
            this.dgvRechnungen.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvRechnungen.Size = new System.Drawing.Size(362, 647);
            this.dgvRechnungen.TabIndex = 2;
            // 
            // colCustNo
            // 
            this.colCustNo.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.colCustNo.HeaderText = "Kunde";
            this.colCustNo.Name = "colCustNo";
            this.colCustNo.ReadOnly = true;
            this.colCustNo.Width = 63;
            // 
            // colBillNo
            // 
            this.colBillNo.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colBillNo.HeaderText = "Bemerkungen";
            this.colBillNo.Name = "colBillNo";
            this.colBillNo.ReadOnly = true;
            // 
            // colBetrag
            // 
            this.colBetrag.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.colBetrag.DefaultCellStyle = dataGridViewCellStyle1;
            this.colBetrag.HeaderText = "Betrag";
            this.colBetrag.Name = "colBetrag";
            this.colBetrag.ReadOnly = true;
            this.colBetrag.Width = 63;
            // 
            // webBrowserVorschau
            // 
            this.webBrowserVorschau.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.webBrowserVorschau.Location = new System.Drawing.Point(0, 0);
            this.webBrowserVorschau.MinimumSize = new System.Drawing.Size(20, 20);
            this.webBrowserVorschau.Name = "webBrowserVorschau";
            this.webBrowserVorschau.Size = new System.Drawing.Size(720, 647);
            this.webBrowserVorschau.TabIndex = 3;
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.dgvRechnungen);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.pnlButtons);
            this.splitContainer1.Panel2.Controls.Add(this.webBrowserVorschau);
            this.splitContainer1.Size = new System.Drawing.Size(1086, 647);
            this.splitContainer1.SplitterDistance = 362;
            this.splitContainer1.TabIndex = 4;
            // 
            // pnlButtons
            // 
            this.pnlButtons.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlButtons.BackColor = System.Drawing.Color.White;
            this.pnlButtons.Controls.Add(this.btnSchliessen);
            this.pnlButtons.Controls.Add(this.btnAbrechnen);
            this.pnlButtons.Controls.Add(this.btnEmail);
            this.pnlButtons.Controls.Add(this.btnDrucken);
            this.pnlButtons.Location = new System.Drawing.Point(214, 589);
            this.pnlButtons.Name = "pnlButtons";
            this.pnlButtons.Size = new System.Drawing.Size(483, 37);
            this.pnlButtons.TabIndex = 5;
            // 
            // btnSchliessen
            // 
            this.btnSchliessen.Enabled = false;
            this.btnSchliessen.Location = new System.Drawing.Point(393, 7);
            this.btnSchliessen.Name = "btnSchliessen";
            this.btnSchliessen.Size = new System.Drawing.Size(80, 23);
            this.btnSchliessen.TabIndex = 3;
            this.btnSchliessen.Text = "Schließen";
            this.btnSchliessen.UseVisualStyleBackColor = true;
            // 
            // btnAbrechnen
            // 
            this.btnAbrechnen.Location = new System.Drawing.Point(5, 7);
            this.btnAbrechnen.Name = "btnAbrechnen";
            this.btnAbrechnen.Size = new System.Drawing.Size(173, 23);
            this.btnAbrechnen.TabIndex = 2;
            this.btnAbrechnen.Text = "Abrechnen";
            this.btnAbrechnen.UseVisualStyleBackColor = true;
            // 
            // btnEmail
            // 
            this.btnEmail.Enabled = false;
            this.btnEmail.Location = new System.Drawing.Point(270, 7);
            this.btnEmail.Name = "btnEmail";
            this.btnEmail.Size = new System.Drawing.Size(117, 23);
            this.btnEmail.TabIndex = 1;
            this.btnEmail.Text = "E-Mail-Versand";
            this.btnEmail.UseVisualStyleBackColor = true;
            // 
            // btnDrucken
            // 
            this.btnDrucken.Enabled = false;
            this.btnDrucken.Location = new System.Drawing.Point(184, 7);
            this.btnDrucken.Name = "btnDrucken";
            this.btnDrucken.Size = new System.Drawing.Size(80, 23);
            this.btnDrucken.TabIndex = 0;
            this.btnDrucken.Text = "Drucken";
            this.btnDrucken.UseVisualStyleBackColor = true;
            // 
            // RechnungForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1086, 647);
            this.Controls.Add(this.splitContainer1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "RechnungForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Rechnungsdruck";
            ((System.ComponentModel.ISupportInitialize)(this.dgvRechnungen)).EndInit();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.pnlButtons.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
