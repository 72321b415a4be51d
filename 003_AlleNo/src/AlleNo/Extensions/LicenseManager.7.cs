/*
 * Decides whether a product package is licensed by finding a key and passing it through an ordered
 * chain of checks. The key comes from the LicenseKey property or from settings read from the
 * package's assembly, and lookups are cached per package name. IsLicensed and ValidateLicense
 * fetch the key with GetLicenseKey and hand it to IsValidLicense, which stops at the first failing
 * check and reports that check's message. A success is remembered in isLicensed until LicenseKey
 * changes or LicensingBlocked short-circuits every path.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Reflection;
using IronSoftware.Exceptions;
using IronSoftware;

namespace AlleNo.Extensions
{
    internal static class LicenseManager
    {
      private static readonly object syncRoot = new object();
      /// <summary>
      /// Maps package name to the key found for it. An empty entry is stored before settings are
      /// read, so later lookups for a package with no key return "" at once instead of reading
      /// settings again.
      /// </summary>
      private static readonly Dictionary<string , string> licenseKeyCache = new Dictionary<string, string>();
      /// <summary>
      /// Set only by a full pass of IsValidLicense and cleared only when LicenseKey changes, so
      /// IsLicensed can skip validation after the first success.
      /// </summary>
      private static bool isLicensed = false;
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
      public static string LicenseKey
      {
        get
        {
          return licenseKey;
        }
        set
        {
          // Assigning the same key keeps the earlier success; any different value, including null,
          // forces the next IsLicensed call to validate again.
          if (value == licenseKey)
            return;
          isLicensed = false;
          licenseKey = value;
        }
      }

      public static bool IsLicensed(paisdp package)
      {
        if (LicensingBlocked)
          return false;
        lock (syncRoot)
        {
          if (isLicensed)
            return true;
        }
        // IsValidLicense sets isLicensed on success, so the next call returns early at the check
        // above.
        string licenseContext;
        return IsValidLicense(package, GetLicenseKey(package), out licenseContext);
      }

      public static bool IsValidLicense(
        paisdp package,
        string key,
        out string message)
      {
        if (LicensingBlocked)
        {
          message = paisfl.wxhjsy(17717);
          return false;
        }
        if (IsKeyMissing(key, package, out message))
          return false;
        if (FailsPackageCheck(package, out message))
          return false;
        if (FailsKeyRules(key, package, out message))
          return false;
        if (IsTrialKeyOutsideDevelopment(key, out message))
          return false;
        if (FailsVerification(key, package, out message))
          return false;
        if (FailsEntitlementCheck(key, package, out message))
          return false;
        if (FailsUsageCheck(key, package, out message))
          return false;
        // Only a key that passes every step reaches this line. The flag it sets is what IsLicensed
        // checks first.
        isLicensed = true;
        return true;
      }

      public static string ReadSetting(string name, Assembly assembly)
      {
        try
        {
          paisfg reader = new paisfg();
          // Up to three lookups are made: the exact name, its lower-invariant form, then the name
          // with one character replaced. The first non-blank value wins, and the third result is
          // returned even if blank or null.
          string value = reader.txdnsn(name, assembly);
          if (!string.IsNullOrWhiteSpace(value))
            return value;
          value = reader.txdnsn(name.ToLowerInvariant(), assembly);
          if (!string.IsNullOrWhiteSpace(value))
            return value;
          value = reader.txdnsn(name.Replace((char) paisfm.wxhjtb(64), (char) paisfm.wxhjtb(47)), assembly);
          return value;
        }
        catch (Exception ex)
        {
          // Any failure while reading settings is logged and turns into a null result, not an
          // exception.
          Logger.Log(paisfl.wxhjsy(17781), ex, (ConsoleColor) paisfm.wxhjtb(7));
        }
        return null;
      }

      [Obsolete("The method is renamed to DevelopmentEnvironmentDetected, please use that. This method will be removed in future releases")]
      public static bool IsDevelopmentEnvironment() => DevelopmentEnvironmentDetected();

      /// <summary>
      /// When licensing is blocked this reports false, so trial keys are treated as outside
      /// development.
      /// </summary>
      public static bool DevelopmentEnvironmentDetected() => LicensingBlocked ? false : paisck.qejvvi();

      public static void ValidateLicense(paisdp package, string key = null)
      {
        if (LicensingBlocked)
          throw new LicensingException(package);
        // A blank key argument falls back to the configured or cached key. The exception carries
        // the failing check's message, or "" when there is none.
        string licenseKeyToValidate = string.IsNullOrWhiteSpace(key) ? GetLicenseKey(package) : key;
        string licenseContext;
        if (!IsValidLicense(package, licenseKeyToValidate, out licenseContext))
          throw new LicensingException(licenseContext ?? "");
      }

      public static DateTime? GetExpiryDate(string key)
      {
        if (string.IsNullOrWhiteSpace(key))
          return null;
        try
        {
          // Blank keys and any exception while reading the key both yield null, so null means "no
          // usable date" and not only "no key".
          return paisci.tndcgm(key);
        }
        catch
        {
          return null;
        }
      }

      public static string GetLicenseKey(paisdp package)
      {
        // An explicitly assigned key, trimmed, always takes priority over the cache and settings.
        string key = (LicenseKey ?? "").Trim();
        if (key != "")
        {
          Logger.Log(paisfl.wxhjsy(15018), (ConsoleColor) paisfm.wxhjtb(4));
          return key;
        }
        if (licenseKeyCache.ContainsKey(package.tgdgmm))
          return licenseKeyCache[package.tgdgmm];
        // The placeholder is added before the reads, so a package with no key is cached as "" and
        // returns "" (not null) from then on.
        licenseKeyCache.Add(package.tgdgmm, "");

        // The package-specific setting name is built from the package name plus a fixed suffix.
        // The fixed name at the next step is the fallback.
        string settingName = package.tgdgmm + paisfl.wxhjsy(15063);
        key = ReadSetting(settingName, package.tgdgmk);
        if (key != null && key != "")
        {
          licenseKeyCache[package.tgdgmm] = key;
          // Storing the found key in LicenseKey means later calls return from the first branch. It
          // also clears isLicensed if the key differs.
          LicenseKey = key;
          Logger.Log(paisfl.wxhjsy(15075), (ConsoleColor) paisfm.wxhjtb(4));
          return key;
        }

        settingName = paisfl.wxhjsy(14943);
        key = ReadSetting(settingName, package.tgdgmk);
        if (key != null && key != "")
        {
          licenseKeyCache[package.tgdgmm] = key;
          LicenseKey = key;
          Logger.Log(paisfl.wxhjsy(14964), (ConsoleColor) paisfm.wxhjtb(4));
          return key;
        }
        return null;
      }

      public static bool IsReminderDue(paisdp package, int days)
      {
        // One record per package name and the value from paiscb.rpchmo(). A missing record or a
        // missing date starts a new countdown of days and reports not due.
        paisei record = paisdk<paisei>.fwobye(package.tgdgmm ?? "", paiscb.rpchmo());
        if (record == null)
        {
          record = new paisei();
          record.mrusjz = paiscb.rpchmo();
          record.dffyyd = package.tgdgmm;
          record.mruska = new DateTime?(DateTime.UtcNow.AddDays((double) days));
          record.fwobyg();
          return false;
        }
        if (!record.mruska.HasValue)
        {
          record.mruska = new DateTime?(DateTime.UtcNow.AddDays((double) days));
          record.fwobyg();
          return false;
        }
        DateTime date = record.mruska.Value;
        // Only calendar dates are compared. For example, a stored date of today at 23:00 gives a
        // difference of 0 days, whatever the current time.
        TimeSpan timeSpan = date.Date - DateTime.UtcNow.Date;
        return timeSpan.TotalDays <= paisfm.wxhjte(0);
      }

      public static string ReadLicenseDetail(string key)
      {
        if (string.IsNullOrWhiteSpace(key))
          return null;
        try
        {
          return paisci.tndcgj(key);
        }
        catch
        {
          return null;
        }
      }

      internal static bool IsKeyValid(string key, paisdp package, out string message)
      {
        // Format, product, version and platform are checked in that order, and the first failure
        // wins. The last two checks return only a bool, so their messages are set here.
        if (!CheckKeyFormat(key, package, out message))
          return false;
        if (!CheckKeyProduct(key, package, out message))
          return false;
        if (!CheckVersion(key, package))
        {
          message = paisfl.wxhjsy(15333);
          return false;
        }
        if (!CheckPlatform(key, package))
        {
          message = paisfl.wxhjsy(15121);
          return false;
        }
        message = null;
        return true;
      }

      internal static bool CheckLicenseKey(
        string key,
        paisdp package,
        out string message)
      {
        // A fresh license object and checker are built for each call, so nothing is shared between
        // calls. The last two checks give no message, so one is built from the package and a fixed
        // detail text.
        paisci licenseData = new paisci(key, package);
        pairsw checker = new pairsw(licenseData);
        if (!checker.ebrawp(package, out message))
          return false;
        if (!checker.ebrawr(package, out message))
          return false;
        if (!checker.ebrawt())
        {
          string detail = paisfl.wxhjsy(15165);
          message = paiscc.dwerhs(package, detail);
          return false;
        }
        if (!checker.ebrawv())
        {
          message = paiscc.dwerhs(package, paisfl.wxhjsy(15215));
          return false;
        }
        message = null;
        return true;
      }

      internal static bool IsValidKey(string key)
      {
        if (string.IsNullOrEmpty(key))
          return false;
        // The package is inferred from the key text before the first separator character, so the
        // key alone is enough to check it. An empty key is rejected before any parsing.
        string packageName = key.Split((char) paisfm.wxhjtb(64))[0];
        paisdp package = new paisch(packageName);
        string message;
        return CheckLicenseKey(key, package, out message);
      }

      internal static paiscn GetLicenseInfo(
        string key,
        paisdp package,
        out string message)
      {
        // On failure the result carries false and the check's message. On success it carries true
        // and the data read from the key.
        paiscn info = !CheckLicenseKey(key, package, out message) ? new paiscn() { sasbpj = new bool?(false), sasbpi = message } : new paiscn() { sasbpj = new bool?(true), sasbpk = new paisci(key, package).tndcgn() };
        return info;
      }

      internal static bool CheckKeyFormat(
        string key,
        paisdp package,
        out string message)
      {
        paisci licenseData = new paisci(key, package);
        pairsw checker = new pairsw(licenseData);
        if (!checker.ebrawo(package, out message))
          return false;
        message = null;
        return true;
      }

      internal static bool CheckKeyProduct(
        string key,
        paisdp package,
        out string message)
      {
        paisci licenseData = new paisci(key, package);
        pairsw checker = new pairsw(licenseData);
        if (!checker.ebrawq(package, out message))
          return false;
        message = null;
        return true;
      }

      internal static bool CheckVersion(string key, paisdp package)
      {
        paisci licenseData = new paisci(key, package);
        pairsw checker = new pairsw(licenseData);
        return checker.ebraws(package.tgdgml, package);
      }

      internal static bool CheckPlatform(string key, paisdp package)
      {
        paisci licenseData = new paisci(key, package);
        pairsw checker = new pairsw(licenseData);
        return checker.ebrawu(package.tgdgml, package);
      }

      /// <summary>
      /// Both registration methods forward the same arguments to the same call.
      /// </summary>
      internal static void RegisterLicense(string key, paisdp package) => paisbv.qwahad(key, package);

      internal static void RegisterLicenseKey(string key, paisdp package) => paisbv.qwahad(key, package);

      private static bool IsKeyMissing(
        string key,
        paisdp package,
        out string message)
      {
        if (string.IsNullOrEmpty(key))
        {
          message = paiscc.dwerhr(package);
          return true;
        }
        else
        {
          message = null;
          return false;
        }
      }

      private static bool FailsPackageCheck(paisdp package, out string message) => !paisbw.gdhaas(package, out message);

      private static bool FailsEntitlementCheck(
        string key,
        paisdp package,
        out string message)
      {
        message = null;
        try
        {
          // If the callee assigned a message before failing or throwing, it is kept. Otherwise a
          // generic invalid-key message is built, using the exception text when there is one.
          if (!paisbw.gdhaat(key, package, out message))
          {
            if (string.IsNullOrEmpty(message))
              message = BuildInvalidKeyMessage(package);
            return true;
          }
        }
        catch (LicensingException ex)
        {
          if (string.IsNullOrEmpty(message))
            message = BuildInvalidKeyMessage(package, ex.Message);
          return true;
        }
        return false;
      }

      private static bool IsTrialKeyOutsideDevelopment(string key, out string message)
      {
        bool isDevelopment = DevelopmentEnvironmentDetected();
        // Only trial keys are affected. A non-trial key passes whatever the environment.
        if (paisci.tndcgk(key) && !isDevelopment)
        {
          message = paiscc.dwerhw(new bool?(isDevelopment));
          return true;
        }
        message = null;
        return false;
      }

      private static bool FailsKeyRules(
        string key,
        paisdp package,
        out string message)
      {
        return paisbx.tpfatw(key, package, out message);
      }

      private static bool FailsUsageCheck(
        string key,
        paisdp package,
        out string message)
      {
        message = null;
        try
        {
          // The second check runs only if the first passes, because || short-circuits. Either
          // failure is reported the same way.
          if (!pairsx.audhoi(key, package, out message) || !paisau.larcjs(key, package))
          {
            if (string.IsNullOrEmpty(message))
              message = BuildInvalidKeyMessage(package);
            return true;
          }
        }
        catch (LicensingException ex)
        {
          if (string.IsNullOrEmpty(message))
            message = BuildInvalidKeyMessage(package, ex.Message);
          return true;
        }
        return false;
      }

      private static bool FailsVerification(string key, paisdp package, out string message)
      {
        try
        {
          // Passing means the call returns without throwing a LicensingException. Other exception
          // types propagate to the caller.
          pairuq.yabjbk(key, package);
        }
        catch (LicensingException ex)
        {
          message = ex.Message;
          return true;
        }
        message = null;
        return false;
      }

      private static string BuildInvalidKeyMessage(paisdp package, string detail = "")
      {
        // A non-blank detail is wrapped between two fixed text fragments. A blank detail gives "",
        // so only the package-level message remains.
        string message = !string.IsNullOrWhiteSpace(detail) ? paisfl.wxhjsy(14587) + detail + paisfl.wxhjsy(14349) : "";
        return paiscc.dwerhs(package, message);
      }
    }
}
