/*
 * Decides whether a product may run by validating a license key and remembering success in one
 * shared flag. The key comes from hmmfbi when that is non-blank, otherwise from resources looked
 * up per product and cached by product name. ytepry runs an ordered chain of private checks, and
 * the first failure supplies the error text. A full pass sets licensed, which yteprx reads under
 * syncRoot to skip the chain on later calls. Assigning a different key through hmmfbi clears that
 * flag, and while hmmfbh is true the validation entry points report false or throw.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Reflection;
using IronSoftware.Exceptions;

namespace AlleNo.Extensions;

internal static class thpdhf
{
    #region Properties

    /// <summary>
    /// While true, yteprx, ytepry and ytepsb return false and ytepsc throws, whatever key is
    /// supplied.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    public static bool hmmfbh
    {
        get => unitTesting;
        set => unitTesting = value;
    }

    public static string hmmfbi
    {
        get => storedLicenseKey;
        set
        {
            // Only a changed value resets licensed, so assigning the same key again keeps an
            // earlier successful validation in force.
            if (storedLicenseKey != value)
            {
                licensed = false;
                storedLicenseKey = value;
            }
        }
    }

    #endregion

    /// <summary>
    /// Keyed by product.nteyiw; an empty-string value means a resource search for that product
    /// already ran and found nothing.
    /// </summary>
    private static readonly Dictionary<string, string> licenseKeyCache = new();
    /// <summary>
    /// A single flag for all products: once any product passes ytepry, yteprx returns true for
    /// every product.
    /// </summary>
    private static bool licensed;
    private static readonly object syncRoot = new();
    private static string storedLicenseKey;
    private static bool unitTesting;

    public static bool yteprx(thpdiz productId)
    {
        if (hmmfbh)
        {
            return false;
        }

        lock (syncRoot)
        {
            if (licensed)
            {
                return true;
            }
        }

        // The looked-up key may be null or empty, in which case the NullOrEmpty step fails the
        // chain.
        return ytepry(productId, ytepse(productId), out _);
    }

    /// <summary>
    /// Each helper below returns true to mean failure and fills errorMessage, so the first failing
    /// step decides the message and later steps never run.
    /// </summary>
    public static bool ytepry(thpdiz productId, string licenseKey, out string errorMessage)
    {
        if (hmmfbh)
        {
            errorMessage = thpdkv.nixbtn(19133);
            return false;
        }

        if (NullOrEmpty(licenseKey, productId, out errorMessage))
        {
            return false;
        }

        if (ProductCheckFails(productId, out errorMessage))
        {
            return false;
        }

        if (KeyRejected(licenseKey, productId, out errorMessage))
        {
            return false;
        }

        if (IsTrialObject(licenseKey, out errorMessage))
        {
            return false;
        }

        if (LicenseKeyNeeded(licenseKey, productId, out errorMessage))
        {
            return false;
        }

        if (DoesNotMeetBasicLicenseSignatureCheck(licenseKey, productId, out errorMessage))
        {
            return false;
        }

        if (LicenseCheckFails(licenseKey, productId, out errorMessage))
        {
            return false;
        }

        // Only reached when every step passed; this is what lets yteprx short-circuit on later
        // calls.
        licensed = true;
        return true;
    }

#pragma warning disable 1591
    /// <summary>
    /// Tries the resource lookup with the path as given, then lowercased, then with one character
    /// replaced by another. The first non-blank result wins; the third result is returned as is,
    /// even if blank.
    /// </summary>
    public static string yteprz(string path, Assembly assembly)
    {
        try
        {
            var attempt = new thpdkq();
            {
                var s = attempt.axqdog(path, assembly);
                if (!string.IsNullOrWhiteSpace(s))
                {
                    return s;
                }

                s = attempt.axqdog(path.ToLowerInvariant(), assembly);
                if (!string.IsNullOrWhiteSpace(s))
                {
                    return s;
                }

                return attempt.axqdog(path.Replace((char)thpdkw.nixbtq(56), (char)thpdkw.nixbtq(41)), assembly);
            }
        }
        catch (Exception ex)
        {
            // Any exception from the lookup is logged and turns into a null result instead of
            // propagating.
            IronSoftware.Logger.Log(thpdkv.nixbtn(19225), ex,
                ConsoleColor.DarkRed);
        }

        return null;
    }
#pragma warning restore 1591

    [Obsolete(
        "The method is renamed to DevelopmentEnvironmentDetected, please use that. This method will be removed in future releases")]
    public static bool ytepsa()
    {
        return ytepsb();
    }

    public static bool ytepsb()
    {
        if (!hmmfbh)
        {
            return thpdhw.ydbcap();
        }

        return false;
    }

    public static void ytepsc(thpdiz product, string key = null)
    {
        if (hmmfbh)
        {
            throw new LicensingException(product);
        }

        // A blank or whitespace-only key argument falls back to the stored or resource key from
        // ytepse.
        var k = string.IsNullOrWhiteSpace(key) ? ytepse(product) : key;

        if (!ytepry(product, k, out var errorDescription))
        {
            // A failed check with a null message still throws, with an empty message.
            var message = errorDescription ?? "";
            throw new LicensingException(message);
        }
    }

    /// <summary>
    /// Returns null for blank input and for any exception thrown by the parser, so callers cannot
    /// tell a missing date from a malformed one.
    /// </summary>
    public static DateTime? ytepsd(string dateString)
    {
        if (string.IsNullOrWhiteSpace(dateString))
        {
            return null;
        }

        try
        {
            return thpdhu.jnrpgn(dateString);
        }
        catch
        {
            DateTime? dt = null;
            return dt;
        }
    }

    /// <summary>
    ///     Looks up the license key in the stored setting and in embedded resources
    /// </summary>
    /// <returns>The license key, or null if none was found</returns>
    public static string ytepse(thpdiz product)
    {
        // Whitespace-only stored values count as absent; a non-blank stored key always takes
        // priority over the cache and the resources.
        var storedKey = (hmmfbi ?? "").Trim();

        if (storedKey != "")
        {
            IronSoftware.Logger.Log(thpdkv.nixbtn(19276), ConsoleColor.DarkYellow);
            return storedKey;
        }

        if (licenseKeyCache.TryGetValue(product.nteyiw, out var value))
        {
            return value;
        }

        // The placeholder goes in before searching, so a product whose search fails gets "" from
        // the cache on later calls instead of another resource scan.
        licenseKeyCache.Add(product.nteyiw, "");

        // The first candidate path is built from the product name plus a fixed suffix.
        var initialLicensePath = string.Concat(product.nteyiw, thpdkv.nixbtn(19323));
        var result = yteprz(initialLicensePath, product.nteyiu);
        if (!string.IsNullOrEmpty(result))
        {
            licenseKeyCache[product.nteyiw] = result;
            // Storing the found key through hmmfbi clears licensed if it differs from the previous
            // key, which forces revalidation.
            hmmfbi = result;
            IronSoftware.Logger.Log(thpdkv.nixbtn(19336), ConsoleColor.DarkYellow);
            return result;
        }

        // The second candidate is a fixed path that is the same for every product.
        var path = thpdkv.nixbtn(19382);
        result = yteprz(path, product.nteyiu);
        if (!string.IsNullOrEmpty(result))
        {
            licenseKeyCache[product.nteyiw] = result;
            hmmfbi = result;
            IronSoftware.Logger.Log(thpdkv.nixbtn(19403), ConsoleColor.DarkYellow);
            return result;
        }

        // Null is returned only on the first failed search for a product; later calls hit the ""
        // placeholder.
        return null;
    }

    /// <summary>
    /// Uses a persisted record per product name and the value from thpdhn.yrpbdf(). The first call
    /// stores a target date numberOfDaysToTransition days ahead and returns false, as does a record
    /// without a date. Later calls compare whole days left with thpdkw.nixbtt(0); for example, a
    /// target on day 8 checked on day 5 gives 3.
    /// </summary>
    public static bool ytepsf(thpdiz product, int numberOfDaysToTransition)
    {
        var key = product.nteyiw ?? "";
        var record = thpdiu<thpdjs>.fqxxln(key, thpdhn.yrpbdf());

        if (record == null)
        {
            record = new thpdjs();
            record.ecbnlz = thpdhn.yrpbdf();
            record.ebdxmg = product.nteyiw;
            record.ecbnma = DateTime.UtcNow.AddDays(numberOfDaysToTransition);
            record.fqxxlp();
            return false;
        }

        var d = record.ecbnma;
        if (!d.HasValue)
        {
            record.ecbnma = DateTime.UtcNow.AddDays(numberOfDaysToTransition);
            record.fqxxlp();
            return false;
        }

        // Both sides are cut to UTC dates, so the time of day never changes the result.
        var targetDate = d.Value.Date;
        var dteNowis = DateTime.UtcNow.Date;
        var timeDifference = targetDate - dteNowis;

        return timeDifference.TotalDays <= thpdkw.nixbtt(0);
    }

    #region Helper Asserts

    /// <summary>
    /// Runs four checks in order. The first two report their own error text, and the last two
    /// report fixed messages when their condition holds.
    /// </summary>
    internal static bool ytepsg(string licenseKey, thpdiz productId, out string errorDescription)
    {
        if (!ytepsk(licenseKey, productId, out errorDescription))
        {
            return false;
        }

        if (!ytepsl(licenseKey, productId, out errorDescription))
        {
            return false;
        }

        if (ytepsm(licenseKey, productId))
        {
            errorDescription = thpdkv.nixbtn(19447);
            return false;
        }

        if (ytepsn(licenseKey, productId))
        {
            errorDescription = thpdkv.nixbtn(17450);
            return false;
        }

        errorDescription = null;
        return true;
    }

    /// <summary>
    /// Wraps the key in thpdhu and thpcyi once and runs four checks on that one instance. The last
    /// two failures get a fixed text combined with the product by mljeai.
    /// </summary>
    internal static bool ytepsh(string licenseKey, thpdiz productId, out string errorDescription)
    {
        var li = new thpdhu(licenseKey, productId);
        var apiAttempt = new thpcyi(li);
        {
            if (!apiAttempt.scgmxm(productId, out errorDescription))
            {
                return false;
            }

            if (!apiAttempt.scgmxo(productId, out errorDescription))
            {
                return false;
            }

            if (!apiAttempt.scgmxq())
            {
                var message = thpdkv.nixbtn(17493);
                errorDescription = thpdho.mljeai(productId, message);
                return false;
            }

            if (!apiAttempt.scgmxs())
            {
                var message = thpdkv.nixbtn(17550);
                errorDescription = thpdho.mljeai(productId, message);
                return false;
            }
        }

        errorDescription = null;
        return true;
    }

    internal static bool ytepsi(string licenseKey)
    {
        if (string.IsNullOrEmpty(licenseKey))
        {
            return false;
        }

        // The product code is the key text before the first separator character; a key without
        // that character is used whole.
        var productCode = licenseKey.Split((char)thpdkw.nixbtq(56))[0];
        thpdiz product = new thpdht(productCode);
        return ytepsh(licenseKey, product, out _);
    }

    /// <summary>
    /// On failure the result carries yewpam false and the error text. On success it builds a fresh
    /// thpdhu to fill yewpan.
    /// </summary>
    internal static thpdhz ytepsj(string licenseKey, thpdiz productId, out string errorDescription)
    {
        if (!ytepsh(licenseKey, productId, out errorDescription))
        {
            return new thpdhz { yewpam = false, yewpal = errorDescription };
        }

        var licenseObject = new thpdhu(licenseKey, productId);
        return new thpdhz { yewpam = true, yewpan = licenseObject.jnrpgo() };
    }

    /// <summary>
    /// Each of these single-check helpers builds its own thpdhu and thpcyi, so no state is shared
    /// between calls.
    /// </summary>
    internal static bool ytepsk(string licenseKey, thpdiz productId, out string errorDescription)
    {
        var licenseObject = new thpdhu(licenseKey, productId);
        var licenseChecker = new thpcyi(licenseObject);
        {
            if (!licenseChecker.scgmxl(productId, out errorDescription))
            {
                return false;
            }
        }

        errorDescription = null;
        return true;
    }

    internal static bool ytepsl(string licenseKey, thpdiz productId, out string errorDescription)
    {
        var licenseObject = new thpdhu(licenseKey, productId);
        var licenseChecker = new thpcyi(licenseObject);
        {
            if (!licenseChecker.scgmxn(productId, out errorDescription))
            {
                return false;
            }
        }

        errorDescription = null;
        return true;
    }

    internal static bool ytepsm(string licenseKey, thpdiz productId)
    {
        var licenseObject = new thpdhu(licenseKey, productId);
        var licenseChecker = new thpcyi(licenseObject);
        return licenseChecker.scgmxp(productId.nteyiv, productId);
    }

    internal static bool ytepsn(string licenseKey, thpdiz productId)
    {
        var licenseObject = new thpdhu(licenseKey, productId);
        var licenseChecker = new thpcyi(licenseObject);
        return licenseChecker.scgmxr(productId.nteyiv, productId);
    }

    internal static void ytepso(string licenseKey, thpdiz productId)
    {
        // ytepso and ytepsp forward the same arguments to the same call.
        thpdhh.oxbaig(licenseKey, productId);
    }

    internal static void ytepsp(string licenseKey, thpdiz productId)
    {
        thpdhh.oxbaig(licenseKey, productId);
    }

    #region individual boolean checks

    private static bool NullOrEmpty(string licenseKey, thpdiz productId, out string errorDescription)
    {
        // Only null or "" are caught here; a whitespace-only key goes on to the later steps.
        if (string.IsNullOrEmpty(licenseKey))
        {
            errorDescription = thpdho.mljeah(productId);

            return true;
        }

        errorDescription = null;
        return false;
    }

    private static bool ProductCheckFails(thpdiz productId, out string errorDescription)
    {
        return !thpdhi.wivyul(productId, out errorDescription);
    }

    private static bool DoesNotMeetBasicLicenseSignatureCheck(string licenseKey, thpdiz productId,
        out string errorMessage)
    {
        errorMessage = null;
        try
        {
            // Both a false result and a LicensingException count as failure. A message set by the
            // callee is kept, otherwise a generic one is built, with the exception text added when
            // there is one.
            if (!thpdhi.wivyum(licenseKey, productId, out errorMessage))
            {
                if (errorMessage == null)
                {
                    errorMessage = ErrorMessage(productId);
                }

                return true;
            }
        }
        catch (LicensingException ex)
        {
            if (errorMessage == null)
            {
                errorMessage = ErrorMessage(productId, ex.Message);
            }

            return true;
        }

        return false;
    }

    private static bool IsTrialObject(string licenseKey, out string errorMessage)
    {
        var isDevelopment = ytepsb();

        // A trial key fails only when a development environment is detected; outside one, trial
        // keys pass this step.
        if (thpdhu.jnrpgl(licenseKey))
        {
            if (isDevelopment)
            {
                errorMessage = thpdho.mljeam(isDevelopment);
                return true;
            }
        }

        errorMessage = null;
        return false;
    }

    private static bool KeyRejected(string licenseKey, thpdiz productId, out string errorDescription)
    {
        if (thpdhj.tgdhkz(licenseKey, productId, out errorDescription))
        {
            return true;
        }

        return false;
    }

    private static bool LicenseCheckFails(string licenseKey, thpdiz productId, out string errorMessage)
    {
        errorMessage = null;
        try
        {
            // Both checks must pass; because of || the second is not called when the first already
            // failed.
            if (!thpcyj.swmvqy(licenseKey, productId, out errorMessage) || !thpdgg.imipjz(licenseKey, productId))
            {
                if (errorMessage == null)
                {
                    errorMessage = ErrorMessage(productId);
                }

                return true;
            }
        }
        catch (LicensingException ex)
        {
            if (errorMessage == null)
            {
                errorMessage = ErrorMessage(productId, ex.Message);
            }

            return true;
        }

        return false;
    }

    private static bool LicenseKeyNeeded(string licenseKey, thpdiz productId, out string errorDescription)
    {
        try
        {
            // Failure is signalled only by LicensingException; any other exception type propagates
            // to the caller of ytepry.
            thpdac.fmvkys(licenseKey, productId);
        }
        catch (LicensingException ex)
        {
            errorDescription = ex.Message;
            return true;
        }

        errorDescription = null;
        return false;
    }

    private static string ErrorMessage(thpdiz productId, string more = "")
    {
        // A blank more adds nothing. Otherwise the extra text is placed between two fixed
        // fragments before mljeai adds the product.
        var licenseLookingFor = string.IsNullOrWhiteSpace(more)
            ? ""
            : thpdkv.nixbtn(17940) + more + thpdkv.nixbtn(18079);

        var errorMessage = thpdho.mljeai(productId, licenseLookingFor);
        return errorMessage;
    }

    #endregion

    #endregion
}
