using System;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace AlleNo.Extensions
{
    internal class LocationModel
    {
        /// <summary>
        /// The snake_case names here must match the incoming JSON fields, or the property stays
        /// null.
        /// </summary>
        [JsonProperty(PropertyName = "ip")]
        public string Ip { get; set; }

        [JsonProperty(PropertyName = "continent_code")]
        public string ContinentCode { get; set; }

        [JsonProperty(PropertyName = "country_code_iso3")]
        public string CountryCodeIso3 { get; set; }

        [JsonProperty(PropertyName = "country_name")]
        public string CountryName { get; set; }

        [JsonProperty(PropertyName = "region_code")]
        public string RegionCode { get; set; }

        [JsonProperty(PropertyName = "region")]
        public string Region { get; set; }

        [JsonProperty(PropertyName = "city")]
        public string City { get; set; }

        [JsonProperty(PropertyName = "postal")]
        public string Postal { get; set; }

        [JsonProperty(PropertyName = "timezone")]
        public string Timezone { get; set; }

        /// <summary>
        /// Deserializes a JSON string into a LocationModel instance safely.
        /// </summary>
        /// <param name="jsonString">JSON text.</param>
        /// <returns>Deserialized LocationModel or null on failure.</returns>
        public static LocationModel FromJson(string jsonString)
        {
            try
            {
                // Malformed JSON or a null input is caught, so callers get null rather than an
                // exception and must check for it.
                return JsonConvert.DeserializeObject<LocationModel>(jsonString);
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Deserializes a JSON string into a list of LocationModel instances safely.
        /// </summary>
        /// <param name="jsonString">JSON array text.</param>
        /// <returns>List of LocationModel or null on failure.</returns>
        public static List<LocationModel> ListFromJson(string jsonString)
        {
            try
            {
                // A single JSON object instead of an array fails to deserialize and also yields
                // null.
                return JsonConvert.DeserializeObject<List<LocationModel>>(jsonString);
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Returns a formatted string representation combining continent code, country name, region, and city.
        /// </summary>
        /// <returns>Formatted string.</returns>
        public override string ToString()
        {
            // Null parts become empty. Example: "EU", "France", null region, "Paris" gives
            // "EU-France--Paris".
            return this.ContinentCode + "-" + this.CountryName + "-" + this.Region + "-" + this.City;
        }
    }
}
