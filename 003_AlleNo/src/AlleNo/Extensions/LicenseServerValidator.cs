using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;
using IronSoftware;
using IronSoftware.Exceptions;

namespace AlleNo.Extensions
{
    internal static class LicenseServerValidator
    {
        private static readonly string LicenseServerVariable = cyplgy.clyyck(8567);
        private static readonly string DefaultLicenseServer = cyplgy.clyyck(8530);
        private static readonly string MissingProductionKey = cyplgy.clyyck(24308);
        private static cypldy cachedLicense;
        private static bool isDevMode = false;

        internal static bool ValidateOnline(string product, cyplfd license)
        {

            if (cyplei.cbcpuq(product))
            {
                return true;
            }

            isDevMode = cyplei.cbcpup(product);

            if (!cyplej.plewqs() && !isDevMode)
            {
                return true;
            }

            if (cachedLicense == null)
            {
                cachedLicense = cypley<cypldy>.vwfjxt(license.ssnynf, "");
            }

            cypleo request = cypleo.xsthqk<cypldy>(product);

            if (TryUseCachedLicense(request, license))
            {
                return true;
            }

            Logger.Log("Verifying license for project '" + license.ssnynf + "' online...", ConsoleColor.DarkYellow);

            var res = QueryLicenseServerAsync(request).Result;

            if (res == null)
            {
                if (isDevMode)
                {
                    throw new LicensingException(BuildOfflineMessage(license));
                }
                CacheValidation(product, license, request, false);
                return true;
            }

            if (res.mrttdw != null && res.mrttdw == false)
            {
                throw new LicensingException(res.mrttdv ?? cyplgy.clyyck(9278));
            }

            if (isDevMode)
            {
                if (res.mrttdu == null || res.mrttdu != true)
                {
                    throw new LicensingException(res.mrttdv ?? cyplgy.clyyck(9261));
                }
            }

            if (res.mrttdy)
            {
                throw new LicensingException(res.mrttdv ?? cyplgy.clyyck(9224));
            }

            CacheValidation(product, license, request, true);

            return true;

        }

        private static string BuildOfflineMessage(cyplfd license)
        {
            return "No internet connection or licence validation service down.\nPlease connect to the internet and try again.\n|" +
                (isDevMode ? "Dev Mode o" : "O") + "n, Licence key: " + license.ssnynf +
                ", Production Key: " + (license.ssnynj ?? MissingProductionKey) + "|";
        }

        internal static async Task<cyplel> QueryLicenseServerAsync(cypleo request)
        {
            try
            {
                using var client = new HttpClient();
                client.Timeout = TimeSpan.FromSeconds(4);
                string serverUrl = Environment.GetEnvironmentVariable(LicenseServerVariable)
                    ?? DefaultLicenseServer;

                string query = cyplej.plewrd(serverUrl) + request.xsthqm();


                var httpRequest = new System.Net.Http.HttpRequestMessage()
                {
                    Method = System.Net.Http.HttpMethod.Get,
                    // Set the request URI, which is the URL of the web service  
                    RequestUri = new Uri(serverUrl + query)
                };

                var sendTask = client.SendAsync(httpRequest);

                var response = await sendTask.ConfigureAwait(false);
                if (!response.IsSuccessStatusCode)
                {
                    Logger.Log("Licensing server down: " + string.Format("{0}. Please report to support@fabrikam.example", response.StatusCode), ConsoleColor.DarkYellow);
                }
                else
                {

                    var readTask = response.Content.ReadAsStringAsync();
                    var content = await readTask.ConfigureAwait(false);

                    var serverResponse = cyplej.plewrb(content);
                    Logger.Log("Connected to: " + serverResponse + ".", ConsoleColor.DarkYellow);

                    var result = cyplel.nvtryu(serverResponse);

                    if (result == null)
                    {
                        Logger.Log("Null server response.", ConsoleColor.DarkYellow);
                    }
                    return result;
                }

            }
            catch (Exception ex)
            {
                var errorMessage = cyplej.plewrc(
                    ex.Message, 
                    new Dictionary<string, string>() { { DefaultLicenseServer, "License Server Offline?" } });

                Logger.Log("Connection to: " + errorMessage + ".", ConsoleColor.DarkYellow);
            }

            return null;
        }

        private static void CacheValidation(string product, cyplfd license, cypleo request, bool validated)
        {
            DateTime nextCheck = default, now = default;

            Logger.Log(
                    "Reducing server license checks for " + (validated ? "the next" : "the rest of the") + " 7 days" +
                    (validated ? ""
                    : ", due to server or connection issues") + " for project '" + license.ssnynf + "'.", ConsoleColor.DarkYellow);

            int interval = cyplei.cbcpup(product) ? cyplei.cbcpur(product) : 1;
            now = DateTime.UtcNow;
            nextCheck = now.AddDays(interval * 1);
            cachedLicense = new cypldy(product, validated, license.ssnynf, nextCheck)
            {
                xlmafu = request.racyay,
                xlmafv = request.racyaz,
            };

            cachedLicense.vwfjxv();
        }

        private static bool TryUseCachedLicense(cypleo request, cyplfd license)
        {

            if (cachedLicense == null)
            {
                return false;
            }

            if (!cachedLicense.xlmafw)
            {
                Logger.Log("Not caching because fail case was detected", ConsoleColor.DarkYellow);
                return false;
            }

            if (cachedLicense.jnpcby != license.ssnynf)
            {
                Logger.Log("Not using cached license because this is a different license key.", ConsoleColor.DarkYellow);
                return false;
            }

            if (cachedLicense.jnpcbx != request.rmgjml)
            {
                Logger.Log("Not using cached license because this is a different machine.", ConsoleColor.DarkYellow);
                return false;
            }

            if (cachedLicense.xlmafu != request.racyay)
            {
                Logger.Log("Not using cached license because the machine OS version has changed.", ConsoleColor.DarkYellow);
                return false;
            }

            if (cachedLicense.xlmafv != request.racyaz)
            {
                Logger.Log("Not using cached license because the machine OS architecture has changed.", ConsoleColor.DarkYellow);
                return false;
            }

            if (!cachedLicense.xlmafx)
            {
                Logger.Log("Not using cached license because this is a different project. Cached for: " + 
                    string.Format("{0}.", cachedLicense.jnpcca), ConsoleColor.DarkYellow);
                return false;
            }

            if (!cachedLicense.jnpccf)
            {
                Logger.Log("Not using cached license because the license server check period has expired. Last check: " +
                    string.Format("{0}.", cachedLicense.jnpcbz), ConsoleColor.DarkYellow);
                return false;
            }

            Logger.Log("Using cached license because the license server check period has not yet expired. Last check: " +
                    string.Format("{0}.", cachedLicense.jnpcbz), ConsoleColor.DarkYellow);
            return true;
        }
    }
}
