/*
 * Tries to activate a license key against a remote server and keeps the result in static fields
 * that every call shares. ActivateAsync first asks NeedsActivation whether any work is needed, and
 * that check also builds the cached request and license on first use. It then tries device
 * registration with a GET request and, only if that fails, falls back to a JSON POST activation.
 * Both paths store a new imbfpx that expires LicenseValidDays from now and call xpbeqg on it. HTTP
 * and parsing errors inside the two request methods are logged and returned as a failed result
 * instead of being thrown.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using Newtonsoft.Json;

namespace AlleNo.Extensions;
internal static partial class LicenseActivation
{
    private static readonly string ServerUrlVariable;
    private static readonly string DefaultServerUrl;
    /// <summary>
    /// Both of these are set on first use in NeedsActivation, and currentLicense is replaced on
    /// each activation that gets past that check.
    /// </summary>
    private static imbfpx currentLicense;
    private static imbfot licenseRequest;
    private static readonly int LicenseValidDays;
    private static readonly HttpClient httpClient;

    static LicenseActivation()
    {
        ServerUrlVariable = "LICENSE_SERVER_URL";
        DefaultServerUrl = "https://license-server.example";
        LicenseValidDays = 7;
        // Each server call is limited to five seconds, and a timeout shows up as an exception that
        // the request methods catch.
        httpClient = new HttpClient { Timeout = TimeSpan.FromSeconds(5) };
    }

    public static async Task ActivateAsync(string licenseKey, imbfpe options)
{
if (!NeedsActivation(licenseKey, options))
{
            return;
}
        (bool failed, string token) result = await RegisterDeviceAsync().ConfigureAwait(false);
bool registrationFailed = result.failed;
string registrationToken = result.token;
// A successful registration skips activation entirely: the license is stored as true with the
// registration token, and the POST is never sent.
if (!registrationFailed)
{
imbfot request = LicenseActivation.licenseRequest ?? imbfot.oocbpi(licenseKey, options);
LicenseActivation.currentLicense = new imbfpx(request, true, options.ywkick, DateTime.UtcNow.AddDays(LicenseActivation.LicenseValidDays), registrationToken);
LicenseActivation.currentLicense.xpbeqg();
            return;
}
        (bool activated, string token) result2 = await ActivateLicenseAsync(licenseKey, options).ConfigureAwait(false);
        bool activated = result2.activated;
string activationToken = result2.token;
imbfot activationRequest = LicenseActivation.licenseRequest ?? imbfot.oocbpi(licenseKey, options);
LicenseActivation.currentLicense = new imbfpx(activationRequest, activated, options.ywkick, DateTime.UtcNow.AddDays(LicenseActivation.LicenseValidDays), activationToken);
LicenseActivation.currentLicense.xpbeqg();
if (!activated)
{
IronSoftware.Logger.Log("License activation failed", ConsoleColor.DarkYellow);
}
}

/// <summary>
/// Returns false when vyohte fails (after logging a trial-mode notice), or when the cached license
/// has both vjcabq and teejxs false and teejxi matches the key. For example, a cached teejxi of "A"
/// with key "A" gives false, while key "B" gives true. Every other case returns true.
/// </summary>
private static bool NeedsActivation(string licenseKey, imbfpe options)
{
if (!vyohte())
{
IronSoftware.Logger.Log("Invalid or disabled AlleNo NuGet licenses, IronMark will work as expected with in trial mode.", ConsoleColor.DarkYellow);
return false;
}
if (LicenseActivation.licenseRequest == null)
{
LicenseActivation.licenseRequest = imbfot.oocbpi(licenseKey, options);
}
if (LicenseActivation.currentLicense == null)
{
// A null options.ywkick is passed as an empty string.
LicenseActivation.currentLicense = imbfpx.sxwxfp(options.ywkick ?? "", LicenseActivation.licenseRequest);
}
if (LicenseActivation.currentLicense != null && !LicenseActivation.currentLicense.vjcabq && !LicenseActivation.currentLicense.teejxs)
{
return LicenseActivation.currentLicense.teejxi != licenseKey;
}
return true;
}

private static async Task<(bool failed, string token)> RegisterDeviceAsync()
{
try
{
IronSoftware.Logger.Log("Registering device...", ConsoleColor.DarkYellow);
// The environment variable, read on every call, overrides the default server URL.
string text = Environment.GetEnvironmentVariable(LicenseActivation.ServerUrlVariable) ?? LicenseActivation.DefaultServerUrl;
// The query carries three licenseRequest values, each replaced with "" when null and then
// percent-escaped, appended after the path.
string[] obj = new string[7]
{
imbfnw.qbucem(text),
"/goapi/public/register-device?productName=",
null,
null,
null,
null,
null
};
string text2 = LicenseActivation.licenseRequest?.wvhslp;
if (text2 == null)
{
text2 = "";
}
obj[2] = Uri.EscapeDataString(text2);
obj[3] = "&assemblyName=";
string text3 = LicenseActivation.licenseRequest?.cdhmav;
if (text3 == null)
{
text3 = "";
}
obj[4] = Uri.EscapeDataString(text3);
obj[5] = "&assemblyVersion=";
string text4 = LicenseActivation.licenseRequest?.cdhmax;
if (text4 == null)
{
text4 = "";
}
obj[6] = Uri.EscapeDataString(text4);
        HttpRequestMessage request = new HttpRequestMessage
        {
            Method = HttpMethod.Get,
            RequestUri = new Uri(text + string.Concat(obj))
        };
var val = await LicenseActivation.httpClient.SendAsync(request).ConfigureAwait(false);
if (!val.IsSuccessStatusCode)
{
IronSoftware.Logger.Log("HTTP request failed", ConsoleColor.DarkYellow);
            return (failed: true, (string)null);
}
string text5 = await val.Content.ReadAsStringAsync().ConfigureAwait(false);
// A body of two quote characters, an empty JSON string, counts the same as no body.
if (string.IsNullOrEmpty(text5) || text5 == "\"\"")
{
IronSoftware.Logger.Log("Empty response received", ConsoleColor.DarkYellow);
            return (failed: true, (string)null);
}
IronSoftware.Logger.Log("Processing response...", ConsoleColor.DarkYellow);
        imbfnx response = JsonConvert.DeserializeObject<imbfnx>(text5);
        // failed stays false even when the token is null because the JSON lacked it.
        return (failed: false, response?.jejqtl);
}
catch (Exception ex)
{
// Before logging, occurrences of the default server URL in the message are mapped to a placeholder
// through imbfnw.qbucel.
string message = imbfnw.qbucel(ex.Message, new Dictionary<string, string> { { LicenseActivation.DefaultServerUrl, "[license server]" } });
IronSoftware.Logger.Log("Device registration error: " + message + ".", ConsoleColor.DarkYellow);
            return (failed: true, (string)null);
}
}

private static async Task<(bool activated, string token)> ActivateLicenseAsync(string licenseKey, imbfpe options)
{
// The request is built here as well because its wwcwbp output becomes the POST body.
if (LicenseActivation.licenseRequest == null)
{
                    LicenseActivation.licenseRequest = imbfot.oocbpi(licenseKey, options);
}
try
{
IronSoftware.Logger.Log("Activating license...", ConsoleColor.DarkYellow);
StringContent content = new StringContent(LicenseActivation.licenseRequest.wwcwbp(false), Encoding.UTF8, "application/json");
string serverUrl = Environment.GetEnvironmentVariable(LicenseActivation.ServerUrlVariable) ?? LicenseActivation.DefaultServerUrl;
    HttpRequestMessage request = new HttpRequestMessage
    {
        Method = HttpMethod.Post,
        RequestUri = new Uri(serverUrl),
        Content = content
    };
var val = await LicenseActivation.httpClient.SendAsync(request).ConfigureAwait(false);
IronSoftware.Logger.Log("HTTP status: " + $"{val.StatusCode}", ConsoleColor.DarkYellow);
if (!val.IsSuccessStatusCode)
{
    IronSoftware.Logger.Log("HTTP request failed", ConsoleColor.DarkYellow);
    return (activated: false, (string)null);
}
string text = await val.Content.ReadAsStringAsync().ConfigureAwait(false);
        imbfnx response = JsonConvert.DeserializeObject<imbfnx>(text);
        // Any 2xx status counts as activated, whatever the body contains.
        return (activated: true, response?.jejqtl);
}
catch (Exception ex)
{
string message = imbfnw.qbucel(ex.Message, new Dictionary<string, string> { { LicenseActivation.DefaultServerUrl, "[license server]" } });
IronSoftware.Logger.Log("License activation error: " + message + ".", ConsoleColor.DarkYellow);
    return (activated: false, (string)null);
}
}
}
