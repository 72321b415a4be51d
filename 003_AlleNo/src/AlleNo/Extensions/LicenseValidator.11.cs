/*
 * Validates a key code for a license, using a static cached record (jbqxgz) and a remote server.
 * Validate can exit early depending on the key type, then loads the cached record once and builds
 * a jbqxhz request. If IsCachedLicenseValid accepts the cache, Validate returns without contacting
 * the server. Otherwise it calls QueryServerAsync, throws LicensingException for each rejecting
 * response flag, and records the outcome through StoreLicense. When the server gives no response,
 * strict keys fail, limited keys fail once their offline count reaches a limit, and other keys are
 * stored as offline. The cachedLicense and isStrictKey fields hold state shared across calls.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;
using IronSoftware;
using IronSoftware.Exceptions;

namespace AlleNo.Extensions;

internal static class LicenseValidator
{
	private const int OfflineLimit = 3;

	private static readonly string ServerUrlVariable;

	private static readonly string DefaultServerUrl;

	private static readonly string DefaultOwner;

	private static jbqxgz cachedLicense;

	private static bool isStrictKey;

	internal static bool Validate(string keyCode, jbqxis license)
	{
		if (jbqxhn.naqktw(keyCode))
		{
			return jbqxkp.btadoh(1) != 0;
		}
		// This is kept in a static field because BuildOfflineMessage reads it to choose its
		// wording.
		isStrictKey = jbqxhn.naqktv(keyCode);
		bool isLimitedKey = jbqxhn.naqktx(keyCode);
		if (!jbqxhp.cuusya() && !isStrictKey)
		{
			return jbqxkp.btadoh(1) != 0;
		}
		// The record is loaded from jbqxin only while the field is null. Later calls reuse it, or
		// reuse whatever StoreLicense last wrote.
		if (cachedLicense == null)
		{
			cachedLicense = jbqxin<jbqxgz>.qmowjx(license.yomxvn, "");
		}
		// A null license name or key code becomes an empty string here. A null keyInfo passes null
		// on to the request.
		jbqxjk keyInfo = jbqxjk.apvjdg(license.yomxvn ?? "", jbqxik.jpjwoy(keyCode ?? "", license));
		jbqxhz request = jbqxhz.mibblo<jbqxgz>(keyCode, (keyInfo != null) ? keyInfo.pbpjti : null);
		if (IsCachedLicenseValid(request, license))
		{
			// A valid cache is enough for keys that are not limited. Limited keys also need
			// IsCachedFormatCurrent, or the code logs and falls through to the server query.
			if (!isLimitedKey || IsCachedFormatCurrent())
			{
				return jbqxkp.btadoh(1) != 0;
			}
			Logger.Log(string.Concat(jbqxko.btadoe(23426), license.yomxvn, jbqxko.btadoe(23358)), (ConsoleColor)jbqxkp.btadoh(4));
		}
		Logger.Log(string.Concat(jbqxko.btadoe(23344), license.yomxvn, jbqxko.btadoe(23358)), (ConsoleColor)jbqxkp.btadoh(4));
		// .Result blocks the calling thread. QueryServerAsync catches its own exceptions and
		// returns null, so null here means no usable response.
		jbqxhs response = QueryServerAsync(request).Result;
		if (response == null)
		{
			if (isStrictKey)
			{
				throw new LicensingException(BuildOfflineMessage(license));
			}
			if (isLimitedKey && HasReachedOfflineLimit(jbqxkp.btadoh(6)))
			{
				throw new LicensingException(jbqxhh.meqgew(license, null));
			}
			StoreLicense(keyCode, license, request, jbqxkp.btadoh(0) != 0);
			return jbqxkp.btadoh(1) != 0;
		}
		// A missing eboaml value does not count as a failure. Only an explicit false throws.
		if (response.eboaml.HasValue && !response.eboaml.Value)
		{
			throw new LicensingException(jbqxhh.meqgeu(license, response.eboamk));
		}
		// Strict keys need eboamj to be exactly true, so both null and false are rejected.
		if (isStrictKey && response.eboamj != true)
		{
			throw new LicensingException(jbqxhh.meqgeu(license, response.eboamk));
		}
		if (response.eboamn)
		{
			throw new LicensingException(jbqxhh.meqgev(license, response.eboamk));
		}
		if (isLimitedKey && response.eboamo)
		{
			// The owner falls back to DefaultOwner when eboamp or its esubut is null.
			string owner = response.eboamp?.esubut ?? DefaultOwner;
			throw new LicensingException(jbqxhh.meqgex(license.yomxvn, owner, response.eboamk));
		}
		StoreLicense(keyCode, license, request, jbqxkp.btadoh(1) != 0);
		return jbqxkp.btadoh(1) != 0;
	}

	private static string BuildOfflineMessage(jbqxis license)
	{
		return string.Concat(jbqxko.btadoe(22653), isStrictKey ? jbqxko.btadoe(22628) : jbqxko.btadoe(22642), jbqxko.btadoe(22547), license.yomxvn, jbqxko.btadoe(22577), license.yomxvr ?? DefaultOwner, jbqxko.btadoe(22903));
	}

	internal static async Task<jbqxhs> QueryServerAsync(jbqxhz request)
	{
		try
		{
			using (HttpClient httpClient = new HttpClient())
			{
				httpClient.Timeout = TimeSpan.FromSeconds(jbqxkp.btadok(4));
				// The environment variable named by ServerUrlVariable overrides the default server
				// when it is set.
				string serverUrl = Environment.GetEnvironmentVariable(ServerUrlVariable) ?? DefaultServerUrl;
				// The path is built from cuusyl(serverUrl) plus the request's query text. It is
				// then appended to serverUrl to form the absolute URI.
				string path = string.Concat(jbqxhp.cuusyl(serverUrl), request.mibblq());
				HttpRequestMessage httpRequestMessage = new HttpRequestMessage
				{
					Method = HttpMethod.Get,
					RequestUri = new Uri(string.Concat(serverUrl, path))
				};
				HttpResponseMessage response = await httpClient.SendAsync(httpRequestMessage).ConfigureAwait(jbqxkp.btadoh(0) != 0);
				// The status code is only logged, so the body is parsed whatever the status.
				Logger.Log(string.Concat(jbqxko.btadoe(21621), string.Format(jbqxko.btadoe(21560), response.StatusCode)), (ConsoleColor)jbqxkp.btadoh(4));
				string content = await response.Content.ReadAsStringAsync().ConfigureAwait(jbqxkp.btadoh(0) != 0);
				// The body goes through cuusyj before xdolyc parses it. A null parse is logged and
				// returned as is.
				string decoded = jbqxhp.cuusyj(content);
				Logger.Log(string.Concat(jbqxko.btadoe(21983), decoded, jbqxko.btadoe(22005)), (ConsoleColor)jbqxkp.btadoh(4));
				jbqxhs result = jbqxhs.xdolyc(decoded);
				if (result == null)
				{
					Logger.Log(jbqxko.btadoe(22007), (ConsoleColor)jbqxkp.btadoh(4));
				}
				return result;
			}
		}
		catch (Exception ex)
		{
			// Any occurrence of DefaultServerUrl in the exception message is replaced through
			// cuusyk before the message is logged.
			string error = jbqxhp.cuusyk(ex.Message, new Dictionary<string, string>
			{
				{ DefaultServerUrl, jbqxko.btadoe(21950) }
			});
			Logger.Log(string.Concat(jbqxko.btadoe(21845), error, jbqxko.btadoe(22005)), (ConsoleColor)jbqxkp.btadoh(4));
		}
		return null;
	}

	private static void StoreLicense(string keyCode, jbqxis license, jbqxhz request, bool isOnline)
	{
		Logger.Log(string.Concat(jbqxko.btadoe(22814), isOnline ? jbqxko.btadoe(22847) : jbqxko.btadoe(22786), jbqxko.btadoe(22827), isOnline ? jbqxko.btadoe(22222) : jbqxko.btadoe(22218), jbqxko.btadoe(22209), license.yomxvn, jbqxko.btadoe(22245)), (ConsoleColor)jbqxkp.btadoh(4));
		// Strict keys take their year count from naqktz. The expiry is now plus years times a
		// fixed day count.
		int years = jbqxhn.naqktv(keyCode) ? jbqxhn.naqktz(keyCode) : jbqxkp.btadoh(1);
		DateTime now = DateTime.UtcNow;
		DateTime expiry = now.AddDays(years * jbqxkp.btadoh(653));
		// NextOfflineCount runs before the field is reassigned, so it still reads the previous
		// record's count. The three request values copied here are the ones IsCachedLicenseValid
		// compares on later calls.
		cachedLicense = new jbqxgz(keyCode, isOnline, license.yomxvn, expiry, NextOfflineCount(isOnline))
		{
			ewuwhe = request.bwpmia,
			ewuwhf = request.bwpmib,
			ewuwhg = request.bwpmic
		};
		cachedLicense.qmowjz();
	}

	/// <summary>
	/// Checks run in a fixed order. The first failing check logs its own text and rejects the
	/// cache, so the order decides which reason gets logged.
	/// </summary>
	private static bool IsCachedLicenseValid(jbqxhz request, jbqxis license)
	{
		if (cachedLicense == null)
		{
			return jbqxkp.btadoh(0) != 0;
		}
		if (cachedLicense.wpniov)
		{
			Logger.Log(jbqxko.btadoe(22158), (ConsoleColor)jbqxkp.btadoh(4));
			return jbqxkp.btadoh(0) != 0;
		}
		if (cachedLicense.vquqoa != license.yomxvn)
		{
			Logger.Log(jbqxko.btadoe(22180), (ConsoleColor)jbqxkp.btadoh(4));
			return jbqxkp.btadoh(0) != 0;
		}
		if (cachedLicense.vquqnz != request.tqofwf)
		{
			Logger.Log(jbqxko.btadoe(22138), (ConsoleColor)jbqxkp.btadoh(4));
			return jbqxkp.btadoh(0) != 0;
		}
		if (cachedLicense.ewuwhe != request.bwpmia)
		{
			Logger.Log(jbqxko.btadoe(22047), (ConsoleColor)jbqxkp.btadoh(4));
			return jbqxkp.btadoh(0) != 0;
		}
		if (cachedLicense.ewuwhf != request.bwpmib)
		{
			Logger.Log(jbqxko.btadoe(22067), (ConsoleColor)jbqxkp.btadoh(4));
			return jbqxkp.btadoh(0) != 0;
		}
		if (cachedLicense.ewuwhg != request.bwpmic)
		{
			Logger.Log(jbqxko.btadoe(22487), (ConsoleColor)jbqxkp.btadoh(4));
			return jbqxkp.btadoh(0) != 0;
		}
		if (!cachedLicense.vquqoj)
		{
			Logger.Log(string.Concat(jbqxko.btadoe(22507), string.Format(jbqxko.btadoe(22456), cachedLicense.vquqoc)), (ConsoleColor)jbqxkp.btadoh(4));
			return jbqxkp.btadoh(0) != 0;
		}
		if (!cachedLicense.vquqoh)
		{
			Logger.Log(string.Concat(jbqxko.btadoe(22447), string.Format(jbqxko.btadoe(22359), cachedLicense.vquqob)), (ConsoleColor)jbqxkp.btadoh(4));
			return jbqxkp.btadoh(0) != 0;
		}
		Logger.Log(string.Concat(jbqxko.btadoe(22384), string.Format(jbqxko.btadoe(22359), cachedLicense.vquqob)), (ConsoleColor)jbqxkp.btadoh(4));
		return jbqxkp.btadoh(1) != 0;
	}

	private static bool IsCachedFormatCurrent()
	{
		if (cachedLicense != null)
		{
			return cachedLicense.ewuwhd == jbqxgz.typxhk;
		}
		return jbqxkp.btadoh(0) != 0;
	}

	/// <summary>
	/// An online store gives a null count, which clears any earlier offline count. An offline store
	/// adds to the previous count, with a missing count read as zero.
	/// </summary>
	private static int? NextOfflineCount(bool isOnline)
	{
		if (isOnline)
		{
			return null;
		}
		int count;
		if (cachedLicense != null)
		{
			count = cachedLicense.ewuwhh.GetValueOrDefault() + jbqxkp.btadoh(1);
		}
		else
		{
			count = jbqxkp.btadoh(1);
		}
		return count;
	}

	/// <summary>
	/// A record with no offline count never counts as having reached the limit.
	/// </summary>
	private static bool HasReachedOfflineLimit(int limit)
	{
		if (cachedLicense != null && cachedLicense.ewuwhh.HasValue)
		{
			return (cachedLicense.ewuwhh.Value < limit ? 1 : 0) == jbqxkp.btadoh(0);
		}
		return jbqxkp.btadoh(0) != 0;
	}

	static LicenseValidator()
	{
		ServerUrlVariable = jbqxko.btadoe(22330);
		DefaultServerUrl = jbqxko.btadoe(21663);
		DefaultOwner = jbqxko.btadoe(21710);
		isStrictKey = jbqxkp.btadoh(0) != 0;
	}
}
