using System;
using System.Windows.Forms;

namespace KasseAdministration
{
    /// <summary>
    /// The administration window: an MDI container whose menu opens the settings and list windows
    /// of this part. The window that is active takes over the new/save/print items of the menu.
    /// </summary>
    public class AdminForm : Form
    {
        /// <summary>
        /// The child window that currently owns the menu items (set and cleared by the children).
        /// </summary>
        public new Form ActiveForm;

        public AnlagenForm CurrentAnlagenForm;
        public PrinterForm CurrentPrinterForm;
        public StandortForm CurrentStandortForm;
        public SyncForm CurrentSyncForm;
        public BenutzerForm CurrentBenutzerForm;
        public BenutzergruppenForm CurrentBenutzergruppenForm;

        private MenuStrip menuStrip1;
        private ToolStripMenuItem fileToolStripMenuItem;
        public ToolStripMenuItem newToolStripMenuItem;
        public ToolStripMenuItem saveToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator1;
        public ToolStripMenuItem printToolStripMenuItem;
        public ToolStripMenuItem printPreviewToolStripMenuItem;
        public ToolStripMenuItem printSetupToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripMenuItem exitToolStripMenuItem;
        private ToolStripMenuItem verwaltungToolStripMenuItem;
        private ToolStripMenuItem benutzerToolStripMenuItem;
        private ToolStripMenuItem benutzergruppenToolStripMenuItem;
        private ToolStripMenuItem einstellungenToolStripMenuItem;
        private ToolStripMenuItem druckerToolStripMenuItem;
        private ToolStripMenuItem standortToolStripMenuItem;
        private ToolStripMenuItem anlageToolStripMenuItem;
        private ToolStripMenuItem syncToolStripMenuItem;

        public AdminForm()
        {
            InitializeComponent();
            Program.MainForm = this;

            exitToolStripMenuItem.Click += (o, e) => Close();
            benutzerToolStripMenuItem.Click += (o, e) => CurrentBenutzerForm = ShowChild(CurrentBenutzerForm);
            benutzergruppenToolStripMenuItem.Click += (o, e) => CurrentBenutzergruppenForm = ShowChild(CurrentBenutzergruppenForm);
            druckerToolStripMenuItem.Click += (o, e) => CurrentPrinterForm = ShowChild(CurrentPrinterForm);
            standortToolStripMenuItem.Click += (o, e) => CurrentStandortForm = ShowChild(CurrentStandortForm);
            anlageToolStripMenuItem.Click += (o, e) => CurrentAnlagenForm = ShowChild(CurrentAnlagenForm);
            syncToolStripMenuItem.Click += (o, e) => CurrentSyncForm = ShowChild(CurrentSyncForm);
        }

        /// <summary>
        /// Shows the open window of a kind again, or opens a new one inside this window. The
        /// windows clear their Current… field themselves when they close.
        /// </summary>
        private T ShowChild<T>(T current) where T : Form, new()
        {
            if (current == null)
            {
                current = new T { MdiParent = this };
                current.Show();
            }
            else
            {
                current.Activate();
            }
            return current;
        }

        private void InitializeComponent()
        {
            this.menuStrip1 = new MenuStrip();
            this.fileToolStripMenuItem = new ToolStripMenuItem();
            this.newToolStripMenuItem = new ToolStripMenuItem();
            this.saveToolStripMenuItem = new ToolStripMenuItem();
            this.toolStripSeparator1 = new ToolStripSeparator();
            this.printToolStripMenuItem = new ToolStripMenuItem();
            this.printPreviewToolStripMenuItem = new ToolStripMenuItem();
            this.printSetupToolStripMenuItem = new ToolStripMenuItem();
            this.toolStripSeparator2 = new ToolStripSeparator();
            this.exitToolStripMenuItem = new ToolStripMenuItem();
            this.verwaltungToolStripMenuItem = new ToolStripMenuItem();
            this.benutzerToolStripMenuItem = new ToolStripMenuItem();
            this.benutzergruppenToolStripMenuItem = new ToolStripMenuItem();
            this.einstellungenToolStripMenuItem = new ToolStripMenuItem();
            this.druckerToolStripMenuItem = new ToolStripMenuItem();
            this.standortToolStripMenuItem = new ToolStripMenuItem();
            this.anlageToolStripMenuItem = new ToolStripMenuItem();
            this.syncToolStripMenuItem = new ToolStripMenuItem();
            this.menuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.verwaltungToolStripMenuItem,
            this.einstellungenToolStripMenuItem});
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.TabIndex = 0;
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
            this.newToolStripMenuItem,
            this.saveToolStripMenuItem,
            this.toolStripSeparator1,
            this.printToolStripMenuItem,
            this.printPreviewToolStripMenuItem,
            this.printSetupToolStripMenuItem,
            this.toolStripSeparator2,
            this.exitToolStripMenuItem});
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            this.fileToolStripMenuItem.Text = "&Datei";
            // 
            // newToolStripMenuItem
            // 
            this.newToolStripMenuItem.Enabled = false;
            this.newToolStripMenuItem.Name = "newToolStripMenuItem";
            this.newToolStripMenuItem.ShortcutKeys = Keys.Control | Keys.N;
            this.newToolStripMenuItem.Text = "&Neu";
            // 
            // saveToolStripMenuItem
            // 
            this.saveToolStripMenuItem.Enabled = false;
            this.saveToolStripMenuItem.Name = "saveToolStripMenuItem";
            this.saveToolStripMenuItem.ShortcutKeys = Keys.Control | Keys.S;
            this.saveToolStripMenuItem.Text = "&Speichern";
            // 
            // printToolStripMenuItem
            // 
            this.printToolStripMenuItem.Enabled = false;
            this.printToolStripMenuItem.Name = "printToolStripMenuItem";
            this.printToolStripMenuItem.ShortcutKeys = Keys.Control | Keys.P;
            this.printToolStripMenuItem.Text = "&Drucken";
            // 
            // printPreviewToolStripMenuItem
            // 
            this.printPreviewToolStripMenuItem.Enabled = false;
            this.printPreviewToolStripMenuItem.Name = "printPreviewToolStripMenuItem";
            this.printPreviewToolStripMenuItem.Text = "Seiten&ansicht";
            // 
            // printSetupToolStripMenuItem
            // 
            this.printSetupToolStripMenuItem.Enabled = false;
            this.printSetupToolStripMenuItem.Name = "printSetupToolStripMenuItem";
            this.printSetupToolStripMenuItem.Text = "Seite &einrichten";
            // 
            // exitToolStripMenuItem
            // 
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.Text = "&Beenden";
            // 
            // verwaltungToolStripMenuItem
            // 
            this.verwaltungToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
            this.benutzerToolStripMenuItem,
            this.benutzergruppenToolStripMenuItem});
            this.verwaltungToolStripMenuItem.Name = "verwaltungToolStripMenuItem";
            this.verwaltungToolStripMenuItem.Text = "&Verwaltung";
            // 
            // benutzerToolStripMenuItem
            // 
            this.benutzerToolStripMenuItem.Name = "benutzerToolStripMenuItem";
            this.benutzerToolStripMenuItem.Text = "Benutzer";
            // 
            // benutzergruppenToolStripMenuItem
            // 
            this.benutzergruppenToolStripMenuItem.Name = "benutzergruppenToolStripMenuItem";
            this.benutzergruppenToolStripMenuItem.Text = "Benutzergruppen";
            // 
            // einstellungenToolStripMenuItem
            // 
            this.einstellungenToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
            this.druckerToolStripMenuItem,
            this.standortToolStripMenuItem,
            this.anlageToolStripMenuItem,
            this.syncToolStripMenuItem});
            this.einstellungenToolStripMenuItem.Name = "einstellungenToolStripMenuItem";
            this.einstellungenToolStripMenuItem.Text = "&Einstellungen";
            // 
            // druckerToolStripMenuItem
            // 
            this.druckerToolStripMenuItem.Name = "druckerToolStripMenuItem";
            this.druckerToolStripMenuItem.Text = "Druckeinstellungen";
            // 
            // standortToolStripMenuItem
            // 
            this.standortToolStripMenuItem.Name = "standortToolStripMenuItem";
            this.standortToolStripMenuItem.Text = "Standort";
            // 
            // anlageToolStripMenuItem
            // 
            this.anlageToolStripMenuItem.Name = "anlageToolStripMenuItem";
            this.anlageToolStripMenuItem.Text = "Anlage";
            // 
            // syncToolStripMenuItem
            // 
            this.syncToolStripMenuItem.Name = "syncToolStripMenuItem";
            this.syncToolStripMenuItem.Text = "Synchronisation";
            // 
            // AdminForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 19F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1024, 700);
            this.Controls.Add(this.menuStrip1);
            this.Font = new System.Drawing.Font("Roboto", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.IsMdiContainer = true;
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "AdminForm";
            this.ShowIcon = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Administration";
            this.WindowState = FormWindowState.Maximized;
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
