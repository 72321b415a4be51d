/*
 * Validates license keys for a product and keeps process-wide state: the configured key, a
 * per-product key cache and a validated flag. IsLicensed returns early after an earlier success.
 * Otherwise FindLicenseKey resolves a key from the LicenseKey property, the cache or two assembly
 * settings, and IsValidLicense runs a fixed chain of checks that stops at the first failure and
 * returns its message. A successful chain sets isValidated. Assigning a different LicenseKey
 * resets that flag to its initial value, which forces the chain to run again.
 */
using IronSoftware.Exceptions;
using System;
using System.Collections.Generic;
using System.Reflection;

namespace AlleNo.Extensions
{
    internal static class LicenseManager
    {
        /// <summary>
        /// Keyed by product.viqwwv. An empty placeholder is stored before the settings are read, so
        /// a product with no configured key is looked up only once.
        /// </summary>
        private static readonly Dictionary<string, string> keyCache;
        /// <summary>
        /// Written by the static constructor, the LicenseKey setter and a successful
        /// IsValidLicense, and read by IsLicensed to skip the check chain.
        /// </summary>
        private static bool isValidated;
        /// <summary>
        /// Used only to lock the read of isValidated in IsLicensed.
        /// </summary>
        private static readonly object syncRoot;
        private static string licenseKey;
        private static bool isDisabled;

        [System.ComponentModel.EditorBrowsable(
            System.ComponentModel.EditorBrowsableState.Never)]
        public static bool Disabled { get { return isDisabled; } set { isDisabled = value; } }
        public static string LicenseKey
        {
            get
            {
                return licenseKey;
            }
            set
            {
                // Only a changed value resets isValidated, so assigning the same key again keeps
                // an earlier successful validation. FindLicenseKey also assigns keys it reads from
                // settings through this setter.
                if (licenseKey != value)
                {
                    isValidated = imdkgw.cmwfsg(0) != 0;
                    licenseKey = value;
                }
            }
        }

        /// <summary>
        /// Returns the cached success result when isValidated is set. Otherwise it resolves a key
        /// and runs the whole IsValidLicense chain, discarding the message.
        /// </summary>
        public static bool IsLicensed(imdkez product)
        {
            if (Disabled)
            {
                return imdkgw.cmwfsg(0) != 0;
            }

            lock (syncRoot)
            {
                if (isValidated)
                {
                    return imdkgw.cmwfsg(1) != 0;
                }
            }

            string message;
            return IsValidLicense(product, FindLicenseKey(product), out message);
        }

        /// <summary>
        /// Runs the checks in a fixed order and returns at the first one that fails, with that
        /// check's message. It reaches isValidated only when every check passes.
        /// </summary>
        public static bool IsValidLicense(imdkez product, string key, out string message)
        {
            if (Disabled)
            {
                message = imdkgv.cmwfsd(10653);
                return imdkgw.cmwfsg(0) != 0;
            }

            // Only a null or empty key counts as missing. A key made only of whitespace goes on to
            // the later checks.
            if (IsKeyMissing(key, product, out message))
            {
                return imdkgw.cmwfsg(0) != 0;
            }

            if (FailsEnvironmentCheck(product, out message))
            {
                return imdkgw.cmwfsg(0) != 0;
            }

            if (FailsRevocationCheck(key, product, out message))
            {
                return imdkgw.cmwfsg(0) != 0;
            }

            if (IsDevelopmentKeyMisused(key, out message))
            {
                return imdkgw.cmwfsg(0) != 0;
            }

            if (FailsUsageCheck(key, product, out message))
            {
                return imdkgw.cmwfsg(0) != 0;
            }

            if (FailsKeyCheck(key, product, out message))
            {
                return imdkgw.cmwfsg(0) != 0;
            }

            if (FailsActivationCheck(key, product, out message))
            {
                return imdkgw.cmwfsg(0) != 0;
            }

            // Because the flag is process-wide, later IsLicensed calls for any product take the
            // early return until LicenseKey is changed.
            isValidated = imdkgw.cmwfsg(1) != 0;
            return imdkgw.cmwfsg(1) != 0;
        }

        /// <summary>
        /// Tries three spellings of the setting name and returns the first non-blank value: as
        /// given, lower-cased, then with one character replaced by another. The third lookup is
        /// returned even when it is blank. Any exception is logged and the method returns null.
        /// </summary>
        public static string ReadSetting(string name, System.Reflection.Assembly assembly)
        {
            imdkgq reader;
            string value = default;
            try
            {
                reader = new imdkgq();
                value = reader.lharcc(name, assembly);
                if (!string.IsNullOrWhiteSpace(value))
                {
                    return value;
                }

                value = reader.lharcc(name.ToLowerInvariant(), assembly);
                if (!string.IsNullOrWhiteSpace(value))
                {
                    return value;
                }

                value = reader.lharcc(name.Replace((char)imdkgw.cmwfsg(61), (char)imdkgw.cmwfsg(44)), assembly);
                return value;
            }

            catch (Exception error)
            {
                // The exception is logged and not rethrown, so the caller sees null.
                IronSoftware.Logger.Log(imdkgv.cmwfsd(10513), error, (ConsoleColor)imdkgw.cmwfsg(7));
            }

            return null;
        }

        [Obsolete("The method is renamed to DevelopmentEnvironmentDetected, please use that. This method will be removed in future releases")]
        public static bool IsDevelopmentEnvironment()
        {
            return DevelopmentEnvironmentDetected();
        }

        /// <summary>
        /// With Disabled set, imdkdw.ncuqar is not called and the flag from imdkgw.cmwfsg(0) is
        /// returned instead.
        /// </summary>
        public static bool DevelopmentEnvironmentDetected()
        {
            if (!Disabled)
            {
                return imdkdw.ncuqar();
            }

            return imdkgw.cmwfsg(0) != 0;
        }

        /// <summary>
        /// A null or blank key falls back to FindLicenseKey. A failed validation throws
        /// LicensingException carrying the validation message, or an empty string when no message
        /// was produced.
        /// </summary>
        public static void ValidateLicenseOrThrow(imdkez product, string key = null)
        {
            if (Disabled)
            {
                throw new IronSoftware.Exceptions.LicensingException(product);
            }

            string effectiveKey = string.IsNullOrWhiteSpace(key) ? FindLicenseKey(product) : key;
            if (!IsValidLicense(product, effectiveKey, out string message))
            {
                string text = message;
                if (text == null)
                {
                    text = "";
                }

                throw new IronSoftware.Exceptions.LicensingException(text);
            }
        }

        /// <summary>
        /// Returns null for a blank key and when parsing throws, so a null result does not separate
        /// an unparsable key from one the parser maps to null.
        /// </summary>
        public static DateTime? GetExpiryDate(string key)
        {
            if (string.IsNullOrWhiteSpace(key))
            {
                return default;
            }

            DateTime? expiry;
            try
            {
                expiry = imdkdu.cvejev(key);
            }

            catch
            {
                expiry = default;
            }

            return expiry;
        }

        /// <summary>
        /// Looks in this order: the trimmed LicenseKey property (for any product), the per-product
        /// cache, a setting named after the product, then a general setting. A key found in
        /// settings is cached and written to LicenseKey, so later calls for every product return it
        /// from the first step.
        /// </summary>
        public static string FindLicenseKey(imdkez product)
        {
            string configured = LicenseKey;
            if (configured == null)
            {
                configured = "";
            }

            string key = configured.Trim();
            if (key != "")
            {
                IronSoftware.Logger.Log(imdkgv.cmwfsd(9934), (ConsoleColor)imdkgw.cmwfsg(4));
                return key;
            }

            // On a repeat call after a failed settings lookup, this returns the cached empty
            // string instead of null.
            if (keyCache.ContainsKey(product.viqwwv))
            {
                return keyCache[product.viqwwv];
            }

            // Add throws if the key exists, but ContainsKey above rules that out for this call.
            keyCache.Add(product.viqwwv, "");

            // The product-specific setting name is product.viqwwv followed by a fixed suffix, and
            // it is read from the product's assembly (viqwwt).
            string settingName = string.Concat(product.viqwwv, imdkgv.cmwfsd(9881));
            key = ReadSetting(settingName, product.viqwwt);
            if (key != null && key != "")
            {
                keyCache[product.viqwwv] = key;
                // Assigning through the property resets isValidated when this key differs from the
                // current one.
                LicenseKey = key;
                IronSoftware.Logger.Log(imdkgv.cmwfsd(9861), (ConsoleColor)imdkgw.cmwfsg(4));
                return key;
            }

            settingName = imdkgv.cmwfsd(9811);
            key = ReadSetting(settingName, product.viqwwt);
            if (key != null && key != "")
            {
                keyCache[product.viqwwv] = key;
                LicenseKey = key;
                IronSoftware.Logger.Log(imdkgv.cmwfsd(9798), (ConsoleColor)imdkgw.cmwfsg(4));
                return key;
            }

            return null;
        }

        /// <summary>
        /// Loads a stored record by product name and the value from imdkdn.nhjbrr. If no record
        /// exists, one is created with an end date trialDays ahead in UTC and saved. A record
        /// without an end date gets one and is saved. Both of these cases return at once without
        /// comparing dates.
        /// </summary>
        public static bool IsTrialExpired(imdkez product, int trialDays)
        {
            string name = product.viqwwv;
            if (name == null)
            {
                // The lookup uses an empty name for a null product name, but a new record stores
                // product.viqwwv exactly as it is.
                name = "";
            }

            imdkfs record = imdkeu<imdkfs>.saioos(name, imdkdn.nhjbrr());
            if (record == null)
            {
                record = new imdkfs();
                record.fbxwdz = product.viqwwv;
                record.nllvqm = imdkdn.nhjbrr();
                record.nllvqn = new DateTime?(System.DateTime.UtcNow.AddDays((double)trialDays));
                record.saioou();
                return imdkgw.cmwfsg(0) != 0;
            }

            if (!record.nllvqn.HasValue)
            {
                record.nllvqn = new DateTime?(System.DateTime.UtcNow.AddDays((double)trialDays));
                record.saioou();
                return imdkgw.cmwfsg(0) != 0;
            }

            // Both sides are truncated to whole days, so the time of day has no effect. For
            // example, an end date two days after today gives a TotalDays of 2.0 at any hour.
            TimeSpan remaining = record.nllvqn.Value.Date - System.DateTime.UtcNow.Date;
            // The outcome depends on whether the remaining days are at most imdkgw.cmwfsj(0). That
            // test is then compared with the flag from imdkgw.cmwfsg(0).
            return (!(remaining.TotalDays <= imdkgw.cmwfsj(0)) ? 1 : 0) == imdkgw.cmwfsg(0);
        }

        /// <summary>
        /// Returns null for a blank key and whenever imdkdu.cvejes throws.
        /// </summary>
        public static string DescribeLicense(string key)
        {
            if (string.IsNullOrWhiteSpace(key))
            {
                return null;
            }

            try
            {
                return imdkdu.cvejes(key);
            }

            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Checks product, edition, version and platform, in that order, and each check parses the
        /// key again. The version and platform checks return no message, so fixed messages are used
        /// for those failures.
        /// </summary>
        internal static bool IsKeyAccepted(string key, imdkez product, out string message)
        {
            if (!CheckKeyProduct(key, product, out message))
            {
                return imdkgw.cmwfsg(0) != 0;
            }

            if (!CheckKeyEdition(key, product, out message))
            {
                return imdkgw.cmwfsg(0) != 0;
            }

            if (!CheckKeyVersion(key, product))
            {
                message = imdkgv.cmwfsd(10194);
                return imdkgw.cmwfsg(0) != 0;
            }

            if (!CheckKeyPlatform(key, product))
            {
                message = imdkgv.cmwfsd(10168);
                return imdkgw.cmwfsg(0) != 0;
            }

            message = null;
            return imdkgw.cmwfsg(1) != 0;
        }

        /// <summary>
        /// Parses the key once and runs four checks on the same validator. The last two return only
        /// a bool, so their messages are built by imdkdo.jspjvz from fixed detail strings.
        /// </summary>
        internal static bool IsKeyValid(string key, imdkez product, out string message)
        {
            imdkdu parsedKey = new imdkdu(key, product);
            imdjui validator = new imdjui(parsedKey);
            if (!validator.fumsxy(product, out message))
            {
                return imdkgw.cmwfsg(0) != 0;
            }

            if (!validator.fumsya(product, out message))
            {
                return imdkgw.cmwfsg(0) != 0;
            }

            if (!validator.fumsyc())
            {
                string detail = imdkgv.cmwfsd(10083);
                message = imdkdo.jspjvz(product, detail);
                return imdkgw.cmwfsg(0) != 0;
            }

            if (!validator.fumsye())
            {
                string detail = imdkgv.cmwfsd(10046);
                message = imdkdo.jspjvz(product, detail);
                return imdkgw.cmwfsg(0) != 0;
            }

            message = null;
            return imdkgw.cmwfsg(1) != 0;
        }

        /// <summary>
        /// Takes the product name from a segment of the key split on a single separator character,
        /// wraps it in imdkdt and validates the key against that product. An empty or null key
        /// fails before any split.
        /// </summary>
        internal static bool IsValidKey(string key)
        {
            if (string.IsNullOrEmpty(key))
            {
                return imdkgw.cmwfsg(0) != 0;
            }

            char[] separators = new char[imdkgw.cmwfsg(1)];
            separators[imdkgw.cmwfsg(0)] = (char)imdkgw.cmwfsg(61);
            string productName = key.Split(separators)[imdkgw.cmwfsg(0)];
            imdkez product = new imdkdt(productName);
            return IsKeyValid(key, product, out string message);
        }

        /// <summary>
        /// If validation fails, the result carries IsKeyValid's message. If it passes, the key is
        /// parsed a second time to fill meegys, and message stays null.
        /// </summary>
        internal static imdkdz GetKeyInfo(string key, imdkez product, out string message)
        {
            if (!IsKeyValid(key, product, out message))
            {
                return new imdkdz
                {
                    meegyr = new bool?(imdkgw.cmwfsg(0) != 0),
                    meegyq = message
                };
            }

            imdkdu parsedKey = new imdkdu(key, product);
            return new imdkdz
            {
                meegyr = new bool?(imdkgw.cmwfsg(1) != 0),
                meegys = parsedKey.cvejew()
            };
        }

        internal static bool CheckKeyProduct(string key, imdkez product, out string message)
        {
            imdkdu parsedKey = new imdkdu(key, product);
            imdjui validator = new imdjui(parsedKey);
            if (!validator.fumsxx(product, out message))
            {
                return imdkgw.cmwfsg(0) != 0;
            }

            message = null;
            return imdkgw.cmwfsg(1) != 0;
        }

        internal static bool CheckKeyEdition(string key, imdkez product, out string message)
        {
            imdkdu parsedKey = new imdkdu(key, product);
            imdjui validator = new imdjui(parsedKey);
            if (!validator.fumsxz(product, out message))
            {
                return imdkgw.cmwfsg(0) != 0;
            }

            message = null;
            return imdkgw.cmwfsg(1) != 0;
        }

        /// <summary>
        /// The version and platform checks both pass product.viqwwu together with the product
        /// itself.
        /// </summary>
        internal static bool CheckKeyVersion(string key, imdkez product)
        {
            imdkdu parsedKey = new imdkdu(key, product);
            imdjui validator = new imdjui(parsedKey);
            return validator.fumsyb(product.viqwwu, product);
        }

        internal static bool CheckKeyPlatform(string key, imdkez product)
        {
            imdkdu parsedKey = new imdkdu(key, product);
            imdjui validator = new imdjui(parsedKey);
            return validator.fumsyd(product.viqwwu, product);
        }

        internal static void ReportKey(string key, imdkez product)
        {
            imdkdh.adsalb(key, product);
        }

        /// <summary>
        /// Makes the same call with the same arguments as ReportKey.
        /// </summary>
        internal static void ReportKeyUsage(string key, imdkez product)
        {
            imdkdh.adsalb(key, product);
        }

        private static bool IsKeyMissing(string key, imdkez product, out string message)
        {
            if (string.IsNullOrEmpty(key))
            {
                message = imdkdo.jspjvy(product);
                return imdkgw.cmwfsg(1) != 0;
            }

            message = null;
            return imdkgw.cmwfsg(0) != 0;
        }

        private static bool FailsEnvironmentCheck(imdkez product, out string message)
        {
            // Converts the environment check's result to 1 or 0 and compares it with the flag from
            // imdkgw.cmwfsg(0), passing on the check's message.
            return (imdkdi.tqnnuv(product, out message) ? 1 : 0) == imdkgw.cmwfsg(0);
        }

        /// <summary>
        /// A false result or a LicensingException both count as failure. If no message was
        /// produced, a generic invalid-key message is built, and in the catch case it includes the
        /// exception text. Other exception types propagate to the caller.
        /// </summary>
        private static bool FailsKeyCheck(string key, imdkez product, out string message)
        {
            message = null;
            try
            {
                if (!imdkdi.tqnnuw(key, product, out message))
                {
                    if (string.IsNullOrEmpty(message))
                    {
                        message = BuildInvalidKeyMessage(product, "");
                    }

                    return imdkgw.cmwfsg(1) != 0;
                }
            }

            catch (IronSoftware.Exceptions.LicensingException error)
            {
                if (string.IsNullOrEmpty(message))
                {
                    message = BuildInvalidKeyMessage(product, error.Message);
                }

                return imdkgw.cmwfsg(1) != 0;
            }

            return imdkgw.cmwfsg(0) != 0;
        }

        /// <summary>
        /// Only keys flagged by imdkdu.cvejet can fail here. Such a key fails when
        /// DevelopmentEnvironmentDetected does not report a development environment.
        /// </summary>
        private static bool IsDevelopmentKeyMisused(string key, out string message)
        {
            bool isDevelopment = DevelopmentEnvironmentDetected();
            if (imdkdu.cvejet(key))
            {
                if (!isDevelopment)
                {
                    message = imdkdo.jspjwd(new bool?(isDevelopment));
                    return imdkgw.cmwfsg(1) != 0;
                }
            }

            message = null;
            return imdkgw.cmwfsg(0) != 0;
        }

        private static bool FailsRevocationCheck(string key, imdkez product, out string message)
        {
            // Passes on imdkdj.dtsveb's message unchanged, whatever the outcome.
            if (imdkdj.dtsveb(key, product, out message))
            {
                return imdkgw.cmwfsg(1) != 0;
            }

            return imdkgw.cmwfsg(0) != 0;
        }

        /// <summary>
        /// Both imdjuj.enevmh and imdkcg.wewpaz must pass. Because of the short-circuit ||, wewpaz
        /// is not called when enevmh fails. A generic message replaces enevmh's message only when
        /// that message is null or empty.
        /// </summary>
        private static bool FailsActivationCheck(string key, imdkez product, out string message)
        {
            message = null;
            try
            {
                if (!imdjuj.enevmh(key, product, out message) ||
                    !imdkcg.wewpaz(key, product))
                {
                    if (string.IsNullOrEmpty(message))
                    {
                        message = BuildInvalidKeyMessage(product, "");
                    }

                    return imdkgw.cmwfsg(1) != 0;
                }
            }

            catch (IronSoftware.Exceptions.LicensingException error)
            {
                if (string.IsNullOrEmpty(message))
                {
                    message = BuildInvalidKeyMessage(product, error.Message);
                }

                return imdkgw.cmwfsg(1) != 0;
            }

            return imdkgw.cmwfsg(0) != 0;
        }

        /// <summary>
        /// imdjwc.ohoypz reports failure only by throwing LicensingException, whose message is
        /// passed on. Any other exception propagates.
        /// </summary>
        private static bool FailsUsageCheck(string key, imdkez product, out string message)
        {
            try
            {
                imdjwc.ohoypz(key, product);
            }

            catch (IronSoftware.Exceptions.LicensingException error)
            {
                message = error.Message;
                return imdkgw.cmwfsg(1) != 0;
            }

            message = null;
            return imdkgw.cmwfsg(0) != 0;
        }

        /// <summary>
        /// A blank detail adds nothing. Otherwise the detail is wrapped between two fixed strings
        /// before imdkdo.jspjvz combines it with the product.
        /// </summary>
        private static string BuildInvalidKeyMessage(imdkez product, string detail = "")
        {
            string text = string.IsNullOrWhiteSpace(detail) ? "" : imdkgv.cmwfsd(9441) + detail + imdkgv.cmwfsd(9455);
            return imdkdo.jspjvz(product, text);
        }

        /// <summary>
        /// Starts with no configured key, an empty cache, and isValidated and isDisabled set from
        /// imdkgw.cmwfsg(0).
        /// </summary>
        static LicenseManager()
        {
            keyCache = new Dictionary<string, string>();
            isValidated = imdkgw.cmwfsg(0) != 0;
            isDisabled = imdkgw.cmwfsg(0) != 0;
            licenseKey = null;
            syncRoot = new object();
        }
    }
}
