/*
 * Sends metadata built from an identifier and context to a model API, unless a cached result shows
 * it is not needed. usowxl first asks ShouldSend, then asks the API with a GET whether a result
 * already exists, and POSTs the metadata only when none is found. Either way it stores a new
 * pmjcvw result, with an expiry date, in the shared static cachedResult and calls wmajwa on it.
 * The static metadata and cachedResult fields are filled lazily and kept across calls, so later
 * calls reuse them.
 */
namespace AlleNo.Extensions
{
    using System;
    using System.Collections.Generic;
    using System.Net.Http;
    using System.Text;
    using System.Threading.Tasks;
    using ObmerenSoftware;
    using Newtonsoft.Json;
    using static System.Environment;
    using DateTime = System.DateTime;

    internal static partial class pmjcvu
    {
        /// <summary>
        /// Names an environment variable; when it is set, its value replaces defaultModelApiUrl as
        /// the API address for both requests.
        /// </summary>
        private static readonly string modelApiUrlVariable = pmjcxa.qwfbnk(19631);
        private static readonly string defaultModelApiUrl = pmjcxa.qwfbnk(20344);
        /// <summary>
        /// Applied to every HttpClient created here; it can be changed through mwnhtj before a
        /// call.
        /// </summary>
        private static TimeSpan timeout = TimeSpan.FromSeconds(pmjcxb.qwfbnq(4));
        public static TimeSpan mwnhtj { get => timeout; set => timeout = value; }

        /// <summary>
        /// Built on first need by pmjcuw.gdiogz and then reused, even if later calls pass a
        /// different identifier or context.
        /// </summary>
        private static pmjcuw metadata;
        private static pmjcvw cachedResult;

        /// <summary>
        /// Number of days added to DateTime.UtcNow to set each stored result's expiry.
        /// </summary>
        private static readonly int expiryDays = pmjcxb.qwfbnn(12);

        /// <summary>
        /// Send Metadata For Analysis
        /// </summary>
        public static async Task usowxl(string identifier, pmjcve context)
        {
            var shouldSend = ShouldSend(identifier, context);
            if (!shouldSend)
            {
                return;
            }

            // needsPost is false only when the GET succeeded and returned a usable body; in that
            // case the POST is skipped.
            var (needsPost, existingResult) = await CheckExistingAsync().ConfigureAwait(false);
            if (!needsPost)
            {
                var existingMetadata = metadata ?? pmjcuw.gdiogz(identifier, context);
                // The existing result is stored as sent (true), because the server already holds
                // it.
                cachedResult = new pmjcvw(existingMetadata, true,
                                          context.umvyye,
                                          DateTime.UtcNow.AddDays(expiryDays), existingResult);
                cachedResult.wmajwa();
                return;
            }

            var (isSent, sentResult) = await PostMetadataAsync(identifier, context).ConfigureAwait(false);
            var sentMetadata = metadata ?? pmjcuw.gdiogz(identifier, context);
            // A result is stored even when the POST failed, with isSent false and a null result.
            cachedResult = new pmjcvw(sentMetadata, isSent,
                                      context.umvyye,
                                      DateTime.UtcNow.AddDays(expiryDays), sentResult);
            cachedResult.wmajwa();

            if (!isSent)
            {
                Logger.Log(pmjcxa.qwfbnk(20265), ConsoleColor.Yellow);
            }
        }

        private static bool ShouldSend(string identifier, pmjcve context)
        {
            // When usowxn returns false, the method logs, returns false, and leaves both static
            // fields untouched.
            if (!usowxn())
            {
                Logger.Log(pmjcxa.qwfbnk(19500), ConsoleColor.Yellow);
                return false;
            }

            metadata ??= pmjcuw.gdiogz(identifier, context);

            // A null umvyye is passed as an empty string, so menmau always receives a non-null
            // key.
            cachedResult ??= pmjcvw.menmau(context.umvyye ?? "", metadata);

            // A cached result with tyomip set and slmvcw clear suppresses sending for the same
            // identifier. For example, if slmvcm is "a", a call with "a" returns false and a call
            // with "b" returns true.
            if (cachedResult != null && cachedResult.tyomip && !cachedResult.slmvcw)
            {
                return cachedResult.slmvcm != identifier;
            }

            return true;
        }

        private static async Task<(bool, string)> CheckExistingAsync()
        {
            try
            {
                Logger.Log(pmjcxa.qwfbnk(19978), ConsoleColor.Yellow);
                using var client = new HttpClient();
                {
                    client.Timeout = mwnhtj;
                    var baseUrl = GetEnvironmentVariable(modelApiUrlVariable) ?? defaultModelApiUrl;
                    // Each metadata field is escaped and null fields become empty strings. The
                    // request URI is baseUrl followed by this whole query.
                    var query = pmjctz.gherfe(baseUrl)
                                + pmjcxa.qwfbnk(20011)
                                + Uri.EscapeDataString(metadata?.ukywgx ?? "")
                                + pmjcxa.qwfbnk(20183)
                                + Uri.EscapeDataString(metadata?.frwgff ?? "")
                                + pmjcxa.qwfbnk(20163)
                                + Uri.EscapeDataString(metadata?.frwgfh ?? "");
                    var request = new HttpRequestMessage
                    {
                        Method = HttpMethod.Get,
                        RequestUri = new Uri(baseUrl + query)
                    };
                    var response = await client.SendAsync(request).ConfigureAwait(false);
                    // A non-success status counts as "no existing result", so the caller goes on
                    // to POST.
                    if (!response.IsSuccessStatusCode)
                    {
                        Logger.Log(pmjcxa.qwfbnk(20175), ConsoleColor.Yellow);
                        return (true, null);
                    }

                    var body = await response.Content.ReadAsStringAsync().ConfigureAwait(false);

                    // An empty body, or one equal to a fixed marker string, is also treated as no
                    // existing result.
                    if (string.IsNullOrEmpty(body) || body == pmjcxa.qwfbnk(20150))
                    {
                        Logger.Log(pmjcxa.qwfbnk(20135), ConsoleColor.Yellow);
                        return (true, null);
                    }

                    Logger.Log(pmjcxa.qwfbnk(20808), ConsoleColor.Yellow);

                    var result = JsonConvert.DeserializeObject<pmjcua>(body);

                    // Returns the sajjla field; if deserialization yields null, the result string
                    // is null but the POST is still skipped.
                    return (false, result?.sajjla);
                }
            }
            catch (Exception ex)
            {
                // The exception message is passed to gherfd with a map keyed by the default URL
                // before it is logged.
                var message = pmjctz.gherfd(ex.Message, new Dictionary<string, string>
                {
                    { defaultModelApiUrl, pmjcxa.qwfbnk(20757) }
                });
                Logger.Log(pmjcxa.qwfbnk(20951) + message + pmjcxa.qwfbnk(20921), ConsoleColor.Yellow);
                // Any exception, including a timeout, means the caller will attempt the POST.
                return (true, null);
            }
        }

        private static async Task<(bool, string)> PostMetadataAsync(string identifier, pmjcve context)
        {
            // Makes sure metadata exists even if this method is reached without ShouldSend having
            // run.
            metadata ??= pmjcuw.gdiogz(identifier, context);
            try
            {
                Logger.Log(pmjcxa.qwfbnk(21012), ConsoleColor.Yellow);
                using var client = new HttpClient();
                {
                    client.Timeout = mwnhtj;
                    // The request body is the string from mvnwak(false), encoded as UTF-8.
                    var content = new StringContent(
                        metadata.mvnwak(false),
                        Encoding.UTF8,
                        pmjcxa.qwfbnk(21028)
                    );
                    var url = GetEnvironmentVariable(modelApiUrlVariable) ?? defaultModelApiUrl;
                    var request = new HttpRequestMessage
                    {
                        Method = HttpMethod.Post,
                        RequestUri = new Uri(url),
                        Content = content
                    };
                    var response = await client.SendAsync(request).ConfigureAwait(false);

                    // The status code is logged before the success check, so failed responses are
                    // logged too.
                    Logger.Log(pmjcxa.qwfbnk(21211) + string.Format(
                        pmjcxa.qwfbnk(21227), response.StatusCode), ConsoleColor.Yellow);
                    if (!response.IsSuccessStatusCode)
                    {
                        Logger.Log(pmjcxa.qwfbnk(21123), ConsoleColor.Yellow);
                        return (false, null);
                    }

                    var body = await response.Content.ReadAsStringAsync().ConfigureAwait(false);
                    var result = JsonConvert.DeserializeObject<pmjcua>(body);
                    return (true, result?.sajjla);
                }
            }
            catch (Exception ex)
            {
                var message = pmjctz.gherfd(ex.Message, new Dictionary<string, string>
                {
                    { defaultModelApiUrl, pmjcxa.qwfbnk(21875) }
                });
                Logger.Log(pmjcxa.qwfbnk(21860) + message + pmjcxa.qwfbnk(21807), ConsoleColor.Yellow);
                // Any exception is reported as an unsent result with no result string.
                return (false, null);
            }
        }
    }
}
