/*
 * Defines JSON data classes for Newtonsoft.Json. LicenseContextEx holds an optional send flag, a
 * message and a location, and IpStack maps an IP geolocation record, with parsers that return null
 * instead of throwing.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace AlleNo.Extensions
{
    internal class LicenseContextEx
    {
        [JsonProperty("SendData")]
        public int? SendData { get; set; }

        [JsonProperty("Message")]
        public string Message { get; set; }

        [JsonProperty("Location")]
        public string Location { get; set; }
    }

    internal class IpStack
    {
        [JsonProperty("ip")]
        public string Ip { get; set; }

        [JsonProperty("continent_code")]
        public string ContinentCode { get; set; }

        [JsonProperty("country_code_iso3")]
        public string CountryCodeIso3 { get; set; }

        [JsonProperty("country_name")]
        public string CountryName { get; set; }

        [JsonProperty("region_code")]
        public string RegionCode { get; set; }

        [JsonProperty("region")]
        public string Region { get; set; }

        [JsonProperty("city")]
        public string City { get; set; }

        [JsonProperty("postal")]
        public string Postal { get; set; }

        [JsonProperty("timezone")]
        public string TimeZone { get; set; }

        /// <summary>
        /// Any exception, including malformed JSON, yields null, and JSON "null" also gives null,
        /// so callers must check for null.
        /// </summary>
        public static IpStack FromJson(string json)
        {
            try
            {
                return JsonConvert.DeserializeObject<IpStack>(json);
            }
            catch (Exception)
            {
                // json has invalid response or anything else
                return null;
            }
        }

        /// <summary>
        /// Same null-on-error rule as FromJson, for a JSON array.
        /// </summary>
        public static List<IpStack> FromJsonArray(string json)
        {
            try
            {
                return JsonConvert.DeserializeObject<List<IpStack>>(json);
            }
            catch (Exception)
            {
                // json has invalid response or anything else
                return null;
            }
        }

        /// <summary>
        /// Joins continent code, country, region and city with one StringTable separator. Concat
        /// treats null fields as empty, so ("EU","France",null,"Paris") leaves two separators side
        /// by side.
        /// </summary>
        public override string ToString()
        {
            return string.Concat(new string[] { ContinentCode, StringTable.Get(60465), CountryName, StringTable.Get(60465), Region, StringTable.Get(60465), City });
        }
    }
}
