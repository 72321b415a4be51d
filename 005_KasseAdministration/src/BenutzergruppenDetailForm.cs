using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Valnezo.LocalDatabase.Tables;

namespace KasseAdministration
{
    public partial class BenutzergruppenDetailForm : Form
    {
        protected Group Gruppe;

        // open detail windows, key 0 stands for a new group
        protected static Dictionary<uint?, BenutzergruppenDetailForm> gruppenFenster = new Dictionary<uint?, BenutzergruppenDetailForm>();

        /// <summary>
        /// Shows a user group, or an empty form for a new one when null is passed.
        /// </summary>
        public BenutzergruppenDetailForm(Group Gruppe)
        {
            InitializeComponent();

            this.Gruppe = Gruppe;

            if (Gruppe == null)
            {
                this.Text = "Neue Benutzergruppe";
                txtID.Text = "";
                txtName.Text = "";
                txtTstamp.Text = "nie";
                chkEinstellungen.Checked = false;
                chkKasse.Checked = false;
                chkKunden.Checked = false;
                chkProdukte.Checked = false;

                Shown += (o, e) =>
                {
                    // A new group has no id yet, so key 0 marks the single "new group" window; a
                    // second one brings the first to the front.
                    RegisterWindow(0u);
                    txtName.Focus();
                };
            }
            else
            {
                this.Text = "Benutzergruppe #" + this.Gruppe.Id.ToString();
                txtID.Text = Gruppe.Id.ToString();
                txtName.Text = Gruppe.Name;
                txtTstamp.Text = Gruppe.Timestamp.ToString();
                chkEinstellungen.Checked = Gruppe.CanEinstellungen;
                chkKasse.Checked = Gruppe.CanKasse;
                chkKunden.Checked = Gruppe.CanKunden;
                chkProdukte.Checked = Gruppe.CanProdukte;

                Shown += (o, e) =>
                {
                    // Registering happens on Shown because closing a form from its constructor is
                    // not possible; a duplicate closes itself once visible.
                    RegisterWindow(this.Gruppe.Id);
                    txtName.Focus();
                };
            }

            btnCancel.Click += (sender, args) =>
            {
                Close();
            };

            btnSave.Click += Speichern;

            // we need to do the saveToolStrip stuff when the window is activated
            Activated += (o, e) =>
            {
                Program.MainForm.ActiveForm = this;

                Program.MainForm.printPreviewToolStripMenuItem.Enabled = false;
                Program.MainForm.printSetupToolStripMenuItem.Enabled = false;
                Program.MainForm.printToolStripMenuItem.Enabled = false;
                Program.MainForm.newToolStripMenuItem.Enabled = false;

                Program.MainForm.saveToolStripMenuItem.Enabled = true;

                // register handler
                Program.MainForm.saveToolStripMenuItem.Click += Speichern;
            };

            // if there is another window, we need to "disable" this one, BUT only when it's us
            Deactivate += (o, e) =>
            {
                // Activated adds the handler on every activation, so it must come off here or the
                // menu would save once for each earlier activation.
                Program.MainForm.saveToolStripMenuItem.Click -= Speichern;

                if (Program.MainForm.ActiveForm == this)
                {
                    Program.MainForm.saveToolStripMenuItem.Enabled = false;
                    Program.MainForm.ActiveForm = null;
                }
            };
        }

        // brings an already open window for the same group to the front and closes this one
        private void RegisterWindow(uint? key)
        {
            // An existing entry means another window already shows this group, so the older one is
            // shown again and this one is closed.
            if (gruppenFenster.ContainsKey(key))
            {
                BenutzergruppenDetailForm vorhanden = gruppenFenster[key];
                vorhanden.BringToFront();

                if (vorhanden.WindowState == FormWindowState.Minimized)
                    vorhanden.WindowState = FormWindowState.Normal;

                // This window was never added to the dictionary, so closing it leaves the entry of
                // the existing window in place.
                Close();
            }
            else
            {
                gruppenFenster.Add(key, this);

                // The entry is removed only for the window that was registered, so the key is
                // freed for the next window of the same group.
                FormClosed += (o, e) =>
                {
                    gruppenFenster.Remove(key);
                };
            }
        }

        // save handler for the button and the saveToolStrip
        private void Speichern(object sender, EventArgs e)
        {
            if (Gruppe == null)
            {
                Group.Create(txtName.Text, chkEinstellungen.Checked, chkKunden.Checked, chkProdukte.Checked, chkKasse.Checked);
            }
            else
            {
                Gruppe.Name = txtName.Text;
                Gruppe.CanEinstellungen = chkEinstellungen.Checked;
                Gruppe.CanKasse = chkKasse.Checked;
                Gruppe.CanKunden = chkKunden.Checked;
                Gruppe.CanProdukte = chkProdukte.Checked;
                Gruppe.Save();
            }

            // The list window is reloaded only if it is open, so a new or renamed group appears
            // there.
            if (Program.MainForm.CurrentBenutzergruppenForm != null)
                Program.MainForm.CurrentBenutzergruppenForm.LoadBenutzergruppen();

            // Closing also runs the FormClosed handler that removes this window's registry entry.
            Close();
        }
    }
}
