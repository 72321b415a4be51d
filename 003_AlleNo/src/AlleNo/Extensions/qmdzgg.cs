/*
 * Decides whether a product may run with a given license key, first from a license record kept in
 * memory and otherwise by asking a license server over HTTP. The entry point hdpmmv returns true
 * straight away when xdhlal holds, or when neither gpmdca nor xdhlak holds. Otherwise it builds a
 * request, accepts a matching cached record, and falls back to hdpmmx for a server answer. From
 * that answer it either throws LicensingException or stores a new record through CacheLicense. The
 * static fields cachedLicense and isLicenseKey carry state between calls and between these
 * methods.
 */
using System;
using System.Net.Http;
using System.Threading.Tasks;
using IronSoftware;
using IronSoftware.Exceptions;
using System.Threading;
using System.Collections.Generic;


namespace AlleNo.Extensions
{
    #nullable enable
    internal static class qmdzgg
    {
        const int DefaultLimit = 3;
        /// <summary>
        /// hdpmmx reads the server address from the environment variable with this name and uses
        /// DefaultServerUrl when the variable is unset.
        /// </summary>
        static readonly string? ServerVariableName = @"_jjp_".qmdzbr();
        static readonly string DefaultServerUrl = @"_kkq_".qmdzbr();
        static readonly string UnknownValue = @"_llr_".qmdzbr();
        static readonly string ContactText = @"_mms_".qmdzbr();

        /// <summary>
        /// Loaded lazily in hdpmmv, replaced by CacheLicense and compared by IsCachedLicenseValid;
        /// its mrhabf field counts unverified acceptances made without a server answer.
        /// </summary>
        static qmdzgf? cachedLicense;
        /// <summary>
        /// Set on every hdpmmv call that gets past the early return and read later by
        /// BuildUnreachableMessage, so that message reflects the most recent call.
        /// </summary>
        static bool isLicenseKey = false;

        internal static bool hdpmmv(string? licenseKey, qmdzia product)
        {
            if (licenseKey.xdhlal())
            {
                return true;
            }

            isLicenseKey = licenseKey.xdhlak();
            var isRestrictedKey = licenseKey.xdhlam();

            if (qmdzgv.gpmdca() || isLicenseKey)
            {

                // The stored record is loaded only once per process; later calls reuse the copy in
                // memory until CacheLicense replaces it.
                if (cachedLicense == null)
                {
                    cachedLicense = qmdzhv<qmdzgf>.edapat(product.rkqsef, "");
                }

                var keyInfo = qmdzis.gptpby(
                    product.rkqsef ?? "",
                    qmdzhs.jmvcwf(licenseKey ?? "", product)
                );

                // When gptpby returns null, the request is built with a null second argument.
                var request = qmdzhf.rurdad<qmdzgf>(licenseKey, keyInfo?.tdqglk);

                // A matching cached record is enough for non-restricted keys. Restricted keys also
                // need IsCachedStateCurrent; otherwise the code logs and falls through to the
                // server query.
                if (IsCachedLicenseValid(request, product))
                {
                    if (!isRestrictedKey || IsCachedStateCurrent())
                    {
                        return true;
                    }

                    Logger.Log(@"_jjt_".qmdzbr() + product.rkqsef + @"_jju_".qmdzbr(), ConsoleColor.DarkGreen);
                }

                Logger.Log(@"_jjq_".qmdzbr() + product.rkqsef + @"_jju_".qmdzbr(), ConsoleColor.DarkGreen);

                // Result blocks the calling thread until hdpmmx finishes, which takes at most the
                // 4-second HTTP timeout for the request. hdpmmx catches every exception and
                // returns null, so null covers any failure.
                var response = hdpmmx(request).Result;
                // With no answer, license keys fail at once. Restricted keys fail once six offline
                // acceptances are stored: a count of 5 passes and is cached as 6, and the next
                // failure throws. All other keys pass, with an incremented count.
                if (response == null)
                {
                    if (isLicenseKey)
                    {
                        throw new LicensingException(BuildUnreachableMessage(product));
                    }

                    if (isRestrictedKey && OfflineLimitReached(6))
                    {
                        throw new LicensingException(qmdzgn.cngdro(product, null));
                    }

                    if (licenseKey.xdhlan())
                    {
                        var message = product.rkqsel;
                        var contact = ContactText;

                        Console.ForegroundColor = ConsoleColor.Red;
                        Console.WriteLine(qmdzgn.cngdrr(message, contact));
                        Console.ResetColor();
                    }

                    CacheLicense(licenseKey, product, request, false);

                    return true;
                }

                // The checks run in order and the first match throws. License keys also need
                // rgtrih to be exactly true.
                if (response.rgtrij == false)
                {
                    var invalidMessage = qmdzgn.cngdrm(product, response.rgtrii);
                    throw new LicensingException(invalidMessage);
                }

                if (isLicenseKey && response.rgtrih != true)
                {
                    var rejectedMessage = qmdzgn.cngdrm(product, response.rgtrii);
                    throw new LicensingException(rejectedMessage);
                }

                if (response.rgtril)
                {
                    var expiredMessage = qmdzgn.cngdrn(product, response.rgtrii);
                    throw new LicensingException(expiredMessage);
                }

                if (isRestrictedKey && response.rgtrim)
                {
                    var restrictedMessage = qmdzgn.cngdrp(product.rkqsef, response.rgtrin?.kxfcbd ?? UnknownValue, response.rgtrii);
                    throw new LicensingException(restrictedMessage);
                }

                // Reached only when every check passes; caching as verified resets the offline
                // count to null through NextOfflineCount.
                CacheLicense(licenseKey, product, request, true);

                return true;
            }

            return true;
        }

        /// <summary>
        /// Joins a newline, a text chosen by isLicenseKey, the product's rkqsef and its rkqsej
        /// (UnknownValue when rkqsej is null).
        /// </summary>
        static string BuildUnreachableMessage(qmdzia product)
        {

            string[] arr = {
                "\n",

               isLicenseKey ? @"_jjm_".qmdzbr() : @"_kkn_".qmdzbr(),

                  @"_jjv_".qmdzbr(),
                    product.rkqsef,

                 @"_jjw_".qmdzbr(),
                   product.rkqsej ?? UnknownValue,

                  @"_jjx_".qmdzbr(),
             };

            return string.Concat(arr);
            
        }

        /// <summary>
        /// Returns the parsed server answer, or null when the body parses to null or any step
        /// throws.
        /// </summary>
        internal static async Task<qmdzgy?> hdpmmx(qmdzhf request)
        {
            try
            {
                using var client = new HttpClient();

                client.Timeout = TimeSpan.FromSeconds(4);


                var serverUrl = Environment.GetEnvironmentVariable(ServerVariableName);

                if (serverUrl == null)
                {
                    serverUrl = DefaultServerUrl;
                }

                // The URI is the server URL followed by this path; a malformed result throws
                // inside the try block and yields null.
                var path = qmdzgv.gpmdcl(serverUrl) + request.rurdaf();

                var requestMessage = new HttpRequestMessage
                {
                    Method = HttpMethod.Get,

                    RequestUri = new Uri(serverUrl + path)
                };

                var httpResponse = await client.SendAsync(requestMessage).ConfigureAwait(false);

                // The status code is only logged. The body is parsed whatever the status is.
                Logger.Log(@"_jjv_".qmdzbr() + string.Format(@"_kkv_".qmdzbr(), httpResponse.StatusCode), ConsoleColor.DarkGreen);

                var content = await httpResponse.Content.ReadAsStringAsync().ConfigureAwait(false);

                var payload = qmdzgv.gpmdcj(content);

                var result = qmdzgy.uaytbn(payload);

                if (result == null)
                {
                    Logger.Log(@"_jjw_".qmdzbr(), ConsoleColor.DarkGreen);
                }

                return result;
            }
            catch (Exception ex)
            {
                // Before logging, the exception message goes through gpmdck with a map whose key
                // is DefaultServerUrl.
                var errorText = qmdzgv.gpmdck(ex.Message, new Dictionary<string, string> { {  DefaultServerUrl, @"_jjz_".qmdzbr()} });
                Logger.Log(@"_jkk_".qmdzbr() + errorText + @"_jjx_".qmdzbr(), ConsoleColor.DarkGreen);
            }


            return null;
        }

        static void CacheLicense(string? licenseKey, qmdzia product, qmdzhf request, bool isVerified)
        {

            string[] arr = {
                @"_jkl_".qmdzbr(),
                isVerified ? @"_jkn_".qmdzbr() : @"_kkk_".qmdzbr(),
                @"_jkp_".qmdzbr(),
                isVerified ? @"_jkq_".qmdzbr() : @"_jkr_".qmdzbr(),
                 @"_jks_".qmdzbr(),
                   product.rkqsef,
                   @"_jkt_".qmdzbr(),
             };
            Logger.Log(string.Concat(arr), ConsoleColor.DarkGreen);

            // Worked example: when xdhlaq returns 2 for a license key, the expiry is now plus 708
            // days; any other key gets 354 days.
            var years = licenseKey.xdhlak() ? licenseKey.xdhlaq() : 1;

            var now = DateTime.UtcNow;
            var expiry = now.AddDays(years * 354);

            // The request's invlvg, invlvh and invlvi values are copied so that
            // IsCachedLicenseValid can compare them with the next request.
            cachedLicense = new qmdzgf(
                licenseKey,
                isVerified,
                product.rkqsef,
                expiry,
                NextOfflineCount(isVerified))
            {
                mrhabc = request.invlvg,
                mrhabd = request.invlvh,
                mrhabe = request.invlvi,


            };

            cachedLicense.edapav();
        }

        /// <summary>
        /// Checks the record in a fixed order: the tpwiei flag, the product, the key (tpwidz
        /// against vxwrtt), the three copied request fields, then the tpwiej and tpwieh flags. The
        /// first mismatch logs and returns false.
        /// </summary>
        static bool IsCachedLicenseValid(qmdzhf request, qmdzia product)
        {
            if (cachedLicense == null)
            {
                return false;
            }

            if (!cachedLicense.tpwiei)
            {
                Logger.Log(@"_jku_".qmdzbr(), ConsoleColor.DarkGreen);
                return false;
            }

            if (cachedLicense.tpwiea != product.rkqsef)
            {
                Logger.Log(@"_jkv_".qmdzbr(), ConsoleColor.DarkGreen);
                return false;
            }

            if (cachedLicense.tpwidz != request.vxwrtt)
            {
                Logger.Log(@"_kgl_".qmdzbr(), ConsoleColor.DarkGreen);
                return false;
            }

            if (cachedLicense.mrhabc != request.invlvg)
            {
                Logger.Log(@"_khh_".qmdzbr(), ConsoleColor.DarkGreen);
                return false;
            }

            if (cachedLicense.mrhabd != request.invlvh)
            {
                Logger.Log(@"_jix_".qmdzbr(), ConsoleColor.DarkGreen);
                return false;
            }

            if (cachedLicense.mrhabe != request.invlvi)
            {
                Logger.Log(@"_khn_".qmdzbr(), ConsoleColor.DarkGreen);
                return false;
            }

            if (cachedLicense.tpwiej)
            {
                Logger.Log(@"_kho_".qmdzbr() + string.Format(@"_khp_".qmdzbr(), cachedLicense.tpwiec), ConsoleColor.DarkGreen);
                return false;
            }

            if (cachedLicense.tpwieh)
            {
                Logger.Log(@"_khq_".qmdzbr() + string.Format(@"_khr_".qmdzbr(), cachedLicense.tpwieb), ConsoleColor.DarkGreen);
                return false;
            }

            Logger.Log(@"_khs_".qmdzbr() + string.Format(@"_khr_".qmdzbr(), cachedLicense.tpwieb), ConsoleColor.DarkGreen);
            return true;
        }

        /// <summary>
        /// True only when a record exists and its mrhabb equals the static qmdzgf.lnhrjt.
        /// </summary>
        static bool IsCachedStateCurrent() => cachedLicense != null && cachedLicense.mrhabb == qmdzgf.lnhrjt;

        /// <summary>
        /// Verified records get no count. Unverified ones get the previous count plus one, starting
        /// from 0, so a first offline acceptance stores 1.
        /// </summary>
        static int? NextOfflineCount(bool isVerified)
        {
            if (isVerified)
            {
                return null;
            }

            return (cachedLicense?.mrhabf ?? 0) + 1;
        }

        /// <summary>
        /// A null count never reaches the limit, so verified records never trigger it.
        /// </summary>
        static bool OfflineLimitReached(int limit) => cachedLicense != null && cachedLicense.mrhabf != null && cachedLicense.mrhabf >= limit;
    }


    #nullable disable
}
