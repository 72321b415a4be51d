using System;
using Newtonsoft.Json;

namespace AlleNo.Extensions
{
    /// <summary>
    /// Trial status cache. Stores the per-machine trial expiration date;
    /// the machine id doubles as the cache id.
    /// </summary>
    [ldygwj(true)]
    [ldygwi("TrialStatusCache")]
    internal class TrialStatusCache : ldygwh<TrialStatusCache>
    {
        /// <summary>Machine this trial entry belongs to.</summary>
        [JsonProperty("MachineId")]
        public string MachineId
        {
            get;
            set;
        }


        /// <summary>UTC moment the trial runs out for this machine.</summary>
        [JsonProperty("TrialExpirationDate")]

        public DateTime? TrialExpirationDate { get; set; }

        /// <summary>Cache id; falls back to empty string if no machine id is set.</summary>
        public override string mcasco => MachineId ?? "";

        public TrialStatusCache() { }

        /// <summary>
        /// Builds a trial cache entry.
        /// </summary>
        /// <param name="source">Entry that provides the machine id.</param>
        /// <param name="token">Signed token stored with the entry.</param>
        /// <param name="expirationDate">UTC moment the trial expires.</param>
        public TrialStatusCache(TrialStatusCache source, string token, DateTime expirationDate)
        {
            // Only the machine id is copied from source. The other fields come from the arguments.
            MachineId = source.MachineId;
            hfjxtx = token;
            TrialExpirationDate = expirationDate;
            // This is computed after the fields above are set. hfjxtz is not assigned here but
            // still enters the value.
            hfjxua = yuxxbj();
        }

        [JsonIgnore]
        public override bool xktfkd
        {
            get
            {
                // This checks completeness and integrity only. It does not compare
                // TrialExpirationDate with the current time.
                return
                    !string.IsNullOrEmpty(hfjxtx) &&
                    TrialExpirationDate != null &&
                    !string.IsNullOrEmpty(hfjxua) &&
                    hfjxua == yuxxbj();
            }
        }

        public override string yuxxbj()
        {
            // The slot order must match the format string. Changing either one invalidates stored
            // entries.
            var values = new object[4];
            values[0] = hfjxtx;
            values[1] = MachineId;
            values[2] = TrialExpirationDate;
            values[3] = hfjxtz;
            var ocrhbtwy = string.Format(ldygyk.efufkr(19092), values);
            return ldygux.jfglwe(ocrhbtwy);
        }
    }
}
