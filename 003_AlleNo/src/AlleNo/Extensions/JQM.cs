/*
 * Checks a license key against an in-memory record and, when needed, a remote HTTP service, and
 * supports that check with a registry of key names and a JSON notice list read from an embedded
 * resource. Validate is the entry point: it loads cachedLicense through udrmcr once, lets
 * IsCacheValid accept it, and queries the server through QueryServerAsync only when the cache is
 * rejected. A response that passes its flags, or no response at all for a key that isn't
 * renewable, replaces the record through CacheLicense. Refusals surface only as
 * LicensingException.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Http;
using System.Threading.Tasks;
using IronSoftware;
using IronSoftware.Exceptions;
using Newtonsoft.Json;

namespace AlleNo.Extensions
{
    internal static class OnlineLicenseValidator
    {
        internal static readonly ConsoleColor LogColor;

        private static readonly string ApiUrlVariable;

        private static readonly string DefaultApiUrl;

        private static readonly string UnknownValue;

        private static udrmbn cachedLicense;

        /// <summary>
        /// Set on each Validate call that gets past the first check; BuildOfflineMessage reads it
        /// to pick its wording, so it always reflects the most recently checked key.
        /// </summary>
        private static bool isRenewableKey;

        /// <summary>
        /// Returns true on every path that doesn't throw, so a failure is reported only as a
        /// LicensingException. The early returns skip both the cache and the network, and their
        /// order decides which keys ever reach the server.
        /// </summary>
        internal static bool Validate(string key, udrmcw keyInfo)
        {
            if (udrmca.vnifkf(key))
            {
                return true;
            }
            isRenewableKey = udrmca.vnifke(key);
            // A key that isn't renewable skips all further checks when udrmcc.vxnyiw() is false.
            if (!udrmcc.vxnyiw() && !isRenewableKey)
            {
                return true;
            }
            if (cachedLicense == null)
            {
                // Loaded once per process with the first keyInfo.ukumnm seen; later calls reuse
                // it, and IsCacheValid rejects it when the names differ.
                cachedLicense = udrmcr<udrmbn>.mlsmdh(keyInfo.ukumnm, "");
            }
            udrmch request = udrmch.ufkaco<udrmbn>(key);
            if (IsCacheValid(request, keyInfo))
            {
                return true;
            }
            Logger.Log(udrmer.kmpgxr(47600) + keyInfo.ukumnm + udrmer.kmpgxr(47583), LogColor);
            // .Result blocks the caller until the request ends or the client timeout fires;
            // QueryServerAsync turns every exception into null, so this line receives null rather
            // than throwing.
            udrmce response = QueryServerAsync(request).Result;
            if (response == null)
            {
                // No server answer: a renewable key fails with a message built from the key info,
                // while any other key is cached as not confirmed online and accepted.
                if (isRenewableKey)
                {
                    throw new LicensingException(BuildOfflineMessage(keyInfo));
                }
                CacheLicense(key, keyInfo, request, false);
                return true;
            }
            // nfyfjt is nullable, and only an explicit false rejects; null lets the checks
            // continue.
            if (response.nfyfjt.HasValue && !response.nfyfjt.Value)
            {
                throw new LicensingException(response.nfyfjs ?? udrmer.kmpgxr(47139));
            }
            // Renewable keys need the opposite: nfyfjr must be present and true, so both null and
            // false fail. Each failure uses the server text nfyfjs when present, otherwise a fixed
            // message.
            if (isRenewableKey && (!response.nfyfjr.HasValue || (response.nfyfjr.HasValue && !response.nfyfjr.Value)))
            {
                throw new LicensingException(response.nfyfjs ?? udrmer.kmpgxr(47225));
            }
            if (response.nfyfjv)
            {
                throw new LicensingException(response.nfyfjs ?? udrmer.kmpgxr(47194));
            }
            // Only a response that passes all three flag checks is cached as confirmed online.
            CacheLicense(key, keyInfo, request, true);
            return true;
        }

        /// <summary>
        /// Joins fixed text with keyInfo.ukumnm and keyInfo.ukumnq, using UnknownValue when ukumnq
        /// is null; string.Concat treats any slot left unset as empty.
        /// </summary>
        private static string BuildOfflineMessage(udrmcw keyInfo)
        {
            string[] parts = new string[udrmes.kmpgxu(44)];
            parts[0] = udrmer.kmpgxr(48122);
            parts[1] = isRenewableKey ? udrmer.kmpgxr(47652) : udrmer.kmpgxr(47670);
            parts[udrmes.kmpgxu(5)] = udrmer.kmpgxr(47641);
            parts[udrmes.kmpgxu(6)] = keyInfo.ukumnm;
            parts[udrmes.kmpgxu(7)] = udrmer.kmpgxr(47627);
            parts[udrmes.kmpgxu(8)] = keyInfo.ukumnq ?? UnknownValue;
            parts[udrmes.kmpgxu(4)] = udrmer.kmpgxr(50485);
            return string.Concat(parts);
        }

        /// <summary>
        /// Builds a GET URL from the base URL, a segment derived from it by udrmcc.vxnyjh and the
        /// request's own ufkacq part, then parses the body into udrmce. URI, network, timeout and
        /// parse exceptions are all caught, logged and turned into null, which Validate treats as
        /// no answer.
        /// </summary>
        internal static async Task<udrmce> QueryServerAsync(udrmch request)
        {
            try
            {
                using (HttpClient client = new HttpClient())
                {
                    client.Timeout = TimeSpan.FromSeconds(udrmes.kmpgxx(4));
                    // Only a null variable falls back to DefaultApiUrl; a variable that is set but
                    // empty is used as the base URL.
                    string baseUrl = Environment.GetEnvironmentVariable(ApiUrlVariable) ?? DefaultApiUrl;
                    string path = udrmcc.vxnyjh(baseUrl) + request.ufkacq();
                    HttpRequestMessage message = new HttpRequestMessage
                    {
                        Method = HttpMethod.Get,
                        RequestUri = new Uri(baseUrl + path)
                    };
                    // The status code is only logged: an error status still has its body decoded
                    // and parsed.
                    HttpResponseMessage httpResponse = await client.SendAsync(message).ConfigureAwait(false);
                    Logger.Log(udrmer.kmpgxr(49549) + string.Format(udrmer.kmpgxr(49614), httpResponse.StatusCode), LogColor);
                    string content = await httpResponse.Content.ReadAsStringAsync().ConfigureAwait(false);
                    // The decoded text, not the raw body, is what gets logged and parsed.
                    string decoded = udrmcc.vxnyjf(content);
                    Logger.Log(udrmer.kmpgxr(49185) + decoded + udrmer.kmpgxr(49269), LogColor);
                    udrmce result = udrmce.rslwob(decoded);
                    // A null parse result is logged and then returned the same way as a failed
                    // request.
                    if (result == null)
                    {
                        Logger.Log(udrmer.kmpgxr(49255), LogColor);
                    }
                    return result;
                }
            }
            catch (Exception ex)
            {
                // The exception message passes through udrmcc.vxnyjg with a one-entry map keyed by
                // DefaultApiUrl before it is logged.
                string error = udrmcc.vxnyjg(ex.Message, new Dictionary<string, string>
                {
                    { DefaultApiUrl, udrmer.kmpgxr(49336) }
                });
                Logger.Log(udrmer.kmpgxr(49283) + error + udrmer.kmpgxr(49269), LogColor);
            }
            return null;
        }

        /// <summary>
        /// Logs the outcome, then replaces cachedLicense with a record holding the key, whether the
        /// server confirmed it, the key info name, an expiry counted from the current UTC time, and
        /// two request values that IsCacheValid compares on later calls.
        /// </summary>
        private static void CacheLicense(string key, udrmcw keyInfo, udrmch request, bool confirmedOnline)
        {
            string[] parts = new string[udrmes.kmpgxu(44)];
            parts[0] = udrmer.kmpgxr(50490);
            parts[1] = confirmedOnline ? udrmer.kmpgxr(50439) : udrmer.kmpgxr(50452);
            parts[udrmes.kmpgxu(5)] = udrmer.kmpgxr(50533);
            parts[udrmes.kmpgxu(6)] = confirmedOnline ? udrmer.kmpgxr(50517) : udrmer.kmpgxr(50513);
            parts[udrmes.kmpgxu(7)] = udrmer.kmpgxr(50609);
            parts[udrmes.kmpgxu(8)] = keyInfo.ukumnm;
            parts[udrmes.kmpgxu(4)] = udrmer.kmpgxr(50592);
            Logger.Log(string.Concat(parts), LogColor);
            // Renewable keys take their multiplier from udrmca.vnifkg(key) and every other key
            // uses 1, so the expiry lies num times udrmes.kmpgxu(658) days ahead; with num 3 that
            // is three base periods.
            int num = udrmca.vnifke(key) ? udrmca.vnifkg(key) : 1;
            udrmbn obj = cachedLicense;
            // mlsmdj runs on the old record just before it is replaced; Validate assigns
            // cachedLicense before either of its calls here.
            obj.mlsmdj();
            DateTime utcNow = DateTime.UtcNow;
            DateTime expirationDate = utcNow.AddDays(num * udrmes.kmpgxu(658));
            cachedLicense = new udrmbn(key, confirmedOnline, keyInfo.ukumnm, expirationDate)
            {
                ndscpx = request.wadwct,
                ndscpy = request.wadwcu
            };
        }

        /// <summary>
        /// Accepts the cache only when every check passes, in this order: ukfdjf is set, the names
        /// match, fmxgti equals request.yhlcfs, both copied request values match, and neither
        /// ukfdjg nor fmxgtq is set. Each rejection logs its own reason.
        /// </summary>
        private static bool IsCacheValid(udrmch request, udrmcw keyInfo)
        {
            if (cachedLicense == null)
            {
                return false;
            }
            if (!cachedLicense.ukfdjf)
            {
                Logger.Log(udrmer.kmpgxr(50204), LogColor);
                return false;
            }
            if (cachedLicense.fmxgtj != keyInfo.ukumnm)
            {
                Logger.Log(udrmer.kmpgxr(50263), LogColor);
                return false;
            }
            if (cachedLicense.fmxgti != request.yhlcfs)
            {
                Logger.Log(udrmer.kmpgxr(50361), LogColor);
                return false;
            }
            if (cachedLicense.ndscpx != request.wadwct)
            {
                Logger.Log(udrmer.kmpgxr(50306), LogColor);
                return false;
            }
            if (cachedLicense.ndscpy != request.wadwcu)
            {
                Logger.Log(udrmer.kmpgxr(50379), LogColor);
                return false;
            }
            if (cachedLicense.ukfdjg)
            {
                Logger.Log(udrmer.kmpgxr(50989) + string.Format(udrmer.kmpgxr(51093), cachedLicense.fmxgtl), LogColor);
                return false;
            }
            if (cachedLicense.fmxgtq)
            {
                Logger.Log(udrmer.kmpgxr(51177) + string.Format(udrmer.kmpgxr(50692), cachedLicense.fmxgtk), LogColor);
                return false;
            }
            Logger.Log(udrmer.kmpgxr(50813) + string.Format(udrmer.kmpgxr(50692), cachedLicense.fmxgtk), LogColor);
            return true;
        }

        /// <summary>
        /// Fills the readonly fields from udrmer.kmpgxr lookups and sets LogColor by casting a
        /// number to ConsoleColor.
        /// </summary>
        static OnlineLicenseValidator()
        {
            ApiUrlVariable = udrmer.kmpgxr(49471);
            isRenewableKey = false;
            UnknownValue = udrmer.kmpgxr(49409);
            DefaultApiUrl = udrmer.kmpgxr(49488);
            LogColor = (ConsoleColor)udrmes.kmpgxu(4);
        }
    }
    /// <summary>
    /// Its three static dictionaries are never created here, so they must be assigned before the
    /// lookup methods run, because ContainsKey on a null dictionary throws.
    /// </summary>
    internal static class LicenseKeyRegistry
    {
        private static Dictionary<string, int[]> keyParts;

        private static Dictionary<string, string> keySignatures;

        private static Dictionary<string, bool> allowedKeys;

        public static Dictionary<string, int[]> KeyParts
        {
            get
            {
                return keyParts;
            }
            set
            {
                keyParts = value;
            }
        }

        public static Dictionary<string, string> KeySignatures
        {
            get
            {
                return keySignatures;
            }
            set
            {
                keySignatures = value;
            }
        }

        private static Dictionary<string, bool> AllowedKeys
        {
            get
            {
                return allowedKeys;
            }
            set
            {
                allowedKeys = value;
            }
        }

        /// <summary>
        /// Normalizes the name (invariant upper case, trimmed, one substring replaced), then
        /// requires it in both KeyParts and KeySignatures. The failure message quotes the
        /// normalized name, and message is null on success. keyName must not be null.
        /// </summary>
        public static bool ValidateKeyName(string keyName, out string message)
        {
            keyName = keyName.ToUpperInvariant().Trim().Replace(udrmer.kmpgxr(50087), udrmer.kmpgxr(50093));
            if (!KeyParts.ContainsKey(keyName))
            {
                Logger.Log(udrmer.kmpgxr(50067), OnlineLicenseValidator.LogColor);
                message = udrmer.kmpgxr(50155) + keyName + udrmer.kmpgxr(49697);
                return false;
            }
            if (!KeySignatures.ContainsKey(keyName))
            {
                message = udrmer.kmpgxr(49685);
                Logger.Log(message, OnlineLicenseValidator.LogColor);
                return false;
            }
            message = null;
            return true;
        }

        /// <summary>
        /// Fails only when the key info is in the allowed list and the parsed key has neither
        /// kgroul nor kgroui set; every other combination succeeds, including key infos that aren't
        /// listed.
        /// </summary>
        public static bool ValidateKeyMatch(string key, udrmcw keyInfo, out string message)
        {
            udrmca parsedKey = new udrmca(key, keyInfo);
            if (IsAllowedKey(keyInfo) && !parsedKey.kgroul && !parsedKey.kgroui)
            {
                message = udrmer.kmpgxr(49752) + keyInfo.ukumnm + udrmer.kmpgxr(49737);
                return false;
            }
            message = null;
            return true;
        }

        /// <summary>
        /// Uses the same normalization steps as ValidateKeyName but with its own replacement
        /// strings. A name missing from AllowedKeys counts as false, and a listed name returns its
        /// stored value.
        /// </summary>
        public static bool IsAllowedKey(udrmcw keyInfo)
        {
            string key = keyInfo.ukumnm.ToUpperInvariant().Trim().Replace(udrmer.kmpgxr(49889), udrmer.kmpgxr(49896));
            if (AllowedKeys.ContainsKey(key))
            {
                return AllowedKeys[key];
            }
            return false;
        }
    }
    internal static class KeyNoticeList
    {
        private static readonly string DefaultNotice = udrmer.kmpgxr(51974);

        /// <summary>
        /// Re-reads and re-parses the embedded list on every call, then matches the key exactly and
        /// case-sensitively against yhlcfs. The first match counts only when gdelbt is false, and
        /// its gdelbq is used unless null or empty, in which case DefaultNotice is used. A blank
        /// key, no match or a flagged entry yields false and a null notice.
        /// </summary>
        public static bool TryGetNotice(string key, out string notice)
        {
            if (!string.IsNullOrWhiteSpace(key))
            {
                string json = ReadEmbeddedList();
                List<udrmci> list = Parse(json);
                udrmci entry = list.Find(item => item.yhlcfs == key);
                if (entry != null && !entry.gdelbt)
                {
                    notice = ((!string.IsNullOrEmpty(entry.gdelbq)) ? entry.gdelbq : DefaultNotice);
                    return true;
                }
            }
            notice = null;
            return false;
        }

        /// <summary>
        /// Never returns null: JSON null and malformed JSON both yield an empty list, the latter
        /// after logging, so callers can't tell bad data from an empty list.
        /// </summary>
        public static List<udrmci> Parse(string json)
        {
            try
            {
                return JsonConvert.DeserializeObject<List<udrmci>>(json) ?? new List<udrmci>();
            }
            catch (Exception ex)
            {
                Logger.Log(udrmer.kmpgxr(51439) + ex.Message + udrmer.kmpgxr(51968), OnlineLicenseValidator.LogColor);
                return new List<udrmci>();
            }
        }

        /// <summary>
        /// Writes indented JSON in the same shape that Parse reads.
        /// </summary>
        public static string Serialize(List<udrmci> entries)
        {
            return JsonConvert.SerializeObject(entries, Formatting.Indented);
        }

        /// <summary>
        /// StreamReader decodes the bytes as UTF-8 unless a byte order mark selects another
        /// encoding.
        /// </summary>
        private static string ReadEmbeddedList()
        {
            byte[] data = TorteNo.Properties.Resources.vckpte;
            using (MemoryStream memoryStream = new MemoryStream(data))
            {
                using (StreamReader streamReader = new StreamReader(memoryStream))
                {
                    return streamReader.ReadToEnd();
                }
            }
        }
    }
}
