/*
 * Lets the user choose whether bills, orders and customers are synchronized, and writes those
 * choices to the Valnezo sync configuration. When the form is shown, each box is checked only if
 * the license enables sync and the matching setting is true. While the form is active, it
 * registers with the main form and routes the main save menu item to SaveSettings. Deactivation
 * undoes that routing.
 */
using System;
using System.Windows.Forms;

namespace KasseAdministration
{
    public partial class SyncForm : Form
    {
        public SyncForm()
        {
            InitializeComponent();

            this.FormClosed += (o, e) =>
            {
                Program.MainForm.CurrentSyncForm = null;
            };
            this.Shown += (o, e) =>
            {
                this.chkSyncBills.Checked = Valnezo.Configuration.License.featuresSync && Valnezo.Configuration.Sync.syncBills;
                this.chkSyncOrders.Checked = Valnezo.Configuration.License.featuresSync && Valnezo.Configuration.Sync.syncOrders;
                this.chkSyncCustomers.Checked = Valnezo.Configuration.License.featuresSync && Valnezo.Configuration.Sync.syncUsers;
            };
            this.Activated += (o, e) =>
            {
                Program.MainForm.ActiveForm = this;
                Program.MainForm.printPreviewToolStripMenuItem.Enabled = false;
                Program.MainForm.printSetupToolStripMenuItem.Enabled = false;
                Program.MainForm.printToolStripMenuItem.Enabled = false;
                Program.MainForm.newToolStripMenuItem.Enabled = false;
                Program.MainForm.saveToolStripMenuItem.Enabled = true;
                Program.MainForm.printPreviewToolStripMenuItem.Enabled = false;
                // Deactivate removes this subscription, so repeated activations do not stack
                // handlers and save several times.
                Program.MainForm.saveToolStripMenuItem.Click += SaveSettings;
            };
            this.Deactivate += (o, e) =>
            {
                Program.MainForm.saveToolStripMenuItem.Click -= SaveSettings;
                // Clears the reference only if it still points here, leaving another form's
                // registration in place.
                if (Program.MainForm.ActiveForm == this)
                {
                    Program.MainForm.ActiveForm = null;
                }
            };

            btnSave.Click += (SaveSettings);
        }
        private void SaveSettings(object sender, EventArgs e)
        {
            Valnezo.Configuration.Sync.syncBills = this.chkSyncBills.Checked;
            Valnezo.Configuration.Sync.syncOrders = this.chkSyncOrders.Checked;
            Valnezo.Configuration.Sync.syncUsers = this.chkSyncCustomers.Checked;
            // Closing raises FormClosed, which clears CurrentSyncForm.
            this.Close();
        }
    }
}
