/*
 * Describes a license request and moves it between three forms. pyegob fills a request from the
 * key plus machine, project and environment data from nknusb and nknusk. pyegod flattens it into
 * an '&'-joined query string, and pyegoc parses such a string back. The round trip loses data:
 * OnlyValidate is never written, GetSubStatus is set by the key's presence alone, and BuildTime
 * keeps only its date.
 */
using System;
using Newtonsoft.Json;

namespace AlleNo.Extensions
{
    internal class nknusu : nknuse
    {
        [JsonProperty("LicenseKey")]
        public string wreptr { get; set; }

        [JsonProperty("OnlyValidate")]
        public bool krvfdl { get; set; }

        [JsonProperty("GetSubStatus")]
        public bool krvfdm { get; set; }

        /// <summary>
        /// Returns the key's text before its first '@', the whole key when it has no '@', and ""
        /// for a null key. For example, "ABC@site" gives "ABC". It has no JsonIgnore, so ToString
        /// still serializes it under its property name.
        /// </summary>
        public string krvfdn
        {
            get
            {
                if (wreptr is not null)
                {
                    return wreptr.Split('@')[0];
                }

                return "";
            }
        }

        [JsonProperty("MachineId")]
        public string krvfdo { get; set; }

        [JsonProperty("ProjectId")]
        public string krvfdp { get; set; }

        [JsonProperty("Location")]
        public string krvfdq { get; set; }

        [JsonProperty("DevelopmentEnvironmentDetected")]
        public bool? krvfdr { get; set; }

        [JsonProperty("BuildTime")]
        public DateTime? krvfds { get; set; }

        public static nknusu pyegob<T>(string licenseKey, string? location = null, DateTime? buildTime = default)
        {
            var toReturn = new nknusu
            {
                wreptr = licenseKey,
                krvfdo = nknusb.oxjwds(),
                krvfdp = nknusb.oxjwdu(),
                krvfdq = location,
                krvfds = buildTime,
                krvfdr = nknusk.tiwnul()
            };

            return toReturn;
        }

        public static nknusu pyegoc(string query)
        {
            var toReturn = new nknusu();
            // The leading '&' that pyegod places before every pair is trimmed, so the first split
            // element is not empty.
            var text = query.TrimStart('&');
            var pairs = text.Split('&');

            foreach (var pair in pairs)
            {
                string[] parts = pair.Split('=');
                // Pairs without exactly one '=' are dropped, so a value that contains '=' is lost.
                // For example, "LicenseKey=AB=" splits into three parts and is skipped.
                if (parts.Length != 2)
                {
                    continue;
                }

                string key = parts[0];
                string value = (parts.Length >= 2) ? parts[1] : "";

                if (key is not null)
                {
                    switch (key)
                    {
                        case "LicenseKey":
                            toReturn.wreptr = value;
                            break;
                        // The presence of the key is enough and its value is ignored, so
                        // "GetSubStatus=false" still sets the flag to true.
                        case "GetSubStatus":
                            toReturn.krvfdm = true;
                            break;
                        case "MachineId":
                            toReturn.krvfdo = value;
                            break;
                        case "ProjectId":
                            toReturn.krvfdp = value;
                            break;
                        case "Location":
                            toReturn.krvfdq = value;
                            break;
                        case "DevelopmentEnvironmentDetected":
                            // bool.Parse accepts only true or false in any letter case and
                            // otherwise throws FormatException, which propagates out of this
                            // method.
                            toReturn.krvfdr = bool.Parse(value);
                            break;
                        case "BuildTime":
                            // A date that fails to parse leaves krvfds null instead of throwing.
                            if (DateTime.TryParse(value, out var result))
                            {
                                toReturn.krvfds = result;
                            }

                            break;
                    }
                }
            }

            return toReturn;
        }

        public string pyegod()
        {
            // string.Concat treats a null field as empty, so pyegoc reads it back as "" rather
            // than null. For example, a null krvfdq yields "&Location=". string.Format prints the
            // nullable bool as True or False, and as an empty value when it is null.
            string[] query = new string[11]
            {
                "&LicenseKey=",
                wreptr,
                "&MachineId=",
                krvfdo,
                "&ProjectId=",
                krvfdp,
                "&Location=",
                krvfdq,
                "&BuildTime=",
                krvfds?.ToString("yyyy-MM-dd"),
                string.Format("&DevelopmentEnvironmentDetected={0}", krvfdr)
            };

            return string.Concat(query);
        }

        public override string ToString()
        {
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }
    }
}
