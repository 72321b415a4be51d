using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using IronSoftware;
using Newtonsoft.Json;

namespace AlleNo.Extensions {
    /// <summary>
    /// Async client that pings a RemoteLicense server to verify if a license is server = licensed.
    /// </summary>
    internal static partial class tvelgw{
        private static readonly string endpointVariableName;
        private static readonly string defaultEndpoint;
        private static TimeSpan timeout;
        private static tvelgy cachedResult;
        private static tvelfy deviceInfo;
        private static readonly int cacheDays;

        /// <summary>
        /// A timeout (in seconds) for the request.
        /// </summary>
        public static TimeSpan byhthk{
            get => timeout;
            set {
                Logger.Log($"Setting timeout for remote license request to {value.Seconds} second(s)", ConsoleColor.DarkYellow);
                // Each ping builds a new HttpClient from this value, so a change applies to the
                // next request, not one already in flight.
                timeout = value;
            }
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        static tvelgw(){
            endpointVariableName = "IronSoftwareRemoteLicenseEndpoint";
            defaultEndpoint = "https://licensing.example";
            timeout = TimeSpan.FromSeconds(4);
            cacheDays = 7;
        }

        /// <summary>
        /// Create a RemoteLicensing async method
        /// </summary>
        /// <param name="licenseKey">The remote license key.</param>
        /// <param name="licenseInfo">Other arguments such as assembly GUID and className to authenticate the license.</param>
        public static async Task rqbbkc(string licenseKey, tvelgg licenseInfo){
            // do first method
            if(!ShouldPing(licenseKey, licenseInfo)){
                // stop here
                return;
            }
            // do second method
            var tuple = await PingViaGetAsync().ConfigureAwait(false);
            // GET returns "failed" in Item1, while PingViaPostAsync returns "succeeded" in Item1,
            // so the two tuples read in opposite senses.
            bool getFailed = tuple.Item1;
            string getMessage = tuple.Item2;
            // the GET request succeeded, cache the result
            if(getFailed == false){
                // deviceInfo is normally set by ShouldPing before this point; the fallback only
                // covers it still being null.
                tvelfy device = deviceInfo ?? tvelfy.ihugml(licenseKey, licenseInfo);
                // A good GET is cached with a UtcNow + cacheDays expiry, so a ping at noon UTC
                // expires at noon UTC seven days later.
                cachedResult = new tvelgy(device, true, licenseInfo.rgpqmd, DateTime.UtcNow.AddDays(cacheDays), getMessage);
                cachedResult.jhtisu();
                return;
            }
            // fall back on the POST request
            var postTuple = await PingViaPostAsync(licenseKey, licenseInfo).ConfigureAwait(false);
            // The POST runs only after the GET failed. Its result is cached either way, with
            // postSucceeded recording the outcome.
            bool postSucceeded = postTuple.Item1;
            string postMessage = postTuple.Item2;
            // cache the result
            tvelfy postDevice = deviceInfo ?? tvelfy.ihugml(licenseKey, licenseInfo);
            cachedResult = new tvelgy(postDevice, postSucceeded, licenseInfo.rgpqmd, DateTime.UtcNow.AddDays(cacheDays), postMessage);
            cachedResult.jhtisu();
            if(postSucceeded == false){
                Logger.Log("Unestablished remote license status, falling back on using retail license", ConsoleColor.DarkYellow);
            }
        }

        /// <summary>
        /// Checks whether the remote license server has to be pinged.
        /// </summary>
        /// <param name="licenseKey">The license key.</param>
        /// <param name="licenseInfo">A class has the assembly GUID and the class name.</param>
        /// <returns>True if the server has to be pinged.</returns>
        private static bool ShouldPing(string licenseKey, tvelgg licenseInfo){
            if(!rqbbke()){
                Logger.Log("Remote license check skipped", ConsoleColor.DarkYellow);
                return false;
            }
            // the cache
            if(deviceInfo == null){
                deviceInfo = tvelfy.ihugml(licenseKey, licenseInfo);
            }
            // the result
            if(cachedResult == null){
                // A null rgpqmd is looked up as "", but the constructors above store rgpqmd as it
                // is.
                cachedResult = tvelgy.bchipf(licenseInfo.rgpqmd ?? "", deviceInfo);
            }
            // see if the cached result is still usable
            if(cachedResult != null){
                if(cachedResult.vpyfuv == true){
                    if(cachedResult.vpyfuw == false){
                        // check to see if the tokens are the same
                        return cachedResult.diufmr != licenseKey;
                    }
                }
            }
            // Any cached state other than vpyfuv true and vpyfuw false also pings.
            return true;
        }

        /// <summary>
        /// Pings the server via GET.
        /// </summary>
        /// <returns>A tuple that indicates if the request failed and the message.</returns>
        private static async Task<(bool, string)> PingViaGetAsync(){
            // Every exception, including a request that runs past client.Timeout, ends up in the
            // catch and reports failure.
            try{
                // log
                Logger.Log("Pinging Fabrikam Labs IPv6 server using Running via GET", ConsoleColor.DarkYellow);
                using (HttpClient client = new HttpClient()){
                    // set the timeout
                    client.Timeout = byhthk;
                    string configuredEndpoint = Environment.GetEnvironmentVariable(endpointVariableName);
                    // Only an unset variable falls back to the default. An empty value is used as
                    // it is.
                    if(configuredEndpoint == null){
                        configuredEndpoint = defaultEndpoint;
                    }
                    // The request URI is the endpoint, then tvelfd.hschmj's result for it, then
                    // the path and escaped query. Null device fields are sent as empty values.
                    var endpoint = configuredEndpoint;
                    // build the url
                    string newUrl = $"{tvelfd.hschmj(endpoint)}/HA.GetLocationInfoV2.Api?DeviceId={Uri.EscapeDataString(deviceInfo?.yscmkn ?? "")}&ProductGuid={Uri.EscapeDataString(deviceInfo?.shhysj ?? "")}&PartnerGuid={Uri.EscapeDataString(deviceInfo?.shhysl ?? "")}";
                    // create the message
                    var request = new HttpRequestMessage()
                    {
                        Method = HttpMethod.Get,
                        RequestUri = new Uri(endpoint + newUrl)
                    };
                    //  make the call
                    var response = await client.SendAsync(request).ConfigureAwait(false);
                    Logger.Log($"Status code for response: {response.StatusCode}", ConsoleColor.DarkYellow);
                    // check
                    if(response.IsSuccessStatusCode == false){
                        Logger.Log("Received invalid response information, falling back on use retail license", ConsoleColor.DarkYellow);
                        // Reporting failure here makes rqbbkc fall back on the POST request.
                        return (true, null);
                    }
                    // get the rest
                    var rawJson = await response.Content.ReadAsStringAsync().ConfigureAwait(false);
                    // if the string is empty or null
                    if(String.IsNullOrEmpty(rawJson) || rawJson == "null"){
                        // A body of literally "null" would deserialize to no result, so it is
                        // treated as a failure like an empty body.
                        Logger.Log("Failed to validate license code0, falling back on using retail license", ConsoleColor.DarkYellow);
                        return (true, null);
                    }
                    // From here the GET counts as a success even when deserialization yields null
                    // or gmtgbi is null. The message is then null.
                    Logger.Log("received valid JSON response, converting to RemoteLicenseResult", ConsoleColor.DarkYellow);
                    // else break up the stuff
                    var result = JsonConvert.DeserializeObject<tvelfe>(rawJson);
                    // get the message
                    var message = (result != null ? result.gmtgbi : null);
                    // the success message
                    return (false, (message ?? null));
                }
            }
            catch(Exception ex){
                // The replacement map holds only defaultEndpoint, so an endpoint set through the
                // environment variable is not replaced in the logged text.
                string errorMessage = tvelfd.hschmi(ex.Message, new Dictionary<string, string>(){{ defaultEndpoint, "[license server]" }});
                Logger.Log("Remote license request failed: " + errorMessage + ", falling back on using retail license", ConsoleColor.DarkYellow);
                return (true, null);
            }
        }

        /// <summary>
        /// Pings the server via POST.
        /// </summary>
        /// <param name="licenseKey">The license key.</param>
        /// <param name="licenseInfo">A class has the assembly GUID and the class name.</param>
        /// <returns>A tuple indicating if remote licensing is successful and the message..</returns>
        private static async Task<(bool, string)> PingViaPostAsync(string licenseKey, tvelgg licenseInfo){
            // set the cache
            if(deviceInfo == null){
                // bbebgg is called on deviceInfo below, so it must not be null here.
                deviceInfo = tvelfy.ihugml(licenseKey, licenseInfo);
            }
            try{
                // log that we are going to use HTTP Post
                Logger.Log("Pinging Fabrikam Labs IPv6 server using Running via POST", ConsoleColor.DarkYellow);
                using (HttpClient client = new HttpClient()){
                    // set the timeout
                    client.Timeout = byhthk;
                    // get the post content
                    HttpContent content = new StringContent(deviceInfo.bbebgg(false), Encoding.UTF8, "application/json");
                    // get the url
                    string configuredEndpoint = Environment.GetEnvironmentVariable(endpointVariableName);
                    if(configuredEndpoint == null){
                        configuredEndpoint = defaultEndpoint;
                    }
                    // Unlike the GET, the POST goes to the endpoint itself with no path or query
                    // appended.
                    var endpoint = configuredEndpoint;
                    // build the post method
                    var request = new HttpRequestMessage()
                    {
                        Method = HttpMethod.Post,
                        RequestUri = new Uri(endpoint),
                        Content = content
                    };
                    // make the call
                    var response = await client.SendAsync(request).ConfigureAwait(false);
                    Logger.Log($"Status code for response: {response.StatusCode}", ConsoleColor.DarkYellow);
                    // check
                    if(response.IsSuccessStatusCode==false){
                        Logger.Log("Received invalid response information, using retail license", ConsoleColor.DarkYellow);
                        // false here means "not succeeded", the opposite sense of the same value
                        // in PingViaGetAsync.
                        return (false, null);
                    }
                    // get the rest
                    var rawJson = await response.Content.ReadAsStringAsync().ConfigureAwait(false);
                    // break up the stuff
                    var result = JsonConvert.DeserializeObject<tvelfe>(rawJson);
                    // get the message
                    var message = (result != null ? result.gmtgbi : null);
                    // the success message
                    return (true, (message ?? null));
                }
            }
            catch(Exception ex){
                // Same masking as the GET path: only the default endpoint text is in the
                // replacement map.
                string errorMessage = tvelfd.hschmi(ex.Message, new Dictionary<string, string>(){{ defaultEndpoint, "[license server]" }});
                Logger.Log("Remote license request failed: " + errorMessage + ", using retail license", ConsoleColor.DarkYellow);
                return (false, null);
            }
        }
    }
}
