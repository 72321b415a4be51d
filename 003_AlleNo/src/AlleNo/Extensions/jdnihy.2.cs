/*
 * Validates license keys for a product and caches the outcomes. A key comes either from fmhktz,
 * which is set in code, or from configuration through sigmqj, which looks it up by setting name
 * through sigmqe and caches it per product name. sigmqd runs a fixed chain of checks on a key and
 * records each verdict in validationResults, keyed by key and product. A pass also sets
 * anyLicenseValid, which lets sigmqc answer true for any product afterwards. Changing fmhktz
 * clears both, and setting fmhkty makes sigmqc and sigmqd return false and sigmqh throw.
 */
using IronSoftware.Exceptions;
using System;
using System.Collections.Concurrent;
using System.ComponentModel;
using System.Reflection;

namespace AlleNo.Extensions
{
    /// <summary>
    /// A class to maintain the license for the product.
    /// </summary>
    internal static class jdnihy
    {
        /// <summary>
        /// A cache to store result of previous validation attempt so that we don't load license file over and over again.
        /// </summary>
        private static readonly ConcurrentDictionary<string, string> configuredKeys = new ConcurrentDictionary<string, string>();

        /// <summary>
        /// Holds cached verdicts per key and product. Only true entries cut sigmqd short. False
        /// entries are written but never read back, so a failing key is checked again on every
        /// call.
        /// </summary>
        private static readonly ConcurrentDictionary<(string licenseKeyHash, jdnijy product), bool> validationResults =
            new ConcurrentDictionary<(string licenseKeyHash, jdnijy product), bool>();

        /// <summary>
        /// Set once any key passes sigmqd for any product. After that, sigmqc returns true without
        /// looking at its product argument. It is reset only when fmhktz changes.
        /// </summary>
        private static bool anyLicenseValid;

        /// <summary>
        /// Guards the read of anyLicenseValid in sigmqc.
        /// </summary>
        private static readonly object validationLock = new object();
        private static string currentLicenseKey;

        /// <summary>
        /// When true, sigmqc, sigmqd and sigmqg return false and sigmqh throws, all before any key
        /// is examined.
        /// </summary>
        private static bool licensingBlocked;

        [EditorBrowsable(EditorBrowsableState.Never)]
        public static bool fmhkty
        {
            get => licensingBlocked;
            set => licensingBlocked = value;
        }

        /// <summary>
        /// To set license key directly from code.
        /// </summary>
        public static string fmhktz
        {
            get => currentLicenseKey;
            set
            {
                jdniig.aqwicq();
                // Assigning the same key again keeps the cached verdicts. A different key,
                // including null, drops them and the global pass flag, so sigmqc must validate
                // again.
                if (currentLicenseKey != value)
                {
                    anyLicenseValid = false;
                    currentLicenseKey = value;
                    validationResults.Clear();
                }
            }
        }

        /// <summary>
        /// Boolean that validates existence of a valid license and not expired, null licenses will also return false.
        /// </summary>
        /// <param name="product"></param>
        /// <param name="forceRecheck"></param>
        public static bool sigmqc(jdnijy product, bool forceRecheck = false)
        {
            if (licensingBlocked)
            {
                return false;
            }
            lock (validationLock)
            {
                // A pass for any earlier product and key is enough here, and forceRecheck does not
                // bypass this shortcut.
                if (anyLicenseValid)
                {
                    return true;
                }
            }
            // Otherwise resolves the key through sigmqj and runs the full check chain, discarding
            // the message.
            return sigmqd(product, sigmqj(product), out var _, forceRecheck);
        }

        public static bool sigmqd(jdnijy product, string key, out string message, bool forceRecheck = false)
        {
            // Blocked licensing returns a fixed notice without examining the key.
            if (licensingBlocked)
            {
                message = "เพื่อการใช้งานฟรี กรุณาขอรับรหัสไลเซนที่ http://vendor.example/csharp/excel/licensing";
                return false;
            }
            // The steps run in a fixed order and the first failure wins. Each failure after the
            // cache lookup records false for this key and product.
            if (IsKeyMissing(key, product, out message))
            {
                return false;
            }
            // A cached true skips every remaining check, including the product check.
            if (validationResults.TryGetValue((key, product), out var value) && value)
            {
                return true;
            }
            if (FailsProductCheck(product, out message))
            {
                validationResults.AddOrUpdate((key, product), false, (entry, existing) => false);
                return false;
            }
            if (FailsUsageCheck(key, product, out message))
            {
                validationResults.AddOrUpdate((key, product), false, (entry, existing) => false);
                return false;
            }
            if (FailsEnvironmentCheck(key, out message))
            {
                validationResults.AddOrUpdate((key, product), false, (entry, existing) => false);
                return false;
            }
            // A parse failure normally fails the key. With forceRecheck and a message carrying the
            // fixed exception prefix, the failure is only logged, and validation goes on to the
            // key and integrity checks.
            if (FailsKeyParsing(key, product, out message))
            {
                if (forceRecheck && message != null && message.StartsWith("Exception occurred while processing the licence key. "))
                {
                    IronSoftware.Logger.Log("Unable to determine license: " + product.wdfime + ". ", ConsoleColor.DarkRed);
                }
                else
                {
                    validationResults.AddOrUpdate((key, product), false, (entry, existing) => false);
                    return false;
                }
            }
            if (FailsKeyCheck(key, product, out message))
            {
                validationResults.AddOrUpdate((key, product), false, (entry, existing) => false);
                return false;
            }
            if (FailsKeyIntegrityCheck(key, product, out message))
            {
                validationResults.AddOrUpdate((key, product), false, (entry, existing) => false);
                return false;
            }
            // Reached only when every check passes. The flag is global, not per product.
            anyLicenseValid = true;
            validationResults.AddOrUpdate((key, product), true, (entry, existing) => true);
            return true;
        }

        /// <summary>
        /// Reads a license key stored in configuration under the given setting name. Returns null if reading fails.
        /// </summary>
        public static string sigmqe(string settingName, Assembly assembly)
        {
            try
            {
                // Tries three spellings of the setting name in turn and returns the first
                // non-blank value: as given, lower-cased, and with every '@' replaced by '2'. For
                // example, 'A@License' is then tried as 'a@license' and 'A2License'. The third
                // result is returned even when blank.
                jdnilr reader = new jdnilr();
                string key = reader.aiaynp(settingName, assembly);
                if (!string.IsNullOrWhiteSpace(key))
                {
                    return key;
                }
                key = reader.aiaynp(settingName.ToLowerInvariant(), assembly);
                if (!string.IsNullOrWhiteSpace(key))
                {
                    return key;
                }
                key = reader.aiaynp(settingName.Replace('@', '2'), assembly);
                return key;
            }
            catch (Exception ex)
            {
                // Any exception while reading is logged and turned into a null result.
                IronSoftware.Logger.Log("Unable to determine license: Exception reading license key", ex, ConsoleColor.Gray);
            }
            return null;
        }

        [Obsolete(
            "The method is renamed to DevelopmentEnvironmentDetected, please use that. This method will be removed in future releases")]
        public static bool sigmqf()
        {
            // Only forwards to sigmqg.
            return sigmqg();
        }

        public static bool sigmqg()
        {
            // Returns false while licensing is blocked; otherwise it defers to jdniip.bpnvmt.
            return !licensingBlocked ? jdniip.bpnvmt() : false;
        }

        /// <summary>
        /// For throwing error cleanly.
        /// </summary>
        public static void sigmqh(jdnijy product, string key = null)
        {
            if (licensingBlocked)
            {
                throw new LicensingException(product);
            }
            // A non-blank explicit key takes precedence over the one resolved by sigmqj.
            string text = ((!string.IsNullOrWhiteSpace(key)) ? key : sigmqj(product));
            if (!sigmqd(product, text, out var message))
            {
                // A null message becomes an empty string, so the exception always has text.
                throw new LicensingException(message ?? "");
            }
        }

        public static DateTime? sigmqi(string key)
        {
            // Returns null for a blank key or when jdniin.dygdnl throws, so callers never see an
            // exception from it.
            if (string.IsNullOrWhiteSpace(key))
            {
                return null;
            }
            try
            {
                return jdniin.dygdnl(key);
            }
            catch
            {
                return null;
            }
        }

        public static string sigmqj(jdnijy product)
        {
            // Lookup order: the key set in code, then the per-product cache, then configuration
            // under the product name plus 'License', then configuration under a second setting
            // name.
            string key = (fmhktz ?? "").Trim();
            if (key != null && key != "")
            {
                IronSoftware.Logger.Log(jdnilw.uuqnfd(8416), ConsoleColor.DarkRed);
                return key;
            }

            // A cached empty string from an earlier failed lookup is returned as it is, so
            // configuration is not read again for that product name.
            if (configuredKeys.TryGetValue(product.wdfime, out var value))
            {
                return value;
            }

            string text = product.wdfime + "License";
            key = sigmqe(text, product.wdfimc);
            if (key != null && key != "")
            {
                configuredKeys.AddOrUpdate(product.wdfime, key, (_, __) => key);
                // Storing the found key in fmhktz makes later calls return it from the first
                // branch. If it differs from the previous key, the cached verdicts are cleared.
                fmhktz = key;
                IronSoftware.Logger.Log("License Key loaded as appSettings key WDFIMLicense", ConsoleColor.DarkRed);
                return key;
            }

            text = jdnilw.uuqnfd(24385);
            key = sigmqe(text, product.wdfimc);
            if (key != null && key != "")
            {
                configuredKeys.AddOrUpdate(product.wdfime, key, (_, __) => key);
                fmhktz = key;
                IronSoftware.Logger.Log("License Key loaded as appSettings key WDFIMLicenseKey", ConsoleColor.DarkRed);
                return key;
            }

            // Records that no key was found. TryAdd leaves any existing entry alone.
            configuredKeys.TryAdd(product.wdfime, "");
            return null;
        }

        public static bool sigmqk(jdnijy product, int trialDays)
        {
            // Looks up a stored trial record by product name and jdniig.aqwicn. A missing record,
            // or one with no end date, gets an end date trialDays from now and is saved with
            // orbyjy, and the method returns false.
            jdnikt record = jdnijt<jdnikt>.orbyjw(product.wdfime ?? "", jdniig.aqwicn());
            if (record == null)
            {
                record = new jdnikt();
                record.rqkvjz = jdniig.aqwicn();
                record.vupxvy = product.wdfime;
                record.rqkvka = DateTime.UtcNow.AddDays(trialDays);
                record.orbyjy();
                return false;
            }
            if (!record.rqkvka.HasValue)
            {
                record.rqkvka = DateTime.UtcNow.AddDays(trialDays);
                record.orbyjy();
                return false;
            }
            // Compares calendar dates in UTC. With an end on day 10, calls on day 10 or later
            // yield true and a call on day 9 yields false.
            DateTime value = record.rqkvka.Value;
            var timeSpan = value.Date - DateTime.UtcNow.Date;
            return (timeSpan.TotalDays <= 0.0);
        }

        public static string sigmql(string key)
        {
            // The same wrapper as sigmqi, around jdniin.dygdni: null on a blank key or on any
            // exception.
            if (string.IsNullOrWhiteSpace(key))
            {
                return null;
            }
            try
            {
                return jdniin.dygdni(key);
            }
            catch
            {
                return null;
            }
        }

        internal static bool sigmqm(string key, jdnijy product, out string message)
        {
            // Runs sigmqq, sigmqr, sigmqs and sigmqt in that order and stops at the first failure.
            // The last two give no message, so fixed texts are supplied. Each step builds its own
            // jdniin and jdnhzb from the key.
            if (!sigmqq(key, product, out message))
            {
                return false;
            }
            if (!sigmqr(key, product, out message))
            {
                return false;
            }
            if (!sigmqs(key, product))
            {
                message = "Exception occurred while processing the licence key. License is trial and has been expired. Please obtain a valid licence key at http://vendor.example/licence-key";
                return false;
            }
            if (!sigmqt(key, product))
            {
                message = "Exception occurred while processing the licence key. License key is invalid and it cannot be accepted.";
                return false;
            }
            message = null;
            return true;
        }

        internal static bool sigmqn(string key, jdnijy product, out string message)
        {
            // Unlike sigmqm, this builds one jdniin and jdnhzb and runs four checks on the same
            // checker. The last two report no message, so fixed texts are passed through
            // jdniih.wfnpxa together with the product.
            var license = new jdniin(key, product);
            jdnhzb checker = new jdnhzb(license);
            if (!checker.nowymz(product, out message))
            {
                return false;
            }
            if (!checker.nowynb(product, out message))
            {
                return false;
            }
            if (!checker.nowynd())
            {
                string corruptText = "Exception occurred while processing the licence key. License Key corrupt and has been decrypted incorrectly";
                message = jdniih.wfnpxa(product, corruptText);
                return false;
            }
            if (!checker.nowynf())
            {
                string text =
                    "Exception occurred while processing the licence key. License Key corrupted, please obtain a new license key at http://vendor.example/licence-key";
                message = jdniih.wfnpxa(product, text);
                return false;
            }
            message = null;
            return true;
        }

        internal static bool sigmqo(string key)
        {
            if (string.IsNullOrEmpty(key))
            {
                return false;
            }
            // The product name is the text before the first '@', or the whole key if there is
            // none. For example, 'ABC@rest' gives 'ABC'.
            string text = key.Split('@')[0];
            jdnijy product = new jdniim(text);
            return sigmqn(key, product, out _);
        }

        internal static jdniis sigmqp(string key, jdnijy product, out string message)
        {
            // On failure the result carries the message and no key detail. On success, a fresh
            // jdniin supplies ncncgp through dygdnm.
            if (!sigmqn(key, product, out message))
            {
                return new jdniis
                {
                    ncncgo = false,
                    ncncgn = message
                };
            }
            var license = new jdniin(key, product);
            return new jdniis
            {
                ncncgo = true,
                ncncgp = license.dygdnm()
            };
        }

        internal static bool sigmqq(string key, jdnijy product, out string message)
        {
            var license = new jdniin(key, product);
            jdnhzb checker = new jdnhzb(license);
            if (!checker.nowymy(product, out message))
            {
                return false;
            }
            message = null;
            return true;
        }

        internal static bool sigmqr(string key, jdnijy product, out string message)
        {
            var license = new jdniin(key, product);
            jdnhzb checker = new jdnhzb(license);
            if (!checker.nowyna(product, out message))
            {
                return false;
            }
            message = null;
            return true;
        }

        internal static bool sigmqs(string key, jdnijy product)
        {
            var license = new jdniin(key, product);
            jdnhzb checker = new jdnhzb(license);
            // Passes product.wdfimd along with the product to the checker.
            return checker.nowync(product.wdfimd, product);
        }

        internal static bool sigmqt(string key, jdnijy product)
        {
            var license = new jdniin(key, product);
            jdnhzb checker = new jdnhzb(license);
            // The same pattern as sigmqs, using nowyne instead of nowync.
            return checker.nowyne(product.wdfimd, product);
        }

        internal static void sigmqu(string key, jdnijy product)
        {
            // sigmqu and sigmqv both forward unchanged to jdniia.uefrwk.
            jdniia.uefrwk(key, product);
        }

        internal static void sigmqv(string key, jdnijy product)
        {
            jdniia.uefrwk(key, product);
        }

        private static bool IsKeyMissing(string key, jdnijy product, out string message)
        {
            // Only null or empty counts as missing. A whitespace-only key goes on to the later
            // checks.
            if (string.IsNullOrEmpty(key))
            {
                message = jdniih.wfnpwz(product);
                return true;
            }
            message = null;
            return false;
        }

        private static bool FailsProductCheck(jdnijy product, out string message)
        {
            return !jdniib.ktyfcj(product, out message);
        }

        private static bool FailsKeyCheck(string key, jdnijy product, out string message)
        {
            // message starts as null, so the catch block can see whether ktyfck assigned one
            // before throwing.
            message = null;
            try
            {
                if (!jdniib.ktyfck(key, product, out message))
                {
                    // A failure without its own message gets the generic text from BuildMessage. A
                    // LicensingException also counts as a failure, and its text is used as the
                    // details.
                    if (string.IsNullOrEmpty(message))
                    {
                        message = BuildMessage(product);
                    }
                    return true;
                }
            }
            catch (LicensingException ex)
            {
                if (string.IsNullOrEmpty(message))
                {
                    message = BuildMessage(product, ex.Message);
                }
                return true;
            }
            return false;
        }

        private static bool FailsEnvironmentCheck(string key, out string message)
        {
            // Fails only when jdniin.dygdnj flags the key and jdniip.bpnvmu returns false. That
            // false flag is passed to jdniih.wfnpxe to build the message.
            bool flag = jdniip.bpnvmu();
            if (jdniin.dygdnj(key) && !flag)
            {
                message = jdniih.wfnpxe(flag);
                return true;
            }
            message = null;
            return false;
        }

        private static bool FailsUsageCheck(string key, jdnijy product, out string message)
        {
            // Unlike the other checks, a true result from jdniic.dclhml means failure.
            if (jdniic.dclhml(key, product, out message))
            {
                return true;
            }
            return false;
        }

        private static bool FailsKeyIntegrityCheck(string key, jdnijy product, out string message)
        {
            message = null;
            try
            {
                // Both cpapct and dldloj must succeed, and dldloj is not called when cpapct fails.
                // Missing messages and exceptions are handled as in FailsKeyCheck.
                if (!jdnhzc.cpapct(key, product, out message) ||
                    !jdnigz.dldloj(key, product))
                {
                    if (string.IsNullOrEmpty(message))
                    {
                        message = BuildMessage(product);
                    }
                    return true;
                }
            }
            catch (LicensingException ex)
            {
                if (string.IsNullOrEmpty(message))
                {
                    message = BuildMessage(product, ex.Message);
                }
                return true;
            }
            return false;
        }

        private static bool FailsKeyParsing(string key, jdnijy product, out string message)
        {
            try
            {
                // Only a LicensingException counts as a parse failure. Other exceptions propagate
                // to the caller of sigmqd.
                jdniav.vnvpyb(key, product);
            }
            catch (LicensingException ex)
            {
                message = ex.Message;
                return true;
            }
            message = null;
            return false;
        }

        private static string BuildMessage(jdnijy product, string details = "")
        {
            // Blank details give an empty argument. Otherwise, details 'X' become More
            // Information: License.SetLicenseKey("X").
            string arg = (string.IsNullOrWhiteSpace(details) ? "" : ("More Information: License.SetLicenseKey(\"" + details + "\")"));
            return jdniih.wfnpxa(product, arg);
        }
    }
}
