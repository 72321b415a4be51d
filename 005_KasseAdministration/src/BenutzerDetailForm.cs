/*
 * Shows a dialog for viewing and editing one user account, or for creating a new one when the
 * constructor gets null. The constructor fills the controls from the User or from defaults. It
 * wires key handlers that treat the number and both PIN boxes as four-digit fields that shift in
 * from the right. On Shown it registers the window in a static dictionary keyed by user id, using
 * 0 for a new user, so a second window for the same key brings the first one forward and closes
 * itself. Speichern runs from the Save button or from the main menu's save item, which the
 * Activated and Deactivate handlers attach and detach, then creates or updates the user and
 * refreshes the main form's user list.
 */
using Valnezo.LocalDatabase.Tables;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace KasseAdministration
{
    public class BenutzerDetailForm : Form
    {
        /// <summary>
        /// Registry of open detail windows. An entry is added when a window is shown without a
        /// prior entry for its key and removed when that window closes, so each key maps to at most
        /// one window.
        /// </summary>
        protected static Dictionary<uint?, BenutzerDetailForm> benutzerFenster = new Dictionary<uint?, BenutzerDetailForm>();

        protected User Benutzer; //null für eine neue Person
        /// <summary>
        /// Stays false until the first key press in txtPIN1. While false, the PIN boxes show the
        /// "****" placeholder and saving leaves the stored PIN alone, or uses 0000 for a new user.
        /// </summary>
        bool pinChanged = false;

        private Label lblGruppe;
        private ComboBox cmbGroup;
        private Button btnSave;
        private Button btnCancel;
        private TextBox txtLastLogin;
        private Label lblLastLogin;
        private TextBox txtTstamp;
        private Label lblTstamp;
        private CheckBox chkDisabled;
        private TextBox txtName;
        private Label lblName;
        private TextBox txtPIN2;
        private Label lblPINbest;
        private TextBox txtPIN1;
        private Label lblPIN;
        private TextBox txtNummer;
        private Label lblNummer;
        private TextBox txtID;
        private Label lblID;
        private IContainer components = null;

        public BenutzerDetailForm(User Benutzer)
        {
            InitializeComponent();
            this.Benutzer = Benutzer;
            if (Benutzer == null)
            {
                this.Text = "Neuer Benutzer";
                this.pinChanged = false;

                this.txtID.Text = "";
                // Starts at four characters because the key handler rebuilds the text with
                // Substring(1, 3), which needs at least four characters.
                this.txtNummer.Text = "0000";
                this.txtPIN1.Text = "****";
                this.txtPIN2.Text = "****";
                txtPIN1.UseSystemPasswordChar = txtPIN2.UseSystemPasswordChar = true;
                // The confirmation box stays disabled until the PIN is actually edited.
                this.lblPINbest.Enabled = this.txtPIN2.Enabled = false;
                this.txtName.Text = "";
                this.txtLastLogin.Text = "nie";
                this.txtTstamp.Text = "nie";
                this.chkDisabled.Checked = false;
                this.cmbGroup.Items.Clear();

                foreach (var group in Group.All())
                {
                    this.cmbGroup.Items.Add(new EditUserGroupItem(group.Value.Id, group.Value.Name));
                }
                // Needs at least one group: on an empty ComboBox, setting SelectedIndex to 0
                // throws ArgumentOutOfRangeException.
                cmbGroup.SelectedIndex = 0;

                // Runs once the window is visible. If a new-user window is already registered
                // under key 0, that one is restored and brought forward, and this one closes at
                // once.
                this.Shown += (o, e) =>
                {
                    if (benutzerFenster.ContainsKey(0))
                    {
                        benutzerFenster[0].BringToFront();
                        if (benutzerFenster[0].WindowState == FormWindowState.Minimized)
                        {
                            benutzerFenster[0].WindowState = FormWindowState.Normal;
                        }
                        this.Close();
                    }
                    else
                    {
                        benutzerFenster.Add(0, this);
                        this.FormClosed += (o2, e2) =>
                        {
                            benutzerFenster.Remove(0);
                        };
                    }
                    txtNummer.Focus();
                };
            }
            else
            {
                this.Text = "Benutzer #" + Benutzer.Id.ToString();
                this.pinChanged = false;

                this.txtID.Text = Benutzer.Id.ToString();
                this.txtNummer.Text = Benutzer.Nummer;
                this.txtPIN1.Text = "****";
                this.txtPIN2.Text = "****";
                txtPIN1.UseSystemPasswordChar = txtPIN2.UseSystemPasswordChar = true;
                this.lblPINbest.Enabled = this.txtPIN2.Enabled = false;
                this.txtName.Text = Benutzer.Name;
                this.txtLastLogin.Text = Benutzer.LastLogin.ToString();
                this.txtTstamp.Text = Benutzer.Timestamp.ToString();
                this.chkDisabled.Checked = Benutzer.Disabled;
                this.cmbGroup.Items.Clear();

                foreach (var group in Group.All())
                {
                    this.cmbGroup.Items.Add(new EditUserGroupItem(group.Value.Id, group.Value.Name));
                    // Selects the group whose Id matches the user's GroupId. If none matches, the
                    // ComboBox is left with no selection.
                    if (group.Value.Id == Benutzer.GroupId)
                    {
                        this.cmbGroup.SelectedIndex = this.cmbGroup.Items.Count - 1;
                    }
                }

                this.Shown += (o, e) =>
                {
                    // Same single-window rule as for new users, keyed by the user's Id.
                    if (benutzerFenster.ContainsKey(Benutzer.Id))
                    {
                        benutzerFenster[Benutzer.Id].BringToFront();
                        if (benutzerFenster[Benutzer.Id].WindowState == FormWindowState.Minimized)
                        {
                            benutzerFenster[Benutzer.Id].WindowState = FormWindowState.Normal;
                        }
                        this.Close();
                    }
                    else
                    {
                        benutzerFenster.Add(Benutzer.Id, this);
                        this.FormClosed += (o2, e2) =>
                        {
                            benutzerFenster.Remove(Benutzer.Id);
                        };
                    }
                    txtNummer.Focus();
                };
            }
            // Every digit shifts the four-digit value one place left and appends the digit:
            // "0000", then 1 gives "0001", then 2 gives "0012". Handled is always set, so other
            // keys, Backspace included, have no effect.
            txtNummer.KeyPress += (sender, args) =>
            {
                switch (args.KeyChar)
                {
                    case '0':
                    case '1':
                    case '2':
                    case '3':
                    case '4':
                    case '5':
                    case '6':
                    case '7':
                    case '8':
                    case '9':
                        txtNummer.Text = txtNummer.Text.Substring(1, 3) + args.KeyChar.ToString();
                        break;
                }
                args.Handled = true;
            };
            // Shows the PIN digits only while the box has focus and masks them again when focus
            // leaves.
            txtPIN1.Enter += (sender, args) => { txtPIN1.UseSystemPasswordChar = false; };
            txtPIN1.Leave += (sender, args) => { txtPIN1.UseSystemPasswordChar = true; };
            // The first key press drops the "****" placeholder in both boxes in favour of "0000"
            // and enables the confirmation field. After that the same four-digit shift as the
            // number box applies, so typing 4, 7 after the reset gives "0047".
            txtPIN1.KeyPress += (sender, args) =>
            {
                if (!pinChanged)
                {
                    txtPIN1.Text = "0000";
                    txtPIN2.Text = "0000";
                    txtPIN2.Enabled = lblPINbest.Enabled = true;
                    pinChanged = true;
                }
                switch (args.KeyChar)
                {
                    case '0':
                    case '1':
                    case '2':
                    case '3':
                    case '4':
                    case '5':
                    case '6':
                    case '7':
                    case '8':
                    case '9':
                        txtPIN1.Text = txtPIN1.Text.Substring(1, 3) + args.KeyChar.ToString();
                        break;
                }
                args.Handled = true;
            };
            txtPIN2.Enter += (sender, args) => { txtPIN2.UseSystemPasswordChar = false; };
            txtPIN2.Leave += (sender, args) => { txtPIN2.UseSystemPasswordChar = true; };
            // Shifts digits the same way as txtPIN1. It is reachable only after txtPIN1 has
            // enabled it.
            txtPIN2.KeyPress += (sender, args) =>
            {
                switch (args.KeyChar)
                {
                    case '0':
                    case '1':
                    case '2':
                    case '3':
                    case '4':
                    case '5':
                    case '6':
                    case '7':
                    case '8':
                    case '9':
                        txtPIN2.Text = txtPIN2.Text.Substring(1, 3) + args.KeyChar.ToString();
                        break;
                }
                args.Handled = true;
            };
            btnCancel.Click += (sender, args) => { this.Close(); };
            this.btnSave.Click += Speichern;
            // When this window gains focus it becomes the main form's active form, the print and
            // new menu items are disabled, and the menu's save item is routed to Speichern.
            this.Activated += (o, e) =>
            {
                Program.MainForm.ActiveForm = this;
                Program.MainForm.printPreviewToolStripMenuItem.Enabled = false;
                Program.MainForm.printSetupToolStripMenuItem.Enabled = false;
                Program.MainForm.printToolStripMenuItem.Enabled = false;
                Program.MainForm.newToolStripMenuItem.Enabled = false;
                Program.MainForm.saveToolStripMenuItem.Enabled = true;
                // Paired with the removal in Deactivate, so activating the window repeatedly does
                // not stack handlers and Speichern runs once per click.
                Program.MainForm.saveToolStripMenuItem.Click += Speichern;
            };
            this.Deactivate += (o, e) =>
            {
                // The handler is always detached. The save item and ActiveForm are only reset if
                // no other window has already claimed ActiveForm.
                Program.MainForm.saveToolStripMenuItem.Click -= Speichern;
                if (Program.MainForm.ActiveForm == this)
                {
                    Program.MainForm.saveToolStripMenuItem.Enabled = false;
                    Program.MainForm.ActiveForm = null;
                }
            };
        }

        /// <summary>
        /// Handles both the Save button and the main menu's save item. When the PIN was edited, the
        /// two entries must match. Otherwise a warning is shown and the window stays open. A new
        /// account is created through User.Create, with the PIN 0000 when none was typed, and an
        /// existing one is updated and saved.
        /// </summary>
        private void Speichern(object sender, EventArgs e)
        {
            // Both PIN boxes are compared only after the PIN was edited. On a mismatch the window
            // stays open with its input intact.
            if (pinChanged && txtPIN1.Text != txtPIN2.Text)
            {
                MessageBox.Show(Program.MainForm, "Die PIN-Nummern stimmen nicht überein!", "Warnung", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            else
            {
                if (Benutzer == null)
                {
                    // Id is nullable, and .Value throws InvalidOperationException if the selected
                    // group item has no Id.
                    User.Create(txtNummer.Text, pinChanged ? txtPIN1.Text : "0000", txtName.Text, ((EditUserGroupItem)cmbGroup.SelectedItem).Id.Value, chkDisabled.Checked);
                }
                else
                {
                    Benutzer.Nummer = txtNummer.Text;
                    Benutzer.Name = txtName.Text;
                    txtPIN1.UseSystemPasswordChar = false;
                    // The stored PIN is overwritten only when it was edited, so saving other
                    // fields keeps the existing PIN.
                    if (pinChanged) Benutzer.Pin = txtPIN1.Text;
                    txtPIN1.UseSystemPasswordChar = true;
                    Benutzer.Disabled = chkDisabled.Checked;
                    Benutzer.GroupId = ((EditUserGroupItem)cmbGroup.SelectedItem).Id.Value;

                    Benutzer.Save();
                }
                // Reloads the main form's user list, if one is open, so the new or changed values
                // appear there.
                if (Program.MainForm.CurrentBenutzerForm != null)
                {
                    Program.MainForm.CurrentBenutzerForm.LoadBenutzer();
                }
                // Closing also fires FormClosed, which removes this window's entry from
                // benutzerFenster.
                this.Close();
            }
        }

        /// <summary>
        /// Disposes the designer component container as well as the form's own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds and places the controls. The ID, timestamp and last-login boxes are read-only,
        /// and the PIN confirmation box and its label start disabled.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(BenutzerDetailForm));
            this.lblGruppe = new Label();
            this.cmbGroup = new ComboBox();
            this.btnSave = new Button();
            this.btnCancel = new Button();
            this.txtLastLogin = new TextBox();
            this.lblLastLogin = new Label();
            this.txtTstamp = new TextBox();
            this.lblTstamp = new Label();
            this.chkDisabled = new CheckBox();
            this.txtName = new TextBox();
            this.lblName = new Label();
            this.txtPIN2 = new TextBox();
            this.lblPINbest = new Label();
            this.txtPIN1 = new TextBox();
            this.lblPIN = new Label();
            this.txtNummer = new TextBox();
            this.lblNummer = new Label();
            this.txtID = new TextBox();
            this.lblID = new Label();
            this.SuspendLayout();
            // 
            // lblGruppe
            // 
            this.lblGruppe.AutoSize = true;
            this.lblGruppe.Location = new Point(278, 51);
            this.lblGruppe.Name = "lblGruppe";
            this.lblGruppe.Size = new Size(60, 19);
            this.lblGruppe.TabIndex = 36;
            this.lblGruppe.Text = "Gruppe";
            // 
            // cmbGroup
            // 
            this.cmbGroup.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbGroup.FormattingEnabled = true;
            this.cmbGroup.Location = new Point(403, 48);
            this.cmbGroup.Name = "cmbGroup";
            this.cmbGroup.Size = new Size(209, 27);
            this.cmbGroup.TabIndex = 35;
            // 
            // btnSave
            // 
            this.btnSave.Location = new Point(485, 197);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new Size(127, 30);
            this.btnSave.TabIndex = 34;
            this.btnSave.Text = "Speichern";
            this.btnSave.UseVisualStyleBackColor = true;
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new Point(352, 197);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(127, 30);
            this.btnCancel.TabIndex = 33;
            this.btnCancel.Text = "Verwerfen";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // txtLastLogin
            // 
            this.txtLastLogin.Location = new Point(403, 114);
            this.txtLastLogin.Name = "txtLastLogin";
            this.txtLastLogin.ReadOnly = true;
            this.txtLastLogin.Size = new Size(209, 27);
            this.txtLastLogin.TabIndex = 32;
            this.txtLastLogin.TextAlign = HorizontalAlignment.Center;
            // 
            // lblLastLogin
            // 
            this.lblLastLogin.AutoSize = true;
            this.lblLastLogin.Location = new Point(278, 117);
            this.lblLastLogin.Name = "lblLastLogin";
            this.lblLastLogin.Size = new Size(91, 19);
            this.lblLastLogin.TabIndex = 31;
            this.lblLastLogin.Text = "letzer Login";
            // 
            // txtTstamp
            // 
            this.txtTstamp.Location = new Point(403, 81);
            this.txtTstamp.Name = "txtTstamp";
            this.txtTstamp.ReadOnly = true;
            this.txtTstamp.Size = new Size(209, 27);
            this.txtTstamp.TabIndex = 30;
            this.txtTstamp.TextAlign = HorizontalAlignment.Center;
            // 
            // lblTstamp
            // 
            this.lblTstamp.AutoSize = true;
            this.lblTstamp.Location = new Point(278, 84);
            this.lblTstamp.Name = "lblTstamp";
            this.lblTstamp.Size = new Size(119, 19);
            this.lblTstamp.TabIndex = 29;
            this.lblTstamp.Text = "letzte Änderung";
            // 
            // chkDisabled
            // 
            this.chkDisabled.AutoSize = true;
            this.chkDisabled.Location = new Point(128, 144);
            this.chkDisabled.Name = "chkDisabled";
            this.chkDisabled.Size = new Size(131, 23);
            this.chkDisabled.TabIndex = 28;
            this.chkDisabled.Text = "Konto gesperrt";
            this.chkDisabled.UseVisualStyleBackColor = true;
            // 
            // txtName
            // 
            this.txtName.Location = new Point(403, 15);
            this.txtName.Name = "txtName";
            this.txtName.Size = new Size(209, 27);
            this.txtName.TabIndex = 27;
            this.txtName.TextAlign = HorizontalAlignment.Center;
            // 
            // lblName
            // 
            this.lblName.AutoSize = true;
            this.lblName.Location = new Point(278, 18);
            this.lblName.Name = "lblName";
            this.lblName.Size = new Size(105, 19);
            this.lblName.TabIndex = 26;
            this.lblName.Text = "Anzeigename";
            // 
            // txtPIN2
            // 
            this.txtPIN2.Enabled = false;
            this.txtPIN2.Location = new Point(128, 111);
            this.txtPIN2.Name = "txtPIN2";
            this.txtPIN2.Size = new Size(100, 27);
            this.txtPIN2.TabIndex = 25;
            this.txtPIN2.TextAlign = HorizontalAlignment.Center;
            this.txtPIN2.UseSystemPasswordChar = true;
            // 
            // lblPINbest
            // 
            this.lblPINbest.AutoSize = true;
            this.lblPINbest.Enabled = false;
            this.lblPINbest.Location = new Point(12, 114);
            this.lblPINbest.Name = "lblPINbest";
            this.lblPINbest.Size = new Size(112, 19);
            this.lblPINbest.TabIndex = 24;
            this.lblPINbest.Text = "PIN bestätigen";
            // 
            // txtPIN1
            // 
            this.txtPIN1.Location = new Point(128, 78);
            this.txtPIN1.Name = "txtPIN1";
            this.txtPIN1.Size = new Size(100, 27);
            this.txtPIN1.TabIndex = 23;
            this.txtPIN1.TextAlign = HorizontalAlignment.Center;
            this.txtPIN1.UseSystemPasswordChar = true;
            // 
            // lblPIN
            // 
            this.lblPIN.AutoSize = true;
            this.lblPIN.Location = new Point(12, 81);
            this.lblPIN.Name = "lblPIN";
            this.lblPIN.Size = new Size(34, 19);
            this.lblPIN.TabIndex = 22;
            this.lblPIN.Text = "PIN";
            // 
            // txtNummer
            // 
            this.txtNummer.Location = new Point(128, 45);
            this.txtNummer.Name = "txtNummer";
            this.txtNummer.Size = new Size(100, 27);
            this.txtNummer.TabIndex = 21;
            this.txtNummer.TextAlign = HorizontalAlignment.Center;
            // 
            // lblNummer
            // 
            this.lblNummer.AutoSize = true;
            this.lblNummer.Location = new Point(12, 48);
            this.lblNummer.Name = "lblNummer";
            this.lblNummer.Size = new Size(70, 19);
            this.lblNummer.TabIndex = 20;
            this.lblNummer.Text = "Nummer";
            // 
            // txtID
            // 
            this.txtID.Location = new Point(128, 12);
            this.txtID.Name = "txtID";
            this.txtID.ReadOnly = true;
            this.txtID.Size = new Size(100, 27);
            this.txtID.TabIndex = 19;
            this.txtID.TextAlign = HorizontalAlignment.Center;
            // 
            // lblID
            // 
            this.lblID.AutoSize = true;
            this.lblID.Location = new Point(12, 15);
            this.lblID.Name = "lblID";
            this.lblID.Size = new Size(34, 19);
            this.lblID.TabIndex = 37;
            this.lblID.Text = "ID#";
            // 
            // BenutzerDetailForm
            // 
            this.AutoScaleDimensions = new SizeF(9F, 19F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(634, 244);
            this.Controls.Add(this.lblID);
            this.Controls.Add(this.lblGruppe);
            this.Controls.Add(this.cmbGroup);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.txtLastLogin);
            this.Controls.Add(this.lblLastLogin);
            this.Controls.Add(this.txtTstamp);
            this.Controls.Add(this.lblTstamp);
            this.Controls.Add(this.chkDisabled);
            this.Controls.Add(this.txtName);
            this.Controls.Add(this.lblName);
            this.Controls.Add(this.txtPIN2);
            this.Controls.Add(this.lblPINbest);
            this.Controls.Add(this.txtPIN1);
            this.Controls.Add(this.lblPIN);
            this.Controls.Add(this.txtNummer);
            this.Controls.Add(this.lblNummer);
            this.Controls.Add(this.txtID);
            this.Font = new Font("Roboto", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new Padding(4);
            this.MinimumSize = new Size(650, 283);
            this.Name = "BenutzerDetailForm";
            this.Text = "BenutzerDetailForm";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Item type for cmbGroup that carries a group's Id next to its Name. Speichern reads the
        /// Id from the selected item.
        /// </summary>
        public class EditUserGroupItem
        {
            public uint? Id { get; private set; }
            public string Name { get; private set; }
            public EditUserGroupItem(uint? id, string name)
            {
                Id = id;
                Name = name;
            }
            /// <summary>
            /// The ComboBox uses ToString for the visible text, so the list shows group names.
            /// </summary>
            public override string ToString()
            {
                return Name;
            }
        }
    }
}
