namespace KasseAdministration
{
    partial class SyncForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnSave = new System.Windows.Forms.Button();
            this.chkSyncBills = new System.Windows.Forms.CheckBox();
            this.chkSyncOrders = new System.Windows.Forms.CheckBox();
            this.chkSyncCustomers = new System.Windows.Forms.CheckBox();
            this.lblSync = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(274, 150);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(123, 26);
            this.btnSave.TabIndex = 31;
            this.btnSave.Text = "Speichern";
            this.btnSave.UseVisualStyleBackColor = true;
            // 
            // chkSyncBills
            // 
            this.chkSyncBills.AutoSize = true;
            this.chkSyncBills.Location = new System.Drawing.Point(226, 96);
            this.chkSyncBills.Name = "chkSyncBills";
            this.chkSyncBills.Size = new System.Drawing.Size(116, 23);
            this.chkSyncBills.TabIndex = 35;
            this.chkSyncBills.Text = "Rechnungen";
            this.chkSyncBills.UseVisualStyleBackColor = true;
            // 
            // chkSyncOrders
            // 
            this.chkSyncOrders.AutoSize = true;
            this.chkSyncOrders.Location = new System.Drawing.Point(226, 67);
            this.chkSyncOrders.Name = "chkSyncOrders";
            this.chkSyncOrders.Size = new System.Drawing.Size(119, 23);
            this.chkSyncOrders.TabIndex = 34;
            this.chkSyncOrders.Text = "Bestellungen";
            this.chkSyncOrders.UseVisualStyleBackColor = true;
            // 
            // chkSyncCustomers
            // 
            this.chkSyncCustomers.AutoSize = true;
            this.chkSyncCustomers.Location = new System.Drawing.Point(226, 38);
            this.chkSyncCustomers.Name = "chkSyncCustomers";
            this.chkSyncCustomers.Size = new System.Drawing.Size(82, 23);
            this.chkSyncCustomers.TabIndex = 33;
            this.chkSyncCustomers.Text = "Kunden";
            this.chkSyncCustomers.UseVisualStyleBackColor = true;
            // 
            // lblSync
            // 
            this.lblSync.AutoSize = true;
            this.lblSync.Location = new System.Drawing.Point(44, 38);
            this.lblSync.Name = "lblSync";
            this.lblSync.Size = new System.Drawing.Size(115, 19);
            this.lblSync.TabIndex = 32;
            this.lblSync.Text = "synchronisiere:";
            // 
            // SyncForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 19F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(409, 188);
            this.Controls.Add(this.chkSyncBills);
            this.Controls.Add(this.chkSyncOrders);
            this.Controls.Add(this.chkSyncCustomers);
            this.Controls.Add(this.lblSync);
            this.Controls.Add(this.btnSave);
            this.Font = new System.Drawing.Font("Roboto", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MinimumSize = new System.Drawing.Size(425, 227);
            this.Name = "SyncForm";
            this.ShowIcon = false;
            this.Text = "Synchronisations-Einstellungen";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.CheckBox chkSyncBills;
        private System.Windows.Forms.CheckBox chkSyncOrders;
        private System.Windows.Forms.CheckBox chkSyncCustomers;
        private System.Windows.Forms.Label lblSync;
    }
}
