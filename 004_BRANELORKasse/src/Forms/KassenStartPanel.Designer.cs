namespace BRANELOR.Kasse.Forms
{
    partial class KassenStartPanel
    {
        private BRANELOR.Kasse.Controls.CustomButton btnAsCustomer;
        private BRANELOR.Kasse.Controls.CustomButton btnAsGuest;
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
            this.btnAsCustomer = new BRANELOR.Kasse.Controls.CustomButton();
            this.btnAsGuest = new BRANELOR.Kasse.Controls.CustomButton();
            this.SuspendLayout();
            // 
            // btnAsCustomer
            // 
            this.btnAsCustomer.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnAsCustomer.ColorStyle = BRANELOR.Kasse.Controls.UIColorStyle.White;
            this.btnAsCustomer.Font = new System.Drawing.Font("Roboto Medium", 27.75F);
            this.btnAsCustomer.Location = new System.Drawing.Point(159, 255);
            this.btnAsCustomer.Name = "btnAsCustomer";
            this.btnAsCustomer.Size = new System.Drawing.Size(421, 337);
            this.btnAsCustomer.TabIndex = 2;
            this.btnAsCustomer.Text = "Mit Kundenkonto";
            this.btnAsCustomer.UseVisualStyleBackColor = true;
            // 
            // btnAsGuest
            // 
            this.btnAsGuest.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnAsGuest.ColorStyle = BRANELOR.Kasse.Controls.UIColorStyle.White;
            this.btnAsGuest.Font = new System.Drawing.Font("Roboto Medium", 27.75F);
            this.btnAsGuest.Location = new System.Drawing.Point(577, 255);
            this.btnAsGuest.Name = "btnAsGuest";
            this.btnAsGuest.Size = new System.Drawing.Size(421, 337);
            this.btnAsGuest.TabIndex = 3;
            this.btnAsGuest.Text = "Gastkauf";
            this.btnAsGuest.UseVisualStyleBackColor = true;
            // 
            // KassenStartPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnAsCustomer);
            this.Controls.Add(this.btnAsGuest);
            this.Name = "KassenStartPanel";
            this.Size = new System.Drawing.Size(1156, 847);
            this.ResumeLayout(false);
        }
    }
}
