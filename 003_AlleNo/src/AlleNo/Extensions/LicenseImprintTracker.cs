/*
 * Decides whether to report this machine's imprint to a remote license service, and records the
 * outcome in a static cached session. TrackAsync first asks ShouldTrack, which builds the imprint
 * and loads the cached session when they are missing. NeedsRegistrationAsync then sends a GET with
 * the imprint's host name and root folder. If the service already knows the imprint, the session
 * is saved as found. Otherwise RegisterImprintAsync POSTs the imprint as JSON, and the session is
 * saved with that call's result. The imprint and cachedSession fields are shared by all calls and
 * stay set for the life of the process.
 */
using System;
using System.Diagnostics;
using System.Net.Http;
using System.Threading.Tasks;

#nullable enable
namespace AlleNo.Extensions
{
	internal static class LicenseImprintTracker
	{
		/// <summary>
		/// Address of the imprint service
		/// </summary>
		private static readonly string ImprintEndpoint = @"https://license.example/api/";

		/// <summary>
		/// HTTP Request timeout
		/// </summary>
		public static TimeSpan RequestTimeout
		{
			get { return requestTimeout; }
			// Both requests read this value each time they create their HttpClient, so a change
			// applies to the next request.
			set
			{
				IronSoftware.Logger.Log($"HTTP request timeout set to {value.Seconds} seconds", ConsoleColor.Blue);
				requestTimeout = value;
			}
		}
		private static TimeSpan requestTimeout = TimeSpan.FromSeconds(tarhnv.ewqdjx(4));

		/// <summary>
		/// Internal object that recorded the Unique values in this session
		/// </summary>
		private static tarhmm? cachedSession = null;

		/// <summary>
		/// Value object of Imprint which include unique values such as Machine host name and Root folder
		/// </summary>
		private static tarhmp? imprint = null;

		/// <summary>
		/// Number of days the session data is cached
		/// </summary>
		private static readonly int CacheDays = tarhnv.ewqdju(23);

		/// <summary>
		/// Once ShouldTrack passes, a fresh tarhmm replaces cachedSession on every path, and its
		/// expiry is set to CacheDays from now in UTC.
		/// </summary>
		public static async Task TrackAsync(string licenseKey, tarhlw settings)
		{
			if (!ShouldTrack(licenseKey, settings))
				return;

			bool needsRegistration = await NeedsRegistrationAsync();

			if (!needsRegistration)
			{
				// The service already holds data for this imprint, so the session is stored as
				// found without posting anything.
				cachedSession = new tarhmm(imprint ?? tarhmp.bniypy(licenseKey, settings), true, settings.slknvt, DateTime.UtcNow.AddDays(CacheDays));
				cachedSession.fnlawf();
				return;
			}

			bool isDataFound = await RegisterImprintAsync(licenseKey, settings);

			cachedSession = new tarhmm(imprint ?? tarhmp.bniypy(licenseKey, settings), isDataFound, settings.slknvt, DateTime.UtcNow.AddDays(CacheDays));
			cachedSession.fnlawf();

			if (!isDataFound)
				IronSoftware.Logger.Log(@"Sorry, but we could not find a license key associated with the input. Please confirm that your project has IronPDF installed and then replace YOUR-LICENSE-KEY-GOES-HERE with a valid license key. DateStamp(NET-570)", ConsoleColor.Blue);
		}

		/// <summary>
		/// Builds imprint and cachedSession only when they are null, so later calls reuse them.
		/// Tracking is skipped only when the cached session has xuuqjr true, xuuqjs false and the
		/// same wbmlkc. For example, a cached wbmlkc of "A" with key "A" returns false, while key
		/// "B" returns true.
		/// </summary>
		private static bool ShouldTrack(string licenseKey, tarhlw settings)
		{
			if (Debugger.IsAttached == false)
			{
				// Only run while a debugger is attached.
				IronSoftware.Logger.Log(@"Development license is missing?", ConsoleColor.Blue);
				return false;
			}
			if (imprint == null)
			{
				imprint = tarhmp.bniypy(licenseKey, settings);
			}
			if (cachedSession == null)  // Check if cached version is NULL
			{
				// A null slknvt is passed as an empty string.
				cachedSession = tarhmm.unsmdu(settings.slknvt ?? "", imprint);
			}

			if (cachedSession != null)
			{
				if (cachedSession.xuuqjr && !cachedSession.xuuqjs)
				{
					return cachedSession.wbmlkc != licenseKey;
				}
			}
			return true;
		}

		/// <summary>
		/// Asks the service whether this machine imprint is already known
		/// </summary>
		/// <returns>True when nothing is known for this imprint or the request failed</returns>
		private static async Task<bool> NeedsRegistrationAsync()
		{
			try
			{
				IronSoftware.Logger.Log(@"Starting HttpClient", ConsoleColor.Blue);
				using (HttpClient client = new HttpClient())
				{
					client.Timeout = RequestTimeout;

					string qs = @"Imprint?";
					// Both values are percent-escaped, so a host name of "my pc" is sent as
					// "my%20pc". A null imprint or field is sent as an empty value.
					qs += @"MachineHostname=" + Uri.EscapeDataString(imprint?.fdcsvu ?? "") + @"&RootFolder=" + Uri.EscapeDataString(imprint?.afccfl ?? "");
					var request = new HttpRequestMessage
					{
						Method = HttpMethod.Get,
						RequestUri = new Uri(ImprintEndpoint + qs)
					};

					// When RequestTimeout is exceeded, HttpClient throws, and the catch below
					// turns that into true.
					var response = await client.SendAsync(request);

					IronSoftware.Logger.Log($"HTTP response status code: {response.StatusCode}", ConsoleColor.Blue);
					if (!response.IsSuccessStatusCode)
					{
						IronSoftware.Logger.Log(@"Unable to retrieve any license key with the given information.", ConsoleColor.Blue);
						return true;
					}

					var content = await response.Content.ReadAsStringAsync();
					IronSoftware.Logger.Log($"Request Content: {content} DateStamp(NET-513)", ConsoleColor.Blue);

					if (string.IsNullOrEmpty(content) || content == @"null")
					{
						IronSoftware.Logger.Log(@"User content is NULL/Empty. DateStamp(NET-584)", ConsoleColor.Blue);
						return true;
					}
					IronSoftware.Logger.Log(@"Found relevant CacheDate and returning false DateStamp(NET-793)", ConsoleColor.Blue);
					return false;
				}
			}
			catch (Exception ex)
			{
				IronSoftware.Logger.Log($"DateStamp(NET-681) | Http Request failed: {ex.Message} DateStamp(NET-513)", ConsoleColor.Blue);
				return true;
			}
		}

		/// <summary>
		/// Returns true only when the POST gets a success status code. The response body is never
		/// read. Failure statuses and exceptions return false, which TrackAsync stores as the
		/// session's found flag.
		/// </summary>
		private static async Task<bool> RegisterImprintAsync(string licenseKey, tarhlw settings)
		{
			if (imprint == null)
			{
				imprint = tarhmp.bniypy(licenseKey, settings);
			}
			HttpContent? content = null;

			try
			{
				IronSoftware.Logger.Log(@"Starting HttpClient DateStamp(NET-789)", ConsoleColor.Blue);
				using (HttpClient client = new HttpClient())
				{
					client.Timeout = RequestTimeout;

					// The imprint is serialised by njmqiu(false) and sent as UTF-8 JSON.
					content = new StringContent(imprint.njmqiu(false), System.Text.Encoding.UTF8, @"application/json");

					var request = new HttpRequestMessage
					{
						Method = HttpMethod.Post,
						RequestUri = new Uri(ImprintEndpoint),
						Content = content
					};

					var response = await client.SendAsync(request);

					IronSoftware.Logger.Log($"HTTP response status code: {response.StatusCode}", ConsoleColor.Blue);
					if (!response.IsSuccessStatusCode)
					{
						IronSoftware.Logger.Log(@"HTTP request failed. DateStamp(NET-624)", ConsoleColor.Blue);
						return false;
					}
				}
			}
			catch (Exception ex)
			{
				IronSoftware.Logger.Log($"Http Request failed: {ex.Message} DateStamp(NET-637)", ConsoleColor.Blue);
				return false;
			}
			return true;
		}
	}
}
