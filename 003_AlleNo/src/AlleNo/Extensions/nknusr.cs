/*
 * Extends nknuse with the license details a JSON payload can carry: the key, a status,
 * development, location and project limits, an upgrade URL, and whitelist, overuse and email
 * flags. The nullable members stay null when their JSON field is absent, which keeps a missing
 * value apart from false or zero.
 */
using Newtonsoft.Json;

namespace AlleNo.Extensions
{
    internal class nknusr : nknuse
    {
        [JsonProperty("LicenseKey")]
        public string wreptr { get; set; }

        [JsonProperty("Status")]
        public nknutb? urmnbl { get; set; }

        [JsonProperty("DevLimit")]
        public int? urmnbm { get; set; }

        [JsonProperty("LocationLimit")]
        public int? urmnbn { get; set; }

        [JsonProperty("ProjectLimit")]
        public int? urmnbo { get; set; }

        [JsonProperty("UpgradeURL")]
        public string urmnbp { get; set; }

        [JsonProperty("Whitelist")]
        public bool? urmnbq { get; set; }

        [JsonProperty("WhitelistReason")]
        public string urmnbr { get; set; }

        [JsonProperty("Overuse")]
        public bool? urmnbs { get; set; }

        [JsonProperty("EmailSent")]
        public bool? urmnbt { get; set; }

        /// <summary>
        /// Produces compact JSON, unlike the indented form that nknusn and nknusu use.
        /// </summary>
        public override string ToString()
        {
            return JsonConvert.SerializeObject(this);
        }
    }
}
