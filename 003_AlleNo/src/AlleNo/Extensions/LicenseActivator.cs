/*
 * Decides whether a product license is active. It uses a cached activation record held in a static
 * field and, when that record does not match, an HTTP activation request retried through a Polly
 * policy. Activate loads the cache once, builds a jdniiz request and compares it with the cache in
 * IsCachedActivationValid. If they don't match, it blocks on RequestActivationAsync. A null
 * response leads either to a LicensingException or to an offline activation counted in ahrtop. A
 * non-null response passes several flag checks before SaveActivation replaces the cache.
 * cachedActivation and isStrictCheck are shared static state that every Activate call rewrites.
 */
using System;
using System.Diagnostics;
using System.Net.Http;
using System.Threading.Tasks;
using IronSoftware;
using IronSoftware.Exceptions;
using Polly;

namespace AlleNo.Extensions;

internal static class LicenseActivator
{
private const int MaxAttempts = 3;
/// <summary>
/// Names an environment variable read on every request attempt; when it is unset, DefaultApiUrl is
/// used.
/// </summary>
private static readonly string ApiUrlVariable = jdnilw.uuqnfd(23349);
private static readonly string DefaultApiUrl = jdnilw.uuqnfd(23110);
private static readonly string DefaultLicenseUrl = jdnilw.uuqnfd(23498);
private static readonly string DefaultSupportText = jdnilw.uuqnfd(23451);
/// <summary>
/// Loaded lazily in Activate and replaced by SaveActivation. Its ahrtop value carries the offline
/// activation count that GetNextOfflineCount and HasReachedOfflineLimit read.
/// </summary>
private static jdnihz cachedActivation;
/// <summary>
/// Reassigned from jdniin.dygdne at the start of each Activate call. It decides whether a null or
/// unconfirmed response throws.
/// </summary>
private static bool isStrictCheck = jdnilx.uuqnfg(0) != 0;
private const int RetryCount = 3;
private const int FirstRetryDelaySeconds = 2;
private const int SecondRetryDelaySeconds = 5;
private const int MaxRetryDelaySeconds = 10;
private const double JitterFactor = 0.25;
private static readonly Random random = new Random();
/// <summary>
/// A single client is shared by all activation requests, so this Timeout bounds each SendAsync
/// attempt, not the whole retry sequence.
/// </summary>
private static readonly HttpClient httpClient = new HttpClient
{
Timeout = TimeSpan.FromSeconds(jdnilx.uuqnfj(5))
};

/// <summary>
/// Polly passes the retry attempt number here. One of three base values is chosen by comparing the
/// attempt with jdnilx.uuqnfg results, then scaled by a constant plus random jitter from
/// NextDouble, which lies in [0, 1).
/// </summary>
private static TimeSpan GetRetryDelay(int attempt)
{
double baseDelay = attempt == jdnilx.uuqnfg(1)
? jdnilx.uuqnfg(5)
: attempt == jdnilx.uuqnfg(5) ? jdnilx.uuqnfg(8) : jdnilx.uuqnfg(41);
double jitter = jdnilx.uuqnfj(4) * random.NextDouble();
double delay = baseDelay * (jdnilx.uuqnfj(3) + jitter);
return TimeSpan.FromSeconds(delay);
}

/// <summary>
/// The order of checks matters: key rejections and the jdniip.bpnvmt gate return before any cache
/// load or network call.
/// </summary>
internal static bool Activate(string licenseKey, jdnijy settings)
{
if (jdniin.dygdnf(licenseKey) || jdniin.dygdnh(licenseKey))
{
return jdnilx.uuqnfg(1) != 0;
}
isStrictCheck = jdniin.dygdne(licenseKey);
bool allowOffline = jdniin.dygdng(licenseKey);
if (!jdniip.bpnvmt() && !isStrictCheck)
{
return jdnilx.uuqnfg(1) != 0;
}
// The stored record is read only when nothing is in memory; later calls reuse the record
// SaveActivation wrote.
if (cachedActivation == null)
{
cachedActivation = jdnijt<jdnihz>.orbyjw(settings.wdfime, "");
}
string productName = settings.wdfime ?? "";
string hardwareIdentification = licenseKey ?? "";
// keyInfo can be null, in which case the request receives a null vojbwk through the
// null-conditional access.
jdnikr keyInfo = jdnikr.rbvxwo(productName, jdnijn.vgnxcu(hardwareIdentification, settings));
jdniiz request = jdniiz.ojtpjb<jdnihz>(licenseKey, keyInfo?.vojbwk, settings.wdfimd);
// A matching cache skips the network when offline use is not allowed or when the record is
// trusted. Otherwise it logs and falls through to a fresh request.
if (IsCachedActivationValid(request, settings))
{
if (!allowOffline || IsCachedActivationTrusted())
{
return jdnilx.uuqnfg(1) != 0;
}
Logger.Log(jdnilw.uuqnfd(8472) + settings.wdfime + jdnilw.uuqnfd(8609), (ConsoleColor)jdnilx.uuqnfg(4));
}
Logger.Log(jdnilw.uuqnfd(8265) + settings.wdfime + jdnilw.uuqnfd(8609), (ConsoleColor)jdnilx.uuqnfg(4));
// This blocks the caller until all retries finish. RequestActivationAsync catches every exception
// and returns null, so network failures reach this point as a null response.
jdniis response = Task.Run(() => RequestActivationAsync(request, settings)).Result;
if (response == null)
{
if (isStrictCheck)
{
throw new LicensingException(jdniih.wfnpxc(settings, null));
}
// Offline use throws once HasReachedOfflineLimit reports that ahrtop has hit the limit. Below the
// limit, it prints the next count instead.
if (allowOffline && HasReachedOfflineLimit(jdnilx.uuqnfg(6)))
{
throw new LicensingException(jdniih.wfnpxc(settings, null));
}
if (allowOffline && !HasReachedOfflineLimit(jdnilx.uuqnfg(6)))
{
// Example: a cached ahrtop of 2 prints 3. A null cache or a null count is treated as zero before
// the increment.
int offlineCount = (cachedActivation?.ahrtop).GetValueOrDefault() + jdnilx.uuqnfg(1);
Console.ForegroundColor = (ConsoleColor)jdnilx.uuqnfg(16);
Console.WriteLine(jdniih.wfnpxg(offlineCount, jdnilx.uuqnfg(6)));
Console.ResetColor();
}
else if (jdniin.dygdnh(licenseKey))
{
string keyText = settings.wdfimk;
string supportText = DefaultSupportText;
Console.ForegroundColor = (ConsoleColor)jdnilx.uuqnfg(16);
Console.WriteLine(jdniih.wfnpxf(keyText, supportText));
Console.ResetColor();
}
// When the flag passed here is unset, GetNextOfflineCount raises the stored offline count.
SaveActivation(licenseKey, settings, request, jdnilx.uuqnfg(0) != 0);
return jdnilx.uuqnfg(1) != 0;
}
// Only an explicit false in ncncgo throws here; a null value passes on to the next checks.
if (response.ncncgo.HasValue && !response.ncncgo.Value)
{
throw new LicensingException(jdniih.wfnpxa(settings, response.ncncgn));
}
// In strict mode, ncncgm must be exactly true; both null and false throw.
if (isStrictCheck && response.ncncgm != true)
{
throw new LicensingException(jdniih.wfnpxb(settings, response.ncncgn));
}
if (response.ncncgq)
{
throw new LicensingException(jdniih.wfnpxb(settings, response.ncncgn));
}
if (allowOffline && response.ncncgr)
{
string name = settings.wdfime;
// When ncncgs is absent, the count falls back to the jdnilx value and the URL falls back to
// DefaultLicenseUrl.
int count = (response.ncncgs?.dbqlje).GetValueOrDefault(jdnilx.uuqnfg(1));
string url = response.ncncgs?.dbqljk ?? DefaultLicenseUrl;
throw new LicensingException(jdniih.wfnpxd(name, count, url, response.ncncgn));
}
SaveActivation(licenseKey, settings, request, jdnilx.uuqnfg(1) != 0);
return jdnilx.uuqnfg(1) != 0;
}

private static string BuildLicenseMessage(jdnijy settings)
{
string[] parts = new string[jdnilx.uuqnfg(12)];
parts[jdnilx.uuqnfg(0)] = jdnilw.uuqnfd(24069);
parts[jdnilx.uuqnfg(1)] = isStrictCheck ? jdnilw.uuqnfd(24108) : jdnilw.uuqnfd(24126);
parts[jdnilx.uuqnfg(5)] = jdnilw.uuqnfd(24281);
parts[jdnilx.uuqnfg(6)] = settings.wdfime;
parts[jdnilx.uuqnfg(7)] = jdnilw.uuqnfd(24277);
parts[jdnilx.uuqnfg(8)] = settings.wdfimi ?? DefaultLicenseUrl;
parts[jdnilx.uuqnfg(4)] = jdnilw.uuqnfd(23823);
return string.Concat(parts);
}

/// <summary>
/// Retries when the result is null or when one of the listed exception types is thrown, waiting per
/// GetRetryDelay. Any other exception, or a failure after the last retry, lands in the catch and
/// yields null, with failure timing reported through jdnikm.hbyaua.
/// </summary>
internal static async Task<jdniis> RequestActivationAsync(jdniiz request, jdnijy settings)
{
int attempts = jdnilx.uuqnfg(0);
Stopwatch stopwatch = Stopwatch.StartNew();
var policy = Policy.HandleResult<jdniis>(result => result == null)
.Or<HttpRequestException>()
.Or<TaskCanceledException>()
.Or<TimeoutException>()
.Or<FormatException>()
.WaitAndRetryAsync(jdnilx.uuqnfg(6), GetRetryDelay, (DelegateResult<jdniis> outcome, TimeSpan delay, int retryAttempt, Context context) =>
{
// Captured by the closure so the final success or failure report counts the retries actually made.
attempts = retryAttempt;
string message = outcome.Exception == null
? string.Format(jdnilw.uuqnfd(22638), retryAttempt, jdnilx.uuqnfg(6), delay.TotalSeconds)
: string.Format(jdnilw.uuqnfd(22287), retryAttempt, jdnilx.uuqnfg(6), delay.TotalSeconds, outcome.Exception.GetType().Name, outcome.Exception.Message);
Logger.Log(message, (ConsoleColor)jdnilx.uuqnfg(4));
string statusCode = outcome.Exception?.GetType().Name ?? jdnilw.uuqnfd(22454);
jdnikm.hbyatz(settings, retryAttempt, statusCode, delay.TotalMilliseconds);
});
try
{
return await policy.ExecuteAsync(async () =>
{
string apiUrl = Environment.GetEnvironmentVariable(ApiUrlVariable) ?? DefaultApiUrl;
string path = jdniip.bpnvnf(apiUrl) + request.ojtpjd();
HttpRequestMessage httpRequest = new HttpRequestMessage
{
Method = HttpMethod.Get,
RequestUri = new Uri(apiUrl + path)
};
// The HTTP status is logged but not checked, so the body of any response is parsed.
HttpResponseMessage httpResponse = await httpClient.SendAsync(httpRequest).ConfigureAwait(jdnilx.uuqnfg(0) != 0);
Logger.Log(jdnilw.uuqnfd(21786) + string.Format(jdnilw.uuqnfd(21801), httpResponse.StatusCode), (ConsoleColor)jdnilx.uuqnfg(4));
string responseBody = await httpResponse.Content.ReadAsStringAsync().ConfigureAwait(jdnilx.uuqnfg(0) != 0);
// A null parse result is returned as is, which the HandleResult predicate treats as a retryable
// outcome.
jdniis result = jdniis.xhwfom(jdniip.bpnvnd(responseBody));
if (result == null)
{
Logger.Log(jdnilw.uuqnfd(21969), (ConsoleColor)jdnilx.uuqnfg(4));
}
jdnikm.hbyaua(settings, jdnilx.uuqnfg(1) != 0, attempts + jdnilx.uuqnfg(1), stopwatch.ElapsedMilliseconds);
return result;
}).ConfigureAwait(jdnilx.uuqnfg(0) != 0);
}
catch (Exception)
{
jdnikm.hbyaua(settings, jdnilx.uuqnfg(0) != 0, attempts + jdnilx.uuqnfg(1), stopwatch.ElapsedMilliseconds);
return null;
}
}

/// <summary>
/// Expiry is the current UTC time plus validDays multiplied by a jdnilx factor, in days. validDays
/// comes from dygdnk only when dygdne accepts the key.
/// </summary>
private static void SaveActivation(string licenseKey, jdnijy settings, jdniiz request, bool isOnline)
{
string[] message = new string[jdnilx.uuqnfg(12)];
message[jdnilx.uuqnfg(0)] = jdnilw.uuqnfd(23810);
message[jdnilx.uuqnfg(1)] = isOnline ? jdnilw.uuqnfd(23843) : jdnilw.uuqnfd(23862);
message[jdnilx.uuqnfg(5)] = jdnilw.uuqnfd(24025);
message[jdnilx.uuqnfg(6)] = isOnline ? jdnilw.uuqnfd(24009) : jdnilw.uuqnfd(24021);
message[jdnilx.uuqnfg(7)] = jdnilw.uuqnfd(24002);
message[jdnilx.uuqnfg(8)] = settings.wdfime;
message[jdnilx.uuqnfg(4)] = jdnilw.uuqnfd(24049);
Logger.Log(string.Concat(message), (ConsoleColor)jdnilx.uuqnfg(4));
int validDays = jdniin.dygdne(licenseKey) ? jdniin.dygdnk(licenseKey) : jdnilx.uuqnfg(1);
DateTime now = DateTime.UtcNow;
DateTime expiry = now.AddDays((double)(validDays * jdnilx.uuqnfg(655)));
// The copied request fields are the same ones IsCachedActivationValid compares on the next call.
// Keeping the two in step prevents needless re-requests.
cachedActivation = new jdnihz(licenseKey, isOnline, settings.wdfime, expiry, GetNextOfflineCount(isOnline))
{
ahrtom = request.cmlbiu,
ahrton = request.cmlbiv,
ahrtoo = request.cmlbiw
};
cachedActivation.orbyjy();
}

/// <summary>
/// The first check that fails logs its own message and stops; only a record that passes every
/// comparison and both expiry-style flags is accepted.
/// </summary>
private static bool IsCachedActivationValid(jdniiz request, jdnijy settings)
{
if (cachedActivation == null)
{
return jdnilx.uuqnfg(0) != 0;
}
if (!cachedActivation.vupxwg)
{
Logger.Log(jdnilw.uuqnfd(23942), (ConsoleColor)jdnilx.uuqnfg(4));
return jdnilx.uuqnfg(0) != 0;
}
if (cachedActivation.vupxvy != settings.wdfime)
{
Logger.Log(jdnilw.uuqnfd(23983), (ConsoleColor)jdnilx.uuqnfg(4));
return jdnilx.uuqnfg(0) != 0;
}
if (cachedActivation.vupxvx != request.xkppke)
{
Logger.Log(jdnilw.uuqnfd(23673), (ConsoleColor)jdnilx.uuqnfg(4));
return jdnilx.uuqnfg(0) != 0;
}
if (cachedActivation.ahrtom != request.cmlbiu)
{
Logger.Log(jdnilw.uuqnfd(23566), (ConsoleColor)jdnilx.uuqnfg(4));
return jdnilx.uuqnfg(0) != 0;
}
if (cachedActivation.ahrton != request.cmlbiv)
{
Logger.Log(jdnilw.uuqnfd(23771), (ConsoleColor)jdnilx.uuqnfg(4));
return jdnilx.uuqnfg(0) != 0;
}
if (cachedActivation.ahrtoo != request.cmlbiw)
{
Logger.Log(jdnilw.uuqnfd(23798), (ConsoleColor)jdnilx.uuqnfg(4));
return jdnilx.uuqnfg(0) != 0;
}
if (cachedActivation.vupxwh)
{
Logger.Log(jdnilw.uuqnfd(23687) + string.Format(jdnilw.uuqnfd(23717), cachedActivation.vupxwa), (ConsoleColor)jdnilx.uuqnfg(4));
return jdnilx.uuqnfg(0) != 0;
}
if (cachedActivation.vupxwf)
{
Logger.Log(jdnilw.uuqnfd(23418) + string.Format(jdnilw.uuqnfd(23397), cachedActivation.vupxvz), (ConsoleColor)jdnilx.uuqnfg(4));
return jdnilx.uuqnfg(0) != 0;
}
Logger.Log(jdnilw.uuqnfd(23300) + string.Format(jdnilw.uuqnfd(23397), cachedActivation.vupxvz), (ConsoleColor)jdnilx.uuqnfg(4));
return jdnilx.uuqnfg(1) != 0;
}

/// <summary>
/// Trust means the record's ahrtol equals jdnihz.slxpww; with no cache, the jdnilx expression
/// decides the result.
/// </summary>
private static bool IsCachedActivationTrusted()
{
if (cachedActivation != null)
{
return cachedActivation.ahrtol == jdnihz.slxpww;
}
return jdnilx.uuqnfg(0) != 0;
}

/// <summary>
/// An online save clears the count to null. An offline save adds to the cached count, or starts
/// from the jdnilx value when no record exists.
/// </summary>
private static int? GetNextOfflineCount(bool isOnline)
{
if (isOnline)
{
return null;
}
if (cachedActivation != null)
{
int? count = cachedActivation.ahrtop;
return count.GetValueOrDefault() + jdnilx.uuqnfg(1);
}
return jdnilx.uuqnfg(1);
}

/// <summary>
/// Only a cached record with a non-null ahrtop is compared against limit; every other case returns
/// the jdnilx expression.
/// </summary>
private static bool HasReachedOfflineLimit(int limit)
{
if (cachedActivation != null)
{
if (cachedActivation.ahrtop.HasValue)
{
return (cachedActivation.ahrtop.Value < limit ? 1 : 0) == jdnilx.uuqnfg(0);
}
}
return jdnilx.uuqnfg(0) != 0;
}
}
