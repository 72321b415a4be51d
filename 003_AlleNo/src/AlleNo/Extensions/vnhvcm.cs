/*
 * Registers the running device with a remote endpoint at most once per key, keeping the device
 * details and the registration record in shared static fields. The mhyxbc method first asks
 * RequiresRegistration whether any work is needed. That check lazily builds deviceInfo and loads a
 * cached registration named after settings.wxipbt. When work is needed, FetchRegistrationAsync
 * sends a GET lookup for an existing registration. If the lookup finds one, its id is reused;
 * otherwise RegisterAsync POSTs the device data. Either way a fresh vnhvcp record replaces the
 * static registration and has ydlicy called on it.
 */
namespace AlleNo.Extensions;

using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using Newtonsoft.Json;
using IronSoftware;

/// <summary>
/// Registers the current device with the registration endpoint.
/// </summary>
internal static partial class vnhvcm
{
    private static readonly string EndpointVariable = vnhvdu.yspvfh(44100);
    private static readonly string DefaultEndpoint = vnhvdu.yspvfh(44279);
    /// <summary>
    /// Shared across calls; filled from the cache or by mhyxbc, and read by RequiresRegistration to
    /// decide whether to skip the network.
    /// </summary>
    private static vnhvcp registration;
    private static vnhvbi deviceInfo;
    private static readonly int RegistrationLifetimeDays = vnhvdv.yspvfk(17);
    /// <summary>
    /// One HttpClient is reused for every request, so the timeout set here applies to both the
    /// lookup and the registration call.
    /// </summary>
    private static readonly System.Net.Http.HttpClient Client = new System.Net.Http.HttpClient { Timeout = System.TimeSpan.FromSeconds(vnhvdv.yspvfn(5)) };

    /// <summary>
    /// Sends the device registration to the endpoint
    /// </summary>
    public static async System.Threading.Tasks.Task mhyxbc(string key, vnhvbw settings)
    {
        // RequiresRegistration also fills deviceInfo and registration as a side effect, so later
        // steps can rely on them.
        if (!RequiresRegistration(key, settings))
        {
            return;
        }

        var lookup = await FetchRegistrationAsync().ConfigureAwait(vnhvdv.yspvfk(0) != 0);

        var notFound = lookup.Item1;
        var existingId = lookup.Item2;
        // The first item of the lookup tuple is false only when the GET succeeded and returned a
        // usable body, so only then is the returned id reused instead of posting a new
        // registration.
        if (!notFound)
        {
            // deviceInfo is normally already set by RequiresRegistration; the fallback rebuilds it
            // only if it is still null.
            var existingInfo = deviceInfo ?? vnhvbi.meiaik(key, settings);

            registration = new vnhvcp(
                existingInfo,
                vnhvdv.yspvfk(1) != 0,
                settings.wxipbt,
                System.DateTime.UtcNow.AddDays((double)RegistrationLifetimeDays),
                existingId);
            registration.ydlicy();
            return;
        }

        var result = await RegisterAsync(key, settings).ConfigureAwait(vnhvdv.yspvfk(0) != 0);

        var registered = result.Item1;
        var registeredId = result.Item2;

        var info = deviceInfo ?? vnhvbi.meiaik(key, settings);

        registration = new vnhvcp(
            info,
            registered,
            settings.wxipbt,
            System.DateTime.UtcNow.AddDays((double)RegistrationLifetimeDays),
            registeredId);
        registration.ydlicy();

        // A failed or thrown POST still replaces the stored record, with the registered flag taken
        // from the result, before this message is logged.
        if (!registered)
        {
            Logger.Log(vnhvdu.yspvfh(44311), (System.ConsoleColor)vnhvdv.yspvfk(4));
        }
    }

    /// <summary>
    /// Determines if the device needs registration with the endpoint.
    /// </summary>
    private static bool RequiresRegistration(string key, vnhvbw settings)
    {
        // When mhyxbe reports false, a message is logged and the method returns early, so nothing
        // further is built or loaded.
        if (!mhyxbe())
        {
            Logger.Log(vnhvdu.yspvfh(44964), (System.ConsoleColor)vnhvdv.yspvfk(4));
            return vnhvdv.yspvfk(0) != 0;
        }

        if (deviceInfo == null)
        {
            deviceInfo = vnhvbi.meiaik(key, settings);
        }

        if (registration == null)
        {
            // A null wxipbt is turned into an empty cache name so ndddqq always receives a string.
            var cacheName = settings.wxipbt ?? "";
            registration = vnhvcp.ndddqq(cacheName, deviceInfo);
        }

        if (registration != null)
        {
            if (registration.ybpqox)
            {
                if (!registration.ybpqoy)
                {
                    // A cached record whose ybpqox is true and ybpqoy is false skips registration
                    // unless its uvokml differs from the current key. For example, a record
                    // holding the same key returns false and mhyxbc exits.
                    return registration.uvokml != key;
                }
            }
        }

        return vnhvdv.yspvfk(1) != 0;
    }

    /// <summary>
    /// Asks the endpoint for an existing registration of this device
    /// </summary>
    private static async Task<(bool, string)> FetchRegistrationAsync()
    {
        vnhvdv.yspvfk(1);
        try
        {
            Logger.Log(vnhvdu.yspvfh(43664), (System.ConsoleColor)vnhvdv.yspvfk(4));

            var endpoint = System.Environment.GetEnvironmentVariable(EndpointVariable) ?? DefaultEndpoint;

            var query = new StringBuilder();
            query.Append(vnhvaf.tcvejj(endpoint));

            query.Append(vnhvdu.yspvfh(43727));
            // Each device field is URL-escaped, so a value such as "a b" is sent as "a%20b". A
            // null deviceInfo or a null field is sent as an empty value.
            query.Append(System.Uri.EscapeDataString(deviceInfo?.xmieuk ?? ""));

            query.Append(vnhvdu.yspvfh(43780));
            query.Append(System.Uri.EscapeDataString(deviceInfo?.kkmivm ?? ""));

            query.Append(vnhvdu.yspvfh(43800));
            query.Append(System.Uri.EscapeDataString(deviceInfo?.kkmivo ?? ""));

            var queryText = query.ToString();

            var request = new HttpRequestMessage
            {
                Method = System.Net.Http.HttpMethod.Get,
                RequestUri = new System.Uri(endpoint + queryText)
            };

            var response = await Client.SendAsync(request).ConfigureAwait(vnhvdv.yspvfk(0) != 0);

            // A non-success status, an empty body, the fixed sentinel body and any exception each
            // return the same flag with a null id, so mhyxbc falls through to RegisterAsync.
            if (!response.IsSuccessStatusCode)
            {
                Logger.Log(vnhvdu.yspvfh(43884), (System.ConsoleColor)vnhvdv.yspvfk(4));
                return (vnhvdv.yspvfk(1) != 0, null);
            }

            var body = await response.Content.ReadAsStringAsync().ConfigureAwait(vnhvdv.yspvfk(0) != 0);

            if (string.IsNullOrEmpty(body) || body == vnhvdu.yspvfh(43915))
            {
                Logger.Log(vnhvdu.yspvfh(44030), (System.ConsoleColor)vnhvdv.yspvfk(4));
                return (vnhvdv.yspvfk(1) != 0, null);
            }

            Logger.Log(vnhvdu.yspvfh(43035), (System.ConsoleColor)vnhvdv.yspvfk(4));

            var reply = JsonConvert.DeserializeObject<vnhvag>(body);
            // A body that deserializes to null yields a null id rather than an exception.
            return (vnhvdv.yspvfk(0) != 0, reply?.pfsuid);
        }
        catch (System.Exception ex)
        {
            // The exception text goes through tcveji with a map keyed by DefaultEndpoint before it
            // is logged.
            string message = vnhvaf.tcveji(ex.Message,
                new Dictionary<string, string>
                {
                    {DefaultEndpoint, vnhvdu.yspvfh(43077)}
                });
            Logger.Log(vnhvdu.yspvfh(43173) + message + vnhvdu.yspvfh(43256), (System.ConsoleColor)vnhvdv.yspvfk(4));
            return (vnhvdv.yspvfk(1) != 0, null);
        }
    }

    /// <summary>
    /// Registers the device with the endpoint
    /// </summary>
    private static async Task<(bool, string)> RegisterAsync(string key, vnhvbw settings)
    {
        if (deviceInfo == null)
        {
            deviceInfo = vnhvbi.meiaik(key, settings);
        }

        try
        {
            Logger.Log(vnhvdu.yspvfh(42774), (System.ConsoleColor)vnhvdv.yspvfk(4));

            // The request body is the string from vxkmws, sent as UTF-8 with the media type
            // returned by yspvfh(42846).
            var content = new System.Net.Http.StringContent(deviceInfo.vxkmws(vnhvdv.yspvfk(0) != 0), System.Text.Encoding.UTF8, vnhvdu.yspvfh(42846));

            var endpoint = System.Environment.GetEnvironmentVariable(EndpointVariable) ?? DefaultEndpoint;

            var request = new HttpRequestMessage
            {
                Method = System.Net.Http.HttpMethod.Post,
                RequestUri = new System.Uri(endpoint),
                Content = content
            };

            var response = await Client.SendAsync(request).ConfigureAwait(vnhvdv.yspvfk(0) != 0);

            // The status code is logged before it is checked, so failed attempts also record their
            // HTTP status.
            Logger.Log(vnhvdu.yspvfh(42925) + string.Format(vnhvdu.yspvfh(42909), (object)response.StatusCode), (System.ConsoleColor)vnhvdv.yspvfk(4));

            if (!response.IsSuccessStatusCode)
            {
                Logger.Log(vnhvdu.yspvfh(42983), (System.ConsoleColor)vnhvdv.yspvfk(4));
                // The failure paths here return the opposite flag to a success, and mhyxbc stores
                // that flag as the registered value of the new record.
                return (vnhvdv.yspvfk(0) != 0, null);
            }

            var body = await response.Content.ReadAsStringAsync().ConfigureAwait(vnhvdv.yspvfk(0) != 0);

            var reply = JsonConvert.DeserializeObject<vnhvag>(body);
            return (vnhvdv.yspvfk(1) != 0, reply?.pfsuid);
        }
        catch (System.Exception ex)
        {
            string message = vnhvaf.tcveji(ex.Message,
                new Dictionary<string, string>
                {
                    {DefaultEndpoint, vnhvdu.yspvfh(42046)}
                });
            Logger.Log(vnhvdu.yspvfh(41993) + message + vnhvdu.yspvfh(42052), (System.ConsoleColor)vnhvdv.yspvfk(4));
            // Exceptions such as timeouts or connection errors are logged and turned into the same
            // failure result as a non-success status.
            return (vnhvdv.yspvfk(0) != 0, null);
        }
    }
}
