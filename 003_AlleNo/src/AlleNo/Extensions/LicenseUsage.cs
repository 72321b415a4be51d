/*
 * Holds a license key's limits together with the machines recorded against it, read from a JSON
 * array by Parse; ResolveCode separately maps a code to a fixed negative value.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace AlleNo.Extensions
{
    internal class LicenseUsage
    {
        [JsonProperty("LicenseKey")]
        public string LicenseKey { get; set; }
        [JsonProperty("DevLimit")]
        public int DevLimit { get; set; }
        [JsonProperty("ProjectLimit")]
        public int ProjectLimit { get; set; }
        [JsonProperty("LocationLimit")]
        public int LocationLimit { get; set; }
        [JsonProperty("Machines")]
        public List<vnhvay> Machines { get; set; } = new List<vnhvay>();
        public static List<LicenseUsage> Parse(string json)
        {
            return JsonConvert.DeserializeObject<List<LicenseUsage>>(json);
        }

        /// <summary>
        /// Offsets the code by 130 before matching. For example, 133 gives case 3 and returns -14,
        /// and 148 gives case 18 and returns -21. Any code outside the listed cases, including
        /// anything below 130, returns -1.
        /// </summary>
        internal static int ResolveCode(int code)
        {
            switch (code - 130)
            {
                case 0: return -252;
                case 3: return -14;
                case 1: return -256;
                case 2: return -249;
                case 6: return -251;
                case 17: return -243;
                case 11: return -23;
                case 12: return -31;
                case 8: return -32;
                case 14: return -30;
                case 18: return -21;
                case 9: return -24;
                case 16: return -20;
                default: return -1;
            }
        }
    }
}
