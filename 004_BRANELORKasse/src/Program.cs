/*
 * Starts the register application and keeps its settings in step with local and remote data. Main
 * moves settings from the newest old user.config into Valnezo.Configuration and runs the library's
 * update steps. It then checks the local MySQL schema and makes sure at least one enabled user
 * exists. Next it either shows a terminal registration dialog and reboots, or refreshes terminal
 * settings from the remote database and runs the main window. A "/keygen" argument switches to a
 * key generation form instead. GeneratePasswordHash builds salted SHA-256 strings on the local
 * database server, with NewSalt supplying a random salt.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net.Mail;
using System.Net.Security;
using System.Text;
using System.Windows.Forms;
using System.Xml;

using BRANELOR.Kasse.Forms;
using Valnezo;
using static Valnezo.Configuration;
using Valnezo.Log;

namespace BRANELOR
{
  namespace Kasse
  {

    /// <summary>
    /// Static entry point and shared startup state. Every member is static, so the values set here
    /// live for the whole process.
    /// </summary>
    public static class Program
    {
        public static bool ShowPrintPreview = false;
        /// <summary>
        /// Assigned only in Main, just before Application.Run, on the registered-terminal path. It
        /// stays null during key generation and terminal registration runs. The private setter
        /// keeps other classes from replacing it.
        /// </summary>
        public static Forms.MainForm MainForm { get; private set; }

        /// <summary>
        /// Copies the newest user.config found under LocalApplicationData\BRANELOR into
        /// Valnezo.Configuration, once per machine. Unknown setting names are ignored and names
        /// match case-sensitively.
        /// </summary>
        public static void MigrateProperties()
        {
            // The flag is set only after a full pass without exceptions. If no user.config exists
            // anywhere, or an exception is swallowed by the catch below, the flag stays false and
            // the search runs again on the next start.
            if (!Valnezo.Configuration.Core.migrated)
            {
                try
                {
                    // MinValue means the first file found always wins the first date comparison.
                    // selectedFile stays null when no candidate exists.
                    DateTime fileDate = DateTime.MinValue;
                    FileInfo selectedFile = null;
                    // GetDirectories throws if the BRANELOR folder does not exist. The outer catch
                    // swallows that, so migration is silently retried on later starts.
                    DirectoryInfo d = new DirectoryInfo(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), @"BRANELOR"));

                    // Only user.config files exactly two folder levels below the BRANELOR folder
                    // are considered.
                    foreach (DirectoryInfo dir in d.GetDirectories()) {
                        foreach(DirectoryInfo subDir in dir.GetDirectories())
                        {
                            string configFile = Path.Combine(subDir.FullName, "user.config");

                            if (File.Exists(configFile))
                            {
                                FileInfo cf = new FileInfo(configFile);

                                // The comparison is strictly greater-than, so when two files share
                                // a write time the one enumerated first is kept.
                                if (cf.LastWriteTime > fileDate)
                                {
                                    fileDate = cf.LastWriteTime;
                                    selectedFile = cf;
                                }
                            }                            
                        }
                    }

                    // Returning here skips setting the migrated flag, so a machine without old
                    // settings checks again each time.
                    if (selectedFile == null)
                        return;

                    XmlDocument doc = new XmlDocument();
                    doc.Load(selectedFile.FullName);

                    // Only the first element with this tag is read. Each child must carry name and
                    // serializeAs attributes and a value child. Otherwise the property access
                    // throws, ending the loop through the outer catch. Settings assigned before
                    // that point stay applied, but migrated stays false.
                    XmlNodeList elemList = doc.GetElementsByTagName("Valnezo.Properties.Settings");

                    if (elemList.Count > 0)
                    {
                        XmlNodeList xnl = elemList[0].ChildNodes;

                        foreach (XmlNode node in xnl)
                        {
                            var name = node.Attributes["name"].Value;
                            var type = node.Attributes["serializeAs"].Value;
                            var value = node.FirstChild.InnerText.Trim();

                            // Every value is parsed into all candidate types up front, and the
                            // switch below picks the one its setting needs. A boolean is true only
                            // for the exact text "True", so "true" becomes false. A failed
                            // TryParse leaves 0, 0F or DateTime.MinValue. Float and DateTime
                            // parsing use the current culture, so the decimal and date separators
                            // depend on the machine's locale.
                            bool b = value == "True"; int i = 0; long l = 0; float f = 0F; DateTime d2 = DateTime.MinValue; byte[] by = new byte[] { };

                            int.TryParse(value, out i);
                            long.TryParse(value, out l);
                            float.TryParse(value, out f);
                            DateTime.TryParse(value, out d2);

                            // Byte-array settings are stored as a base64Binary child of the value
                            // element, and only then is its text decoded. Invalid base64 throws
                            // and aborts the rest of the migration through the outer catch.
                            if (node.FirstChild.ChildNodes.Count > 0 && node.FirstChild.FirstChild.Name == "base64Binary")
                            {
                                by = Convert.FromBase64String(node.FirstChild.FirstChild.InnerText.Trim());
                            }

                            // Setting names match case-sensitively, and names not listed are
                            // skipped without error. The narrowing casts below run in the default
                            // unchecked context. For example, a volumeDecimals of 300 becomes
                            // (byte)300 = 44, and a deliveryNumberOffset of -1 becomes 4294967295.
                            switch (name)
                            {
                                case "volumeUnit": Valnezo.Configuration.Core.volumeUnit = value; break;
                                case "bonPrinter": Valnezo.Configuration.Print.bonPrinter = value; break;
                                case "fusstext": Valnezo.Configuration.Print.fusstext = value; break;
                                case "companyPassword": Valnezo.Configuration.Terminal.companyPassword = value; break;
                                case "apiDomain": Valnezo.Configuration.Core.apiDomain = value; break;
                                case "weightUnit": Valnezo.Configuration.Core.weightUnit = value; break;
                                case "customerNumberFormat": Valnezo.Configuration.Terminal.customerNumberFormat = value; break;
                                case "deliveryNumberFormat": Valnezo.Configuration.Terminal.deliveryNumberFormat = value; break;
                                case "shopDomain": Valnezo.Configuration.Core.shopDomain = value; break;
                                case "companyName": Valnezo.Configuration.Terminal.companyName = value; break;
                                case "orderNumberFormat": Valnezo.Configuration.Terminal.orderNumberFormat = value; break;
                                case "terminalModel": Valnezo.Configuration.Terminal.terminalModel = value; break;
                                case "remoteDatabaseString": Valnezo.Configuration.Core.remoteDatabaseString = value; break;
                                case "terminalName": Valnezo.Configuration.Terminal.terminalName = value; break;
                                case "terminalAdress": Valnezo.Configuration.Terminal.terminalAdress = value; break;
                                case "kopftext": Valnezo.Configuration.Print.kopftext = value; break;
                                case "logo": Valnezo.Configuration.Print.logo = value; break;
                                case "lieferscheinPrinter": Valnezo.Configuration.Print.lieferscheinPrinter = value; break;
                                case "syncUsers": Valnezo.Configuration.Sync.syncUsers = b; break;
                                case "featuresLinkedCustomers": Valnezo.Configuration.License.featuresLinkedCustomers = b; break;
                                case "featuresOnlineshop": Valnezo.Configuration.License.featuresOnlineshop = b; break;
                                case "featuresAutomaticBilling": Valnezo.Configuration.License.featuresAutomaticBilling = b; break;
                                case "canMixAtOnce": Valnezo.Configuration.Terminal.canMixAtOnce = b; break;
                                case "printLieferschein": Valnezo.Configuration.Print.printLieferschein = b; break;
                                case "featuresRfid": Valnezo.Configuration.License.featuresRfid = b; break;
                                case "featuresLieferschein": Valnezo.Configuration.License.featuresLieferschein = b; break;
                                case "featuresSync": Valnezo.Configuration.License.featuresSync = b; break;
                                case "featuresSignpad": Valnezo.Configuration.License.featuresSignpad = b; break;
                                case "forceVersion1Code": Valnezo.Configuration.Terminal.forceVersion1Code = b; break;
                                case "syncBills": Valnezo.Configuration.Sync.syncBills = b; break;
                                case "syncOrders": Valnezo.Configuration.Sync.syncOrders = b; break;
                                case "featuresContinousMixing": Valnezo.Configuration.License.featuresContinousMixing = b; break;
                                case "featuresDiscounts": Valnezo.Configuration.License.featuresDiscounts = b; break;
                                case "featuresSammelrechnung": Valnezo.Configuration.License.featuresSammelrechnung = b; break;
                                case "printBon": Valnezo.Configuration.Print.printBon = b; break;
                                case "featuresCardPayment": Valnezo.Configuration.License.featuresCardPayment = b; break;
                                case "features_order_journal": Valnezo.Configuration.License.features_order_journal = b; break;
                                case "features_copy_count": Valnezo.Configuration.License.features_copy_count = b; break;
                                case "features_backup_manager": Valnezo.Configuration.License.features_backup_manager = b; break;
                                case "features_journal_export": Valnezo.Configuration.License.features_journal_export = b; break;
                                case "features_document_export": Valnezo.Configuration.License.features_document_export = b; break;
                                case "features_bill_journal": Valnezo.Configuration.License.features_bill_journal = b; break;
                                case "features_custom_articles": Valnezo.Configuration.License.features_custom_articles = b; break;
                                // These integer settings take i, so a value outside int range
                                // fails int.TryParse and is stored as 0.
                                case "volumeDecimals": Valnezo.Configuration.Core.volumeDecimals = (byte)i; break;
                                case "standortnummer": Valnezo.Configuration.Terminal.standortnummer = i; break;
                                case "qrcodeVersion": Valnezo.Configuration.Terminal.qrcodeVersion = i; break;
                                case "modelId": Valnezo.Configuration.Terminal.modelId = i; break;
                                case "FailedLoginWaitTime": Valnezo.Configuration.Core.FailedLoginWaitTime = i; break;
                                case "signPadMode": Valnezo.Configuration.Print.signPadMode = i; break;
                                case "deliveryNumberOffset": Valnezo.Configuration.Terminal.deliveryNumberOffset = (uint)i; break;
                                case "terminalId": Valnezo.Configuration.Terminal.terminalId = i; break;
                                case "volumeMaxDecimalsBefore": Valnezo.Configuration.Core.volumeMaxDecimalsBefore = (byte)i; break;
                                case "companyId": Valnezo.Configuration.Terminal.companyId = i; break;
                                // Read from the long parse rather than the int one, so offsets
                                // above int.MaxValue survive. A negative value wraps when cast to
                                // ulong.
                                case "orderNumberOffset": Valnezo.Configuration.Terminal.orderNumberOffset = (ulong)l; break;
                                case "customerNumberOffset": Valnezo.Configuration.Terminal.customerNumberOffset = (uint)i; break;
                                case "maxVolume": Valnezo.Configuration.Terminal.maxVolume = f; break;
                                case "weightFactor": Valnezo.Configuration.Core.weightFactor = f; break;
                                case "volumeFactor": Valnezo.Configuration.Core.volumeFactor = f; break;
                                // The tax rate passes through float first, so it keeps only float
                                // precision. A stored 19 stays 19, but long decimal fractions may
                                // be rounded to about seven significant digits.
                                case "steuersatz": Valnezo.Configuration.Core.steuersatz = (decimal)f; break;
                                // Both timestamps fall back to DateTime.MinValue when the text
                                // does not parse in the current culture.
                                case "lastBillCheck": Valnezo.Configuration.Core.lastBillCheck = d2; break;
                                case "lastTerminalVersion": Valnezo.Configuration.Core.lastTerminalVersion = d2; break;
                                case "keyFile": Valnezo.Configuration.Terminal.keyFile = by; break;
                            }
                        }
                    }

                    // Reached only after every child node was processed. Any exception above skips
                    // this line and leaves migration pending.
                    Valnezo.Configuration.Core.migrated = true;
                }
                catch { }
            }
        }

        /// <summary>
        /// Der Haupteinstiegspunkt für die Anwendung.
        /// </summary>
        [STAThread]
        public static void Main(string[] args)
        {
            // This is logged before any channel is attached in this method, so it reaches only
            // channels the log manager already has.
            Manager.Add("Program.Main", "Startup", Valnezo.Log.Type.Debug);
            // Visual style and text rendering defaults must be set before the first window or
            // message box is created. UpgradeDatabase and the forms below create windows, so these
            // two calls come first.
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(true);

            // Must run before the update checks and every later read of Valnezo.Configuration, so
            // migrated values are already in place.
            MigrateProperties();

            // UpgradeDatabase runs after the library's own update steps, so it sees whatever local
            // schema those steps left behind.
            Valnezo.Global.CheckForUpdates();
            Valnezo.Global.PerformDatabaseUpdate();
            UpgradeDatabase();

            try
            {
                // The batch script is written once into the user profile and then kept as is. It
                // runs only when the marker file at the fixed path exists, and Main blocks until
                // it exits. Any failure is logged and startup continues.
                var p = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), "VBoxResize.bat");

                if (!File.Exists(p))
                {
                    File.WriteAllText(p, "cd \"C:\\Program Files\\Oracle\\VirtualBox Guest Additions\"\r\nstart VBoxTray.exe\r\ntimeout 2\r\ntaskkill / F / IM VBoxTray.exe\r\n");
                }

                if (File.Exists("C:\\debug-kasse.txt"))
                {
                    var pi = new System.Diagnostics.ProcessStartInfo(p);
                    Process p2 = System.Diagnostics.Process.Start(pi);
                    p2.WaitForExit();
                }
            }
            catch (Exception ex)
            {
                Valnezo.Log.Manager.Add("Program.Main", "Exception raised while trying to start Virtual Box Tray Icon", ex, Valnezo.Log.Type.Error);
            }

            // A /keygen argument anywhere in the list opens only the key generation form and ends
            // Main when that form closes. This skips the log file, the remote terminal refresh and
            // the main window.
            foreach (string arg in args)
                if (arg == "/keygen")
                {
                    Valnezo.Log.Manager.Add("Program.Main", "Keygen startup requested", Valnezo.Log.Type.Debug);
                    Application.Run(new Forms.KeygenForm());
                    return;
                }

            try
            {
                // If creating or attaching the file logger fails, the error is logged to existing
                // channels and startup continues without a log file.
                Valnezo.Log.Manager.Add("Program.Main", "Activating log file", Valnezo.Log.Type.Debug);
                FileLogger logger = new FileLogger();
                Valnezo.Log.Manager.AttachChannel(logger);
            }
            catch(Exception ex)
            {
                Valnezo.Log.Manager.Add("Program.Main", "Exception raised while activating log file", ex, Valnezo.Log.Type.Error);
            }

            // rds is read once. All three rewrite checks test this original string and the fixed
            // cutoff d, not the value a previous block may have written.
            string rds = Valnezo.Configuration.Core.remoteDatabaseString;
            DateTime d = new DateTime(2022, 4, 27);

            // Each match rewrites the host part of the remote database string and points the API
            // and shop domains at the new names. It then calls Machine.Reboot, so the new
            // configuration takes effect on the next start.
            if (rds.Contains("old-db1.example") && DateTime.Now > d)
            {
                string rds2 = rds.Replace("old-db1.example", "db.register-vendor.example");
                Valnezo.Configuration.Core.remoteDatabaseString = rds2;
                Valnezo.Configuration.Core.apiDomain = "customers.register-vendor.example";
                Valnezo.Configuration.Core.shopDomain = "shop.register-vendor.example";
                Machine.Reboot();
            }

            if (rds.Contains("203.0.113.6") && DateTime.Now > d)
            {
                string rds2 = rds.Replace("203.0.113.6", "db.register-vendor.example");
                Valnezo.Configuration.Core.remoteDatabaseString = rds2;
                Valnezo.Configuration.Core.apiDomain = "customers.register-vendor.example";
                Valnezo.Configuration.Core.shopDomain = "shop.register-vendor.example";
                Machine.Reboot();
            }

            if (rds.Contains("old-db2.example") && DateTime.Now > d)
            {
                string rds2 = rds.Replace("old-db2.example", "db.register-vendor.example");
                Valnezo.Configuration.Core.remoteDatabaseString = rds2;
                Valnezo.Configuration.Core.apiDomain = "customers.register-vendor.example";
                Valnezo.Configuration.Core.shopDomain = "shop.register-vendor.example";
                Machine.Reboot();
            }

            // Once past the cutoff, the two domains are rewritten on every start, whatever the
            // database string contains.
            if (DateTime.Now > d)
            {
                Valnezo.Configuration.Core.apiDomain = "customers.register-vendor.example";
                Valnezo.Configuration.Core.shopDomain = "shop.register-vendor.example";
            }

            // A terminalId of 0 means this machine has no terminal assigned yet, so registration
            // replaces the normal start.
            if (Valnezo.Configuration.Terminal.terminalId == 0)
            {
                Manager.Add("Program.Main", "No terminal assigned. Opening register window", Valnezo.Log.Type.Debug);
                // While the dialog is shown, Global.CurrentForm points at it. If the user does not
                // confirm with OK, Main returns without clearing that reference and without
                // rebooting, and the application ends.
                using (TerminalRegisterForm form = new TerminalRegisterForm())
                {
                    Valnezo.Global.CurrentForm = form;

                    if (Valnezo.Global.CurrentForm.ShowDialog() != DialogResult.OK)
                        return;
                }
                // After a confirmed registration the reference is cleared. The machine then
                // reboots instead of opening the main window, so the next start takes the else
                // path with the new terminal id.
                Valnezo.Global.CurrentForm = null;

                Manager.Add("Program.Main", "Register form closed. Requesting system reboot", Valnezo.Log.Type.Debug);

                Machine.Reboot();
            }
            else
            {
                try
                {
                    Manager.Add("Program.Main", "Try to fetch terminal information from remote database", Valnezo.Log.Type.Debug);

                    // The connection comes from the remote manager and is handed back through
                    // Release only on the normal path. If an exception occurs, the using block
                    // disposes it and the catch below logs the error. The main window still opens
                    // either way, with the previous settings.
                    using (var conn = Valnezo.RemoteDatabase.Manager.NewConnection)
                    {
                        Manager.Add("Program.Main", "RSQL: SELECT terminal.*, models.name AS model_name, models.minimum_portion, models.maximum_portion, models.qrcode_version FROM terminal INNER JOIN models ON models.id = terminal.model_id WHERE terminal.id = " + Valnezo.Configuration.Terminal.terminalId.ToString(), Valnezo.Log.Type.Debug);
                        using (var cmd = new MySql.Data.MySqlClient.MySqlCommand("SELECT terminal.*, models.name AS model_name, models.minimum_portion, models.maximum_portion, models.qrcode_version FROM terminal INNER JOIN models ON models.id = terminal.model_id WHERE terminal.id = " + Valnezo.Configuration.Terminal.terminalId.ToString(), conn))
                        using (var reader = cmd.ExecuteReader())
                        {
                            // Every returned row is processed. A row changes local settings only
                            // when its timestamp is newer than the last applied one.
                            while (reader.Read())
                            {
                                DateTime lastTs = DateTime.MinValue;

                                try {
                                    lastTs = reader.GetDateTime("tstamp");
                                }
                                catch { }

                                // A missing or NULL tstamp leaves lastTs at MinValue, which is
                                // never newer. Such a row changes nothing, and the local settings
                                // stay as they were.
                                if (lastTs > Valnezo.Configuration.Core.lastTerminalVersion)
                                { 
                                    Manager.Add("Program.Main", "Remote database contains a newer recordset", Valnezo.Log.Type.Debug);

                                    // The timestamp is stored before the fields are read. If one
                                    // of the unguarded reads below throws, the fields set so far
                                    // stay applied, and the same row counts as already applied on
                                    // the next start.
                                    Valnezo.Configuration.Core.lastTerminalVersion = lastTs;

                                    Image image = null;
                                    try
                                    {
                                        // A null buffer makes GetBytes return the field length.
                                        // The second call copies the data. A NULL logo throws, is
                                        // logged, and the logo setting is overwritten with an
                                        // empty string.
                                        var bufferSize = reader.GetBytes(reader.GetOrdinal("logo"), 0, null, 0, int.MaxValue);
                                        var buffer = new byte[bufferSize];
                                        reader.GetBytes(reader.GetOrdinal("logo"), 0, buffer, 0, (int)bufferSize);

                                        // GDI+ needs the source stream to stay open for the
                                        // image's lifetime, so it is not disposed here.
                                        image = Image.FromStream(new MemoryStream(buffer));
                                    }
                                    catch (Exception ex)
                                    {
                                        Manager.Add("Program.Main", "Failed to fetch terminal logo image", ex, Valnezo.Log.Type.Error);
                                    }
                                    // The logo is kept as a base64 string made by Global.ToBase64.
                                    // An empty string means no logo.
                                    Valnezo.Configuration.Print.logo = image == null ? "" : Valnezo.Global.ToBase64(image);

                                    // This uses the same two-step GetBytes read as the logo. On
                                    // any failure the stored key file is replaced by an empty
                                    // array, not left unchanged.
                                    byte[] key = new byte[] { };
                                    try
                                    {
                                        var bufferSize = reader.GetBytes(reader.GetOrdinal("keyfile"), 0, null, 0, int.MaxValue);
                                        var buffer = new byte[bufferSize];
                                        reader.GetBytes(reader.GetOrdinal("keyfile"), 0, buffer, 0, (int)bufferSize);

                                        key = buffer;
                                    }
                                    catch(Exception ex)
                                    {
                                        Manager.Add("Program.Main", "Failed to fetch terminal keyfile", ex, Valnezo.Log.Type.Error);
                                    }
                                    Valnezo.Configuration.Terminal.keyFile = key;

                                    // The header text, footer text and model name each fall back
                                    // to an empty string when their column cannot be read. The
                                    // fallback overwrites the previous local value.
                                    string headerText = "";
                                    try
                                    {
                                        headerText = reader.GetString("header_text");
                                    }
                                    catch(Exception ex)
                                    {
                                        Manager.Add("Program.Main", "Failed to fetch terminal reciept header text", ex, Valnezo.Log.Type.Error);
                                    }
                                    Valnezo.Configuration.Print.kopftext = headerText;

                                    string footerText = "";
                                    try
                                    {
                                        footerText = reader.GetString("footer_text");
                                    }
                                    catch (Exception ex)
                                    {
                                        Manager.Add("Program.Main", "Failed to fetch terminal keyfreciept footer textile", ex, Valnezo.Log.Type.Error);
                                    }
                                    Valnezo.Configuration.Print.fusstext = footerText;

                                    string terminalModel = "";
                                    try
                                    {
                                        terminalModel = reader.GetString("model");
                                    }
                                    catch(Exception ex)
                                    {
                                        Manager.Add("Program.Main", "Failed to fetch terminal model name", ex, Valnezo.Log.Type.Error);
                                    }
                                    Valnezo.Configuration.Terminal.terminalModel = terminalModel;
                                    
                                    // These five reads have no guard of their own. A NULL or type
                                    // mismatch throws to the outer catch after the earlier fields
                                    // were already stored. The casts from uint to int wrap values
                                    // above int.MaxValue. terminal_number is read as a 16-bit
                                    // unsigned value.
                                    Valnezo.Configuration.Terminal.terminalName = reader.GetString("name");
                                    Valnezo.Configuration.Terminal.modelId = (int)reader.GetUInt32("model_id");
                                    Valnezo.Configuration.Terminal.qrcodeVersion = (int)reader.GetUInt32("qrcode_version");
                                    Valnezo.Configuration.Terminal.orderNumberOffset = reader.GetUInt32("number_offset");
                                    Valnezo.Configuration.Terminal.standortnummer = reader.GetUInt16("terminal_number");
                                }
                            }
                            reader.Close();
                        }
                        Valnezo.RemoteDatabase.Manager.Release(conn);
                    }
                }
                catch (Exception ex)
                {
                    Manager.Add("Program.Main", "Failed to fetch terminal information", ex, Valnezo.Log.Type.Error);
                }

                Manager.Add("Program.Main", "Try to open main window", Valnezo.Log.Type.Debug);

                // The main form also becomes Global.ProgressForm before the message loop starts.
                // Application.Run then blocks until that window closes.
                Program.MainForm = new MainForm();
                Valnezo.Global.ProgressForm = Program.MainForm;
                
                Application.Run(Program.MainForm);
            }
        }

        /// <summary>
        /// Copies input to output in 32 KiB chunks until Read returns zero or less. Neither stream
        /// is flushed, closed or rewound, so the caller sets the input position and disposes both
        /// streams.
        /// </summary>
        static void CopyStream(System.IO.Stream input, System.IO.Stream output)
        {
            byte[] buffer = new byte[32768];
            while (true)
            {
                int read = input.Read(buffer, 0, buffer.Length);
                if (read <= 0)
                    return;
                output.Write(buffer, 0, read);
            }
        }
        
        /// <summary>
        /// Makes sure db_version exists and reads the highest local schema version. It then seeds
        /// default groups and an administrator account when no enabled user exists. Failing to
        /// create the table or read the version logs the error and returns early. Any other
        /// exception, including a failed user count, shows an error box and calls
        /// Application.Restart.
        /// </summary>
        static void UpgradeDatabase()
        {
            try
            {
                Manager.Add("Program.Main", "Start database version check", Valnezo.Log.Type.Debug);

                using (MySql.Data.MySqlClient.MySqlConnection conn = Valnezo.LocalDatabase.Manager.NewConnection)
                {
                    try
                    {
                        // Open errors are ignored here, including the case where NewConnection
                        // hands out a connection that is already open. The CREATE TABLE below is
                        // what shows whether the connection works.
                        conn.Open();
                    }
                    catch (Exception)
                    {
                    }

                    uint version = 0;

                    try
                    {
                        Manager.Add("Program.Main", "SQL: CREATE TABLE IF NOT EXISTS `db_version` ( `version` INT(10) UNSIGNED NOT NULL DEFAULT '10') ENGINE = InnoDB", Valnezo.Log.Type.Debug);
                        // Creating the table inserts no row, so the MAX query below returns NULL
                        // until something writes a version.
                        using (var cmd = new MySql.Data.MySqlClient.MySqlCommand("CREATE TABLE IF NOT EXISTS `db_version` ( `version` INT(10) UNSIGNED NOT NULL DEFAULT '10' ) ENGINE = InnoDB", conn))
                            cmd.ExecuteNonQuery();
                    }
                    catch (Exception e)
                    {
                        Manager.Add("Program.Main", "An error occured while executing the database upgrade: COULD NOT PREPARE TABLE", e, Valnezo.Log.Type.Error);

                        return;
                    }

                    try
                    {
                        Manager.Add("Program.Main", "SQL: SELECT MAX(version) FROM db_version", Valnezo.Log.Type.Debug);

                        using (MySql.Data.MySqlClient.MySqlCommand cmd = new MySql.Data.MySqlClient.MySqlCommand("SELECT MAX(version) FROM db_version", conn))
                        {
                            object maxVersion = cmd.ExecuteScalar();

                            // MAX over an empty table gives DBNull, which is replaced by the boxed
                            // int 10. The unboxing cast to uint works only when the driver returns
                            // a boxed UInt32, as for an INT UNSIGNED column. A boxed int such as
                            // that 10 throws, and the catch sets version to 10 anyway.
                            if (maxVersion.GetType() == typeof(DBNull))
                            {
                                maxVersion = 10;
                            }

                            try
                            {
                                version = (uint)maxVersion;
                            }
                            catch
                            {
                                version = 10;
                            }
                        }
                    }
                    catch (Exception e)
                    {
                        Manager.Add("Program.Main", "An error occured while executing the database upgrade: COULD NOT DETERMINE VERSION", e, Valnezo.Log.Type.Error);
                        return;
                    }

                    Manager.Add("Program.Main", "Local database verion is " + version.ToString(), Valnezo.Log.Type.Debug);

                    if (version < 43)
                    {
                    }

                    /* Danach kommt der Test auf funktionierenden Admin-Zugang */

                    long c = 0;

                    // Counts users whose disabled flag is 0. MySQL returns COUNT(*) as a 64-bit
                    // value, which the cast unboxes to long. An exception here has no local
                    // handler and reaches the outer catch, which restarts the application.
                    using (MySql.Data.MySqlClient.MySqlCommand cmd = new MySql.Data.MySqlClient.MySqlCommand("SELECT COUNT(*) FROM  `users` WHERE  `disabled` = @disabled", conn))
                    {
                        cmd.Parameters.AddWithValue("@disabled", 0);

                        object count = cmd.ExecuteScalar();

                        c = (long)count;
                    }

                    // With no enabled user, two groups are created. The first gets all four
                    // permission flags, and the second only the customer and register flags. The
                    // generated id of the first group links the new administrator account.
                    if (c == 0)
                    {
                        long adminGroupId;

                        Manager.Add("Program.Main", "SQL: INSERT INTO `groups` SET `name` = 'Administratoren', `canEinstellungen` = 1, `canKunden` = 1, `canKasse` = 1, `canProdukte` = 1", Valnezo.Log.Type.Debug);
                        using (MySql.Data.MySqlClient.MySqlCommand cmd = new MySql.Data.MySqlClient.MySqlCommand("INSERT INTO `groups` SET `name` = 'Administratoren', `canEinstellungen` = 1, `canKunden` = 1, `canKasse` = 1, `canProdukte` = 1", conn))
                        {
                            cmd.ExecuteNonQuery();
                            adminGroupId = cmd.LastInsertedId;
                        }

                        Manager.Add("Program.Main", "SQL: INSERT INTO `groups` SET `name` = 'Kassierer', `canEinstellungen` = 0, `canKunden` = 1, `canKasse` = 1, `canProdukte` = 0", Valnezo.Log.Type.Debug);
                        using (MySql.Data.MySqlClient.MySqlCommand cmd = new MySql.Data.MySqlClient.MySqlCommand("INSERT INTO `groups` SET `name` = 'Kassierer', `canEinstellungen` = 0, `canKunden` = 1, `canKasse` = 1, `canProdukte` = 0", conn))
                            cmd.ExecuteNonQuery();
                        
                        Manager.Add("Program.Main", "SQL: INSERT INTO `users` SET `nummer` = @nummer, `pin` = @pin, `name` = @name, `group_id` = @group, `disabled` = @disabled", Valnezo.Log.Type.Debug);

                        // All values are bound as parameters. The number and PIN are stored as
                        // given, with no hashing step in this insert.
                        using (MySql.Data.MySqlClient.MySqlCommand cmd = new MySql.Data.MySqlClient.MySqlCommand("INSERT INTO `users` SET `nummer` = @nummer, `pin` = @pin, `name` = @name, `group_id` = @group, `disabled` = @disabled", conn))
                        {
                            cmd.Parameters.AddWithValue("@group", adminGroupId);
                            cmd.Parameters.AddWithValue("@nummer", "9999");
                            cmd.Parameters.AddWithValue("@pin", "9999");
                            cmd.Parameters.AddWithValue("@name", "Administrator");
                            cmd.Parameters.AddWithValue("@disabled", 0);
                            cmd.Prepare();
                            cmd.ExecuteNonQuery();
                        }

                        // Tells the operator which roles and login were just created. The box is
                        // modal and holds startup until it is dismissed.
                        MessageBox.Show("Es wurden vordefinierte Rollen und Konten angelegt.\r\n\r\nDer Admibnistrator Zugang lautet wie folgt:\r\n- Bedienernummer: 9999\r\n- PIN: 9999", "", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }

                    // Release is reached only on the normal path. The early returns above leave
                    // the connection to the using block's dispose instead.
                    Valnezo.LocalDatabase.Manager.Release(conn);
                }
            }
            catch (Exception e)
            {
                // Shows the exception message and stack trace, logs at Critical level, and then
                // calls Application.Restart.
                MessageBox.Show("Der lokale Datenbankserver ist nicht aktiv!:\r\n\r\n" + e.Message + "\r\n\r\n" + e.StackTrace, "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);

                Manager.Add("Program.Main", "An error occured while executing the database upgrade. Apllication restart requested", e, Valnezo.Log.Type.Critical);

                Application.Restart();
            }
        }

        /// <summary>
        /// Launches the system Task Manager as a separate process, then exits the WinForms message
        /// loop. If Start throws, Exit is never reached.
        /// </summary>
        public static void StartShell()
        {
            Manager.Add("Program.StartShell", "Shell start requested", Valnezo.Log.Type.Debug);

            Process p = new Process();
            p.StartInfo.FileName = "taskmgr.exe";
            p.Start();
            Application.Exit();
        }

        /// <summary>
        /// The hash is computed by the local MySQL server as SHA2-256 over the salt followed by the
        /// password. The result is "$5$" + salt + "$" + 64 hex characters. For example, salt "abc"
        /// and password "pw" give "$5$abc$" followed by the SHA-256 hex of "abcpw". Passing a
        /// stored salt reproduces the stored string for comparison. Any exception, including a
        /// blank password, shows the database error box and returns "", which callers must treat as
        /// failure.
        /// </summary>
        public static string GeneratePasswordHash(string password, string salt)
        {
            try
            {
                string _passwordHash = null;

                if (string.IsNullOrWhiteSpace(password))
                {
                    throw new ArgumentOutOfRangeException("password", "The password cannot be blank");
                }

                using (MySql.Data.MySqlClient.MySqlConnection conn = Valnezo.LocalDatabase.Manager.NewConnection)
                {
                    // BeginTransaction requires an open connection, so this depends on
                    // NewConnection returning one already opened; otherwise the catch returns an
                    // empty string. The transaction wraps only a SELECT and is committed without
                    // changes.
                    using (var trans = conn.BeginTransaction())
                    {
                        // A blank salt, whether null, empty or whitespace, is replaced by a new
                        // random one.
                        if (string.IsNullOrWhiteSpace(salt))
                        {
                            salt = NewSalt();
                        }

                        using (var cmd = new MySql.Data.MySqlClient.MySqlCommand("SELECT CONCAT('$5$', @salt, '$', SHA2(CONCAT(@salt, @password),256))", conn))
                        {
                            cmd.Parameters.AddWithValue("@salt", salt);

                            cmd.Parameters.AddWithValue("@password", password);
                            cmd.Prepare();
                            // ExecuteScalar returns the concatenated string built by the server.
                            // ToString only unwraps it into a .NET string.
                            _passwordHash = cmd.ExecuteScalar().ToString();
                        }

                        trans.Commit();
                    }
                    Valnezo.LocalDatabase.Manager.Release(conn);
                }

                return _passwordHash;
            }
            catch(Exception e)
            {
                MessageBox.Show("Der lokale Datenbankserver ist nicht aktiv!:\r\n\r\n" + e.Message, "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);

                return "";
            }
        }

        /// <summary>
        /// Always creates a new salt, so two calls with the same password return different strings.
        /// To check a password, call the two-argument form with the salt taken from the stored
        /// hash.
        /// </summary>
        public static string GeneratePasswordHash(string password)
        {
            return GeneratePasswordHash(password, null);
        }

        /// <summary>
        /// Encodes 16 random bytes from the cryptographic random number generator as base64, which
        /// gives 24 characters ending in "==". The base64 alphabet has no "$", so the salt cannot
        /// collide with the separators in the hash string.
        /// </summary>
        private static string NewSalt()
        {
            byte[] bytes = new byte[16];
            using (var rng = new System.Security.Cryptography.RNGCryptoServiceProvider())
                rng.GetBytes(bytes);
            return Convert.ToBase64String(bytes);
        }
    }

  }

}
