/*
 * Describes a license request and moves it between two forms. One form is JSON via its attributes.
 * The other is a delimited text key built by SerializeToLicenseExtensionKey and read back by
 * DeserializeFromLicenseExtensionKey. Create fills the device, project and environment fields from
 * vtthuq and vtthuz calls. SerializeToLicenseExtensionKey never writes OnlyValidate or
 * GetSubscriptionStatus, and DeserializeFromLicenseExtensionKey never sets OnlyValidate.
 */
using Newtonsoft.Json;
using System;

namespace AlleNo.Extensions
{
    internal class vtthvj : vtthut
    {
        [JsonProperty("LicenseKey")]
        public string LicenseKey { get; set; }

        [JsonProperty("OnlyValidate")]
        public bool OnlyValidate { get; set; }

        [JsonProperty("GetSubStatus")]
        public bool GetSubscriptionStatus { get; set; }

        public string LicenseExtensionKey
        {
            get
            {
                if (LicenseKey != null)
                {
                    // Takes the text before the first separator character; a key without that
                    // character comes back whole.
                    return LicenseKey.Split((char)vtthyg.xmfnpt(65))[0];
                }
                return "";
            }
        }

        [JsonProperty("MachineId")]
        public string MetadataDeviceId { get; set; }

        [JsonProperty("ProjectId")]
        public string ProjectId { get; set; }

        [JsonProperty("Location")]
        public string Location { get; set; }

        [JsonProperty("DevelopmentEnvironmentDetected")]
        public bool? DevelopmentEnvironmentDetected { get; set; }

        [JsonProperty("BuildTime")]
        public DateTime? BuildTime { get; set; }

        public static vtthvj Create<TArgument>(string licenseKey, string location = null, DateTime? buildTime = null)
        {
            return new vtthvj
            {
                LicenseKey = licenseKey,
                MetadataDeviceId = vtthuq.dijdps(),
                ProjectId = vtthuq.dijdpu(),
                Location = location,
                BuildTime = buildTime,
                DevelopmentEnvironmentDetected = vtthuz.qghrqx()
            };
        }

        public static vtthvj DeserializeFromLicenseExtensionKey(string licenseExtensionKey)
        {
            vtthvj result = new vtthvj();
            // TrimStart drops every leading copy of that character, not just one, before the text
            // is cut into entries.
            string[] entries = licenseExtensionKey.TrimStart((char)vtthyg.xmfnpt(501)).Split((char)vtthyg.xmfnpt(61));
            for (int i = 0; i < entries.Length; i++)
            {
                string[] pair = entries[i].Split((char)vtthyg.xmfnpt(1053));
                string name = pair[0];
                // Entries without exactly the expected number of parts are skipped, so a name with
                // no value or with extra separators leaves the result unchanged.
                string value = pair.Length < vtthyg.xmfnpt(5) ? "" : pair[1];
                if (pair.Length != vtthyg.xmfnpt(5))
                {
                    continue;
                }
                // Names are compared exactly and case-sensitively; a repeated name overwrites the
                // earlier value.
                if (name == vtthyf.xmfnpq(8150))
                {
                    result.LicenseKey = value;
                }
                else if (name == vtthyf.xmfnpq(8113))
                {
                    // The value is ignored; the name alone sets the flag to true.
                    result.GetSubscriptionStatus = true;
                }
                else if (name == vtthyf.xmfnpq(8093))
                {
                    result.MetadataDeviceId = value;
                }
                else if (name == vtthyf.xmfnpq(6197))
                {
                    result.ProjectId = value;
                }
                else if (name == vtthyf.xmfnpq(6497))
                {
                    result.Location = value;
                }
                else if (name == vtthyf.xmfnpq(6485))
                {
                    // bool.Parse throws a FormatException on text other than true or false, which
                    // ends the whole parse.
                    result.DevelopmentEnvironmentDetected = bool.Parse(value);
                }
                else if (name == vtthyf.xmfnpq(6527))
                {
                    // An unparsable date leaves BuildTime null instead of failing.
                    if (DateTime.TryParse(value, out DateTime buildTime))
                    {
                        result.BuildTime = buildTime;
                    }
                }
            }
            return result;
        }

        public string SerializeToLicenseExtensionKey()
        {
            // Labels and values go into fixed slots of one array; slots never assigned stay null.
            string[] obj = new string[vtthyg.xmfnpt(14)];
            obj[0] = vtthyf.xmfnpq(5682);
            obj[1] = LicenseKey;
            obj[vtthyg.xmfnpt(5)] = vtthyf.xmfnpq(5670);
            obj[vtthyg.xmfnpt(6)] = MetadataDeviceId;
            obj[vtthyg.xmfnpt(7)] = vtthyf.xmfnpq(5674);
            obj[vtthyg.xmfnpt(8)] = ProjectId;
            obj[vtthyg.xmfnpt(4)] = vtthyf.xmfnpq(5662);
            obj[vtthyg.xmfnpt(12)] = Location;
            obj[vtthyg.xmfnpt(28)] = vtthyf.xmfnpq(5640);
            DateTime? buildTime = BuildTime;
            // A missing BuildTime leaves a null slot, and string.Concat treats null as empty, so
            // that slot adds no text.
            obj[vtthyg.xmfnpt(48)] = buildTime.HasValue ? buildTime.GetValueOrDefault().ToString(vtthyf.xmfnpq(5884)) : null;
            // string.Format renders a null DevelopmentEnvironmentDetected as empty text.
            obj[vtthyg.xmfnpt(43)] = string.Format(vtthyf.xmfnpq(5886), DevelopmentEnvironmentDetected);
            return string.Concat(obj);
        }

        public override string ToString()
        {
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }
    }
}
