/*
 * Checks a license key for a product against a locally cached license record (esarzs) and, when
 * needed, against a result fetched by hlbjlk. hlbjli is the entry point. It screens the key's form
 * and loads the cache once. It then builds a key record and license info and returns early if the
 * cache still matches. Otherwise it blocks on the fetched result and either throws
 * LicensingException, prints a notice, or replaces the cache through StoreLicense. cachedLicense
 * and isLicenseKeyPresent are static and shared by every call and helper here.
 */
#nullable enable
using IronSoftware.Exceptions;
using System;
using System.Net.Http;
using System.Threading.Tasks;
namespace AlleNo.Extensions
{
internal static partial class esarzt
{
private const int MaxAttempts = 3;
/// <summary>
/// These four strings are filled once by the static constructor from esasdp.repwcw.
/// </summary>
private static readonly string MediaType;
private static readonly string ServiceAddress;
private static readonly string DefaultProductLink;
private static readonly string TrialNoticeSuffix;
/// <summary>
/// Loaded lazily by hlbjli and replaced by StoreLicense; the validity, flag, count and limit
/// helpers all read it.
/// </summary>
private static esarzs? cachedLicense;
/// <summary>
/// Overwritten by each hlbjli call that passes the first screen, so BuildValidationMessage sees the
/// value from the most recent call.
/// </summary>
private static bool isLicenseKeyPresent;
private const int RetryCount = 3;
private const int BackoffBase = 2;
private const int SecondaryRetryCount = 5;
private const int TimeoutSeconds = 10;
private const double JitterFactor = 0.25;
private static readonly Random random;
private static readonly HttpClient httpClient;
/// <summary>
/// Picks a base number of seconds from the attempt number, then scales it by an offset plus a
/// random jitter, so retries at the same attempt do not fire in lockstep.
/// </summary>
private static TimeSpan GetRetryDelay(int attempt)
{
int baseSeconds = attempt == esasdq.repwcz(1) ? esasdq.repwcz(5) : (attempt == esasdq.repwcz(5) ? esasdq.repwcz(8) : esasdq.repwcz(41));
// NextDouble lies in [0, 1), so jitter stays below esasdq.repwdc(4).
double jitter = esasdq.repwdc(4) * random.NextDouble();
double seconds = baseSeconds * (esasdq.repwdc(3) + jitter);
return TimeSpan.FromSeconds(seconds);
}
internal static bool hlbjli(string? licenseKey, esasbr product)
{
// A key failing either form check returns at once, without loading the cache, logging or fetching.
if (esasag.qdcdqw(licenseKey) || esasag.qdcdqy(licenseKey))
{
return esasdq.repwcz(1) != 0;
}
isLicenseKeyPresent = esasag.qdcdqv(licenseKey);
bool isTrackedKey = esasag.qdcdqx(licenseKey);
if (!esasai.bnkatl() && !isLicenseKeyPresent)
{
return esasdq.repwcz(1) != 0;
}
if (cachedLicense == null)
{
// Read from storage only while the in-memory cache is empty; later calls reuse it until
// StoreLicense replaces it.
cachedLicense = esasbm<esarzs>.npjvtz(product.rcaabp, string.Empty);
}
// A null product name or key becomes an empty string before lookup; keyRecord may be null, hence
// the ?. on the next line.
esasck keyRecord = esasck.rnasur(product.rcaabp ?? string.Empty, esasbg.gbtsmb(licenseKey ?? string.Empty, product));
esasas licenseInfo = esasas.whojym<esarzs>(licenseKey, keyRecord?.yjtkko, product.rcaabo);
// A matching cache skips the fetch only for an untracked key or a flagged cache; a tracked,
// unflagged key logs and falls through to revalidate.
if (IsCachedLicenseValid(licenseInfo, product))
{
if (!isTrackedKey || IsCachedLicenseFlagged())
{
return esasdq.repwcz(1) != 0;
}
IronSoftware.Logger.Log(string.Concat(esasdp.repwcw(31836), product.rcaabp, esasdp.repwcw(31959)), (ConsoleColor)esasdq.repwcz(4));
}
IronSoftware.Logger.Log(string.Concat(esasdp.repwcw(31961), product.rcaabp, esasdp.repwcw(31959)), (ConsoleColor)esasdq.repwcz(4));
// Task.Run(...).Result blocks the caller until hlbjlk finishes, and a fault surfaces wrapped in
// AggregateException.
esasal result = Task.Run(() => hlbjlk(licenseInfo, product)).Result;
// With no result, a present key or a tracked key at its limit throws; any other tracked key sees a
// grace count; the last branch prints a trial notice; then an unlicensed record is stored.
if (result == null)
{
if (isLicenseKeyPresent)
{
throw new LicensingException(esasaa.fbhsoa(product, null));
}
if (isTrackedKey && HasReachedLimit(esasdq.repwcz(6)))
{
throw new LicensingException(esasaa.fbhsoa(product, null));
}
if (isTrackedKey && !HasReachedLimit(esasdq.repwcz(6)))
{
int? previousCount = cachedLicense?.lsysms;
// A missing stored count counts as zero before the step is added.
int graceCount = previousCount.GetValueOrDefault() + esasdq.repwcz(1);
Console.ForegroundColor = (ConsoleColor)esasdq.repwcz(16);
Console.WriteLine(esasaa.fbhsoe(graceCount, esasdq.repwcz(6)));
Console.ResetColor();
}
else if (esasag.qdcdqy(licenseKey))
{
string productTitle = product.rcaabv;
string suffix = TrialNoticeSuffix;
Console.ForegroundColor = (ConsoleColor)esasdq.repwcz(16);
Console.WriteLine(esasaa.fbhsod(productTitle, suffix));
Console.ResetColor();
}
StoreLicense(licenseKey, product, licenseInfo, esasdq.repwcz(0) != 0);
return esasdq.repwcz(1) != 0;
}
// These checks run in order and each throws with its own message; only a result passing all four
// reaches the licensed StoreLicense call.
if (result.mcghyu.HasValue && !result.mcghyu.Value)
{
string message = esasaa.fbhsny(product, result.mcghyt);
throw new LicensingException(message);
}
if (isLicenseKeyPresent && result.mcghys != true)
{
string message = esasaa.fbhsnz(product, result.mcghyt);
throw new LicensingException(message);
}
if (result.mcghyw)
{
string message = esasaa.fbhsnz(product, result.mcghyt);
throw new LicensingException(message);
}
if (isTrackedKey && result.mcghyx)
{
string name = product.rcaabp;
// When mcghyy or its count is missing, seats falls back to esasdq.repwcz(1) and link falls back to
// DefaultProductLink.
int seats = (result.mcghyy?.pwcbyu).GetValueOrDefault(esasdq.repwcz(1));
string link = result.mcghyy?.pwcbza ?? DefaultProductLink;
string message = esasaa.fbhsob(name, seats, link, result.mcghyt);
throw new LicensingException(message);
}
StoreLicense(licenseKey, product, licenseInfo, esasdq.repwcz(1) != 0);
return esasdq.repwcz(1) != 0;
}
/// <summary>
/// Only some of the twelve slots are assigned; the rest stay null, and string.Concat treats them as
/// empty.
/// </summary>
private static string BuildValidationMessage(esasbr product)
{
string[] parts = new string[esasdq.repwcz(12)];
parts[esasdq.repwcz(0)] = esasdp.repwcw(32392);
parts[esasdq.repwcz(1)] = isLicenseKeyPresent ? esasdp.repwcw(32481) : esasdp.repwcw(32399);
parts[esasdq.repwcz(5)] = esasdp.repwcw(32492);
parts[esasdq.repwcz(6)] = product.rcaabp;
parts[esasdq.repwcz(7)] = esasdp.repwcw(32504);
parts[esasdq.repwcz(8)] = product.rcaabt ?? DefaultProductLink;
parts[esasdq.repwcz(4)] = esasdp.repwcw(446);
return string.Concat(parts);
}
/// <summary>
/// Logs the outcome, then replaces cachedLicense with a record whose expiry is counted in days from
/// UtcNow, and calls npjvub on it.
/// </summary>
private static void StoreLicense(string? licenseKey, esasbr product, esasas licenseInfo, bool isLicensed)
{
string[] parts = new string[esasdq.repwcz(12)];
parts[esasdq.repwcz(0)] = esasdp.repwcw(387);
parts[esasdq.repwcz(1)] = isLicensed ? esasdp.repwcw(482) : esasdp.repwcw(407);
parts[esasdq.repwcz(5)] = esasdp.repwcw(492);
parts[esasdq.repwcz(6)] = isLicensed ? esasdp.repwcw(508) : esasdp.repwcw(504);
parts[esasdq.repwcz(7)] = esasdp.repwcw(449);
parts[esasdq.repwcz(8)] = product.rcaabp;
parts[esasdq.repwcz(4)] = esasdp.repwcw(464);
IronSoftware.Logger.Log(string.Concat(parts), (ConsoleColor)esasdq.repwcz(4));
// The period count is read from the key only when a key is present.
int periods = esasag.qdcdqv(licenseKey) ? esasag.qdcdrb(licenseKey) : esasdq.repwcz(1);
DateTime now = DateTime.UtcNow;
DateTime expiry = now.AddDays(periods * esasdq.repwcz(655));
// GetNextValidationCount runs before the assignment, so it still reads the previous record's
// count.
cachedLicense = new esarzs(licenseKey, isLicensed, product.rcaabp, expiry, GetNextValidationCount(isLicensed))
{
lsysmp = licenseInfo.jsonwy,
lsysmq = licenseInfo.jsonwz,
lsysmr = licenseInfo.jsonxa
};
cachedLicense.npjvub();
}
/// <summary>
/// Compares the cache with the product and license info field by field; the first mismatch, or a
/// set yjtkkr or kfwvlk, is logged and rejects the cache.
/// </summary>
private static bool IsCachedLicenseValid(esasas licenseInfo, esasbr product)
{
	if (cachedLicense == null)
	{
		return esasdq.repwcz(0) != 0;
	}
	if (!cachedLicense.yjtkkq)
	{
		IronSoftware.Logger.Log(esasdp.repwcw(466), (ConsoleColor)esasdq.repwcz(4));
		return esasdq.repwcz(0) != 0;
	}
	if (cachedLicense.kfwvld != product.rcaabp)
	{
		IronSoftware.Logger.Log(esasdp.repwcw(37), (ConsoleColor)esasdq.repwcz(4));
		return esasdq.repwcz(0) != 0;
	}
	if (cachedLicense.kfwvlc != licenseInfo.xoqbfk)
	{
		IronSoftware.Logger.Log(esasdp.repwcw(124), (ConsoleColor)esasdq.repwcz(4));
		return esasdq.repwcz(0) != 0;
	}
	if (cachedLicense.lsysmp != licenseInfo.jsonwy)
	{
		IronSoftware.Logger.Log(esasdp.repwcw(163), (ConsoleColor)esasdq.repwcz(4));
		return esasdq.repwcz(0) != 0;
	}
	if (cachedLicense.lsysmq != licenseInfo.jsonwz)
	{
		IronSoftware.Logger.Log(esasdp.repwcw(135), (ConsoleColor)esasdq.repwcz(4));
		return esasdq.repwcz(0) != 0;
	}
	if (cachedLicense.lsysmr != licenseInfo.jsonxa)
	{
		IronSoftware.Logger.Log(esasdp.repwcw(235), (ConsoleColor)esasdq.repwcz(4));
		return esasdq.repwcz(0) != 0;
	}
	if (cachedLicense.yjtkkr)
	{
		IronSoftware.Logger.Log(esasdp.repwcw(205) + string.Format(esasdp.repwcw(807), cachedLicense.kfwvlf), (ConsoleColor)esasdq.repwcz(4));
		return esasdq.repwcz(0) != 0;
	}
	if (cachedLicense.kfwvlk)
	{
		IronSoftware.Logger.Log(esasdp.repwcw(873) + string.Format(esasdp.repwcw(845), cachedLicense.kfwvle), (ConsoleColor)esasdq.repwcz(4));
		return esasdq.repwcz(0) != 0;
	}
	IronSoftware.Logger.Log(esasdp.repwcw(908) + string.Format(esasdp.repwcw(845), cachedLicense.kfwvle), (ConsoleColor)esasdq.repwcz(4));
	return esasdq.repwcz(1) != 0;
}
/// <summary>
/// A missing cache skips the comparison with esarzs.lyfmkd and returns the fallback expression.
/// </summary>
private static bool IsCachedLicenseFlagged()
{
	if (cachedLicense != null)
	{
		return cachedLicense.lsysmo == esarzs.lyfmkd;
	}
	return esasdq.repwcz(0) != 0;
}
/// <summary>
/// An unlicensed record stores no count; a licensed one adds a step to the previous count, treating
/// a missing count as zero.
/// </summary>
private static int? GetNextValidationCount(bool isLicensed)
{
	if (!isLicensed)
	{
		return null;
	}
	return (cachedLicense != null) ? (cachedLicense.lsysms.GetValueOrDefault() + esasdq.repwcz(1)) : esasdq.repwcz(1);
}
/// <summary>
/// Only a cache with a stored count is checked against the limit; otherwise the fallback expression
/// is returned.
/// </summary>
private static bool HasReachedLimit(int limit)
{
	if (cachedLicense != null && cachedLicense.lsysms.HasValue)
	{
		return (cachedLicense.lsysms.Value < limit ? 1 : 0) == esasdq.repwcz(0);
	}
	return esasdq.repwcz(0) != 0;
}
/// <summary>
/// Runs once before first use: it fills the strings, resets isLicenseKeyPresent and creates one
/// HttpClient with a timeout taken from esasdq.repwdc(5).
/// </summary>
static esarzt()
{
	MediaType = esasdp.repwcw(986);
	ServiceAddress = esasdp.repwcw(637);
	DefaultProductLink = esasdp.repwcw(655);
	TrialNoticeSuffix = esasdp.repwcw(573);
	isLicenseKeyPresent = esasdq.repwcz(0) != 0;
	random = new Random();
	httpClient = new HttpClient
	{
		Timeout = TimeSpan.FromSeconds(esasdq.repwdc(5))
	};
}
}
}
