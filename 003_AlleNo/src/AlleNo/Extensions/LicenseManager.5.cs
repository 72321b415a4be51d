/*
 * Decides whether a product, passed as an nknutt, may run by finding a license key and passing it
 * through an ordered chain of checks. IsLicensed and EnsureLicensed get a key from GetLicenseKey,
 * which tries the LicenseKey property first and then per-product or shared settings. They hand it
 * to IsValidLicense, which stops at the first failing check and records the result per key and
 * product. The static fields are shared by the whole process. Changing LicenseKey resets the
 * isLicensed shortcut and clears ValidationCache. LicensingBlocked makes IsLicensed,
 * IsValidLicense, EnsureLicensed and DevelopmentEnvironmentDetected fail before doing any other
 * work.
 */
using System;
using System.Collections.Concurrent;
using System.ComponentModel;
using System.Reflection;
using System.Threading;
using IronSoftware;
using IronSoftware.Exceptions;
using TorteNo;

namespace AlleNo.Extensions;

/// <summary>
/// Handles license validation and enforcement.
/// It registers license keys, caches validation results and checks usage restrictions.
/// </summary>
internal static class LicenseManager
{
    /// <summary>
    /// Keyed by product.xobmmk. Holds the key found in settings, or an empty string once a search
    /// found nothing, so later GetLicenseKey calls skip the settings search.
    /// </summary>
    private static readonly ConcurrentDictionary<string, string> LicenseKeyCache = new ConcurrentDictionary<string, string>();

    /// <summary>
    /// Result of IsValidLicense per key and product. Only a cached true is ever used to skip the
    /// checks; a cached false is overwritten when the checks run again.
    /// </summary>
    private static readonly ConcurrentDictionary<(string, nknutt), bool> ValidationCache = new ConcurrentDictionary<(string, nknutt), bool>();

    /// <summary>
    /// Process-wide shortcut: once any validation passes, IsLicensed returns true for every product
    /// without checking again, until LicenseKey is set to a different value.
    /// </summary>
    private static bool isLicensed = false;

    /// <summary>
    /// Guards only the read of isLicensed in IsLicensed; the validation chain itself runs outside
    /// the lock.
    /// </summary>
    private static readonly object SyncRoot = new object();

    private static string licenseKey = null;

    private static bool licensingBlocked = false;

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

    /// <summary>
    /// Sets the platform/exe license key that was purchased.
    /// </summary>
    public static string LicenseKey
    {
        get
        {
            return licenseKey;
        }
        set
        {
            // Runs on every assignment, including one that repeats the current value.
            nknusb.oxjwdv();
            // Assigning the same key keeps the cached results. Any different value, null included,
            // drops isLicensed and every cached validation, so nothing that passed under the old
            // key carries over.
            if (licenseKey != value)
            {
                isLicensed = false;
                licenseKey = value;
                ValidationCache.Clear();
            }
        }
    }

    /// <summary>
    /// Checks whether access is provided to a specific major function namespace.
    /// </summary>
    public static bool IsLicensed(nknutt product, bool continueOnWarning = false)
    {
        if (LicensingBlocked)
        {
            return false;
        }

        var syncRoot = SyncRoot;
        // lockTaken records whether Monitor.Enter actually acquired the lock, so the finally block
        // releases only a lock that is held; this matches what a lock statement does.
        var lockTaken = false;
        try
        {
            Monitor.Enter(syncRoot, ref lockTaken);
            if (isLicensed)
            {
                return true;
            }
        }
        finally
        {
            if (lockTaken)
            {
                Monitor.Exit(syncRoot);
            }
        }

        // The failure message is discarded. Callers who need the reason use IsValidLicense or
        // EnsureLicensed. If no key is found, GetLicenseKey returns null or an empty string,
        // IsKeyMissing trips, and the result is false.
        return IsValidLicense(product, GetLicenseKey(product), out var _, continueOnWarning);
    }

    /// <summary>
    /// Checks whether access is provided to a specific major function namespace.
    /// </summary>
    public static bool IsValidLicense(nknutt product, string key, out string message, bool continueOnWarning = false)
    {
        if (LicensingBlocked)
        {
            message = nknuvr.gpkltt(29472);
            return false;
        }

        if (IsKeyMissing(key, product, out message))
        {
            return false;
        }

        // A cached false falls through, so every check runs again and a key that failed earlier
        // may still pass later.
        if (ValidationCache.TryGetValue((key, product), out var value) && value)
        {
            return true;
        }

        // Checks run in this order: policy, usage, environment, restriction, server, remote. The
        // first failure stores false and returns with that check's message.
        if (IsBlockedByPolicy(product, out message))
        {
            ValidationCache.AddOrUpdate((key, product), addValue: false, (_, _) => false);
            return false;
        }

        if (FailsUsageCheck(key, product, out message))
        {
            ValidationCache.AddOrUpdate((key, product), addValue: false, (_, _) => false);
            return false;
        }

        if (IsRestrictedInEnvironment(key, out message))
        {
            ValidationCache.AddOrUpdate((key, product), addValue: false, (_, _) => false);
            return false;
        }

        if (FailsRestrictionCheck(key, product, out message))
        {
            // A restriction failure is tolerated only when the caller passed continueOnWarning and
            // the message starts with a fixed prefix. It is then logged and the later checks still
            // run. Any other restriction failure is final.
            if (continueOnWarning && message != null && message.StartsWith(nknuvr.gpkltt(29536)))
            {
                Logger.Log(nknuvr.gpkltt(29530) + product.xobmmk + nknuvr.gpkltt(28857), ConsoleColor.Red);
            }
            else
            {
                ValidationCache.AddOrUpdate((key, product), addValue: false, (_, _) => false);
                return false;
            }
        }

        if (FailsServerCheck(key, product, out message))
        {
            ValidationCache.AddOrUpdate((key, product), addValue: false, (_, _) => false);
            return false;
        }

        if (FailsRemoteCheck(key, product, out message))
        {
            ValidationCache.AddOrUpdate((key, product), addValue: false, (_, _) => false);
            return false;
        }

        // This sets the process-wide flag, so later IsLicensed calls for any product return true
        // at once.
        isLicensed = true;
        ValidationCache.AddOrUpdate((key, product), addValue: true, (_, _) => true);
        return true;
    }

    /// <summary>
    /// Looks for a string containing a number of different options to determine whether a license
    /// is available to be used. This is useful if a number of legacy licensing mechanisms are still in use.
    /// </summary>
    public static string FindLicenseKeySetting(string settingName, Assembly assembly)
    {
        try
        {
            // Tries three spellings in turn and returns the first one that is not blank: as given,
            // lower-case, then with dots replaced by underscores. For example, "A.B" is tried as
            // "A.B", then "a.b", then "A_B". The third result is returned even when blank; an
            // exception is logged and gives null.
            var settings = new nknuvm();
            string value = settings.hkdaiq(settingName, assembly);
            if (!string.IsNullOrWhiteSpace(value))
            {
                return value;
            }

            value = settings.hkdaiq(settingName.ToLowerInvariant(), assembly);
            if (!string.IsNullOrWhiteSpace(value))
            {
                return value;
            }

            value = settings.hkdaiq(settingName.Replace('.', '_'), assembly);
            return value;
        }
        catch (Exception exception)
        {
            Logger.Log(nknuvr.gpkltt(28801), exception, ConsoleColor.Red);
        }

        return null;
    }

    /// <summary>
    /// Determines whether .Net is running in Visual Studio.
    /// </summary>
    [Obsolete("The method is renamed to DevelopmentEnvironmentDetected, please use that. This method will be removed in future releases")]
    public static bool IsVisualStudioRunning()
    {
        return DevelopmentEnvironmentDetected();
    }

    /// <summary>
    /// Determines whether Dot Net is running in Visual Studio
    /// </summary>
    public static bool DevelopmentEnvironmentDetected()
    {
        // When licensing is blocked, no development environment is reported either.
        if (LicensingBlocked)
        {
            return false;
        }

        return nknusk.tiwnuk();
    }

    /// <summary>
    /// Ensures that the current license key is valid usage of a particular namespace.
    /// Throws an appropriate exception if not.
    /// </summary>
    public static void EnsureLicensed(nknutt product, string key = null)
    {
        if (LicensingBlocked)
        {
            // Unlike the other failures, this exception is built from the product rather than from
            // a message.
            throw new LicensingException(product);
        }

        // A non-blank explicit key skips key lookup. continueOnWarning stays false here, so any
        // restriction failure throws.
        string keyToCheck = ((!string.IsNullOrWhiteSpace(key)) ? key : GetLicenseKey(product));
        if (!IsValidLicense(product, keyToCheck, out var message))
        {
            string text = message;
            // A null message becomes empty, so the exception is always built with a non-null
            // string.
            if (text == null)
            {
                text = "";
            }

            throw new LicensingException(text);
        }
    }

    public static DateTime? GetLicenseExpiry(string key)
    {
        // A blank key and any exception while reading the key both give null, so callers cannot
        // tell a malformed key from a missing one.
        if (string.IsNullOrWhiteSpace(key))
        {
            return null;
        }

        try
        {
            return nknusi.pnoxku(key);
        }
        catch
        {
            return null;
        }
    }

    public static string GetLicenseKey(nknutt product)
    {
        // A key assigned to LicenseKey wins over every setting. It is trimmed, and a blank value
        // counts as unset.
        string key = (LicenseKey ?? "").Trim();
        if (key != null && key != "")
        {
            Logger.Log(nknuvr.gpkltt(28884), ConsoleColor.Red);
            return key;
        }

        // The cached value may be the empty string stored by an earlier failed search. It is
        // returned as is rather than null, and IsKeyMissing still treats it as missing.
        if (LicenseKeyCache.TryGetValue(product.xobmmk, out var value))
        {
            return value;
        }

        // First looks for a product-specific setting, named from product.xobmmk plus a fixed
        // suffix, in the assembly product.xobmmi; after that it tries a shared setting name.
        string text = product.xobmmk + nknuvr.gpkltt(28707);
        key = FindLicenseKeySetting(text, product.xobmmi);
        if (key != null && key != "")
        {
            LicenseKeyCache.AddOrUpdate(product.xobmmk, key, (_, _) => key);
            // Assigning LicenseKey makes the found key global: later calls for any product take
            // the first branch, and the setter clears ValidationCache.
            LicenseKey = key;
            Logger.Log(nknuvr.gpkltt(28719), ConsoleColor.Red);
            return key;
        }

        text = nknuvr.gpkltt(28789);
        key = FindLicenseKeySetting(text, product.xobmmi);
        if (key != null && key != "")
        {
            LicenseKeyCache.AddOrUpdate(product.xobmmk, key, (_, _) => key);
            LicenseKey = key;
            Logger.Log(nknuvr.gpkltt(28782), ConsoleColor.Red);
            return key;
        }

        // Marks the search as done with an empty entry. TryAdd keeps any value that another thread
        // stored in the meantime.
        LicenseKeyCache.TryAdd(product.xobmmk, "");
        return null;
    }

    public static bool IsTrialExpired(nknutt product, int trialDays)
    {
        // Finds the stored trial record by product name and nknusb.oxjwds(). The first call
        // creates a record that expires trialDays from now (UTC), saves it and reports not
        // expired.
        nknuuo record = nknuto<nknuuo>.naelqw(product.xobmmk ?? "", nknusb.oxjwds());
        if (record == null)
        {
            record = new nknuuo();
            record.bciuyf = nknusb.oxjwds();
            record.oemiox = product.xobmmk;
            record.bciuyg = DateTime.UtcNow.AddDays(trialDays);
            record.naelqy();
            return false;
        }

        DateTime? expiry = record.bciuyg;
        // A record without an expiry is given one and saved, which starts its trial from now.
        if (!expiry.HasValue)
        {
            record.bciuyg = DateTime.UtcNow.AddDays(trialDays);
            record.naelqy();
            return false;
        }

        expiry = record.bciuyg;
        var value = expiry.Value;
        // Compares UTC calendar dates only, so the trial counts as expired from the start of its
        // expiry day. For an expiry at 15:00 on the 10th, a check at 09:00 on the 10th gives 0
        // days, which means expired. With trialDays 0, the first call returns false and the next
        // one on that day returns true.
        return (value.Date - DateTime.UtcNow.Date).TotalDays <= 0.0;
    }

    public static string ReadLicenseInfo(string key)
    {
        if (string.IsNullOrWhiteSpace(key))
        {
            return null;
        }

        try
        {
            // Like GetLicenseExpiry, any failure to read the key gives null instead of an
            // exception.
            return nknusi.pnoxkr(key);
        }
        catch
        {
            return null;
        }
    }

    /// <summary>
    /// Runs four stages in order and stops at the first failure. Each stage wraps the key in its
    /// own new nknusi and nknuiw. The two version stages give no message, so fixed messages are
    /// filled in for them.
    /// </summary>
    internal static bool PassesKeyChecks(string key, nknutt product, out string message)
    {
        if (!PassesPrimaryCheck(key, product, out message))
        {
            return false;
        }

        if (!PassesSecondaryCheck(key, product, out message))
        {
            return false;
        }

        if (!PassesVersionCheck(key, product))
        {
            message = nknuvr.gpkltt(29110);
            return false;
        }

        if (!PassesExtendedVersionCheck(key, product))
        {
            message = nknuvr.gpkltt(29084);
            return false;
        }

        message = null;
        return true;
    }

    internal static bool IsKeyValid(string key, nknutt product, out string message)
    {
        // Four checks run on one wrapper. The first two supply their own message; the last two get
        // a product message built by nknusc.dfeent from a fixed detail.
        var inner = new nknusi(key, product);
        var outer = new nknuiw(inner);
        if (!outer.rsxhxf(product, out message))
        {
            return false;
        }

        if (!outer.rsxhxh(product, out message))
        {
            return false;
        }

        string detail;
        if (!outer.rsxhxj())
        {
            detail = nknuvr.gpkltt(29162);
            message = nknusc.dfeent(product, detail);
            return false;
        }

        if (!outer.rsxhxl())
        {
            detail = nknuvr.gpkltt(28984);
            message = nknusc.dfeent(product, detail);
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

        // The product name is the text before the first dot; a key with no dot uses the whole key
        // as the name. For example, "X.abc" gives product "X". The detailed message is discarded.
        string[] array = key.Split('.');
        var productName = array[0];
        var product = new nknush(productName);
        return IsKeyValid(key, product, out var _);
    }

    internal static nknusn GetLicenseStatus(string key, nknutt product, out string message)
    {
        if (!IsKeyValid(key, product, out message))
        {
            return new nknusn
            {
                lrvmvq = false,
                lrvmvp = message
            };
        }

        // On success, message remains null as set by IsKeyValid, and the details come from a fresh
        // nknusi for the same key.
        var inner = new nknusi(key, product);
        return new nknusn
        {
            lrvmvq = true,
            lrvmvr = inner.pnoxkv()
        };
    }

    internal static bool PassesPrimaryCheck(string key, nknutt product, out string message)
    {
        var inner = new nknusi(key, product);
        var outer = new nknuiw(inner);
        if (!outer.rsxhxe(product, out message))
        {
            return false;
        }

        message = null;
        return true;
    }

    internal static bool PassesSecondaryCheck(string key, nknutt product, out string message)
    {
        var inner = new nknusi(key, product);
        var outer = new nknuiw(inner);
        if (!outer.rsxhxg(product, out message))
        {
            return false;
        }

        message = null;
        return true;
    }

    internal static bool PassesVersionCheck(string key, nknutt product)
    {
        var inner = new nknusi(key, product);
        var outer = new nknuiw(inner);
        // Passes product.xobmmj together with the product itself; PassesExtendedVersionCheck does
        // the same with the other method.
        return outer.rsxhxi(product.xobmmj, product);
    }

    internal static bool PassesExtendedVersionCheck(string key, nknutt product)
    {
        var inner = new nknusi(key, product);
        var outer = new nknuiw(inner);
        return outer.rsxhxk(product.xobmmj, product);
    }

    internal static void RegisterUsage(string key, nknutt product)
    {
        // RegisterUsage and RecordUsage make the identical call with the same arguments.
        nknurv.mpdpoy(key, product);
    }

    internal static void RecordUsage(string key, nknutt product)
    {
        nknurv.mpdpoy(key, product);
    }

    private static bool IsKeyMissing(string key, nknutt product, out string message)
    {
        // Only null and empty count as missing. A whitespace-only key passed directly to
        // IsValidLicense gets past this check.
        if (key == null || key == "")
        {
            message = nknusc.dfeens(product);
            return true;
        }

        message = null;
        return false;
    }

    private static bool IsBlockedByPolicy(nknutt product, out string message)
    {
        // Inverts nknurw.qryydo, so true here means the product is blocked.
        return !nknurw.qryydo(product, out message);
    }

    private static bool FailsServerCheck(string key, nknutt product, out string message)
    {
        message = null;
        try
        {
            // A false result or a LicensingException both count as failure. When no message came
            // back, one is built from the product, with the exception text as the detail. Other
            // exception types propagate to the caller.
            if (!nknurw.qryydp(key, product, out message))
            {
                if (string.IsNullOrEmpty(message))
                {
                    message = BuildErrorMessage(product);
                }

                return true;
            }
        }
        catch (LicensingException ex)
        {
            if (string.IsNullOrEmpty(message))
            {
                message = BuildErrorMessage(product, ex.Message);
            }

            return true;
        }

        return false;
    }

    private static bool IsRestrictedInEnvironment(string key, out string message)
    {
        // Fails only when nknusi.pnoxks(key) is true and the environment flag is false, so dfeenx
        // always receives false here.
        bool flag = nknusk.tiwnul();
        if (nknusi.pnoxks(key) && !flag)
        {
            message = nknusc.dfeenx(flag);
            return true;
        }

        message = null;
        return false;
    }

    private static bool FailsUsageCheck(string key, nknutt product, out string message)
    {
        // Here a true result from nknurx.qcadem means failure. Its message passes through
        // unchanged either way.
        if (!nknurx.qcadem(key, product, out message))
        {
            return false;
        }

        return true;
    }

    private static bool FailsRemoteCheck(string key, nknutt product, out string message)
    {
        message = null;
        try
        {
            // The || means nknuqu.lpabcy runs only when the first check passes. A message set by
            // the first check is kept.
            if (!nknuix.yaaprp(key, product, out message) || !nknuqu.lpabcy(key, product))
            {
                if (string.IsNullOrEmpty(message))
                {
                    message = BuildErrorMessage(product);
                }

                return true;
            }
        }
        catch (LicensingException ex)
        {
            if (string.IsNullOrEmpty(message))
            {
                message = BuildErrorMessage(product, ex.Message);
            }

            return true;
        }

        return false;
    }

    private static bool FailsRestrictionCheck(string key, nknutt product, out string message)
    {
        try
        {
            // Failure is signalled only by a LicensingException. Its message becomes the output
            // that IsValidLicense checks for the warning prefix.
            nknukq.pcerit(key, product);
        }
        catch (LicensingException ex)
        {
            message = ex.Message;
            return true;
        }

        message = null;
        return false;
    }

    private static string BuildErrorMessage(nknutt product, string detail = "")
    {
        // A blank detail gives the product message with an empty detail; otherwise the detail is
        // placed between two fixed strings.
        string text = (string.IsNullOrWhiteSpace(detail) ? "" : (nknuvr.gpkltt(28942) + detail + nknuvr.gpkltt(29044)));
        return nknusc.dfeent(product, text);
    }
}
