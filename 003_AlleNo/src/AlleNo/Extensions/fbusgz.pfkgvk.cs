/*
 * Represents IP geolocation data received as snake_case JSON, with each key mapped to a property
 * by an explicit JsonProperty name. FromJson and ListFromJson deserialize a single object or an
 * array and turn any exception into a null result, so callers must check for null instead of
 * catching. ToString joins continent code, country name, region and city with one separator
 * string.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace AlleNo.Extensions
{
    internal class GeoLocationInfo
    {
        /// <summary>
        /// Keys must match the JSON names exactly as given, such as country_code_iso3. A payload
        /// that uses a different key leaves the property null instead of failing.
        /// </summary>
        [JsonProperty(PropertyName = "ip")]
        public string Ip
        {
            get
            {
                return ip;
            }
            set
            {
                ip = value;
            }
        }

        [JsonProperty(PropertyName = "continent_code")]
        public string ContinentCode
        {
            get
            {
                return continentCode;
            }
            set
            {
                continentCode = value;
            }
        }

        [JsonProperty(PropertyName = "country_code_iso3")]
        public string CountryCodeIso3
        {
            get
            {
                return countryCodeIso3;
            }
            set
            {
                countryCodeIso3 = value;
            }
        }

        [JsonProperty(PropertyName = "country_name")]
        public string CountryName
        {
            get
            {
                return countryName;
            }
            set
            {
                countryName = value;
            }
        }

        [JsonProperty(PropertyName = "region_code")]
        public string RegionCode
        {
            get
            {
                return regionCode;
            }
            set
            {
                regionCode = value;
            }
        }

        [JsonProperty(PropertyName = "region")]
        public string Region
        {
            get
            {
                return region;
            }
            set
            {
                region = value;
            }
        }

        [JsonProperty(PropertyName = "city")]
        public string City
        {
            get
            {
                return city;
            }
            set
            {
                city = value;
            }
        }

        [JsonProperty(PropertyName = "postal")]
        public string Postal
        {
            get
            {
                return postal;
            }
            set
            {
                postal = value;
            }
        }

        [JsonProperty(PropertyName = "timezone")]
        public string Timezone
        {
            get
            {
                return timezone;
            }
            set
            {
                timezone = value;
            }
        }

        /// <summary>
        /// Any exception, including malformed JSON or a null argument, yields null. The text "null"
        /// also deserializes to null, so a null result alone does not show that an error occurred.
        /// </summary>
        public static GeoLocationInfo FromJson(string json)
        {
            try
            {
                return JsonConvert.DeserializeObject<GeoLocationInfo>(json);
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// An empty JSON array gives an empty list. A single object where an array is expected
        /// throws inside the call and so returns null.
        /// </summary>
        public static List<GeoLocationInfo> ListFromJson(string json)
        {
            try
            {
                return JsonConvert.DeserializeObject<List<GeoLocationInfo>>(json);
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Null parts concatenate as empty strings, so an object with only City set still prints
        /// the three separators before it.
        /// </summary>
        public override string ToString()
        {
            return ContinentCode + fbusjy.bbmefj(6916) + CountryName + fbusjy.bbmefj(6916) + Region + fbusjy.bbmefj(6916) + City;
        }

        private string ip;

        private string continentCode;

        private string countryCodeIso3;

        private string countryName;

        private string regionCode;

        private string region;

        private string city;

        private string postal;

        private string timezone;
    }
}
