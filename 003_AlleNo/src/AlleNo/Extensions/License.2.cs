/*
 * Decides whether a license key is accepted for a target application, and finds a key when none is
 * given. IsLicenseValidated runs a fixed chain of checks: missing key, quota, malformed content,
 * untrusted runtime, online validation, package verification and runtime gates. It caches each
 * (key, application) outcome, and any success also sets a process-wide flag that short-circuits
 * later calls. GetLicenseKey looks at the static LicenseKey, then a per-application cache, then
 * two named resources, and writes any resource hit back into LicenseKey. Changing LicenseKey
 * clears the flag and the outcome cache, so the next check runs the whole chain again.
 */
namespace AlleNo.Extensions;
using System;
using System.Collections.Concurrent;
using System.ComponentModel;
using System.IO;
using System.Reflection;
using IronSoftware.Exceptions;
/// <summary>
/// Has methods to determine if a given string is a valid license key.
/// </summary>
internal static class License
{
    /// <summary>
    /// Maps application name to the key found for it in resources. An empty string is stored when
    /// nothing was found, so GetLicenseKey returns that empty string on later calls instead of
    /// searching again.
    /// </summary>
    private static readonly ConcurrentDictionary<string, string> licenseKeysGoodCache = new ConcurrentDictionary<string, string>();
    /// <summary>
    /// Outcome of the check chain per (key, application) pair. Only a true entry short-circuits;
    /// false entries are recorded, but IsLicenseValidated still reruns the chain for them.
    /// </summary>
    private static readonly ConcurrentDictionary<(string, TargetApplication), bool> untrustedLicenseChecks = new ConcurrentDictionary<(string, TargetApplication), bool>();
    /// <summary>
    /// Not keyed by application: after one success, the one-argument IsLicenseValidated returns
    /// true for every application until LicenseKey is changed to a different value.
    /// </summary>
    private static bool validatedOnline = false;
    private static readonly object settingSync = new object();
    private static string _licenseKey = null;
    private static bool _licenseDebug = false;
    /// <summary>
    /// For internal use only
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    public static bool LicenseDebug
    {
        // When true, the entry points report failure: both IsLicenseValidated overloads return
        // false, Validate throws and DevelopmentEnvironmentDetected returns false.
        set { _licenseDebug = value; }
        get { return _licenseDebug; }
    }

    /// <summary>
    /// Set a license key.
    /// </summary>
    public static string LicenseKey
    {
        get { return _licenseKey; }
        set
        {
            // Runs on every assignment, even when the value is unchanged.
            LicenseStore.Initialize();
            // Assigning the same value keeps the cached outcomes and the success flag; only a real
            // change resets them.
            if (_licenseKey != value)
            {
                validatedOnline = false;
                untrustedLicenseChecks.Clear();
                _licenseKey = value;
            }
        }
    }

    /// <summary>
    /// Is the license key valid?
    /// </summary>
    public static bool IsLicenseValidated(TargetApplication targetApplication, bool loggingOnLicenseErrors = false)
    {
        // The debug switch is read before the success flag, so it overrides an earlier success.
        if (LicenseDebug)
        {
            return false;
        }

        lock (settingSync)
        {
            // A previous success for any application skips key lookup and the whole check chain.
            if (validatedOnline)
            {
                return validatedOnline;
            }
        }

        // Otherwise the key is resolved through GetLicenseKey, and the error text is discarded.
        return IsLicenseValidated(targetApplication, GetLicenseKey(targetApplication), out string _, loggingOnLicenseErrors);
    }

    /// <summary>
    /// Is the license key valid?
    /// </summary>
    public static bool IsLicenseValidated(TargetApplication targetApplication, string key, out string error, bool loggingOnLicenseErrors = false)
    {
        if (LicenseDebug)
        {
            error = Path.Combine("packages", "IronSoftware.IronXL");
            return false;
        }

        // Each check returns on its first failure, so the earliest failing check supplies the
        // reported error. A null or empty key fails here, before the cache, so no entry is ever
        // stored for it.
        if (licenseKeyMissing(key, targetApplication, out error)) return false;
        // A cached success skips the quota, content, online and package checks.
        if (untrustedLicenseChecks.TryGetValue((key, targetApplication), out bool val) && val) return true;
        if (untrustedApiQuota(targetApplication, out error))
        {
            // Failures are recorded as false, overwriting any earlier entry for the pair.
            untrustedLicenseChecks.AddOrUpdate((key, targetApplication), false, (k, v) => false);
            return false;
        }

        if (checkContentMalformed(key, targetApplication, out error))
        {
            untrustedLicenseChecks.AddOrUpdate((key, targetApplication), false, (k, v) => false);
            return false;
        }

        if (checkContentLost(key, out error))
        {
            untrustedLicenseChecks.AddOrUpdate((key, targetApplication), false, (k, v) => false);
            return false;
        }

        if (checkKeyIsInvalid(key, targetApplication, out error))
        {
            // An online failure is tolerated only when logging was requested and the message
            // starts with the given prefix. It is logged, and the chain continues to the package
            // check, whose own error then replaces this one. Any other online failure is recorded
            // and ends the call.
            if (loggingOnLicenseErrors && error != null && error.StartsWith("The key could not be validated"))
            {
                IronSoftware.Logger.Log("OnlineValidateKey Error: " + targetApplication.Name + " ", ConsoleColor.DarkRed);
            }
            else
            {
                untrustedLicenseChecks.AddOrUpdate((key, targetApplication), false, (k, v) => false);
                return false;
            }
        }

        if (checkPackageVerificationFailed(key, targetApplication, out error))
        {
            untrustedLicenseChecks.AddOrUpdate((key, targetApplication), false, (k, v) => false);
            return false;
        }

        if (checkRuntimeGateFailed(key, targetApplication, out error))
        {
            untrustedLicenseChecks.AddOrUpdate((key, targetApplication), false, (k, v) => false);
            return false;
        }

        // Success
        validatedOnline = true;
        // Reached only when every check passed; sets the process-wide flag and caches true for
        // this pair.
        untrustedLicenseChecks.AddOrUpdate((key, targetApplication), true, (k, v) => true);
        return true;
    }

    /// <summary>
    /// Tries the name as given, then lowercased, then with one character code replaced by another.
    /// The first two lookups return only a non-blank result, while the third is returned as is,
    /// even when blank. The loop body runs once because of the break, and any exception is logged
    /// and yields null.
    /// </summary>
    public static string GetLicenceResource(string resourceName, Assembly assembly)
    {
        try
        {
            var reader = new LicenseResourceReader();
            string resource = null;
            while (true)
            {
                resource = reader.ReadResource(resourceName, assembly);
                if (!string.IsNullOrWhiteSpace(resource)) return resource;

                resource = reader.ReadResource(resourceName.ToLowerInvariant(), assembly);
                if (!string.IsNullOrWhiteSpace(resource)) return resource;

                resource = reader.ReadResource(resourceName.Replace(Convert.ToChar(64), Convert.ToChar(50)), assembly);
                break;
            }

            return resource;
        }
        catch (Exception exception)
        {
            IronSoftware.Logger.Log("Error reading entry assembly license. Please check the installed licensing resource file", exception, ConsoleColor.Gray);
        }

        return null;
    }

    /// <summary>
    /// Is the software being used in a developer's environment?
    /// </summary>
    [Obsolete("The method is renamed to DevelopmentEnvironmentDetected, please use that. This method will be removed in future releases")]
    public static bool IsDevelopmentEnvironment()
    {
        return DevelopmentEnvironmentDetected();
    }

    /// <summary>
    /// Is the software being used in a developer's environment?
    /// </summary>
    public static bool DevelopmentEnvironmentDetected()
    {
        // Returns false in debug mode; otherwise reports whether the console runtime was detected.
        if (LicenseDebug) return false; else return RuntimeDetector.IsConsoleRuntime();
    }

    /// <summary>
    /// Confirms the license key is valid, blocking.
    /// </summary>
    /// <exception cref="IronSoftware.Exceptions.LicensingException">There is a license issue.</exception>
    public static void Validate(TargetApplication targetApplication, string key = null)
    {
        // In debug mode this throws before any key is looked up.
        if (LicenseDebug)
            throw new LicensingException(targetApplication);

        // A null, empty or whitespace key argument falls back to the resolved key.
        string licenseKeyValue = string.IsNullOrWhiteSpace(key) ? GetLicenseKey(targetApplication) : key;

        if (!IsLicenseValidated(targetApplication, licenseKeyValue, out string msg))
        {
            string message = msg;
            // A null error becomes an empty string, so the exception always gets a message.
            if (message == null)
            {
                message = "";
            }
            throw new LicensingException(message);
        }
    }

    /// <summary>
    /// Gets the expiry date of a license key.
    /// </summary>
    public static DateTime? LicenseExpiry(string key)
    {
        // A blank key and any exception while reading the date both give null.
        if (string.IsNullOrWhiteSpace(key))
            return null;

        try
        {
            return LicenseHelper.DateFromLicense(key);
        }
        catch
        {
            return null;
        }
    }

    /// <summary>
    /// Resolution order: static key, cached result, resource named after the application, then a
    /// shared resource. The first non-empty value wins.
    /// </summary>
    public static string GetLicenseKey(TargetApplication targetApplication)
    {
        // A null static key becomes empty and is trimmed, so a whitespace-only key counts as
        // absent.
        var staticLicenseKeyMessage = (LicenseKey ?? "").Trim();
        if (staticLicenseKeyMessage != null && staticLicenseKeyMessage != "")
        {
            IronSoftware.Logger.Log("WARNING: No License Key Found. License.LicenseKey not set. IronXL for .NET features and performance will be limited.", ConsoleColor.DarkRed);
            return staticLicenseKeyMessage;
        }

        // Also hits when an earlier search cached an empty string, so that call returns "" rather
        // than null.
        if (licenseKeysGoodCache.TryGetValue(targetApplication.Name, out string key))
        {
            return key;
        }

        // The resource name is the application name plus a fixed suffix, so each application can
        // carry its own key.
        var environVarName = targetApplication.Name + "_dot_IronXL_dot_LicenseKey";
        staticLicenseKeyMessage = GetLicenceResource(environVarName, targetApplication.TargetLibrary);
        if (staticLicenseKeyMessage != null && staticLicenseKeyMessage != "")
        {
            licenseKeysGoodCache.AddOrUpdate(targetApplication.Name, staticLicenseKeyMessage, (k, v) => staticLicenseKeyMessage);
            IronSoftware.Logger.Log("WARNING: No License Key Found. License.LicenseKey not set. IronXL for .NET features and performance will be limited.", ConsoleColor.DarkRed);
            // Goes through the setter, which clears the outcome cache and success flag if the
            // value differs; later calls then return from the static-key branch at the top.
            LicenseKey = staticLicenseKeyMessage;
            return staticLicenseKeyMessage;
        }

        // Falls back to one fixed resource name shared by all applications.
        environVarName = "IronXL.LicenseKey";
        staticLicenseKeyMessage = GetLicenceResource(environVarName, targetApplication.TargetLibrary);
        if (staticLicenseKeyMessage != null && staticLicenseKeyMessage != "")
        {
            licenseKeysGoodCache.AddOrUpdate(targetApplication.Name, staticLicenseKeyMessage, (k, v) => staticLicenseKeyMessage);
            IronSoftware.Logger.Log("WARNING: No License Key Found. License.LicenseKey not set. IronXL for .NET features and performance will be limited.", ConsoleColor.DarkRed);
            LicenseKey = staticLicenseKeyMessage;
            return staticLicenseKeyMessage;
        }

        // No license
        licenseKeysGoodCache.TryAdd(targetApplication.Name, "");
        // Only this first miss returns null; the entry just added makes later calls return "".
        return null;
    }

    /// <summary>
    /// State is stored per application name. The first call, or a record with no date, stores a
    /// date maxDailyUntrustedCalls days from now and returns false. Later calls compare UTC
    /// calendar dates: with 3 stored on day D the date is D+3, so day D+2 gives a difference of 1
    /// (false) and day D+3 gives 0 (true).
    /// </summary>
    public static bool UntrustedApiQuotaReached(TargetApplication targetApplication, int maxDailyUntrustedCalls)
    {
        var appName = targetApplication.Name ?? "";
        var relatedLicense = LocalStore<LicenseState>.Load(appName, LicenseStore.GetStorageKey());
        if (relatedLicense == null)
        {
            relatedLicense = new LicenseState();
            relatedLicense.StorageKey = LicenseStore.GetStorageKey();
            relatedLicense.Application = targetApplication.Name;
            relatedLicense.RestrictedUntilDate = DateTime.UtcNow.AddDays(maxDailyUntrustedCalls);
            relatedLicense.Save();
            return false;
        }

        var remainingDate = relatedLicense.RestrictedUntilDate;
        if (remainingDate == null)
        {
            relatedLicense.RestrictedUntilDate = DateTime.UtcNow.AddDays(maxDailyUntrustedCalls);
            relatedLicense.Save();
            return false;
        }

        var diffDays = (remainingDate.Value.Date - DateTime.UtcNow.Date).TotalDays;
        return diffDays <= 0;
    }

    /// <summary>
    /// A blank input and any exception while reading the document both give null.
    /// </summary>
    public static string GetPropertyValueFromXmlDoc(string lic)
    {
        if (string.IsNullOrWhiteSpace(lic))
        {
            return null;
        }

        try
        {
            return LicenseHelper.XmlFromLicense(lic);
        }
        catch
        {
            return null;
        }
    }

    /// <summary>
    /// Runs format, product, edition and expiry checks in that order, and the first failure sets
    /// the error. The edition and expiry steps return no error of their own, so fixed messages are
    /// assigned here.
    /// </summary>
    internal static bool IsLicenseKeyValid(string key, TargetApplication targetApplication, out string error)
    {
        if (!HasValidFormat(key, targetApplication, out error))
        {
            return false;
        }

        if (!HasValidProduct(key, targetApplication, out error))
        {
            return false;
        }

        if (!SupportsEdition(key, targetApplication))
        {
            error = "This is a valid license key";
            return false;
        }

        if (!IsNotExpired(key, targetApplication))
        {
            error = "This license key has expired";
            return false;
        }

        error = null;
        return true;
    }

    /// <summary>
    /// One helper and checker are shared across the signature, version, consistency and platform
    /// steps; the first failing step sets the error.
    /// </summary>
    internal static bool IsLicenseKeySupported(string key, TargetApplication targetApplication, out string error)
    {
        var licenseHelper = new LicenseHelper(key, targetApplication);
        var checker = new LicenseChecker(licenseHelper);
        if (!checker.HasValidSignature(targetApplication, out error))
        {
            return false;
        }

        if (!checker.HasValidVersion(targetApplication, out error))
        {
            return false;
        }

        if (!checker.IsKeyConsistent())
        {
            error = LicenseMessages.Format(targetApplication, "KEY ERROR 2, CONTACT SUPPORT");
            return false;
        }

        if (!checker.SupportsPlatform())
        {
            var message = "Your License Key doesn't support this application";
            error = LicenseMessages.Format(targetApplication, message);
            return false;
        }

        error = null;
        return true;
    }

    internal static bool IsLicenseKeySupported(string key)
    {
        if (key == null || key == "")
        {
            return false;
        }

        // The text before the first separator character becomes the application name, or the whole
        // key if there is no separator. The error text is discarded.
        string prefix = key.Split(Convert.ToChar(64))[0];
        var targetApplication = new LicenseKeyApplication(prefix);
        return IsLicenseKeySupported(key, targetApplication, out string _);
    }

    /// <summary>
    /// Details are built only after the support checks pass; a failure returns the error as the
    /// result message.
    /// </summary>
    internal static LicenseValidationResult GetLicenseDetails(string key, TargetApplication targetApplication, out string error)
    {
        if (!IsLicenseKeySupported(key, targetApplication, out error))
        {
            return new LicenseValidationResult { IsValid = false, Message = error };
        }

        var licenseHelper = new LicenseHelper(key, targetApplication);
        return new LicenseValidationResult { IsValid = true, Details = licenseHelper.GetDetails() };
    }

    /// <summary>
    /// This wrapper and the three after it each build a fresh helper and checker for one step, so
    /// callers pay that setup on every call.
    /// </summary>
    internal static bool HasValidFormat(string key, TargetApplication targetApplication, out string error)
    {
        var licenseHelper = new LicenseHelper(key, targetApplication);
        var checker = new LicenseChecker(licenseHelper);
        if (!checker.HasValidFormat(targetApplication, out error))
        {
            return false;
        }

        error = null;
        return true;
    }

    internal static bool HasValidProduct(string key, TargetApplication targetApplication, out string error)
    {
        var licenseHelper = new LicenseHelper(key, targetApplication);
        var checker = new LicenseChecker(licenseHelper);
        if (!checker.HasValidProduct(targetApplication, out error))
        {
            return false;
        }

        error = null;
        return true;
    }

    internal static bool SupportsEdition(string key, TargetApplication targetApplication)
    {
        var licenseHelper = new LicenseHelper(key, targetApplication);
        var checker = new LicenseChecker(licenseHelper);
        return checker.SupportsEdition(targetApplication.Edition, targetApplication);
    }

    internal static bool IsNotExpired(string key, TargetApplication targetApplication)
    {
        var licenseHelper = new LicenseHelper(key, targetApplication);
        var checker = new LicenseChecker(licenseHelper);
        return checker.IsNotExpired(targetApplication.Edition, targetApplication);
    }

    internal static void RegisterKey(string key, TargetApplication targetApplication)
    {
        // Delegates to the same registry call as RegisterApplicationKey.
        LicenseRegistry.Register(key, targetApplication);
    }

    internal static void RegisterApplicationKey(string key, TargetApplication targetApplication)
    {
        LicenseRegistry.Register(key, targetApplication);
    }

    private static bool licenseKeyMissing(string key, TargetApplication targetApplication, out string error)
    {
        // Only null or "" count as missing here; a whitespace key passes on to the later checks.
        if (key == null || key == "")
        {
            error = LicenseMessages.NoKey(targetApplication);
            return true;
        }

        error = null;
        return false;
    }

    private static bool untrustedApiQuota(TargetApplication targetApplication, out string error)
    {
        // Inverts the verifier result, so true means the quota is exceeded.
        return !LicenseVerifier.IsWithinQuota(targetApplication, out error);
    }

    private static bool checkPackageVerificationFailed(string key, TargetApplication targetApplication, out string error)
    {
        error = null;
        try
        {
            if (!LicenseVerifier.VerifyPackage(key, targetApplication, out error))
            {
                // A failure that gave no message gets the generic formatted message.
                if (string.IsNullOrEmpty(error))
                {
                    error = FormatError(targetApplication, "");
                }

                return true;
            }
        }
        catch (LicensingException exception)
        {
            // Any error already set before the throw is kept; otherwise the exception message is
            // wrapped in parentheses.
            if (string.IsNullOrEmpty(error))
            {
                error = FormatError(targetApplication, exception.Message);
            }

            return true;
        }

        return false;
    }

    private static bool checkContentLost(string key, out string error)
    {
        // The runtime is queried even when the key does not require a trusted one.
        bool untrustedRuntime = RuntimeDetector.IsUntrustedRuntime();
        if (LicenseHelper.RequiresTrustedRuntime(key) && untrustedRuntime)
        {
            error = LicenseMessages.UntrustedRuntime(untrustedRuntime);
            return true;
        }

        error = null;
        return false;
    }

    private static bool checkContentMalformed(string key, TargetApplication targetApplication, out string error)
    {
        // Passes the validator's error through unchanged, null or not.
        if (LicenseContentValidator.IsMalformed(key, targetApplication, out error))
        {
            return true;
        }

        return false;
    }

    private static bool checkRuntimeGateFailed(string key, TargetApplication targetApplication, out string error)
    {
        error = null;
        try
        {
            // The application gate runs only if the runtime gate passes, because ||
            // short-circuits. Only LicensingException is caught; other exceptions propagate to the
            // caller.
            if (!RuntimeGate.Check(key, targetApplication, out error) || !ApplicationGate.Check(key, targetApplication))
            {
                if (string.IsNullOrEmpty(error))
                {
                    error = FormatError(targetApplication, "");
                }

                return true;
            }
        }
        catch (LicensingException exception)
        {
            if (string.IsNullOrEmpty(error))
            {
                error = FormatError(targetApplication, exception.Message);
            }

            return true;
        }

        return false;
    }

    private static bool checkKeyIsInvalid(string key, TargetApplication targetApplication, out string error)
    {
        try
        {
            // Success means no exception. Only LicensingException is turned into a failure, with
            // its message as the error.
            OnlineValidator.ValidateKey(key, targetApplication);
        }
        catch (LicensingException exception)
        {
            error = exception.Message;
            return true;
        }

        error = null;
        return false;
    }

    private static string FormatError(TargetApplication targetApplication, string message = "")
    {
        // For example, "timeout" becomes " (timeout)" and a blank message becomes "", which is
        // then passed to the shared formatter.
        string details = string.IsNullOrWhiteSpace(message) ? "" : " (" + message + ")";
        return LicenseMessages.Format(targetApplication, details);
    }
}
