namespace Valnezo.Forms
{
    partial class WaitForm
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
            this.picWarten = new System.Windows.Forms.PictureBox();
            this.lblBitteWarten = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.picWarten)).BeginInit();
            this.SuspendLayout();
            // 
            // picWarten
            // 
            this.picWarten.Image = global::Valnezo.Properties.Resources.b4d657e7ef262b88eb5f7ac021edda87;
            this.picWarten.Location = new System.Drawing.Point(12, 12);
            this.picWarten.Name = "picWarten";
            this.picWarten.Size = new System.Drawing.Size(61, 50);
            this.picWarten.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picWarten.TabIndex = 0;
            this.picWarten.TabStop = false;
            // 
            // lblBitteWarten
            // 
            this.lblBitteWarten.AutoSize = true;
            this.lblBitteWarten.Font = new System.Drawing.Font("Roboto", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBitteWarten.Location = new System.Drawing.Point(79, 24);
            this.lblBitteWarten.Name = "lblBitteWarten";
            this.lblBitteWarten.Size = new System.Drawing.Size(167, 29);
            this.lblBitteWarten.TabIndex = 1;
            this.lblBitteWarten.Text = "Bitte warten ...";
            // 
            // WaitForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(263, 73);
            this.ControlBox = false;
            this.Controls.Add(this.lblBitteWarten);
            this.Controls.Add(this.picWarten);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.Name = "WaitForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            ((System.ComponentModel.ISupportInitialize)(this.picWarten)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
