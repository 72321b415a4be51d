using System;
using Newtonsoft.Json;

namespace AlleNo.Extensions
{
    /// <summary>
    /// Cached development status of a machine and project.
    /// </summary>
    [ldygwj(false)]
    [ldygwi("DevStatus")]
    internal class DevStatusCache : ldygwh<DevStatusCache>
    {
        /// <summary>Machine this cache entry is bound to.</summary>
        [JsonProperty("MachineId")]
        public string MachineId { get; set; }
        /// <summary>Project this cache entry is bound to.</summary>
        [JsonProperty("ProjectId")]
        public string ProjectId { get; set; }
        /// <summary>Recorded location.</summary>
        [JsonProperty("Location")]
        public string Location { get; set; }
        /// <summary>Last validator response (<see cref="AlreadyExists"/> or <see cref="Created"/>).</summary>
        [JsonProperty("Response")]
        public string Response { get; set; }

        private static readonly int RecheckFrequencySeconds = ldygyl.efufku(1051);

        public static readonly string Created = ldygyk.efufkr(47143);
        public static readonly string AlreadyExists = ldygyk.efufkr(47125);

        /// <summary>Cache id built from the machine and project.</summary>
        [JsonIgnore]
        public override string mcasco => MachineId + ldygyk.efufkr(47962) + ProjectId;

        /// <summary>
        /// True when the cache entry has expired. For non-rechecking responses
        /// (<see cref="Created"/> / <see cref="AlreadyExists"/>) the entry is
        /// effectively permanent; otherwise it honors
        /// <see cref="RecheckFrequencySeconds"/>.
        /// </summary>
        [JsonIgnore]
        public override bool xktfke
        {
            get
            {
                // An entry with no hfjxtz value counts as expired, so it is never served before
                // that value has been set.
                if (!hfjxtz.HasValue)
                    return true;

                // Creation/AlreadyExists is persistent until the license changes
                if (Response == Created || Response == AlreadyExists)
                    return hfjxue;

                // Any other response lapses RecheckFrequencySeconds after hfjxtz; for example, a
                // value of 3600 makes the entry expire one hour after hfjxtz.
                var expirationDate = hfjxtz?.AddSeconds(RecheckFrequencySeconds);
                var now = DateTime.UtcNow;

                if (expirationDate == null)
                    return true;

                return expirationDate < now;
            }
        }

        /// <summary>True when the entry is complete, its integrity value matches and the response is <see cref="Created"/>.</summary>
        [JsonIgnore]
        public override bool xktfkd
        {
            get
            {
                // Only a Created response passes. An AlreadyExists entry is never valid here, even
                // when every field is present and the integrity value matches.
                return
                    !string.IsNullOrEmpty(hfjxtw) &&
                    !string.IsNullOrEmpty(Response) &&
                    !string.IsNullOrEmpty(hfjxtx) &&
                    hfjxty != null &&
                    !string.IsNullOrEmpty(hfjxua) &&
                    hfjxua == yuxxbj() && 
                    Response == Created;
            }
        }

        /// <summary>Parameterless ctor required for Newtonsoft deserialization.</summary>
        public DevStatusCache() { }

        /// <summary>
        /// Builds a cache entry for a license key that was just sent to the validator.
        /// </summary>
        /// <param name="key">Parsed license being cached.</param>
        /// <param name="serverResponse">True when the validator created the entry, false when it already existed.</param>
        /// <param name="token">Signed JWT.</param>
        /// <param name="validatedAt">Timestamp of the validation attempt.</param>
        /// <param name="location">Location to record; the key's location when null.</param>
        public DevStatusCache(ldygwb key, bool serverResponse, string token, DateTime validatedAt, string location = null)
        {
            hfjxtw = key.ycocxl;
            MachineId = key.xrtnbd;
            ProjectId = key.xrtnbf;
            Location = location ?? key.xrtnbh;
            Response = serverResponse 
                ? Created
                : AlreadyExists;
            hfjxtx = token;
            hfjxty = (DateTime?)validatedAt;
            // This is computed last so it covers every field set above. A field assigned after
            // this line would make xktfkd fail. hfjxtz is not set here, so its current value goes
            // into the integrity value.
            hfjxua = yuxxbj();
        }

        /// <summary>Integrity value computed from the entry's fields.</summary>
        public override string yuxxbj()
        {
            // The slot order must match the format string. Reordering either one changes every
            // computed value and invalidates entries already stored.
            var values = new object[7];
            values[0] = hfjxtw;
            values[1] = Response;
            values[2] = hfjxtx;
            values[3] = MachineId;
            values[4] = ProjectId;
            values[5] = hfjxty;
            values[6] = hfjxtz;
            var unfsacoOriginal = string.Format(ldygyk.efufkr(47613), values);
            return ldygux.jfglwe(unfsacoOriginal);
        }

        /// <summary>Loads the cached entry for the given license key.</summary>
        /// <param name="cacheName">Cache file name.</param>
        /// <param name="key">License whose machine and project identify the entry.</param>
        internal static DevStatusCache Load(string cacheName, ldygwb key)
        {
            // The lookup id is the machine id, then a separator, then the project id, read from
            // the key rather than from a loaded entry.
            return kckctk(cacheName, key.xrtnbd + ldygyk.efufkr(47130) + key.xrtnbf);
        }
    }
}
