/*
 * Maps a JSON location record with snake_case keys onto nine string properties, and parses either
 * one record or an array of them. ToString builds a short label from four of the fields.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace AlleNo.Extensions
{
    internal class GeoLocation
    {
        private string ip;
        private string continentCode;
        private string countryCodeIso3;
        private string countryName;
        private string regionCode;
        private string region;
        private string city;
        private string postal;
        private string timezone;

        /// <summary>
        /// The JsonProperty names tie the snake_case keys to these properties, and a key missing
        /// from the JSON leaves its property null.
        /// </summary>
        [JsonProperty(PropertyName = "ip")]
        public string Ip
        {
            get => ip;
            set => ip = value;
        }

        [JsonProperty(PropertyName = "continent_code")]
        public string ContinentCode
        {
            get => continentCode;
            set => continentCode = value;
        }

        [JsonProperty(PropertyName = "country_code_iso3")]
        public string CountryCodeIso3
        {
            get => countryCodeIso3;
            set => countryCodeIso3 = value;
        }

        [JsonProperty(PropertyName = "country_name")]
        public string CountryName
        {
            get => countryName;
            set => countryName = value;
        }

        [JsonProperty(PropertyName = "region_code")]
        public string RegionCode
        {
            get => regionCode;
            set => regionCode = value;
        }

        [JsonProperty(PropertyName = "region")]
        public string Region
        {
            get => region;
            set => region = value;
        }

        [JsonProperty(PropertyName = "city")]
        public string City
        {
            get => city;
            set => city = value;
        }

        [JsonProperty(PropertyName = "postal")]
        public string Postal
        {
            get => postal;
            set => postal = value;
        }

        [JsonProperty(PropertyName = "timezone")]
        public string Timezone
        {
            get => timezone;
            set => timezone = value;
        }

        /// <summary>
        /// Parses a single JSON object; any exception is swallowed and null is returned, which is
        /// the same result a JSON null gives.
        /// </summary>
        public static GeoLocation FromJson(string json)
        {
            try
            {
                return JsonConvert.DeserializeObject<GeoLocation>(json);
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Expects a JSON array at the top level. A single object makes Newtonsoft throw, which is
        /// caught and turned into null, so that shape needs FromJson instead.
        /// </summary>
        public static List<GeoLocation> ListFromJson(string json)
        {
            try
            {
                return JsonConvert.DeserializeObject<List<GeoLocation>>(json);
            }
            catch (Exception)
            {
                return null;
            }
        }

        public override string ToString()
        {
            // Puts the same separator between ContinentCode, CountryName, Region and City. A null
            // field adds nothing but its separators stay, so with only CountryName set the label
            // still holds three separators.
            return ContinentCode + tvelic.vlqgvd(28683) + CountryName + tvelic.vlqgvd(28683) + Region + tvelic.vlqgvd(28683) +
                   City;
        }
    }
}
