/*
 * Decides whether a product may run under a license key and caches a success in shared static
 * state. IsLicensed gets a key from the LicenseKey property, or else from embedded resources
 * looked up per product and cached. It then runs a fixed chain of checks that stops at the first
 * failure and reports that failure's message. LicenseSecurityCheck turns a failure into a
 * LicensingException. IsBlocked cuts short every entry point, and setting LicenseKey to a
 * different value clears the cached success.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Reflection;
using IronSoftware;
using IronSoftware.Exceptions;
namespace AlleNo.Extensions
{
  internal static class LicenseGuard
  {
    /// <summary>
    /// Keyed by product.yndgya. An empty string is stored before the resource search starts and
    /// stays if nothing is found. So the first failed lookup returns null, and later calls for that
    /// product return "" without searching again. IsKeyMissing treats both results as missing.
    /// </summary>
    private static readonly Dictionary<string, string> licenseKeyCache = new Dictionary<string, string>();
    /// <summary>
    /// Set only after every check in the three-argument IsLicensed passes. It is cleared when
    /// LicenseKey receives a new value, which forces the next call to verify again.
    /// </summary>
    private static bool licenseVerified;
    private static readonly object syncRoot = new object();
    private static string licenseKey;
    private static bool isBlocked;
    /// <summary>
    /// When true, IsLicensed returns false, DevelopmentEnvironmentDetected returns false and
    /// LicenseSecurityCheck throws, all before any key is examined.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    public static bool IsBlocked
    {
      get => isBlocked;
      set => isBlocked = value;
    }
    public static string LicenseKey
    {
      get => licenseKey;
      set
      {
        // Assigning the same key again keeps the verified state. Any different value, null
        // included, resets it.
        if (licenseKey != value)
        {
          licenseVerified = false;
          licenseKey = value;
        }
      }
    }
    /// <summary>
    /// Returns true without touching a key once a full check has passed. Otherwise it resolves the
    /// key through GetLicenseKey, runs the full chain and discards the failure message.
    /// </summary>
    public static bool IsLicensed(xlirmm product)
    {
      if (IsBlocked)
        return false;
      lock (syncRoot)
      {
        if (licenseVerified)
          return true;
      }
      string message;
      return IsLicensed(product, GetLicenseKey(product), out message);
    }
    /// <summary>
    /// Checks run in this order: missing key, environment, rejected key, deployment, verification,
    /// policy, usage. The first one that fails supplies the message and ends the call.
    /// </summary>
    public static bool IsLicensed(xlirmm product, string key, out string message)
    {
      if (IsBlocked)
      {
        message = xliroi.ynfrlg(25385);
        return false;
      }
      if (IsKeyMissing(key, product, out message))
        return false;
      if (FailsEnvironmentCheck(product, out message))
        return false;
      if (IsKeyRejected(key, product, out message))
        return false;
      if (FailsDeploymentCheck(key, out message))
        return false;
      if (FailsKeyVerification(key, product, out message))
        return false;
      if (FailsKeyPolicyCheck(key, product, out message))
        return false;
      if (FailsUsageCheck(key, product, out message))
        return false;
      licenseVerified = true;
      return true;
    }
    /// <summary>
    /// Tries three resource names in turn: as given, lowercased, then with one separator character
    /// replaced by another. The first non-blank result wins. The third lookup's result is returned
    /// as is. Any exception is logged and null is returned.
    /// </summary>
    public static string FindEmbeddedLicenseKey(string resourceName, Assembly assembly)
    {
      try
      {
        xlirod reader = new xlirod();
        string key = reader.uiktro(resourceName, assembly);
        if (!string.IsNullOrWhiteSpace(key))
          return key;
        key = reader.uiktro(resourceName.ToLowerInvariant(), assembly);
        if (!string.IsNullOrWhiteSpace(key))
          return key;
        return reader.uiktro(resourceName.Replace((char) xliroj.ynfrlj(64), (char) xliroj.ynfrlj(47)), assembly);
      }
      catch (Exception ex)
      {
        Logger.Log(xliroi.ynfrlg(25509), ex, (ConsoleColor) xliroj.ynfrlj(7));
      }
      return (string) null;
    }
    [Obsolete("The method is renamed to DevelopmentEnvironmentDetected, please use that. This method will be removed in future releases")]
    public static bool LicenseDeploymentModeDetected()
    {
      return DevelopmentEnvironmentDetected();
    }
    public static bool DevelopmentEnvironmentDetected()
    {
      if (!IsBlocked)
        return xlirlh.oaoxld();
      return false;
    }
    /// <summary>
    /// A blank or whitespace key falls back to GetLicenseKey. On failure the chain's message
    /// becomes the exception text, with null turned into an empty string.
    /// </summary>
    public static void LicenseSecurityCheck(xlirmm product, string key = null)
    {
      if (IsBlocked)
        throw new LicensingException(product);
      string resolvedKey = string.IsNullOrWhiteSpace(key) ? GetLicenseKey(product) : key;
      string message;
      if (IsLicensed(product, resolvedKey, out message))
        return;
      string licensingException = message;
      if (licensingException == null)
        licensingException = "";
      throw new LicensingException(licensingException);
    }
    /// <summary>
    /// Never throws. Blank input and any parse exception from xlirlf.vudspy both give null.
    /// </summary>
    public static DateTime? ExtractDateIso(string source)
    {
      DateTime? nullable;
      if (string.IsNullOrWhiteSpace(source))
      {
        nullable = new DateTime?();
        return nullable;
      }
      try
      {
        nullable = xlirlf.vudspy(source);
      }
      catch
      {
        nullable = new DateTime?();
      }
      return nullable;
    }
    /// <summary>
    /// Resolution order: the trimmed LicenseKey property, then the per-product cache, then a
    /// resource named yndgya plus a fixed suffix, then a fixed resource name. A key found in a
    /// resource is cached and also assigned to LicenseKey. That assignment clears licenseVerified,
    /// and later calls then return through the first branch.
    /// </summary>
    public static string GetLicenseKey(xlirmm product)
    {
      string configuredKey = LicenseKey;
      if (configuredKey == null)
        configuredKey = "";
      string key = configuredKey.Trim();
      if (key != "")
      {
        Logger.Log(xliroi.ynfrlg(25708), (ConsoleColor) xliroj.ynfrlj(4));
        return key;
      }
      if (licenseKeyCache.ContainsKey(product.yndgya))
        return licenseKeyCache[product.yndgya];
      // Marks the product as searched before the lookups, so a failed search is not repeated.
      licenseKeyCache.Add(product.yndgya, "");
      string resourceName = product.yndgya + xliroi.ynfrlg(25657);
      key = FindEmbeddedLicenseKey(resourceName, product.yndgxy);
      if (key != null && key != "")
      {
        licenseKeyCache[product.yndgya] = key;
        LicenseKey = key;
        Logger.Log(xliroi.ynfrlg(25632), (ConsoleColor) xliroj.ynfrlj(4));
        return key;
      }
      resourceName = xliroi.ynfrlg(25839);
      key = FindEmbeddedLicenseKey(resourceName, product.yndgxy);
      if (key != null && key != "")
      {
        licenseKeyCache[product.yndgya] = key;
        LicenseKey = key;
        Logger.Log(xliroi.ynfrlg(25805), (ConsoleColor) xliroj.ynfrlj(4));
        return key;
      }
      return (string) null;
    }
    /// <summary>
    /// Looks up a stored record by product name and xlirky.avfmwk(). If no record or no end date
    /// exists, it saves an end date of graceDays past now in UTC and returns false. For example,
    /// with graceDays 7 the first call saves an end date seven days ahead and returns false.
    /// </summary>
    public static bool GracePeriodExpired(xlirmm product, int graceDays)
    {
      string productName = product.yndgya;
      if (productName == null)
        productName = "";
      xlirnf record = xlirmh<xlirnf>.cqlcpy(productName, xlirky.avfmwk());
      if (record == null)
      {
        record = new xlirnf();
        record.ynunpt = xlirky.avfmwk();
        record.ojtsmj = product.yndgya;
        record.ynunpu = new DateTime?(DateTime.UtcNow.AddDays((double) graceDays));
        record.cqlcqa();
        return false;
      }
      if (!record.ynunpu.HasValue)
      {
        record.ynunpu = new DateTime?(DateTime.UtcNow.AddDays((double) graceDays));
        record.cqlcqa();
        return false;
      }
      // Both sides are cut to calendar days, so the difference is whole days. An end date two days
      // ahead gives 2 and returns false. An end date of today or earlier gives 0 or less and
      // returns true.
      TimeSpan remaining = record.ynunpu.Value.Date - DateTime.UtcNow.Date;
      return remaining.TotalDays <= 0.0;
    }
    /// <summary>
    /// Returns null for a blank key or when xlirlf.vudspv throws.
    /// </summary>
    public static string ExtractKeyData(string key)
    {
      if (string.IsNullOrWhiteSpace(key))
        return (string) null;
      try
      {
        return xlirlf.vudspv(key);
      }
      catch
      {
        return (string) null;
      }
    }
    /// <summary>
    /// Four checks run in order, each on a freshly parsed copy of the key. The two target checks
    /// report no message of their own, so a fixed message is set for each.
    /// </summary>
    internal static bool IsKeyValid(string key, xlirmm product, out string message)
    {
      if (!PassesPrimaryCheck(key, product, out message))
        return false;
      if (!PassesSecondaryCheck(key, product, out message))
        return false;
      if (!MatchesPrimaryTarget(key, product))
      {
        message = xliroi.ynfrlg(25759);
        return false;
      }
      if (!MatchesSecondaryTarget(key, product))
      {
        message = xliroi.ynfrlg(25969);
        return false;
      }
      message = (string) null;
      return true;
    }
    /// <summary>
    /// A single parsed validator serves all four checks. The first two supply their own messages.
    /// The last two get a message built by xlirkz.fkiohr from fixed detail text.
    /// </summary>
    internal static bool CheckKeyEntitlements(string key, xlirmm product, out string message)
    {
      xlirlf keyData = new xlirlf(key, product);
      xlirbt validator = new xlirbt(keyData);
      if (!validator.cvixaf(product, out message))
        return false;
      if (!validator.cvixah(product, out message))
        return false;
      if (!validator.cvixaj())
      {
        string detail = xliroi.ynfrlg(25907);
        message = xlirkz.fkiohr(product, detail);
        return false;
      }
      if (!validator.cvixal())
      {
        string detail = xliroi.ynfrlg(26109);
        message = xlirkz.fkiohr(product, detail);
        return false;
      }
      message = (string) null;
      return true;
    }
    internal static bool IsStandaloneKeyValid(string key)
    {
      if (key == null || key == "")
        return false;
      // The product name is the text before the first separator character. A key without that
      // separator uses the whole key as the name.
      string productName = key.Split((char) xliroj.ynfrlj(64))[0];
      xlirmm product = new xlirle(productName);
      string message;
      return CheckKeyEntitlements(key, product, out message);
    }
    /// <summary>
    /// The key is checked first. On success it is parsed again to fill grobuv. On failure grobuu is
    /// false and grobut carries the message.
    /// </summary>
    internal static xlirlk GetKeyInfo(string key, xlirmm product, out string message)
    {
      if (!CheckKeyEntitlements(key, product, out message))
        return new xlirlk() { grobuu = new bool?(false), grobut = message };
      xlirlf keyData = new xlirlf(key, product);
      return new xlirlk() { grobuu = new bool?(true), grobuv = keyData.vudspz() };
    }
    internal static bool PassesPrimaryCheck(string key, xlirmm product, out string message)
    {
      xlirlf keyData = new xlirlf(key, product);
      xlirbt validator = new xlirbt(keyData);
      if (!validator.cvixae(product, out message))
        return false;
      message = (string) null;
      return true;
    }
    internal static bool PassesSecondaryCheck(string key, xlirmm product, out string message)
    {
      xlirlf keyData = new xlirlf(key, product);
      xlirbt validator = new xlirbt(keyData);
      if (!validator.cvixag(product, out message))
        return false;
      message = (string) null;
      return true;
    }
    internal static bool MatchesPrimaryTarget(string key, xlirmm product)
    {
      xlirlf keyData = new xlirlf(key, product);
      xlirbt validator = new xlirbt(keyData);
      return validator.cvixai(product.yndgxz, product);
    }
    internal static bool MatchesSecondaryTarget(string key, xlirmm product)
    {
      xlirlf keyData = new xlirlf(key, product);
      xlirbt validator = new xlirbt(keyData);
      return validator.cvixak(product.yndgxz, product);
    }
    internal static void ApplyKey(string key, xlirmm product)
    {
      xlirks.pnqxrr(key, product);
    }
    internal static void ApplyKeyToProduct(string key, xlirmm product)
    {
      xlirks.pnqxrr(key, product);
    }
    /// <summary>
    /// Only null or empty counts as missing here. A whitespace-only key passes this step.
    /// </summary>
    private static bool IsKeyMissing(string key, xlirmm product, out string message)
    {
      if (key == null || key == "")
      {
        message = xlirkz.fkiohq(product);
        return true;
      }
      message = (string) null;
      return false;
    }
    private static bool FailsEnvironmentCheck(xlirmm product, out string message)
    {
      return !xlirkt.xpvyhs(product, out message);
    }
    /// <summary>
    /// A false result or a LicensingException both count as failure. If the check gave no message,
    /// a generic one is built, with the exception text wrapped in when there is one. Other
    /// exception types propagate.
    /// </summary>
    private static bool FailsKeyPolicyCheck(string key, xlirmm product, out string message)
    {
      message = (string) null;
      try
      {
        if (!xlirkt.xpvyht(key, product, out message))
        {
          if (string.IsNullOrEmpty(message))
            message = BuildLicenseErrorMessage(product, "");
          return true;
        }
      }
      catch (LicensingException ex)
      {
        if (string.IsNullOrEmpty(message))
          message = BuildLicenseErrorMessage(product, ex.Message);
        return true;
      }
      return false;
    }
    private static bool FailsDeploymentCheck(string key, out string message)
    {
      bool developmentDetected = DevelopmentEnvironmentDetected();
      // Fails only when xlirlf.vudspw holds for the key and no development environment is
      // detected. The flag passed to the message builder is therefore always false here.
      if (xlirlf.vudspw(key) && !developmentDetected)
      {
        message = xlirkz.fkiohv(new bool?(developmentDetected));
        return true;
      }
      message = (string) null;
      return false;
    }
    private static bool IsKeyRejected(string key, xlirmm product, out string message)
    {
      if (xlirku.titmsd(key, product, out message))
        return true;
      return false;
    }
    private static bool FailsUsageCheck(string key, xlirmm product, out string message)
    {
      message = (string) null;
      try
      {
        // The second check runs only if the first passes, because of short-circuit evaluation.
        // Either failure gets a generic message when none was set.
        if (!xlirbu.wofscs(key, product, out message) || !xlirjr.shbdgu(key, product))
        {
          if (string.IsNullOrEmpty(message))
            message = BuildLicenseErrorMessage(product, "");
          return true;
        }
      }
      catch (LicensingException ex)
      {
        if (string.IsNullOrEmpty(message))
          message = BuildLicenseErrorMessage(product, ex.Message);
        return true;
      }
      return false;
    }
    /// <summary>
    /// Success means xlirdn.fkwqqd returned without throwing. A LicensingException is a failure and
    /// its text becomes the message.
    /// </summary>
    private static bool FailsKeyVerification(string key, xlirmm product, out string message)
    {
      try
      {
        xlirdn.fkwqqd(key, product);
      }
      catch (LicensingException ex)
      {
        message = ex.Message;
        return true;
      }
      message = (string) null;
      return false;
    }
    private static string BuildLicenseErrorMessage(xlirmm product, string detail = "")
    {
      // The detail is wrapped between two fixed strings only when it is non-blank. Otherwise an
      // empty detail goes to xlirkz.fkiohr.
      string wrappedDetail = !string.IsNullOrWhiteSpace(detail) ? xliroi.ynfrlg(26243) + detail + xliroi.ynfrlg(26485) : "";
      return xlirkz.fkiohr(product, wrappedDetail);
    }
  }
}
