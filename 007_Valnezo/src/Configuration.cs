/*
 * Persists application settings as registry values under
 * HKEY_CURRENT_USER\Software\Valnezo\Quasimix, with one subkey per settings group. The base class
 * makes sure its key exists when it is constructed and keeps the full key path. Every typed getter
 * and Set overload then goes through Get and Set, which call the static Registry.GetValue and
 * SetValue with that path. Each nested subclass passes its component subpath to the base
 * constructor and exposes properties that pair a fixed value name with a default. The static
 * properties create one instance per group when the class is first initialized, so those
 * constructors touch the registry before any setting is read.
 */
using System;
using Microsoft.Win32;

namespace Valnezo
{
    public class Configuration
    {
        /// <summary>
        /// Holds the full path including the hive name, because the static Registry.GetValue and
        /// SetValue take the key as a single string and pick the hive from its first segment.
        /// </summary>
        public string registryKey { get; private set; }

        /// <summary>
        /// component may contain backslashes to address deeper subkeys, as the saved form data
        /// group does. A null or empty component keeps the group at the Quasimix key itself.
        /// </summary>
        public Configuration(string component)
        {
            string registryPath = @"Software\Valnezo\Quasimix";

            if (!String.IsNullOrEmpty(component))
            {
                registryPath += @"\" + component;
            }

            // The key is created here when it is missing. Registry.GetValue returns null, not the
            // supplied default, when the key itself does not exist, and the unboxing casts in the
            // typed getters would then throw.
            RegistryKey HKCU = RegistryKey.OpenBaseKey(RegistryHive.CurrentUser, RegistryView.Registry64);
            var existing = HKCU.OpenSubKey(registryPath, true);
            if (existing == null)
            {
                HKCU.CreateSubKey(registryPath);
            }

            this.registryKey = "HKEY_CURRENT_USER\\" + registryPath;
        }

        /// <summary>
        /// Returns defaultValue only when the value name is missing; an existing value comes back
        /// boxed as whatever registry type it was written with.
        /// </summary>
        protected object Get(string key, object defaultValue)
        {
            return Registry.GetValue(registryKey, key, defaultValue);
        }

        protected void Set(string key, object value, RegistryValueKind kind)
        {
            Registry.SetValue(registryKey, key, value, kind);
        }

        /// <summary>
        /// Booleans are stored as DWORDs. The default maps to 1 or 0, and any stored value above
        /// zero reads as true, so 0 and negatives read as false. The unboxing cast requires a
        /// DWORD, so a string value throws InvalidCastException.
        /// </summary>
        public bool GetBool(string key, bool defaultValue = false)
        {
            return (int)Get(key, defaultValue ? 1 : 0) > 0;
        }
        /// <summary>
        /// Always writes 1 or 0, which keeps values read back by GetBool in the expected range.
        /// </summary>
        public void Set(string key, bool value)
        {
            Set(key, value ? 1 : 0, RegistryValueKind.DWord);
        }

        public int GetInt(string key, int defaultValue = 0)
        {
            return (int)Get(key, defaultValue);
        }
        /// <summary>
        /// ints are stored as DWORD, which is what GetInt and GetBool unbox.
        /// </summary>
        public void Set(string key, int value)
        {
            Set(key, value, RegistryValueKind.DWord);
        }

        /// <summary>
        /// Needs a QWORD value; a value stored as DWORD unboxes as int and the long cast would
        /// throw.
        /// </summary>
        public long GetLong(string key, long defaultValue = 0)
        {
            return (long)Get(key, defaultValue);
        }
        public void Set(string key, long value)
        {
            Set(key, value, RegistryValueKind.QWord);
        }

        /// <summary>
        /// Requires a REG_SZ value; the cast throws for any other stored type.
        /// </summary>
        public string GetString(string key, string defaultValue = "")
        {
            return (string)Get(key, defaultValue);
        }
        public void Set(string key, string value)
        {
            Set(key, value, RegistryValueKind.String);
        }

        /// <summary>
        /// The value is read with an empty default, so a missing entry simply fails to parse.
        /// TryParse overwrites result with DateTime.MinValue on failure, which is why the default
        /// is assigned again afterwards.
        /// </summary>
        public DateTime GetDateTime(string key, DateTime defaultValue = new DateTime())
        {
            DateTime result = defaultValue;
            if (!DateTime.TryParse((string)Get(key, ""), out result))
            {
                result = defaultValue;
            }
            return result;
        }
        /// <summary>
        /// Stored as text through ToString in the current culture. Fractional seconds are dropped,
        /// and a value written under a different culture may fail to parse later and read back as
        /// the default.
        /// </summary>
        public void Set(string key, DateTime value)
        {
            Set(key, value.ToString(), RegistryValueKind.String);
        }

        /// <summary>
        /// Uses the same parse-with-fallback pattern as GetDateTime: missing or unparsable text
        /// yields defaultValue.
        /// </summary>
        public float GetFloat(string key, float defaultValue = 0.0F)
        {
            float result = defaultValue;
            if (!float.TryParse((string)Get(key, ""), out result))
            {
                result = defaultValue;
            }
            return result;
        }
        /// <summary>
        /// Floats are stored as culture-formatted strings rather than as a numeric registry type.
        /// </summary>
        public void Set(string key, float value)
        {
            Set(key, value.ToString(), RegistryValueKind.String);
        }

        /// <summary>
        /// Returns null when the value is missing and the default is left as null.
        /// </summary>
        public byte[] GetBinary(string key, byte[] defaultValue = null)
        {
            return (byte[])Get(key, defaultValue);
        }
        public void Set(string key, byte[] value)
        {
            Set(key, value, RegistryValueKind.Binary);
        }

        /// <summary>
        /// Static initializers run in textual order when the class is first used, and each one
        /// opens or creates its subkey at that moment.
        /// </summary>
        public static SyncConfiguration Sync { get; private set; } = new SyncConfiguration();
        public static PrinterConfiguration Print { get; private set; } = new PrinterConfiguration();
        public static LicenseConfiguration License { get; private set; } = new LicenseConfiguration();
        public static TerminalConfiguration Terminal { get; private set; } = new TerminalConfiguration();
        public static CoreConfiguration Core { get; private set; } = new CoreConfiguration();
        public static SavedFormDataConfiguration SavedFormData { get; private set; } = new SavedFormDataConfiguration();

        /// <summary>
        /// Container only: it mirrors the SavedFormData\KasseAdministration path as nested objects,
        /// and only the innermost class stores values.
        /// </summary>
        public class SavedFormDataConfiguration
        {
            public SavedFormDataConfiguration()
            {
                KasseAdministration = new KasseAdministrationConfiguration();
            }

            public KasseAdministrationConfiguration KasseAdministration { get; }

            public class KasseAdministrationConfiguration
            {
                public KasseAdministrationConfiguration()
                {
                    RechnungenExportForm = new RechnungenExportFormConfiguration();
                }

                public RechnungenExportFormConfiguration RechnungenExportForm { get; }

                public class RechnungenExportFormConfiguration : Configuration
                {
                    /// <summary>
                    /// The backslashes make the base constructor build a three-level subkey under
                    /// the Quasimix key.
                    /// </summary>
                    public RechnungenExportFormConfiguration() : base(@"SavedFormData\KasseAdministration\RechnungenExportForm") { }

                    /// <summary>
                    /// Both date bounds fall back to DateTime.MinValue when nothing parsable is
                    /// stored.
                    /// </summary>
                    public DateTime MinDate
                    {
                        get { return GetDateTime("minDate", DateTime.MinValue); }
                        set { Set("minDate", value); }
                    }

                    public DateTime MaxDate
                    {
                        get { return GetDateTime("maxDate", DateTime.MinValue); }
                        set { Set("maxDate", value); }
                    }

                    /// <summary>
                    /// Type and Customer read as 0 when no selection has been saved.
                    /// </summary>
                    public int Type
                    {
                        get { return GetInt("type", 0); }
                        set { Set("type", value); }
                    }

                    public int Customer
                    {
                        get { return GetInt("customer", 0); }
                        set { Set("customer", value); }
                    }

                    /// <summary>
                    /// The desktop default is evaluated on every read, so while no directory is
                    /// saved the result follows the current user's desktop.
                    /// </summary>
                    public string LastSaveDir
                    {
                        get { return GetString("lastSavedir", Environment.GetFolderPath(Environment.SpecialFolder.Desktop)); }
                        set { Set("lastSavedir", value); }
                    }
                }
            }
        }

        /// <summary>
        /// Keeps the sync switches under the Synchronisation subkey; each one reads false until
        /// written.
        /// </summary>
        public class SyncConfiguration : Configuration
        {
            public SyncConfiguration() : base("Synchronisation") { }

            public bool syncUsers
            {
                get { return GetBool("syncUsers", false); }
                set { Set("syncUsers", value); }
            }

            public bool syncOrders
            {
                get { return GetBool("syncOrders", false); }
                set { Set("syncOrders", value); }
            }

            public bool syncBills
            {
                get { return GetBool("syncBills", false); }
                set { Set("syncBills", value); }
            }
        }

        /// <summary>
        /// Print settings live under the Druck subkey. Switches default to off, counts and modes to
        /// 0, and printer names and texts to empty strings.
        /// </summary>
        public class PrinterConfiguration : Configuration
        {
            public PrinterConfiguration() : base("Druck") { }

            public bool bonCopyPrinterEnabled
            {
                get { return GetBool("bonCopyPrinterEnabled", false); }
                set { Set("bonCopyPrinterEnabled", value); }
            }

            public bool lieferscheinCopyPrinterEnabled
            {
                get { return GetBool("lieferscheinCopyPrinterEnabled", false); }
                set { Set("lieferscheinCopyPrinterEnabled", value); }
            }

            public bool printBon
            {
                get { return GetBool("printBon", false); }
                set { Set("printBon", value); }
            }

            public bool printLieferschein
            {
                get { return GetBool("printLieferschein", false); }
                set { Set("printLieferschein", value); }
            }

            public string bonCopyPrinter
            {
                get { return GetString("bonCopyPrinter", ""); }
                set { Set("bonCopyPrinter", value); }
            }

            public string bonPrinter
            {
                get { return GetString("bonPrinter", ""); }
                set { Set("bonPrinter", value); }
            }

            public string lieferscheinCopyPrinter
            {
                get { return GetString("lieferscheinCopyPrinter", ""); }
                set { Set("lieferscheinCopyPrinter", value); }
            }

            public string lieferscheinPrinter
            {
                get { return GetString("lieferscheinPrinter", ""); }
                set { Set("lieferscheinPrinter", value); }
            }

            public int bonCopies
            {
                get { return GetInt("bonCopies", 0); }
                set { Set("bonCopies", value); }
            }

            public int lieferscheinCopies
            {
                get { return GetInt("lieferscheinCopies", 0); }
                set { Set("lieferscheinCopies", value); }
            }

            public int printName
            {
                get { return GetInt("printName", 0); }
                set { Set("printName", value); }
            }

            public string fusstext
            {
                get { return GetString("fusstext", ""); }
                set { Set("fusstext", value); }
            }

            public string kopftext
            {
                get { return GetString("kopftext", ""); }
                set { Set("kopftext", value); }
            }

            public string logo
            {
                get { return GetString("logo", ""); }
                set { Set("logo", value); }
            }

            public int signPadMode
            {
                get { return GetInt("signPadMode", 0); }
                set { Set("signPadMode", value); }
            }
        }

        /// <summary>
        /// Each flag is a DWORD under the License subkey and reads false until written.
        /// </summary>
        public class LicenseConfiguration : Configuration
        {
            public LicenseConfiguration() : base("License") { }


            public bool features_backup_manager
            {
                get { return GetBool("features_backup_manager", false); }
                set { Set("features_backup_manager", value); }
            }

            public bool features_bill_journal
            {
                get { return GetBool("features_bill_journal", false); }
                set { Set("features_bill_journal", value); }
            }

            public bool features_copy_count
            {
                get { return GetBool("features_copy_count", false); }
                set { Set("features_copy_count", value); }
            }

            public bool features_custom_articles
            {
                get { return GetBool("features_custom_articles", false); }
                set { Set("features_custom_articles", value); }
            }

            public bool features_document_export
            {
                get { return GetBool("features_document_export", false); }
                set { Set("features_document_export", value); }
            }

            public bool features_journal_export
            {
                get { return GetBool("features_journal_export", false); }
                set { Set("features_journal_export", value); }
            }

            public bool features_order_journal
            {
                get { return GetBool("features_order_journal", false); }
                set { Set("features_order_journal", value); }
            }

            /// <summary>
            /// From here on the property names are camel case while the stored value names keep the
            /// underscore form. Renaming a property is harmless, but changing a value name string
            /// leaves already stored values unread.
            /// </summary>
            public bool featuresAutomaticBilling
            {
                get { return GetBool("features_automatic_billing", false); }
                set { Set("features_automatic_billing", value); }
            }

            public bool featuresCardPayment
            {
                get { return GetBool("features_card_payment", false); }
                set { Set("features_card_payment", value); }
            }

            public bool featuresContinousMixing
            {
                get { return GetBool("features_continous_mixing", false); }
                set { Set("features_continous_mixing", value); }
            }

            public bool featuresDiscounts
            {
                get { return GetBool("features_discounts", false); }
                set { Set("features_discounts", value); }
            }

            public bool featuresLieferschein
            {
                get { return GetBool("features_lieferschein", false); }
                set { Set("features_lieferschein", value); }
            }

            public bool featuresLinkedCustomers
            {
                get { return GetBool("features_linked_customers", false); }
                set { Set("features_linked_customers", value); }
            }

            public bool featuresOnlineshop
            {
                get { return GetBool("features_onlineshop", false); }
                set { Set("features_onlineshop", value); }
            }

            public bool featuresRfid
            {
                get { return GetBool("features_rfid", false); }
                set { Set("features_rfid", value); }
            }

            public bool featuresSammelrechnung
            {
                get { return GetBool("features_sammelrechnung", false); }
                set { Set("features_sammelrechnung", value); }
            }

            public bool featuresSignpad
            {
                get { return GetBool("features_signpad", false); }
                set { Set("features_signpad", value); }
            }

            public bool featuresSync
            {
                get { return GetBool("features_sync", false); }
                set { Set("features_sync", value); }
            }
        }

        /// <summary>
        /// Terminal settings under the Standort subkey. Several defaults are non-zero, such as
        /// terminalId 5 and maxVolume 20.
        /// </summary>
        public class TerminalConfiguration : Configuration
        {
            public TerminalConfiguration() : base("Standort") { }

            public bool canMixAtOnce
            {
                get { return GetBool("canMixAtOnce", false); }
                set { Set("canMixAtOnce", value); }
            }

            public bool forceVersion1Code
            {
                get { return GetBool("forceVersion1Code", false); }
                set { Set("forceVersion1Code", value); }
            }

            /// <summary>
            /// Raw bytes stored as REG_BINARY; null when absent.
            /// </summary>
            public byte[] keyFile
            {
                get { return GetBinary("keyFile", null); }
                set { Set("keyFile", value); }
            }

            public int modelId
            {
                get { return GetInt("modelId", 0); }
                set { Set("modelId", value); }
            }

            /// <summary>
            /// qrcodeVersion and standortnummer default to 1 rather than 0.
            /// </summary>
            public int qrcodeVersion
            {
                get { return GetInt("qrcodeVersion", 1); }
                set { Set("qrcodeVersion", value); }
            }

            public int standortnummer
            {
                get { return GetInt("standortnummer", 1); }
                set { Set("standortnummer", value); }
            }

            /// <summary>
            /// Read and written as text through GetFloat, so a stored string that does not parse as
            /// a number falls back to 20.
            /// </summary>
            public float maxVolume
            {
                get { return GetFloat("maxVolume", 20); }
                set { Set("maxVolume", value); }
            }

            public int companyId
            {
                get { return GetInt("companyId", 0); }
                set { Set("companyId", value); }
            }

            public string terminalAdress
            {
                get { return GetString("terminalAdress", ""); }
                set { Set("terminalAdress", value); }
            }

            public string terminalName
            {
                get { return GetString("terminalName", ""); }
                set { Set("terminalName", value); }
            }

            public string terminalModel
            {
                get { return GetString("terminalModel", ""); }
                set { Set("terminalModel", value); }
            }

            public int terminalId
            {
                get { return GetInt("terminalId", 5); }
                set { Set("terminalId", value); }
            }

            /// <summary>
            /// Unsigned offsets reuse signed DWORD and QWORD storage through casts, which in the
            /// default unchecked context keep the bit pattern. For example, 3000000000 is written
            /// as -1294967296 and read back as 3000000000.
            /// </summary>
            public UInt32 customerNumberOffset
            {
                get { return (uint)GetInt("customerNumberOffset", 100000); }
                set { Set("customerNumberOffset", (int)value); }
            }

            public UInt64 orderNumberOffset
            {
                get { return (ulong)GetLong("orderNumberOffset", 0); }
                set { Set("orderNumberOffset", (long)value); }
            }

            public UInt32 deliveryNumberOffset
            {
                get { return (uint)GetInt("deliveryNumberOffset", 0); }
                set { Set("deliveryNumberOffset", (int)value); }
            }

            public string companyName
            {
                get { return GetString("companyName", ""); }
                set { Set("companyName", value); }
            }

            public string companyPassword
            {
                get { return GetString("companyPassword", ""); }
                set { Set("companyPassword", value); }
            }

            public string deliveryNumberFormat
            {
                get { return GetString("deliveryNumberFormat", "%8"); }
                set { Set("deliveryNumberFormat", value); }
            }

            public string orderNumberFormat
            {
                get { return GetString("orderNumberFormat", "%8"); }
                set { Set("orderNumberFormat", value); }
            }

            public string customerNumberFormat
            {
                get { return GetString("customerNumberFormat", "%8"); }
                set { Set("customerNumberFormat", value); }
            }


        }

        /// <summary>
        /// An empty component stores these values directly in the Quasimix key rather than in a
        /// subkey.
        /// </summary>
        public class CoreConfiguration : Configuration
        {
            public CoreConfiguration() : base("") { }

            /// <summary>
            /// Both domains share the same default when unset.
            /// </summary>
            public string apiDomain
            {
                get { return GetString("apiDomain", "server.example"); }
                set { Set("apiDomain", value); }
            }

            public string shopDomain
            {
                get { return GetString("shopDomain", "server.example"); }
                set { Set("shopDomain", value); }
            }

            public int FailedLoginWaitTime
            {
                get { return GetInt("FailedLoginWaitTime", 5); }
                set { Set("FailedLoginWaitTime", value); }
            }

            /// <summary>
            /// Both timestamps read as DateTime.MinValue until they are first set.
            /// </summary>
            public DateTime lastBillCheck
            {
                get { return GetDateTime("lastBillCheck", DateTime.MinValue); }
                set { Set("lastBillCheck", value); }
            }

            public DateTime lastTerminalVersion
            {
                get { return GetDateTime("lastTerminalVersion", DateTime.MinValue); }
                set { Set("lastTerminalVersion", value); }
            }

            public string remoteDatabaseString
            {
                get { return GetString("remoteDatabaseString", ""); }
                set { Set("remoteDatabaseString", value); }
            }

            /// <summary>
            /// The unit labels default to kg and m³ when unset.
            /// </summary>
            public string weightUnit
            {
                get { return GetString("weightUnit", "kg"); }
                set { Set("weightUnit", value); }
            }

            public string volumeUnit
            {
                get { return GetString("volumeUnit", "m³"); }
                set { Set("volumeUnit", value); }
            }

            /// <summary>
            /// Both factors default to 1.0 and, like every float here, are stored as strings.
            /// </summary>
            public float volumeFactor
            {
                get { return GetFloat("volumeFactor", 1.0F); }
                set { Set("volumeFactor", value); }
            }

            public float weightFactor
            {
                get { return GetFloat("weightFactor", 1.0F); }
                set { Set("weightFactor", value); }
            }

            /// <summary>
            /// A byte argument binds to the int overload and is stored as a DWORD. The getter
            /// truncates on the way back, so a stored 300 reads as 44.
            /// </summary>
            public byte volumeDecimals
            {
                get { return (byte)GetInt("volumeDecimals", 2); }
                set { Set("volumeDecimals", value); }
            }

            public byte volumeMaxDecimalsBefore
            {
                get { return (byte)GetInt("volumeMaxDecimalsBefore", 2); }
                set { Set("volumeMaxDecimalsBefore", value); }
            }

            /// <summary>
            /// The decimal passes through float and a culture-formatted string, so it keeps only
            /// float precision; the default is 1.
            /// </summary>
            public decimal steuersatz
            {
                get { return (decimal)GetFloat("steuersatz", 1); }
                set { Set("steuersatz", (float)value); }
            }

            public bool migrated
            {
                get { return GetBool("migrated", false); }
                set { Set("migrated", value); }
            }
        }
    }
}
