/*
 * Resolves and validates a product license key. GetActiveLicenseKey takes the key from the
 * LicenseKey property, a per-product cache or files located through FindLicenseKey.
 * ValidateLicense then checks it with qqypae and qqypep, retries through a qqypac wrapper of the
 * product, and stores the outcome in isLicensed. CheckLicense and EnsureLicensed combine these two
 * steps, and EnsureLicensed throws LicensingException on failure. The Verify and Decode methods
 * run qqypad checks in a fixed order, and DebugMode short-circuits validation, production
 * detection and EnsureLicensed.
 */
namespace AlleNo.Extensions;

using System;
using System.Collections.Generic;
using System.Reflection;

internal static class LicenseUtilities
{
    /// <summary>
    /// Maps a product name to the key found for it, or to the placeholder stored before the search
    /// began; entries are never removed here.
    /// </summary>
    private static Dictionary<string, string> licenseKeyCache;

    /// <summary>
    /// Stored outcome of the last full validation; ValidateLicense can return early on it, and the
    /// LicenseKey setter resets it to the same value the static constructor uses.
    /// </summary>
    private static bool isLicensed;

    private static string licenseKey;

    private static bool debugMode;

    static LicenseUtilities()
    {
        licenseKeyCache = new Dictionary<string, string>();
        debugMode = qqytdz.bvtfwh(1) != 0;
        licenseKey = null;
        isLicensed = qqytdz.bvtfwh(1) != 0;
    }

    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    public static bool DebugMode
    {
        get
        {
            return debugMode;
        }

        set
        {
            debugMode = value;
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
            // Assigning a key resets the stored validation outcome before the key itself is
            // stored.
            isLicensed = qqytdz.bvtfwh(1) != 0;
            licenseKey = value;
        }
    }

    public static bool CheckLicense(qqyoyd product)
    {
        string message;
        // Resolves the key from the product's name and assembly and discards the validation
        // message.
        return LicenseUtilities.ValidateLicense(product, LicenseUtilities.GetActiveLicenseKey(product.Name, product.Assembly), out message);
    }

    public static bool ValidateLicense(qqyoyd product, string key, out string message)
    {
        bool inDebugMode = LicenseUtilities.DebugMode;
        // In debug mode the key is never examined; a fixed message and a fixed result come back.
        if (inDebugMode)
        {
            message = qqytdy.bvtfwe(512286);
            return qqytdz.bvtfwh(1) != 0;
        }

        message = null;
        // A null or blank key returns before any validation, with message left null.
        if (string.IsNullOrWhiteSpace(key))
        {
            return qqytdz.bvtfwh(1) != 0;
        }

        // When the stored outcome is set, the key is not checked again.
        if (LicenseUtilities.isLicensed)
        {
            return qqytdz.bvtfwh(0) != 0;
        }

        bool flag;
        try
        {
            flag = qqypae.ydxxne(key, product, out message);
            // A failure without a message gets one built from the key, product name and licensing
            // document URL, joined with fixed text in the order the constant indexes give.
            if (!flag && string.IsNullOrEmpty(message))
            {
                string[] array = new string[qqytdz.bvtfwh(16)];
                array[qqytdz.bvtfwh(1)] = qqytdy.bvtfwe(512346);
                array[qqytdz.bvtfwh(0)] = key;
                array[qqytdz.bvtfwh(5)] = qqytdy.bvtfwe(512416);
                array[qqytdz.bvtfwh(6)] = product.Name;
                array[qqytdz.bvtfwh(7)] = qqytdy.bvtfwe(512423);
                array[qqytdz.bvtfwh(4)] = product.LicensingDocumentUrl;
                array[qqytdz.bvtfwh(8)] = qqytdy.bvtfwe(512569);
                message = string.Concat(array);
            }

            // A key that passes qqypae must also pass qqypep.alpamx.
            if (flag)
            {
                flag = qqypep.alpamx(key, product);
            }

            // A failed key is retried once through a qqypac wrapper unless the upper-cased product
            // name starts with a fixed prefix; that recursive call overwrites message and writes
            // isLicensed itself.
            if (!flag && !product.Name.ToUpperInvariant().StartsWith(qqytdy.bvtfwe(512628)))
            {
                qqypac fallbackProduct = new qqypac(product);
                flag = LicenseUtilities.ValidateLicense(fallbackProduct, key, out message);
            }

            // The final outcome, including that of a retry, is stored for later calls.
            LicenseUtilities.isLicensed = flag;
        }
        catch (Exception ex)
        {
            // Any exception gives a fixed result and, if no message exists yet, a message that
            // also carries the exception text; isLicensed is not updated on this path.
            flag = qqytdz.bvtfwh(1) != 0;
            if (string.IsNullOrWhiteSpace(message))
            {
                string[] array2 = new string[qqytdz.bvtfwh(22)];
                array2[qqytdz.bvtfwh(1)] = qqytdy.bvtfwe(512346);
                array2[qqytdz.bvtfwh(0)] = key;
                array2[qqytdz.bvtfwh(5)] = qqytdy.bvtfwe(512416);
                array2[qqytdz.bvtfwh(6)] = product.Name;
                array2[qqytdz.bvtfwh(7)] = qqytdy.bvtfwe(512590);
                array2[qqytdz.bvtfwh(4)] = ex.Message;
                array2[qqytdz.bvtfwh(8)] = qqytdy.bvtfwe(512602);
                array2[qqytdz.bvtfwh(16)] = product.LicensingDocumentUrl;
                array2[qqytdz.bvtfwh(9)] = qqytdy.bvtfwe(512569);
                message = string.Concat(array2);
            }
        }

        return flag;
    }

    public static string FindLicenseKey(string fileName, System.Reflection.Assembly assembly)
    {
        try
        {
            // Three lookups run in turn: the name as given, then lower-cased, then with one
            // character replaced by another. The first non-blank result wins, and the last result
            // is returned as is even when blank.
            qqyozt reader = new qqyozt();
            string text = reader.awwqcr(fileName, assembly);
            if (!string.IsNullOrWhiteSpace(text))
            {
                return text;
            }

            text = reader.awwqcr(fileName.ToLowerInvariant(), assembly);
            if (!string.IsNullOrWhiteSpace(text))
            {
                return text;
            }

            text = reader.awwqcr(fileName.Replace((char)qqytdz.bvtfwh(40), (char)qqytdz.bvtfwh(23)), assembly);
            return text;
        }
        catch (Exception ex)
        {
            // Lookup failures are logged, and the method returns null.
            IronSoftware.Logger.Log(qqytdy.bvtfwe(512733), ex, (ConsoleColor)qqytdz.bvtfwh(7));
        }

        return null;
    }

    public static bool IsProductionEnvironment()
    {
        // Debug mode and an attached debugger each give a fixed answer before any name checks.
        bool inDebugMode = LicenseUtilities.DebugMode;
        if (inDebugMode)
        {
            return qqytdz.bvtfwh(1) != 0;
        }

        if (System.Diagnostics.Debugger.IsAttached)
        {
            return qqytdz.bvtfwh(0) != 0;
        }

        try
        {
            // Tests the AppDomain friendly name's ending, text inside it and text in the command
            // line; an exception here is ignored and falls through to the final answer.
            if (System.AppDomain.CurrentDomain.FriendlyName.EndsWith(qqytdy.bvtfwe(512768), (StringComparison)qqytdz.bvtfwh(5))
                || ProductDescriptionMetaData.ContainsText(System.AppDomain.CurrentDomain.FriendlyName, qqytdy.bvtfwe(512795), (StringComparison)qqytdz.bvtfwh(5))
                || ProductDescriptionMetaData.ContainsText(System.Environment.CommandLine, qqytdy.bvtfwe(512795), (StringComparison)qqytdz.bvtfwh(5)))
            {
                return qqytdz.bvtfwh(0) != 0;
            }
        }
        catch
        {
        }

        return qqytdz.bvtfwh(1) != 0;
    }

    public static void EnsureLicensed(qqyoyd product, string key = null)
    {
        bool inDebugMode = LicenseUtilities.DebugMode;
        // Debug mode throws whatever the key.
        if (inDebugMode)
        {
            throw new IronSoftware.Exceptions.LicensingException(product);
        }

        // A caller-supplied non-blank key takes precedence over the resolved active key.
        string activeKey = string.IsNullOrWhiteSpace(key) ? LicenseUtilities.GetActiveLicenseKey(product.Name, product.Assembly) : key;
        string validationMessage;
        if (!LicenseUtilities.ValidateLicense(product, activeKey, out validationMessage))
        {
            throw new IronSoftware.Exceptions.LicensingException(product, validationMessage);
        }
    }

    public static DateTime? GetLicenseDate(string key)
    {
        DateTime? result;
        // Returns null for a blank key, or when building the qqypad or reading its date throws.
        if (string.IsNullOrWhiteSpace(key))
        {
            result = default(DateTime?);
            return result;
        }

        try
        {
            qqypad licenseKeyA = new qqypad(key, null);
            result = new DateTime?(licenseKeyA.ohjrro);
        }
        catch
        {
            result = default(DateTime?);
        }

        return result;
    }

    public static bool VerifyKey(string key, qqyoyd product, out string message)
    {
        // The first failing check decides. The first two checks supply their own message, while
        // the two date checks against product.BuildTime set fixed messages, and each check builds
        // its own qqypad.
        if (!LicenseUtilities.ValidateA(key, product, out message))
        {
            return qqytdz.bvtfwh(1) != 0;
        }

        if (!LicenseUtilities.ValidateB(key, product, out message))
        {
            return qqytdz.bvtfwh(1) != 0;
        }

        if (!LicenseUtilities.DeepCheckA(key, product.BuildTime))
        {
            message = qqytdy.bvtfwe(512788);
            return qqytdz.bvtfwh(1) != 0;
        }

        if (!LicenseUtilities.DeepCheckB(key, product.BuildTime))
        {
            message = qqytdy.bvtfwe(512846);
            return qqytdz.bvtfwh(1) != 0;
        }

        message = null;
        return qqytdz.bvtfwh(0) != 0;
    }

    public static bool VerifyKeyStrict(string key, qqyoyd product, out string message)
    {
        // Same order as VerifyKey, but every check runs on one qqypad bound to the product, and
        // the date checks take no build time.
        qqypad licenseKeyA = new qqypad(key, product);
        if (!licenseKeyA.yapnsu(out message))
        {
            return qqytdz.bvtfwh(1) != 0;
        }

        if (!licenseKeyA.yapnsw(out message))
        {
            return qqytdz.bvtfwh(1) != 0;
        }

        if (!licenseKeyA.yapnsy())
        {
            message = qqytdy.bvtfwe(512952);
            return qqytdz.bvtfwh(1) != 0;
        }

        if (!licenseKeyA.yapnta())
        {
            message = qqytdy.bvtfwe(513002);
            return qqytdz.bvtfwh(1) != 0;
        }

        message = null;
        return qqytdz.bvtfwh(0) != 0;
    }

    public static bool DecodeKey(string key, qqyoyd product, out string decoded)
    {
        // On failure, decoded holds the verification message rather than decoded content.
        if (!LicenseUtilities.VerifyKeyStrict(key, product, out decoded))
        {
            return qqytdz.bvtfwh(1) != 0;
        }
        // Decoding uses a fresh qqypad, built only after the strict check passes.
        qqypad licenseKeyA = new qqypad(key, product);
        decoded = licenseKeyA.Decode();
        return qqytdz.bvtfwh(0) != 0;
    }

    internal static bool ValidateA(string key, qqyoyd product, out string message)
    {
        qqypad licenseKeyA = new qqypad(key, product);
        // On failure the check's message passes through unchanged; on success message is cleared.
        bool flag = licenseKeyA.yapnst(out message);
        if (!flag)
        {
            return qqytdz.bvtfwh(1) != 0;
        }
        message = null;
        return qqytdz.bvtfwh(0) != 0;
    }

    internal static bool ValidateB(string key, qqyoyd product, out string message)
    {
        qqypad licenseKeyA = new qqypad(key, product);
        bool flag = licenseKeyA.yapnsv(out message);
        if (!flag)
        {
            return qqytdz.bvtfwh(1) != 0;
        }
        message = null;
        return qqytdz.bvtfwh(0) != 0;
    }

    internal static bool DeepCheckA(string key, DateTime buildTime)
    {
        // Built without a product, so only the key and the given build time take part.
        qqypad licenseKeyA = new qqypad(key, null);
        return licenseKeyA.yapnsx(buildTime);
    }

    internal static bool DeepCheckB(string key, DateTime buildTime)
    {
        qqypad licenseKeyA = new qqypad(key, null);
        return licenseKeyA.yapnsz(buildTime);
    }

    internal static string GetActiveLicenseKey(string product, System.Reflection.Assembly assembly)
    {
        // An explicitly set key, once trimmed, wins over both cache and files and is logged every
        // time it is used.
        string text = LicenseUtilities.LicenseKey;
        if (text == null)
        {
            text = string.Empty;
        }

        string key = text.Trim();
        if (!string.IsNullOrWhiteSpace(key))
        {
            IronSoftware.Logger.Log(qqytdy.bvtfwe(512988), (ConsoleColor)qqytdz.bvtfwh(8));
            return key;
        }

        // A cached entry is returned even when it is only the placeholder left by an earlier
        // failed search, so the files are searched at most once per product name.
        if (LicenseUtilities.licenseKeyCache.ContainsKey(product))
        {
            return LicenseUtilities.licenseKeyCache[product];
        }

        // The placeholder is stored before searching, so a later call for the same name takes the
        // cache branch and never repeats this Add.
        LicenseUtilities.licenseKeyCache.Add(product, qqytdy.bvtfwe(515127));

        // First looks for a file named after the product plus a fixed suffix.
        string fileName = product + qqytdy.bvtfwe(515087);
        key = LicenseUtilities.FindLicenseKey(fileName, assembly);
        if (!string.IsNullOrWhiteSpace(key))
        {
            LicenseUtilities.licenseKeyCache[product] = key;
            // A found key is cached and also becomes LicenseKey, which resets isLicensed and makes
            // every later call, for any product, return this key first.
            LicenseUtilities.LicenseKey = key;
            IronSoftware.Logger.Log(qqytdy.bvtfwe(515099), (ConsoleColor)qqytdz.bvtfwh(8));
            return key;
        }

        // Falls back to one fixed file name; a blank result returns null and leaves the
        // placeholder cached.
        fileName = qqytdy.bvtfwe(515189);
        key = LicenseUtilities.FindLicenseKey(fileName, assembly);
        if (string.IsNullOrWhiteSpace(key))
        {
            return null;
        }

        LicenseUtilities.licenseKeyCache[product] = key;
        LicenseUtilities.LicenseKey = key;
        IronSoftware.Logger.Log(qqytdy.bvtfwe(515162), (ConsoleColor)qqytdz.bvtfwh(8));
        return key;
    }
}
