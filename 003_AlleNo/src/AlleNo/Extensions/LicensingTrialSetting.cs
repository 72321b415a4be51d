using System;
using System.Collections.Concurrent;
using System.ComponentModel;
using System.Reflection;
using IronSoftware.Exceptions;

#nullable enable
namespace AlleNo.Extensions
{
    internal static class LicensingTrialSetting
    {
        private static readonly ConcurrentDictionary<string, string> _licenseKeyPerEngine;
        private static readonly ConcurrentDictionary<(string, esasbr), bool> _licensePerEngine;
        private static bool isLicenseValidated;
        private static readonly object _lock;
        private static string? _licenseKey;
        private static bool _suppressLicensing;

        static LicensingTrialSetting()
        {
            _licenseKeyPerEngine = new ConcurrentDictionary<string, string>();
            isLicenseValidated = false;
            _licensePerEngine = new ConcurrentDictionary<(string, esasbr), bool>();
            _suppressLicensing = false;
            _licenseKey = null;
            _lock = new object();
        }

        /// <summary>
        /// Suppress all license verification from engine.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public static bool SUPPRESS_LICENSING {
            get => _suppressLicensing;
            set => _suppressLicensing = value;
        }

        /// <summary>
        /// Preset license key.
        /// </summary>
        public static string? LicenseKey {
            get => _licenseKey;
            set {
                esarzz.onuhei();
                // Only a changed value resets state, so setting the same key again keeps cached
                // results. A new key clears the global flag and every cached verdict so that it is
                // checked afresh.
                if (_licenseKey != value) {
                    isLicenseValidated = false;
                    _licenseKey = value;
                    _licensePerEngine.Clear();
                }
            }
        }

        public static bool IsLicensed(esasbr engine, bool allowDevelopmentKey = false)
        {
            // Suppression makes IsLicensed report false, not true.
            if (SUPPRESS_LICENSING) return false;
            lock (_lock) {
                // Once any call has validated successfully, this returns true for every engine and
                // key without consulting the per-engine cache, until LicenseKey is set to a
                // different value.
                if (isLicenseValidated) return true;
            }
            return ValidateLicense(engine, GetLicenseKey(engine), out _, allowDevelopmentKey);
        }

        public static bool ValidateLicense(esasbr engine, string? licenseKey, out string? message, bool allowDevelopmentKey = false)
        {
            if (SUPPRESS_LICENSING) {
                message = "";
                return false;
            }
            // A null or empty key stops here, so the null-forgiving uses below hold. A
            // whitespace-only key still goes through the checks.
            if (IsLicenseKeyMissing(licenseKey, engine, out message)) return false;

            var cacheKey = (licenseKey!, engine);
            // Only a cached true short-circuits. A cached false does not stop the call, so a
            // failing key reruns the whole chain each time.
            if (_licensePerEngine.TryGetValue(cacheKey, out var cached) && cached) {
                return true;
            }

            // The checks run in a fixed order. The first failure records false for this key and
            // engine pair and returns that check's message.
            if (FailsAssemblyCheck(engine, out message)) {
                _licensePerEngine.AddOrUpdate(cacheKey, false, (_, _) => false);
                return false;
            }

            if (FailsEngineCheck(licenseKey!, engine, out message)) {
                _licensePerEngine.AddOrUpdate(cacheKey, false, (_, _) => false);
                return false;
            }

            if (FailsEnvironmentCheck(licenseKey!, out message)) {
                _licensePerEngine.AddOrUpdate(cacheKey, false, (_, _) => false);
                return false;
            }

            if (FailsKeyCheck(licenseKey!, engine, out message)) {
                // With allowDevelopmentKey, a key check that fails with a DEV-LICENSE-KEY message
                // is only logged, and the remaining checks still run.
                if (allowDevelopmentKey && message != null && message.StartsWith("DEV-LICENSE-KEY")) {
                    IronSoftware.Logger.Log("INTERNAL WARNING! Using unofficial development license key '" + engine.rcaabp + "'", (ConsoleColor)esasdq.repwcz(4));
                } else {
                    _licensePerEngine.AddOrUpdate(cacheKey, false, (_, _) => false);
                    return false;
                }
            }

            if (HasAssemblyViolation(licenseKey!, engine, out message)) {
                _licensePerEngine.AddOrUpdate(cacheKey, false, (_, _) => false);
                return false;
            }

            if (FailsUsageCheck(licenseKey!, engine, out message)) {
                _licensePerEngine.AddOrUpdate(cacheKey, false, (_, _) => false);
                return false;
            }

            // Success sets the process-wide flag that IsLicensed relies on.
            isLicenseValidated = true;
            _licensePerEngine.AddOrUpdate(cacheKey, true, (_, _) => true);
            return true;
        }

        public static string? FindLicenseKey(string name, Assembly assembly)
        {
            try {
                var reader = new esasdk();

                var key = reader.ikrlnu(name, assembly);
                if (!string.IsNullOrWhiteSpace(key)) return key;

                // Lookup tries the name as given, then lowercased (for example "X.License" becomes
                // "x.license"), then with one character replaced. The last attempt is returned
                // even if it is blank.
                key = reader.ikrlnu(name.ToLowerInvariant(), assembly);
                if (!string.IsNullOrWhiteSpace(key)) return key;

                key = reader.ikrlnu(name.Replace((char)esasdq.repwcz(64), (char)esasdq.repwcz(50)), assembly);
                return key;
            }
            catch (Exception ex) {
                IronSoftware.Logger.Log("EngineAssemblyPathExtractException", ex, (ConsoleColor)esasdq.repwcz(7));
            }

            return null;
        }

        /// <summary>
        /// The method is renamed to DevelopmentEnvironmentDetected, please use that. This method will be removed in future releases
        /// </summary>
        [Obsolete("The method is renamed to DevelopmentEnvironmentDetected, please use that. This method will be removed in future releases")]
        public static bool IsDevelopmentEnvironment() => DevelopmentEnvironmentDetected();

        /// <summary>
        /// This always reports false while licensing is suppressed.
        /// </summary>
        public static bool DevelopmentEnvironmentDetected() => SUPPRESS_LICENSING ? false : esasai.bnkatl();

        public static void EnsureLicensed(esasbr engine, string? licenseKey = null)
        {
            // Under suppression EnsureLicensed always throws, whatever key is given.
            if (SUPPRESS_LICENSING) throw new LicensingException(engine);
            // A null, empty or whitespace argument falls back to the configured or embedded key.
            var key = String.IsNullOrWhiteSpace(licenseKey) ? GetLicenseKey(engine) : licenseKey;
            if (!ValidateLicense(engine, key, out var message, false)) {
                var details = message ?? "";
                throw new LicensingException(details);
            }
        }

        public static DateTime? GetLicenseExpiry(string? licenseKey)
        {
            if (String.IsNullOrWhiteSpace(licenseKey)) return null;
            try {
                var expiry = esasag.qdcdrc(licenseKey);

                return expiry;
            } catch { return null; }
        }

        public static string? GetLicenseKey(esasbr engine)
        {
            // The order of precedence is the LicenseKey setting, then the per-engine cache, then
            // the engine's own resource, then the shared resource. The cache can hold "", which is
            // returned as is and then reported as missing by ValidateLicense.
            var licenseKey = (LicenseKey ?? "").Trim();
            if (licenseKey != null && licenseKey != "") {
                IronSoftware.Logger.Log("Using license key from", (ConsoleColor)esasdq.repwcz(4));
                return licenseKey;
            }

            if (_licenseKeyPerEngine.TryGetValue(engine.rcaabp, out var cachedKey)) {
                return cachedKey;
            }

            string resourceName = engine.rcaabp + ".License";
            var foundKey = FindLicenseKey(resourceName, engine.rcaabn);
            if (foundKey != null && foundKey != "") {
                _licenseKeyPerEngine.AddOrUpdate(engine.rcaabp, foundKey, (_, _) => foundKey);
                IronSoftware.Logger.Log(esasdp.repwcw(930), (ConsoleColor)esasdq.repwcz(4));
                // Assigning LicenseKey clears cached verdicts when the found key differs, so later
                // calls take the first branch.
                LicenseKey = foundKey;
                return foundKey;
            }

            resourceName = "IronSoftware.License";
            var defaultKey = FindLicenseKey(resourceName, engine.rcaabn);
            if (defaultKey != null && defaultKey != "") {
                _licenseKeyPerEngine.AddOrUpdate(engine.rcaabp, defaultKey, (_, _) => defaultKey);
                IronSoftware.Logger.Log(esasdp.repwcw(1010), (ConsoleColor)esasdq.repwcz(4));
                LicenseKey = defaultKey;
                return defaultKey;
            }

            // add this empty entry so that we don't try to search for this engine
            // and default entries again on subsequent license verifications
            _licenseKeyPerEngine.TryAdd(engine.rcaabp, "");
            return null;
        }

        public static bool IsTrialExpired(esasbr engine, int trialDays)
        {
            var engineName = engine.rcaabp ?? "";
            // Trial records are keyed by engine name, with null treated as "".
            var trial = esasbm<esascm>.npjvtz(engineName, esarzz.onuhef());

            // On first sight a trial starts now and is not yet expired.
            if (trial == null) {
                trial = new esascm();
                trial.hmwswo = esarzz.onuhef();
                trial.kfwvld = engine.rcaabp;
                trial.hmwswp = DateTime.UtcNow.AddDays(trialDays);
                trial.npjvub();
                return false;
            }

            if (!trial.hmwswp.HasValue) {
                trial.hmwswp = DateTime.UtcNow.AddDays(trialDays);
                trial.npjvub();
                return false;
            }

            // Only UTC calendar dates are compared, so a trial ends at the start of its end date.
            // For an end of day 10 at 15:00, on day 10 remaining is 0 and the trial counts as
            // expired. With trialDays 0 the first call returns false and a second call on the same
            // day returns true.
            var remaining = trial.hmwswp.Value.Date - DateTime.UtcNow.Date;
            return remaining.TotalDays <= 0D;
        }

        public static string? DecodeLicenseKey(string? licenseKey)
        {
            if (String.IsNullOrWhiteSpace(licenseKey)) return null;

            try
            {
                return esasag.qdcdqz(licenseKey);
            }
            catch { return null; }
        }

        internal static bool CheckLicenseTerms(string licenseKey, esasbr engine, out string? message)
        {
            // The first failing check supplies the message. Message is null only when all checks
            // pass.
            if (!CheckKey(licenseKey, engine, out message)) return false;
            if (!CheckTrial(licenseKey, engine, out message)) return false;
            if (!IsLicenseForEngine(licenseKey, engine)) {
                message = "IsLicenseForWrongEngine";
                return false;
            }
            if (!IsLicenseNotExpired(licenseKey, engine)) {
                message = "LicenseExpiredExceptionMessageWithTimestamp";
                return false;
            }
            message = null;
            return true;
        }

        internal static bool CheckLicenseRestrictions(string? licenseKey, esasbr engine, out string? message)
        {
            var license = new esasag(licenseKey, engine);
            var checker = new esarqu(license);
            if (!checker.tmxify(engine, out message)) return false;
            if (!checker.tmxiga(engine, out message)) return false;

            if (!checker.tmxigc()) {
                var reason = "LicenseLockedToCores";
                message = esasaa.fbhsny(engine, reason);
                return false;
            }

            if (!checker.tmxige()) {
                var reason = "LicenseLockedToCores";
                message = esasaa.fbhsny(engine, reason);
                return false;
            }

            message = null;
            return true;
        }

        internal static bool IsLicenseKeyValid(string? licenseKey)
        {
            if (string.IsNullOrEmpty(licenseKey)) return false;

            // The engine name is the text before the first separator character, or the whole key
            // if there is none.
            var engineName = licenseKey.Split(new char[] { (char)esasdq.repwcz(64) })[0];
            esasbr engine = new esasaf(engineName);
            return CheckLicenseRestrictions(licenseKey, engine, out _);
        }

        internal static esasal GetValidationResult(string? licenseKey, esasbr engine, out string? message)
        {
            if (!CheckLicenseRestrictions(licenseKey, engine, out message)) {
                return new esasal { mcghyu = false, mcghyt = message };
            }
            var license = new esasag(licenseKey, engine);
            return new esasal { mcghyu = true, mcghyv = license.qdcdrd() };
        }

        internal static bool CheckKey(string? licenseKey, esasbr engine, out string? message)
        {
            var checker = new esarqu(new esasag(licenseKey, engine));
            if (!checker.tmxifx(engine, out message)) return false;
            message = null;
            return true;
        }

        internal static bool CheckTrial(string? licenseKey, esasbr engine, out string? message)
        {
            var checker = new esarqu(new esasag(licenseKey, engine));
            if (!checker.tmxifz(engine, out message)) return false;
            message = null;
            return true;
        }

        internal static bool IsLicenseForEngine(string? licenseKey, esasbr engine)
        {
            var checker = new esarqu(new esasag(licenseKey, engine));
            return checker.tmxigb(engine.rcaabo, engine);
        }

        internal static bool IsLicenseNotExpired(string? licenseKey, esasbr engine)
        {
            var checker = new esarqu(new esasag(licenseKey, engine));
            return checker.tmxigd(engine.rcaabo, engine);
        }

        internal static void CheckLicenseFile(string? licenseKey, esasbr engine)
        {
            esarzt.hlbjli(licenseKey, engine);
        }

        internal static void VerifyLicenseFile(string? licenseKey, esasbr engine)
        {
            esarzt.hlbjli(licenseKey, engine);
        }

        private static bool IsLicenseKeyMissing(string? licenseKey, esasbr engine, out string? message)
        {
            if (string.IsNullOrEmpty(licenseKey)) {
                message = esasaa.fbhsnx(engine);
                return true;
            }
            message = null;
            return false;
        }

        private static bool FailsAssemblyCheck(esasbr engine, out string? message) => !esarzu.vyjaap(engine, out message);

        private static bool HasAssemblyViolation(string licenseKey, esasbr engine, out string? message)
        {
            message = null;
            // Only LicensingException counts as a violation. Other exceptions propagate to the
            // caller.
            try {
                if (esarzu.vyjaaq(licenseKey, engine, out message)) {
                    // A message from the check is kept. A generic one is built only when it is
                    // empty.
                    if (string.IsNullOrEmpty(message)) message = FormatLicenseError(engine, "");
                    return true;
                }
            }
            catch (LicensingException ex) {
                if (string.IsNullOrEmpty(message)) message = FormatLicenseError(engine, ex.Message);
                return true;
            }
            return false;
        }

        private static bool FailsEnvironmentCheck(string licenseKey, out string? message)
        {
            var isDevelopment = esasai.bnkatm();
            // This check fails only when the key test holds and a development environment is
            // detected.
            if (esasag.qdcdra(licenseKey) && isDevelopment) {
                message = esasaa.fbhsoc(isDevelopment);
                return true;
            }
            message = null;
            return false;
        }

        private static bool FailsEngineCheck(string licenseKey, esasbr engine, out string? message)
        {
            if (esarzv.djeeyh(licenseKey, engine, out message)) return true;
            return false;
        }

        private static bool FailsUsageCheck(string licenseKey, esasbr engine, out string? message)
        {
            message = null;
            try {
                // Usage fails if either check fails. The second check runs only when the first
                // passes.
                if (!esarqv.ctfykh(licenseKey, engine, out message) || !esarys.cdlgnj(licenseKey, engine)) {
                    if (string.IsNullOrEmpty(message)) message = FormatLicenseError(engine, "");
                    return true;
                }
            }
            catch (LicensingException ex) {
                if (string.IsNullOrEmpty(message)) message = FormatLicenseError(engine, ex.Message);
                return true;
            }
            return false;
        }

        private static bool FailsKeyCheck(string licenseKey, esasbr engine, out string? message)
        {
            try {
                esarso.bxvnxk(licenseKey, engine);
            }
            catch (LicensingException ex) {
                message = ex.Message;
                return true;
            }
            message = null;
            return false;
        }

        private static string FormatLicenseError(esasbr engine, string details = "")
        {
            // Non-blank details are wrapped between two resource strings. Blank details give an
            // empty reason.
            var reason = string.IsNullOrWhiteSpace(details) ? "" : esasdp.repwcw(1267) + details + esasdp.repwcw(1277);
            return esasaa.fbhsny(engine, reason);
        }
    }
}
