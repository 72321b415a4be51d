/*
 * Decides whether a license key may be used, first from a token cached in static state and
 * otherwise by asking a remote licensing endpoint with retries. ValidateLicense returns early for
 * keys that need no check, loads the cached token when none is held yet, then builds a request and
 * compares it against that token in TryUseCachedToken. When the cache cannot be used, or must be
 * refreshed, it blocks on QueryLicenseServerAsync. A null reply leads to a limited offline
 * fallback; a parsed reply is checked flag by flag and either throws LicensingException or is
 * stored through StoreLicenseToken. The fields cachedToken and isLiteLicense carry state between
 * calls.
 */
using System;
using System.Diagnostics;
using System.Net.Http;
using System.Threading.Tasks;
using Polly;
using IronSoftware.Exceptions;
namespace AlleNo.Extensions;

/// <summary>
///     Validates license keys against a locally cached token and the licensing server.
/// </summary>
internal static class LicenseValidator
{
    /// <summary>
    /// Number of retries after the first attempt, so one query makes at most four requests.
    /// </summary>
    private const int MaxRetryAttempts = 3;

    private static readonly string LicensingApiVariable;

    private static readonly string DefaultLicensingApi;

    private static readonly string UnscopedLicenseText;

    private static readonly string LicenseNotice;

    /// <summary>
    /// Loaded lazily in ValidateLicense and replaced by each StoreLicenseToken call; its offline
    /// counter survives across validations.
    /// </summary>
    private static vtthuj cachedToken;

    /// <summary>
    /// Set on each ValidateLicense call and also read by BuildLicenseReport, so the report reflects
    /// the last key validated.
    /// </summary>
    private static bool isLiteLicense;

    /// <summary>
    /// After this many stored fallback tokens in a row, a failed server query throws instead of
    /// falling back again.
    /// </summary>
    private const int MaxOfflineFallbacks = 3;

    private const int FirstRetryDelaySeconds = 2;

    private const int SecondRetryDelaySeconds = 5;

    private const int LastRetryDelaySeconds = 10;

    private const double RetryJitter = 0.25;

    private static readonly Random random;

    private static readonly HttpClient httpClient;

    private static TimeSpan GetRetryDelay(int attempt)
    {
        // Attempt 1 uses 2 s, attempt 2 uses 5 s, and any later attempt uses 10 s.
        double baseDelay = ((attempt == 1) ? FirstRetryDelaySeconds : ((attempt != 2) ? LastRetryDelaySeconds : SecondRetryDelaySeconds));
        double jitter = 2.0 * RetryJitter * random.NextDouble();
        // The factor lies in [0.75, 1.25), so attempt 2 waits between 3.75 and 6.25 s, which
        // spreads out retries from concurrent callers.
        double seconds = baseDelay * (1.0 - RetryJitter + jitter);
        return TimeSpan.FromSeconds(seconds);
    }

    internal static async Task<vtthvc> QueryLicenseServerAsync(vtthvj request, vtthwh product)
    {
        int retryCount = 0;
        Stopwatch stopwatch = Stopwatch.StartNew();
        // Both a null result and any of the four listed exception types trigger a retry; other
        // exceptions go straight to the catch below.
        Polly.Retry.AsyncRetryPolicy<vtthvc> policy = Policy.HandleResult<vtthvc>((vtthvc result) => (result == null)).Or<HttpRequestException>().Or<TaskCanceledException>()
            .Or<TimeoutException>()
            .Or<FormatException>()
            .WaitAndRetryAsync(MaxRetryAttempts, GetRetryDelay, delegate(DelegateResult<vtthvc> outcome, TimeSpan delay, int attempt, Context context)
            {
                // Captured so the final attempt count can be reported as retryCount + 1.
                retryCount = attempt;
                string text = ((outcome.Exception != null) ? string.Format("[License] Server attempt {0} failed: {1} (next retry in {2:F2}s)", attempt, MaxRetryAttempts, delay.TotalSeconds, outcome.Exception.GetType().Name, outcome.Exception.Message) : string.Format("[License] Server attempt {0} failed: {1} (next retry in {2:F2}s)", attempt, MaxRetryAttempts, delay.TotalSeconds));
                string msg = text;
                IronSoftware.Logger.Log(msg, ConsoleColor.DarkYellow);
                Exception exception = outcome.Exception;
                string reason = ((exception != null) ? exception.GetType().Name : null) ?? "empty-result";
                vtthwv.nubwlt(product, attempt, reason, delay.TotalMilliseconds);
            });
        try
        {
            // When every retry returns null, the policy returns that null; when the last attempt
            // throws, the exception reaches the catch.
            return await policy.ExecuteAsync(async () =>
            {
                // The environment variable, if set, overrides the built-in endpoint on every
                // attempt, not only on the first.
                string licensingApi = Environment.GetEnvironmentVariable(LicensingApiVariable) ?? DefaultLicensingApi;
                // The path comes from the endpoint passed through qghrri plus the request's own
                // segment, and the two are then appended to the endpoint to form the full URI.
                string path = string.Concat(vtthuz.qghrri(licensingApi), request.jmqwhb());
                HttpResponseMessage httpResponseMessage = await httpClient.SendAsync(new HttpRequestMessage
                {
                    Method = HttpMethod.Get,
                    RequestUri = new Uri(string.Concat(licensingApi, path))
                }).ConfigureAwait(continueOnCapturedContext: false);
                IronSoftware.Logger.Log("[License] Server API HTTP response" + string.Format(": {0}", httpResponseMessage.StatusCode), ConsoleColor.DarkYellow);
                string content = await httpResponseMessage.Content.ReadAsStringAsync().ConfigureAwait(continueOnCapturedContext: false);
                // The raw body goes through qghrrg before parsing, and a null result from jmprwd
                // makes the policy retry.
                string json = vtthuz.qghrrg(content);
                vtthvc response = vtthvc.jmprwd(json);
                if (response == null)
                {
                    IronSoftware.Logger.Log("[License] Server API call failed to parse into a JSON object or could not downgrade to an empty string based on the response", ConsoleColor.DarkYellow);
                }
                // This runs whenever the delegate finishes, including runs that return null and
                // are then retried.
                vtthwv.nubwlu(product, true, retryCount + 1, stopwatch.ElapsedMilliseconds);
                return response;
            }).ConfigureAwait(continueOnCapturedContext: false);
        }
        catch (Exception)
        {
            // Reports failure with the attempts made so far and the total elapsed time, then
            // returns null so the caller takes its offline path.
            vtthwv.nubwlu(product, false, retryCount + 1, stopwatch.ElapsedMilliseconds);
            return null;
        }
    }

    private static string BuildLicenseReport(vtthwh product)
    {
        // The environment line falls back to UnscopedLicenseText when the product has no xukwiq
        // value.
        return "Licensing v4.15\n" + (isLiteLicense ? "License Edition: Lite\n" : "License Edition: Full\n") + "Namespace: " + product.xukwim + "\nEnvironment: " + (product.xukwiq ?? UnscopedLicenseText) + "\nPlease report this licensing problem to support@vendor.example\n\nYou are welcome to try all of our libraries in Development mode without a license key.\nYour production environment will generate license request keys and error messages until you license your specific application. Thank you\n\nThe full license is available for $749 and includes both a developer and server\n";
    }

    private static void StoreLicenseToken(string licenseKey, vtthwh product, vtthvj request, bool fromServer)
    {
        string msg = "[License] Store license verification token locally (source=" + (fromServer ? "server" : "fallback") + ", expires=" + (fromServer ? "unknown" : "~1 year") + ", namespace=" + product.xukwim + ")";
        IronSoftware.Logger.Log(msg, ConsoleColor.DarkYellow);
        // The token lifetime is measured in 30-day periods; keys for which fgoejq is false get one
        // period, and a key whose fgoejw yields 12 gets 360 days.
        int periods = (vtthux.fgoejq(licenseKey) ? vtthux.fgoejw(licenseKey) : 1);
        DateTime now = DateTime.UtcNow;
        DateTime expiresAt = now.AddDays((double)periods * 30.0);
        // The three version values from the request are recorded so TryUseCachedToken can reject
        // the token once any of them changes.
        cachedToken = new vtthuj(licenseKey, fromServer, product.xukwim, expiresAt, GetNextOfflineCount(fromServer))
        {
            bvoxin = request.urnajc,
            bvoxio = request.urnajd,
            bvoxip = request.urnaje
        };
        cachedToken.ircbvu();
    }

    private static bool TryUseCachedToken(vtthvj request, vtthwh product)
    {
        // A missing token fails silently; every later check logs its reason and stops at the first
        // mismatch.
        if (cachedToken == null)
        {
            return false;
        }
        if (!cachedToken.wktxwb)
        {
            IronSoftware.Logger.Log("[License] Failed to resolve cached license token - token is expired", ConsoleColor.DarkYellow);
            return false;
        }
        if (cachedToken.cyyilv != product.xukwim)
        {
            IronSoftware.Logger.Log("[License] Failed to resolve cached license token - namespace differs", ConsoleColor.DarkYellow);
            return false;
        }
        if (cachedToken.cyyilu != request.xavshs)
        {
            IronSoftware.Logger.Log("[License] Failed to resolve cached license token - license content token differs", ConsoleColor.DarkYellow);
            return false;
        }
        if (cachedToken.bvoxin != request.urnajc)
        {
            IronSoftware.Logger.Log("[License] Failed to resolve cached license token - Asm1Version differs", ConsoleColor.DarkYellow);
            return false;
        }
        if (cachedToken.bvoxio != request.urnajd)
        {
            IronSoftware.Logger.Log("[License] Failed to resolve cached license token - Asm2Version differs", ConsoleColor.DarkYellow);
            return false;
        }
        if (cachedToken.bvoxip != request.urnaje)
        {
            IronSoftware.Logger.Log("[License] Failed to resolve cached license token - Asm3Version differs", ConsoleColor.DarkYellow);
            return false;
        }
        // A token with ihpcyh set is never accepted from the cache, even when every other field
        // matches.
        if (cachedToken.ihpcyh)
        {
            IronSoftware.Logger.Log("[License] Failed to resolve lite license edition cache - license is not a developer license" + $"{string.Format(" (LicenseEdition={0})", cachedToken.cyyilx)}", ConsoleColor.DarkYellow);
            return false;
        }
        if (cachedToken.cyyimc)
        {
            IronSoftware.Logger.Log("License with a matching namespace has expired on " + $"{string.Format("{0:yyyy-MM-dd HH:mm:ss} UTC", cachedToken.cyyilw)}", ConsoleColor.DarkYellow);
            return false;
        }
        IronSoftware.Logger.Log("Local license key will be valid until " + $"{string.Format("{0:yyyy-MM-dd HH:mm:ss} UTC", cachedToken.cyyilw)}", ConsoleColor.DarkYellow);
        return true;
    }

    private static bool HasEmergencyTrial()
    {
        if (cachedToken != null)
        {
            return cachedToken.bvoxim == vtthuj.fgkuwe;
        }
        return false;
    }

    private static int? GetNextOfflineCount(bool fromServer)
    {
        if (fromServer)
        {
            return null;
        }
        // Server tokens clear the counter; fallback tokens increment it, so a previous count of
        // null gives 1 and a previous count of 2 gives 3.
        return (cachedToken?.bvoxiq).GetValueOrDefault() + 1;
    }

    private static bool HasReachedOfflineLimit(int limit)
    {
        // A null count, as on server tokens, never reaches the limit; a count of 3 with limit 3
        // does.
        if (cachedToken != null && cachedToken.bvoxiq.HasValue)
        {
            return cachedToken.bvoxiq.Value >= limit;
        }
        return false;
    }

    internal static bool ValidateLicense(string licenseKey, vtthwh product)
    {
        // Keys matching either check are accepted without touching the cache or the network.
        if (vtthux.fgoejr(licenseKey) || vtthux.fgoejt(licenseKey))
        {
            return true;
        }
        isLiteLicense = vtthux.fgoejq(licenseKey);
        bool allowsOfflineFallback = vtthux.fgoejs(licenseKey);
        // Unless qghrqw holds, only keys judged lite go on to be verified.
        if (!vtthuz.qghrqw() && !isLiteLicense)
        {
            return true;
        }
        if (cachedToken == null)
        {
            // Loaded only once per process; after that the in-memory token is used and updated.
            cachedToken = vtthwc<vtthuj>.ircbvs(product.xukwim, "");
        }
        vtthxa verification = vtthxa.ouqgbg(product.xukwim ?? "", vtthvw.nutjud(licenseKey ?? "", product));
        vtthvj request = vtthvj.jmqwgz<vtthuj>(licenseKey, verification?.ihpcye, product.xukwil);
        // A valid cached token ends the check, except when offline fallback is allowed and this is
        // not an emergency trial; in that case the server is asked anyway so the token is
        // refreshed.
        if (TryUseCachedToken(request, product))
        {
            if (!allowsOfflineFallback || HasEmergencyTrial())
            {
                return true;
            }
            IronSoftware.Logger.Log("[License] Refreshing local license token for " + product.xukwim + ".", ConsoleColor.DarkYellow);
        }
        IronSoftware.Logger.Log("[License] Requesting license verification for " + product.xukwim + ".", ConsoleColor.DarkYellow);
        // Running the async query on the thread pool and blocking on Result keeps its
        // continuations off the caller's synchronization context; any remaining exception surfaces
        // as an AggregateException.
        vtthvc response = Task.Run(() => QueryLicenseServerAsync(request, product)).Result;
        if (response == null)
        {
            // Lite keys have no offline path and fail as soon as the server cannot be reached.
            if (isLiteLicense)
            {
                throw new LicensingException(vtthur.timjdi(product, null));
            }
            if (allowsOfflineFallback && HasReachedOfflineLimit(MaxOfflineFallbacks))
            {
                throw new LicensingException(vtthur.timjdi(product, null));
            }
            if (allowsOfflineFallback && !HasReachedOfflineLimit(MaxOfflineFallbacks))
            {
                // The message counts this fallback as the next one, so with no prior count it
                // reports fallback 1 of 3.
                int? offlineCount = cachedToken?.bvoxiq;
                int fallbackNumber = offlineCount.GetValueOrDefault() + 1;
                Console.ForegroundColor = ConsoleColor.Green;
                Console.WriteLine(vtthur.timjdm(fallbackNumber, MaxOfflineFallbacks));
                Console.ResetColor();
            }
            else if (vtthux.fgoejt(licenseKey))
            {
                string productName = product.xukwis;
                string notice = LicenseNotice;
                Console.ForegroundColor = ConsoleColor.Green;
                Console.WriteLine(vtthur.timjdl(productName, notice));
                Console.ResetColor();
            }
            // Each fallback stores a token with a higher offline count, which moves the next
            // failed query closer to the limit.
            StoreLicenseToken(licenseKey, product, request, false);
            return true;
        }
        // Only an explicit false rejects the key here; a missing value passes on to the later
        // checks.
        if (response.txhqbi.HasValue && !response.txhqbi.Value)
        {
            throw new LicensingException(vtthur.timjdg(product, response.txhqbh));
        }
        // Lite keys also need txhqbg to be explicitly true, so a missing value rejects them.
        if (isLiteLicense && (!response.txhqbg.HasValue || !response.txhqbg.Value))
        {
            throw new LicensingException(vtthur.timjdh(product, response.txhqbh));
        }
        if (response.txhqbk)
        {
            throw new LicensingException(vtthur.timjdh(product, response.txhqbh));
        }
        if (allowsOfflineFallback && response.txhqbl)
        {
            string productNamespace = product.xukwim;
            // The message uses one seat when the reply carries no seat details.
            int seats = response.txhqbm?.pdvylt ?? 1;
            throw new LicensingException(vtthur.timjdj(productNamespace, seats, response.txhqbm?.pdvylz ?? UnscopedLicenseText, response.txhqbh));
        }
        // A successful server check stores a token with a null offline count, which resets the
        // fallback budget.
        StoreLicenseToken(licenseKey, product, request, true);
        return true;
    }

    static LicenseValidator()
    {
        LicensingApiVariable = "LICENSING_API_ENDPOINT";
        DefaultLicensingApi = "https://licensing-api.vendor.example/licenses/";
        UnscopedLicenseText = "License not scoped to App";
        LicenseNotice = "";
        isLiteLicense = false;
        random = new Random();
        // A request that exceeds the 30 s timeout surfaces as a TaskCanceledException, which the
        // retry policy handles.
        httpClient = new HttpClient
        {
            Timeout = TimeSpan.FromSeconds(30.0)
        };
    }
}
