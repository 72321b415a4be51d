/*
 * Decides whether a license key is accepted for a request, and caches the verdict for each key and
 * request pair. IsLicensed and ApplyLicense get a key from ResolveLicenseKey, which tries the
 * explicit LicenseKey first, then a cache keyed by request.odjdbr, then two configuration names.
 * They pass that key to ValidateLicense, which runs a fixed chain of checks and records the
 * outcome. Shared static state links these calls: assigning a new LicenseKey clears isLicensed and
 * every cached verdict, and LicensingBlocked makes the public entry points refuse. The internal
 * helpers each parse the key again and run one check, for callers that need a single verdict or a
 * status object.
 */
namespace AlleNo.Extensions
{
    using System;
    using System.Collections.Concurrent;
    using System.ComponentModel;
    using System.Reflection;
    using IronSoftware;
    using IronSoftware.Exceptions;

    using IronXL;

    internal static class LicenseManager
    {
        /// <summary>
        /// Maps request.odjdbr to the key found for it. When nothing is found, an empty string is
        /// stored so later lookups skip the configuration reads.
        /// </summary>
        private static readonly ConcurrentDictionary<string, string> CachedKeys = new ConcurrentDictionary<string, string>();

        /// <summary>
        /// Holds the last outcome for each key and request pair. Only a stored true short-circuits
        /// ValidateLicense; a stored false lets every check run again. The whole map is cleared
        /// whenever LicenseKey changes.
        /// </summary>
        private static readonly ConcurrentDictionary<(string LicenseKey, ffeunr Request), bool> ValidationResults = new ConcurrentDictionary<(string LicenseKey, ffeunr Request), bool>();

        /// <summary>
        /// Set once any validation passes. While it is true, IsLicensed returns true for every
        /// request without resolving or checking a key.
        /// </summary>
        private static bool isLicensed = false;

        private static readonly object SyncRoot = new object();

        private static string licenseKey = null;

        private static bool licensingBlocked = false;

        /// <summary>
        /// When true, IsLicensed and ValidateLicense return false, DevelopmentEnvironmentDetected
        /// returns false and ApplyLicense throws. The attribute only hides the property from editor
        /// completion; it can still be called.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public static bool LicensingBlocked
        {
            get
            {
                return licensingBlocked;
            }

            set
            {
                licensingBlocked = value;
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
                // Assigning the same value does nothing, so earlier verdicts survive. Any
                // different value, null included, drops the licensed flag and all cached verdicts,
                // because those were earned by the old key.
                if (licenseKey != value)
                {
                    licenseKey = value;
                    isLicensed = false;
                    ValidationResults.Clear();
                }
            }
        }

        /// <summary>
        /// The blocked flag is checked first, then the shared licensed flag. Only when neither
        /// settles the answer is a key resolved and validated, with allowDemo passed through.
        /// </summary>
        public static bool IsLicensed(
            ffeunr request,
            bool allowDemo = false)
        {
            if (LicensingBlocked == true)
            {
                return false;
            }

            lock (SyncRoot)
            {
                if (isLicensed == true)
                {
                    return true;
                }
            }

            // The error text is discarded here. A null or empty resolved key fails in
            // IsKeyMissing, so nothing is validated for it.
            return ValidateLicense(request, ResolveLicenseKey(request), out var _, allowDemo);
        }

        /// <summary>
        /// Runs the checks in this order: missing key, cache, environment, platform, trial,
        /// product, usage, key. The first failure stops the chain and its message is returned
        /// through error.
        /// </summary>
        public static bool ValidateLicense(
            ffeunr request,
            string key,
            out string error,
            bool allowDemo = false)
        {
            if (LicensingBlocked == true)
            {
                error = "";
                return false;
            }

            // Only null or an empty string count as missing. A key made only of whitespace goes on
            // to the later checks.
            if (IsKeyMissing(key, request, out error) == true)
            {
                return false;
            }

            // A cached false does not short-circuit. The pair is checked again, so a failed
            // verdict can later turn into a pass.
            if (ValidationResults.TryGetValue((key, request), out bool cachedResult))
            {
                if (cachedResult)
                {
                    return true;
                }
            }

            // Each failing check stores false for the pair before returning. The cache therefore
            // always reflects the latest run.
            if (FailsEnvironmentCheck(request, out error))
            {
                _ = ValidationResults.AddOrUpdate((key, request), false, (a, b) => false);
                return false;
            }

            if (FailsPlatformCheck(key, request, out error))
            {
                _ = ValidationResults.AddOrUpdate((key, request), false, (a, b) => false);
                return false;
            }

            if (FailsTrialCheck(key, out error))
            {
                _ = ValidationResults.AddOrUpdate((key, request), false, (a, b) => false);
                return false;
            }

            // The product check is the only failure that can be waived. With allowDemo set and an
            // error whose text starts with "IronXL", a demo notice is logged and the remaining
            // checks still run. Any other product failure is final.
            if (FailsProductCheck(key, request, out error))
            {
                if (allowDemo == true && error != null && error.StartsWith("IronXL"))
                {
                    Logger.Log("This Demo expires on " + request.odjdbr + ". \n Want to buy? Purchase here: https://vendor.example/licensing/", ConsoleColor.Yellow);
                }
                else
                {
                    _ = ValidationResults.AddOrUpdate((key, request), false, (a, b) => false);
                    return false;
                }
            }

            if (FailsUsageCheck(key, request, out error))
            {
                _ = ValidationResults.AddOrUpdate((key, request), false, (a, b) => false);
                return false;
            }

            if (FailsKeyCheck(key, request, out error))
            {
                _ = ValidationResults.AddOrUpdate((key, request), false, (a, b) => false);
                return false;
            }

            // Reaching this point sets the shared flag. After that, IsLicensed returns true for
            // any request until LicenseKey changes.
            isLicensed = true;
            _ = ValidationResults.AddOrUpdate((key, request), true, (a, b) => true);
            return true;
        }

        /// <summary>
        /// Tries three spellings of the name: as given, lower-cased, and with each uppercase 'O'
        /// replaced by '0'. For example, "XOEncryptionKey" becomes "X0EncryptionKey". The first two
        /// results are accepted only if they are not blank. The third is returned as is, so it may
        /// be null or whitespace. Any exception is logged and gives null.
        /// </summary>
        public static string GetKeyFromConfiguration(
            string keyName,
            Assembly assembly)
        {
            try
            {
                var reader = new ffeupk();

                var keyFound = reader.eapioz(keyName, assembly);
                if (!string.IsNullOrWhiteSpace(keyFound))
                {
                    return keyFound;
                }

                keyFound = reader.eapioz(keyName.ToLowerInvariant(), assembly);
                if (!string.IsNullOrWhiteSpace(keyFound))
                {
                    return keyFound;
                }

                keyFound = reader.eapioz(keyName.Replace('O', '0'), assembly);

                return keyFound;
            }
            catch (Exception e)
            {
                Logger.Log("Exception in IronXL while extracting cached license key from application details", e, ConsoleColor.Magenta);
            }

            return null;
        }

        /// <summary>
        /// Determines if the current code is running in a development context.
        /// </summary>
        /// <returns>True if the current code is running in a development environment, otherwise false.</returns>
        [Obsolete("The method is renamed to DevelopmentEnvironmentDetected, please use that. This method will be removed in future releases")]
        public static bool IsDevelopmentEnvironment()
        {
            return DevelopmentEnvironmentDetected();
        }

        /// <summary>
        /// Determines whether the current code is executed within a development environment.
        /// </summary>
        /// <returns>True if the code is running in a development environment; otherwise, false.</returns>
        public static bool DevelopmentEnvironmentDetected()
        {
            // Licensing must not be blocked for detection to take place.
            if (LicensingBlocked == false)
            {
                // Delegate to internal detection logic.
                return ffeumj.odmolh();
            }

            return false;
        }

        /// <summary>
        /// Ensures that a valid license key is applied for the given request.
        /// </summary>
        /// <param name="request">
        /// The request describing the product to be licensed.
        /// </param>
        /// <param name="key">
        /// An optional license key; when empty, the key is resolved automatically.
        /// </param>
        /// <exception cref="LicensingException">
        /// Thrown if licensing is blocked, or if the provided or resolved license key is not valid for the request.
        /// </exception>
        public static void ApplyLicense(
            ffeunr request,
            string key = null)
        {
            if (LicensingBlocked == true)
            {
                throw new LicensingException(request);
            }

            // A key that is null or only whitespace counts as absent, so one is resolved
            // automatically.
            var resolvedKey = string.IsNullOrWhiteSpace(key) == true
                             ? ResolveLicenseKey(request)
                             : key;
            if (ValidateLicense(request, resolvedKey, out string error) == false)
            {
                // A null error becomes an empty exception message.
                throw new LicensingException(error ?? "");
            }
        }

        /// <summary>
        /// Parses a date string, returning null if the input is empty or cannot be parsed.
        /// </summary>
        /// <param name="value">The date string to parse.</param>
        /// <returns>The parsed date and time, or null if the input is invalid or parsing fails.</returns>
        public static DateTime? ParseDate(string value)
        {
            DateTime? result;
            if (string.IsNullOrWhiteSpace(value) == true)
            {
                result = default(DateTime?);
                return result;
            }

            try
            {
                // Parsing is done by ffeumh.cvmsmx. Any exception it throws gives null, just as
                // blank input does.
                result = ffeumh.cvmsmx(value);
            }
            catch
            {
                DateTime? fallback;
                fallback = default(DateTime?);
                result = fallback;
            }

            return result;
        }

        public static string ResolveLicenseKey(ffeunr request)
        {
            // The explicit key is trimmed. If anything is left, it is returned before the cache or
            // configuration are consulted, and it is not cached.
            var resolvedKey = (LicenseKey ?? "").Trim();
            if (resolvedKey != null)
            {
                if (resolvedKey != string.Empty)
                {
                    Logger.Log("Empty license key provided", ConsoleColor.Yellow);
                    return resolvedKey;
                }
            }

            // After an earlier miss, the cached empty string is returned as is. Repeated calls
            // then give "" rather than null; IsKeyMissing treats both as missing.
            if (CachedKeys.TryGetValue(request.odjdbr, out var cachedKey) == true)
            {
                return cachedKey;
            }

            // The first configuration name is request.odjdbr followed by "EncryptionKey", read
            // from the assembly request.odjdbp.
            var keyName = request.odjdbr + "EncryptionKey";
            resolvedKey = GetKeyFromConfiguration(keyName, request.odjdbp);
            if (resolvedKey != null)
            {
                if (resolvedKey != string.Empty)
                {
                    CachedKeys.AddOrUpdate(request.odjdbr, resolvedKey, (product, oldKey) => resolvedKey);
                    Logger.Log("License found in Web.Config", ConsoleColor.Yellow);
                    // Storing the found key in LicenseKey makes later calls take the explicit
                    // path. Because the value changes, this also clears isLicensed and
                    // ValidationResults.
                    LicenseKey = resolvedKey;
                    return resolvedKey;
                }
            }

            // If the first name gives nothing, a fixed fallback name is tried with the same
            // assembly.
            keyName = "IronXLKey";
            resolvedKey = GetKeyFromConfiguration(keyName, request.odjdbp);
            if (resolvedKey != null)
            {
                if (resolvedKey != string.Empty)
                {
                    CachedKeys.AddOrUpdate(request.odjdbr, resolvedKey, (product, oldKey) => resolvedKey);
                    LicenseKey = resolvedKey;
                    Logger.Log("License found in App.Config", ConsoleColor.Yellow);
                    return resolvedKey;
                }
            }

            // TryAdd keeps any entry another thread stored in the meantime. The empty string marks
            // the miss for later calls.
            CachedKeys.TryAdd(request.odjdbr, string.Empty);
            return null;
        }

        /// <summary>
        /// Checks whether the trial period for the requested product has run out.
        /// When no trial has been recorded yet, one is started.
        /// </summary>
        /// <param name="request">The request describing the product.</param>
        /// <param name="trialDays">The number of days a new trial lasts.</param>
        /// <returns>True if the recorded trial has expired, false otherwise.</returns>
        public static bool IsTrialExpired(
            ffeunr request,
            int trialDays)
        {
            // Stored trial state is looked up by request.odjdbr (an empty string if null) together
            // with the value from ffeuma.vqbovq().
            var trialState = ffeunm<ffeuom>.luabrk(request.odjdbr ?? "", ffeuma.vqbovq());
            if (trialState == null)
            {
                // With no record, a new one is created with its expiry at the current UTC time
                // plus trialDays and saved through luabrm. A trial that has just started is
                // reported as not expired.
                trialState = new ffeuom();
                trialState.ttdjgh = request.odjdbr;
                trialState.hlkfvi = ffeuma.vqbovq();
                trialState.hlkfvj = DateTime.UtcNow.AddDays(trialDays);
                trialState.luabrm();
                return false;
            }

            var expiry = trialState.hlkfvj;
            // A record without an expiry restarts the trial from now, as the first-run case does.
            if (expiry.HasValue == false)
            {
                trialState.hlkfvj = DateTime.UtcNow.AddDays(trialDays);
                trialState.luabrm();
                return false;
            }

            var expiryDate = trialState.hlkfvj.Value;
            // Only UTC calendar dates are compared. An expiry three days ahead gives 3 and is not
            // expired. An expiry at a later hour today gives 0 and already counts as expired.
            var remaining = expiryDate.Date - DateTime.UtcNow.Date;
            return remaining.TotalDays <= 0;
        }

        /// <summary>
        /// Returns null for a blank key, and also when ffeumh.cvmsmu throws.
        /// </summary>
        public static string ExtractLicenseData(string key)
        {
            if (string.IsNullOrWhiteSpace(key))
            {
                return null;
            }

            try
            {
                return ffeumh.cvmsmu(key);
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Runs four checks in order and returns the first failure's message. The last two checks
        /// set fixed messages. Each helper builds its own ffeumh from the key, so the key is parsed
        /// up to four times.
        /// </summary>
        internal static bool IsKeyValidFor(
            string key,
            ffeunr request,
            out string error)
        {
            if (PassesPrimaryCheck(key, request, out error) == false)
            {
                return false;
            }

            if (PassesSecondaryCheck(key, request, out error) == false)
            {
                return false;
            }

            if (IsValidForProduct(key, request) == false)
            {
                error = "This license is not valid for the required product technology, IronXL.Excel";
                return false;
            }

            if (HasSufficientLevel(key, request) == false)
            {
                error = "Insufficient license for HAr: ";
                return false;
            }

            error = null;
            return true;
        }

        /// <summary>
        /// Runs four ffeucv checks on one parsed key. The first two supply their own error text.
        /// For the last two, ffeumb.xtnoap builds the error from the request and fixed text.
        /// </summary>
        internal static bool CheckKey(
            string key,
            ffeunr request,
            out string error)
        {
            ffeumh parsedKey = new ffeumh(key, request);
            ffeucv checker = new ffeucv(parsedKey);

            if (checker.pddgcc(request, out error) == false)
            {
                return false;
            }

            if (checker.pddgce(request, out error) == false)
            {
                return false;
            }

            if (checker.pddgcg() == false)
            {
                var expiredMessage = "Expired time-locked Product license. Your license expired on ";
                error = ffeumb.xtnoap(request, expiredMessage);
                return false;
            }

            if (checker.pddgci() == false)
            {
                var unsupportedMessage = "Unsupported use of IronXL. Contact IronXL for a trial license.";
                error = ffeumb.xtnoap(request, unsupportedMessage);
                return false;
            }

            error = null;
            return true;
        }

        internal static bool IsKeyValid(
            string key)
        {
            if ((key == null) || (key == ""))
            {
                return false;
            }

            // The product code is the text before the first hyphen. For example, "ABC-123" gives
            // "ABC", and a key without a hyphen is used whole. The request built from that code
            // with ffeumg is then checked, and its error text is discarded.
            var productCode = key.Split('-')[0];
            ffeunr request = new ffeumg(productCode);
            return CheckKey(key, request, out string _);
        }

        /// <summary>
        /// On failure, returns wlvviy false with the error in wlvvix. On success, the key is parsed
        /// again and wlvviz is filled from cvmsmy.
        /// </summary>
        internal static ffeumm GetLicenseStatus(
            string key,
            ffeunr request,
            out string error)
        {
            if (CheckKey(key, request, out error) == false)
            {
                return new ffeumm
                           {
                               wlvviy = false,
                               wlvvix = error
                           };
            }

            ffeumh parsedKey = new ffeumh(key, request);
            return new ffeumm
                       {
                           wlvviy = true,
                           wlvviz = parsedKey.cvmsmy()
                       };
        }

        /// <summary>
        /// A thin wrapper around ffeucv.pddgcb that clears error on success.
        /// </summary>
        internal static bool PassesPrimaryCheck(
            string key,
            ffeunr request,
            out string error)
        {
            ffeumh parsedKey = new ffeumh(key, request);
            ffeucv checker = new ffeucv(parsedKey);

            if (checker.pddgcb(request, out error) == false)
            {
                return false;
            }

            error = null;
            return true;
        }

        /// <summary>
        /// A thin wrapper around ffeucv.pddgcd that clears error on success.
        /// </summary>
        internal static bool PassesSecondaryCheck(
            string key,
            ffeunr request,
            out string error)
        {
            ffeumh parsedKey = new ffeumh(key, request);
            ffeucv checker = new ffeucv(parsedKey);

            if (checker.pddgcd(request, out error) == false)
            {
                return false;
            }

            error = null;
            return true;
        }

        /// <summary>
        /// Passes both request.odjdbq and the request itself to pddgcf.
        /// </summary>
        internal static bool IsValidForProduct(
            string key,
            ffeunr request)
        {
            ffeumh parsedKey = new ffeumh(key, request);
            ffeucv checker = new ffeucv(parsedKey);

            return checker.pddgcf(request.odjdbq, request);
        }

        /// <summary>
        /// Passes both request.odjdbq and the request itself to pddgch.
        /// </summary>
        internal static bool HasSufficientLevel(
            string key,
            ffeunr request)
        {
            ffeumh parsedKey = new ffeumh(key, request);
            ffeucv checker = new ffeucv(parsedKey);

            return checker.pddgch(request.odjdbq, request);
        }

        /// <summary>
        /// Both tracking methods forward the same arguments to ffeulu.vmneyz.
        /// </summary>
        internal static void TrackUsage(
            string key,
            ffeunr request)
        {
            ffeulu.vmneyz(key, request);
        }

        internal static void TrackKeyUsage(
            string key,
            ffeunr request)
        {
            ffeulu.vmneyz(key, request);
        }

        /// <summary>
        /// A key made only of whitespace counts as present. The error for a missing key comes from
        /// ffeumb.xtnoao.
        /// </summary>
        private static bool IsKeyMissing(
            string key,
            ffeunr request,
            out string error)
        {
            if ((key == null) || (key == string.Empty))
            {
                error = ffeumb.xtnoao(request);
                return true;
            }

            error = null;
            return false;
        }

        /// <summary>
        /// Inverts ffeulv.xruffc, so a false from it means this check fails.
        /// </summary>
        private static bool FailsEnvironmentCheck(
            ffeunr request,
            out string error)
        {
            return ffeulv.xruffc(request, out error) == false;
        }

        /// <summary>
        /// A false result with a blank error gets a generic message from FormatError. A
        /// LicensingException is caught. If the callee wrote error before throwing, that text is
        /// kept, since writes to an out parameter are visible here; otherwise the exception message
        /// is formatted. Other exceptions propagate.
        /// </summary>
        private static bool FailsUsageCheck(
            string key,
            ffeunr request,
            out string error)
        {
            error = null;

            try
            {
                if (ffeulv.xruffd(key, request, out error) == false)
                {
                    if (string.IsNullOrEmpty(error))
                    {
                        error = FormatError(request, string.Empty);
                    }

                    return true;
                }
            }
            catch (LicensingException e)
            {
                if (string.IsNullOrEmpty(error))
                {
                    error = FormatError(request, e.Message);
                }

                return true;
            }

            return false;
        }

        private static bool FailsTrialCheck(
            string key,
            out string error)
        {
            // odmoli is read before the key is inspected, and its result is also passed to the
            // error builder.
            bool forcingTrial = ffeumj.odmoli();

            // Fails only when cvmsmv accepts the key and odmoli returned false. In every other
            // combination the check passes.
            if (ffeumh.cvmsmv(key) == true)
            {
                if (forcingTrial == false)
                {
                    error = ffeumb.xtnoat(forcingTrial);
                    return true;
                }
            }

            error = null;
            return false;
        }

        private static bool FailsPlatformCheck(
            string key,
            ffeunr request,
            out string error)
        {
            // Here a true result from qggwwn means failure, which is the opposite of the other
            // wrappers.
            if (ffeulw.qggwwn(key, request, out error) == true)
            {
                return true;
            }

            return false;
        }

        private static bool FailsKeyCheck(
            string key,
            ffeunr request,
            out string error)
        {
            error = null;
            try
            {
                // Because of short-circuit evaluation, bsrxqt runs only when txyoej passes. A
                // bsrxqt failure usually leaves error empty, so the generic text from FormatError
                // is used.
                if ((ffeucw.txyoej(key, request, out error) == false) || (ffeukt.bsrxqt(key, request) == false))
                {
                    if (string.IsNullOrEmpty(error))
                    {
                        error = FormatError(request, string.Empty);
                    }

                    return true;
                }
            }
            catch (LicensingException ex)
            {
                if (string.IsNullOrEmpty(error))
                {
                    error = FormatError(request, ex.Message);
                }

                return true;
            }

            return false;
        }

        /// <summary>
        /// qnremx reports failure only by throwing LicensingException, whose message becomes the
        /// error. Other exceptions propagate out of ValidateLicense.
        /// </summary>
        private static bool FailsProductCheck(
            string key,
            ffeunr request,
            out string error)
        {
            try
            {
                ffeuep.qnremx(key, request);
            }
            catch (LicensingException e)
            {
                error = e.Message;
                return true;
            }

            error = null;
            return false;
        }

        /// <summary>
        /// Blank details add nothing. Otherwise the details are wrapped in HTML line breaks and a
        /// heading, and the result is passed with the request to ffeumb.xtnoap.
        /// </summary>
        private static string FormatError(
            ffeunr request,
            string details = "")
        {
            var text = string.IsNullOrWhiteSpace(details) == true
                           ? string.Empty
                           : "<br/><br/>Error details: <h3> - " + details + "</h3>";
            return ffeumb.xtnoap(request, text);
        }
    }
}
