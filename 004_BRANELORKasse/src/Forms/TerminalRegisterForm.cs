/*
 * Runs a modal, page-by-page setup wizard that ties this register to a company and a terminal
 * record before the program goes on. A TabControl holds five pages, but only one is attached at a
 * time. GoToPage and GoBack swap the pages and keep the visited ones on the History stack. The
 * flow goes from the start page to company selection, where a password check loads database
 * credentials and license flags. It then moves to choosing or creating a terminal in the remote
 * MySQL database, and ends on a confirm page that syncs settings and closes with DialogResult.OK.
 * Each list fetch and the terminal insert repeat until they succeed or the user picks Cancel on
 * the error prompt.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace BRANELOR.Kasse.Forms
{
    /// <summary>
    /// Wizard form. Shared state between the event handlers lives in the fields below, mostly the
    /// Selected* items and the page History.
    /// </summary>
    public class TerminalRegisterForm : Form
    {

        private Label lblStartHeadline; 

        private Button btnGoOnline;
        private Button btnShutdown;
        /// <summary>
        /// Maps the keys START, LOKAL, REMOTE, TERMINAL and REG1 to the designer's tab pages, so
        /// handlers can name a page by key instead of by its designer field.
        /// </summary>
        private Dictionary<string, TabPage> pages = new Dictionary<string, TabPage>();
        /// <summary>
        /// Pages visited so far, with the page currently shown on top. START is pushed in the
        /// constructor and stays at the bottom, because GoBack never pops the last entry.
        /// </summary>
        private Stack<TabPage> History = new Stack<TabPage>();
        private TabControl tabControl1;
        private TabPage tabPage1;
        private TabPage tabPage2;
        private Label lblOfflineHEadline;
        private TabPage tabPage3;
        private TabPage tabPage4;
        private Button btnOfflineConfirm;
        private TextBox txtPassword;
        private Label lblPassword;
        private Label lblCompany;
        private ComboBox cmbCompany;
        private Label lblCompanyWait;
        private Label lblCompanyHeadline;
        private Button btnCompanyConfirm;
        private Button btnTerminalCreate;
        private Button btnTerminalConfirm;
        private Label lblTerminal;
        private ComboBox cmbTerminal;
        private Label lblTerminalWait;
        private Label lblTerminalHeadline;
        private TabPage tabPage5;
        private Button btnCreateTerminalConfirm;
        private Label lblCreateTerminalWarning;
        private ComboBox cmbCreateTerminalModel;
        private Label lblCreateTerminalModel;
        private TextBox txtCreateTerminalName;
        private Label lblCreateTerminalHeadline;
        private Label lblCreateTerminalName;
        private Button btnOfflineBack;
        private Button btnCreateTerminalBack;
        private Button btnCompanyBack;
        private Button btnTerminalBack;
        private Label label1;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Set by the SelectedIndexChanged handler of cmbCompany and read by the company-confirm,
        /// terminal-create and terminal-insert handlers. It stays null until the user picks a
        /// company.
        /// </summary>
        private CompanyListItem SelectedCompany = null;
        /// <summary>
        /// Set either by picking an entry in cmbTerminal or when the terminal list is filled with
        /// at least one entry. btnTerminalConfirm reads its Id.
        /// </summary>
        private TerminalListItem SelectedTerminal = null;
        /// <summary>
        /// Set by the model combo's SelectedValueChanged handler. The create-confirm handler reads
        /// its Name and Id for the insert and for the configuration.
        /// </summary>
        private ModelListItem SelectedModel = null;
        
        public TerminalRegisterForm()
        {
            InitializeComponent();

            // All five pages are registered before four of them are detached, so the dictionary
            // can still reach pages that are not in the TabControl.
            pages.Add("START", tabPage1);
            pages.Add("LOKAL", tabPage2);
            pages.Add("REMOTE", tabPage3);
            pages.Add("TERMINAL", tabPage4);
            pages.Add("REG1", tabPage5);

            // Leaves only tabPage1 (START) attached, which matches the single History entry pushed
            // at the end of the constructor.
            tabControl1.TabPages.Remove(tabPage2);
            tabControl1.TabPages.Remove(tabPage3);
            tabControl1.TabPages.Remove(tabPage4);
            tabControl1.TabPages.Remove(tabPage5);
            
            btnShutdown.Click += (object sender, EventArgs args) =>
            {
                Valnezo.Machine.Shutdown();
            };

            // Loads the company list and moves to the REMOTE page. LOOP marks success and DO_ERROR
            // marks Cancel, so the do/while repeats only after an error where the user chose
            // Retry.
            btnGoOnline.Click += (object sender, EventArgs args) =>
            {

                bool LOOP = false;
                bool DO_ERROR = false;
                do
                {
                    /** Get companies from BRANELORServer */
                    cmbCompany.Items.Clear();
                    try
                    {
                        // Each entry's key is parsed as a UInt16 id and its value becomes the
                        // display name. For example, a key of "12" with the value "Acme" gives an
                        // item with Id 12. A key that is not a number, or that is above 65535,
                        // throws and leads to the retry prompt.
                        foreach (KeyValuePair<string, string> p in Valnezo.Api.Companies.List)
                        {
                            this.cmbCompany.Items.Add(new CompanyListItem(p.Value, UInt16.Parse(p.Key)));
                        }
                        cmbCompany.Focus();
                        /** Stop looping */
                        LOOP = true;
                    }
                    catch
                    {
                        // On Retry the loop runs again, and the Clear call empties the combo
                        // first, so a failed partial load leaves no duplicates behind.
                        if (MessageBox.Show(this, "Beim Abfragen der Unternehmen trat ein Fehler auf.\n\nErneut versuchen?", "Fehler", MessageBoxButtons.RetryCancel, MessageBoxIcon.Exclamation) == DialogResult.Cancel)
                        {
                            DO_ERROR = true;
                        }
                    }
                } while (!LOOP && !DO_ERROR);

                if (DO_ERROR) return;

                /** Go to the next page */
                GoToPage(pages["REMOTE"]);
                // Shows the company controls but keeps the password box and the confirm button
                // disabled. They are enabled only when a company is selected, so SelectedCompany
                // is set before confirm can run.
                this.lblCompany.Visible =
                    lblPassword.Visible =
                    txtPassword.Visible =
                    cmbCompany.Visible =
                    btnCompanyConfirm.Visible = true;
                txtPassword.Enabled = btnCompanyConfirm.Enabled = false;
                this.lblCompanyWait.Visible = false;
            };

            // Selecting a company enables the password entry and the confirm button and records
            // the chosen item.
            cmbCompany.SelectedIndexChanged += (object sender, EventArgs args) =>
            {
                txtPassword.Enabled = btnCompanyConfirm.Enabled = true;
                SelectedCompany = (CompanyListItem)cmbCompany.SelectedItem;
            };


            // Phase one checks the password and stores the credentials, license flags and company
            // identity. Phase two loads that company's terminals and shows the TERMINAL page.
            btnCompanyConfirm.Click += (object sender, EventArgs args) =>
            {
                /** Confirm password with that one stored within the BRANELORServer, get the database credentials if correct.*/
                bool LOOP = false;
                bool DO_ERROR = false;
                do
                {
                    // Only WrongPasswordException is caught here. Any other exception thrown by
                    // the API call or by the parsing below leaves this handler without showing a
                    // prompt.
                    try
                    {
                        Dictionary<string, string> ret = Valnezo.Api.Companies.Get(SelectedCompany.Id.ToString(), txtPassword.Text);

                        // If the credentials fail, Retry loops back and calls Companies.Get again
                        // with the current password, so the whole lookup repeats and not just the
                        // connection test.
                        if (!Valnezo.RemoteDatabase.Setup.TryAndSaveCredentials(ret["db_server"], ret["db_user"], ret["db_pass"], ret["db_name"]))
                        {
                            DO_ERROR = (MessageBox.Show(this, "Die Datenbankverbindung konnte nicht hergestellt werden.\n\nErneut versuchen?", "Fehler", MessageBoxButtons.RetryCancel, MessageBoxIcon.Exclamation) == DialogResult.Cancel);
                            if (DO_ERROR) return;
                        }
                        else
                        {
                            // load license
                            Valnezo.Configuration.License.featuresLieferschein = Int32.Parse(ret["features_lieferschein"]) > 0;
                            // Each license flag is true when its returned value parses to a number
                            // greater than zero. For example, "1" or "3" gives true, and "0" gives
                            // false. A missing key or a value that is not a number throws.
                            Valnezo.Configuration.License.featuresSignpad = Int32.Parse(ret["features_signpad"]) > 0;
                            Valnezo.Configuration.License.featuresSammelrechnung = Int32.Parse(ret["features_sammelrechnung"]) > 0;
                            Valnezo.Configuration.License.featuresSync = Int32.Parse(ret["features_sync"]) > 0;
                            Valnezo.Configuration.License.featuresOnlineshop = Int32.Parse(ret["features_onlineshop"]) > 0;
                            Valnezo.Configuration.License.featuresDiscounts = Int32.Parse(ret["features_discounts"]) > 0;
                            Valnezo.Configuration.License.featuresAutomaticBilling = Int32.Parse(ret["features_automatic_billing"]) > 0;
                            Valnezo.Configuration.License.featuresLinkedCustomers = Int32.Parse(ret["features_linked_customers"]) > 0;
                            Valnezo.Configuration.License.featuresRfid = Int32.Parse(ret["features_rfid"]) > 0;
                            Valnezo.Configuration.License.featuresCardPayment = Int32.Parse(ret["features_card_payment"]) > 0;
                            Valnezo.Configuration.License.featuresContinousMixing = Int32.Parse(ret["features_continous_mixing"]) > 0;
                            Valnezo.Configuration.License.features_copy_count = Int32.Parse(ret["features_copy_count"]) > 0;
                            Valnezo.Configuration.License.features_document_export = Int32.Parse(ret["features_document_export"]) > 0;
                            Valnezo.Configuration.License.features_bill_journal = Int32.Parse(ret["features_bill_journal"]) > 0;
                            Valnezo.Configuration.License.features_order_journal = Int32.Parse(ret["features_order_journal"]) > 0;
                            Valnezo.Configuration.License.features_journal_export = Int32.Parse(ret["features_journal_export"]) > 0;
                            Valnezo.Configuration.License.features_custom_articles = Int32.Parse(ret["features_custom_articles"]) > 0;
                            Valnezo.Configuration.License.features_backup_manager = Int32.Parse(ret["features_backup_manager"]) > 0;

                            // The company password and id are stored only after the database
                            // credentials were accepted and the license flags were set.
                            Valnezo.Configuration.Terminal.companyPassword = txtPassword.Text;
                            Valnezo.Configuration.Terminal.companyId = (int)SelectedCompany.Id;

                            LOOP = true;
                        }
                    }
                    catch (Valnezo.Api.Companies.WrongPasswordException)
                    {
                        if (MessageBox.Show(this, "Das eingegebene Passwort ist nicht korrekt.\n\nErneut versuchen?", "Fehler", MessageBoxButtons.RetryCancel, MessageBoxIcon.Exclamation) == DialogResult.Cancel)
                        {
                            DO_ERROR = true;
                            return;
                        }
                    }
                } while (!LOOP);



                // Phase two reuses DO_ERROR, which is reset here because the phase-one loop only
                // ends with it false or by returning.
                bool FETCH = false;
                DO_ERROR = false;
                do
                {
                    // Cleared on every attempt, so a read that fails partway through leaves no
                    // half-filled list before the retry.
                    cmbTerminal.Items.Clear();
                    try
                    {

                        /** Get terminals that belong to that company. Only terminals that are enabled are selectable as there might be already "in work" terminals.*/

                        using (MySql.Data.MySqlClient.MySqlConnection conn = Valnezo.RemoteDatabase.Manager.NewConnection)
                        {
                            // The LEFT JOIN keeps terminals whose model_id has no match in models.
                            // For those rows the model column is NULL, so reading it throws and
                            // model stays "" below. Rows are filtered by company_id alone.
                            using (MySql.Data.MySqlClient.MySqlCommand cmd = new MySql.Data.MySqlClient.MySqlCommand("SELECT terminal.*, models.name AS model FROM terminal LEFT JOIN models ON models.id = terminal.model_id WHERE terminal.company_id = @company", conn))
                            {
                                cmd.Parameters.AddWithValue("@company", SelectedCompany.Id);
                                using (MySql.Data.MySqlClient.MySqlDataReader rdr = cmd.ExecuteReader())
                                {
                                    while (rdr.Read())
                                    {
                                        /** Read logo aka image from the database (blob) */
                                        Image logo = null;
                                        // A first GetBytes call with a null buffer returns the
                                        // blob length, and the second call reads that many bytes.
                                        // A NULL or unreadable logo, or image data that cannot be
                                        // decoded, leaves logo null.
                                        try {
                                            /** https://stackoverflow.com/a/6181739 */
                                            long retval = rdr.GetBytes(rdr.GetOrdinal("logo"), 0, null, 0, int.MaxValue);
                                            byte[] rawdata = new byte[retval];
                                            retval = rdr.GetBytes(rdr.GetOrdinal("logo"), 0, rawdata, 0, (int)retval);
                                            using (MemoryStream stream = new MemoryStream(rawdata))
                                            {
                                                logo = Image.FromStream(stream);
                                            }
                                        }
                                        catch
                                        {
                                            /** It's ok, because maybe there's no logo stored */
                                            logo = null;
                                        }

                                        /** read keyfile from the database (blob) */
                                        byte[] keyfile = new byte[0];
                                        // The keyfile is read the same way as the logo. If reading
                                        // fails it stays an empty array, never null.
                                        try
                                        {
                                            /** https://stackoverflow.com/a/6181739 */
                                            long retval = rdr.GetBytes(rdr.GetOrdinal("keyfile"), 0, null, 0, int.MaxValue);
                                            byte[] rawdata = new byte[retval];
                                            retval = rdr.GetBytes(rdr.GetOrdinal("keyfile"), 0, rawdata, 0, (int)retval);
                                            keyfile = rawdata;
                                        }
                                        catch
                                        {
                                            //ignore
                                        }

                                        // The optional text and date columns fall back to "", ""
                                        // and DateTime.MinValue when they are NULL or cannot be
                                        // read, so one missing value does not drop the whole row.
                                        string header_text = "";
                                        try
                                        {
                                            header_text = rdr.GetString("header_text");
                                        }
                                        catch
                                        {
                                            //ignore
                                        }

                                        string footer_text = "";
                                        try
                                        {
                                            footer_text = rdr.GetString("footer_text");
                                        }
                                        catch
                                        {
                                            //ignore
                                        }

                                        string model = "";
                                        try
                                        {
                                            model = rdr.GetString("model");
                                        }
                                        catch
                                        {
                                            //ignore
                                        }

                                        DateTime tstamp = DateTime.MinValue;
                                        try
                                        {
                                            tstamp = rdr.GetDateTime("tstamp");
                                        }
                                        catch
                                        {
                                            //ignore
                                        }


                                        /** done reading the blobs */
                                        cmbTerminal.Items.Add(new TerminalListItem(
                                            rdr.GetString("name"),
                                            rdr.GetUInt16("id"),
                                            header_text,
                                            footer_text,
                                            logo,
                                            model,
                                            rdr.GetUInt32("model_id"),
                                            rdr.GetUInt32("number_offset"),
                                            rdr.GetString("number_format"),
                                            rdr.GetUInt32("delivery_offset"),
                                            rdr.GetString("delivery_format"),
                                            rdr.GetUInt32("customer_offset"),
                                            rdr.GetString("customer_format"),
                                            rdr.GetUInt16("terminal_number"),
                                            keyfile,
                                            tstamp
                                            ));
                                    }

                                    // Set only after every row has been read. An exception in a
                                    // required column such as name or number_format aborts the
                                    // whole read and leads to the retry prompt.
                                    FETCH = true;

                                    // close Data Reader
                                    rdr.Close();
                                }
                            }
                            // The connection is handed to Release inside the using block, before
                            // it is disposed.
                            Valnezo.LocalDatabase.Manager.Release(conn);
                        }
                    }
                    catch (Exception)
                    {
                        if (MessageBox.Show(this, "Beim Abfragen der Standorte trat ein Fehler auf.\n\nErneut versuchen?", "Fehler", MessageBoxButtons.RetryCancel, MessageBoxIcon.Exclamation) == DialogResult.Cancel)
                        {
                            DO_ERROR = true;
                        }
                    }
                } while (!FETCH && !DO_ERROR);

                // Cancel ends the handler while the REMOTE page is still shown, so the user can
                // change the password or go back.
                if (DO_ERROR) return;

                /** Go to the next page */
                GoToPage(pages["TERMINAL"]);
                this.lblTerminal.Visible = cmbTerminal.Visible = btnTerminalCreate.Visible = btnTerminalConfirm.Visible = true;
                btnTerminalConfirm.Enabled = false;
                lblTerminalWait.Visible = false;
                // When the company has terminals, the first one is preselected and confirm is
                // enabled. With zero terminals the user can only create one or go back.
                if (cmbTerminal.Items.Count > 0)
                {
                    cmbTerminal.SelectedIndex = 0;
                    btnTerminalConfirm.Enabled = true;
                    SelectedTerminal = (TerminalListItem)cmbTerminal.SelectedItem;
                }
                cmbTerminal.Focus();
            };

            // Return and Enter on the terminal list act like the confirm button.
            cmbTerminal.KeyUp += (object sender, KeyEventArgs args) => { if (args.KeyCode == System.Windows.Forms.Keys.Return || args.KeyCode == System.Windows.Forms.Keys.Enter) btnTerminalConfirm.PerformClick(); };

            cmbTerminal.SelectedIndexChanged += (object sender, EventArgs args) =>
            {
                btnTerminalConfirm.Enabled = true; SelectedTerminal = (TerminalListItem)cmbTerminal.SelectedItem;
            };

            // Stores the chosen terminal id before SyncFromServer(true) runs, then moves to the
            // LOKAL page. SelectedTerminal is non-null here because confirm is enabled only after
            // a terminal is set.
            btnTerminalConfirm.Click += (object sender, EventArgs args) =>
            {
                Valnezo.Configuration.Terminal.terminalId = (int)SelectedTerminal.Id;
                Valnezo.RemoteDatabase.Terminal.Settings.SyncFromServer(true);

                GoToPage(pages["LOKAL"]);
            };

            // Loads all models into the create page's combo, then opens REG1 with confirm disabled
            // until a name and a model are chosen.
            btnTerminalCreate.Click += (object sender, EventArgs args) =>
            {
                /** Get list of available models */
                /** Create new terminal at BRANELORServer with the given model and the selected company */

                bool FETCH = false;
                bool DO_ERROR = false;
                do
                {
                    // Also removes the single placeholder item that InitializeComponent loads from
                    // resources, so only database rows remain.
                    cmbCreateTerminalModel.Items.Clear();
                    try
                    {
                        using (MySql.Data.MySqlClient.MySqlConnection conn = Valnezo.RemoteDatabase.Manager.NewConnection)
                        {
                            using (MySql.Data.MySqlClient.MySqlCommand cmd = new MySql.Data.MySqlClient.MySqlCommand("SELECT id, name FROM models", conn))
                            {
                                using (MySql.Data.MySqlClient.MySqlDataReader rdr = cmd.ExecuteReader())
                                {
                                    while (rdr.Read())
                                    {
                                        this.cmbCreateTerminalModel.Items.Add(new ModelListItem(rdr.GetString("name"), rdr.GetUInt16("id")));
                                    }
                                    FETCH = true;
                                    rdr.Close();
                                }
                            }
                            Valnezo.LocalDatabase.Manager.Release(conn);
                        }
                    }
                    catch
                    {
                        if (MessageBox.Show(this, "Beim Abfragen der Modelle trat ein Fehler auf.\n\nErneut versuchen?", "Fehler", MessageBoxButtons.RetryCancel, MessageBoxIcon.Exclamation) == DialogResult.Cancel)
                        {
                            DO_ERROR = true;
                        }
                    }
                } while (!FETCH && !DO_ERROR);

                if (DO_ERROR) return;
                // GoToPage pushes REG1 on top of TERMINAL, so Back from REG1 returns to the
                // terminal list.
                GoToPage(pages["REG1"]);
                btnCreateTerminalConfirm.Enabled = false;
            };

            // Confirm is enabled only when the name has a non-whitespace character and a model is
            // selected. The same rule is repeated in the name's TextChanged handler, so either
            // input can complete the condition.
            cmbCreateTerminalModel.SelectedValueChanged += (object sender, EventArgs args) =>
            {
                btnCreateTerminalConfirm.Enabled = (!string.IsNullOrWhiteSpace(txtCreateTerminalName.Text) && cmbCreateTerminalModel.SelectedIndex >= 0);
                SelectedModel = (ModelListItem)cmbCreateTerminalModel.SelectedItem;
            };

            txtCreateTerminalName.TextChanged += (object sender, EventArgs args) =>
            {
                btnCreateTerminalConfirm.Enabled = (!string.IsNullOrWhiteSpace(txtCreateTerminalName.Text) && cmbCreateTerminalModel.SelectedIndex >= 0);
            };

            // Inserts a new terminal row for the selected company and model, then stores its data
            // in the configuration and opens the LOKAL page.
            btnCreateTerminalConfirm.Click += (object sender, EventArgs args) =>
            {
                /** Create terminal at BRANELORServer at save credentials */

                bool DO_ERROR = false;
                // -1 marks that no insert has succeeded yet. LastInsertedId replaces it with the
                // new auto-increment id, which ends the loop.
                long uid = -1;
                do
                {
                    cmbCompany.Items.Clear();
                    try
                    {
                        using (MySql.Data.MySqlClient.MySqlConnection conn = Valnezo.RemoteDatabase.Manager.NewConnection)
                        {
                            using (MySql.Data.MySqlClient.MySqlCommand cmd = new MySql.Data.MySqlClient.MySqlCommand("INSERT INTO terminal SET company_id = @company, name = @name, address = '', model = @model, model_id = @model_id, header_text = '', footer_text = ''", conn))
                            {
                                cmd.Parameters.AddWithValue("@company", this.SelectedCompany.Id);
                                // The name is trimmed before it is stored. The same trimmed text
                                // is saved to the configuration below, so " Kasse 1 " is stored as
                                // "Kasse 1" in both places.
                                cmd.Parameters.AddWithValue("@name", txtCreateTerminalName.Text.Trim());
                                cmd.Parameters.AddWithValue("@model", SelectedModel.Name);
                                cmd.Parameters.AddWithValue("@model_id", SelectedModel.Id);
                                cmd.Prepare();
                                cmd.ExecuteNonQuery();
                                uid = cmd.LastInsertedId;
                            }
                            Valnezo.LocalDatabase.Manager.Release(conn);
                        }
                    }
                    catch
                    {
                        if (MessageBox.Show(this, "Beim Speichern des Standorts trat ein Fehler auf.\n\nErneut versuchen?", "Fehler", MessageBoxButtons.RetryCancel, MessageBoxIcon.Exclamation) == DialogResult.Cancel)
                        {
                            DO_ERROR = true;
                        }
                    }
                } while (uid < 0 && !DO_ERROR);

                if (DO_ERROR) return;

                // These configuration values describe the new terminal directly, because no
                // SyncFromServer call runs on this path.
                Valnezo.Configuration.Terminal.terminalId = (int)uid;
                Valnezo.Configuration.Terminal.terminalAdress = "";
                Valnezo.Configuration.Terminal.terminalName = txtCreateTerminalName.Text.Trim();
                Valnezo.Configuration.Terminal.companyId = (int)SelectedCompany.Id;
                Valnezo.Configuration.Terminal.terminalModel = this.SelectedModel.Name;
                Valnezo.Configuration.Terminal.modelId = (int)this.SelectedModel.Id;

                GoToPage(pages["LOKAL"]);
            };
            // KeyPreview lets the form see key events before its controls. The Enter handlers
            // below are attached to the controls themselves.
            KeyPreview = true;
            // Enter in the password box triggers the company confirm, which runs the full check
            // and then loads the terminals.
            txtPassword.KeyUp += (object sender, KeyEventArgs args) => { if (args.KeyCode == System.Windows.Forms.Keys.Return || args.KeyCode == System.Windows.Forms.Keys.Enter) { btnCompanyConfirm.PerformClick(); } };
            
            // Last step on both paths (choose or create). It writes the settings with
            // SyncToServer(true), sets DialogResult to OK and closes the form.
            btnOfflineConfirm.Click += (object sender, EventArgs args) =>
            {
                /** Write terminal info */
                Valnezo.RemoteDatabase.Terminal.Settings.SyncToServer(true);
                
                /** Resume */
                this.DialogResult = System.Windows.Forms.DialogResult.OK;
                this.Close();
            };

            // Each Back button pops exactly one page. From LOKAL this returns to TERMINAL or REG1,
            // depending on which path led there.
            btnOfflineBack.Click += (Object sender, EventArgs args) => { GoBack(); };
            btnCreateTerminalBack.Click += (Object sender, EventArgs args) => { GoBack(); };
            btnTerminalBack.Click += (Object sender, EventArgs args) => { GoBack(); };
            btnCompanyBack.Click += (Object sender, EventArgs args) => { GoBack(); };

            // DialogResult starts as None, and the designer sets ControlBox to false, so the form
            // returns OK only through btnOfflineConfirm.
            this.TopMost = true;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.DialogResult = DialogResult.None;
            this.txtPassword.UseSystemPasswordChar = true;
            // Seeds History with the START page, which is the page left attached after the
            // removals above.
            History.Push(pages["START"]);
        }


        /// <summary>
        /// Returns to the page below the top of History. When only START is left (Count 1), it does
        /// nothing.
        /// </summary>
        protected void GoBack()
        {
            if (this.History.Count > 1)
            {
                TabPage currentPage = History.Pop();
                TabPage previousPage = History.Peek();
                // The previous page is re-attached and selected before the current one is detached
                // (under Mono a TabControl left without pages fails, and an added page stays hidden
                // until selected), keeping the rule of one visible tab.
                tabControl1.TabPages.Add(previousPage);
                tabControl1.SelectedTab = previousPage;
                tabControl1.TabPages.Remove(currentPage);
            }
        }

        /// <summary>
        /// Shows nextPage as the only attached tab and pushes it on History. For example, with
        /// History [START], calling GoToPage(REMOTE) leaves History as [START, REMOTE] and only
        /// REMOTE attached. The current page is taken from History.Peek, so History must match the
        /// attached tab before the call.
        /// </summary>
        protected void GoToPage(TabPage nextPage)
        {
            TabPage currentPage = History.Peek();
            // As in GoBack, the new page is attached and selected before the old one is removed,
            // so the control always has at least one page.
            this.tabControl1.TabPages.Add(nextPage);
            this.tabControl1.SelectedTab = nextPage;
            this.tabControl1.TabPages.Remove(currentPage);
            History.Push(nextPage);
        }

        /// <summary>
        /// label2_Click, label3_Click and label6_Click all open the same format help through
        /// ShowFormatDialog.
        /// </summary>
        private void label2_Click(object sender, EventArgs e)
        {
            ShowFormatDialog();
        }

        /// <summary>
        /// Shows a fixed German help text about the number format codes. It lists the %
        /// placeholders for digits, year, month and day, and says which of them reset the running
        /// number to its offset value.
        /// </summary>
        private void ShowFormatDialog()
        {
            MessageBox.Show(this,
@"Kunden- und Quittungsnummern können aus folgenden Formatzeichenfolgen zusammengesetzt werden:

%1 ... %9 - Letzte 1-9 Ziffern der fortlaufenden Nummer
%Y - Aktuelles Jahr
%M - Aktueller Monat (2stellige Zahl)
%MM - Aktueller Monat (3stelliges Buchstabenkürzel)
%D - Aktueller Tag des Monats (2stelluge Zahl)

Der Nummernkreis wird abhängig vom vorhandensein einer der obigen Zeichenfolgen regelmäßig auf den Offset-Wert zurückgesetzt:

%Y - beim ersten Erstellen nach Jahreswechsel
%M/%MM - beim ersten Erstellen nach Monatswechsel
%D - beim ersten Erstellen nach Mitternacht

Die Erstellung erfolgt bei der Lieferscheinnummer beim Kauf, bei der Quittungsnummer nach Rechnungsdruck und bei der Kundennummer nach Erfassung eines neuen Kunden.

Alle nicht genannten Kürzel werden unverändert ausgegeben.", 
"Nummernformat", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        private void label3_Click(object sender, EventArgs e)
        {
            ShowFormatDialog();
        }

        private void label6_Click(object sender, EventArgs e)
        {
            ShowFormatDialog();
        }
        #region Nicht-generiert

        #region Codegeneriert
        /// <summary>
/// Clean up any resources being used.
/// </summary>
/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components stays null unless the designer adds components that need it, so usually
            // only base.Dispose has work to do.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Windows Form-Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TerminalRegisterForm));
            this.lblStartHeadline = new System.Windows.Forms.Label();
            this.btnGoOnline = new System.Windows.Forms.Button();
            this.btnShutdown = new System.Windows.Forms.Button();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.label1 = new System.Windows.Forms.Label();
            this.btnOfflineBack = new System.Windows.Forms.Button();
            this.btnOfflineConfirm = new System.Windows.Forms.Button();
            this.lblOfflineHEadline = new System.Windows.Forms.Label();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.btnCompanyBack = new System.Windows.Forms.Button();
            this.btnCompanyConfirm = new System.Windows.Forms.Button();
            this.txtPassword = new System.Windows.Forms.TextBox();
            this.lblPassword = new System.Windows.Forms.Label();
            this.lblCompany = new System.Windows.Forms.Label();
            this.cmbCompany = new System.Windows.Forms.ComboBox();
            this.lblCompanyWait = new System.Windows.Forms.Label();
            this.lblCompanyHeadline = new System.Windows.Forms.Label();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.btnTerminalBack = new System.Windows.Forms.Button();
            this.btnTerminalCreate = new System.Windows.Forms.Button();
            this.btnTerminalConfirm = new System.Windows.Forms.Button();
            this.lblTerminal = new System.Windows.Forms.Label();
            this.cmbTerminal = new System.Windows.Forms.ComboBox();
            this.lblTerminalWait = new System.Windows.Forms.Label();
            this.lblTerminalHeadline = new System.Windows.Forms.Label();
            this.tabPage5 = new System.Windows.Forms.TabPage();
            this.btnCreateTerminalBack = new System.Windows.Forms.Button();
            this.btnCreateTerminalConfirm = new System.Windows.Forms.Button();
            this.lblCreateTerminalWarning = new System.Windows.Forms.Label();
            this.cmbCreateTerminalModel = new System.Windows.Forms.ComboBox();
            this.lblCreateTerminalModel = new System.Windows.Forms.Label();
            this.txtCreateTerminalName = new System.Windows.Forms.TextBox();
            this.lblCreateTerminalHeadline = new System.Windows.Forms.Label();
            this.lblCreateTerminalName = new System.Windows.Forms.Label();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.tabPage4.SuspendLayout();
            this.tabPage5.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblStartHeadline
            // 
            resources.ApplyResources(this.lblStartHeadline, "lblStartHeadline");
            this.lblStartHeadline.Name = "lblStartHeadline";
            // 
            // btnGoOnline
            // 
            resources.ApplyResources(this.btnGoOnline, "btnGoOnline");
            this.btnGoOnline.Name = "btnGoOnline";
            this.btnGoOnline.UseVisualStyleBackColor = true;
            // 
            // btnShutdown
            // 
            resources.ApplyResources(this.btnShutdown, "btnShutdown");
            this.btnShutdown.Name = "btnShutdown";
            this.btnShutdown.UseVisualStyleBackColor = true;
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Controls.Add(this.tabPage3);
            this.tabControl1.Controls.Add(this.tabPage4);
            this.tabControl1.Controls.Add(this.tabPage5);
            resources.ApplyResources(this.tabControl1, "tabControl1");
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.lblStartHeadline);
            this.tabPage1.Controls.Add(this.btnShutdown);
            this.tabPage1.Controls.Add(this.btnGoOnline);
            resources.ApplyResources(this.tabPage1, "tabPage1");
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.label1);
            this.tabPage2.Controls.Add(this.btnOfflineBack);
            this.tabPage2.Controls.Add(this.btnOfflineConfirm);
            this.tabPage2.Controls.Add(this.lblOfflineHEadline);
            resources.ApplyResources(this.tabPage2, "tabPage2");
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // btnOfflineBack
            // 
            resources.ApplyResources(this.btnOfflineBack, "btnOfflineBack");
            this.btnOfflineBack.Name = "btnOfflineBack";
            this.btnOfflineBack.UseVisualStyleBackColor = true;
            // 
            // btnOfflineConfirm
            // 
            resources.ApplyResources(this.btnOfflineConfirm, "btnOfflineConfirm");
            this.btnOfflineConfirm.Name = "btnOfflineConfirm";
            this.btnOfflineConfirm.UseVisualStyleBackColor = true;
            // 
            // lblOfflineHEadline
            // 
            resources.ApplyResources(this.lblOfflineHEadline, "lblOfflineHEadline");
            this.lblOfflineHEadline.Name = "lblOfflineHEadline";
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.btnCompanyBack);
            this.tabPage3.Controls.Add(this.btnCompanyConfirm);
            this.tabPage3.Controls.Add(this.txtPassword);
            this.tabPage3.Controls.Add(this.lblPassword);
            this.tabPage3.Controls.Add(this.lblCompany);
            this.tabPage3.Controls.Add(this.cmbCompany);
            this.tabPage3.Controls.Add(this.lblCompanyWait);
            this.tabPage3.Controls.Add(this.lblCompanyHeadline);
            resources.ApplyResources(this.tabPage3, "tabPage3");
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // btnCompanyBack
            // 
            resources.ApplyResources(this.btnCompanyBack, "btnCompanyBack");
            this.btnCompanyBack.Name = "btnCompanyBack";
            this.btnCompanyBack.UseVisualStyleBackColor = true;
            // 
            // btnCompanyConfirm
            // 
            resources.ApplyResources(this.btnCompanyConfirm, "btnCompanyConfirm");
            this.btnCompanyConfirm.Name = "btnCompanyConfirm";
            this.btnCompanyConfirm.UseVisualStyleBackColor = true;
            // 
            // txtPassword
            // 
            resources.ApplyResources(this.txtPassword, "txtPassword");
            this.txtPassword.Name = "txtPassword";
            // 
            // lblPassword
            // 
            resources.ApplyResources(this.lblPassword, "lblPassword");
            this.lblPassword.Name = "lblPassword";
            // 
            // lblCompany
            // 
            resources.ApplyResources(this.lblCompany, "lblCompany");
            this.lblCompany.Name = "lblCompany";
            // 
            // cmbCompany
            // 
            this.cmbCompany.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.cmbCompany.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbCompany.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCompany.FormattingEnabled = true;
            resources.ApplyResources(this.cmbCompany, "cmbCompany");
            this.cmbCompany.Name = "cmbCompany";
            // 
            // lblCompanyWait
            // 
            resources.ApplyResources(this.lblCompanyWait, "lblCompanyWait");
            this.lblCompanyWait.Name = "lblCompanyWait";
            // 
            // lblCompanyHeadline
            // 
            resources.ApplyResources(this.lblCompanyHeadline, "lblCompanyHeadline");
            this.lblCompanyHeadline.Name = "lblCompanyHeadline";
            // 
            // tabPage4
            // 
            this.tabPage4.Controls.Add(this.btnTerminalBack);
            this.tabPage4.Controls.Add(this.btnTerminalCreate);
            this.tabPage4.Controls.Add(this.btnTerminalConfirm);
            this.tabPage4.Controls.Add(this.lblTerminal);
            this.tabPage4.Controls.Add(this.cmbTerminal);
            this.tabPage4.Controls.Add(this.lblTerminalWait);
            this.tabPage4.Controls.Add(this.lblTerminalHeadline);
            resources.ApplyResources(this.tabPage4, "tabPage4");
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.UseVisualStyleBackColor = true;
            // 
            // btnTerminalBack
            // 
            resources.ApplyResources(this.btnTerminalBack, "btnTerminalBack");
            this.btnTerminalBack.Name = "btnTerminalBack";
            this.btnTerminalBack.UseVisualStyleBackColor = true;
            // 
            // btnTerminalCreate
            // 
            resources.ApplyResources(this.btnTerminalCreate, "btnTerminalCreate");
            this.btnTerminalCreate.Name = "btnTerminalCreate";
            this.btnTerminalCreate.UseVisualStyleBackColor = true;
            // 
            // btnTerminalConfirm
            // 
            resources.ApplyResources(this.btnTerminalConfirm, "btnTerminalConfirm");
            this.btnTerminalConfirm.Name = "btnTerminalConfirm";
            this.btnTerminalConfirm.UseVisualStyleBackColor = true;
            // 
            // lblTerminal
            // 
            resources.ApplyResources(this.lblTerminal, "lblTerminal");
            this.lblTerminal.Name = "lblTerminal";
            // 
            // cmbTerminal
            // 
            this.cmbTerminal.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.cmbTerminal.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbTerminal.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTerminal.FormattingEnabled = true;
            resources.ApplyResources(this.cmbTerminal, "cmbTerminal");
            this.cmbTerminal.Name = "cmbTerminal";
            // 
            // lblTerminalWait
            // 
            resources.ApplyResources(this.lblTerminalWait, "lblTerminalWait");
            this.lblTerminalWait.Name = "lblTerminalWait";
            // 
            // lblTerminalHeadline
            // 
            resources.ApplyResources(this.lblTerminalHeadline, "lblTerminalHeadline");
            this.lblTerminalHeadline.Name = "lblTerminalHeadline";
            // 
            // tabPage5
            // 
            this.tabPage5.Controls.Add(this.btnCreateTerminalBack);
            this.tabPage5.Controls.Add(this.btnCreateTerminalConfirm);
            this.tabPage5.Controls.Add(this.lblCreateTerminalWarning);
            this.tabPage5.Controls.Add(this.cmbCreateTerminalModel);
            this.tabPage5.Controls.Add(this.lblCreateTerminalModel);
            this.tabPage5.Controls.Add(this.txtCreateTerminalName);
            this.tabPage5.Controls.Add(this.lblCreateTerminalHeadline);
            this.tabPage5.Controls.Add(this.lblCreateTerminalName);
            resources.ApplyResources(this.tabPage5, "tabPage5");
            this.tabPage5.Name = "tabPage5";
            this.tabPage5.UseVisualStyleBackColor = true;
            // 
            // btnCreateTerminalBack
            // 
            resources.ApplyResources(this.btnCreateTerminalBack, "btnCreateTerminalBack");
            this.btnCreateTerminalBack.Name = "btnCreateTerminalBack";
            this.btnCreateTerminalBack.UseVisualStyleBackColor = true;
            // 
            // btnCreateTerminalConfirm
            // 
            resources.ApplyResources(this.btnCreateTerminalConfirm, "btnCreateTerminalConfirm");
            this.btnCreateTerminalConfirm.Name = "btnCreateTerminalConfirm";
            this.btnCreateTerminalConfirm.UseVisualStyleBackColor = true;
            // 
            // lblCreateTerminalWarning
            // 
            resources.ApplyResources(this.lblCreateTerminalWarning, "lblCreateTerminalWarning");
            this.lblCreateTerminalWarning.ForeColor = System.Drawing.Color.DarkRed;
            this.lblCreateTerminalWarning.Name = "lblCreateTerminalWarning";
            // 
            // cmbCreateTerminalModel
            // 
            this.cmbCreateTerminalModel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCreateTerminalModel.FormattingEnabled = true;
            this.cmbCreateTerminalModel.Items.AddRange(new object[] {
            resources.GetString("cmbCreateTerminalModel.Items")});
            resources.ApplyResources(this.cmbCreateTerminalModel, "cmbCreateTerminalModel");
            this.cmbCreateTerminalModel.Name = "cmbCreateTerminalModel";
            // 
            // lblCreateTerminalModel
            // 
            resources.ApplyResources(this.lblCreateTerminalModel, "lblCreateTerminalModel");
            this.lblCreateTerminalModel.Name = "lblCreateTerminalModel";
            // 
            // txtCreateTerminalName
            // 
            resources.ApplyResources(this.txtCreateTerminalName, "txtCreateTerminalName");
            this.txtCreateTerminalName.Name = "txtCreateTerminalName";
            // 
            // lblCreateTerminalHeadline
            // 
            resources.ApplyResources(this.lblCreateTerminalHeadline, "lblCreateTerminalHeadline");
            this.lblCreateTerminalHeadline.Name = "lblCreateTerminalHeadline";
            // 
            // lblCreateTerminalName
            // 
            resources.ApplyResources(this.lblCreateTerminalName, "lblCreateTerminalName");
            this.lblCreateTerminalName.Name = "lblCreateTerminalName";
            // 
            // TerminalRegisterForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ControlBox = false;
            this.Controls.Add(this.tabControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "TerminalRegisterForm";
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            this.tabPage3.ResumeLayout(false);
            this.tabPage3.PerformLayout();
            this.tabPage4.ResumeLayout(false);
            this.tabPage4.PerformLayout();
            this.tabPage5.ResumeLayout(false);
            this.tabPage5.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        #endregion
        #endregion
    }
}
