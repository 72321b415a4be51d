#nullable disable warnings

using System;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace AlleNo.Extensions
{
    /// <summary>
    /// Location data for an IP address.
    /// </summary>
    internal class thpdhy
    {
        /// <summary>
        /// IP Address.
        /// </summary>
        [JsonProperty(PropertyName = "ip")]
        public string jamrep { get; set; }

        /// <summary>
        /// Short code of the continent.
        /// </summary>
        [JsonProperty(PropertyName = "continent_code")]
        public string jamreq { get; set; }
        
        /// <summary>
        /// Three-letter ISO 3166-1 alpha-3 code of the country.
        /// </summary>
        [JsonProperty(PropertyName = "country_code_iso3")]
        public string jamrer { get; set; }

        /// <summary>
        /// Name of the country.
        /// </summary>
        [JsonProperty(PropertyName = "country_name")]
        public string jamres { get; set; }
        /// <summary>
        /// Short code of the region.
        /// </summary>
        [JsonProperty(PropertyName = "region_code")]
        public string jamret { get; set; }
        /// <summary>
        /// Name of the region.
        /// </summary>
        [JsonProperty(PropertyName = "region")]
        public string jamreu { get; set; }
        /// <summary>
        /// Name of the city.
        /// </summary>
        [JsonProperty(PropertyName = "city")]
        public string jamrev { get; set; }
        /// <summary>
        /// Postal code.
        /// </summary>
        [JsonProperty(PropertyName = "postal")]
        public string jamrew { get; set; }
        
        /// <summary>
        /// Code of the time zone.
        /// </summary>
        [JsonProperty(PropertyName = "timezone")]
        public string jamrex { get; set; }

        /// <summary>
        /// Any exception, including a null argument, gives null, so callers cannot tell bad input
        /// from a JSON null.
        /// </summary>
        public static thpdhy jbpjuc(string json)
        {
            try
            {
                return JsonConvert.DeserializeObject<thpdhy>(json);
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Same contract for a JSON array; an empty array gives an empty list, not null.
        /// </summary>
        public static List<thpdhy> jbpjud(string json)
        {
            try
            {
                return JsonConvert.DeserializeObject<List<thpdhy>>(json);
            }
            catch (Exception)
            {
                return null;
            }
        }

        public override string ToString()
        {
            // Joins continent code, country name, region and city; null parts become empty, so
            // only a continent code "EU" gives "EU, , , ".
            return jamreq + ", " + jamres + ", " + jamreu + ", " + jamrev;
        }
    }
}
