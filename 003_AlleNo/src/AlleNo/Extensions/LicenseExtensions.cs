/*
 * Decides whether a license key is accepted for a LicensePlatform and keeps the results in
 * process-wide static state. ValidLicense finds a key through GetLicenseKey, which tries the
 * LicenseKey property first and then embedded resources, and hands it to ValidLicenseLocal.
 * ValidLicenseLocal runs a fixed chain of checks (missing key, platform, blocklist, trial, expiry,
 * key, activation) and caches each outcome per key and platform. Assigning a different LicenseKey
 * clears that cache and the global success flag, so earlier verdicts do not carry over to a new
 * key. The Babel helpers build a fresh BabelLicenseSDK and details object on each call to test
 * product, project type, release offset, version and edition coverage.
 */
using IronSoftware.Exceptions;
using System;
using System.Collections.Concurrent;
using System.ComponentModel;
using System.Reflection;
using static IronSoftware.Logger;

namespace AlleNo.Extensions
{
    internal static class LicenseExtensions
    {
        #region Private fields
        /// <summary>
        /// Maps a product name to the key found in its embedded resources. When a lookup found
        /// nothing it maps to an empty string, so later calls skip reading resources again; the
        /// LicenseKey setter does not clear it.
        /// </summary>
        private static readonly ConcurrentDictionary<string, string> _cachedFileMatches = new();
        /// <summary>
        /// Verdict of ValidLicenseLocal for each key and platform pair. Only a true entry
        /// short-circuits the chain; a false entry still lets every check run again.
        /// </summary>
        private static readonly ConcurrentDictionary<(string licenseKey, LicensePlatform platform), bool> _validatedLicenses = new();
        /// <summary>
        /// Set once any pair passes every check, after which ValidLicense returns true for every
        /// platform without checking. It is reset only when LicenseKey changes to a different
        /// value.
        /// </summary>
        private static bool _validatedAName;
        /// <summary>
        /// Guards only the read of _validatedAName in ValidLicense; the flag is written in
        /// ValidLicenseLocal without taking this lock.
        /// </summary>
        private static readonly object _nameLock = new();
        private static string _licenseKey;
        private static bool _isLicensed;
        #endregion

        /// <summary>
        /// When true, ValidLicense and ValidLicenseLocal return false, ValidateLicense throws and
        /// DevelopmentEnvironmentDetected returns false. EditorBrowsable Never hides it from
        /// IntelliSense but leaves it callable.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public static bool IsLicensed
        {
            get { return _isLicensed; }
            set { _isLicensed = value; }
        }

        public static string LicenseKey
        {
            get { return _licenseKey; }
            // The license environment is initialized on every assignment, even an unchanged one.
            // Only a real change resets the cached verdicts: assigning the same key twice keeps
            // them, while assigning a different key clears both the flag and the dictionary.
            set
            {
                LicenseEnvironment.EnsureInitialized();
                if (_licenseKey != value)
                {
                    _licenseKey = value;
                    _validatedAName = false;
                    _validatedLicenses.Clear();
                }
            }
        }

        #region Core Validation Methods

        /// <summary>
        /// Returns false when IsLicensed is set and true once any earlier key has passed every
        /// check. Otherwise it resolves a key with GetLicenseKey and runs the full chain,
        /// discarding the resulting message. throwException matters only in the expiry branch of
        /// ValidLicenseLocal; nothing in this path throws because of it.
        /// </summary>
        public static bool ValidLicense(LicensePlatform platform, bool throwException = false)
        {
            if (IsLicensed)
            {
                return false;
            }

            object nameLock = _nameLock;

            // The lock covers only the flag read, so two threads can run the full check chain for
            // the same key at once.
            lock (nameLock)
            {
                if (_validatedAName)
                {
                    return true;
                }
            }

            string license;
            return ValidLicenseLocal(platform, GetLicenseKey(platform), out license, throwException);
        }

        /// <summary>
        /// Checks run in a fixed order and the first failure wins, leaving that check's message in
        /// localComment. Every out call overwrites localComment, so on success it holds whatever
        /// the activation check left in it.
        /// </summary>
        public static bool ValidLicenseLocal(LicensePlatform platform, string licenseKey, out string localComment, bool throwException = false)
        {
            if (IsLicensed)
            {
                localComment = "IsLicensed value was set to 'true' in license class";
                return false;
            }

            if (IsLicenseKeyMissing(licenseKey, platform, out localComment))
            {
                return false;
            }

            // A cached false falls through to the checks again, so a pair that failed earlier can
            // pass later if a check's outcome changes.
            if (_validatedLicenses.TryGetValue((licenseKey, platform), out bool validated))
            {
                if (validated)
                {
                    return true;
                }
            }

            if (FailsPlatformCheck(platform, out localComment))
            {
                // AddOrUpdate forces false whether or not an entry already exists. Each failing
                // check below records its failure the same way.
                _validatedLicenses.AddOrUpdate((licenseKey, platform), false, (_, _) => false);
                return false;
            }

            if (FailsBlocklistCheck(licenseKey, platform, out localComment))
            {
                _validatedLicenses.AddOrUpdate((licenseKey, platform), false, (_, _) => false);
                return false;
            }

            if (FailsTrialCheck(licenseKey, out localComment))
            {
                _validatedLicenses.AddOrUpdate((licenseKey, platform), false, (_, _) => false);
                return false;
            }

            // If throwException is true and the expiry message begins with "{", a renewal warning
            // is logged and the key and activation checks still run, so the call can succeed. In
            // every other expiry case the failure is cached and returned like any other check.
            if (FailsExpiryCheck(licenseKey, platform, out localComment))
            {
                if (throwException && localComment != null && localComment.StartsWith("{"))
                {
                    Log("Your license key has expired. Please renew your license at: https://licensing.vendor.example/renewLicense?activeLicenses=true&txtLicencee=" + platform.ProductName + Environment.NewLine, ConsoleColor.Yellow);
                }
                else
                {
                    _validatedLicenses.AddOrUpdate((licenseKey, platform), false, (_, _) => false);
                    return false;
                }
            }

            if (FailsKeyCheck(licenseKey, platform, out localComment))
            {
                _validatedLicenses.AddOrUpdate((licenseKey, platform), false, (_, _) => false);
                return false;
            }

            if (FailsActivationCheck(licenseKey, platform, out localComment))
            {
                _validatedLicenses.AddOrUpdate((licenseKey, platform), false, (_, _) => false);
                return false;
            }

            // Setting this global flag makes later ValidLicense calls return true for every
            // platform, not just this one.
            _validatedAName = true;
            _validatedLicenses.AddOrUpdate((licenseKey, platform), true, (_, _) => true);

            return true;
        }

        /// <summary>
        /// Tries three resource names in order and returns the first one that is not blank: the
        /// name as given, the name lowercased, then the name with hyphens replaced by underscores.
        /// For example, "My-Key" tries "My-Key", "my-key", then "My_Key". The third result is
        /// returned even if it is blank. Any exception is logged and null is returned.
        /// </summary>
        public static string ReadEmbeddedLicenseKey(string resourceName, Assembly assembly)
        {
            string key = default;
            try
            {
                EmbeddedResourceReader reader = new EmbeddedResourceReader();

                key = reader.ReadString(resourceName, assembly);
                if (!string.IsNullOrWhiteSpace(key))
                {
                    return key;
                }

                key = reader.ReadString(resourceName.ToLowerInvariant(), assembly);
                if (!string.IsNullOrWhiteSpace(key))
                {
                    return key;
                }

                key = reader.ReadString(resourceName.Replace('-', '_'), assembly);
                return key;
            }
            catch (Exception ex)
            {
                Log("Could not read the embedded license key.", ex, ConsoleColor.Red);
            }

            return null;
        }
        #endregion

        #region Environment Methods

        [Obsolete("The method is renamed to DevelopmentEnvironmentDetected, please use that. This method will be removed in future releases")]
        public static bool DeveloperEnvironmentDetected()
        {
            return DevelopmentEnvironmentDetected();
        }

        /// <summary>
        /// Returns false whenever IsLicensed is set, without asking LicenseUtil.
        /// </summary>
        public static bool DevelopmentEnvironmentDetected()
        {
            if (!IsLicensed)
            {
                return LicenseUtil.IsIDE();
            }

            return false;
        }

        /// <summary>
        /// Throwing counterpart of ValidLicense. It skips the cached global flag and passes
        /// throwException false, so an expired key always fails here. A blank argument falls back
        /// to GetLicenseKey, and a null message becomes an empty exception message.
        /// </summary>
        public static void ValidateLicense(LicensePlatform platform, string? licenseKey = null)
        {
            if (IsLicensed)
            {
                throw new LicensingException(platform);
            }

            string key = string.IsNullOrWhiteSpace(licenseKey) ? GetLicenseKey(platform) : licenseKey;

            if (!ValidLicenseLocal(platform, key, out string localComment, false))
            {
                throw new LicensingException(localComment ?? "");
            }
        }

        /// <summary>
        /// Returns null for a blank name and for any exception raised by the SDK.
        /// </summary>
        public static DateTime? GetBuildDateTime(string assemblyName)
        {
            if (string.IsNullOrWhiteSpace(assemblyName))
                return default;

            try
            {
                return BabelLicenseSDK.GetBuildDateTime(assemblyName);
            }
            catch
            {
                return default;
            }
        }

        /// <summary>
        /// Looks for a key in this order: the trimmed LicenseKey, the per-product cache, a resource
        /// named after the product, then a resource with an empty name. A key found in a resource
        /// is cached and assigned to LicenseKey. Because the stored key was blank, that assignment
        /// always counts as a change and clears the cached verdicts.
        /// </summary>
        public static string? GetLicenseKey(LicensePlatform platform)
        {
            string key = (LicenseKey ?? "").Trim();

            if (key != null && key != "")
            {
                // Logs a yellow console message on every call where LicenseKey is set, then
                // returns the trimmed value while the property itself keeps any surrounding
                // whitespace.
                Log(@"You have not applied a license key before using the API IronXL. Apply a license key using IronXL.License.LicenseKey = ""IRONXL...."". Get a license key by visiting https://www.vendor.example/account or email ""have-a-license@vendor.example"". See more at https://www.vendor.example/get-license", ConsoleColor.Yellow);
                return key;
            }

            // A cached miss is stored as "", so repeat callers get "" rather than null.
            // IsLicenseKeyMissing treats both as missing.
            if (_cachedFileMatches.TryGetValue(platform.ProductName, out string babel))
            {
                return babel;
            }

            // Appending an empty string turns a null ProductName into "" before it is used as a
            // resource name.
            string thefirets = platform.ProductName + "";

            key = ReadEmbeddedLicenseKey(thefirets, platform.Assembly);

            if (key != null && key != "")
            {
                _cachedFileMatches.AddOrUpdate(platform.ProductName, key, (_, _) => key);
                Log("License key loaded from an embedded resource.", ConsoleColor.Yellow);
                LicenseKey = key;
                return key;
            }

            thefirets = "";

            // A second lookup uses an empty resource name and goes through the same lowercase and
            // underscore variants.
            key = ReadEmbeddedLicenseKey(thefirets, platform.Assembly);
            if (key != null && key != "")
            {
                _cachedFileMatches.AddOrUpdate(platform.ProductName, key, (_, _) => key);
                Log("License key loaded from the shared embedded resource.", ConsoleColor.Yellow);
                LicenseKey = key;
                return key;
            }

            // TryAdd records the miss so resources are not read again for this product. If another
            // thread stored a key first, its entry is kept.
            _cachedFileMatches.TryAdd(platform.ProductName, "");
            return null;
        }

        /// <summary>
        /// Loads the trial record for this product and device. A missing record, or one without an
        /// expiry date, gets an expiry of now plus trialDays, is saved and reports not expired.
        /// Otherwise the trial counts as expired on or after the expiry date. For example, with
        /// trialDays 14 first seen on day 1, ExpiresAt falls on day 15, and on day 15 remaining is
        /// 0, so the result is true.
        /// </summary>
        public static bool IsTrialExpired(LicensePlatform platform, int trialDays)
        {
            string productName = platform.ProductName ?? "";

            TrialRecord record = LocalStore<TrialRecord>.Load(productName, LicenseEnvironment.GetDeviceId());

            if (record == null)
            {
                record = new TrialRecord();
                record.ProductName = platform.ProductName;
                record.DeviceId = LicenseEnvironment.GetDeviceId();
                record.ExpiresAt = DateTime.UtcNow.AddDays(trialDays);
                record.Save();
                return false;
            }

            if (!record.ExpiresAt.HasValue)
            {
                record.ExpiresAt = DateTime.UtcNow.AddDays(trialDays);
                record.Save();
                return false;
            }

            // Taking Date on both values drops the time of day, so the difference counts whole UTC
            // calendar days.
            TimeSpan remaining = record.ExpiresAt.Value.Date - DateTime.UtcNow.Date;
            return remaining.TotalDays <= 0;
        }
        #endregion

        #region Babel Endpoint Methods

        /// <summary>
        /// Returns null for a blank key and for any exception from the SDK lookup.
        /// </summary>
        public static string? ValidateBabelLicensingEndpoint(string licenseKey)
        {
            if (string.IsNullOrWhiteSpace(licenseKey))
            {
                return null;
            }

            try
            {
                return BabelLicenseSDK.GetLicensingEndpoint(licenseKey);
            }
            catch
            {
                return null;
            }
        }
        #endregion

        #region Babel Licensing Methods

        /// <summary>
        /// Runs the key, project, primary edition and secondary edition checks in order and stops
        /// at the first failure. Both edition failures set the same fixed message, and success
        /// clears the message to null.
        /// </summary>
        internal static bool ValidateBabelLicenseOffset(string licenceKey, LicensePlatform platform, out string? localComment)
        {
            if (!ValidateBabelLicenseKey(licenceKey, platform, out localComment))
            {
                return false;
            }

            if (!ValidateBabelLicenseProject(licenceKey, platform, out localComment))
            {
                return false;
            }

            if (!ValidateBabelLicensePrimary(licenceKey, platform))
            {
                localComment = "License Key: OK for license key embedded on ";
                return false;
            }

            if (!ValidateBabelLicenseSecondary(licenceKey, platform))
            {
                localComment = "License Key: OK for license key embedded on ";
                return false;
            }

            localComment = null;
            return true;
        }

        /// <summary>
        /// Checks product, project type, release offset and product version in that order. The last
        /// two failures get their messages from LicenseMessages.InvalidLicense; success returns a
        /// null message.
        /// </summary>
        internal static bool ValidateBabelLicense(string licenceKey, LicensePlatform platform, out string? localComment)
        {
            BabelLicenseSDK licenceChecker = new BabelLicenseSDK(licenceKey, platform);
            BabelLicenseDetailsExpanded details = new BabelLicenseDetailsExpanded(licenceChecker);

            if (!details.ValidateSpecifiedProduct(platform, out localComment))
            {
                return false;
            }

            if (!details.ValidateSpecifiedProductProjectType(platform, out localComment))
            {
                return false;
            }

            if (!details.IsWithinOffset())
            {
                localComment = LicenseMessages.InvalidLicense(platform, "The license does not cover this release.");
                return false;
            }

            if (!details.IsProductVersionCovered())
            {
                localComment = LicenseMessages.InvalidLicense(platform, "The license does not cover this product version.");
                return false;
            }

            localComment = null;
            return true;
        }

        internal static bool IsValidLicenseKey(string licenseKey)
        {
            if (licenseKey == null || licenseKey == "")
            {
                return false;
            }

            // The platform code is the text before the first hyphen, so "ABC-123-XYZ" gives "ABC".
            // A key with no hyphen uses the whole key.
            string thecode = licenseKey.Split('-')[0];
            LicensePlatform platform = new LicenseKeyPlatform(thecode);

            return ValidateBabelLicense(licenseKey, platform, out string _);
        }

        /// <summary>
        /// On success a second SDK instance is built only to read the details; on failure only the
        /// message is returned.
        /// </summary>
        internal static LicenseValidationResult ValidateLicenseLocal(string licenseKey, LicensePlatform platform, out string localComment)
        {
            if (!ValidateBabelLicense(licenseKey, platform, out localComment))
            {
                return new LicenseValidationResult
                {
                    IsValid = false,
                    Message = localComment
                };
            }

            BabelLicenseSDK licenceChecker = new BabelLicenseSDK(licenseKey, platform);
            return new LicenseValidationResult
            {
                IsValid = true,
                Details = licenceChecker.GetLicenseDetails()
            };
        }

        /// <summary>
        /// Each of these helpers builds its own SDK and details objects, so nothing is shared
        /// between calls.
        /// </summary>
        internal static bool ValidateBabelLicenseKey(string licenceKey, LicensePlatform platform, out string localComment)
        {
            BabelLicenseSDK licenceChecker = new BabelLicenseSDK(licenceKey, platform);
            BabelLicenseDetailsExpanded details = new BabelLicenseDetailsExpanded(licenceChecker);

            if (!details.ValidateLicenseKey(platform, out localComment))
            {
                return false;
            }

            localComment = null;
            return true;
        }

        internal static bool ValidateBabelLicenseProject(string licenceKey, LicensePlatform platform, out string localComment)
        {
            BabelLicenseSDK licenceChecker = new BabelLicenseSDK(licenceKey, platform);
            BabelLicenseDetailsExpanded details = new BabelLicenseDetailsExpanded(licenceChecker);

            if (!details.ValidateLicenseProject(platform, out localComment))
            {
                return false;
            }

            localComment = null;
            return true;
        }

        /// <summary>
        /// Edition support is tested against the platform's own Edition value.
        /// </summary>
        internal static bool ValidateBabelLicensePrimary(string licenceKey, LicensePlatform platform)
        {
            BabelLicenseSDK licenceChecker = new BabelLicenseSDK(licenceKey, platform);
            BabelLicenseDetailsExpanded details = new BabelLicenseDetailsExpanded(licenceChecker);
            return details.SupportsPrimaryEdition(platform.Edition, platform);
        }

        internal static bool ValidateBabelLicenseSecondary(string licenceKey, LicensePlatform platform)
        {
            BabelLicenseSDK licenceChecker = new BabelLicenseSDK(licenceKey, platform);
            BabelLicenseDetailsExpanded details = new BabelLicenseDetailsExpanded(licenceChecker);
            return details.SupportsSecondaryEdition(platform.Edition, platform);
        }

        /// <summary>
        /// Both this method and ValidateLicenseKeyOrThrow delegate to
        /// LicenseEnforcer.ThrowIfInvalid with the same arguments.
        /// </summary>
        internal static void ValidateHaveALicense(string licenceKey, LicensePlatform platform)
        {
            LicenseEnforcer.ThrowIfInvalid(licenceKey, platform);
        }

        internal static void ValidateLicenseKeyOrThrow(string licenceKey, LicensePlatform platform)
        {
            LicenseEnforcer.ThrowIfInvalid(licenceKey, platform);
        }
        #endregion

        #region Local Validation Methods

        /// <summary>
        /// Only null and "" count as missing; a key made only of whitespace passes on to the later
        /// checks.
        /// </summary>
        private static bool IsLicenseKeyMissing(string licenseKey, LicensePlatform platform, out string localComment)
        {
            if (licenseKey == null || licenseKey == "")
            {
                localComment = LicenseMessages.NoLicenseKey(platform);
                return true;
            }

            localComment = null;
            return false;
        }

        private static bool FailsPlatformCheck(LicensePlatform platform, out string localComment)
        {
            return !LicenseChecks.ValidatePlatform(platform, out localComment);
        }

        /// <summary>
        /// A false result from ValidateKey and a LicensingException both count as failure. A blank
        /// message is replaced with a generic one that carries the exception text. Exceptions of
        /// any other type propagate to the caller.
        /// </summary>
        private static bool FailsKeyCheck(string licenseKey, LicensePlatform platform, out string localComment)
        {
            localComment = null;
            try
            {
                if (!LicenseChecks.ValidateKey(licenseKey, platform, out localComment))
                {
                    if (string.IsNullOrEmpty(localComment))
                    {
                        localComment = BuildFailureMessage(platform, "");
                    }

                    return true;
                }
            }
            catch (LicensingException ex)
            {
                if (string.IsNullOrEmpty(localComment))
                {
                    localComment = BuildFailureMessage(platform, ex.Message);
                }

                return true;
            }

            return false;
        }

        /// <summary>
        /// Trial keys fail only off development machines. In that branch isDevelopmentMachine is
        /// always false when it reaches the message builder.
        /// </summary>
        private static bool FailsTrialCheck(string licenseKey, out string localComment)
        {
            bool isDevelopmentMachine = LicenseUtil.IsDevelopmentMachine();

            if (BabelLicenseSDK.IsTrialKey(licenseKey) && !isDevelopmentMachine)
            {
                localComment = LicenseMessages.TrialKeyNotAllowed(isDevelopmentMachine);
                return true;
            }

            localComment = null;
            return false;
        }

        private static bool FailsBlocklistCheck(string licenseKey, LicensePlatform platform, out string localComment)
        {
            // The blocklist sets its own message through the out parameter, whether or not the key
            // is blocked.
            if (LicenseBlocklist.IsBlocked(licenseKey, platform, out localComment))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// The || short-circuits, so LicenseUsage.IsAllowed runs only after TryValidate succeeds.
        /// Either one failing, or a LicensingException, counts as an activation failure.
        /// </summary>
        private static bool FailsActivationCheck(string licenseKey, LicensePlatform platform, out string localComment)
        {
            localComment = null;
            try
            {
                if (!BabelLicenseActivation.TryValidate(licenseKey, platform, out localComment) || !LicenseUsage.IsAllowed(licenseKey, platform))
                {
                    if (string.IsNullOrEmpty(localComment))
                    {
                        localComment = BuildFailureMessage(platform, "");
                    }

                    return true;
                }
            }
            catch (LicensingException ex)
            {
                if (string.IsNullOrEmpty(localComment))
                {
                    localComment = BuildFailureMessage(platform, ex.Message);
                }

                return true;
            }

            return false;
        }

        /// <summary>
        /// Only a LicensingException marks the key as expired. Its message becomes localComment,
        /// which ValidLicenseLocal inspects for a leading "{".
        /// </summary>
        private static bool FailsExpiryCheck(string licenseKey, LicensePlatform platform, out string localComment)
        {
            try
            {
                LicenseExpiry.ThrowIfExpired(licenseKey, platform);
            }
            catch (LicensingException ex)
            {
                localComment = ex.Message;
                return true;
            }

            localComment = null;
            return false;
        }

        /// <summary>
        /// A non-blank detail is wrapped in brackets with a leading space, so "timeout" becomes "
        /// (timeout)"; a blank detail adds nothing.
        /// </summary>
        private static string BuildFailureMessage(LicensePlatform platform, string detail = "")
        {
            string message = string.IsNullOrWhiteSpace(detail) ? "" : " (" + detail + ")";
            return LicenseMessages.InvalidLicense(platform, message);
        }
        #endregion
    }
}
