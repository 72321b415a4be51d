using System;
using System.Windows.Forms;
using Valnezo.LocalDatabase.Tables;

namespace KasseAdministration
{
    /// <summary>
    /// Lists the user accounts of the local database. A double click opens an account, "Neu" in
    /// the main menu opens an empty one; the detail windows reload this list after saving.
    /// </summary>
    public class BenutzerForm : Form
    {
        private ListView lstBenutzer;
        private ColumnHeader colId;
        private ColumnHeader colNummer;
        private ColumnHeader colName;
        private ColumnHeader colGruppe;
        private ColumnHeader colGesperrt;
        private ColumnHeader colLastLogin;

        public BenutzerForm()
        {
            InitializeComponent();

            FormClosed += (o, e) => Program.MainForm.CurrentBenutzerForm = null;
            Shown += (o, e) => LoadBenutzer();

            lstBenutzer.DoubleClick += BenutzerBearbeiten;

            Activated += (o, e) =>
            {
                Program.MainForm.ActiveForm = this;
                Program.MainForm.printPreviewToolStripMenuItem.Enabled = false;
                Program.MainForm.printSetupToolStripMenuItem.Enabled = false;
                Program.MainForm.printToolStripMenuItem.Enabled = false;
                Program.MainForm.saveToolStripMenuItem.Enabled = false;
                Program.MainForm.newToolStripMenuItem.Enabled = true;
                Program.MainForm.newToolStripMenuItem.Click += NeuerBenutzer;
            };
            Deactivate += (o, e) =>
            {
                Program.MainForm.newToolStripMenuItem.Click -= NeuerBenutzer;
                if (Program.MainForm.ActiveForm == this)
                {
                    Program.MainForm.newToolStripMenuItem.Enabled = false;
                    Program.MainForm.ActiveForm = null;
                }
            };
        }

        /// <summary>
        /// Fills the list with all accounts and their group names.
        /// </summary>
        public void LoadBenutzer()
        {
            lstBenutzer.Items.Clear();
            foreach (var benutzer in User.All().Values)
            {
                Group gruppe = benutzer.Group;
                ListViewItem item = new ListViewItem(new string[] {
                    benutzer.Id.ToString(),
                    benutzer.Nummer,
                    benutzer.Name,
                    gruppe == null ? "" : gruppe.Name,
                    benutzer.Disabled ? "ja" : "nein",
                    benutzer.LastLogin.HasValue ? benutzer.LastLogin.ToString() : "nie" });
                item.Tag = benutzer;
                lstBenutzer.Items.Add(item);
            }
        }

        private void NeuerBenutzer(object sender, EventArgs e)
        {
            new BenutzerDetailForm(null) { MdiParent = Program.MainForm }.Show();
        }

        private void BenutzerBearbeiten(object sender, EventArgs e)
        {
            if (lstBenutzer.SelectedItems.Count == 1)
            {
                new BenutzerDetailForm((User)lstBenutzer.SelectedItems[0].Tag) { MdiParent = Program.MainForm }.Show();
            }
        }

        private void InitializeComponent()
        {
            this.lstBenutzer = new ListView();
            this.colId = new ColumnHeader();
            this.colNummer = new ColumnHeader();
            this.colName = new ColumnHeader();
            this.colGruppe = new ColumnHeader();
            this.colGesperrt = new ColumnHeader();
            this.colLastLogin = new ColumnHeader();
            this.SuspendLayout();
            // 
            // lstBenutzer
            // 
            this.lstBenutzer.Columns.AddRange(new ColumnHeader[] {
            this.colId,
            this.colNummer,
            this.colName,
            this.colGruppe,
            this.colGesperrt,
            this.colLastLogin});
            this.lstBenutzer.Dock = DockStyle.Fill;
            this.lstBenutzer.FullRowSelect = true;
            this.lstBenutzer.HideSelection = false;
            this.lstBenutzer.MultiSelect = false;
            this.lstBenutzer.Name = "lstBenutzer";
            this.lstBenutzer.TabIndex = 0;
            this.lstBenutzer.View = View.Details;
            // 
            // columns
            // 
            this.colId.Text = "ID#";
            this.colId.Width = 60;
            this.colNummer.Text = "Nummer";
            this.colNummer.Width = 90;
            this.colName.Text = "Anzeigename";
            this.colName.Width = 200;
            this.colGruppe.Text = "Gruppe";
            this.colGruppe.Width = 160;
            this.colGesperrt.Text = "gesperrt";
            this.colGesperrt.Width = 80;
            this.colLastLogin.Text = "letzter Login";
            this.colLastLogin.Width = 180;
            // 
            // BenutzerForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 19F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(800, 400);
            this.Controls.Add(this.lstBenutzer);
            this.Font = new System.Drawing.Font("Roboto", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new Padding(4);
            this.Name = "BenutzerForm";
            this.ShowIcon = false;
            this.Text = "Benutzer";
            this.ResumeLayout(false);
        }
    }
}
