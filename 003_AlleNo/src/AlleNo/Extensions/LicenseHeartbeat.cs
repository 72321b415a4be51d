/*
 * Checks a license key against a remote service and keeps the outcome in static fields shared by
 * every call. ValidateAsync first asks NeedsValidation whether the cached status can be reused. If
 * it cannot, QueryStatusAsync sends a GET request carrying license fields, and the first element
 * of its result decides whether SendHeartbeatAsync also posts the serialized license. Either path
 * replaces cachedStatus with a new status object that expires CacheDays days from now. Both
 * requests build a fresh HttpClient using RequestTimeout and a service address that an environment
 * variable can override.
 */
using AlleNo.Extensions;
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;

namespace AlleNo.Extensions
{
    internal static partial class LicenseHeartbeat
    {
        private static readonly string EnvironmentVariableName = jheidm.nbvwju(17263);
        private static readonly string DefaultServiceUrl = jheidm.nbvwju(17293);
        /// <summary>
        /// This value is read each time a request creates its HttpClient, so changing
        /// RequestTimeout affects only later requests. HttpClient rejects a zero or negative
        /// non-infinite value with ArgumentOutOfRangeException, which the request methods' catch
        /// blocks absorb.
        /// </summary>
        private static TimeSpan timeout = TimeSpan.FromSeconds(jheidn.nbvwka(4));
        private static jheici cachedStatus;
        private static jheibi licenseInfo;
        /// <summary>
        /// Number of days added to the current UTC time to give each cached status its expiry.
        /// </summary>
        private static readonly int CacheDays = jheidn.nbvwjx(11);

        public static TimeSpan RequestTimeout
        {
            get => timeout;
            set => timeout = value;
        }

        public static async Task ValidateAsync(string licenseKey, jheibq options)
        {
            if (!NeedsValidation(licenseKey, options))
            {
                return;
            }

            // The first element picks the path below; the second is a message from the service
            // that is stored with the status.
            var (needsHeartbeat, statusMessage) = await QueryStatusAsync().ConfigureAwait(jheidn.nbvwjx(0) != 0);

            if (!needsHeartbeat)
            {
                // NeedsValidation normally fills licenseInfo, so the fallback only runs if that
                // field is still null.
                jheibi info = licenseInfo ?? jheibi.hjwiwr(licenseKey, options);
                cachedStatus = new jheici(info, jheidn.nbvwjx(1) != 0, options.uxucfs, DateTime.UtcNow.AddDays(CacheDays), statusMessage);
                cachedStatus.gnftqp();
                return;
            }

            (bool isValid, string message) = await SendHeartbeatAsync(licenseKey, options).ConfigureAwait(jheidn.nbvwjx(0) != 0);
            jheibi current = licenseInfo ?? jheibi.hjwiwr(licenseKey, options);
            // On this path validity comes from the heartbeat result, and the stored message is the
            // heartbeat's.
            cachedStatus = new jheici(current, isValid, options.uxucfs, DateTime.UtcNow.AddDays(CacheDays), message);
            cachedStatus.gnftqp();

            // The status is cached before this warning, so an invalid result is still remembered
            // until its expiry.
            if (!isValid)
            {
                IronSoftware.Logger.Log(jheidm.nbvwju(17396), (ConsoleColor)jheidn.nbvwjx(4));
            }
        }

        private static bool NeedsValidation(string licenseKey, jheibq options)
        {
            // When this check fails, the method logs and returns before any cached state is
            // created.
            if (!buvuwf())
            {
                IronSoftware.Logger.Log(jheidm.nbvwju(17571), (ConsoleColor)jheidn.nbvwjx(4));
                return jheidn.nbvwjx(0) != 0;
            }
            // The ??= operator builds the license info and loads a stored status only the first
            // time. Later calls reuse them even if a different key is passed.
            licenseInfo ??= jheibi.hjwiwr(licenseKey, options);
            cachedStatus ??= jheici.tbcvix(options.uxucfs ?? "", licenseInfo);

            // Reuse is allowed only when a status exists and its two flags permit it. Otherwise
            // the method falls through and requires validation.
            if (cachedStatus != null && cachedStatus.sjccvm && !cachedStatus.sjccvn)
            {
                // Even a reusable status forces validation when it was recorded for a different
                // key than the one passed in.
                return cachedStatus.sjccvd != licenseKey;
            }
            return jheidn.nbvwjx(1) != 0;
        }

        private static async Task<(bool, string)> QueryStatusAsync()
        {
            try
            {
                IronSoftware.Logger.Log(jheidm.nbvwju(17117), (ConsoleColor)jheidn.nbvwjx(4));
                using HttpClient client = new HttpClient();
                client.Timeout = RequestTimeout;

                // The environment variable is read on every call, so setting it at runtime
                // redirects the next request.
                string baseUrl = Environment.GetEnvironmentVariable(EnvironmentVariableName) ?? DefaultServiceUrl;
                // Slots are joined in index order, not assignment order. string.Concat treats the
                // unassigned null slots as empty, so the gaps add nothing.
                string[] parts = new string[jheidn.nbvwjx(11)];
                parts[jheidn.nbvwjx(0)] = jheial.yppgtv(baseUrl);
                parts[jheidn.nbvwjx(1)] = jheidm.nbvwju(16716);
                // Escaping keeps reserved URL characters in license fields from breaking the
                // query. A null licenseInfo gives empty values.
                parts[jheidn.nbvwjx(5)] = Uri.EscapeDataString(licenseInfo?.wwtjgw ?? "");
                parts[jheidn.nbvwjx(6)] = jheidm.nbvwju(16744);
                parts[jheidn.nbvwjx(7)] = Uri.EscapeDataString(licenseInfo?.ivwvyr ?? "");
                parts[jheidn.nbvwjx(8)] = jheidm.nbvwju(16764);
                parts[jheidn.nbvwjx(4)] = Uri.EscapeDataString(licenseInfo?.ivwvyt ?? "");
                string query = string.Concat(parts);

                // The query is appended directly to the base address. If the combination is not a
                // valid absolute URI, the Uri constructor throws and control lands in the catch
                // block.
                HttpRequestMessage request = new HttpRequestMessage
                {
                    Method = HttpMethod.Get,
                    RequestUri = new Uri(baseUrl + query)
                };

                HttpResponseMessage response = await client.SendAsync(request).ConfigureAwait(jheidn.nbvwjx(0) != 0);

                if (!response.IsSuccessStatusCode)
                {
                    IronSoftware.Logger.Log(jheidm.nbvwju(16752), (ConsoleColor)jheidn.nbvwjx(4));
                    // A non-success status, an empty body, a body equal to the fixed marker string
                    // and an exception all return this same first element with no message.
                    return (jheidn.nbvwjx(1) != 0, (string)null);
                }

                string body = await response.Content.ReadAsStringAsync().ConfigureAwait(jheidn.nbvwjx(0) != 0);
                if (string.IsNullOrEmpty(body) || body == jheidm.nbvwju(16841))
                {
                    IronSoftware.Logger.Log(jheidm.nbvwju(16856), (ConsoleColor)jheidn.nbvwjx(4));
                    return (jheidn.nbvwjx(1) != 0, (string)null);
                }

                IronSoftware.Logger.Log(jheidm.nbvwju(16387), (ConsoleColor)jheidn.nbvwjx(4));
                // Only a parsed body yields a message; a null deserialization result leaves it
                // null.
                jheiam result = Newtonsoft.Json.ijd.DeserializeObject<jheiam>(body);
                return (jheidn.nbvwjx(0) != 0, result?.ipwkwa);
            }
            catch (Exception ex)
            {
                // The exception message is combined with a map keyed by the default service
                // address before it is logged. The method returns a result instead of rethrowing.
                string value = jheial.yppgtu(ex.Message, new Dictionary<string, string>
                {
                    { DefaultServiceUrl, jheidm.nbvwju(16438) }
                });
                IronSoftware.Logger.Log(jheidm.nbvwju(16491) + value + jheidm.nbvwju(16565), (ConsoleColor)jheidn.nbvwjx(4));
                return (jheidn.nbvwjx(1) != 0, (string)null);
            }
        }

        private static async Task<(bool, string)> SendHeartbeatAsync(string licenseKey, jheibq options)
        {
            if (licenseInfo == null)
            {
                licenseInfo = jheibi.hjwiwr(licenseKey, options);
            }
            try
            {
                IronSoftware.Logger.Log(jheidm.nbvwju(24464), (ConsoleColor)jheidn.nbvwjx(4));
                using HttpClient client = new HttpClient();
                client.Timeout = RequestTimeout;

                // The request body is the license info serialized by gfblvu, sent as UTF-8 text.
                var content = new StringContent(licenseInfo.gfblvu(jheidn.nbvwjx(0) != 0), Encoding.UTF8, jheidm.nbvwju(24527));
                string host = Environment.GetEnvironmentVariable(EnvironmentVariableName) ?? DefaultServiceUrl;

                // Unlike the status query, the POST goes to the service address itself with no
                // query string.
                HttpRequestMessage request = new HttpRequestMessage
                {
                    Method = HttpMethod.Post,
                    RequestUri = new Uri(host),
                    Content = content
                };

                var response = await client.SendAsync(request).ConfigureAwait(jheidn.nbvwjx(0) != 0);
                IronSoftware.Logger.Log(jheidm.nbvwju(24536) + string.Format(jheidm.nbvwju(24072), response.StatusCode), (ConsoleColor)jheidn.nbvwjx(4));

                if (!response.IsSuccessStatusCode)
                {
                    IronSoftware.Logger.Log(jheidm.nbvwju(24086), (ConsoleColor)jheidn.nbvwjx(4));
                    // Failure and exception paths here share one first-element value and success
                    // another, and ValidateAsync treats that element as isValid.
                    return (jheidn.nbvwjx(0) != 0, (string)null);
                }

                var responseContent = await response.Content.ReadAsStringAsync().ConfigureAwait(jheidn.nbvwjx(0) != 0);
                jheiam result = Newtonsoft.Json.ijd.DeserializeObject<jheiam>(responseContent);

                return (jheidn.nbvwjx(1) != 0, result?.ipwkwa);
            }
            catch (Exception ex)
            {
                string value = jheial.yppgtu(ex.Message, new Dictionary<string, string>
                {
                    { DefaultServiceUrl, jheidm.nbvwju(24175) }
                });
                IronSoftware.Logger.Log(jheidm.nbvwju(24180) + value + jheidm.nbvwju(24241), (ConsoleColor)jheidn.nbvwjx(4));

                // Returning instead of throwing lets ValidateAsync still cache a status after a
                // network failure.
                return (jheidn.nbvwjx(0) != 0, (string)null);
            }
        }
    }
}
