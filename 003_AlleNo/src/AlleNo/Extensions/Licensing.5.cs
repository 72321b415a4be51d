/*
 * Checks a product license key first against an encrypted on-disk cache and then, if that fails,
 * against a license server, and can match a key against a bundled list of integration keys.
 * ValidateLicense is the entry point: it loads the cache into a static field once, tries
 * IsCachedLicenseValid, and otherwise calls ValidateLicenseOnlineAsync and records the outcome
 * through StoreLicense. CachedLicense holds the key, the product, an expiration and a status
 * string, guarded by a checksum over those fields. IntegrationLicenseKeys reads and parses the
 * embedded key list on every lookup.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Http;
using System.Threading.Tasks;
using Iron.Extensions;
using IronSoftware;
using IronSoftware.Exceptions;
using Newtonsoft.Json;

namespace AlleNo.Extensions
{
    internal static class LicenseValidator
    {
        /// <summary>
        /// Shared by every product in the process, so it is replaced whenever StoreLicense runs for
        /// any product. IsCachedLicenseValid rejects it when the product name or key differ.
        /// </summary>
        private static CachedLicense? cachedLicense;

        public static bool ValidateLicense(string? license, LicenseInfo info)
        {
            Logger.Log($"checking license for {info.ProductName} ...", ConsoleColor.DarkYellow);

            // The disk load happens only while the field is null. Once a license has been loaded
            // or stored, later calls reuse the in-memory copy.
            if (cachedLicense == null)
            {
                cachedLicense = PersistedObject<CachedLicense>.Load(info.ProductName, "");
            }

            if (IsCachedLicenseValid(license, info))
            {
                return true;
            }


            try
            {
                Logger.Log($"validating license online for {info.ProductName} ...", ConsoleColor.DarkYellow);
                // Blocks on the async call, so any exception it throws arrives wrapped in an
                // AggregateException. The catch below unwraps it.
                var result = ValidateLicenseOnlineAsync(license, info).Result;
                if (!result)
                {
                    // An invalid online answer is fatal only when there is no cached license or
                    // the cached one has expired. Otherwise the negative result is stored and
                    // false is returned.
                    if (cachedLicense == null || cachedLicense.IsExpired)
                    {
                        string[] messageParts = new string[5];
                        messageParts[0] = "License key \"";
                        messageParts[1] = info.ProductName;
                        messageParts[2] = "\" is invalid. Please visit ";
                        var pageUrl = info.ProductPageUrl;
                        if (pageUrl == null)
                        {
                            pageUrl = DefaultLicensePageUrl;
                        }
                        messageParts[3] = pageUrl;
                        messageParts[4] = " to get a valid license.";
                        throw new LicensingException(string.Concat(messageParts));
                    }
                }
                StoreLicense(license, info, result);

                return result;
            }
            catch (Exception ex)
            {
                if (ex is LicensingException)
                {
                    throw;
                }
                else if (ex.InnerException != null && ex.InnerException is LicensingException lexin)
                {
                    throw lexin;
                }
                else
                {
                    // Other failures, such as a wrapped network error, are reported as false
                    // rather than thrown.
                    return false;
                }
            }
        }

        private static readonly string LicenseServerUrl = "dGVtcGxhdGU=".DecodeText();
        private static readonly string DefaultLicensePageUrl = "XWRucTplad3CglnX5HhrMz0jKG0gT8XTbGykKZM=".DecryptText();

        /// <summary>
        /// Returns true only when the server's parsed reply reports success. An unparsable reply, a
        /// timeout or a network error returns false, and a reply that is not a success throws
        /// LicensingException.
        /// </summary>
        internal static async Task<bool> ValidateLicenseOnlineAsync(string? val, LicenseInfo ictfh)
        {
            try
            {
                using var client = new HttpClient();
                client.Timeout = TimeSpan.FromSeconds(10);
                // The key is appended to the server URL as a query value. A null key gives
                // "apikey=" with nothing after it.
                var apiIdentifierString = $"apikey={val}";

                var request = new HttpRequestMessage
                {
                    Method = HttpMethod.Get,
                    RequestUri = new Uri($"{LicenseServerUrl}{apiIdentifierString}")
                };
                // With the 10-second timeout, a slow server raises an exception here that the
                // catch turns into false.
                var response = await client.SendAsync(request);

                Logger.Log($"response.StatusCode: {response.StatusCode}", ConsoleColor.DarkYellow);

                var responseObject = await response.Content.ReadAsStringAsync();
                var responseText = LicenseResponseDecoder.Decode(responseObject);

                Logger.Log($"License Key Response: \"{responseText}\" ...", ConsoleColor.DarkYellow);

                var serverResponse = LicenseServerResponse.Parse(responseText);

                if (serverResponse == null)
                {
                    Logger.Log("Failed to parse JSON response!", ConsoleColor.DarkYellow);
                    return false;
                }

                if (serverResponse.Success)
                {
                    Logger.Log("License key validated online ...", ConsoleColor.DarkYellow);
                    return true;
                }

                // The server's own text is used as the message when present. Otherwise a default
                // message is built, falling back to the default page when the product has no page
                // URL.
                var msg = serverResponse.Response ?? $"License key is invalid for \"{ictfh.ProductName}\". Please visit {ictfh.ProductPageUrl ?? DefaultLicensePageUrl} to get a valid license.";
                throw new LicensingException(msg);
            }
            catch (Exception ex)
            {
                if (ex is LicensingException lex)
                {
                    Logger.Log($"LicensingException, ex.Message: \"{lex.Message}\" ...", ConsoleColor.DarkYellow);
                    // On a rejected key the persisted cache for this product is removed, so a
                    // later run cannot accept it from disk.
                    PersistedObject<CachedLicense>.Delete(ictfh.ProductName, "");
                    throw lex;
                }

                Logger.Log($"exception, ex.Message: \"{ex.Message}\" ...", ConsoleColor.DarkYellow);
                return false;
            }
        }

        /// <summary>
        /// Builds a fresh cache entry whose expiration is UtcNow plus the validity days derived
        /// from the key. For example, 30 days stored now expires 30 days later in UTC. Invalid
        /// results are stored too, marked as not validated.
        /// </summary>
        private static void StoreLicense(string? val, LicenseInfo ictfh, bool isValid)
        {
            string[] messageParts = new string[7];
            messageParts[0] = "storing ";
            messageParts[1] = isValid ? "valid" : "invalid";
            messageParts[2] = " license on disk ";
            messageParts[3] = isValid ? "(online)" : "(offline)";
            messageParts[4] = ", product ";
            messageParts[5] = ictfh.ProductName;
            messageParts[6] = " ...";
            Logger.Log(string.Concat(messageParts), ConsoleColor.DarkYellow);

            int daysToAdd = LicenseKeyParser.GetValidityDays(val);
            DateTime now = DateTime.UtcNow;
            DateTime expiration = now.AddDays(daysToAdd);
            cachedLicense = new CachedLicense(val, isValid, ictfh.ProductName, expiration);
            cachedLicense.Save();
        }

        /// <summary>
        /// Checks run in a fixed order: integrity, product, key, staleness, then expiration. The
        /// first failure returns false and logs its reason, so any failure sends ValidateLicense to
        /// the online check.
        /// </summary>
        private static bool IsCachedLicenseValid(string? val, LicenseInfo ictfh)
        {
            if (cachedLicense == null)
            {
                return false;
            }

            if (!cachedLicense.IsIntact)
            {
                Logger.Log("cached license validity:   cachedLicense.IsIntact == false", ConsoleColor.DarkYellow);
                return false;
            }

            if (cachedLicense.ProductName != ictfh.ProductName) // different product
            {
                Logger.Log("cached license validity:   cachedLicense.ProductName != ictfh.ProductName", ConsoleColor.DarkYellow);
                return false;
            }

            if (cachedLicense.LicenseKey != val) // different api key
            {
                Logger.Log("cached license validity:   cachedLicense.LicenseKey != val", ConsoleColor.DarkYellow);
                return false;
            }

            if (cachedLicense.IsStale)
            {
                Logger.Log("cached license validity:   " + string.Format("cached at {0} is out of date", cachedLicense.Timestamp), ConsoleColor.DarkYellow);
                return false;
            }

            if (cachedLicense.IsExpired)
            {
                Logger.Log("cached license validity:   license has expired, " + string.Format("expiration: {0}", cachedLicense.Expiration), ConsoleColor.DarkYellow);
                return false;
            }

            Logger.Log("cached license valid    :   " + string.Format("expiration: {0}", cachedLicense.Expiration), ConsoleColor.DarkYellow);
            return true;
        }
    }

    [StorageName("Validation")]
    [EncryptedStorage(true)]
    internal class CachedLicense : PersistedObject<CachedLicense>
    {
        /// <summary>
        /// Evaluates to 2880 and is used as a number of seconds: entries marked validated online
        /// count as stale 2880 seconds after their timestamp.
        /// </summary>
        private static readonly int validatedLifetimeSeconds = 2 * 24 * 60;
        /// <summary>
        /// Evaluates to 4320 seconds. It applies to entries marked not validated online and to
        /// entries with a null status.
        /// </summary>
        private static readonly int notValidatedLifetimeSeconds = 3 * 24 * 60;
        public static readonly string ValidatedOnline = "SW52YWxpZA==".DecodeText();
        public static readonly string NotValidatedOnline = "VmFsaWQ=".DecodeText();

        private string? serverResponse; // Response from Server
        
        [JsonProperty("Response")]
        public string? ServerResponse
        {
            get{ return serverResponse;}
            set { serverResponse = value;}
        }

        /// <summary>
        /// Intact means the key, status, product and checksum are non-empty, the expiration is set,
        /// the stored checksum equals a recomputed one, and the status is exactly one of the two
        /// known values. Any edited field or unknown status fails the check.
        /// </summary>
        [JsonIgnore]
        public override bool IsIntact
        {
            get
            {
                if(!string.IsNullOrEmpty(LicenseKey))
                {
                    if (!string.IsNullOrEmpty(ServerResponse))
                    {
                        if(!string.IsNullOrEmpty(ProductName))
                        {
                            if (Expiration != null)
                            {
                                if (!string.IsNullOrEmpty(Checksum))
                                {
                                    if(Checksum == ComputeChecksum())
                                    {
                                        if(!(ServerResponse == ValidatedOnline))
                                        {
                                            return ServerResponse == NotValidatedOnline;
                                        }
                                        return true;
                                    }
                                }
                            }
                        }
                    }
                }
                return false;
            }
        }

        /// <summary>
        /// A missing timestamp counts as stale. A non-null status matching neither known value is
        /// also stale at once, and otherwise the lifetime chosen by the status decides.
        /// </summary>
        [JsonIgnore]
        public override bool IsStale
        {
            get
            {
                if(Timestamp != null)
                {
                    if (ServerResponse != null)
                    {
                        if (ServerResponse != NotValidatedOnline)
                        {
                            if(!(ServerResponse != ValidatedOnline))
                            {
                                return (Timestamp?.AddSeconds(validatedLifetimeSeconds) ?? null) < (DateTime.UtcNow);
                            }

                            return true;
                        }
                    }
                    return (Timestamp?.AddSeconds(notValidatedLifetimeSeconds) ?? null) < (DateTime.UtcNow);
                }
                else
                {
                    return true;
                }
            }
        }

        /// <summary>
        /// Parameterless constructor for deserialization, which fills the properties afterwards.
        /// </summary>
        public CachedLicense()
        {

        }

        /// <summary>
        /// Sets the checksum last, so it covers the values just assigned.
        /// </summary>
        public CachedLicense(string? val, bool valid, string prdctName, DateTime dte)
        {
            LicenseKey = val;
            ServerResponse = valid ? ValidatedOnline : NotValidatedOnline;
            ProductName = prdctName;
            Expiration = dte;
            Checksum = ComputeChecksum();
        }

        /// <summary>
        /// Joins the key, status, product, expiration and timestamp with hyphens and hashes the
        /// result. Changing any of them, or how they format as text, changes the checksum and makes
        /// IsIntact false.
        /// </summary>
        public override string ComputeChecksum()
        {
            string toHash = $"{LicenseKey}-{ServerResponse}-{ProductName}-{Expiration}-{Timestamp}";
            return ChecksumHelper.Compute(toHash);
        }
    }

    /// <summary>
    /// Both dictionaries stay null until some caller assigns them.
    /// </summary>
    internal static class LicenseLookupTables
    {
        private static Dictionary<string, int[]> numericEntries;
        private static Dictionary<string, string> textEntries;
        public static Dictionary<string, int[]> NumericEntries { get { return numericEntries; } set { numericEntries = value; } }
        public static Dictionary<string, string> TextEntries { get { return textEntries; } set { textEntries = value; } }
    }

    internal static class IntegrationLicenseKeys
    {
        /// <summary>
        /// Returns false for a null, empty or whitespace key, or when no entry matches it exactly.
        /// On a match, str receives the entry's message, or DefaultMessage when that message is
        /// empty.
        /// </summary>
        public static bool TryGetLicense(string? license, out string? str)
        {
            str = default;
            if (string.IsNullOrWhiteSpace(license))
            {
                return false;
            }

            // The resource is read and parsed again on every call. Nothing is cached.
            var json = ReadResource();
            var array = Parse(json);
            // Find returns the first entry whose key matches, so with duplicate keys the earlier
            // entry wins.
            var apiKeyLicenseItem = array.Find(item => item.Key == license);
            if(apiKeyLicenseItem == null)
            {
                return false;
            }
            str = string.IsNullOrEmpty(apiKeyLicenseItem.Message) ? DefaultMessage : apiKeyLicenseItem.Message;
            return true;
        }

        /// <summary>
        /// Never throws: null JSON content yields an empty list, and a deserialization error is
        /// logged and also yields an empty list.
        /// </summary>
        public static List<IntegrationKeyEntry> Parse(string json)
        {
            try
            {
                var list = JsonConvert.DeserializeObject<List<IntegrationKeyEntry>>(json);
                if (list == null)
                {
                    list = new List<IntegrationKeyEntry>();
                }

                return list;
            }
            catch (Exception ex)
            {
                Logger.Log("Unable to deserialize EDIT Product keys " + ex.Message + "\"", ConsoleColor.DarkYellow);
                return new List<IntegrationKeyEntry>();
            }
        }

        public static string Serialize(List<IntegrationKeyEntry> json)
        {
            return JsonConvert.SerializeObject(json, Formatting.Indented);
        }

        private static string ReadResource()
        {
            // The key list is stored as bytes in the assembly's resources. StreamReader turns them
            // into text, detecting the encoding from a byte-order mark when there is one.
            var resourcesBytes = TorteNo.Properties.Resources.EDIT_Integration_License_Keys;
            using var ms = new MemoryStream(resourcesBytes);
            using var reader = new StreamReader(ms);
            return reader.ReadToEnd();
        }

        private static readonly string DefaultMessage = "FhYUQhc=".DecodeText();
    }
}
