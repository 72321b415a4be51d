/*
 * Decides whether to validate a license key and records the outcome in a cache that expires a set
 * number of days later. uoumou is the entry point: ShouldValidate filters the call,
 * RequiresServerValidationAsync sends a GET that decides whether a check is needed, and
 * ValidateWithServerAsync POSTs the license data when it is. All three share the static
 * _licenseInfo and _validationCache, which are each built lazily on first need and then reused.
 * Every HTTP call uses a fresh HttpClient with the riiiip timeout.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using IronSoftware;

namespace AlleNo.Extensions
{
	internal static class gpqfmg
	{
		/// <summary>
		/// Names an environment variable that, when set, replaces DefaultServerUrl for both the GET
		/// and the POST.
		/// </summary>
		private static readonly string ServerUrlEnvironmentVariable;

		private static readonly string DefaultServerUrl;

		private static TimeSpan _requestTimeout;

		/// <summary>
		/// Rebuilt and passed to rbtohi after every completed check, so a later call sees the
		/// newest result.
		/// </summary>
		private static gpqfmi? _validationCache;

		private static gpqfmd? _licenseInfo;

		private static readonly int CacheDays;

		public static TimeSpan riiiip
		{
			get
			{
				return _requestTimeout;
			}
			set
			{
				Logger.Log(gpqfnl.wbdrww(7010) + string.Format(gpqfnl.wbdrww(6935), value.Seconds), ConsoleColor.DarkYellow);
				// The log shows only the Seconds component of the value, but the whole TimeSpan is
				// stored.
				_requestTimeout = value;
			}
		}

		public static async Task uoumou(string licenseKey, gpqflm context)
		{
			if (!ShouldValidate(licenseKey, context))
			{
				return;
			}
			// A GET that fails or throws counts as needing validation, so any fault leads on to
			// the POST.
			bool requiresValidation = await RequiresServerValidationAsync().ConfigureAwait(false);
			if (!requiresValidation)
			{
				gpqfmd licenseInfo = _licenseInfo ?? gpqfmd.bjywsn(licenseKey, context);
				// With no server check needed, the result is cached as valid, expiring CacheDays
				// days after the current UTC time.
				_validationCache = new gpqfmi(licenseInfo, true, context.louhdw, DateTime.UtcNow.AddDays(CacheDays));
				_validationCache.rbtohi();
				return;
			}
			bool isValid = await ValidateWithServerAsync(licenseKey, context).ConfigureAwait(false);
			gpqfmd info = _licenseInfo ?? gpqfmd.bjywsn(licenseKey, context);
			// Both valid and invalid results are cached, so a failed POST is also remembered until
			// it expires.
			_validationCache = new gpqfmi(info, isValid, context.louhdw, DateTime.UtcNow.AddDays(CacheDays));
			_validationCache.rbtohi();
			if (!isValid)
			{
				Logger.Log(gpqfnl.wbdrww(6552), ConsoleColor.DarkYellow);
			}
		}

		private static bool ShouldValidate(string licenseKey, gpqflm context)
		{
			// With no debugger attached this returns false and uoumou ends before any cache or
			// network work.
			if (!Debugger.IsAttached)
			{
				Logger.Log(gpqfnl.wbdrww(6917), ConsoleColor.DarkYellow);
				return false;
			}
			if (_licenseInfo == null)
			{
				_licenseInfo = gpqfmd.bjywsn(licenseKey, context);
			}
			if (_validationCache == null)
			{
				// A null louhdw is passed as an empty string.
				_validationCache = gpqfmi.gnvdpb(context.louhdw ?? "", _licenseInfo);
			}
			// A loaded cache whose uwdpqy and hydeat flags are both false skips validation, unless
			// its stored key hydeaj differs from licenseKey.
			if (_validationCache != null && !_validationCache.uwdpqy && !_validationCache.hydeat)
			{
				return _validationCache.hydeaj != licenseKey;
			}
			return true;
		}

		private static async Task<bool> RequiresServerValidationAsync()
		{
			try
			{
				Logger.Log(gpqfnl.wbdrww(5794), ConsoleColor.DarkYellow);
				using (HttpClient client = new HttpClient())
				{
					client.Timeout = riiiip;
					string url = Environment.GetEnvironmentVariable(ServerUrlEnvironmentVariable) ?? DefaultServerUrl;
					// Three license fields are escaped and joined into the query; a missing
					// _licenseInfo or field gives an empty value.
					string query = gpqflg.itjipq(url)
						+ gpqfnl.wbdrww(5769) + Uri.EscapeDataString(_licenseInfo?.yukwig ?? "")
						+ gpqfnl.wbdrww(5723) + Uri.EscapeDataString(_licenseInfo?.dblytd ?? "")
						+ gpqfnl.wbdrww(5703) + Uri.EscapeDataString(_licenseInfo?.dblytf ?? "");
					HttpRequestMessage request = new HttpRequestMessage
					{
						Method = HttpMethod.Get,
						RequestUri = new Uri(url + query)
					};
					HttpResponseMessage response = await client.SendAsync(request).ConfigureAwait(false);
					Logger.Log(gpqfnl.wbdrww(5683) + string.Format(gpqfnl.wbdrww(5635), response.StatusCode), ConsoleColor.DarkYellow);
					if (!response.IsSuccessStatusCode)
					{
						Logger.Log(gpqfnl.wbdrww(6136), ConsoleColor.DarkYellow);
						return true;
					}
					string content = await response.Content.ReadAsStringAsync().ConfigureAwait(false);
					Logger.Log(gpqfnl.wbdrww(6049) + content + gpqfnl.wbdrww(6018), ConsoleColor.DarkYellow);
					// An empty body or one equal to a fixed marker string means validation is
					// required; any other body means it is not.
					if (string.IsNullOrEmpty(content) || content == gpqfnl.wbdrww(6020))
					{
						Logger.Log(gpqfnl.wbdrww(5987), ConsoleColor.DarkYellow);
						return true;
					}
					Logger.Log(gpqfnl.wbdrww(5218), ConsoleColor.DarkYellow);
					return false;
				}
			}
			catch (Exception ex)
			{
				// Replaces the default server URL inside the exception text before the message is
				// logged.
				string message = gpqflg.itjipp(ex.Message, new Dictionary<string, string>
				{
					{ DefaultServerUrl, gpqfnl.wbdrww(5181) }
				});
				Logger.Log(gpqfnl.wbdrww(5138) + message + gpqfnl.wbdrww(6018), ConsoleColor.DarkYellow);
				return true;
			}
		}

		private static async Task<bool> ValidateWithServerAsync(string licenseKey, gpqflm context)
		{
			if (_licenseInfo == null)
			{
				_licenseInfo = gpqfmd.bjywsn(licenseKey, context);
			}
			try
			{
				Logger.Log(gpqfnl.wbdrww(11944), ConsoleColor.DarkYellow);
				using (HttpClient client = new HttpClient())
				{
					client.Timeout = riiiip;
					// The body is the license info serialized by jauhia(false).
					HttpContent content = new StringContent(_licenseInfo.jauhia(false), Encoding.UTF8, gpqfnl.wbdrww(11610));
					string url = Environment.GetEnvironmentVariable(ServerUrlEnvironmentVariable) ?? DefaultServerUrl;
					HttpRequestMessage request = new HttpRequestMessage
					{
						Method = HttpMethod.Post,
						RequestUri = new Uri(url),
						Content = content
					};
					HttpResponseMessage response = await client.SendAsync(request).ConfigureAwait(false);
					Logger.Log(gpqfnl.wbdrww(11595) + string.Format(gpqfnl.wbdrww(11547), response.StatusCode), ConsoleColor.DarkYellow);
					if (!response.IsSuccessStatusCode)
					{
						Logger.Log(gpqfnl.wbdrww(10993), ConsoleColor.DarkYellow);
						return false;
					}
					// Any success status counts as valid; the response body is never read.
					return true;
				}
			}
			catch (Exception ex)
			{
				string message = gpqflg.itjipp(ex.Message, new Dictionary<string, string>
				{
					{ DefaultServerUrl, gpqfnl.wbdrww(10938) }
				});
				Logger.Log(gpqfnl.wbdrww(10927) + message + gpqfnl.wbdrww(10836), ConsoleColor.DarkYellow);
				// Any exception, including a timeout, gives an invalid result.
				return false;
			}
		}

		/// <summary>
		/// Fills in the constant strings and numbers before any member runs.
		/// </summary>
		static gpqfmg()
		{
			ServerUrlEnvironmentVariable = gpqfnl.wbdrww(6257);
			DefaultServerUrl = gpqfnl.wbdrww(6255);
			_requestTimeout = TimeSpan.FromSeconds(gpqfnm.wbdrxc(4));
			CacheDays = gpqfnm.wbdrwz(23);
		}
	}
}
