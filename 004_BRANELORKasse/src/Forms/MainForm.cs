/*
 * The main window of the point-of-sale application. It switches between the login, checkout,
 * product and customer panels when the main menu reports a selection, and it swaps the main menu
 * for the checkout menu on request. Progress reported by other code appears in its status bar. On
 * construction it refreshes the license feature flags from the remote company record and starts a
 * one-second timer that checks for open bills once per calendar day. Once the form is shown, it
 * starts a 30-second timer that syncs the tables on a background thread, guarded by the static
 * syncing flag.
 */
using BRANELOR.Kasse.Properties;
using KasseAdministration;
using Valnezo;
using Valnezo.Api;
using Valnezo.Bills;
using static Valnezo.Configuration;
using Valnezo.Forms;
using Valnezo.LocalDatabase.Tables;
using Valnezo.RemoteDatabase.Terminal;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace BRANELOR.Kasse.Forms
{
    public sealed partial class MainForm : Form, ProgressHandlingFormInterface
    {
        /// <summary>
        /// The four content panels that ShowPanel toggles; after each call only the target among
        /// them is visible.
        /// </summary>
        private readonly List<Control> panels;
        private Timer syncTimer;
        private Timer billTimer;
        /// <summary>
        /// Set before the sync thread starts and cleared when it finishes, so timer ticks that
        /// arrive during a running sync return at once. It is volatile because the worker thread
        /// writes it and the UI thread reads it.
        /// </summary>
        private static volatile bool syncing = false;

        /// <summary>
        /// Returns early when the last check fell on today's date, unless force is true. For
        /// example, after a check at 08:00 every tick until midnight returns, and the first tick
        /// after midnight runs the check again. The timestamp is stored before Manager is called,
        /// so a check that throws is not repeated that day.
        /// </summary>
        public void CheckForOpenBills(bool force)
        {
            if (Core.lastBillCheck.Date == DateTime.Now.Date && !force)
                return;

            Core.lastBillCheck = DateTime.Now;
            Manager.CheckForOpenBills();
        }
        /// <summary>
        /// Non-forced overload, called by the one-second bill timer.
        /// </summary>
        protected void CheckForOpenBills() {
            CheckForOpenBills(false);
        }

        /// <summary>
        /// Reads the company record and sets each feature flag to true for any numeric value above
        /// zero. Any failure is swallowed, such as a failed request, a missing key or non-numeric
        /// text. Flags parsed before the failing field keep their new values, and the rest keep
        /// their old ones.
        /// </summary>
        protected void TryUpdateLicense() {
            try {
                var cData = Companies.Get(Terminal.companyId.ToString(), Terminal.companyPassword);
                License.featuresLieferschein = int.Parse(cData["features_lieferschein"]) > 0;
                License.featuresSignpad = int.Parse(cData["features_signpad"]) > 0;
                License.featuresSammelrechnung = int.Parse(cData["features_sammelrechnung"]) > 0;
                License.featuresSync = int.Parse(cData["features_sync"]) > 0;
                License.featuresOnlineshop = int.Parse(cData["features_onlineshop"]) > 0;
                License.featuresDiscounts = int.Parse(cData["features_discounts"]) > 0;
                License.featuresAutomaticBilling = int.Parse(cData["features_automatic_billing"]) > 0;
                License.featuresLinkedCustomers = int.Parse(cData["features_linked_customers"]) > 0;
                License.featuresRfid = int.Parse(cData["features_rfid"]) > 0;
                License.featuresCardPayment = int.Parse(cData["features_card_payment"]) > 0;
                License.featuresContinousMixing = int.Parse(cData["features_continous_mixing"]) > 0;
                License.features_copy_count = int.Parse(cData["features_copy_count"]) > 0;
                License.features_document_export = int.Parse(cData["features_document_export"]) > 0;
                License.features_bill_journal = int.Parse(cData["features_bill_journal"]) > 0;
                License.features_order_journal = int.Parse(cData["features_order_journal"]) > 0;
                License.features_journal_export = int.Parse(cData["features_journal_export"]) > 0;
                License.features_custom_articles = int.Parse(cData["features_custom_articles"]) > 0;
                License.features_backup_manager = int.Parse(cData["features_backup_manager"]) > 0;
                // Shop domain is taken only if every feature field parsed without error.
                Core.shopDomain = cData["shop_domain"];
            } catch { /* IGNORED */ }
        }


        public MainForm()
        {
            InitializeComponent();
            this.lblVersion.Text = Global.Version + "[" + Global.BuildDate + "]";
            // License flags are refreshed before the timers and event handlers are attached.
            TryUpdateLicense();
            this.picLogo.Image = Global.FromBase64String(Print.logo);

            // Ticks every second, but the date check in CheckForOpenBills limits the real work to
            // once a day.
            this.billTimer = new Timer
            {
                Interval = 1000
            };
            this.billTimer.Tick += delegate (object o, EventArgs e)
            {
                CheckForOpenBills();
            };
            this.billTimer.Start();

            // Beenden shuts the machine down and Abmelden logs out by restarting the application.
            // The other items show their matching content panel.
            mainMenuPanel1.OnMainMenuChange += (object sender, MainMenuItemChangeEventArgs args) =>
            {
                switch (args.Item)
                {
                    case MainMenuItem.Beenden:
                        Machine.Shutdown();
                        break;
                    case MainMenuItem.Abmelden:
                        System.Windows.Forms.Application.Restart();
                        break;
                    case MainMenuItem.Login:
                        ShowPanel(pnlLogin);
                        break;
                    case MainMenuItem.Kasse:
                        ShowPanel(pnlKasse);
                        break;
                    case MainMenuItem.Produkte:
                        ShowPanel(pnlProdukte);
                        break;
                    case MainMenuItem.Kunden:
                        ShowPanel(pnlKunden);
                        break;
                }
            };

            // ShowPanel iterates this list to hide every panel except the target.
            panels = new List<Control> { pnlLogin, pnlKasse, pnlProdukte, pnlKunden };
            WindowState = FormWindowState.Maximized;

            // On first display the menu receives the rights for a null group, since no user has
            // logged in yet, and the bar leaves marquee mode.
            Shown += (object sender, EventArgs args) =>
            {
                mainMenuPanel1.ApplyRights(null);
                progressStatus.Style = ProgressBarStyle.Continuous;
                lblStatus.Text = Resources.MainForm_MainForm_Bereit;
            };
            // Only a successful login changes the current user, the status text and the menu
            // rights; a failed attempt leaves all three as they were.
            pnlLogin.OnLoginPerformed += (object sender, LoginPerformedEventArgs args) =>
            {
                if (args.State)
                {
                    Global.CurrentUser = args.User;
                    lblStatus.Text = string.Format(Resources.MainForm_MainForm_Angemeldet_als___, args.User.Name);
                    mainMenuPanel1.ApplyRights(args.User.Group);
                }
            };

            // This timer and the first sync are started only from the Shown handler, so no sync
            // runs while the form is being constructed.
            syncTimer = new Timer
            {
                Interval = 30000
            };
            syncTimer.Tick += (object sender, EventArgs args) => Sync();
            Shown += (object sender, EventArgs args) =>
            {
                syncTimer.Start();
                Sync();
            };
        }

        /// <summary>
        /// Runs six table syncs one after another on a new thread. Each is wrapped in its own try
        /// block, so one failing sync does not stop the ones after it. At the end it reports a
        /// finished progress message and clears the flag.
        /// </summary>
        public static void Sync()
        {
            try
            {
                if (syncing)
                    return;
                syncing = true;
                new System.Threading.Thread(delegate ()
                {
                    try
                    {
                        Customer.Sync();
                    } catch(System.Exception ex) { }
                    try
                    {
                        Produkt.Sync();
                    }
                    catch (System.Exception ex) { }
                    try
                    {
                        Bestellung.Sync();
                    }
                    catch (System.Exception ex) { }
                    try
                    {
                        Rechnung.Sync();
                    }
                    catch (System.Exception ex) { }
                    try
                    {
                        Model.Sync();
                    }
                    catch (System.Exception ex) { }
                    try
                    {
                        Valnezo.RemoteDatabase.Terminal.Settings.Sync();
                    }
                    catch (System.Exception ex) { }
                    // The finished flag is true, which marks the end of the run rather than an
                    // amount of progress.
                    Global.ProgressForm.ProgressCallback("Sync abgeschlossen", 0, 0, true);
                    syncing = false;
                }).Start();
            }catch { }
        }

        /// <summary>
        /// Makes only the target visible, then resets that panel so it opens in its starting state,
        /// and gives it focus. A target outside the four panels hides all of them and resets none.
        /// </summary>
        private void ShowPanel(Control target)
        {
            foreach (var panel in panels)
            {
                panel.Visible = panel.Equals(target);
            }
            if (target.Equals(pnlLogin)) pnlLogin.Reset();
            if (target.Equals(pnlKasse)) pnlKasse.Reset();
            if (target.Equals(pnlProdukte)) pnlProdukte.Reset();
            if (target.Equals(pnlKunden)) pnlKunden.Reset();
            target.Focus();
        }

        /// <summary>
        /// This method hides the main menu (e.g.: logout, reset etc.) to show the KasseMenuPanel
        /// </summary>
        public void ActivateKasseMenu()
        {
            mainMenuPanel1.Visible = false;
            kasseMenuPanel1.Visible = true;
            kasseMenuPanel1.Reset();
        }

        /// <summary>
        /// This method hides the KasseMenuPanel to show the main menu (e.g.: logout, reset etc.)
        /// </summary>
        public void ActivateMainMenu()
        {
            mainMenuPanel1.Visible = true;
            kasseMenuPanel1.Visible = false;
            // Depends on Global.CurrentUser having been set by a successful login.
            mainMenuPanel1.ApplyRights(Global.CurrentUser.Group);
        }
        internal KasseMenuPanel KasseMenuPanel
        {
            get { return kasseMenuPanel1; }
        }
        public void ProgressCallback(string name, uint total, uint progress)
        {
            ProgressCallback(name, total, progress, false);
        }
        /// <summary>
        /// If progress exceeds total, total is raised to match; for example, 12 of 10 is shown as
        /// 12 of 12. Calls from other threads are re-invoked on the UI thread. Zero of zero while
        /// not finished shows a marquee for work of unknown length, and any other unfinished call
        /// shows a filled bar. A finished call resets the value to zero but leaves the style.
        /// Exceptions are ignored.
        /// </summary>
        public void ProgressCallback(string name, uint total, uint progress, bool finished)
        {
            try
            {
                if (progress > total)
                    total = progress;

                if (this.InvokeRequired)
                {
                    this.Invoke(new ProgressCallbackHandler(ProgressCallback), new object[] { name, total, progress, finished });
                }
                else
                {
                    if (total==0 && progress==0 && !finished)
                    {
                        progressStatus.Minimum = 0;
                        progressStatus.Maximum = 0;
                        progressStatus.Value = 0;
                        progressStatus.Style = ProgressBarStyle.Marquee;

                        lblStatus.Text = name;
                    }
                    else if (!finished)
                    {
                        // Maximum is set before Value, so the new Value is checked against the new
                        // range.
                        progressStatus.Maximum = (int)total;
                        progressStatus.Minimum = 0;
                        progressStatus.Value = (int)progress;
                        progressStatus.Style = ProgressBarStyle.Continuous;

                        lblStatus.Text = name;
                    }
                    else
                    {
                        progressStatus.Value = 0;
                        lblStatus.Text = name;
                    }
                }
            } catch { }
        }
        /// <summary>
        /// Matches the four-argument overload so Invoke can call it on the UI thread.
        /// </summary>
        private delegate void ProgressCallbackHandler(string name, uint total, uint progress, bool finished);

        /// <summary>
        /// When the support dialog closes with Retry, the application restarts.
        /// </summary>
        private void btnSupport_Click(object sender, EventArgs e)
        {
            SupportForm suppf = new SupportForm();
            if (suppf.ShowDialog(this) == DialogResult.Retry) System.Windows.Forms.Application.Restart();
        }

        private void btnAdministration_Click(object sender, EventArgs e)
        {
            // The admin form is disposed once its dialog closes; a Retry result restarts the
            // application.
            using(var admin = new AdminForm())
            {
                if (admin.ShowDialog(this) == DialogResult.Retry) System.Windows.Forms.Application.Restart();
            }
        }
    }
}
