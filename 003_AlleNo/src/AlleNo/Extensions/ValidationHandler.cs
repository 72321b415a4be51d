/*
 * Checks a license key for the product described by a dxrdos value, preferring a cached
 * ValidationToken over a network call. Validate loads the token once through
 * dxrdon<ValidationToken>.swrcak, keyed by the product's yecyys value. IsCachedTokenUsable then
 * checks that the token matches the key and product, passes its own hash check and is not due for
 * refresh. Otherwise Validate blocks on ValidateOnlineAsync, which sends a GET to the service and
 * parses the reply. HandleOnlineValidation then replaces the static cachedToken and stores it. A
 * LicensingException from either path reaches the caller, while other failures return a plain
 * result.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;
using IronSoftware;
using IronSoftware.Exceptions;

namespace AlleNo.Extensions;

internal static class ValidationHandler
{
    // Environment variable that overrides the validation address
    private static readonly string apiUrlVariable = dxrdqr.kfvkop(781);

    /// <summary>
    /// Used when the environment variable is unset. Its occurrences are also replaced in error text
    /// before logging.
    /// </summary>
    private static readonly string defaultApiUrl = dxrdqr.kfvkop(810);

    /// <summary>
    /// Fallback text in built error messages when the product's yecyyw value is null.
    /// </summary>
    private static readonly string defaultLicenseMessage = dxrdqr.kfvkop(1272);

    /// <summary>
    /// Static, so one token serves every key and product; a call for a different product or key
    /// makes IsCachedTokenUsable reject it.
    /// </summary>
    private static ValidationToken cachedToken;

    /// <summary>
    /// The entry point of license validation.
    /// </summary>
    /// <param name="licenseKey">The Api Key</param>
    /// <param name="portBeingUsed">The vPortBeingUsed Data object</param>
    public static bool Validate(string licenseKey, dxrdos portBeingUsed)
    {
        // Log start with vPort
        Logger.Log(dxrdqr.kfvkop(32291) + portBeingUsed.yecyys + dxrdqr.kfvkop(32738), (ConsoleColor)dxrdqs.kfvkos(4));
        // Loaded only on first use; later calls work on the in-memory token, which
        // HandleOnlineValidation replaces.
        if (cachedToken == null)
        {
            cachedToken = dxrdon<ValidationToken>.swrcak(portBeingUsed.yecyys, "");
        }

        // A usable cached token skips the network call entirely.
        if (IsCachedTokenUsable(licenseKey, portBeingUsed))
        {
            return dxrdqs.kfvkos(1) != 0;
        }

        try
        {
            // Log validation attempt with vPort
            Logger.Log(dxrdqr.kfvkop(32690) + portBeingUsed.yecyys + dxrdqr.kfvkop(32738), (ConsoleColor)dxrdqs.kfvkos(4));
            // .Result blocks the calling thread, and a failure inside the task arrives wrapped in
            // an AggregateException, which is why the catch below also inspects InnerException.
            var vOnlineValidateLicense = ValidateOnlineAsync(licenseKey, portBeingUsed).Result;

            // A failed online check throws only when there is no cached token or the cached one
            // has hjkqiq set. Otherwise the result is recorded and returned.
            if (vOnlineValidateLicense == false && (cachedToken == null || cachedToken.hjkqiq))
            {
                // Message joins fixed text, the product's yecyys value and its yecyyw value, or
                // defaultLicenseMessage when that is null.
                string[] vArray = new string[dxrdqs.kfvkos(8)];
                vArray[dxrdqs.kfvkos(0)] = dxrdqr.kfvkop(32524);
                vArray[dxrdqs.kfvkos(1)] = portBeingUsed.yecyys;
                vArray[dxrdqs.kfvkos(5)] = dxrdqr.kfvkop(32558);
                vArray[dxrdqs.kfvkos(6)] = portBeingUsed.yecyyw ?? defaultLicenseMessage;
                vArray[dxrdqs.kfvkos(7)] = dxrdqr.kfvkop(104);
                throw new LicensingException(string.Concat(vArray));
            }

            // Runs for either outcome, so a failed online result also replaces and stores the
            // cached token.
            HandleOnlineValidation(licenseKey, portBeingUsed, vOnlineValidateLicense);

            return vOnlineValidateLicense;
        }
        catch (Exception vExcp)
        {
            if (vExcp is LicensingException vLicensingException)
            {
                throw vLicensingException;
            }

            // Catches licensing errors that the blocking .Result wrapped in an AggregateException.
            if (vExcp.InnerException is LicensingException vInnerLicensingException)
            {
                throw vInnerLicensingException;
            }

            // Any other exception, for example from HandleOnlineValidation, returns the same value
            // as the plain failure paths and leaves the cache as it was.
            return dxrdqs.kfvkos(0) != 0;
        }
    }

    /// <summary>
    /// Validate the credentials online with the licensing API
    /// </summary>
    internal static async Task<bool> ValidateOnlineAsync(string licenseKey, dxrdos portBeingUsed)
    {
        try
        {
            // A new client per call, disposed once the response has been handled.
            using (HttpClient vHttpClient = new HttpClient())
            {
                // When the timeout elapses SendAsync throws, and the catch below logs the error
                // and falls through to the failure result.
                vHttpClient.Timeout = TimeSpan.FromSeconds(dxrdqs.kfvkov(4));
                // When set, the environment variable replaces the default address completely.
                string vApiUrl = Environment.GetEnvironmentVariable(apiUrlVariable);
                if (vApiUrl == null)
                {
                    vApiUrl = defaultApiUrl;
                }

                // dxrdom.xdfymq derives a fragment from the base address, then fixed text and the
                // raw key are appended. The result is appended to the base address to form the
                // URI.
                string vParams = dxrdom.xdfymq(vApiUrl) + dxrdqr.kfvkop(1104) + licenseKey;
                HttpRequestMessage vRequest = new HttpRequestMessage
                {
                    Method = HttpMethod.Get,
                    RequestUri = new Uri(vApiUrl + vParams)
                };

                // The status code is only logged; a non-success reply is still read and parsed.
                HttpResponseMessage vApiLicenseData = await vHttpClient.SendAsync(vRequest).ConfigureAwait(continueOnCapturedContext: false);
                Logger.Log(dxrdqr.kfvkop(1034) + string.Format(dxrdqr.kfvkop(1083), vApiLicenseData.StatusCode), (ConsoleColor)dxrdqs.kfvkos(4));

                string vContent = await vApiLicenseData.Content.ReadAsStringAsync().ConfigureAwait(continueOnCapturedContext: false);
                // The body passes through dxrdom.xdfymo before it is logged and parsed.
                string vLicenseData = dxrdom.xdfymo(vContent);
                Logger.Log(dxrdqr.kfvkop(1476) + vLicenseData + dxrdqr.kfvkop(1506), (ConsoleColor)dxrdqs.kfvkos(4));
                dxrdoa vTokenResponse = dxrdoa.fxddne(vLicenseData);
                // An unparseable reply returns the failure result instead of throwing a licensing
                // error.
                if (vTokenResponse == null)
                {
                    Logger.Log(dxrdqr.kfvkop(1504), (ConsoleColor)dxrdqs.kfvkos(4));
                    return dxrdqs.kfvkos(0) != 0;
                }

                // When lnqalm is false, the reply's lnqaln text becomes the exception message, or
                // a message built from the product's values when lnqaln is null.
                if (!vTokenResponse.lnqalm)
                {
                    string vErrorMsg = vTokenResponse.lnqaln;
                    if (vErrorMsg == null)
                    {
                        string[] vArray = new string[dxrdqs.kfvkos(8)];
                        vArray[dxrdqs.kfvkos(0)] = dxrdqr.kfvkop(1466);
                        vArray[dxrdqs.kfvkos(1)] = portBeingUsed.yecyys;
                        vArray[dxrdqs.kfvkos(5)] = dxrdqr.kfvkop(1357);
                        vArray[dxrdqs.kfvkos(6)] = portBeingUsed.yecyyw ?? defaultLicenseMessage;
                        vArray[dxrdqs.kfvkos(7)] = dxrdqr.kfvkop(1787);
                        vErrorMsg = string.Concat(vArray);
                    }

                    throw new LicensingException(vErrorMsg);
                }

                Logger.Log(dxrdqr.kfvkop(1694), (ConsoleColor)dxrdqs.kfvkos(4));
                return dxrdqs.kfvkos(1) != 0;
            }
        }
        catch (Exception ex)
        {
            string vMessage = dxrdom.xdfymp(ex.Message, new Dictionary<string, string> { { defaultApiUrl, dxrdqr.kfvkop(1704) } });
            if (ex is LicensingException vLicensingException)
            {
                Logger.Log(dxrdqr.kfvkop(1717) + vMessage + dxrdqr.kfvkop(1506), (ConsoleColor)dxrdqs.kfvkos(4));
                // Before rethrowing a licensing error, calls swrcas for this product's stored
                // token.
                dxrdon<ValidationToken>.swrcas(portBeingUsed.yecyys, "");
                throw vLicensingException;
            }

            // Other errors, such as timeouts or network failures, are only logged and fall through
            // to the failure result.
            Logger.Log(dxrdqr.kfvkop(1631) + vMessage + dxrdqr.kfvkop(1506), (ConsoleColor)dxrdqs.kfvkos(4));
        }

        return dxrdqs.kfvkos(0) != 0;
    }

    /// <summary>
    /// handle the online validation logic
    /// </summary>
    private static void HandleOnlineValidation(string licenseKey, dxrdos portBeingUsed, bool isValid)
    {
        string[] vArray = new string[dxrdqs.kfvkos(23)];
        vArray[dxrdqs.kfvkos(0)] = dxrdqr.kfvkop(20);
        vArray[dxrdqs.kfvkos(1)] = isValid ? dxrdqr.kfvkop(509) : dxrdqr.kfvkop(474);
        vArray[dxrdqs.kfvkos(5)] = dxrdqr.kfvkop(404);
        vArray[dxrdqs.kfvkos(6)] = isValid ? dxrdqr.kfvkop(367) : dxrdqr.kfvkop(330);
        vArray[dxrdqs.kfvkos(7)] = dxrdqr.kfvkop(362);
        vArray[dxrdqs.kfvkos(8)] = portBeingUsed.yecyys;
        vArray[dxrdqs.kfvkos(4)] = dxrdqr.kfvkop(379);
        Logger.Log(string.Concat(vArray), (ConsoleColor)dxrdqs.kfvkos(4));

        // The next check time is now plus eckusa(licenseKey) multiplied by a fixed day count. For
        // example, a factor of 0 makes the check time equal to now.
        int vLicenseFactor = dxrdol.eckusa(licenseKey);
        DateTime vNow = DateTime.UtcNow;
        DateTime vCheckTime = vNow.AddDays((double)(vLicenseFactor * dxrdqs.kfvkos(74)));
        // The constructor computes the token's hash; swrcam then stores it.
        cachedToken = new ValidationToken(licenseKey, isValid, portBeingUsed.yecyys, vCheckTime);
        cachedToken.swrcam();
    }

    /// <summary>
    /// Checks whether the cached token can be used instead of an online validation
    /// </summary>
    private static bool IsCachedTokenUsable(string licenseKey, dxrdos portBeingUsed)
    {
        // Checks run in order and the first failing one decides; every failure after this null
        // check logs its reason.
        if (cachedToken == null)
        {
            return dxrdqs.kfvkos(0) != 0;
        }

        // yjlldg rejects tokens with missing fields, an unexpected Response or a hash that no
        // longer matches.
        if (!cachedToken.yjlldg)
        {
            Logger.Log(dxrdqr.kfvkop(647), (ConsoleColor)dxrdqs.kfvkos(4));
            return dxrdqs.kfvkos(0) != 0;
        }

        // The cache holds one product, so switching product forces an online check.
        if (cachedToken.hjkqij != portBeingUsed.yecyys)
        {
            Logger.Log(dxrdqr.kfvkop(660), (ConsoleColor)dxrdqs.kfvkos(4));
            return dxrdqs.kfvkos(0) != 0;
        }

        if (cachedToken.hjkqii != licenseKey)
        {
            Logger.Log(dxrdqr.kfvkop(590), (ConsoleColor)dxrdqs.kfvkos(4));
            return dxrdqs.kfvkos(0) != 0;
        }

        // urqkpn compares the time in hjkqil plus a refresh interval with the current time.
        if (cachedToken.urqkpn)
        {
            Logger.Log(dxrdqr.kfvkop(619) + string.Format(dxrdqr.kfvkop(625), cachedToken.hjkqil), (ConsoleColor)dxrdqs.kfvkos(4));
            return dxrdqs.kfvkos(0) != 0;
        }

        // A token with hjkqiq set is never reused.
        if (cachedToken.hjkqiq)
        {
            Logger.Log(dxrdqr.kfvkop(536) + string.Format(dxrdqr.kfvkop(544), cachedToken.hjkqik), (ConsoleColor)dxrdqs.kfvkos(4));
            return dxrdqs.kfvkos(0) != 0;
        }

        Logger.Log(dxrdqr.kfvkop(990) + string.Format(dxrdqr.kfvkop(544), cachedToken.hjkqik), (ConsoleColor)dxrdqs.kfvkos(4));
        return dxrdqs.kfvkos(1) != 0;
    }
}
