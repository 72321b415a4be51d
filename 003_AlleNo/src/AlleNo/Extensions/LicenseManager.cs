/*
 * Decides whether a license key is valid for a product, keeping its results in process-wide caches
 * and a shared flag. IsLicensed and EnsureLicensed find a key through GetLicenseKey, which tries
 * the LicenseKey property, then a product-specific setting, then a generic setting, and pass it to
 * ValidateLicense. ValidateLicense runs its rejection checks in a fixed order, stores each outcome
 * in validationCache, and on success sets the licensed flag so later IsLicensed calls return at
 * once. Giving LicenseKey a different value clears that flag and the cache. The VerifyKey family
 * is a separate path that builds aetymb and aetyco objects to check product, platform, version and
 * edition.
 */
using System;
using System.Collections.Concurrent;
using System.ComponentModel;
using System.Reflection;
using System.Text;
using System.Threading;
using IronSoftware;
using IronSoftware.Exceptions;

namespace AlleNo.Extensions;

/// <summary>
/// Static, so every cache and flag below is shared by all callers and threads in the process.
/// </summary>
internal static class LicenseManager
{
    internal const string LicenseValidationError = "Error 0x01 while validating license key";

    /// <summary>
    /// Maps product.ylwshv to the key found in settings by GetLicenseKey. An empty string records
    /// that no key was found, so later lookups for that product return the empty string without
    /// reading settings again.
    /// </summary>
    private static readonly ConcurrentDictionary<string, string> keyCache = new ConcurrentDictionary<string, string>();

    /// <summary>
    /// Results of ValidateLicense for each key and product pair. Only a true entry lets a later
    /// call skip the checks; false entries are written but never short-circuit anything.
    /// </summary>
    private static readonly ConcurrentDictionary<(string key, aetynu product), bool> validationCache = new ConcurrentDictionary<(string, aetynu), bool>();

    /// <summary>
    /// Set by any successful ValidateLicense, whatever the product, and cleared only when
    /// LicenseKey changes value. Once set, IsLicensed returns true for every product.
    /// </summary>
    private static bool licensed;

    /// <summary>
    /// Guards the read of licensed in IsLicensed.
    /// </summary>
    private static readonly object licensedLock = new object();

    /// <summary>
    /// Stays null until a caller assigns it or GetLicenseKey copies in a key read from settings.
    /// </summary>
    private static string licenseKey = null;

    /// <summary>
    /// When true, IsLicensed and ValidateLicense return false, EnsureLicensed throws, and
    /// DevelopmentEnvironmentDetected returns false. The VerifyKey methods ignore it.
    /// </summary>
    private static bool forceUnlicensed = false;

    [EditorBrowsable(EditorBrowsableState.Never)]
    public static bool ForceUnlicensed
    {
        get
        {
            return forceUnlicensed;
        }
        set
        {
            forceUnlicensed = value;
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
            aetylu.gssexj();
            // Assigning the same value again changes no state. A new value drops the process-wide
            // licensed flag and every cached result, so a success earned by the old key cannot
            // carry over to the new one.
            if (licenseKey != value)
            {
                licensed = false;
                licenseKey = value;
                validationCache.Clear();
            }
        }
    }

    /// <summary>
    /// Returns true at once when any earlier validation succeeded. Otherwise it resolves a key for
    /// the product and validates it, leaving the message unused.
    /// </summary>
    public static bool IsLicensed(aetynu product, bool allowOutdatedKey = false)
    {
        if (ForceUnlicensed)
        {
            return false;
        }
        object lockObject = licensedLock;
        bool lockTaken = false;
        try
        {
            // Same enter and exit pattern as a lock statement. lockTaken ensures Exit runs only if
            // Enter actually took the lock.
            Monitor.Enter(lockObject, ref lockTaken);
            if (licensed)
            {
                return true;
            }
        }
        finally
        {
            if (lockTaken)
            {
                Monitor.Exit(lockObject);
            }
        }
        string message;
        // Runs outside the lock, so two threads that both see licensed as false can validate at
        // the same time; each simply writes the same cache entry and flag.
        return ValidateLicense(product, GetLicenseKey(product), out message, allowOutdatedKey);
    }

    /// <summary>
    /// Runs the checks in order: missing key, key type, blocked, environment, outdated, revoked,
    /// refused. It stops at the first rejection, caches false for the pair and returns that check's
    /// message. When the cached-true shortcut is taken, message is null, set by IsKeyMissing.
    /// </summary>
    public static bool ValidateLicense(aetynu product, string key, out string message, bool allowOutdatedKey = false)
    {
        if (ForceUnlicensed)
        {
            message = "";
            return false;
        }
        if (IsKeyMissing(key, product, out message))
        {
            return false;
        }
        // A cached false does not return here, so a rejected key is fully checked again on every
        // call.
        if (validationCache.TryGetValue((key, product), out var cached) && cached)
        {
            return true;
        }
        // The key type is computed once and reused by the type, revoked and refused checks.
        aetymo keyType = aetymp.reagcu(key);
        if (IsKeyTypeRejected(product, keyType, out message))
        {
            validationCache.AddOrUpdate((key, product), false, (_, _) => false);
            return false;
        }

        if (IsKeyBlocked(key, product, out message))
        {
            validationCache.AddOrUpdate((key, product), false, (_, _) => false);
            return false;
        }

        if (IsEnvironmentRestricted(key, out message))
        {
            validationCache.AddOrUpdate((key, product), false, (_, _) => false);
            return false;
        }
        // An outdated key fails unless allowOutdatedKey is true and the message starts with a
        // fixed prefix. In that case a warning naming product.ylwshv is logged and the revoked and
        // refused checks still run.
        if (IsKeyOutdated(key, product, out message))
        {
            if (allowOutdatedKey && message != null && message.StartsWith(Encoding.UTF8.GetString(new byte[77]
            {
                76, 26, 134, 171, 250, 238, 57, 90, 214, 151,
                125, 105, 81, 37, 24, 88, 200, 213, 64, 100,
                250, 120, 220, 198, 222, 238, 153, 220, 177, 191,
                40, 251, 162, 64, 216, 254, 213, 80, 199, 2,
                7, 137, 119, 128, 111, 65, 114, 0, 118, 105,
                125, 52, 36, 40, 8, 55, 131, 248, 165, 47,
                45, 206, 129, 226, 199, 12, 182, 91, 155, 221,
                133, 205, 27, 32, 3, 42, 162
            })))
            {
                Logger.Log(Encoding.UTF8.GetString(new byte[69]
                {
                    79, 7, 162, 204, 212, 187, 59, 116, 196, 246,
                    2, 72, 40, 78, 8, 134, 164, 217, 70, 20,
                    215, 222, 186, 155, 232, 229, 157, 174, 168, 133,
                    102, 237, 171, 73, 234, 245, 210, 88, 197, 218,
                    9, 178, 73, 128, 26, 14, 47, 122, 0, 98,
                    32, 22, 96, 127, 97, 26, 170, 227, 132, 32,
                    7, 132, 178, 177, 193, 3, 233, 198, 130
                }) + product.ylwshv + Encoding.UTF8.GetString(new byte[77]
                {
                    1, 47, 31, 164, 182, 149, 165, 156, 120, 186,
                    194, 139, 70, 77, 1, 50, 176, 137, 71, 13,
                    222, 95, 145, 147, 164, 86, 168, 139, 28, 255,
                    105, 195, 184, 19, 210, 164, 213, 74, 200, 238,
                    16, 186, 168, 136, 105, 0, 57, 7, 47, 122,
                    48, 59, 110, 122, 125, 3, 168, 248, 233, 30,
                    13, 11, 195, 171, 216, 174, 245, 138, 146, 169,
                    246, 198, 245, 214, 179, 145, 11
                }), ConsoleColor.DarkYellow);
            }
            else
            {
                validationCache.AddOrUpdate((key, product), false, (_, _) => false);
                return false;
            }
        }

        if (IsKeyRevoked(key, product, keyType, out message))
        {
            validationCache.AddOrUpdate((key, product), false, (_, _) => false);
            return false;
        }
        if (IsKeyRefused(key, product, keyType, out message))
        {
            validationCache.AddOrUpdate((key, product), false, (_, _) => false);
            return false;
        }
        // Set before the cache write. It marks the whole process as licensed, not just this
        // product.
        licensed = true;
        validationCache.AddOrUpdate((key, product), true, (_, _) => true);
        return true;
    }

    /// <summary>
    /// Tries three spellings of the setting name and returns the first that is not blank. For "A-B"
    /// it reads "A-B", then "a-b", then "A_B". The lowercase try keeps hyphens, and the third
    /// result is returned even if blank. Any exception is logged and gives null.
    /// </summary>
    public static string ReadSetting(string name, Assembly assembly)
    {
        try
        {
            aetypn settings = new aetypn();
            string text = settings.gekdxo(name, assembly);
            if (!string.IsNullOrWhiteSpace(text))
            {
                return text;
            }

            text = settings.gekdxo(name.ToLowerInvariant(), assembly);
            if (!string.IsNullOrWhiteSpace(text))
            {
                return text;
            }

            text = settings.gekdxo(name.Replace('-', '_'), assembly);
            return text;
        }
        catch (Exception ex)
        {
            Logger.Log(Encoding.UTF8.GetString(new byte[33]
            {
                134, 71, 0, 0, 0, 178, 196, 118, 76, 131,
                215, 93, 54, 39, 74, 169, 139, 175, 18, 150,
                89, 2, 40, 86, 97, 235, 185, 41, 222, 69,
                154, 227, 160
            }), ex, ConsoleColor.DarkRed);
        }
        return null;
    }

    [Obsolete("The method is renamed to DevelopmentEnvironmentDetected, please use that. This method will be removed in future releases")]
    public static bool IsDevelopmentEnvironment()
    {
        return DevelopmentEnvironmentDetected();
    }

    /// <summary>
    /// Returns false under ForceUnlicensed; otherwise the answer comes from aetymd.wblgos().
    /// </summary>
    public static bool DevelopmentEnvironmentDetected()
    {
        if (!ForceUnlicensed)
        {
            return aetymd.wblgos();
        }
        return false;
    }

    /// <summary>
    /// A non-blank key argument is used as given; otherwise the key comes from GetLicenseKey.
    /// allowOutdatedKey is not passed, so an outdated key always throws here.
    /// </summary>
    public static void EnsureLicensed(aetynu product, string key = null)
    {
        if (ForceUnlicensed)
        {
            throw new LicensingException(product);
        }
        string text = string.IsNullOrWhiteSpace(key) ? GetLicenseKey(product) : key;
        string message;
        if (!ValidateLicense(product, text, out message))
        {
            // A null message from validation becomes an empty exception message.
            throw new LicensingException(message ?? "");
        }
    }

    /// <summary>
    /// Returns null for a blank key and for any exception raised while reading the date, so callers
    /// cannot tell a bad key from a key with no date.
    /// </summary>
    public static DateTime? GetExpiryDate(string key)
    {
        if (string.IsNullOrWhiteSpace(key))
        {
            return null;
        }
        try
        {
            return aetymb.gfhnri(key);
        }
        catch
        {
            DateTime? result = null;
            return result;
        }
    }

    /// <summary>
    /// Takes the first non-empty key from: the trimmed LicenseKey, the keyCache entry for
    /// product.ylwshv, a setting named after the product, then a setting with a fixed name. It
    /// returns null only when all of these come up empty on the first lookup for that product.
    /// </summary>
    public static string GetLicenseKey(aetynu product)
    {
        // The trimmed value is returned, but LicenseKey itself keeps any surrounding whitespace,
        // and that untrimmed value is what the cached-true check compares against.
        string key = (LicenseKey ?? "").Trim();
        if (key != null && key != "")
        {
            Logger.Log(Encoding.UTF8.GetString(new byte[74]
            {
                175, 143, 100, 80, 192, 201, 46, 30, 17, 208,
                103, 93, 64, 15, 98, 171, 196, 182, 155, 108,
                237, 33, 54, 26, 192, 86, 136, 96, 98, 75,
                169, 81, 100, 85, 136, 216, 91, 30, 192, 97,
                221, 124, 185, 70, 136, 162, 210, 59, 85, 78,
                64, 203, 128, 200, 217, 232, 101, 67, 88, 225,
                171, 84, 1, 99, 127, 189, 56, 198, 66, 199,
                252, 233, 9, 218
            }), ConsoleColor.DarkYellow);
            return key;
        }
        // After a failed lookup the cache holds an empty string, so every later call returns empty
        // rather than null and never rereads settings.
        if (keyCache.TryGetValue(product.ylwshv, out var value))
        {
            return value;
        }
        // Setting name is product.ylwshv plus a fixed suffix, read from the assembly
        // product.ylwsht.
        string text = product.ylwshv + Encoding.UTF8.GetString(new byte[75]
        {
            223, 4, 210, 128, 61, 102, 195, 220, 142, 207,
            49, 254, 129, 152, 252, 183, 105, 216, 13, 114,
            134, 244, 59, 180, 150, 222, 18, 205, 151, 4,
            93, 100, 200, 118, 1, 72, 139, 168, 15, 78,
            236, 100, 116, 231, 11, 94, 127, 185, 231, 74,
            232, 239, 110, 18, 88, 38, 120, 62, 121, 118,
            124, 1, 132, 136, 2, 222, 97, 37, 121, 119,
            58, 202, 32, 180, 150
        });
        key = ReadSetting(text, product.ylwsht);
        if (key != null && key != "")
        {
            keyCache.AddOrUpdate(product.ylwshv, key, (string _, string __) => key);
            // Copying the key into LicenseKey runs the setter's reset if the value differs. From
            // then on, every product takes the first branch and uses this key.
            LicenseKey = key;
            Logger.Log(Encoding.UTF8.GetString(new byte[74]
            {
                175, 143, 100, 80, 192, 201, 46, 30, 17, 208,
                103, 93, 64, 15, 98, 171, 196, 182, 155, 108,
                237, 33, 54, 26, 192, 86, 136, 96, 98, 75,
                169, 81, 100, 85, 136, 216, 91, 30, 192, 97,
                221, 124, 185, 70, 136, 162, 210, 59, 85, 78,
                64, 203, 128, 200, 217, 232, 101, 67, 88, 225,
                171, 84, 1, 99, 127, 189, 56, 198, 66, 199,
                252, 233, 9, 218
            }), ConsoleColor.DarkYellow);
            return key;
        }
        // Second fallback: a fixed setting name that does not depend on the product.
        text = Encoding.UTF8.GetString(new byte[78]
        {
            210, 91, 18, 96, 135, 140, 48, 250, 59, 39,
            118, 38, 96, 77, 181, 243, 201, 45, 158, 93,
            86, 211, 229, 235, 30, 237, 159, 203, 74, 255,
            47, 196, 132, 153, 187, 53, 68, 98, 92, 114,
            41, 130, 224, 65, 16, 73, 196, 1, 46, 141,
            155, 77, 4, 174, 1, 149, 216, 216, 139, 253,
            244, 250, 234, 201, 129, 54, 81, 211, 209, 253,
            120, 10, 210, 121, 183, 204, 197, 56
        });
        key = ReadSetting(text, product.ylwsht);
        if (key != null && key != "")
        {
            keyCache.AddOrUpdate(product.ylwshv, key, (string _, string __) => key);
            LicenseKey = key;
            Logger.Log(Encoding.UTF8.GetString(new byte[74]
            {
                175, 143, 100, 80, 192, 201, 46, 30, 17, 208,
                103, 93, 64, 15, 98, 171, 196, 182, 155, 108,
                237, 33, 54, 26, 192, 86, 136, 96, 98, 75,
                169, 81, 100, 85, 136, 216, 91, 30, 192, 97,
                221, 124, 185, 70, 136, 162, 210, 59, 85, 78,
                64, 203, 128, 200, 217, 232, 101, 67, 88, 225,
                171, 84, 1, 99, 127, 189, 56, 198, 66, 199,
                252, 233, 9, 218
            }), ConsoleColor.DarkYellow);
            return key;
        }
        // TryAdd leaves an existing entry in place; the empty string marks the product as having
        // no configured key.
        keyCache.TryAdd(product.ylwshv, "");
        return null;
    }

    /// <summary>
    /// Loads a trial record keyed by product.ylwshv, or empty when that is null, together with
    /// aetylu.gssexg(). A missing record, or one with no expiry, is given an expiry trialDays from
    /// now, saved through fivixn, and reported as not expired.
    /// </summary>
    public static bool IsTrialExpired(aetynu product, int trialDays)
    {
        aetyop trial = aetynp<aetyop>.fivixl(product.ylwshv ?? "", aetylu.gssexg());
        if (trial == null)
        {
            trial = new aetyop();
            trial.ojfcij = aetylu.gssexg();
            trial.itcgdn = product.ylwshv;
            trial.ojfcik = DateTime.UtcNow.AddDays(trialDays);
            trial.fivixn();
            return false;
        }
        DateTime? ojfcik = trial.ojfcik;
        if (!ojfcik.HasValue)
        {
            trial.ojfcik = DateTime.UtcNow.AddDays(trialDays);
            trial.fivixn();
            return false;
        }
        ojfcik = trial.ojfcik;
        DateTime dateTime = ojfcik.Value;
        // Only the UTC calendar dates are compared, so the trial counts as expired on its expiry
        // day itself. An expiry at any hour of day D gives 0 days on day D, which is expired, and
        // 1 day on day D-1, which is not.
        TimeSpan timeSpan = dateTime.Date - DateTime.UtcNow.Date;
        return timeSpan.TotalDays <= 0.0;
    }

    /// <summary>
    /// Returns null for a blank key or when reading details throws.
    /// </summary>
    public static string GetKeyDetails(string key)
    {
        if (string.IsNullOrWhiteSpace(key))
        {
            return null;
        }
        try
        {
            return aetymb.gfhnre(key);
        }
        catch
        {
            return null;
        }
    }

    /// <summary>
    /// Checks product, then platform, then version, then edition, stopping at the first failure.
    /// The version and edition checks return no text, so fixed messages are supplied here. Each
    /// helper parses the key again into its own aetymb.
    /// </summary>
    internal static bool CheckKeyRestrictions(string key, aetynu product, out string message)
    {
        if (!CheckKeyProduct(key, product, out message))
        {
            return false;
        }
        if (!CheckKeyPlatform(key, product, out message))
        {
            return false;
        }
        if (!CheckKeyVersion(key, product))
        {
            message = Encoding.UTF8.GetString(new byte[97]
            {
                3, 59, 62, 21, 69, 50, 231, 69, 151, 72,
                12, 187, 155, 248, 106, 111, 215, 3, 18, 134,
                205, 64, 134, 107, 126, 218, 121, 208, 119, 0,
                238, 150, 26, 147, 175, 210, 92, 189, 167, 193,
                87, 87, 90, 38, 13, 145, 10, 3, 49, 72,
                13, 160, 175, 139, 145, 6, 19, 45, 107, 49,
                51, 42, 182, 159, 72, 219, 2, 31, 187, 247,
                135, 152, 123, 225, 164, 87, 40, 204, 5, 93,
                223, 241, 123, 120, 90, 183, 77, 143, 132, 101,
                101, 25, 127, 54, 35, 139, 51
            });
            return false;
        }
        if (!CheckKeyEdition(key, product))
        {
            message = Encoding.UTF8.GetString(new byte[107]
            {
                180, 19, 251, 64, 255, 210, 59, 48, 96, 252,
                127, 31, 219, 90, 180, 196, 190, 223, 118, 227,
                76, 27, 54, 72, 158, 25, 152, 241, 63, 7,
                185, 86, 207, 59, 43, 123, 240, 153, 67, 149,
                59, 185, 63, 231, 93, 177, 110, 195, 140, 161,
                124, 172, 54, 165, 253, 189, 47, 184, 254, 146,
                166, 131, 150, 185, 138, 254, 170, 59, 85, 133,
                36, 64, 228, 131, 173, 229, 151, 60, 146, 150,
                127, 136, 90, 24, 137, 88, 239, 49, 5, 159,
                31, 223, 208, 123, 144, 57, 71, 163, 24, 181,
                69, 112, 80, 175, 113, 213, 82
            });
            return false;
        }
        message = null;
        return true;
    }

    /// <summary>
    /// Same as the four-argument overload but discards the error code.
    /// </summary>
    internal static bool VerifyKey(string key, aetynu product, out string message)
    {
        return VerifyKey(key, product, out message, out var _);
    }

    /// <summary>
    /// When the parsed key's wcvfmn equals aetymq.bfetkm, only the status check runs and the
    /// checker steps are skipped. On every other path errorCode stays null.
    /// </summary>
    internal static bool VerifyKey(string key, aetynu product, out string message, out string errorCode)
    {
        errorCode = null;
        aetymb keyInfo = new aetymb(key, product);
        if (keyInfo.wcvfmn == aetymq.bfetkm)
        {
            return CheckKeyStatus(keyInfo, product, out message, out errorCode);
        }

        aetyco checker = new aetyco(keyInfo);
        if (!checker.hciyqx(product, out message))
        {
            return false;
        }
        if (!checker.hciyqz(product, out message))
        {
            return false;
        }
        // hciyrb and hciyrd give no message of their own, so a fixed text is passed through
        // aetylv.axaqdi with the product.
        if (!checker.hciyrb())
        {
            string text = Encoding.UTF8.GetString(new byte[74]
            {
                25, 73, 208, 132, 198, 188, 2, 71, 124, 136,
                182, 43, 228, 193, 232, 238, 193, 162, 102, 242,
                252, 244, 128, 135, 211, 219, 168, 148, 156, 14,
                112, 172, 199, 68, 157, 199, 131, 247, 152, 243,
                204, 62, 221, 84, 191, 102, 122, 235, 188, 63,
                210, 140, 202, 207, 162, 180, 234, 81, 110, 191,
                212, 45, 97, 179, 209, 37, 129, 122, 136, 134,
                44, 199, 52, 81
            });
            message = aetylv.axaqdi(product, text);
            return false;
        }
        if (!checker.hciyrd())
        {
            string text2 = Encoding.UTF8.GetString(new byte[74]
            {
                115, 74, 231, 90, 99, 171, 109, 174, 224, 78,
                62, 246, 26, 39, 44, 62, 135, 209, 50, 120,
                25, 74, 167, 43, 47, 237, 251, 156, 84, 109,
                121, 111, 238, 88, 149, 120, 228, 214, 110, 150,
                186, 68, 218, 205, 158, 0, 2, 157, 218, 232,
                219, 6, 118, 58, 7, 32, 30, 52, 183, 6,
                95, 67, 37, 18, 207, 217, 252, 38, 158, 66,
                138, 205, 82, 213
            });
            message = aetylv.axaqdi(product, text2);
            return false;
        }
        message = null;
        return true;
    }

    /// <summary>
    /// On a failed status, the code and message come from GetStatusTexts, and the message is also
    /// logged.
    /// </summary>
    private static bool CheckKeyStatus(aetymb keyInfo, aetynu product, out string message, out string errorCode)
    {
        if (!keyInfo.gfhnqu(out aetymq status, null))
        {
            (string Code, string Message) texts = GetStatusTexts(status);
            errorCode = texts.Code;
            message = texts.Message;
            Logger.Log(message, ConsoleColor.DarkYellow);
            return false;
        }
        message = null;
        errorCode = null;
        return true;
    }

    /// <summary>
    /// Rejects null or empty keys and keys of type aetymo.bfetkm. The product name is the text
    /// before the first hyphen: "ABC-123" gives "ABC", and a key with no hyphen uses the whole key.
    /// </summary>
    internal static bool VerifyKey(string key)
    {
        if (key == null || key == "")
        {
            return false;
        }
        if (aetymp.reagcu(key) == aetymo.bfetkm)
        {
            return false;
        }

        string productName = key.Split(new char[1] { '-' })[0];
        aetynu product = new aetyma(productName);
        return VerifyKey(key, product, out _);
    }

    /// <summary>
    /// On failure, the result carries the message and error code with wnmmwx false. On success, the
    /// key is parsed again to fill wnmmwy from gfhnrj().
    /// </summary>
    internal static aetymg GetVerificationResult(string key, aetynu product, out string message)
    {
        if (!VerifyKey(key, product, out message, out var errorCode))
        {
            return new aetymg
            {
                wnmmwx = false,
                wnmmwv = message,
                wnmmww = errorCode
            };
        }
        aetymb keyInfo = new aetymb(key, product);
        return new aetymg
        {
            wnmmwx = true,
            wnmmwy = keyInfo.gfhnrj()
        };
    }

    /// <summary>
    /// Each Check helper builds its own aetymb and aetyco, so they can be called alone, at the cost
    /// of parsing the key every time.
    /// </summary>
    internal static bool CheckKeyProduct(string key, aetynu product, out string message)
    {
        aetymb keyInfo = new aetymb(key, product);
        aetyco checker = new aetyco(keyInfo);
        if (!checker.hciyqw(product, out message))
        {
            return false;
        }
        message = null;
        return true;
    }

    internal static bool CheckKeyPlatform(string key, aetynu product, out string message)
    {
        aetymb keyInfo = new aetymb(key, product);
        aetyco checker = new aetyco(keyInfo);
        if (!checker.hciyqy(product, out message))
        {
            return false;
        }
        message = null;
        return true;
    }

    internal static bool CheckKeyVersion(string key, aetynu product)
    {
        aetymb keyInfo = new aetymb(key, product);
        aetyco checker = new aetyco(keyInfo);
        // Version and edition checks pass product.ylwshu in addition to the product.
        return checker.hciyra(product.ylwshu, product);
    }

    internal static bool CheckKeyEdition(string key, aetynu product)
    {
        aetymb keyInfo = new aetymb(key, product);
        aetyco checker = new aetyco(keyInfo);
        return checker.hciyrc(product.ylwshu, product);
    }

    internal static void RecordKey(string key, aetynu product)
    {
        aetyln.orfnic(key, product);
    }

    /// <summary>
    /// Makes the same call as RecordKey.
    /// </summary>
    internal static void RecordKeyUse(string key, aetynu product)
    {
        aetyln.orfnic(key, product);
    }

    /// <summary>
    /// Only null or empty counts as missing; a whitespace-only key goes on to the later checks.
    /// </summary>
    private static bool IsKeyMissing(string key, aetynu product, out string message)
    {
        if (key == null || key == "")
        {
            message = aetylv.axaqdh(product);
            return true;
        }
        message = null;
        return false;
    }

    private static bool IsKeyTypeRejected(aetynu product, aetymo keyType, out string message)
    {
        // qirjdf returns true for an accepted type, so its result is negated.
        return !aetylo.qirjdf(product, keyType, out message);
    }

    /// <summary>
    /// Both a false from qirjdg and a LicensingException count as revoked. If the check left no
    /// message, one is built from the product, the exception text if any, and the key type.
    /// </summary>
    private static bool IsKeyRevoked(string key, aetynu product, aetymo keyType, out string message)
    {
        message = null;
        try
        {
            if (!aetylo.qirjdg(key, product, keyType, out message))
            {
                if (string.IsNullOrEmpty(message))
                {
                    message = BuildErrorMessage(product, "", keyType);
                }
                return true;
            }
        }
        catch (LicensingException ex)
        {
            if (string.IsNullOrEmpty(message))
            {
                message = BuildErrorMessage(product, ex.Message, keyType);
            }
            return true;
        }
        return false;
    }

    /// <summary>
    /// Restricts only when aetymb.gfhnrf(key) is true and aetymd.wblgot() is false, so the flag
    /// passed to axaqdp is always false here.
    /// </summary>
    private static bool IsEnvironmentRestricted(string key, out string message)
    {
        bool flag = aetymd.wblgot();
        if (aetymb.gfhnrf(key) && !flag)
        {
            message = aetylv.axaqdp(flag);
            return true;
        }
        message = null;
        return false;
    }

    private static bool IsKeyBlocked(string key, aetynu product, out string message)
    {
        if (aetylp.ylqicf(key, product, out message))
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// Keys of type aetymo.bfetkm go to IsOnlineKeyRejected. Other keys must pass mwclud and then
    /// hwjeek; hwjeek runs only if mwclud passes. The fallback message always uses type
    /// aetymo.tusmyx, whatever keyType was.
    /// </summary>
    private static bool IsKeyRefused(string key, aetynu product, aetymo keyType, out string message)
    {
        message = null;
        if (keyType == aetymo.bfetkm)
        {
            return IsOnlineKeyRejected(key, product, out message);
        }
        try
        {
            if (!aetycp.mwclud(key, product, out message) || !aetykm.hwjeek(key, product))
            {
                if (string.IsNullOrEmpty(message))
                {
                    message = BuildErrorMessage(product, "", aetymo.tusmyx);
                }
                return true;
            }
        }
        catch (LicensingException ex)
        {
            if (string.IsNullOrEmpty(message))
            {
                message = BuildErrorMessage(product, ex.Message, aetymo.tusmyx);
            }
            return true;
        }
        return false;
    }

    /// <summary>
    /// Rejects on a failed status, then on a product mismatch. A LicensingException from either
    /// step becomes a rejection whose message is built with type aetymo.bfetkm.
    /// </summary>
    internal static bool IsOnlineKeyRejected(string key, aetynu product, out string message)
    {
        bool result;
        message = null;
        try
        {
            aetymb keyInfo = new aetymb(key, product);
            if (!keyInfo.gfhnqu(out aetymq status, null))
            {
                message = BuildStatusError(product, status);
                return true;
            }
            result = IsKeyForOtherProduct(keyInfo, product, out message);
            return result;
        }
        catch (LicensingException ex)
        {
            message = BuildErrorMessage(product, ex.Message, aetymo.bfetkm);
            return true;
        }
    }

    /// <summary>
    /// Only two pairs exist: one for aetymq.wtwwxy and one shared by every other status, gkfinq
    /// included.
    /// </summary>
    internal static (string Code, string Message) GetStatusTexts(aetymq status)
    {
        if (status != aetymq.wtwwxy)
        {
            return (Encoding.UTF8.GetString(new byte[40]
            {
                141, 172, 39, 90, 119, 192, 6, 198, 240, 120,
                107, 51, 209, 79, 209, 132, 150, 128, 48, 107,
                71, 16, 72, 136, 27, 237, 26, 97, 179, 74,
                201, 225, 15, 238, 12, 105, 218, 9, 29, 124
            }), Encoding.UTF8.GetString(new byte[41]
            {
                4, 228, 35, 33, 11, 138, 176, 217, 22, 191,
                46, 31, 21, 251, 6, 187, 214, 139, 14, 71,
                81, 115, 85, 100, 112, 167, 105, 98, 165, 36,
                15, 139, 6, 182, 136, 42, 140, 254, 75, 166,
                53
            }));
        }
        return (Encoding.UTF8.GetString(new byte[40]
        {
            95, 95, 83, 158, 211, 177, 243, 246, 246, 252,
            200, 154, 246, 198, 171, 237, 116, 156, 156, 28,
            238, 239, 134, 129, 151, 152, 17, 225, 146, 101,
            181, 176, 5, 215, 62, 36, 216, 7, 147, 219
        }), Encoding.UTF8.GetString(new byte[38]
        {
            92, 55, 167, 160, 179, 166, 210, 246, 250, 98,
            55, 229, 173, 202, 233, 100, 190, 246, 29, 96,
            186, 21, 165, 202, 178, 71, 145, 130, 181, 15,
            243, 214, 147, 169, 201, 189, 136, 92
        }));
    }

    private static string GetStatusContact(aetymq status)
    {
        return GetStatusTexts(status).Message;
    }

    /// <summary>
    /// Reverses GetStatusTexts by comparing codes. Because all non-wtwwxy statuses share one code,
    /// that code parses as bfetkm. Any other code leaves gkfinq and returns false.
    /// </summary>
    internal static bool TryParseStatus(string code, out aetymq status)
    {
        status = aetymq.gkfinq;
        if (code == GetStatusTexts(aetymq.wtwwxy).Code)
        {
            status = aetymq.wtwwxy;
            return true;
        }
        if (code == GetStatusTexts(aetymq.bfetkm).Code)
        {
            status = aetymq.bfetkm;
            return true;
        }
        return false;
    }

    /// <summary>
    /// gkfinq gives the generic error. wtwwxy logs its contact text and builds a message from fixed
    /// texts plus that contact, with type bfetkm. Every other status logs its text and wraps it
    /// with axaqdk.
    /// </summary>
    internal static string BuildStatusError(aetynu product, aetymq status)
    {
        if (status == aetymq.gkfinq)
        {
            return BuildErrorMessage(product, "", aetymo.tusmyx);
        }
        if (status == aetymq.wtwwxy)
        {
            string contact = GetStatusContact(status);
            Logger.Log(contact, ConsoleColor.DarkYellow);
            string link = Encoding.UTF8.GetString(new byte[33]
            {
                68, 92, 97, 112, 72, 7, 18, 16, 249, 136,
                245, 28, 224, 45, 66, 89, 16, 249, 79, 250,
                249, 133, 76, 96, 222, 53, 199, 116, 80, 86,
                47, 0, 178
            });
            return aetylv.axaqdj(product, aetymo.bfetkm, link + Encoding.UTF8.GetString(new byte[20]
            {
                61, 1, 219, 153, 114, 5, 187, 46, 175, 231,
                25, 104, 129, 3, 155, 144, 255, 113, 217, 74
            }) + contact, Encoding.UTF8.GetString(new byte[30]
            {
                48, 65, 242, 91, 13, 73, 187, 199, 43, 64,
                110, 45, 51, 29, 174, 143, 143, 36, 30, 36,
                22, 77, 75, 95, 58, 101, 17, 242, 45, 230
            }));
        }
        string text = GetStatusContact(status);
        Logger.Log(text, ConsoleColor.DarkYellow);
        return aetylv.axaqdk(product, text);
    }

    /// <summary>
    /// Returns false, meaning no mismatch, when gfhnrk(product.ylwshu) is false. Otherwise it
    /// builds one of two texts, chosen by keyInfo.wcvfmy, from the product and key fields, logs a
    /// fixed warning and reports the key as rejected.
    /// </summary>
    internal static bool IsKeyForOtherProduct(aetymb keyInfo, aetynu product, out string message)
    {
        message = null;
        if (!keyInfo.gfhnrk(product.ylwshu))
        {
            return false;
        }
        string text = (!keyInfo.wcvfmy ? (product.ylwshv + Encoding.UTF8.GetString(new byte[38]
        {
            53, 70, 223, 41, 218, 33, 218, 110, 197, 113,
            29, 125, 119, 71, 26, 43, 33, 68, 45, 70,
            113, 132, 96, 11, 28, 142, 75, 186, 103, 24,
            13, 10, 253, 150, 25, 174, 246, 6
        }) + keyInfo.wcvfmm + Encoding.UTF8.GetString(new byte[26]
        {
            167, 152, 67, 16, 89, 60, 21, 60, 121, 78,
            208, 170, 139, 34, 142, 89, 106, 110, 70, 47,
            249, 69, 137, 138, 178, 187
        }) + string.Format(" ({0})", keyInfo.wcvfmx) + " " + product.ylwshv + Encoding.UTF8.GetString(new byte[24]
        {
            126, 40, 32, 115, 3, 43, 237, 125, 57, 62,
            212, 83, 98, 170, 250, 137, 23, 81, 199, 193,
            74, 215, 115, 239
        }) + product.ylwshy + Encoding.UTF8.GetString(new byte[26]
        {
            163, 5, 223, 3, 57, 120, 244, 144, 145, 146,
            12, 52, 169, 136, 29, 10, 90, 42, 222, 31,
            197, 2, 178, 161, 21, 244
        })) : (product.ylwshv + Encoding.UTF8.GetString(new byte[51]
        {
            215, 151, 90, 121, 32, 253, 250, 183, 22, 37,
            157, 84, 200, 54, 225, 199, 197, 62, 105, 155,
            192, 109, 198, 180, 222, 168, 6, 137, 119, 75,
            129, 145, 129, 115, 117, 30, 251, 121, 38, 234,
            139, 131, 65, 28, 31, 234, 125, 222, 3, 23,
            132
        }) + keyInfo.wcvfmm + Encoding.UTF8.GetString(new byte[26]
        {
            140, 118, 147, 40, 17, 244, 110, 208, 78, 38,
            249, 145, 221, 26, 71, 27, 209, 50, 202, 214,
            230, 12, 184, 92, 29, 198
        }) + string.Format(" ({0})", keyInfo.wcvfmx) + Encoding.UTF8.GetString(new byte[27]
        {
            55, 135, 77, 93, 96, 133, 139, 102, 105, 38,
            206, 57, 104, 70, 236, 82, 20, 160, 181, 64,
            239, 125, 74, 150, 18, 48, 190
        }) + product.ylwshw + Encoding.UTF8.GetString(new byte[23]
        {
            255, 17, 245, 90, 9, 109, 168, 177, 123, 255,
            147, 19, 140, 10, 73, 57, 126, 156, 245, 223,
            87, 59, 130
        })));
        message = aetylv.axaqdj(product, aetymo.bfetkm, text, null);
        Logger.Log(Encoding.UTF8.GetString(new byte[72]
        {
            3, 167, 135, 132, 208, 84, 142, 222, 207, 246,
            40, 26, 183, 219, 43, 213, 102, 206, 190, 131,
            170, 181, 228, 131, 105, 109, 107, 19, 239, 115,
            192, 169, 48, 8, 209, 133, 46, 238, 188, 45,
            42, 18, 196, 43, 231, 162, 78, 17, 73, 4,
            8, 142, 160, 167, 252, 164, 188, 212, 48, 68,
            121, 218, 214, 133, 156, 8, 9, 49, 120, 51,
            245, 16
        }), ConsoleColor.DarkYellow);
        return true;
    }

    /// <summary>
    /// An outdated key is signalled only by a LicensingException from emsxmt, whose message is
    /// kept. Any other exception propagates to the caller.
    /// </summary>
    private static bool IsKeyOutdated(string key, aetynu product, out string message)
    {
        try
        {
            aetyei.emsxmt(key, product);
        }
        catch (LicensingException ex)
        {
            message = ex.Message;
            return true;
        }
        message = null;
        return false;
    }

    /// <summary>
    /// A non-blank detail is wrapped in a fixed prefix and suffix; a blank detail adds nothing. One
    /// specific detail value uses axaqdl; all others use axaqdj with the key type, which defaults
    /// to aetymo.wkxjrv.
    /// </summary>
    private static string BuildErrorMessage(aetynu product, string detail = "", aetymo keyType = aetymo.wkxjrv)
    {
        string text = ((!string.IsNullOrWhiteSpace(detail)) ? (Encoding.UTF8.GetString(new byte[14]
        {
            200, 60, 28, 252, 213, 23, 31, 191, 178, 161,
            121, 240, 219, 88
        }) + detail + Encoding.UTF8.GetString(new byte[5]
        {
            246, 95, 240, 218, 188
        })) : "");
        if (detail == Encoding.UTF8.GetString(new byte[2]
        {
            222, 46
        }))
        {
            return aetylv.axaqdl(product, text);
        }
        return aetylv.axaqdj(product, keyType, text, null);
    }
}
