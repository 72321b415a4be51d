/*
 * Decides whether a license key may be used for a product: slkabs either returns true or throws
 * LicensingException. It lets some key kinds pass at once, then compares a request built from the
 * key with a grant held in the static cachedGrant field, and reuses a matching grant without
 * touching the network. Otherwise slkabu calls the gateway over HTTP with Polly retries and
 * returns null on any failure. slkabs treats that null as offline use and saves a grant marked
 * offline. A non-null reply is checked for rejection flags before a grant marked online is saved.
 */
#nullable enable
using System;
using System.Diagnostics;
using System.Net.Http;
using System.Threading.Tasks;
using IronSoftware.Exceptions;
using Polly;

namespace AlleNo.Extensions;

/// <summary>
/// Validates a license key against the licensing service and caches the resulting grant for offline use.
/// </summary>
internal static class imbfnh
{
    private const int MaxOfflineValidations = 3;
    private static readonly string GatewayUrlVariable = imbfrc.jichon(28610);
    private static readonly string DefaultGatewayUrl = imbfrc.jichon(26676);
    private static readonly string UnknownText = imbfrc.jichon(28581);
    private static readonly string OfflineHelpText = imbfrc.jichon(26740);
    /// <summary>
    /// Shared by every call; loaded from storage by slkabs when null, and replaced by SaveGrant
    /// whenever a check gets past the network call without throwing.
    /// </summary>
    private static imbfng? cachedGrant;
    /// <summary>
    /// Set on each slkabs call that passes the first checks, so it always describes the most
    /// recently checked key.
    /// </summary>
    private static bool isTimeLimitedKey;

    private const int RetryCount = 3;
    private const int FirstRetryDelaySeconds = 2;
    private const int SecondRetryDelaySeconds = 5;
    private const int MaxRetryDelaySeconds = 10;
    private const double JitterFactor = 0.25;
    private static readonly Random random = new();
    /// <summary>
    /// One client is reused for every attempt; when its timeout expires the request fails with
    /// TaskCanceledException, which the retry policy handles.
    /// </summary>
    private static readonly HttpClient httpClient = new() { Timeout = TimeSpan.FromSeconds(imbfrd.jichot(5)) };

    /// <summary>
    /// Polly passes retry numbers 1 to RetryCount, so the first retry waits about 2 s and the
    /// second about 5 s. The third falls to the computed value, and each is scaled by a random
    /// jitter term so that repeated calls do not retry at the same moments.
    /// </summary>
    private static TimeSpan GetRetryDelay(int attempt)
    {
        var baseSeconds = attempt == 1 ? FirstRetryDelaySeconds : attempt == 2 ? SecondRetryDelaySeconds : imbfrd.jichoq(43);
        var jitter = imbfrd.jichot(4) * random.NextDouble();
        var seconds = baseSeconds * (imbfrd.jichot(3) + jitter);
        return TimeSpan.FromSeconds(seconds);
    }

    /// <summary>
    /// No path returns false. Task.Run(...).Result blocks the caller until every retry is done, and
    /// running the async call on the thread pool keeps it off the caller's synchronization context.
    /// </summary>
    internal static bool slkabs(string licenseKey, imbfpe product)
    {
        if (imbfnu.bngufk(licenseKey)) return true;
        if (imbfnu.bngufm(licenseKey)) return true;

        isTimeLimitedKey = imbfnu.bngufj(licenseKey);
        var requiresOnlineCheck = imbfnu.bngufl(licenseKey);
        // When imbfnw.qbucea() is false and the key is not time-limited, the key is accepted
        // without using the cache or the network.
        if (!imbfnw.qbucea() && !isTimeLimitedKey) return true;
        // ??= reads storage only when no grant is held, so a grant saved earlier in this process
        // takes precedence.
        cachedGrant ??= imbfoz<imbfng>.xpbeqe(product.ywkick, "");

        var keyInfo = imbfpx.sxwxfp(product.ywkick ?? "", imbfot.oocbpi(licenseKey ?? "", product));
        var request = imbfog.yspxid<imbfng>(licenseKey, keyInfo?.dluvcz, product.ywkicj);

        // For keys that need online checks, a matching grant must also have rdsipq equal to
        // imbfng.ogcavt; otherwise the mismatch is logged and a fresh network check follows.
        if (IsCachedGrantValid(request, product))
        {
            if (!requiresOnlineCheck || CachedGrantMatchesVersion()) return true;
            IronSoftware.Logger.Log(imbfrc.jichon(4490) + product.ywkick + imbfrc.jichon(4631), ConsoleColor.DarkYellow);
        }

        IronSoftware.Logger.Log(imbfrc.jichon(4608) + product.ywkick + imbfrc.jichon(4631), ConsoleColor.DarkYellow);
        var response = Task.Run(() => slkabu(request, product)).Result;

        // Null means every attempt failed or the reply could not be parsed. Time-limited keys
        // cannot continue offline, and keys that need online checks fail once
        // HasReachedOfflineLimit is true.
        if (response == null)
        {
            if (isTimeLimitedKey) { throw new LicensingException(imbfno.cygrgt(product, null)); }
            if (requiresOnlineCheck && HasReachedOfflineLimit(imbfrd.jichoq(6))) { throw new LicensingException(imbfno.cygrgt(product, null)); }
            if (requiresOnlineCheck && !HasReachedOfflineLimit(imbfrd.jichoq(6)))
            {
                int? offlineCount = cachedGrant?.rdsipu;
                // A grant that has no stored count counts as zero here before imbfrd.jichoq(1) is
                // added.
                var nextCount = offlineCount.GetValueOrDefault() + imbfrd.jichoq(1);
                Console.ForegroundColor = (ConsoleColor)imbfrd.jichoq(16);
                Console.WriteLine(imbfno.cygrgx(nextCount, imbfrd.jichoq(6)));
                Console.ResetColor();
            }
            else if (imbfnu.bngufm(licenseKey))
            {
                var contact = product.ywkicq;
                var helpText = OfflineHelpText;
                Console.ForegroundColor = (ConsoleColor)imbfrd.jichoq(16);
                Console.WriteLine(imbfno.cygrgw(contact, helpText));
                Console.ResetColor();
            }
            // Saving with validatedOnline false makes NextOfflineCount add one to the stored
            // offline count, so repeated offline runs move toward the limit.
            SaveGrant(licenseKey, product, request, false);
            return true;
        }

        // Checks run in order, and each throws with the server's bmkjra text. For a time-limited
        // key, a null bmkjqz fails the same way as false.
        if (response.bmkjrb == false) { throw new LicensingException(imbfno.cygrgr(product, response.bmkjra)); }
        if (isTimeLimitedKey && (response.bmkjqz == null || response.bmkjqz != true)) { throw new LicensingException(imbfno.cygrgs(product, response.bmkjra)); }
        if (response.bmkjrd) { throw new LicensingException(imbfno.cygrgs(product, response.bmkjra)); }
        if (requiresOnlineCheck && response.bmkjre)
        {
            var productName = product.ywkick;
            // When the reply has no bmkjrf details, the message falls back to imbfrd.jichoq(1)
            // seats and UnknownText for the edition.
            int seats = response.bmkjrf?.xrfptz ?? imbfrd.jichoq(1);
            var edition = response.bmkjrf?.xrfpuf ?? UnknownText;
            throw new LicensingException(imbfno.cygrgu(productName, seats, edition, response.bmkjra));
        }
        SaveGrant(licenseKey, product, request, true);
        return true;
    }

    private static string DescribeLicense(imbfpe product)
    {
        return imbfrc.jichon(27747) + (isTimeLimitedKey ? imbfrc.jichon(27720) : imbfrc.jichon(27750)) + imbfrc.jichon(27719) + product.ywkick + imbfrc.jichon(27699) + (product.ywkico ?? UnknownText) + imbfrc.jichon(28009);
    }

    /// <summary>
    /// Returns the parsed reply, or null once retries are used up or any exception escapes the
    /// policy. With RetryCount 3 there are up to four attempts, and a null parse result is retried
    /// just like a thrown transient error.
    /// </summary>
    internal static async Task<imbfnz?> slkabu(imbfog request, imbfpe product)
    {
        var attempt = 0;
        var stopwatch = Stopwatch.StartNew();
        var policy = Policy.HandleResult<imbfnz?>(r => r == null)
            .Or<HttpRequestException>()
            .Or<TaskCanceledException>()
            .Or<TimeoutException>()
            .Or<FormatException>()
            .WaitAndRetryAsync(RetryCount, GetRetryDelay, (outcome, delay, number, context) =>
            {
                // Holds the latest retry number, so telemetry reports attempt + 1. For example,
                // success on the second retry is recorded as attempt 3.
                attempt = number;
                var message = outcome.Exception == null
                    ? string.Format(imbfrc.jichon(26854), number, RetryCount, delay.TotalSeconds)
                    : string.Format(imbfrc.jichon(26753), number, RetryCount, delay.TotalSeconds, outcome.Exception.GetType().Name, outcome.Exception.Message);
                IronSoftware.Logger.Log(message, ConsoleColor.DarkYellow);
                imbfps.tlwwel(product, number, outcome.Exception?.GetType().Name ?? imbfrc.jichon(26932), delay.TotalMilliseconds);
            });

        try
        {
            return await policy.ExecuteAsync(async () =>
            {
                // The variable is read on every attempt; when it is unset, DefaultGatewayUrl is
                // used.
                var baseUrl = Environment.GetEnvironmentVariable(GatewayUrlVariable) ?? DefaultGatewayUrl;
                var path = imbfnw.qbucem(baseUrl) + request.yspxif();

                var httpRequest = new HttpRequestMessage { Method = HttpMethod.Get, RequestUri = new Uri(baseUrl + path) };
                // A non-success status does not throw here; the body is parsed anyway, and a null
                // parse result sends the call back to the policy for a retry.
                var httpResponse = await httpClient.SendAsync(httpRequest).ConfigureAwait(false);
                IronSoftware.Logger.Log(imbfrc.jichon(26914) + string.Format(imbfrc.jichon(27127), httpResponse.StatusCode), ConsoleColor.DarkYellow);

                var body = await httpResponse.Content.ReadAsStringAsync().ConfigureAwait(false);
                var payload = imbfnw.qbucek(body);
                var result = imbfnz.hually(payload);

                if (result == null)
                {
                    IronSoftware.Logger.Log(imbfrc.jichon(27098), ConsoleColor.DarkYellow);
                }

                imbfps.tlwwem(product, true, attempt + 1, stopwatch.ElapsedMilliseconds);
                return result;
            }).ConfigureAwait(false);
        }
        catch (Exception)
        {
            // Reached only when an exception is thrown after the last retry. A final null result
            // comes back through ExecuteAsync instead, after the success telemetry inside the
            // delegate has already run.
            imbfps.tlwwem(product, false, attempt + 1, stopwatch.ElapsedMilliseconds);
            return null;
        }
    }

    /// <summary>
    /// Replaces cachedGrant with a fresh grant that copies the request's pakreh, pakrei and pakrej
    /// fields, then calls xpbeqg on it.
    /// </summary>
    private static void SaveGrant(string licenseKey, imbfpe product, imbfog request, bool validatedOnline)
    {
        IronSoftware.Logger.Log(
            imbfrc.jichon(27985) + (validatedOnline ? imbfrc.jichon(27954) : imbfrc.jichon(27973)) +
            imbfrc.jichon(27934) + (validatedOnline ? imbfrc.jichon(27918) : imbfrc.jichon(27914)) +
            imbfrc.jichon(27907) + product.ywkick + imbfrc.jichon(28146),
            ConsoleColor.DarkYellow);

        var days = imbfnu.bngufj(licenseKey) ? imbfnu.bngufp(licenseKey) : 1;
        // days comes from the key for time-limited keys and is 1 otherwise; the expiry adds days
        // times imbfrd.jichoq(656) to the current UTC time.
        var expiry = DateTime.UtcNow.AddDays(days * imbfrd.jichoq(656));
        // NextOfflineCount runs before the assignment, so it still reads the previous grant's
        // count.
        cachedGrant = new imbfng(licenseKey, validatedOnline, product.ywkick, expiry, NextOfflineCount(validatedOnline))
        {
            rdsipr = request.pakreh,
            rdsips = request.pakrei,
            rdsipt = request.pakrej
        };
        cachedGrant.xpbeqg();
    }

    /// <summary>
    /// Checks run in order and only the first failure is logged: the vjcabq flag, product name, key
    /// fields, then the teejxs and teejxq flags. Only a grant that passes every check is reused.
    /// </summary>
    private static bool IsCachedGrantValid(imbfog request, imbfpe product)
    {
        if (cachedGrant == null) { return false; }
        if (!cachedGrant.vjcabq) { IronSoftware.Logger.Log(imbfrc.jichon(28108), ConsoleColor.DarkYellow); return false; }
        if (cachedGrant.teejxj != product.ywkick) { IronSoftware.Logger.Log(imbfrc.jichon(28095), ConsoleColor.DarkYellow); return false; }
        if (cachedGrant.teejxi != request.wvhslp) { IronSoftware.Logger.Log(imbfrc.jichon(28053), ConsoleColor.DarkYellow); return false; }
        if (cachedGrant.rdsipr != request.pakreh) { IronSoftware.Logger.Log(imbfrc.jichon(28264), ConsoleColor.DarkYellow); return false; }
        if (cachedGrant.rdsips != request.pakrei) { IronSoftware.Logger.Log(imbfrc.jichon(28236), ConsoleColor.DarkYellow); return false; }
        if (cachedGrant.rdsipt != request.pakrej) { IronSoftware.Logger.Log(imbfrc.jichon(28181), ConsoleColor.DarkYellow); return false; }
        if (cachedGrant.teejxs) { IronSoftware.Logger.Log(imbfrc.jichon(28393) + string.Format(imbfrc.jichon(28371), cachedGrant.teejxl), ConsoleColor.DarkYellow); return false; }
        if (cachedGrant.teejxq) { IronSoftware.Logger.Log(imbfrc.jichon(28344) + string.Format(imbfrc.jichon(28320), cachedGrant.teejxk), ConsoleColor.DarkYellow); return false; }
        IronSoftware.Logger.Log(imbfrc.jichon(28297) + string.Format(imbfrc.jichon(28320), cachedGrant.teejxk), ConsoleColor.DarkYellow);
        return true;
    }

    private static bool CachedGrantMatchesVersion()
    {
        return cachedGrant?.rdsipq == imbfng.ogcavt;
    }

    /// <summary>
    /// An online check clears the count to null. Offline use starts at 1 when no grant is held, or
    /// adds 1 to the previous count, where a missing count counts as zero; for example, a stored
    /// count of 2 becomes 3.
    /// </summary>
    private static int? NextOfflineCount(bool validatedOnline)
    {
        if (validatedOnline) { return null; }
        return cachedGrant == null ? 1 : cachedGrant.rdsipu.GetValueOrDefault() + 1;
    }

    private static bool HasReachedOfflineLimit(int limit)
    {
        // Returns false whenever no grant is held or the grant has no stored count.
        return cachedGrant?.rdsipu.HasValue == true && cachedGrant.rdsipu.Value < limit == (imbfrd.jichoq(0) != 0);
    }
}
