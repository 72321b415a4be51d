namespace KasseAdministration
{
    partial class AnlagenForm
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
            if (disposing) components?.Dispose();
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Method required for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.chkForceVersion1Code = new System.Windows.Forms.CheckBox();
            this.numTerminalNumber = new System.Windows.Forms.NumericUpDown();
            this.lblTerminalNumber = new System.Windows.Forms.Label();
            this.btnImportKeyFile = new System.Windows.Forms.Button();
            this.lblKeyfileSize = new System.Windows.Forms.Label();
            this.lblKeyfile = new System.Windows.Forms.Label();
            this.btnReset = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.numTerminalNumber)).BeginInit();
            this.SuspendLayout();
            // 
            // chkForceVersion1Code
            // 
            this.chkForceVersion1Code.AutoSize = true;
            this.chkForceVersion1Code.Location = new System.Drawing.Point(12, 12);
            this.chkForceVersion1Code.Name = "chkForceVersion1Code";
            this.chkForceVersion1Code.Size = new System.Drawing.Size(434, 23);
            this.chkForceVersion1Code.TabIndex = 14;
            this.chkForceVersion1Code.Text = "Version 1-QR-Code erzwingen (deaktiviert einige Features)";
            this.chkForceVersion1Code.UseVisualStyleBackColor = true;
            // 
            // numTerminalNumber
            // 
            this.numTerminalNumber.Location = new System.Drawing.Point(314, 82);
            this.numTerminalNumber.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.numTerminalNumber.Name = "numTerminalNumber";
            this.numTerminalNumber.Size = new System.Drawing.Size(118, 27);
            this.numTerminalNumber.TabIndex = 16;
            // 
            // lblTerminalNumber
            // 
            this.lblTerminalNumber.AutoSize = true;
            this.lblTerminalNumber.Location = new System.Drawing.Point(12, 84);
            this.lblTerminalNumber.Name = "lblTerminalNumber";
            this.lblTerminalNumber.Size = new System.Drawing.Size(208, 19);
            this.lblTerminalNumber.TabIndex = 15;
            this.lblTerminalNumber.Text = "Anlagen-/Standort-Nummer:";
            // 
            // btnImportKeyFile
            // 
            this.btnImportKeyFile.Location = new System.Drawing.Point(314, 49);
            this.btnImportKeyFile.Name = "btnImportKeyFile";
            this.btnImportKeyFile.Size = new System.Drawing.Size(118, 27);
            this.btnImportKeyFile.TabIndex = 13;
            this.btnImportKeyFile.Text = "Importieren";
            this.btnImportKeyFile.UseVisualStyleBackColor = true;
            // 
            // lblKeyfileSize
            // 
            this.lblKeyfileSize.AutoSize = true;
            this.lblKeyfileSize.Location = new System.Drawing.Point(138, 51);
            this.lblKeyfileSize.Name = "lblKeyfileSize";
            this.lblKeyfileSize.Size = new System.Drawing.Size(68, 19);
            this.lblKeyfileSize.TabIndex = 12;
            this.lblKeyfileSize.Text = "xx Bytes";
            // 
            // lblKeyfile
            // 
            this.lblKeyfile.AutoSize = true;
            this.lblKeyfile.Location = new System.Drawing.Point(12, 51);
            this.lblKeyfile.Name = "lblKeyfile";
            this.lblKeyfile.Size = new System.Drawing.Size(116, 19);
            this.lblKeyfile.TabIndex = 11;
            this.lblKeyfile.Text = "Schlüsseldatei:";
            // 
            // btnReset
            // 
            this.btnReset.Font = new System.Drawing.Font("Roboto", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnReset.Location = new System.Drawing.Point(226, 124);
            this.btnReset.Name = "btnReset";
            this.btnReset.Size = new System.Drawing.Size(100, 27);
            this.btnReset.TabIndex = 18;
            this.btnReset.Text = "Verwerfen";
            this.btnReset.UseVisualStyleBackColor = true;
            // 
            // btnSave
            // 
            this.btnSave.Font = new System.Drawing.Font("Roboto", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSave.Location = new System.Drawing.Point(332, 124);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(100, 27);
            this.btnSave.TabIndex = 17;
            this.btnSave.Text = "Speichern";
            this.btnSave.UseVisualStyleBackColor = true;
            // 
            // AnlagenForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 19F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(446, 163);
            this.Controls.Add(this.btnReset);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.chkForceVersion1Code);
            this.Controls.Add(this.numTerminalNumber);
            this.Controls.Add(this.lblTerminalNumber);
            this.Controls.Add(this.btnImportKeyFile);
            this.Controls.Add(this.lblKeyfileSize);
            this.Controls.Add(this.lblKeyfile);
            this.Font = new System.Drawing.Font("Roboto", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MinimumSize = new System.Drawing.Size(462, 202);
            this.Name = "AnlagenForm";
            this.ShowIcon = false;
            this.Text = "Anlage";
            ((System.ComponentModel.ISupportInitialize)(this.numTerminalNumber)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        /// <summary>
        /// The designer assigns chkForceVersion1Code and it is read and written by name in the other half of
        /// this form, so renaming it needs both files changed together.
        /// </summary>
        private System.Windows.Forms.CheckBox chkForceVersion1Code;
        /// <summary>
        /// Maximum is 65535 so the value always fits the ushort cast applied when saving.
        /// </summary>
        private System.Windows.Forms.NumericUpDown numTerminalNumber;
        private System.Windows.Forms.Label lblTerminalNumber;
        private System.Windows.Forms.Button btnImportKeyFile;
        private System.Windows.Forms.Label lblKeyfileSize;
        private System.Windows.Forms.Label lblKeyfile;
        private System.Windows.Forms.Button btnReset;
        private System.Windows.Forms.Button btnSave;
    }
}
