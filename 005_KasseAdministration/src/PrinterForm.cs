/*
 * A printer and receipt settings form. When it is shown, it fills four printer lists from the
 * installed printers and loads the stored Print settings into the controls. ApplySelection
 * recomputes which controls are enabled from the checkboxes and license flags. SaveSettings reads
 * only the enabled controls back into Print. It pushes logo, header and footer text to the remote
 * terminal row before storing them locally. While the form is active, the main window's Save menu
 * item is routed to SaveSettings, and the subscription is removed again on Deactivate.
 */
using Valnezo;
using static Valnezo.Configuration;
using static Valnezo.Machine;
using Valnezo.RemoteDatabase;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using System.Windows.Forms;

namespace KasseAdministration
{
    /// <summary>
    /// Settings are loaded in the Shown handler rather than in the constructor, so every control
    /// exists and the printer lists are filled before values are selected.
    /// </summary>
    public class PrinterForm : Form
    {
        private System.Windows.Forms.CheckBox chkLieferschein;
        private System.Windows.Forms.CheckBox chkBondruck;
        private System.Windows.Forms.ComboBox cmbLieferscheinDrucker;
        private System.Windows.Forms.ComboBox cmbBonPrinter;
        private System.Windows.Forms.Label lblLieferscheinPrinter;
        private System.Windows.Forms.Label lblBonPrinter;
        private System.Windows.Forms.CheckBox chkBonCopies;
        private System.Windows.Forms.CheckBox chkBonCopyPrinter;
        private System.Windows.Forms.ComboBox cmbBonCopyPrinter;
        private System.Windows.Forms.Label lblBonCopyPrinter;
        private System.Windows.Forms.NumericUpDown numBonCopies;
        private System.Windows.Forms.Label lblBonCopies;
        private System.Windows.Forms.Label lblLieferscheinCopies;
        private System.Windows.Forms.NumericUpDown numLieferscheinCopies;
        private System.Windows.Forms.ComboBox cmbLieferscheinCopyDrucker;
        private System.Windows.Forms.Label lblLieferscheinCopyPrinter;
        private System.Windows.Forms.CheckBox chkLieferscheinCopyPrinter;
        private System.Windows.Forms.CheckBox chkLieferscheinCopies;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Label lblPrintName;
        private System.Windows.Forms.ComboBox cmbPrintName;
        private System.Windows.Forms.Button btnRefreshPrinterList;
        private System.Windows.Forms.Button btnBonPrinter;
        private System.Windows.Forms.Button btnBonCopyPrinter;
        private System.Windows.Forms.Button btnLieferscheinPrinter;
        private System.Windows.Forms.Button btnLieferscheinCopyPrinter;
        /// <summary>
        /// Hidden browser that only hosts the page setup dialog opened by OpenPrinterDialog.
        /// </summary>
        private System.Windows.Forms.WebBrowser webPageSetup;
        private System.Windows.Forms.ComboBox cmbUnterschrift;
        private System.Windows.Forms.Label lblUnterschrift;
        private System.Windows.Forms.Panel pnlSeparator;
        private System.Windows.Forms.Label lblFootText;
        private System.Windows.Forms.Label lblHeadText;
        private System.Windows.Forms.TextBox txtOfflineHead;
        private System.Windows.Forms.TextBox txtOfflineFoot;
        /// <summary>
        /// Disabled, so it only displays the chosen logo path and seeds the next file dialog; the
        /// logo itself lives in picOffline.Image, which SaveSettings reads.
        /// </summary>
        private System.Windows.Forms.TextBox txtOfflineFilename;
        private System.Windows.Forms.Button btnOfflineCHooseFile;
        private System.Windows.Forms.PictureBox picOffline;
        private System.Windows.Forms.Button btnOfflineDeleteImage;
        private System.Windows.Forms.Label lblFootTextHint;
        /// <summary>
        /// Stays null unless designer components are added; Dispose checks for that.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public PrinterForm() {
            InitializeComponent();

            // Gives the hidden browser a document before OpenPrinterDialog asks it for its page
            // setup dialog.
            webPageSetup.Navigate("about:blank");

            // Clears the main window's reference to this form once it closes, including after a
            // successful save.
            this.FormClosed += (object o, FormClosedEventArgs e) => {
                Program.MainForm.CurrentPrinterForm = null;
            };

            this.Shown += (object o, EventArgs e) => {
                // Runs first so the printer combo boxes hold their items and stored selections
                // before anything else is set.
                this.RefreshPrinterList();

                this.lblUnterschrift.Enabled = this.cmbUnterschrift.Enabled = License.featuresSignpad;
                // signPadMode must be 0 to 2, matching the three designer items; any other index
                // makes the assignment throw.
                this.cmbUnterschrift.SelectedIndex = Print.signPadMode;

                // Each Checked change fires ApplySelection through the CheckedChanged handlers
                // wired in the constructor.
                this.chkBondruck.Checked = Print.printBon;
                this.chkLieferschein.Checked = Print.printLieferschein;
                // A copy count of 0 means copies are off; the spinner's minimum is 1, so 0 shows
                // as unchecked with 1 and 3 as checked with 3. A stored count above 10 exceeds the
                // spinner's maximum.
                this.chkBonCopies.Checked = (Print.bonCopies > 0);
                this.numBonCopies.Value = (Print.bonCopies > 0 ? Print.bonCopies : 1);
                this.chkBonCopyPrinter.Checked = Print.bonCopyPrinterEnabled;
                this.chkLieferscheinCopies.Checked = (Print.lieferscheinCopies > 0);
                this.numLieferscheinCopies.Value = (Print.lieferscheinCopies > 0 ? Print.lieferscheinCopies : 1);
                this.chkLieferscheinCopyPrinter.Checked = Print.lieferscheinCopyPrinterEnabled;

                // printName is an index 0 to 2 into "wenn kein Firmenname", "immer", "nie".
                this.cmbPrintName.SelectedIndex = Print.printName;

                // Only the captions are marked here; the actual disabling is done by
                // ApplySelection.
                if (!License.features_copy_count) {
                    this.chkBonCopies.Text += " (nicht lizenziert)";
                    this.chkLieferscheinCopies.Text += " (nicht lizenziert)";
                }
                if (!License.featuresLieferschein) {
                    this.chkLieferschein.Text += " (nicht lizenziert)";
                }
                // The dropdown is already disabled above; SaveSettings skips signPadMode without
                // the license, so this placeholder index never overwrites the stored mode.
                if (!License.featuresSignpad) {
                    this.cmbUnterschrift.Items.Clear();
                    this.cmbUnterschrift.Items.Add("nicht lizenziert");
                    this.cmbUnterschrift.SelectedIndex = 0;
                }

                // The logo is stored as a Base64 string; any decode failure just leaves the
                // picture box empty.
                try {
                    this.picOffline.Image = Global.FromBase64String(Print.logo);
                } catch(Exception) { /* ignore */ }

                this.txtOfflineFoot.Text = Print.fusstext;
                this.txtOfflineHead.Text = Print.kopftext;

                // Final pass in case no Checked value changed above and so no CheckedChanged
                // handler ran.
                ApplySelection();
            };

            this.Activated += (object o, EventArgs e) =>
            {
                Program.MainForm.ActiveForm = this;

                Program.MainForm.printPreviewToolStripMenuItem.Enabled = false;
                Program.MainForm.printSetupToolStripMenuItem.Enabled = false;
                Program.MainForm.printToolStripMenuItem.Enabled = false;
				Program.MainForm.newToolStripMenuItem.Enabled = false;
				Program.MainForm.saveToolStripMenuItem.Enabled = true;
                Program.MainForm.printPreviewToolStripMenuItem.Enabled = false;
                // Paired with the removal in Deactivate so the Save menu triggers only the active
                // form; an extra Activated without Deactivate would make one click save twice.
                Program.MainForm.saveToolStripMenuItem.Click += SaveSettings;
            };
            this.Deactivate += (object o, EventArgs e) =>
            {
                Program.MainForm.saveToolStripMenuItem.Click -= SaveSettings;

                // Another form may already have registered itself as active, so only this form's
                // own entry is cleared.
                if (Program.MainForm.ActiveForm == this)
                {
                    Program.MainForm.ActiveForm = null;
                }
            };

            this.btnRefreshPrinterList.Click += (object o, EventArgs e) => {
                this.RefreshPrinterList();
            };

            // Any checkbox that gates other controls triggers a full recomputation of the enabled
            // states.
            this.chkBondruck.CheckedChanged += ApplySelection;
            this.chkBonCopies.CheckedChanged += ApplySelection;
            this.chkBonCopyPrinter.CheckedChanged += ApplySelection;
            this.chkLieferschein.CheckedChanged += ApplySelection;
            this.chkLieferscheinCopies.CheckedChanged += ApplySelection;
            this.chkLieferscheinCopyPrinter.CheckedChanged += ApplySelection;

            this.btnBonPrinter.Click += (object o, EventArgs e) => {
                // Convert.ToString of a null selection gives an empty string, which
                // OpenPrinterDialog ignores.
                this.OpenPrinterDialog(Convert.ToString(this.cmbBonPrinter.SelectedItem));
            };
            this.btnBonCopyPrinter.Click += (object o, EventArgs e) => {
                this.OpenPrinterDialog(Convert.ToString(this.cmbBonCopyPrinter.SelectedItem));
            };
            this.btnLieferscheinPrinter.Click += (object o, EventArgs e) => {
                this.OpenPrinterDialog(Convert.ToString(this.cmbLieferscheinDrucker.SelectedItem));
            };
            this.btnLieferscheinCopyPrinter.Click += (object o, EventArgs e) => {
                this.OpenPrinterDialog(Convert.ToString(this.cmbLieferscheinCopyDrucker.SelectedItem));
            };

            this.btnSave.Click += SaveSettings;

            btnOfflineDeleteImage.Click += ( sender1, args ) => 
            {
                // Clearing is not persisted until saved; SaveSettings then sends an empty byte
                // array remotely and stores an empty logo string.
                this.picOffline.Image = null;
                this.txtOfflineFilename.Text = string.Empty;
            };

            btnOfflineCHooseFile.Click += ( sender1, args ) =>
            {
                using (OpenFileDialog dialog = new OpenFileDialog())
                {
                    dialog.CheckFileExists = true;
                    dialog.Filter = "Bilder (PNG/JPG/GIF)|*.PNG;*.JPG;*.JPEG;*.GIF";
                    // Reopens the dialog at the previously chosen file.
                    if (!string.IsNullOrWhiteSpace(txtOfflineFilename.Text))
                    {
                        dialog.FileName = txtOfflineFilename.Text;
                    }

                    if (dialog.ShowDialog(this) == DialogResult.OK)
                    {
                        try
                        {
                            picOffline.Image = System.Drawing.Image.FromFile(dialog.FileName);
                            // Set only after the image loaded, so on failure both picture and path
                            // keep their previous values.
                            txtOfflineFilename.Text = dialog.FileName;
                        }
                        catch
                        {
                            MessageBox.Show(
                                this,
                                "Die Bilddatei konnte nicht geladen werden und ist evtl. beschädigt.",
                                "Fehler beim Ladend er Grafik",
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Warning);
                        }

                    }
                }
            };
        }

        /// <summary>
        /// Local print options are written first; logo and texts follow only after the remote
        /// update succeeds. If the user cancels the retry, the form stays open, with the options
        /// already changed but logo and texts untouched.
        /// </summary>
        private void SaveSettings(Object sender, EventArgs e) {
            Print.printBon = this.chkBondruck.Checked;
            // Unchecking keeps the previously stored bon printer name.
            if(this.chkBondruck.Checked) Print.bonPrinter = Convert.ToString(this.cmbBonPrinter.SelectedItem);
            // Values are only taken from enabled controls. Disabled branches keep
            // whatever was stored before.
            if (this.chkBonCopies.Enabled) Print.bonCopies = this.chkBonCopies.Checked ? (int)this.numBonCopies.Value : 0;
            if(this.chkBonCopyPrinter.Enabled) Print.bonCopyPrinterEnabled = this.chkBonCopyPrinter.Checked;
            if (this.chkBonCopyPrinter.Enabled && this.chkBonCopyPrinter.Checked) Print.bonCopyPrinter = Convert.ToString(this.cmbBonCopyPrinter.SelectedItem);

            if (this.chkLieferschein.Enabled) Print.printLieferschein = this.chkLieferschein.Checked;
            if (this.chkLieferschein.Enabled && this.chkLieferschein.Checked) Print.lieferscheinPrinter = Convert.ToString(this.cmbLieferscheinDrucker.SelectedItem);
            if (this.chkLieferscheinCopies.Enabled) Print.lieferscheinCopies = this.chkLieferscheinCopies.Checked ? (int)this.numLieferscheinCopies.Value : 0;
            if (this.chkLieferscheinCopyPrinter.Enabled) Print.lieferscheinCopyPrinterEnabled = this.chkLieferscheinCopyPrinter.Checked;
            if (this.chkLieferscheinCopyPrinter.Enabled && this.chkLieferscheinCopyPrinter.Checked) Print.lieferscheinCopyPrinter = Convert.ToString(this.cmbLieferscheinCopyDrucker.SelectedItem);

            // Saved unconditionally, unlike the license-gated fields.
            Print.printName = this.cmbPrintName.SelectedIndex;
            
            if (License.featuresSignpad) {
                Print.signPadMode = this.cmbUnterschrift.SelectedIndex;
            }
            
            Boolean savePictureRemoteStorage = false,
                cancelSavePictureRemoteStorage = false;
            
            // Repeats the remote update until it succeeds or the user picks Cancel in the retry
            // prompt.
            do
            {
                try
                {
                    // Release runs only on the success path; if the command throws, the using
                    // block disposes the connection without releasing it.
                    using( MySql.Data.MySqlClient.MySqlConnection remoteConn = Valnezo.RemoteDatabase.Manager.NewConnection )
                    {
                        using( MySql.Data.MySqlClient.MySqlCommand remoteUpdateCommand = remoteConn.CreateCommand() ) 
                        {
                            remoteUpdateCommand.CommandText = @"
                            UPDATE terminal 
                               SET logo = @logo, header_text = @header_text, footer_text = @footer_text 
                             WHERE id = @id
                            ";
                            
                            // Only the row for this terminal's id is updated.
                            remoteUpdateCommand.Parameters.AddWithValue( "@id", Terminal.terminalId );
                            remoteUpdateCommand.Parameters.AddWithValue( "@header_text", this.txtOfflineHead.Text );
                            remoteUpdateCommand.Parameters.AddWithValue( "@footer_text", this.txtOfflineFoot.Text );
                            // The image is Base64-encoded by Global.ToBase64 and decoded back into
                            // raw bytes for the blob; without an image an empty byte array is sent
                            // rather than NULL.
                            remoteUpdateCommand.Parameters.AddWithValue( "@logo", (this.picOffline.Image != null) ? Convert.FromBase64String( Global.ToBase64( picOffline.Image) ) : new byte[] {} );
                            remoteUpdateCommand.Prepare();
                            remoteUpdateCommand.ExecuteNonQuery();
                            savePictureRemoteStorage = true;
                        }

                        Valnezo.RemoteDatabase.Manager.Release( remoteConn );
                    }
                }
                catch
                {
                    cancelSavePictureRemoteStorage = MessageBox.Show(
                        this,
                        "Beim Übertragen der Standorteinstellungen auf die Webplattform trat ein Fehler auf.\n\nErneut versuchen?",
                        "Fehler",
                        MessageBoxButtons.RetryCancel,
                        MessageBoxIcon.Warning
                    ) == DialogResult.Cancel;

                    // In a do-while, continue jumps to the loop condition, so Retry loops again
                    // and Cancel ends the loop.
                    continue;
                }
            } while( (!savePictureRemoteStorage) && (!cancelSavePictureRemoteStorage) );
            if (cancelSavePictureRemoteStorage)
            {
                return;
            }

            // Stored locally as Base64 text, with an empty string when no image is set, the form
            // the Shown handler decodes.
            Print.logo = this.picOffline.Image != null ? Global.ToBase64(this.picOffline.Image) : "";
            Print.kopftext = this.txtOfflineHead.Text;
            Print.fusstext = this.txtOfflineFoot.Text;

            // Closing fires FormClosed, which clears the main window's reference.
            this.Close();
        }

        /// <summary>
        /// Makes the chosen printer the system default and then opens the browser's page setup
        /// dialog. The default printer is not switched back afterwards.
        /// </summary>
        private void OpenPrinterDialog(String Printer) {
            // The leading empty list entry or no selection makes this a no-op.
            if (String.IsNullOrWhiteSpace(Printer)) return;

            Valnezo.Machine.PrinterSetter.SetDefaultPrinter(Printer);

            this.webPageSetup.ShowPageSetupDialog();
        }

        /// <summary>
        /// Adapter so the parameterless ApplySelection can be used as a CheckedChanged handler.
        /// </summary>
        private void ApplySelection(Object sender, EventArgs e) {
            this.ApplySelection();
        }

        /// <summary>
        /// Enables controls as a cascade, with each level requiring the one above it: print on,
        /// then copies licensed and checked, then a separate copy printer checked. For example,
        /// with Bondruck and "Anderer Drucker" checked but copies unchecked, the copy printer combo
        /// stays disabled. SaveSettings reads these Enabled flags, so they must reflect the current
        /// checkboxes before saving.
        /// </summary>
        public void ApplySelection() {
            this.btnBonPrinter.Enabled = this.cmbBonPrinter.Enabled = this.chkBondruck.Checked;
            this.chkBonCopies.Enabled = License.features_copy_count && this.chkBondruck.Checked;
            this.numBonCopies.Enabled = this.chkBonCopyPrinter.Enabled = this.lblBonCopies.Enabled = (this.chkBonCopies.Enabled && this.chkBonCopies.Checked);
            this.cmbBonCopyPrinter.Enabled = this.btnBonCopyPrinter.Enabled = (this.chkBonCopyPrinter.Enabled && this.chkBonCopyPrinter.Checked);

            // Unlike the bon branch, the delivery note branch is itself license-gated, so
            // everything below it turns off without that license.
            this.chkLieferschein.Enabled = License.featuresLieferschein;
            this.cmbLieferscheinDrucker.Enabled = this.btnLieferscheinPrinter.Enabled = (this.chkLieferschein.Enabled && this.chkLieferschein.Checked);
            this.chkLieferscheinCopies.Enabled = License.features_copy_count && this.chkLieferschein.Enabled && this.chkLieferschein.Checked;
            this.numLieferscheinCopies.Enabled = this.chkLieferscheinCopyPrinter.Enabled = (this.chkLieferscheinCopies.Enabled && this.chkLieferscheinCopies.Checked);
            this.cmbLieferscheinCopyDrucker.Enabled = this.btnLieferscheinCopyPrinter.Enabled = (this.chkLieferscheinCopyPrinter.Enabled && this.chkLieferscheinCopyPrinter.Checked);
        }

        /// <summary>
        /// Rebuilds all four printer lists and reselects each stored printer only if it is still
        /// installed.
        /// </summary>
        public void RefreshPrinterList() {
            this.cmbBonPrinter.Items.Clear();
            this.cmbBonCopyPrinter.Items.Clear();
            this.cmbLieferscheinDrucker.Items.Clear();
            this.cmbLieferscheinCopyDrucker.Items.Clear();

            // Leading empty entry lets a list show "no printer".
            this.cmbBonPrinter.Items.Add("");
            this.cmbBonCopyPrinter.Items.Add("");
            this.cmbLieferscheinDrucker.Items.Add("");
            this.cmbLieferscheinCopyDrucker.Items.Add("");

            foreach(Object printer in PrinterSettings.InstalledPrinters) {
                this.cmbBonPrinter.Items.Add(printer.ToString());
                this.cmbBonCopyPrinter.Items.Add(printer.ToString());
                this.cmbLieferscheinDrucker.Items.Add(printer.ToString());
                this.cmbLieferscheinCopyDrucker.Items.Add(printer.ToString());
            }

            // If the stored name is missing, the list stays unselected after Clear, and saving
            // that branch would store an empty printer name.
            if(this.cmbBonPrinter.Items.Contains(Print.bonPrinter)) {
                this.cmbBonPrinter.SelectedItem = Print.bonPrinter;
            }
            if(this.cmbBonCopyPrinter.Items.Contains(Print.bonCopyPrinter)) {
                this.cmbBonCopyPrinter.SelectedItem = Print.bonCopyPrinter;
            }
            if (this.cmbLieferscheinDrucker.Items.Contains(Print.lieferscheinPrinter)) {
                this.cmbLieferscheinDrucker.SelectedItem = Print.lieferscheinPrinter;
            }
            if (this.cmbLieferscheinCopyDrucker.Items.Contains(Print.lieferscheinCopyPrinter)) {
                this.cmbLieferscheinCopyDrucker.SelectedItem = Print.lieferscheinCopyPrinter;
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.chkLieferschein = new System.Windows.Forms.CheckBox();
            this.chkBondruck = new System.Windows.Forms.CheckBox();
            this.cmbLieferscheinDrucker = new System.Windows.Forms.ComboBox();
            this.cmbBonPrinter = new System.Windows.Forms.ComboBox();
            this.lblLieferscheinPrinter = new System.Windows.Forms.Label();
            this.lblBonPrinter = new System.Windows.Forms.Label();
            this.chkBonCopies = new System.Windows.Forms.CheckBox();
            this.chkBonCopyPrinter = new System.Windows.Forms.CheckBox();
            this.cmbBonCopyPrinter = new System.Windows.Forms.ComboBox();
            this.lblBonCopyPrinter = new System.Windows.Forms.Label();
            this.numBonCopies = new System.Windows.Forms.NumericUpDown();
            this.lblBonCopies = new System.Windows.Forms.Label();
            this.lblLieferscheinCopies = new System.Windows.Forms.Label();
            this.numLieferscheinCopies = new System.Windows.Forms.NumericUpDown();
            this.cmbLieferscheinCopyDrucker = new System.Windows.Forms.ComboBox();
            this.lblLieferscheinCopyPrinter = new System.Windows.Forms.Label();
            this.chkLieferscheinCopyPrinter = new System.Windows.Forms.CheckBox();
            this.chkLieferscheinCopies = new System.Windows.Forms.CheckBox();
            this.btnSave = new System.Windows.Forms.Button();
            this.lblPrintName = new System.Windows.Forms.Label();
            this.cmbPrintName = new System.Windows.Forms.ComboBox();
            this.btnRefreshPrinterList = new System.Windows.Forms.Button();
            this.btnBonPrinter = new System.Windows.Forms.Button();
            this.btnBonCopyPrinter = new System.Windows.Forms.Button();
            this.btnLieferscheinPrinter = new System.Windows.Forms.Button();
            this.btnLieferscheinCopyPrinter = new System.Windows.Forms.Button();
            this.webPageSetup = new System.Windows.Forms.WebBrowser();
            this.cmbUnterschrift = new System.Windows.Forms.ComboBox();
            this.lblUnterschrift = new System.Windows.Forms.Label();
            this.pnlSeparator = new System.Windows.Forms.Panel();
            this.lblFootText = new System.Windows.Forms.Label();
            this.lblHeadText = new System.Windows.Forms.Label();
            this.txtOfflineHead = new System.Windows.Forms.TextBox();
            this.txtOfflineFoot = new System.Windows.Forms.TextBox();
            this.txtOfflineFilename = new System.Windows.Forms.TextBox();
            this.btnOfflineCHooseFile = new System.Windows.Forms.Button();
            this.picOffline = new System.Windows.Forms.PictureBox();
            this.btnOfflineDeleteImage = new System.Windows.Forms.Button();
            this.lblFootTextHint = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.numBonCopies)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numLieferscheinCopies)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picOffline)).BeginInit();
            this.SuspendLayout();
            // 
            // chkLieferschein
            // 
            this.chkLieferschein.AutoSize = true;
            this.chkLieferschein.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.chkLieferschein.Location = new System.Drawing.Point(18, 194);
            this.chkLieferschein.Name = "chkLieferschein";
            this.chkLieferschein.Size = new System.Drawing.Size(153, 24);
            this.chkLieferschein.TabIndex = 18;
            this.chkLieferschein.Text = "Lieferscheindruck";
            this.chkLieferschein.UseVisualStyleBackColor = true;
            // 
            // chkBondruck
            // 
            this.chkBondruck.AutoSize = true;
            this.chkBondruck.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.chkBondruck.Location = new System.Drawing.Point(18, 18);
            this.chkBondruck.Name = "chkBondruck";
            this.chkBondruck.Size = new System.Drawing.Size(96, 24);
            this.chkBondruck.TabIndex = 17;
            this.chkBondruck.Text = "Bondruck";
            this.chkBondruck.UseVisualStyleBackColor = true;
            // 
            // cmbLieferscheinDrucker
            // 
            this.cmbLieferscheinDrucker.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbLieferscheinDrucker.FormattingEnabled = true;
            this.cmbLieferscheinDrucker.Location = new System.Drawing.Point(197, 221);
            this.cmbLieferscheinDrucker.Name = "cmbLieferscheinDrucker";
            this.cmbLieferscheinDrucker.Size = new System.Drawing.Size(439, 27);
            this.cmbLieferscheinDrucker.TabIndex = 16;
            // 
            // cmbBonPrinter
            // 
            this.cmbBonPrinter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbBonPrinter.FormattingEnabled = true;
            this.cmbBonPrinter.Location = new System.Drawing.Point(197, 46);
            this.cmbBonPrinter.Name = "cmbBonPrinter";
            this.cmbBonPrinter.Size = new System.Drawing.Size(439, 27);
            this.cmbBonPrinter.TabIndex = 15;
            // 
            // lblLieferscheinPrinter
            // 
            this.lblLieferscheinPrinter.AutoSize = true;
            this.lblLieferscheinPrinter.Location = new System.Drawing.Point(34, 224);
            this.lblLieferscheinPrinter.Name = "lblLieferscheinPrinter";
            this.lblLieferscheinPrinter.Size = new System.Drawing.Size(90, 19);
            this.lblLieferscheinPrinter.TabIndex = 14;
            this.lblLieferscheinPrinter.Text = "A4-Drucker:";
            // 
            // lblBonPrinter
            // 
            this.lblBonPrinter.AutoSize = true;
            this.lblBonPrinter.Location = new System.Drawing.Point(34, 49);
            this.lblBonPrinter.Name = "lblBonPrinter";
            this.lblBonPrinter.Size = new System.Drawing.Size(131, 19);
            this.lblBonPrinter.TabIndex = 13;
            this.lblBonPrinter.Text = "Drucker für Bons:";
            // 
            // chkBonCopies
            // 
            this.chkBonCopies.AutoSize = true;
            this.chkBonCopies.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.chkBonCopies.Location = new System.Drawing.Point(197, 79);
            this.chkBonCopies.Name = "chkBonCopies";
            this.chkBonCopies.Size = new System.Drawing.Size(177, 24);
            this.chkBonCopies.TabIndex = 19;
            this.chkBonCopies.Text = "Belegkopien drucken";
            this.chkBonCopies.UseVisualStyleBackColor = true;
            // 
            // chkBonCopyPrinter
            // 
            this.chkBonCopyPrinter.AutoSize = true;
            this.chkBonCopyPrinter.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.chkBonCopyPrinter.Location = new System.Drawing.Point(197, 106);
            this.chkBonCopyPrinter.Name = "chkBonCopyPrinter";
            this.chkBonCopyPrinter.Size = new System.Drawing.Size(221, 24);
            this.chkBonCopyPrinter.TabIndex = 20;
            this.chkBonCopyPrinter.Text = "Anderer Drucker für Kopien";
            this.chkBonCopyPrinter.UseVisualStyleBackColor = true;
            // 
            // cmbBonCopyPrinter
            // 
            this.cmbBonCopyPrinter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbBonCopyPrinter.FormattingEnabled = true;
            this.cmbBonCopyPrinter.Location = new System.Drawing.Point(197, 136);
            this.cmbBonCopyPrinter.Name = "cmbBonCopyPrinter";
            this.cmbBonCopyPrinter.Size = new System.Drawing.Size(439, 27);
            this.cmbBonCopyPrinter.TabIndex = 22;
            // 
            // lblBonCopyPrinter
            // 
            this.lblBonCopyPrinter.AutoSize = true;
            this.lblBonCopyPrinter.Location = new System.Drawing.Point(34, 139);
            this.lblBonCopyPrinter.Name = "lblBonCopyPrinter";
            this.lblBonCopyPrinter.Size = new System.Drawing.Size(144, 19);
            this.lblBonCopyPrinter.TabIndex = 21;
            this.lblBonCopyPrinter.Text = "Drucker für Kopien:";
            // 
            // numBonCopies
            // 
            this.numBonCopies.Location = new System.Drawing.Point(580, 79);
            this.numBonCopies.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numBonCopies.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numBonCopies.Name = "numBonCopies";
            this.numBonCopies.Size = new System.Drawing.Size(56, 27);
            this.numBonCopies.TabIndex = 23;
            this.numBonCopies.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // lblBonCopies
            // 
            this.lblBonCopies.AutoSize = true;
            this.lblBonCopies.Location = new System.Drawing.Point(512, 81);
            this.lblBonCopies.Name = "lblBonCopies";
            this.lblBonCopies.Size = new System.Drawing.Size(62, 19);
            this.lblBonCopies.TabIndex = 24;
            this.lblBonCopies.Text = "Anzahl:";
            // 
            // lblLieferscheinCopies
            // 
            this.lblLieferscheinCopies.AutoSize = true;
            this.lblLieferscheinCopies.Location = new System.Drawing.Point(512, 256);
            this.lblLieferscheinCopies.Name = "lblLieferscheinCopies";
            this.lblLieferscheinCopies.Size = new System.Drawing.Size(62, 19);
            this.lblLieferscheinCopies.TabIndex = 30;
            this.lblLieferscheinCopies.Text = "Anzahl:";
            // 
            // numLieferscheinCopies
            // 
            this.numLieferscheinCopies.Location = new System.Drawing.Point(580, 254);
            this.numLieferscheinCopies.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numLieferscheinCopies.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numLieferscheinCopies.Name = "numLieferscheinCopies";
            this.numLieferscheinCopies.Size = new System.Drawing.Size(56, 27);
            this.numLieferscheinCopies.TabIndex = 29;
            this.numLieferscheinCopies.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // cmbLieferscheinCopyDrucker
            // 
            this.cmbLieferscheinCopyDrucker.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbLieferscheinCopyDrucker.FormattingEnabled = true;
            this.cmbLieferscheinCopyDrucker.Location = new System.Drawing.Point(197, 311);
            this.cmbLieferscheinCopyDrucker.Name = "cmbLieferscheinCopyDrucker";
            this.cmbLieferscheinCopyDrucker.Size = new System.Drawing.Size(439, 27);
            this.cmbLieferscheinCopyDrucker.TabIndex = 28;
            // 
            // lblLieferscheinCopyPrinter
            // 
            this.lblLieferscheinCopyPrinter.AutoSize = true;
            this.lblLieferscheinCopyPrinter.Location = new System.Drawing.Point(34, 314);
            this.lblLieferscheinCopyPrinter.Name = "lblLieferscheinCopyPrinter";
            this.lblLieferscheinCopyPrinter.Size = new System.Drawing.Size(144, 19);
            this.lblLieferscheinCopyPrinter.TabIndex = 27;
            this.lblLieferscheinCopyPrinter.Text = "Drucker für Kopien:";
            // 
            // chkLieferscheinCopyPrinter
            // 
            this.chkLieferscheinCopyPrinter.AutoSize = true;
            this.chkLieferscheinCopyPrinter.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.chkLieferscheinCopyPrinter.Location = new System.Drawing.Point(197, 281);
            this.chkLieferscheinCopyPrinter.Name = "chkLieferscheinCopyPrinter";
            this.chkLieferscheinCopyPrinter.Size = new System.Drawing.Size(221, 24);
            this.chkLieferscheinCopyPrinter.TabIndex = 26;
            this.chkLieferscheinCopyPrinter.Text = "Anderer Drucker für Kopien";
            this.chkLieferscheinCopyPrinter.UseVisualStyleBackColor = true;
            // 
            // chkLieferscheinCopies
            // 
            this.chkLieferscheinCopies.AutoSize = true;
            this.chkLieferscheinCopies.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.chkLieferscheinCopies.Location = new System.Drawing.Point(197, 254);
            this.chkLieferscheinCopies.Name = "chkLieferscheinCopies";
            this.chkLieferscheinCopies.Size = new System.Drawing.Size(177, 24);
            this.chkLieferscheinCopies.TabIndex = 25;
            this.chkLieferscheinCopies.Text = "Belegkopien drucken";
            this.chkLieferscheinCopies.UseVisualStyleBackColor = true;
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(1243, 524);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(123, 26);
            this.btnSave.TabIndex = 31;
            this.btnSave.Text = "Speichern";
            this.btnSave.UseVisualStyleBackColor = true;
            // 
            // lblPrintName
            // 
            this.lblPrintName.AutoSize = true;
            this.lblPrintName.Location = new System.Drawing.Point(14, 386);
            this.lblPrintName.Name = "lblPrintName";
            this.lblPrintName.Size = new System.Drawing.Size(156, 19);
            this.lblPrintName.TabIndex = 32;
            this.lblPrintName.Text = "Name im Adressfeld:";
            // 
            // cmbPrintName
            // 
            this.cmbPrintName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPrintName.FormattingEnabled = true;
            this.cmbPrintName.Items.AddRange(new object[] {
            "wenn kein Firmenname",
            "immer",
            "nie"});
            this.cmbPrintName.Location = new System.Drawing.Point(197, 383);
            this.cmbPrintName.Name = "cmbPrintName";
            this.cmbPrintName.Size = new System.Drawing.Size(439, 27);
            this.cmbPrintName.TabIndex = 33;
            // 
            // btnRefreshPrinterList
            // 
            this.btnRefreshPrinterList.Location = new System.Drawing.Point(1001, 524);
            this.btnRefreshPrinterList.Name = "btnRefreshPrinterList";
            this.btnRefreshPrinterList.Size = new System.Drawing.Size(222, 26);
            this.btnRefreshPrinterList.TabIndex = 34;
            this.btnRefreshPrinterList.Text = "Druckerliste aktualisieren";
            this.btnRefreshPrinterList.UseVisualStyleBackColor = true;
            // 
            // btnBonPrinter
            // 
            this.btnBonPrinter.Location = new System.Drawing.Point(656, 46);
            this.btnBonPrinter.Name = "btnBonPrinter";
            this.btnBonPrinter.Size = new System.Drawing.Size(123, 27);
            this.btnBonPrinter.TabIndex = 35;
            this.btnBonPrinter.Text = "Einstellungen";
            this.btnBonPrinter.UseVisualStyleBackColor = true;
            // 
            // btnBonCopyPrinter
            // 
            this.btnBonCopyPrinter.Location = new System.Drawing.Point(656, 136);
            this.btnBonCopyPrinter.Name = "btnBonCopyPrinter";
            this.btnBonCopyPrinter.Size = new System.Drawing.Size(123, 27);
            this.btnBonCopyPrinter.TabIndex = 36;
            this.btnBonCopyPrinter.Text = "Einstellungen";
            this.btnBonCopyPrinter.UseVisualStyleBackColor = true;
            // 
            // btnLieferscheinPrinter
            // 
            this.btnLieferscheinPrinter.Location = new System.Drawing.Point(656, 221);
            this.btnLieferscheinPrinter.Name = "btnLieferscheinPrinter";
            this.btnLieferscheinPrinter.Size = new System.Drawing.Size(123, 27);
            this.btnLieferscheinPrinter.TabIndex = 37;
            this.btnLieferscheinPrinter.Text = "Einstellungen";
            this.btnLieferscheinPrinter.UseVisualStyleBackColor = true;
            // 
            // btnLieferscheinCopyPrinter
            // 
            this.btnLieferscheinCopyPrinter.Location = new System.Drawing.Point(656, 311);
            this.btnLieferscheinCopyPrinter.Name = "btnLieferscheinCopyPrinter";
            this.btnLieferscheinCopyPrinter.Size = new System.Drawing.Size(123, 27);
            this.btnLieferscheinCopyPrinter.TabIndex = 38;
            this.btnLieferscheinCopyPrinter.Text = "Einstellungen";
            this.btnLieferscheinCopyPrinter.UseVisualStyleBackColor = true;
            // 
            // webPageSetup
            // 
            this.webPageSetup.Location = new System.Drawing.Point(299, 487);
            this.webPageSetup.MinimumSize = new System.Drawing.Size(20, 20);
            this.webPageSetup.Name = "webPageSetup";
            this.webPageSetup.Size = new System.Drawing.Size(75, 55);
            this.webPageSetup.TabIndex = 39;
            this.webPageSetup.Visible = false;
            // 
            // cmbUnterschrift
            // 
            this.cmbUnterschrift.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbUnterschrift.FormattingEnabled = true;
            this.cmbUnterschrift.Items.AddRange(new object[] {
            "nie Erfassen",
            "nur bei Kauf auf Rechnubg erfassen",
            "immer Erfassen"});
            this.cmbUnterschrift.Location = new System.Drawing.Point(197, 454);
            this.cmbUnterschrift.Name = "cmbUnterschrift";
            this.cmbUnterschrift.Size = new System.Drawing.Size(439, 27);
            this.cmbUnterschrift.TabIndex = 40;
            // 
            // lblUnterschrift
            // 
            this.lblUnterschrift.AutoSize = true;
            this.lblUnterschrift.Location = new System.Drawing.Point(14, 457);
            this.lblUnterschrift.Name = "lblUnterschrift";
            this.lblUnterschrift.Size = new System.Drawing.Size(95, 19);
            this.lblUnterschrift.TabIndex = 41;
            this.lblUnterschrift.Text = "Unterschrift:";
            // 
            // pnlSeparator
            // 
            this.pnlSeparator.BackColor = System.Drawing.Color.Black;
            this.pnlSeparator.Location = new System.Drawing.Point(785, 18);
            this.pnlSeparator.Name = "pnlSeparator";
            this.pnlSeparator.Size = new System.Drawing.Size(1, 495);
            this.pnlSeparator.TabIndex = 42;
            // 
            // lblFootText
            // 
            this.lblFootText.AutoSize = true;
            this.lblFootText.Location = new System.Drawing.Point(792, 326);
            this.lblFootText.Name = "lblFootText";
            this.lblFootText.Size = new System.Drawing.Size(67, 19);
            this.lblFootText.TabIndex = 49;
            this.lblFootText.Text = "Fußtext:";
            // 
            // lblHeadText
            // 
            this.lblHeadText.AutoSize = true;
            this.lblHeadText.Location = new System.Drawing.Point(788, 177);
            this.lblHeadText.Name = "lblHeadText";
            this.lblHeadText.Size = new System.Drawing.Size(73, 19);
            this.lblHeadText.TabIndex = 48;
            this.lblHeadText.Text = "Kopftext:";
            // 
            // txtOfflineHead
            // 
            this.txtOfflineHead.Location = new System.Drawing.Point(867, 177);
            this.txtOfflineHead.Multiline = true;
            this.txtOfflineHead.Name = "txtOfflineHead";
            this.txtOfflineHead.Size = new System.Drawing.Size(499, 143);
            this.txtOfflineHead.TabIndex = 47;
            this.txtOfflineHead.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtOfflineFoot
            // 
            this.txtOfflineFoot.Location = new System.Drawing.Point(867, 326);
            this.txtOfflineFoot.Multiline = true;
            this.txtOfflineFoot.Name = "txtOfflineFoot";
            this.txtOfflineFoot.Size = new System.Drawing.Size(499, 148);
            this.txtOfflineFoot.TabIndex = 46;
            this.txtOfflineFoot.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtOfflineFilename
            // 
            this.txtOfflineFilename.Enabled = false;
            this.txtOfflineFilename.Location = new System.Drawing.Point(1035, 18);
            this.txtOfflineFilename.Name = "txtOfflineFilename";
            this.txtOfflineFilename.Size = new System.Drawing.Size(331, 27);
            this.txtOfflineFilename.TabIndex = 45;
            // 
            // btnOfflineCHooseFile
            // 
            this.btnOfflineCHooseFile.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnOfflineCHooseFile.Location = new System.Drawing.Point(1035, 49);
            this.btnOfflineCHooseFile.Name = "btnOfflineCHooseFile";
            this.btnOfflineCHooseFile.Size = new System.Drawing.Size(331, 27);
            this.btnOfflineCHooseFile.TabIndex = 44;
            this.btnOfflineCHooseFile.Text = "Logo ändern";
            this.btnOfflineCHooseFile.UseVisualStyleBackColor = true;
            // 
            // picOffline
            // 
            this.picOffline.BackColor = System.Drawing.Color.White;
            this.picOffline.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.picOffline.Location = new System.Drawing.Point(792, 18);
            this.picOffline.Name = "picOffline";
            this.picOffline.Size = new System.Drawing.Size(237, 153);
            this.picOffline.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picOffline.TabIndex = 43;
            this.picOffline.TabStop = false;
            // 
            // btnOfflineDeleteImage
            // 
            this.btnOfflineDeleteImage.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnOfflineDeleteImage.Location = new System.Drawing.Point(1035, 79);
            this.btnOfflineDeleteImage.Name = "btnOfflineDeleteImage";
            this.btnOfflineDeleteImage.Size = new System.Drawing.Size(331, 27);
            this.btnOfflineDeleteImage.TabIndex = 50;
            this.btnOfflineDeleteImage.Text = "Grafik löschen";
            this.btnOfflineDeleteImage.UseVisualStyleBackColor = true;
            // 
            // lblFootTextHint
            // 
            this.lblFootTextHint.AutoSize = true;
            this.lblFootTextHint.Location = new System.Drawing.Point(863, 477);
            this.lblFootTextHint.Name = "lblFootTextHint";
            this.lblFootTextHint.Size = new System.Drawing.Size(324, 19);
            this.lblFootTextHint.TabIndex = 51;
            this.lblFootTextHint.Text = "Bitte maximal 5 Zeilen im Fußtext ausgeben.";
            // 
            // PrinterForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 19F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1378, 562);
            this.Controls.Add(this.lblFootTextHint);
            this.Controls.Add(this.btnOfflineDeleteImage);
            this.Controls.Add(this.lblFootText);
            this.Controls.Add(this.lblHeadText);
            this.Controls.Add(this.txtOfflineHead);
            this.Controls.Add(this.txtOfflineFoot);
            this.Controls.Add(this.txtOfflineFilename);
            this.Controls.Add(this.btnOfflineCHooseFile);
            this.Controls.Add(this.picOffline);
            this.Controls.Add(this.pnlSeparator);
            this.Controls.Add(this.lblUnterschrift);
            this.Controls.Add(this.cmbUnterschrift);
            this.Controls.Add(this.webPageSetup);
            this.Controls.Add(this.btnLieferscheinCopyPrinter);
            this.Controls.Add(this.btnLieferscheinPrinter);
            this.Controls.Add(this.btnBonCopyPrinter);
            this.Controls.Add(this.btnBonPrinter);
            this.Controls.Add(this.btnRefreshPrinterList);
            this.Controls.Add(this.cmbPrintName);
            this.Controls.Add(this.lblPrintName);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.lblLieferscheinCopies);
            this.Controls.Add(this.numLieferscheinCopies);
            this.Controls.Add(this.cmbLieferscheinCopyDrucker);
            this.Controls.Add(this.lblLieferscheinCopyPrinter);
            this.Controls.Add(this.chkLieferscheinCopyPrinter);
            this.Controls.Add(this.chkLieferscheinCopies);
            this.Controls.Add(this.lblBonCopies);
            this.Controls.Add(this.numBonCopies);
            this.Controls.Add(this.cmbBonCopyPrinter);
            this.Controls.Add(this.lblBonCopyPrinter);
            this.Controls.Add(this.chkBonCopyPrinter);
            this.Controls.Add(this.chkBonCopies);
            this.Controls.Add(this.chkLieferschein);
            this.Controls.Add(this.chkBondruck);
            this.Controls.Add(this.cmbLieferscheinDrucker);
            this.Controls.Add(this.cmbBonPrinter);
            this.Controls.Add(this.lblLieferscheinPrinter);
            this.Controls.Add(this.lblBonPrinter);
            this.Font = new System.Drawing.Font("Roboto", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MinimumSize = new System.Drawing.Size(1394, 601);
            this.Name = "PrinterForm";
            this.ShowIcon = false;
            this.Text = "Druckeinstellungen";
            ((System.ComponentModel.ISupportInitialize)(this.numBonCopies)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numLieferscheinCopies)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picOffline)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
