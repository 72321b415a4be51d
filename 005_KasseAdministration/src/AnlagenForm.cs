using System;
using System.Windows.Forms;
using Valnezo;
using Valnezo.LocalDatabase;
using Valnezo.LocalDatabase.Tables;
using KasseAdministration;

namespace KasseAdministration
{
    public partial class AnlagenForm : Form
    {
        private byte[] keyFile;

        /// <summary>
        /// The new Terminal-Settings-View.
        /// </summary>
        public AnlagenForm()
        {
            InitializeComponent();

            // forget this window in the main form when closing
            FormClosed += (o, e) =>
            {
                // Only the main form's reference is cleared here, so it can open a new settings
                // window the next time it is asked for one.
                Program.MainForm.CurrentAnlagenForm = null;
            };

            Shown += (o, e) => 
            {
                // Loaded on Shown rather than in the constructor, so the field holds the stored
                // key file until an import replaces it.
                // Mono's registry reads an empty stored key file back as null; Windows gives the empty array.
                keyFile = Valnezo.Configuration.Terminal.keyFile ?? new byte[0];
                lblKeyfileSize.Text = keyFile.Length.ToString() + " Bytes";

                numTerminalNumber.Value = Valnezo.Configuration.Terminal.standortnummer;

                chkForceVersion1Code.Checked = Valnezo.Configuration.Terminal.forceVersion1Code;
            };

            // we need to do the saveToolStrip stuff when the window is activated
            Activated += (o, e) =>
            {
                Program.MainForm.ActiveForm = this;

                Program.MainForm.printPreviewToolStripMenuItem.Enabled = false;
                Program.MainForm.printSetupToolStripMenuItem.Enabled = false;
                Program.MainForm.printToolStripMenuItem.Enabled = false;
                Program.MainForm.newToolStripMenuItem.Enabled = false;

                Program.MainForm.saveToolStripMenuItem.Enabled = true;
                

                Program.MainForm.printPreviewToolStripMenuItem.Enabled = false;

                // register handler
                Program.MainForm.saveToolStripMenuItem.Click += Speichern;


            };

            // if there is another window, we need to "disable" this one, BUT only when it's us
            Deactivate += (o, e) =>
            {
                // Removing first keeps this window's save handler off the menu item even when
                // another window has already claimed ActiveForm.
                Program.MainForm.saveToolStripMenuItem.Click -= Speichern;

                // Another window may have set ActiveForm in its own Activated before this
                // Deactivate runs, so only clear the menu state if it still points here.
                if (Program.MainForm.ActiveForm == this)
                {
                    Program.MainForm.saveToolStripMenuItem.Enabled = false;

                    Program.MainForm.ActiveForm = null;
                }
            };

            btnSave.Click += Speichern;

            btnReset.Click += (sender, args) =>
            {
                Close();
            };

            btnImportKeyFile.Click += (sender, args) =>
            {
                using (OpenFileDialog fd = new OpenFileDialog())
                {
                    fd.CheckFileExists = true;
                    if (fd.ShowDialog(Program.MainForm) == DialogResult.OK)
                    {
                        try
                        {
                            // The imported bytes only replace the field; nothing is written until
                            // Speichern succeeds.
                            keyFile = System.IO.File.ReadAllBytes(fd.FileName);
                            lblKeyfileSize.Text = keyFile.Length.ToString() + " Bytes";

                            MessageBox.Show(Program.MainForm, "Der Import wurde erfolgreich ausgeführt.\r\n\r\nDie neue Schlüsseldatei wird nach dem Speichern verwendet.", "Import", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show(Program.MainForm, "Beim Import trat ein Fehler auf:\r\n\r\n" + ex.Message, "Import", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        }
                    }
                }
            };
        }

        // save handler for the button and the saveToolStrip
        private void Speichern(object sender, EventArgs e)
        {
            bool cancel = false;
            bool succ   = false;
        
            // Repeats until the update succeeds or the user picks Cancel on the error box; any
            // exception, including a failed connection, leads to that prompt.
            do
            {
                try
                {
                    using(MySql.Data.MySqlClient.MySqlConnection conn = Valnezo.RemoteDatabase.Manager.NewConnection)
                    {
                        using(MySql.Data.MySqlClient.MySqlCommand cmd = new MySql.Data.MySqlClient.MySqlCommand("UPDATE terminal SET terminal_number = @nummer, keyfile = @keyfile WHERE id = @id", conn))
                        {
                            cmd.Parameters.AddWithValue("@id", Valnezo.Configuration.Terminal.terminalId);
                            cmd.Parameters.AddWithValue("@nummer", numTerminalNumber.Value);
                            cmd.Parameters.AddWithValue("@keyfile", keyFile);
                
                            cmd.Prepare();
                            cmd.ExecuteNonQuery();

                            succ   = true;
                        }

                        Valnezo.RemoteDatabase.Manager.Release(conn);
                    }
                }
                catch
                {
                    cancel = (MessageBox.Show(this, "Beim Übertragen der Standorteinstellungen auf die Webplattform trat ein Fehler auf.\n\nErneut versuchen?", "Fehler", MessageBoxButtons.RetryCancel, MessageBoxIcon.Warning) == DialogResult.Cancel);
                }
            }
            while(!succ && !cancel);

            // On cancel nothing is stored locally either, so the local configuration never gets
            // ahead of the web platform.
            if(cancel)
                return;

            // Configuration
            Valnezo.Configuration.Terminal.keyFile            = keyFile;
            // The control caps at 65535 and allows no decimals, so the cast to ushort keeps the
            // value; 1234 is stored as 1234.
            Valnezo.Configuration.Terminal.standortnummer     = (ushort)numTerminalNumber.Value;
            // This flag is only stored locally and is not part of the update sent to the platform.
            Valnezo.Configuration.Terminal.forceVersion1Code  = chkForceVersion1Code.Checked;
        }
    }
}
