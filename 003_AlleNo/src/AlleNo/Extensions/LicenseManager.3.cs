/*
 * Decides whether a product, given as a tmsjyd, may run under a license key, and caches the
 * outcome. A key comes from the LicenseKey property, then from a per-product cache, then from two
 * configuration names read through ReadConfigValue; a key found in configuration is written back
 * into LicenseKey. IsValidLicense runs a fixed chain of checks, stores each (key, product) result
 * in validationCache, and on a pass sets anyLicenseValid, after which IsLicensed answers true for
 * any product until LicenseKey changes. While IsDisabled is set, the checking entry points report
 * failure or throw instead of passing.
 */
namespace AlleNo.Extensions
{
    using global::System;
    using global::System.Collections.Concurrent;
    using global::System.ComponentModel;
    using global::System.Reflection;
    using global::IronSoftware;
    using global::IronSoftware.Exceptions;

    internal static class LicenseManager
    {
        /// <summary>
        /// Keyed by product.tphpfv and holds the key found in configuration, or "" after a search
        /// found none, so later GetLicenseKey calls for that product skip the configuration reads.
        /// </summary>
        private static readonly ConcurrentDictionary<string, string> licenseKeyCache;

        /// <summary>
        /// Only true entries short-circuit IsValidLicense; a stored false is overwritten on the
        /// next run, so a failing pair repeats every check. The LicenseKey setter clears it.
        /// </summary>
        private static readonly ConcurrentDictionary<(string, tmsjyd), bool> validationCache;

        /// <summary>
        /// Set by any successful IsValidLicense and reset only by the LicenseKey setter; IsLicensed
        /// reads it under syncRoot.
        /// </summary>
        private static bool anyLicenseValid;

        private static readonly object syncRoot;

        private static string licenseKey;

        private static bool disabled;

        [EditorBrowsable(EditorBrowsableState.Never)]
        public static bool IsDisabled
        {
            get
            {
                return disabled;
            }
            set
            {
                disabled = value;
            }
        }

        public static string LicenseKey
        {
            get
            {
                return licenseKey;
            }
            set
            {
                // Runs on every assignment, including one that repeats the current key.
                tmsjwm.mnskxu();
                // Only a different value resets state, so reassigning the same key keeps cached
                // results; licenseKeyCache is left untouched either way.
                if (licenseKey != value)
                {
                    licenseKey = value;
                    anyLicenseValid = false;
                    validationCache.Clear();
                }
            }
        }

        /// <summary>
        /// The anyLicenseValid shortcut ignores both product and tolerateTrial; otherwise the key
        /// comes from GetLicenseKey and the failure message is discarded.
        /// </summary>
        public static bool IsLicensed(tmsjyd product, bool tolerateTrial = false)
        {
            if (IsDisabled)
            {
                return false;
            }
            lock (syncRoot)
            {
                if (anyLicenseValid)
                {
                    return true;
                }
            }
            return IsValidLicense(product, GetLicenseKey(product), out _, tolerateTrial);
        }

        /// <summary>
        /// Checks run in this order and the first failure returns: missing key, cached pass,
        /// environment, usage, development, trial, key validation, registration. Every failure
        /// after the cache lookup stores false for the pair. On success, message holds whatever the
        /// registration check left in it.
        /// </summary>
        public static bool IsValidLicense(tmsjyd product, string key, out string message, bool tolerateTrial = false)
        {
            if (IsDisabled)
            {
                message = tmskab.vsvfkf(5249);
                return false;
            }
            if (IsKeyMissing(key, product, out message))
            {
                return false;
            }
            // A cached false does not return early, so only passes are remembered across calls.
            if (validationCache.TryGetValue((key, product), out var valid) && valid)
            {
                return true;
            }
            if (FailsEnvironmentCheck(product, out message))
            {
                validationCache.AddOrUpdate((key, product), false, (entry, cached) => false);
                return false;
            }
            if (FailsUsageCheck(key, product, out message))
            {
                validationCache.AddOrUpdate((key, product), false, (entry, cached) => false);
                return false;
            }
            if (FailsDevelopmentCheck(key, out message))
            {
                validationCache.AddOrUpdate((key, product), false, (entry, cached) => false);
                return false;
            }
            if (FailsTrialCheck(key, product, out message))
            {
                // With tolerateTrial, a trial failure whose message starts with one fixed prefix
                // is only logged and checking goes on; any other trial failure, or tolerateTrial
                // false, ends validation. The later checks overwrite message.
                if (tolerateTrial && message != null && message.StartsWith(tmskab.vsvfkf(5417)))
                {
                    Logger.Log(tmskab.vsvfkf(5379) + product.tphpfv + tmskab.vsvfkf(5606), (ConsoleColor)tmskac.vsvfki(4));
                }
                else
                {
                    validationCache.AddOrUpdate((key, product), false, (entry, cached) => false);
                    return false;
                }
            }
            if (FailsKeyValidation(key, product, out message))
            {
                validationCache.AddOrUpdate((key, product), false, (entry, cached) => false);
                return false;
            }
            if (FailsRegistrationCheck(key, product, out message))
            {
                validationCache.AddOrUpdate((key, product), false, (entry, cached) => false);
                return false;
            }
            // Set before caching and not tied to this product, so IsLicensed then passes for every
            // product.
            anyLicenseValid = true;
            validationCache.AddOrUpdate((key, product), true, (entry, cached) => true);
            return true;
        }

        /// <summary>
        /// Tries the name as given, then in lower case, then with one character replaced by
        /// another. The first two results are returned only when not null or whitespace, while the
        /// third is returned as it is. An exception from the reader is logged and yields null.
        /// </summary>
        public static string ReadConfigValue(string name, Assembly assembly)
        {
            tmsjzw reader = new tmsjzw();
            try
            {
                string result = reader.pivhig(name, assembly);
                if (!string.IsNullOrWhiteSpace(result))
                {
                    return result;
                }
                result = reader.pivhig(name.ToLowerInvariant(), assembly);
                if (!string.IsNullOrWhiteSpace(result))
                {
                    return result;
                }
                return reader.pivhig(name.Replace((char)tmskac.vsvfki(65), (char)tmskac.vsvfki(51)), assembly);
            }
            catch (Exception e)
            {
                Logger.Log(tmskab.vsvfkf(5033), e, (ConsoleColor)tmskac.vsvfki(7));
            }
            return null;
        }

        [Obsolete("The method is renamed to DevelopmentEnvironmentDetected, please use that. This method will be removed in future releases")]
        public static bool IsDevelopmentEnvironment()
        {
            return DevelopmentEnvironmentDetected();
        }

        /// <summary>
        /// Returns false whenever disabled, without calling tmsjwv.kbnopf.
        /// </summary>
        public static bool DevelopmentEnvironmentDetected()
        {
            if (!IsDisabled)
            {
                return tmsjwv.kbnopf();
            }
            return false;
        }

        /// <summary>
        /// An explicit key is used only when it is not null or whitespace; otherwise GetLicenseKey
        /// supplies it. tolerateTrial is left false, so every trial failure throws. A null message
        /// becomes an empty exception text.
        /// </summary>
        public static void EnsureLicensed(tmsjyd product, string key = null)
        {
            if (IsDisabled)
            {
                throw new LicensingException(product);
            }
            string text = (string.IsNullOrWhiteSpace(key) ? GetLicenseKey(product) : key);
            if (!IsValidLicense(product, text, out var message))
            {
                throw new LicensingException(message ?? "");
            }
        }

        /// <summary>
        /// Null for a blank key or for any exception from tmsjwt.ruofqu.
        /// </summary>
        public static DateTime? GetExpiryDate(string key)
        {
            if (string.IsNullOrWhiteSpace(key))
            {
                return null;
            }
            try
            {
                return tmsjwt.ruofqu(key);
            }
            catch
            {
                return null;
            }
        }

        public static string GetLicenseKey(tmsjyd product)
        {
            // Null becomes "" and surrounding whitespace is trimmed, so "  ABC " yields "ABC",
            // while a whitespace-only LicenseKey falls through to the cache.
            string key = (LicenseKey ?? "").Trim();
            if (key != null && !(key == ""))
            {
                Logger.Log(tmskab.vsvfkf(4220), (ConsoleColor)tmskac.vsvfki(4));
                return key;
            }
            // A hit returns even the "" stored after an earlier failed search.
            if (licenseKeyCache.TryGetValue(product.tphpfv, out var value))
            {
                return value;
            }
            // The first configuration name is product.tphpfv plus a fixed suffix, read against the
            // assembly in product.tphpft.
            string text = product.tphpfv + tmskab.vsvfkf(4171);
            key = ReadConfigValue(text, product.tphpft);
            if (key != null && key != "")
            {
                licenseKeyCache.AddOrUpdate(product.tphpfv, key, (name, oldKey) => key);
                // Assigning a new key here clears validationCache and anyLicenseValid, and later
                // calls return from the trimmed LicenseKey branch.
                LicenseKey = key;
                Logger.Log(tmskab.vsvfkf(4151), (ConsoleColor)tmskac.vsvfki(4));
                return key;
            }
            text = tmskab.vsvfkf(4125);
            key = ReadConfigValue(text, product.tphpft);
            if (key != null && key != "")
            {
                licenseKeyCache.AddOrUpdate(product.tphpfv, key, (name, oldKey) => key);
                LicenseKey = key;
                Logger.Log(tmskab.vsvfkf(4342), (ConsoleColor)tmskac.vsvfki(4));
                return key;
            }
            // Records the miss: this call returns null, but later calls for the product return ""
            // from the cache.
            licenseKeyCache.TryAdd(product.tphpfv, "");
            return null;
        }

        /// <summary>
        /// The first call for a product and tmsjwm.mnskxr() value stores a record ending trialDays
        /// from now and returns false; a record without an end date is given one the same way.
        /// Otherwise whole UTC calendar days are compared, so an end later today gives 0 and one
        /// two days ahead gives 2, and the result is whether that count is at most
        /// tmskac.vsvfkl(0).
        /// </summary>
        public static bool IsTrialPeriodOver(tmsjyd product, int trialDays)
        {
            string productName = product.tphpfv;
            // A null product name is looked up as "".
            tmsjyy record = tmsjxy<tmsjyy>.nbuulg((productName == null) ? "" : productName, tmsjwm.mnskxr());
            if (record == null)
            {
                record = new tmsjyy
                {
                    mdkyyk = product.tphpfv,
                    wbftpv = tmsjwm.mnskxr(),
                    wbftpw = DateTime.UtcNow.AddDays(trialDays)
                };
                record.nbuuli();
                return false;
            }
            DateTime? expiry = record.wbftpw;
            if (!expiry.HasValue)
            {
                record.wbftpw = DateTime.UtcNow.AddDays(trialDays);
                record.nbuuli();
                return false;
            }
            expiry = record.wbftpw;
            TimeSpan timeSpan = expiry.Value.Date - DateTime.UtcNow.Date;
            return timeSpan.TotalDays <= tmskac.vsvfkl(0);
        }

        /// <summary>
        /// Null for a blank key or for any exception from tmsjwt.ruofqr.
        /// </summary>
        public static string ReadKeyDetails(string key)
        {
            if (string.IsNullOrWhiteSpace(key))
            {
                return null;
            }
            try
            {
                return tmsjwt.ruofqr(key);
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Four checks in order, stopping at the first failure. The first two set their own
        /// message, and the last two get fixed messages. message is null on success.
        /// </summary>
        internal static bool CheckKeyRestrictions(string key, tmsjyd product, out string message)
        {
            if (!PassesFirstKeyCheck(key, product, out message))
            {
                return false;
            }
            if (!PassesSecondKeyCheck(key, product, out message))
            {
                return false;
            }
            if (!PassesFirstRestriction(key, product))
            {
                message = tmskab.vsvfkf(4409);
                return false;
            }
            if (!PassesSecondRestriction(key, product))
            {
                message = tmskab.vsvfkf(4359);
                return false;
            }
            message = null;
            return true;
        }

        /// <summary>
        /// The first two checker calls supply their own message; the last two get a message built
        /// by tmsjwn.aomdhn from the product and a fixed detail.
        /// </summary>
        internal static bool CheckKey(string key, tmsjyd product, out string message)
        {
            tmsjwt keyData = new tmsjwt(key, product);
            tmsjnh checker = new tmsjnh(keyData);
            if (!checker.cwpheu(product, out message))
            {
                return false;
            }
            if (!checker.cwphew(product, out message))
            {
                return false;
            }
            if (!checker.cwphey())
            {
                string detail = tmskab.vsvfkf(4563);
                message = tmsjwn.aomdhn(product, detail);
                return false;
            }
            if (!checker.cwphfa())
            {
                string detail2 = tmskab.vsvfkf(4519);
                message = tmsjwn.aomdhn(product, detail2);
                return false;
            }
            message = null;
            return true;
        }

        internal static bool IsKeyValid(string key)
        {
            if (key == null || key == "")
            {
                return false;
            }
            // The text before the first separator character, or the whole key if it has none,
            // becomes the product, so the key itself names what it is checked against. The same
            // character is the one replaced in ReadConfigValue.
            string text = key.Split((char)tmskac.vsvfki(65))[0];
            tmsjyd product = new tmsjws(text);
            return CheckKey(key, product, out var _);
        }

        /// <summary>
        /// On failure the status carries the message in jxwumx; on success the key is parsed again
        /// to fill jxwumz, and message stays null.
        /// </summary>
        internal static tmsjwy GetKeyStatus(string key, tmsjyd product, out string message)
        {
            if (!CheckKey(key, product, out message))
            {
                return new tmsjwy
                {
                    jxwumy = false,
                    jxwumx = message
                };
            }
            tmsjwt keyData = new tmsjwt(key, product);
            return new tmsjwy
            {
                jxwumy = true,
                jxwumz = keyData.ruofqv()
            };
        }

        /// <summary>
        /// Each of these four helpers builds its own tmsjwt and tmsjnh, so CheckKeyRestrictions
        /// processes the key up to four times.
        /// </summary>
        internal static bool PassesFirstKeyCheck(string key, tmsjyd product, out string message)
        {
            tmsjwt keyData = new tmsjwt(key, product);
            tmsjnh checker = new tmsjnh(keyData);
            if (!checker.cwphet(product, out message))
            {
                return false;
            }
            message = null;
            return true;
        }

        internal static bool PassesSecondKeyCheck(string key, tmsjyd product, out string message)
        {
            tmsjwt keyData = new tmsjwt(key, product);
            tmsjnh checker = new tmsjnh(keyData);
            if (!checker.cwphev(product, out message))
            {
                return false;
            }
            message = null;
            return true;
        }

        /// <summary>
        /// Returns only a bool; CheckKeyRestrictions supplies the message.
        /// </summary>
        internal static bool PassesFirstRestriction(string key, tmsjyd product)
        {
            tmsjwt keyData = new tmsjwt(key, product);
            tmsjnh checker = new tmsjnh(keyData);
            return checker.cwphex(product.tphpfu, product);
        }

        internal static bool PassesSecondRestriction(string key, tmsjyd product)
        {
            tmsjwt keyData = new tmsjwt(key, product);
            tmsjnh checker = new tmsjnh(keyData);
            return checker.cwphez(product.tphpfu, product);
        }

        /// <summary>
        /// RegisterKey and RegisterKeyUsage make the same tmsjwg.kbfkrd call.
        /// </summary>
        internal static void RegisterKey(string key, tmsjyd product)
        {
            tmsjwg.kbfkrd(key, product);
        }

        internal static void RegisterKeyUsage(string key, tmsjyd product)
        {
            tmsjwg.kbfkrd(key, product);
        }

        /// <summary>
        /// Only null or empty counts as missing; a whitespace-only key goes on to the later checks.
        /// </summary>
        private static bool IsKeyMissing(string key, tmsjyd product, out string message)
        {
            if (key == null || key == "")
            {
                message = tmsjwn.aomdhm(product);
                return true;
            }
            message = null;
            return false;
        }

        private static bool FailsEnvironmentCheck(tmsjyd product, out string message)
        {
            return !tmsjwh.aruysg(product, out message);
        }

        /// <summary>
        /// A LicensingException counts as failure, and its text is wrapped into the invalid-key
        /// message only if the call had not already set one. Other exceptions propagate.
        /// </summary>
        private static bool FailsKeyValidation(string key, tmsjyd product, out string message)
        {
            message = null;
            try
            {
                if (!tmsjwh.aruysh(key, product, out message))
                {
                    if (string.IsNullOrEmpty(message))
                    {
                        message = BuildInvalidKeyMessage(product);
                    }
                    return true;
                }
            }
            catch (LicensingException ex)
            {
                if (string.IsNullOrEmpty(message))
                {
                    message = BuildInvalidKeyMessage(product, ex.Message);
                }
                return true;
            }
            return false;
        }

        /// <summary>
        /// Fails only when tmsjwt.ruofqs(key) is true and tmsjwv.kbnopg() returned false; every
        /// other combination passes.
        /// </summary>
        private static bool FailsDevelopmentCheck(string key, out string message)
        {
            bool developmentDetected = tmsjwv.kbnopg();
            if (tmsjwt.ruofqs(key))
            {
                if (!developmentDetected)
                {
                    message = tmsjwn.aomdhr(developmentDetected);
                    return true;
                }
            }
            message = null;
            return false;
        }

        /// <summary>
        /// Fails exactly when tmsjwi.sbxfwl returns true, passing on its message.
        /// </summary>
        private static bool FailsUsageCheck(string key, tmsjyd product, out string message)
        {
            if (tmsjwi.sbxfwl(key, product, out message))
            {
                return true;
            }
            return false;
        }

        private static bool FailsRegistrationCheck(string key, tmsjyd product, out string message)
        {
            message = null;
            try
            {
                // tmsjvf.khhpuu runs only when tmsjni.obndsr passed, and a failure of either fails
                // the check.
                if (!tmsjni.obndsr(key, product, out message) || !tmsjvf.khhpuu(key, product))
                {
                    if (string.IsNullOrEmpty(message))
                    {
                        message = BuildInvalidKeyMessage(product);
                    }
                    return true;
                }
            }
            catch (LicensingException ex)
            {
                if (string.IsNullOrEmpty(message))
                {
                    message = BuildInvalidKeyMessage(product, ex.Message);
                }
                return true;
            }
            return false;
        }

        /// <summary>
        /// Only a LicensingException counts as a trial failure; its text becomes the message whose
        /// prefix IsValidLicense inspects.
        /// </summary>
        private static bool FailsTrialCheck(string key, tmsjyd product, out string message)
        {
            try
            {
                tmsjpb.fllcft(key, product);
            }
            catch (LicensingException ex)
            {
                message = ex.Message;
                return true;
            }
            message = null;
            return false;
        }

        private static string BuildInvalidKeyMessage(tmsjyd product, string detail = "")
        {
            // A non-blank detail is placed between two fixed strings; a blank one adds nothing.
            string formattedDetail = ((!string.IsNullOrWhiteSpace(detail)) ? (tmskab.vsvfkf(7928) + detail + tmskab.vsvfkf(7830)) : "");
            return tmsjwn.aomdhn(product, formattedDetail);
        }

        /// <summary>
        /// Starts unlicensed and enabled: no key, empty caches and anyLicenseValid false.
        /// </summary>
        static LicenseManager()
        {
            licenseKeyCache = new ConcurrentDictionary<string, string>();
            licenseKey = null;
            validationCache = new ConcurrentDictionary<(string, tmsjyd), bool>();
            anyLicenseValid = false;
            syncRoot = new object();
            disabled = false;
        }
    }
}
