/*
 * Status record for a license key exchanged as JSON, derived from ffeumd, with ToString giving its
 * compact JSON form.
 */
using Newtonsoft.Json;

namespace AlleNo.Extensions
{
    internal class LicenseKeyStatus : ffeumd
    {
        [Newtonsoft.Json.JsonPropertyAttribute("LicenseKey")]
        public string LicenseKey { get; set; }

        /// <summary>
        /// The nullable fields let an absent JSON value stay null, distinct from false or zero; for
        /// example, a missing DevLimit reads as null, not 0.
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("Status")]
        public ffeumz? Status { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("DevLimit")]
        public int? DevLimit { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("LocationLimit")]
        public int? LocationLimit { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("ProjectLimit")]
        public int? ProjectLimit { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("UpgradeURL")]
        public string UpgradeUrl { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("Whitelist")]
        public bool? Whitelist { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("WhitelistReason")]
        public string WhitelistReason { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("Overuse")]
        public bool? Overuse { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("EmailSent")]
        public bool? EmailSent { get; set; }

        public override string ToString()
        {
            return Newtonsoft.Json.JsonConvert.SerializeObject(this);
        }
    }
}
