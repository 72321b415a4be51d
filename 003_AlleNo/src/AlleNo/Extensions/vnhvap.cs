/*
 * Holds a license request: a license key plus the machine id, project id, location, build time and
 * development-environment flag that go with it. awcmev builds one from the current context, and
 * awcmew parses one back from a delimited name/value string. ToString renders the fields as
 * indented JSON, and JsonProperty fixes the JSON names apart from the property names.
 */
using Newtonsoft.Json;
using System;

namespace AlleNo.Extensions
{
    /// <summary>The license info</summary>
    class vnhvap : vnhuzz
    {
        [JsonProperty("LicenseKey")]
        public string xmieuk { get; set; }

        [JsonProperty("OnlyValidate")]
        public bool xmieuc { get; set; }

        [JsonProperty("GetSubStatus")]
        public bool xmieud { get; set; }

        /// <summary>
        /// Empty when no key is set. When vnhvar.qihtjq classifies the key as one kind, this is
        /// yrtvmd from a successful vnhvau.jwjvxa parse; if that parse fails, it is the first
        /// separator-delimited segment, trimmed and upper-cased. Any other key yields its first
        /// segment under a different separator.
        /// </summary>
        public string xmieue
            => (xmieuk != null) ? (int)vnhvar.qihtjq(xmieuk) == vnhvdv.yspvfk(1) ? vnhvau.jwjvxa(xmieuk, out vnhvau parsedKey) ? parsedKey.yrtvmd : xmieuk.Split((char)vnhvdv.yspvfk(15))[vnhvdv.yspvfk(0)].Trim().ToUpperInvariant() : xmieuk.Split((char)vnhvdv.yspvfk(67))[vnhvdv.yspvfk(0)] : "";

        [JsonProperty("MachineId")]
        public string xmieuf { get; set; }

        [JsonProperty("ProjectId")]
        public string xmieug { get; set; }

        [JsonProperty("Location")]
        public string xmieuh { get; set; }

        [JsonProperty("DevelopmentEnvironmentDetected")]
        public bool? xmieui { get; set; }

        [JsonProperty("BuildTime")]
        public DateTime? xmieuj { get; set; }

        /// <summary>
        /// Machine and project ids come from vnhuzw, and the development flag from vnhvaf.
        /// OnlyValidate and GetSubStatus keep their default of false.
        /// </summary>
        public static vnhvap awcmev<TCaller>(
            string wnrcro,
            string wnrcrp = null,
            DateTime? wnrcrq = null)
        {
            return new vnhvap()
            {
                xmieuk = wnrcro,
                xmieuf = vnhuzw.iatncj(),
                xmieug = vnhuzw.iatncl(),
                xmieuh = wnrcrp,
                xmieuj = wnrcrq,
                xmieui = vnhvaf.tcveiy()
            };
        }


        public static vnhvap awcmew(string wnrcro)
        {
            var request = new vnhvap();
            // A leading marker character is trimmed first, then the text is split into pairs.
            foreach (var pair in wnrcro.TrimStart((char)vnhvdv.yspvfk(503)).Split((char)vnhvdv.yspvfk(65)))
            {
                var parts = pair.Split((char)vnhvdv.yspvfk(13));
                var name = parts[vnhvdv.yspvfk(0)];
                // Pairs with more parts than the limit are skipped, while shorter ones get an
                // empty value. Unknown names are ignored, and OnlyValidate is never set here.
                if (parts.Length > vnhvdv.yspvfk(5))
                    continue;
                var value = (parts.Length < vnhvdv.yspvfk(5)) ? "" : parts[vnhvdv.yspvfk(1)];
                if (name == vnhvdu.yspvfh(30232))
                    request.xmieuk = value;
                else if (name == vnhvdu.yspvfh(30317))
                    request.xmieud = true;
                else if (name == vnhvdu.yspvfh(30304))
                    request.xmieuf = value;
                else if (name == vnhvdu.yspvfh(30408))
                    request.xmieug = value;
                else if (name == vnhvdu.yspvfh(30623))
                    request.xmieuh = value;
                else if (name == vnhvdu.yspvfh(30611))
                    request.xmieui = bool.Parse(value);
                else if (name == vnhvdu.yspvfh(30575))
                {
                    if (DateTime.TryParse(value, out var buildTime))
                        request.xmieuj = buildTime;
                }
            }
            return request;
        }

        /// <summary>
        /// In queryString format
        /// </summary>
        public string awcmex()
            => vnhvdu.yspvfh(20405) + xmieuk +
            vnhvdu.yspvfh(20355) + xmieuf +
            vnhvdu.yspvfh(20373) + xmieug +
            vnhvdu.yspvfh(20457) + xmieuh +
            vnhvdu.yspvfh(20478) + xmieuj?.ToString(vnhvdu.yspvfh(20466)) +
            string.Format(vnhvdu.yspvfh(20464), xmieui);

        public override string ToString()
            => JsonConvert.SerializeObject(this, Newtonsoft.Json.Formatting.Indented);
    }
}
