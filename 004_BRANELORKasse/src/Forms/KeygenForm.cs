using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace BRANELOR.Kasse.Forms
{
    /// <summary>
    /// Opened by the /keygen switch. Makes a new terminal key file: random bytes that the code
    /// generator XORs into every generated code once the file has been imported for a terminal
    /// (AnlagenForm, stored in terminal.keyfile). The mixing machine reading the codes needs the
    /// same file.
    /// </summary>
    public class KeygenForm : Form
    {
        private Label lblHeadline;
        private Label lblLength;
        private NumericUpDown numLength;
        private Button btnSave;
        private Button btnClose;
        private Label lblStatus;

        public KeygenForm()
        {
            InitializeComponent();

            btnSave.Click += (object sender, EventArgs args) =>
            {
                using (SaveFileDialog fd = new SaveFileDialog())
                {
                    fd.Filter = "Schlüsseldatei (*.key)|*.key|Alle Dateien (*.*)|*.*";
                    fd.FileName = "terminal.key";
                    if (fd.ShowDialog(this) == DialogResult.OK)
                    {
                        try
                        {
                            Save(fd.FileName);
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show(this, "Die Schlüsseldatei konnte nicht gespeichert werden:\r\n\r\n" + ex.Message, "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        }
                    }
                }
            };

            btnClose.Click += (object sender, EventArgs args) => Close();
        }

        /// <summary>
        /// Writes a new key of the chosen length to fileName, replacing an existing file.
        /// </summary>
        public void Save(string fileName)
        {
            byte[] key = new byte[(int)numLength.Value];
            using (var rng = new System.Security.Cryptography.RNGCryptoServiceProvider())
                rng.GetBytes(key);

            File.WriteAllBytes(fileName, key);
            lblStatus.Text = string.Format("{0} Bytes gespeichert in {1}", key.Length, fileName);
        }

        private void InitializeComponent()
        {
            this.lblHeadline = new Label();
            this.lblLength = new Label();
            this.numLength = new NumericUpDown();
            this.btnSave = new Button();
            this.btnClose = new Button();
            this.lblStatus = new Label();
            ((System.ComponentModel.ISupportInitialize)(this.numLength)).BeginInit();
            this.SuspendLayout();
            // 
            // lblHeadline
            // 
            this.lblHeadline.Font = new Font("Microsoft Sans Serif", 12F);
            this.lblHeadline.Location = new Point(12, 12);
            this.lblHeadline.Name = "lblHeadline";
            this.lblHeadline.Size = new Size(460, 25);
            this.lblHeadline.Text = "Neue Schlüsseldatei für die Codes eines Terminals";
            // 
            // lblLength
            // 
            this.lblLength.Location = new Point(12, 52);
            this.lblLength.Name = "lblLength";
            this.lblLength.Size = new Size(120, 20);
            this.lblLength.Text = "Länge (Bytes):";
            // 
            // numLength
            // 
            this.numLength.Location = new Point(140, 50);
            this.numLength.Maximum = new decimal(new int[] { 4096, 0, 0, 0 });
            this.numLength.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numLength.Name = "numLength";
            this.numLength.Size = new Size(100, 20);
            this.numLength.TabIndex = 0;
            this.numLength.Value = new decimal(new int[] { 256, 0, 0, 0 });
            // 
            // btnSave
            // 
            this.btnSave.Location = new Point(12, 90);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new Size(228, 30);
            this.btnSave.TabIndex = 1;
            this.btnSave.Text = "Erzeugen und speichern...";
            this.btnSave.UseVisualStyleBackColor = true;
            // 
            // btnClose
            // 
            this.btnClose.Location = new Point(372, 90);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new Size(100, 30);
            this.btnClose.TabIndex = 2;
            this.btnClose.Text = "Schließen";
            this.btnClose.UseVisualStyleBackColor = true;
            // 
            // lblStatus
            // 
            this.lblStatus.Location = new Point(12, 135);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new Size(460, 40);
            // 
            // KeygenForm
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(484, 181);
            this.Controls.Add(this.lblHeadline);
            this.Controls.Add(this.lblLength);
            this.Controls.Add(this.numLength);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.lblStatus);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "KeygenForm";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Schlüsseldatei erzeugen";
            ((System.ComponentModel.ISupportInitialize)(this.numLength)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
