/*
 * Decides whether a license key may be used, returning true or throwing a licensing exception.
 * Validate is the entry point: full and exempt keys pass at once, and non-trial keys on machines
 * not flagged as developer machines also pass. Otherwise a cached outcome is checked against the
 * current product, key, machine and project, and the licensing server is queried with Polly
 * retries when the cache does not settle it. The static _cache is loaded lazily by Validate and
 * replaced by SaveCache after each server attempt. The offline-limit and verification helpers read
 * _cache, so they depend on Validate having loaded it first.
 */
using System;
using System.Diagnostics;
using System.Net.Http;
using System.Threading.Tasks;
using Polly;
using Polly.Retry;

namespace AlleNo.Extensions
{
	/// <summary>
	/// Validates trial and evaluation keys against the licensing server and keeps a local cache of the outcome.
	/// </summary>
	internal static class TrialLicenseValidator
	{
		/// <summary>
		/// Evaluation keys may run without a server answer only while the stored offline count is
		/// below this limit.
		/// </summary>
		private const int OfflineRunLimit = 3;
		private const int MaxRetries = 3;
		private const int FirstRetrySeconds = 2;
		private const int SecondRetrySeconds = 5;
		private const int LaterRetrySeconds = 10;
		private const double JitterFactor = 0.25;

		private static readonly string ServerUrlVariable;
		private static readonly string DefaultServerUrl;
		private static readonly string DefaultContact;
		private static readonly string ExemptNotice;
		private static TrialCache _cache;
		private static bool _isTrialKey;
		private static readonly Random Jitter;
		private static readonly HttpClient Http;

		static TrialLicenseValidator()
		{
			ServerUrlVariable = StringTable.Get(5582);
			DefaultServerUrl = StringTable.Get(4668);
			DefaultContact = StringTable.Get(5551);
			ExemptNotice = StringTable.Get(4732);
			_isTrialKey = false;
			Jitter = new Random();
			Http = new HttpClient { Timeout = TimeSpan.FromSeconds(ConstantTable.Double(5)) };
		}

		/// <summary>
		/// Picks a base of 2, 5 or 10 seconds by attempt number, then scales it by a randomized
		/// factor. For example, attempt 2 waits 5 seconds times that factor, and attempts 3 and
		/// later use 10.
		/// </summary>
		private static TimeSpan GetRetryDelay(int attempt)
		{
			int baseSeconds;
			if (attempt == 1)
				baseSeconds = FirstRetrySeconds;
			else if (attempt == 2)
				baseSeconds = SecondRetrySeconds;
			else
				baseSeconds = LaterRetrySeconds;

			// NextDouble lies in [0, 1), so the added jitter ranges from zero up to, but not
			// including, the table factor.
			double jitter = ConstantTable.Double(4) * Jitter.NextDouble();
			double delaySeconds = baseSeconds * (ConstantTable.Double(3) + jitter);
			return TimeSpan.FromSeconds(delaySeconds);
		}

		/// <summary>
		/// Never returns false. Every rejection is a LicensingException, so callers only need to
		/// handle the exception.
		/// </summary>
		internal static bool Validate(string licenseKey, ProductInfo product)
		{
			if (LicenseKeyRules.IsFullLicenseKey(licenseKey) || LicenseKeyRules.IsExemptKey(licenseKey))
				return true;

			// Kept in a static field because BuildStatusLine reads it to choose its wording.
			_isTrialKey = LicenseKeyRules.IsTrialKey(licenseKey);
			bool isEvaluation = LicenseKeyRules.IsEvaluationKey(licenseKey);

			// On a machine not flagged as a developer machine, only trial keys go on to be
			// checked, so evaluation keys pass there.
			if (!LicensingEnvironment.IsDeveloperMachine() && !_isTrialKey)
				return true;

			// Loaded once per process. Later calls reuse it or the replacement written by
			// SaveCache.
			if (_cache == null)
				_cache = SettingsStore<TrialCache>.Load(product.Name, "");

			string productName = product.Name ?? "";
			string key = licenseKey ?? "";
			var keyEntry = KeyLookup.Find(productName, KeyNormalizer.Normalize(key, product));
			LicenseKeyInfo keyInfo = LicenseKeyInfo.Create<TrialCache>(licenseKey, keyEntry != null ? keyEntry.Value : null, product.BuildDate);

			// A cache hit is enough for trial keys even if that cache was saved unverified.
			// Evaluation keys also need verified status, otherwise they fall through to the
			// server.
			if (IsCacheValid(keyInfo, product))
			{
				if (!isEvaluation || IsCacheVerified())
					return true;

				IronSoftware.Logger.Log(string.Concat(StringTable.Get(26713), product.Name, StringTable.Get(26838)), ConsoleColor.DarkYellow);
			}

			IronSoftware.Logger.Log(string.Concat(StringTable.Get(26836), product.Name, StringTable.Get(26838)), ConsoleColor.DarkYellow);
			// Blocks on the async fetch. Running it through Task.Run keeps its continuations off
			// the caller's synchronization context.
			TrialServerResponse response = Task.Run(() => FetchWithRetryAsync(keyInfo, product)).Result;

			// A null response means every attempt failed, or the last one parsed to null. Trial
			// keys fail hard, while evaluation keys get limited offline runs.
			if (response == null)
			{
				if (_isTrialKey)
					throw new IronSoftware.Exceptions.LicensingException(LicenseMessages.ServerUnreachable(product, null));

				if (isEvaluation && HasReachedOfflineLimit(OfflineRunLimit))
					throw new IronSoftware.Exceptions.LicensingException(LicenseMessages.ServerUnreachable(product, null));

				if (isEvaluation && !HasReachedOfflineLimit(OfflineRunLimit))
				{
					// Trace: the first offline run finds no count and shows run 1, and SaveCache
					// stores 1. The next runs show 2 and 3. Once 3 is stored, the limit check
					// above throws.
					int? offlineRuns = _cache?.OfflineRunCount;
					int runNumber = offlineRuns.GetValueOrDefault() + 1;
					Console.ForegroundColor = (ConsoleColor)ConstantTable.Int32(16);
					Console.WriteLine(LicenseMessages.OfflineRunsLeft(runNumber, OfflineRunLimit));
					Console.ResetColor();
				}
				else if (LicenseKeyRules.IsExemptKey(licenseKey))
				{
					string licensingPage = product.LicensingPage;
					string notice = ExemptNotice;
					Console.ForegroundColor = (ConsoleColor)ConstantTable.Int32(16);
					Console.WriteLine(LicenseMessages.ExemptOfflineNotice(licensingPage, notice));
					Console.ResetColor();
				}

				// Saved unverified, so an evaluation key will query the server again on its next
				// run.
				SaveCache(licenseKey, product, keyInfo, false);
				return true;
			}

			// A null IsKeyValid means the server gave no verdict. Only an explicit false rejects.
			if (response.IsKeyValid.HasValue && !response.IsKeyValid.Value)
				throw new IronSoftware.Exceptions.LicensingException(LicenseMessages.InvalidKey(product, response.Message));

			// A trial key needs IsTrialAccepted to be exactly true, so a missing value also
			// rejects it.
			if (_isTrialKey && response.IsTrialAccepted != true)
				throw new IronSoftware.Exceptions.LicensingException(LicenseMessages.TrialRejected(product, response.Message));

			if (response.IsRevoked)
				throw new IronSoftware.Exceptions.LicensingException(LicenseMessages.TrialRejected(product, response.Message));

			if (isEvaluation && response.IsTrialExpired)
			{
				string name = product.Name;
				// Falls back to one trial day and the default contact when the server sends no
				// trial details.
				int trialDays = response.TrialDetails?.TrialDays ?? 1;
				string contact = response.TrialDetails?.Contact ?? DefaultContact;
				throw new IronSoftware.Exceptions.LicensingException(LicenseMessages.TrialExpired(name, trialDays, contact, response.Message));
			}

			// Reached only after every rejection check passes. A verified save also clears the
			// offline run count.
			SaveCache(licenseKey, product, keyInfo, true);
			return true;
		}

		/// <summary>
		/// Joins table strings into one message, with the wording chosen by _isTrialKey and the
		/// contact falling back to DefaultContact.
		/// </summary>
		private static string BuildStatusLine(ProductInfo product)
		{
			string[] parts = new string[7];
			parts[0] = StringTable.Get(5684);
			parts[1] = _isTrialKey ? StringTable.Get(5661) : StringTable.Get(5679);
			parts[2] = StringTable.Get(5646);
			parts[3] = product.Name;
			parts[4] = StringTable.Get(5882);
			parts[5] = product.ContactAddress ?? DefaultContact;
			parts[6] = StringTable.Get(5948);
			return string.Concat(parts);
		}

		/// <summary>
		/// Runs FetchAsync up to MaxRetries + 1 times. A null result or any listed exception
		/// triggers a retry. If retries run out on a null result, Polly returns that null.
		/// Exceptions that are unlisted, or thrown on the last try, reach the catch and become null
		/// too.
		/// </summary>
		internal static async Task<TrialServerResponse> FetchWithRetryAsync(LicenseKeyInfo keyInfo, ProductInfo product)
		{
			// Shared by OnRetry and FetchAsync. OnRetry updates Attempt, so FetchAsync reports
			// Attempt + 1 as the current attempt number.
			var context = new RetryContext();
			context.Attempt = 0;
			context.KeyInfo = keyInfo;
			context.Timer = Stopwatch.StartNew();
			context.Product = product;

			AsyncRetryPolicy<TrialServerResponse> policy = Policy
				.HandleResult<TrialServerResponse>(result => result == null)
				.Or<HttpRequestException>()
				.Or<TaskCanceledException>()
				.Or<TimeoutException>()
				.Or<FormatException>()
				.WaitAndRetryAsync(MaxRetries, GetRetryDelay, context.OnRetry);

			try
			{
				return await policy.ExecuteAsync(context.FetchAsync).ConfigureAwait(false);
			}
			catch (Exception)
			{
				// Attempt + 1 is the number of attempts made, for example 4 after all three
				// retries.
				LicenseTelemetry.RecordFetch(context.Product, false, context.Attempt + 1, context.Timer.ElapsedMilliseconds);
				return null;
			}
		}

		private static void SaveCache(string licenseKey, ProductInfo product, LicenseKeyInfo keyInfo, bool verified)
		{
			string[] parts = new string[7];
			parts[0] = StringTable.Get(5911);
			parts[1] = verified ? StringTable.Get(6132) : StringTable.Get(5899);
			parts[2] = StringTable.Get(6114);
			parts[3] = verified ? StringTable.Get(6098) : StringTable.Get(6126);
			parts[4] = StringTable.Get(6097);
			parts[5] = product.Name;
			parts[6] = StringTable.Get(6086);
			IronSoftware.Logger.Log(string.Concat(parts), ConsoleColor.DarkYellow);

			// Non-trial keys count as one unit. The expiry is that count times a table multiplier
			// in days, from the current UTC time.
			int trialDays = LicenseKeyRules.IsTrialKey(licenseKey) ? LicenseKeyRules.GetTrialDays(licenseKey) : 1;
			DateTime now = DateTime.UtcNow;
			DateTime expiresAt = now.AddDays(trialDays * ConstantTable.Int32(656));
			// NextOfflineRunCount reads the previous cache. It is evaluated as a constructor
			// argument, so it runs before _cache is replaced.
			_cache = new TrialCache(licenseKey, verified, product.Name, expiresAt, NextOfflineRunCount(verified))
			{
				KeyHash = keyInfo.KeyHash,
				MachineId = keyInfo.MachineId,
				ProjectName = keyInfo.ProjectName
			};
			_cache.Save();
		}

		/// <summary>
		/// Tests run in a fixed order, and the first mismatch logs its own reason and returns
		/// false. This way only one reason is logged per call.
		/// </summary>
		private static bool IsCacheValid(LicenseKeyInfo keyInfo, ProductInfo product)
		{
			if (_cache == null)
				return false;

			if (!_cache.IsValid)
			{
				IronSoftware.Logger.Log(StringTable.Get(6038), ConsoleColor.DarkYellow);
				return false;
			}

			if (_cache.ProductName != product.Name)
			{
				IronSoftware.Logger.Log(StringTable.Get(6023), ConsoleColor.DarkYellow);
				return false;
			}

			if (_cache.LicenseKeyId != keyInfo.KeyId)
			{
				IronSoftware.Logger.Log(StringTable.Get(5225), ConsoleColor.DarkYellow);
				return false;
			}

			if (_cache.KeyHash != keyInfo.KeyHash)
			{
				IronSoftware.Logger.Log(StringTable.Get(5170), ConsoleColor.DarkYellow);
				return false;
			}

			if (_cache.MachineId != keyInfo.MachineId)
			{
				IronSoftware.Logger.Log(StringTable.Get(5142), ConsoleColor.DarkYellow);
				return false;
			}

			if (_cache.ProjectName != keyInfo.ProjectName)
			{
				IronSoftware.Logger.Log(StringTable.Get(5370), ConsoleColor.DarkYellow);
				return false;
			}

			// A pending recheck is tested before expiry, so a cache that is due for a recheck
			// fails even if it has not expired.
			if (_cache.NeedsRecheck)
			{
				IronSoftware.Logger.Log(string.Concat(StringTable.Get(5336), string.Format(StringTable.Get(5302), _cache.RecheckAt)), ConsoleColor.DarkYellow);
				return false;
			}

			if (_cache.IsExpired)
			{
				IronSoftware.Logger.Log(string.Concat(StringTable.Get(5289), string.Format(StringTable.Get(5441), _cache.ExpiresAt)), ConsoleColor.DarkYellow);
				return false;
			}

			IronSoftware.Logger.Log(string.Concat(StringTable.Get(5432), string.Format(StringTable.Get(5441), _cache.ExpiresAt)), ConsoleColor.DarkYellow);
			return true;
		}

		private static bool IsCacheVerified()
		{
			if (_cache != null)
				return _cache.Status == TrialCache.VerifiedStatus;

			return false;
		}

		/// <summary>
		/// Verified saves reset the count to null. Unverified saves add one to the previous count,
		/// starting from 1 when there is no cache or no count.
		/// </summary>
		private static int? NextOfflineRunCount(bool verified)
		{
			if (verified)
				return null;

			int count;
			if (_cache != null)
				count = _cache.OfflineRunCount.GetValueOrDefault() + 1;
			else
				count = 1;

			return count;
		}

		/// <summary>
		/// A missing count means no offline runs are recorded, so the limit is not reached.
		/// </summary>
		private static bool HasReachedOfflineLimit(int limit)
		{
			if (_cache != null && _cache.OfflineRunCount.HasValue)
				return _cache.OfflineRunCount.Value >= limit;

			return false;
		}

		/// <summary>
		/// Holds state for one FetchWithRetryAsync call across all of its attempts.
		/// </summary>
		private sealed class RetryContext
		{
			public int Attempt;
			public ProductInfo Product;
			public LicenseKeyInfo KeyInfo;
			public Stopwatch Timer;

			internal void OnRetry(DelegateResult<TrialServerResponse> outcome, TimeSpan delay, int retryCount, Context context)
			{
				// Polly's retryCount is 1-based and names the retry about to happen.
				Attempt = retryCount;

				string message;
				// No exception means this retry was triggered by a null result.
				if (outcome.Exception == null)
				{
					message = string.Format(StringTable.Get(4818), retryCount, MaxRetries, delay.TotalSeconds);
				}
				else
				{
					message = string.Format(
						StringTable.Get(4747),
						retryCount,
						MaxRetries,
						delay.TotalSeconds,
						outcome.Exception.GetType().Name,
						outcome.Exception.Message);
				}

				IronSoftware.Logger.Log(message, ConsoleColor.DarkYellow);

				string reason = outcome.Exception?.GetType().Name ?? StringTable.Get(4924);
				LicenseTelemetry.RecordRetry(Product, retryCount, reason, delay.TotalMilliseconds);
			}

			internal async Task<TrialServerResponse> FetchAsync()
			{
				// The environment variable, when set, overrides the default server base URL.
				string baseUrl = Environment.GetEnvironmentVariable(ServerUrlVariable) ?? DefaultServerUrl;
				string path = string.Concat(LicensingEnvironment.GetEndpointPath(baseUrl), KeyInfo.BuildQueryPath());
				var request = new HttpRequestMessage
				{
					Method = HttpMethod.Get,
					RequestUri = new Uri(string.Concat(baseUrl, path))
				};

				// The status code is only logged, and the body is decoded and parsed whatever the
				// status. A FormatException raised there is one of the retried cases.
				HttpResponseMessage response = await Http.SendAsync(request).ConfigureAwait(false);
				IronSoftware.Logger.Log(string.Concat(StringTable.Get(4910), string.Format(StringTable.Get(5117), response.StatusCode)), ConsoleColor.DarkYellow);

				string body = await response.Content.ReadAsStringAsync().ConfigureAwait(false);
				string payload = LicensingEnvironment.Decode(body);
				TrialServerResponse result = TrialServerResponse.Parse(payload);
				if (result == null)
					IronSoftware.Logger.Log(StringTable.Get(5078), ConsoleColor.DarkYellow);

				// Recorded as a successful fetch even when the result is null. In that case the
				// null result is still retried by the policy.
				LicenseTelemetry.RecordFetch(Product, true, Attempt + 1, Timer.ElapsedMilliseconds);
				return result;
			}
		}
	}
}
