/*
 * Checks a license key for a product, either against a remote server or against a license record
 * held in a static field. dpfhdp drives the whole check. It first builds a request from the key,
 * then accepts early if the cached record still matches that request. Otherwise it calls dpfhdr,
 * which does the HTTP round trip, and turns the reply into either a LicensingException or a new
 * cached record. When the server gives no reply, a counter of offline acceptances kept in that
 * record decides whether the key is still accepted. The helpers read the static fields isTrialKey
 * and cachedLicense, so dpfhdp must set them first.
 */
#nullable enable
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;
using IronSoftware.Exceptions;

namespace AlleNo.Extensions
{
	internal static class jhehzw
	{
		internal static bool dpfhdp(string? licenseKey, jheibq product)
		{
			// Keys matched by xiwull are accepted at once: no cache, request or network call is
			// touched.
			if (jheiaj.xiwull(licenseKey))
			{
				return jheidn.nbvwjx(1) != 0;
			}
			// Stored in the static field before any other step, because BuildOfflineMessage reads
			// it to pick its wording.
			jhehzw.isTrialKey = jheiaj.xiwulk(licenseKey);
			bool flag = jheiaj.xiwulm(licenseKey);
			if (!jheial.yppgtk() && !jhehzw.isTrialKey)
			{
				return jheidn.nbvwjx(1) != 0;
			}
			// The cached record is loaded only once, on the first call. Later calls reuse the
			// in-memory record until CacheLicense replaces it.
			if (jhehzw.cachedLicense == null)
			{
				jhehzw.cachedLicense = jheibl<jhehzv>.gnftqn(product.uxucfs, "");
			}
			// A null product name or key is turned into an empty string before it goes to hjwiwr
			// and tbcvix.
			string productName = product.uxucfs;
			if (productName == null)
			{
				productName = "";
			}
			string? text = licenseKey;
			if (licenseKey == null)
			{
				text = "";
			}
			jheici stored = jheici.tbcvix(productName, jheibi.hjwiwr(text, product));
			// The request takes eyirae from the stored entry when one is found, and null
			// otherwise.
			jheiav request = jheiav.vimmef<jhehzv>(licenseKey, (stored != null) ? stored.eyirae : null);
			if (jhehzw.IsCacheValid(request, product))
			{
				// On a cache hit, the server is skipped unless flag is set and the cached state is
				// not the default one. In that case it logs and falls through to the online check.
				if (!flag || jhehzw.IsCacheStateDefault())
				{
					return jheidn.nbvwjx(1) != 0;
				}
				IronSoftware.Logger.Log(jheidm.nbvwju(28287) + product.uxucfs + jheidm.nbvwju(27956), (ConsoleColor)jheidn.nbvwjx(4));
			}
			IronSoftware.Logger.Log(jheidm.nbvwju(27971) + product.uxucfs + jheidm.nbvwju(27956), (ConsoleColor)jheidn.nbvwjx(4));
			// Calling .Result blocks this thread until the request finishes. dpfhdr catches every
			// exception, so a network failure shows up here as null rather than as a throw.
			jheiao? licenseResponse = jhehzw.dpfhdr(request).Result;
			if (licenseResponse == null)
			{
				// With no server reply, trial keys fail at once. Keys with flag set fail once the
				// stored offline count reaches the limit. Any other key is cached as an offline
				// acceptance, which bumps the counter.
				if (jhehzw.isTrialKey)
				{
					throw new LicensingException(jhehzw.BuildOfflineMessage(product));
				}
				if (flag && jhehzw.HasReachedOfflineLimit(jheidn.nbvwjx(6)))
				{
					throw new LicensingException(jheiad.xtciyo(product, null));
				}
				if (jheiaj.xiwuln(licenseKey))
				{
					string location = product.uxucfy;
					string helpText = jhehzw.HelpText;
					Console.ForegroundColor = (ConsoleColor)jheidn.nbvwjx(34);
					Console.WriteLine(jheiad.xtciyr(location, helpText));
					Console.ResetColor();
				}
				jhehzw.CacheLicense(licenseKey, product, request, jheidn.nbvwjx(0) != 0);
				return jheidn.nbvwjx(1) != 0;
			}
			// Only an explicit false rejects the key. A null or true value passes this check.
			bool? recognized = licenseResponse.wnwxlk;
			if (recognized != null && !recognized.GetValueOrDefault())
			{
				string message = jheiad.xtciym(product, licenseResponse.wnwxlj);
				throw new LicensingException(message);
			}
			if (jhehzw.isTrialKey)
			{
				// Trial keys are held to a stricter rule: wnwxli must be explicitly true, so null
				// throws here as well.
				recognized = licenseResponse.wnwxli;
				if (recognized == null || !recognized.GetValueOrDefault())
				{
					string message2 = jheiad.xtciym(product, licenseResponse.wnwxlj);
					throw new LicensingException(message2);
				}
			}
			if (licenseResponse.wnwxlm)
			{
				string message3 = jheiad.xtciyn(product, licenseResponse.wnwxlj);
				throw new LicensingException(message3);
			}
			// When there is no limitation text, the message falls back to FallbackText.
			if (flag && licenseResponse.wnwxln)
			{
				jheibd? limitations = licenseResponse.wnwxlo;
				string? value;
				if (limitations == null)
				{
					value = null;
				}
				else
				{
					value = limitations.jcfpcq;
				}
				if (value == null)
				{
					value = jhehzw.FallbackText;
				}
				string message4 = jheiad.xtciyp(product.uxucfs, value, licenseResponse.wnwxlj);
				throw new LicensingException(message4);
			}
			// Only a server reply that passes every check is cached as online.
			jhehzw.CacheLicense(licenseKey, product, request, jheidn.nbvwjx(1) != 0);
			return jheidn.nbvwjx(1) != 0;
		}

		private static string BuildOfflineMessage(jheibq product)
		{
			// Only some slots are filled. string.Concat treats the null slots as empty, so they
			// add nothing to the message.
			string[] array = new string[jheidn.nbvwjx(11)];
			array[jheidn.nbvwjx(0)] = jheidm.nbvwju(27419);
			array[jheidn.nbvwjx(1)] = (jhehzw.isTrialKey ? jheidm.nbvwju(27449) : jheidm.nbvwju(27408));
			array[jheidn.nbvwjx(5)] = jheidm.nbvwju(27470);
			array[jheidn.nbvwjx(6)] = product.uxucfs;
			array[jheidn.nbvwjx(7)] = jheidm.nbvwju(27501);
			int num = jheidn.nbvwjx(8);
			string version = product.uxucfw;
			if (version == null)
			{
				version = jhehzw.FallbackText;
			}
			array[num] = version;
			array[jheidn.nbvwjx(4)] = jheidm.nbvwju(27204);
			return string.Concat(array);
		}

		/// <summary>
		/// Sends the request as a GET and parses the reply body. It returns null when the reply
		/// cannot be parsed or when any exception is thrown.
		/// </summary>
		internal static async Task<jheiao?> dpfhdr(jheiav request)
		{
			try
			{
				using (HttpClient client = new HttpClient())
				{
					client.Timeout = TimeSpan.FromSeconds(jheidn.nbvka(4));
					// The environment variable, when it is set, overrides the built-in server URL.
					string baseUrl = Environment.GetEnvironmentVariable(jhehzw.ServerVariableName);
					if (baseUrl == null)
					{
						baseUrl = jhehzw.DefaultServerUrl;
					}
					// The full address is the base URL, followed by yppgtv's text for that base,
					// followed by the request's own query.
					string query = jheial.yppgtv(baseUrl) + request.vimmeh();
					HttpRequestMessage message = new HttpRequestMessage
					{
						Method = HttpMethod.Get,
						RequestUri = new Uri(baseUrl + query)
					};
					HttpResponseMessage response = await client.SendAsync(message).ConfigureAwait(jheidn.nbvwjx(0) != 0);
					IronSoftware.Logger.Log(jheidm.nbvwju(26484) + string.Format(jheidm.nbvwju(26584), response.StatusCode), (ConsoleColor)jheidn.nbvwjx(4));
					string body = await response.Content.ReadAsStringAsync().ConfigureAwait(jheidn.nbvwjx(0) != 0);
					// The body goes through yppgtt before it is parsed. A null parse result is
					// logged and then returned as null.
					string json = jheial.yppgtt(body);
					jheiao? result = jheiao.yqcowl(json);
					if (result == null)
					{
						IronSoftware.Logger.Log(jheidm.nbvwju(26148), (ConsoleColor)jheidn.nbvwjx(4));
					}
					return result;
				}
			}
			catch (Exception ex)
			{
				// Before logging, the exception message is passed through yppgtu with a mapping
				// that replaces the default server URL. The exception is swallowed.
				string error = jheial.yppgtu(ex.Message, new Dictionary<string, string>
				{
					{ jhehzw.DefaultServerUrl, jheidm.nbvwju(26268) }
				});
				IronSoftware.Logger.Log(jheidm.nbvwju(26281) + error + jheidm.nbvwju(26346), (ConsoleColor)jheidn.nbvwjx(4));
			}
			return null;
		}

		/// <summary>
		/// Logs the outcome, works out an expiry date, and replaces the static record with a new
		/// one built from the request, then calls gnftqp on it.
		/// </summary>
		private static void CacheLicense(string? licenseKey, jheibq product, jheiav request, bool isOnline)
		{
			string[] parts = new string[jheidn.nbvwjx(11)];
			parts[jheidn.nbvwjx(0)] = jheidm.nbvwju(27232);
			parts[jheidn.nbvwjx(1)] = (isOnline ? jheidm.nbvwju(27285) : jheidm.nbvwju(27264));
			parts[jheidn.nbvwjx(5)] = jheidm.nbvwju(27311);
			parts[jheidn.nbvwjx(6)] = (isOnline ? jheidm.nbvwju(27322) : jheidm.nbvwju(27326));
			parts[jheidn.nbvwjx(7)] = jheidm.nbvwju(27317);
			parts[jheidn.nbvwjx(8)] = product.uxucfs;
			parts[jheidn.nbvwjx(4)] = jheidm.nbvwju(27334);
			IronSoftware.Logger.Log(string.Concat(parts), (ConsoleColor)jheidn.nbvwjx(4));
			// Trial keys take their day multiplier from xiwulq. All other keys use a fixed factor.
			int num = (jheiaj.xiwulk(licenseKey) ? jheiaj.xiwulq(licenseKey) : jheidn.nbvwjx(1));
			DateTime utcNow = DateTime.UtcNow;
			DateTime d = utcNow.AddDays((double)(num * jheidn.nbvwjx(646)));
			// The three request fields are copied so that IsCacheValid can compare them on the
			// next call.
			jhehzw.cachedLicense = new jhehzv(licenseKey, isOnline, product.uxucfs, d, jhehzw.NextOfflineCount(isOnline))
			{
				apqnlf = request.wwtjgs,
				apqnlg = request.wwtjgt,
				apqnlh = request.wwtjgu
			};
			jhehzw.cachedLicense.gnftqp();
		}

		/// <summary>
		/// Runs the checks in a fixed order. The first check that fails logs its own message and
		/// rejects, so the order decides which reason gets reported.
		/// </summary>
		private static bool IsCacheValid(jheiav request, jheibq product)
		{
			if (jhehzw.cachedLicense == null)
			{
				return jheidn.nbvwjx(0) != 0;
			}
			if (!jhehzw.cachedLicense.sjccvm)
			{
				IronSoftware.Logger.Log(jheidm.nbvwju(27359), (ConsoleColor)jheidn.nbvwjx(4));
				return jheidn.nbvwjx(0) != 0;
			}
			if (jhehzw.cachedLicense.sjccve != product.uxucfs)
			{
				IronSoftware.Logger.Log(jheidm.nbvwju(27368), (ConsoleColor)jheidn.nbvwjx(4));
				return jheidn.nbvwjx(0) != 0;
			}
			if (jhehzw.cachedLicense.sjccvd != request.wwtjgw)
			{
				IronSoftware.Logger.Log(jheidm.nbvwju(26886), (ConsoleColor)jheidn.nbvwjx(4));
				return jheidn.nbvwjx(0) != 0;
			}
			if (jhehzw.cachedLicense.apqnlf != request.wwtjgs)
			{
				IronSoftware.Logger.Log(jheidm.nbvwju(26915), (ConsoleColor)jheidn.nbvwjx(4));
				return jheidn.nbvwjx(0) != 0;
			}
			if (jhehzw.cachedLicense.apqnlg != request.wwtjgt)
			{
				IronSoftware.Logger.Log(jheidm.nbvwju(26989), (ConsoleColor)jheidn.nbvwjx(4));
				return jheidn.nbvwjx(0) != 0;
			}
			if (jhehzw.cachedLicense.apqnlh != request.wwtjgu)
			{
				IronSoftware.Logger.Log(jheidm.nbvwju(27009), (ConsoleColor)jheidn.nbvwjx(4));
				return jheidn.nbvwjx(0) != 0;
			}
			if (jhehzw.cachedLicense.sjccvn)
			{
				IronSoftware.Logger.Log(jheidm.nbvwju(27043) + string.Format(jheidm.nbvwju(27077), jhehzw.cachedLicense.sjccvg), (ConsoleColor)jheidn.nbvwjx(4));
				return jheidn.nbvwjx(0) != 0;
			}
			if (jhehzw.cachedLicense.sjccvl)
			{
				IronSoftware.Logger.Log(jheidm.nbvwju(27116) + string.Format(jheidm.nbvwju(27122), jhehzw.cachedLicense.sjccvf), (ConsoleColor)jheidn.nbvwjx(4));
				return jheidn.nbvwjx(0) != 0;
			}
			IronSoftware.Logger.Log(jheidm.nbvwju(26649) + string.Format(jheidm.nbvwju(27122), jhehzw.cachedLicense.sjccvf), (ConsoleColor)jheidn.nbvwjx(4));
			return jheidn.nbvwjx(1) != 0;
		}

		/// <summary>
		/// With no cached record, this returns the same fallback value that IsCacheValid returns on
		/// a miss.
		/// </summary>
		private static bool IsCacheStateDefault()
		{
			if (jhehzw.cachedLicense != null)
			{
				return jhehzw.cachedLicense.apqnle == jhehzv.klysml;
			}
			return jheidn.nbvwjx(0) != 0;
		}

		/// <summary>
		/// Online records carry no count, so each server acceptance clears the offline counter.
		/// Offline records store the previous count plus a step, or a starting value when there was
		/// no previous count.
		/// </summary>
		private static int? NextOfflineCount(bool isOnline)
		{
			if (isOnline)
			{
				return default(int?);
			}
			int? num = (jhehzw.cachedLicense == null) ? null : jhehzw.cachedLicense.apqnli;
			if (num == null)
			{
				return new int?(jheidn.nbvwjx(1));
			}
			return new int?(jhehzw.cachedLicense!.apqnli.GetValueOrDefault() + jheidn.nbvwjx(1));
		}

		/// <summary>
		/// Only a stored count is compared against the limit. With no record, or a null count, the
		/// fallback value is returned.
		/// </summary>
		private static bool HasReachedOfflineLimit(int limit)
		{
			if (jhehzw.cachedLicense != null && jhehzw.cachedLicense.apqnli != null)
			{
				return (jhehzw.cachedLicense.apqnli.Value < limit ? 1 : 0) == jheidn.nbvwjx(0);
			}
			return jheidn.nbvwjx(0) != 0;
		}

		private const int MaxOfflineAttempts = 3;

		private static readonly string ServerVariableName = jheidm.nbvwju(26732);

		private static readonly string DefaultServerUrl = jheidm.nbvwju(26833);

		private static readonly string FallbackText = jheidm.nbvwju(26443);

		private static readonly string HelpText = jheidm.nbvwju(26769);

		/// <summary>
		/// Shared by every call in the process. It is read and replaced without any locking.
		/// </summary>
		private static jhehzv? cachedLicense;

		private static bool isTrialKey = jheidn.nbvwjx(0) != 0;
	}
}
