/*
 * Shows the terminal's company, location name and equipment model in disabled text boxes, read
 * from Valnezo.Configuration.Terminal and the local model table, and offers one button that clears
 * the terminal's registration. The form registers itself with Program.MainForm. While activated it
 * becomes ActiveForm and greys out the main window's print, new and save menu items, and on close
 * it clears CurrentStandortForm. Resetting zeroes the stored ids, flushes the registry key, then
 * either restarts the application or ends the modal main window with Retry.
 */
using System;
using System.Windows.Forms;

namespace KasseAdministration
{
    public class StandortForm : Form
    {
        private TextBox txtModel;
        private Label lblModel;
        private Button btnResetRegistration;
        private TextBox txtTerminal;
        private Label lblTerminal;
        private TextBox txtUnternehmen;
        private Label lblCompany;

        public StandortForm()
        {
            InitializeComponent();
            // Clears the main window's reference on close, so it does not keep pointing at a
            // disposed form.
            this.FormClosed += (o, e) => Program.MainForm.CurrentStandortForm = null;
            // Values are read once, when the form is first shown, and are not refreshed while it
            // stays open.
            this.Shown += (o, e) =>
            {
                this.txtUnternehmen.Text = Valnezo.Configuration.Terminal.companyName;
                this.txtTerminal.Text = Valnezo.Configuration.Terminal.terminalName;
                // A modelId with no row in the model table shows "n/a" instead of throwing on a
                // null Name.
                this.txtModel.Text = Valnezo.LocalDatabase.Tables.Model.ById((uint)Valnezo.Configuration.Terminal.modelId) == null
                    ? "n/a"
                    : Valnezo.LocalDatabase.Tables.Model.ById((uint)Valnezo.Configuration.Terminal.modelId).Name;
            };

            this.Activated += (o, e) =>
            {
                Program.MainForm.ActiveForm = this;
                // This window has nothing to print, create or save, so those main menu commands
                // stay disabled while it is active.
                Program.MainForm.printPreviewToolStripMenuItem.Enabled = false;
                Program.MainForm.printSetupToolStripMenuItem.Enabled = false;
                Program.MainForm.printToolStripMenuItem.Enabled = false;
                Program.MainForm.newToolStripMenuItem.Enabled = false;
                Program.MainForm.saveToolStripMenuItem.Enabled = false;
                Program.MainForm.printPreviewToolStripMenuItem.Enabled = false;
            };

            this.Deactivate += (o, e) =>
            {
                // Clears ActiveForm only if it still points here, so a form that was activated in
                // the meantime keeps its entry.
                if (Program.MainForm.ActiveForm == this)
                {
                    Program.MainForm.ActiveForm = null;
                }
            };

            btnResetRegistration.Click += (object sender, EventArgs args) =>
            {
                // Zeroing both ids and clearing the password undoes the terminal's registration in
                // the stored configuration.
                Valnezo.Configuration.Terminal.terminalId = 0;
                Valnezo.Configuration.Terminal.companyId = 0;
                Valnezo.Configuration.Terminal.companyPassword = "";

                // Mono writes a changed registry value to disk about 3 s later; the restarted process
                // must read the cleared ids at once.
                Microsoft.Win32.Registry.CurrentUser.OpenSubKey(@"Software\Valnezo\Quasimix\Standort").Flush();

                // Restarts the whole process, so every open form and any unsaved state in the main
                // window is lost. Opened from the register, this window is modal: under Mono its loop
                // takes the quit message of Restart, so the register restarts once it has closed.
                if (Program.MainForm.Modal) Program.MainForm.DialogResult = DialogResult.Retry;
                else Application.Restart();
            };
        }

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
            // InitializeComponent never assigns components, so it stays null here and only the
            // base disposal runs.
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
            txtModel = new TextBox();
            lblModel = new Label();
            btnResetRegistration = new Button();
            txtTerminal = new TextBox();
            lblTerminal = new Label();
            txtUnternehmen = new TextBox();
            lblCompany = new Label();
            SuspendLayout();
            // 
            // txtModel
            // 
            txtModel.Enabled = false;
            txtModel.Location = new System.Drawing.Point(136, 78);
            txtModel.Name = "txtModel";
            txtModel.Size = new System.Drawing.Size(321, 27);
            txtModel.TabIndex = 42;
            // 
            // lblModel
            // 
            lblModel.AutoSize = true;
            lblModel.Location = new System.Drawing.Point(11, 81);
            lblModel.Name = "lblModel";
            lblModel.Size = new System.Drawing.Size(119, 19);
            lblModel.TabIndex = 41;
            lblModel.Text = "Anlagenmodell:";
            // 
            // btnResetRegistration
            // 
            btnResetRegistration.Location = new System.Drawing.Point(260, 111);
            btnResetRegistration.Name = "btnResetRegistration";
            btnResetRegistration.Size = new System.Drawing.Size(197, 27);
            btnResetRegistration.TabIndex = 40;
            btnResetRegistration.Text = "Zuordnung aufheben";
            btnResetRegistration.UseVisualStyleBackColor = true;
            // 
            // txtTerminal
            // 
            txtTerminal.Enabled = false;
            txtTerminal.Location = new System.Drawing.Point(136, 45);
            txtTerminal.Name = "txtTerminal";
            txtTerminal.Size = new System.Drawing.Size(321, 27);
            txtTerminal.TabIndex = 39;
            // 
            // lblTerminal
            // 
            lblTerminal.AutoSize = true;
            lblTerminal.Location = new System.Drawing.Point(11, 48);
            lblTerminal.Name = "lblTerminal";
            lblTerminal.Size = new System.Drawing.Size(74, 19);
            lblTerminal.TabIndex = 38;
            lblTerminal.Text = "Standort:";
            // 
            // txtUnternehmen
            // 
            txtUnternehmen.Enabled = false;
            txtUnternehmen.Location = new System.Drawing.Point(136, 12);
            txtUnternehmen.Name = "txtUnternehmen";
            txtUnternehmen.Size = new System.Drawing.Size(321, 27);
            txtUnternehmen.TabIndex = 37;
            // 
            // lblCompany
            // 
            lblCompany.AutoSize = true;
            lblCompany.Location = new System.Drawing.Point(11, 15);
            lblCompany.Name = "lblCompany";
            lblCompany.Size = new System.Drawing.Size(107, 19);
            lblCompany.TabIndex = 36;
            lblCompany.Text = "Unternehmen:";
            // 
            // StandortForm
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(9F, 19F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(468, 149);
            Controls.Add(txtModel);
            Controls.Add(lblModel);
            Controls.Add(btnResetRegistration);
            Controls.Add(txtTerminal);
            Controls.Add(lblTerminal);
            Controls.Add(txtUnternehmen);
            Controls.Add(lblCompany);
            Font = new System.Drawing.Font("Roboto", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            Margin = new Padding(4);
            MinimumSize = new System.Drawing.Size(484, 188);
            Name = "StandortForm";
            ShowIcon = false;
            Text = "Standort";
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion
    }
}
