using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using Newtonsoft.Json;
using IronSoftware;

namespace AlleNo.Extensions;

internal static partial class nknuuj
{
	private static readonly string endpointVariableName = nknuvr.gpkltt(16795);

	private static readonly string defaultEndpoint = nknuvr.gpkltt(16885);

	private static nknuum cachedRecord;

	private static nknuti deviceInfo;

	private static readonly int validityDays = nknuvs.gpkltw(12);

	/// <summary>
	/// One shared client, so the timeout applies to every query and registration request.
	/// </summary>
	private static readonly HttpClient httpClient = new HttpClient
	{
		Timeout = TimeSpan.FromSeconds(nknuvs.gpkltz(5))
	};

	public static async Task liucjx(string licenseKey, nknutt settings)
	{
		if (!ShouldValidate(licenseKey, settings))
		{
			return;
		}
		(bool needsRegistration, string reading) = await QueryAsync().ConfigureAwait(false);
		if (!needsRegistration)
		{
			nknuti info = deviceInfo ?? nknuti.nvuajp(licenseKey, settings);
			DateTime utcNow = DateTime.UtcNow;
			// The record expires validityDays after the current UTC time.
			cachedRecord = new nknuum(info, true, settings.xobmmk, utcNow.AddDays(validityDays), reading);
			cachedRecord.naelqy();
			return;
		}
		(bool valid, string token) = await RegisterAsync(licenseKey, settings).ConfigureAwait(false);
		nknuti registeredInfo = deviceInfo ?? nknuti.nvuajp(licenseKey, settings);
		DateTime registeredAt = DateTime.UtcNow;
		cachedRecord = new nknuum(registeredInfo, valid, settings.xobmmk, registeredAt.AddDays(validityDays), token);
		cachedRecord.naelqy();
		if (!valid)
		{
			Logger.Log(nknuvr.gpkltt(16676), ConsoleColor.Red);
		}
	}

	private static bool ShouldValidate(string licenseKey, nknutt settings)
	{
		if (!liucjz())
		{
			Logger.Log(nknuvr.gpkltt(16486), ConsoleColor.Red);
			return false;
		}
		// Device details are built once and reused by both requests; later calls fall back to
		// building them only if this is still null.
		if (deviceInfo == null)
		{
			deviceInfo = nknuti.nvuajp(licenseKey, settings);
		}
		if (cachedRecord == null)
		{
			cachedRecord = nknuum.wrefnf(settings.xobmmk ?? "", deviceInfo);
		}
		if (cachedRecord != null && cachedRecord.oemipf && !cachedRecord.oemipg)
		{
			// A cached record that passes both flag checks skips the remote call only while it
			// belongs to the same key; a different key forces a new check.
			return cachedRecord.oemiow != licenseKey;
		}
		return true;
	}

	private static async Task<(bool, string)> QueryAsync()
	{
		try
		{
			Logger.Log(nknuvr.gpkltt(16646), ConsoleColor.Red);
			// The environment variable overrides the endpoint; only a missing variable (null)
			// falls back to the default, so an empty value is used as it is.
			string environmentVariable = Environment.GetEnvironmentVariable(endpointVariableName);
			if (environmentVariable == null)
			{
				environmentVariable = defaultEndpoint;
			}
			string endpoint = environmentVariable;
			string query = string.Concat(new string[]
			{
				nknusk.tiwnuw(endpoint),
				nknuvr.gpkltt(16737),
				Uri.EscapeDataString(deviceInfo?.wreptr ?? ""),
				nknuvr.gpkltt(16749),
				Uri.EscapeDataString(deviceInfo?.lemjpi ?? ""),
				nknuvr.gpkltt(16729),
				Uri.EscapeDataString(deviceInfo?.lemjpk ?? "")
			});
			HttpRequestMessage request = new HttpRequestMessage
			{
				Method = HttpMethod.Get,
				RequestUri = new Uri(endpoint + query)
			};
			HttpResponseMessage response = await httpClient.SendAsync(request).ConfigureAwait(false);
			if (!response.IsSuccessStatusCode)
			{
				Logger.Log(nknuvr.gpkltt(16709), ConsoleColor.Red);
				// Every query failure (bad status, empty or rejected body, exception) reports
				// registration as needed, so callers fall through to RegisterAsync rather than
				// treating the key as known.
				return (true, null);
			}
			string content = await response.Content.ReadAsStringAsync().ConfigureAwait(false);
			if (string.IsNullOrEmpty(content) || content == nknuvr.gpkltt(24306))
			{
				Logger.Log(nknuvr.gpkltt(24317), ConsoleColor.Red);
				return (true, null);
			}
			// A non-empty body counts as "already known" even when it deserialises to null; the
			// reading is then null and no registration follows.
			Logger.Log(nknuvr.gpkltt(24260), ConsoleColor.Red);
			string reading = JsonConvert.DeserializeObject<nknusl>(content)?.lwxhvj;
			return (false, reading);
		}
		catch (Exception ex)
		{
			string message = nknusk.tiwnuv(ex.Message, new Dictionary<string, string>
			{
				{
					defaultEndpoint,
					nknuvr.gpkltt(24083)
				}
			});
			Logger.Log(nknuvr.gpkltt(24068) + message + nknuvr.gpkltt(24134), ConsoleColor.Red);
			return (true, null);
		}
	}

	private static async Task<(bool, string)> RegisterAsync(string licenseKey, nknutt settings)
	{
		if (deviceInfo == null)
		{
			deviceInfo = nknuti.nvuajp(licenseKey, settings);
		}
		try
		{
			Logger.Log(nknuvr.gpkltt(24132), ConsoleColor.Red);
			HttpContent content = new StringContent(deviceInfo.mrwjdf(false), Encoding.UTF8, nknuvr.gpkltt(24495));
			string environmentVariable = Environment.GetEnvironmentVariable(endpointVariableName);
			if (environmentVariable == null)
			{
				environmentVariable = defaultEndpoint;
			}
			string requestUri = environmentVariable;
			HttpRequestMessage request = new HttpRequestMessage
			{
				Method = HttpMethod.Post,
				RequestUri = new Uri(requestUri),
				Content = content
			};
			HttpResponseMessage response = await httpClient.SendAsync(request).ConfigureAwait(false);
			Logger.Log(nknuvr.gpkltt(24476) + string.Format(nknuvr.gpkltt(24556), response.StatusCode), ConsoleColor.Red);
			if (!response.IsSuccessStatusCode)
			{
				Logger.Log(nknuvr.gpkltt(24518), ConsoleColor.Red);
				// A failed registration returns not-valid; the caller still caches that record
				// with a full expiry and logs an error.
				return (false, null);
			}
			string body = await response.Content.ReadAsStringAsync().ConfigureAwait(false);
			string reading = JsonConvert.DeserializeObject<nknusl>(body)?.lwxhvj;
			return (true, reading);
		}
		catch (Exception ex)
		{
			string message = nknusk.tiwnuv(ex.Message, new Dictionary<string, string>
			{
				{
					defaultEndpoint,
					nknuvr.gpkltt(24335)
				}
			});
			Logger.Log(nknuvr.gpkltt(24416) + message + nknuvr.gpkltt(23717), ConsoleColor.Red);
			// Exceptions are logged with the default endpoint replaced in the message, so that
			// address does not appear in the log.
			return (false, null);
		}
	}
}
