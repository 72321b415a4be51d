using System;
using System.Windows.Forms;
using Valnezo.LocalDatabase.Tables;

namespace KasseAdministration
{
    /// <summary>
    /// Lists the user groups of the local database with their rights. A double click opens a group,
    /// "Neu" in the main menu opens an empty one; the detail windows reload this list after saving.
    /// </summary>
    public class BenutzergruppenForm : Form
    {
        private ListView lstGruppen;
        private ColumnHeader colId;
        private ColumnHeader colName;
        private ColumnHeader colEinstellungen;
        private ColumnHeader colKasse;
        private ColumnHeader colKunden;
        private ColumnHeader colProdukte;

        public BenutzergruppenForm()
        {
            InitializeComponent();

            FormClosed += (o, e) => Program.MainForm.CurrentBenutzergruppenForm = null;
            Shown += (o, e) => LoadBenutzergruppen();

            lstGruppen.DoubleClick += GruppeBearbeiten;

            Activated += (o, e) =>
            {
                Program.MainForm.ActiveForm = this;
                Program.MainForm.printPreviewToolStripMenuItem.Enabled = false;
                Program.MainForm.printSetupToolStripMenuItem.Enabled = false;
                Program.MainForm.printToolStripMenuItem.Enabled = false;
                Program.MainForm.saveToolStripMenuItem.Enabled = false;
                Program.MainForm.newToolStripMenuItem.Enabled = true;
                Program.MainForm.newToolStripMenuItem.Click += NeueGruppe;
            };
            Deactivate += (o, e) =>
            {
                Program.MainForm.newToolStripMenuItem.Click -= NeueGruppe;
                if (Program.MainForm.ActiveForm == this)
                {
                    Program.MainForm.newToolStripMenuItem.Enabled = false;
                    Program.MainForm.ActiveForm = null;
                }
            };
        }

        /// <summary>
        /// Fills the list with all groups and their rights.
        /// </summary>
        public void LoadBenutzergruppen()
        {
            lstGruppen.Items.Clear();
            foreach (var gruppe in Group.All().Values)
            {
                ListViewItem item = new ListViewItem(new string[] {
                    gruppe.Id.ToString(),
                    gruppe.Name,
                    gruppe.CanEinstellungen ? "ja" : "nein",
                    gruppe.CanKasse ? "ja" : "nein",
                    gruppe.CanKunden ? "ja" : "nein",
                    gruppe.CanProdukte ? "ja" : "nein" });
                item.Tag = gruppe;
                lstGruppen.Items.Add(item);
            }
        }

        private void NeueGruppe(object sender, EventArgs e)
        {
            new BenutzergruppenDetailForm(null) { MdiParent = Program.MainForm }.Show();
        }

        private void GruppeBearbeiten(object sender, EventArgs e)
        {
            if (lstGruppen.SelectedItems.Count == 1)
            {
                new BenutzergruppenDetailForm((Group)lstGruppen.SelectedItems[0].Tag) { MdiParent = Program.MainForm }.Show();
            }
        }

        private void InitializeComponent()
        {
            this.lstGruppen = new ListView();
            this.colId = new ColumnHeader();
            this.colName = new ColumnHeader();
            this.colEinstellungen = new ColumnHeader();
            this.colKasse = new ColumnHeader();
            this.colKunden = new ColumnHeader();
            this.colProdukte = new ColumnHeader();
            this.SuspendLayout();
            // 
            // lstGruppen
            // 
            this.lstGruppen.Columns.AddRange(new ColumnHeader[] {
            this.colId,
            this.colName,
            this.colEinstellungen,
            this.colKasse,
            this.colKunden,
            this.colProdukte});
            this.lstGruppen.Dock = DockStyle.Fill;
            this.lstGruppen.FullRowSelect = true;
            this.lstGruppen.HideSelection = false;
            this.lstGruppen.MultiSelect = false;
            this.lstGruppen.Name = "lstGruppen";
            this.lstGruppen.TabIndex = 0;
            this.lstGruppen.View = View.Details;
            // 
            // columns
            // 
            this.colId.Text = "ID#";
            this.colId.Width = 60;
            this.colName.Text = "Anzeigename";
            this.colName.Width = 200;
            this.colEinstellungen.Text = "Einstellungen";
            this.colEinstellungen.Width = 120;
            this.colKasse.Text = "Kasse";
            this.colKasse.Width = 80;
            this.colKunden.Text = "Kundenverwaltung";
            this.colKunden.Width = 160;
            this.colProdukte.Text = "Produktverwaltung";
            this.colProdukte.Width = 160;
            // 
            // BenutzergruppenForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 19F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(800, 400);
            this.Controls.Add(this.lstGruppen);
            this.Font = new System.Drawing.Font("Roboto", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new Padding(4);
            this.Name = "BenutzergruppenForm";
            this.ShowIcon = false;
            this.Text = "Benutzergruppen";
            this.ResumeLayout(false);
        }
    }
}
