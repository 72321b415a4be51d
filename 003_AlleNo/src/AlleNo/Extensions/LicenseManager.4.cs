/*
 * Decides whether a product may run under a license key. The key comes from an explicit value or
 * from configuration settings, and results are cached per key and product. IsLicensed and
 * EnsureLicensed find a key through ResolveLicenseKey and pass it to IsValidLicense.
 * IsValidLicense runs a fixed chain of checks, records each outcome in validationCache and sets
 * the shared isLicensed flag on success. Changing LicenseKey clears both the flag and the cache,
 * so every later call checks the new key again. Separate helpers read expiry dates and key
 * details, track trial periods and run the product and environment checks that other code calls.
 */
using System;
using System.Collections.Concurrent;
using System.Reflection;

namespace AlleNo.Extensions
{
    internal static class LicenseManager
    {
        /// <summary>
        /// When this is true, IsLicensed and IsValidLicense return false and EnsureLicensed throws.
        /// No check runs.
        /// </summary>
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public static bool DisableLicenseCheck
        {
            get
            {
                return licenseCheckDisabled;
            }
            set
            {
                licenseCheckDisabled = value;
            }
        }

        public static string LicenseKey
        {
            get
            {
                return licenseKey;
            }
            // Assigning the current value again changes nothing. A different value resets
            // isLicensed and empties validationCache, because earlier results belong to the old
            // key.
            set
            {
                kqbkcf.qpyowt();
                if (licenseKey != value)
                {
                    isLicensed = false;

                    licenseKey = value;

                    validationCache.Clear();
                }
            }
        }

        /// <summary>
        /// Maps a product's xsxhmm name to the key found in configuration. An empty string records
        /// that a lookup already ran and found nothing, so configuration is not read again for that
        /// product.
        /// </summary>
        private static readonly ConcurrentDictionary<string, string> resolvedKeys;

        /// <summary>
        /// Keyed by the key and product pair. Only a cached true skips the checks; a cached false
        /// is reused by none of the code here and is overwritten on the next run.
        /// </summary>
        private static readonly ConcurrentDictionary<(string licenseKey, kqbkdw product), bool> validationCache;

        /// <summary>
        /// Set by any successful validation, whatever the product. Once set, IsLicensed returns
        /// true for every product until LicenseKey changes.
        /// </summary>
        private static bool isLicensed;

        private static readonly object syncRoot;

        private static string licenseKey;

        private static bool licenseCheckDisabled;

        /// <summary>
        /// Returns true straight away if any earlier validation succeeded. Otherwise it resolves a
        /// key for this product and validates it. A null or empty resolved key fails as missing.
        /// </summary>
        public static bool IsLicensed(kqbkdw product, bool allowExpiredInDevelopment = false)
        {
            if (DisableLicenseCheck)
            {
                return false;
            }
            else
            {
                lock (syncRoot)
                {
                    if (isLicensed)
                    {
                        return true;
                    }
                }

                return IsValidLicense(product, ResolveLicenseKey(product), out _, allowExpiredInDevelopment);
            }
        }

        /// <summary>
        /// Runs the checks in a fixed order and stops at the first failure: missing key, product
        /// check, key restrictions, development check, expiry, key check, then deployment check.
        /// Each failure after the missing-key test stores false for the pair. Success stores true
        /// and sets isLicensed. The message comes from the failing step and is null on success.
        /// </summary>
        public static bool IsValidLicense(kqbkdw product, string licenseKey, out string message, bool allowExpiredInDevelopment = false)
        {
            if (DisableLicenseCheck)
            {
                message = "The license check has been disabled";
                return false;
            }

            if (IsKeyMissing(licenseKey, product, out message))
            {
                return false;
            }
            else
            {
                // A cached success skips every check below. A cached failure falls through, and
                // the whole chain runs again.
                if (validationCache.TryGetValue((licenseKey, product), out bool cachedResult))
                {
                    if (cachedResult)
                    {
                        return true;
                    }
                }

                if (FailsProductCheck(product, out message))
                {
                    validationCache.AddOrUpdate((licenseKey, product), false, (key, existing) => false);
                    return false;
                }
                else
                {
                    if (FailsKeyRestrictions(licenseKey, product, out message))
                    {
                        validationCache.AddOrUpdate((licenseKey, product), false, (key, existing) => false);
                        return false;
                    }
                    else
                    {
                        if (FailsDevelopmentCheck(licenseKey, out message))
                        {
                            validationCache.AddOrUpdate((licenseKey, product), false, (key, existing) => false);
                            return false;
                        }
                        else
                        {
                            // An expiry failure is tolerated only if the caller asked for it and
                            // the message starts with the expired-key text. The flag alone
                            // decides; the environment is not checked here. Any other expiry
                            // message still fails.
                            bool ignoreExpiry = false;

                            if (FailsExpiryCheck(licenseKey, product, out message))
                            {
                                if (allowExpiredInDevelopment)
                                {
                                    if (message != null)
                                    {
                                        if (message.StartsWith("The key has expired"))
                                        {
                                            IronSoftware.Logger.Log(string.Concat("The key has expired, ignoring it for ", product.xsxhmm, " as it is development mode please switch from developer environment to production"), ConsoleColor.DarkRed);

                                            ignoreExpiry = true;
                                        }
                                    }
                                }

                                if (!ignoreExpiry)
                                {
                                    validationCache.AddOrUpdate((licenseKey, product), false, (key, existing) => false);
                                    return false;
                                }
                            }

                            // Runs after the expiry step, so a tolerated expiry still has to pass
                            // the key and deployment checks.
                            if (FailsKeyCheck(licenseKey, product, out message))
                            {
                                validationCache.AddOrUpdate((licenseKey, product), false, (key, existing) => false);
                                return false;
                            }
                            else
                            {
                                if (FailsDeploymentCheck(licenseKey, product, out message))
                                {
                                    validationCache.AddOrUpdate((licenseKey, product), false, (key, existing) => false);
                                    return false;
                                }

                                // This write is not taken under syncRoot, although IsLicensed
                                // reads the flag inside the lock.
                                isLicensed = true;
                                validationCache.AddOrUpdate((licenseKey, product), true, (key, existing) => true);
                                return true;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Tries three spellings of the setting name in turn and returns the first that is not
        /// blank: the name as given, the name in lower case, then the name with each '@' replaced
        /// by '2'. For example, "A@B" is tried as "A@B", then "a@b", then "A2B". The third result
        /// is returned even if it is blank. Any exception is logged and gives null.
        /// </summary>
        public static string ReadKeyFromConfig(string settingName, Assembly assembly)
        {
            try
            {
                kqbkfp configReader = new kqbkfp();

                string foundKey = configReader.aabtmn(settingName, assembly);

                if (string.IsNullOrWhiteSpace(foundKey) == false)
                {
                    return foundKey;
                }

                foundKey = configReader.aabtmn(settingName.ToLowerInvariant(), assembly);

                if (string.IsNullOrWhiteSpace(foundKey) == false)
                {
                    return foundKey;
                }

                foundKey = configReader.aabtmn(settingName.Replace('@', '2'), assembly);

                return foundKey;
            }
            catch (Exception exception)
            {
                IronSoftware.Logger.Log("Failed to retrieve key from config file", exception, ConsoleColor.Gray);
            }

            return null;
        }

        [Obsolete("The method is renamed to DevelopmentEnvironmentDetected, please use that. This method will be removed in future releases")]
        public static bool IsDevelopmentEnvironment()
        {
            return DevelopmentEnvironmentDetected();
        }

        /// <summary>
        /// Always false when the license check is disabled. Otherwise the answer comes from
        /// kqbkco.lrhdjz.
        /// </summary>
        public static bool DevelopmentEnvironmentDetected()
        {
            if (DisableLicenseCheck == false)
            {
                return kqbkco.lrhdjz();
            }

            return false;
        }

        /// <summary>
        /// Throws when the check is disabled or the key fails validation. Returns normally
        /// otherwise. A blank licenseKey argument means the key is resolved for the product.
        /// Expired keys are never tolerated here, because allowExpiredInDevelopment is passed as
        /// false.
        /// </summary>
        public static void EnsureLicensed(kqbkdw product, string licenseKey = null)
        {
            if (DisableLicenseCheck)
            {
                throw new IronSoftware.Exceptions.LicensingException(product);
            }
            else
            {
                string keyToCheck = string.IsNullOrWhiteSpace(licenseKey) ? ResolveLicenseKey(product) : licenseKey;

                if (IsValidLicense(product, keyToCheck, out string message, false) == false)
                {
                    // The failure message can be null, so an empty string is passed to the
                    // exception instead.
                    throw new IronSoftware.Exceptions.LicensingException(message ?? "");
                }
            }

            return;
        }

        /// <summary>
        /// Returns null for a blank key or when kqbkcm.qdbddx throws, so callers cannot tell a bad
        /// key from one with no date.
        /// </summary>
        public static DateTime? GetExpiryDate(string licenseKey)
        {
            if (string.IsNullOrWhiteSpace(licenseKey))
            {
                return null;
            }

            try
            {
                return kqbkcm.qdbddx(licenseKey);
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Lookup order: the LicenseKey property (trimmed), then this product's cached result, then
        /// the product-specific setting, then the shared setting. A key found in configuration is
        /// cached for the product and assigned to LicenseKey. That assignment clears
        /// validationCache and isLicensed if the value differs.
        /// </summary>
        public static string ResolveLicenseKey(kqbkdw product)
        {
            string foundKey = (LicenseKey ?? "").Trim();

            if (foundKey != "")
            {
                IronSoftware.Logger.Log("The LicenseKey value is not set. Please ensure it's set before any IronPdf API calls", ConsoleColor.DarkRed);

                return foundKey;
            }

            // After a failed lookup this returns the stored empty string rather than null.
            // IsKeyMissing treats both as missing.
            if (resolvedKeys.TryGetValue(product.xsxhmm, out string cachedKey))
            {
                return cachedKey;
            }

            string settingName = product.xsxhmm + ":IronPdf:LicenseKey";

            foundKey = ReadKeyFromConfig(settingName, product.xsxhmk);

            if (foundKey != null && foundKey != "")
            {
                resolvedKeys.AddOrUpdate(product.xsxhmm, foundKey, (name, existing) => foundKey);

                IronSoftware.Logger.Log("Found in config under {jsonName}", ConsoleColor.DarkRed);

                LicenseKey = foundKey;

                return foundKey;
            }

            settingName = "ironpdf.licensekey";

            foundKey = ReadKeyFromConfig(settingName, product.xsxhmk);

            if (foundKey != null && foundKey != "")
            {
                resolvedKeys.AddOrUpdate(product.xsxhmm, foundKey, (name, existing) => foundKey);

                IronSoftware.Logger.Log("Found in appsettings.json", ConsoleColor.DarkRed);

                LicenseKey = foundKey;

                return foundKey;
            }

            // TryAdd keeps any key that another thread stored in the meantime. Only a product with
            // no entry gets the empty marker.
            resolvedKeys.TryAdd(product.xsxhmm, "");

            return null;
        }

        /// <summary>
        /// Reads the trial record for this product. The first call creates a record ending
        /// trialDays from now and returns false. A record with no end date gets one and also
        /// returns false.
        /// </summary>
        public static bool IsTrialExpired(kqbkdw product, int trialDays)
        {
            kqbker trialRecord = kqbkdr<kqbker>.iyyvif(product.xsxhmm ?? "", kqbkcf.qpyowq());

            if (trialRecord == null)
            {
                trialRecord = new kqbker();

                trialRecord.ekluig = product.xsxhmm;

                trialRecord.niubwj = kqbkcf.qpyowq();

                trialRecord.niubwk = DateTime.UtcNow.AddDays(trialDays);

                trialRecord.iyyvih();

                return false;
            }

            DateTime? trialEnd = trialRecord.niubwk;

            if (!trialEnd.HasValue)
            {
                trialRecord.niubwk = DateTime.UtcNow.AddDays(trialDays);

                trialRecord.iyyvih();

                return false;
            }

            // Only calendar dates in UTC are compared, so the trial counts as expired from the
            // first moment of its end day. For example, an end date of the 10th gives 1 day
            // remaining on the 9th (not expired) and 0 on the 10th (expired).
            TimeSpan remaining = trialEnd.Value.Date - DateTime.UtcNow.Date;

            return remaining.TotalDays <= 0;
        }

        /// <summary>
        /// Same contract as GetExpiryDate: a blank key or any exception from kqbkcm.qdbddu gives
        /// null.
        /// </summary>
        public static string GetKeyDetails(string licenseKey)
        {
            if (string.IsNullOrWhiteSpace(licenseKey))
            {
                return null;
            }

            try
            {
                return kqbkcm.qdbddu(licenseKey);
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Runs four checks in order and returns at the first failure. The two checker calls set
        /// their own messages; the two coverage checks set fixed texts. On success the message is
        /// null.
        /// </summary>
        internal static bool IsKeyValidForProduct(string licenseKey, kqbkdw product, out string message)
        {
            if (!PassesPrimaryCheck(licenseKey, product, out message))
            {
                return false;
            }

            if (!PassesSecondaryCheck(licenseKey, product, out message))
            {
                return false;
            }

            if (!IsProductCovered(licenseKey, product))
            {
                message = "Your license is not valid for any IronPdf product";
                return false;
            }

            if (!IsDevelopmentDomainCovered(licenseKey, product))
            {
                message = "Your license is not valid for the development domain";
                return false;
            }

            message = null;
            return true;
        }

        /// <summary>
        /// Builds one checker for the key and product and applies four tests. The first two provide
        /// their own messages. The last two wrap fixed texts through kqbkcg.gqcqvg.
        /// </summary>
        internal static bool IsKeyValidForEnvironment(string licenseKey, kqbkdw product, out string message)
        {
            string failureText;

            kqbkcm keyData = new kqbkcm(licenseKey, product);

            kqbjta keyChecker = new kqbjta(keyData);

            if (!keyChecker.kdrftv(product, out message))
            {
                return false;
            }

            if (!keyChecker.kdrftx(product, out message))
            {
                return false;
            }

            if (!keyChecker.kdrftz())
            {
                failureText = @"Your License Key is invalid for the domain of this application. Please contact support@vendor.example with your Order Number or email reseller@partner.example for assitance.

For Azure Web-Apps, please add domain to license using method below. 

License.LicensedDomains.Add(""appname.azurewebsites.net"");
For help, please visit https://www.vendor.example/troubleshooting/azure/

If you believe this is a mistake, please contact us at support@vendor.example and we will be happy to assist you.";

                message = kqbkcg.gqcqvg(product, failureText);

                return false;
            }

            if (!keyChecker.kdrfub())
            {
                failureText = @"You are using IronPDF on a platform that requires a different license key.

Please replace your current license key with one specific to the platform, or request a key at https://www.vendor.example. You may also request an unlimited server key, which will work across all platforms.

The exception is for UWP apps, a different key will be needed. Please contact support@vendor.example if you are using UWP.";
                message = kqbkcg.gqcqvg(product, failureText);

                return false;
            }

            message = null;
            return true;
        }

        /// <summary>
        /// The product name is the text before the first '@'. For example, "abc@def" gives "abc",
        /// and a key with no '@' uses the whole key. Null or empty keys fail before any parsing.
        /// </summary>
        internal static bool IsValidKey(string licenseKey)
        {
            if (string.IsNullOrEmpty(licenseKey))
            {
                return false;
            }

            string productName = licenseKey.Split('@')[0];

            kqbkdw product = new kqbkcl(productName);

            return IsKeyValidForEnvironment(licenseKey, product, out _);
        }

        /// <summary>
        /// Failure results carry the message. Success results carry the value of qdbddy from a new
        /// kqbkcm built for the same key and product.
        /// </summary>
        internal static kqbkcr GetKeyValidationResult(string licenseKey, kqbkdw product, out string message)
        {
            if (!IsKeyValidForEnvironment(licenseKey, product, out message))
            {
                return new kqbkcr()
                {

                    nibetk = false,
                    nibetj = message

                };
            }

            kqbkcm keyData = new kqbkcm(licenseKey, product);

            return new kqbkcr()
            {

                nibetk = true,
                nibetl = keyData.qdbddy()

            };
        }

        /// <summary>
        /// Each of these helpers builds a fresh kqbkcm and kqbjta for one test, so calling several
        /// of them parses the key again each time.
        /// </summary>
        internal static bool PassesPrimaryCheck(string licenseKey, kqbkdw product, out string message)
        {
            kqbkcm keyData = new kqbkcm(licenseKey, product);

            kqbjta keyChecker = new kqbjta(keyData);

            if (!keyChecker.kdrftu(product, out message))
            {
                return false;
            }

            message = null;
            return true;
        }

        internal static bool PassesSecondaryCheck(string licenseKey, kqbkdw product, out string message)
        {
            kqbkcm keyData = new kqbkcm(licenseKey, product);

            kqbjta keyChecker = new kqbjta(keyData);

            if (!keyChecker.kdrftw(product, out message))
            {
                return false;
            }

            message = null;
            return true;
        }

        internal static bool IsProductCovered(string licenseKey, kqbkdw product)
        {
            kqbkcm keyData = new kqbkcm(licenseKey, product);

            kqbjta keyChecker = new kqbjta(keyData);

            return keyChecker.kdrfty(product.xsxhml, product);
        }

        internal static bool IsDevelopmentDomainCovered(string licenseKey, kqbkdw product)
        {
            kqbkcm keyData = new kqbkcm(licenseKey, product);

            kqbjta keyChecker = new kqbjta(keyData);

            return keyChecker.kdrfua(product.xsxhml, product);
        }

        /// <summary>
        /// Both notify methods pass their arguments to the same kqbkbz.oipxuk call.
        /// </summary>
        internal static void NotifyKey(string licenseKey, kqbkdw product)
        {
            kqbkbz.oipxuk(licenseKey, product);
            return;
        }

        internal static void NotifyKeyForProduct(string licenseKey, kqbkdw product)
        {
            kqbkbz.oipxuk(licenseKey, product);
            return;
        }

        /// <summary>
        /// Only null or empty counts as missing here. A key made of spaces passes this test and is
        /// left to the later checks.
        /// </summary>
        private static bool IsKeyMissing(string licenseKey, kqbkdw product, out string message)
        {
            if (string.IsNullOrEmpty(licenseKey))
            {
                message = kqbkcg.gqcqvf(product);

                return true;
            }

            message = null;

            return false;
        }

        private static bool FailsProductCheck(kqbkdw product, out string message)
        {
            return kqbkca.kyqlfx(product, out message) == false;
        }

        /// <summary>
        /// A false result or a LicensingException both count as failure. If the callee left no
        /// message, a generic one is built, using the exception text when there is one. Other
        /// exception types are not caught and propagate to the caller.
        /// </summary>
        private static bool FailsKeyCheck(string licenseKey, kqbkdw product, out string message)
        {
            message = null;

            try
            {
                if (!kqbkca.kyqlfy(licenseKey, product, out message))
                {
                    if (string.IsNullOrEmpty(message))
                    {
                        message = BuildFailureMessage(product, "");
                    }

                    return true;
                }
            }
            catch (IronSoftware.Exceptions.LicensingException exception)
            {
                if (string.IsNullOrEmpty(message))
                {
                    message = BuildFailureMessage(product, exception.Message);
                }

                return true;
            }

            return false;
        }

        /// <summary>
        /// Fails only when kqbkcm.qdbddv reports true for the key and kqbkco.lrhdka reports false.
        /// The message is built from that false value.
        /// </summary>
        private static bool FailsDevelopmentCheck(string licenseKey, out string message)
        {
            bool developmentMode = kqbkco.lrhdka();

            if (kqbkcm.qdbddv(licenseKey) && !developmentMode)
            {
                message = kqbkcg.gqcqvk(developmentMode);

                return true;
            }
            else
            {
                message = null;
                return false;
            }
        }

        private static bool FailsKeyRestrictions(string licenseKey, kqbkdw product, out string message)
        {
            if (kqbkcb.dgwjfv(licenseKey, product, out message))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Fails if kqbjtb.luceki rejects the key or kqbkay.omclum returns false. The second call
        /// is skipped when the first already failed. Message handling matches FailsKeyCheck.
        /// </summary>
        private static bool FailsDeploymentCheck(string licenseKey, kqbkdw product, out string message)
        {
            message = null;

            try
            {
                if (!kqbjtb.luceki(licenseKey, product, out message) || kqbkay.omclum(licenseKey, product) == false)
                {
                    if (string.IsNullOrEmpty(message))
                    {
                        message = BuildFailureMessage(product, "");
                    }

                    return true;
                }
            }
            catch (IronSoftware.Exceptions.LicensingException exception)
            {
                if (string.IsNullOrEmpty(message))
                {
                    message = BuildFailureMessage(product, exception.Message);
                }

                return true;
            }

            return false;
        }

        /// <summary>
        /// kqbjuu.ishvcy reports a problem only by throwing LicensingException, and its message is
        /// passed through unchanged. IsValidLicense matches that text against the expired-key
        /// prefix.
        /// </summary>
        private static bool FailsExpiryCheck(string licenseKey, kqbkdw product, out string message)
        {
            try
            {
                kqbjuu.ishvcy(licenseKey, product);
            }
            catch (IronSoftware.Exceptions.LicensingException exception)
            {
                message = exception.Message;

                return true;
            }

            message = null;
            return false;
        }

        /// <summary>
        /// A blank detail adds nothing. Otherwise "License Exception: " plus the detail and a line
        /// break is passed to kqbkcg.gqcqvg, which builds the final text.
        /// </summary>
        private static string BuildFailureMessage(kqbkdw product, string detail = "")
        {
            string exceptionText = string.IsNullOrWhiteSpace(detail) ? "" : "License Exception: " + detail + @"
";

            return kqbkcg.gqcqvg(product, exceptionText);
        }

        /// <summary>
        /// Creates the lock object and both dictionaries before any member can be used, and starts
        /// with no key, not licensed and checks enabled.
        /// </summary>
        static LicenseManager()
        {
            resolvedKeys = new ConcurrentDictionary<string, string>();

            isLicensed = false;

            licenseCheckDisabled = false;

            licenseKey = null;

            syncRoot = new object();

            validationCache = new ConcurrentDictionary<(string, kqbkdw), bool>();
        }
    }
}
