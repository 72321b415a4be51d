/*
 * Caches a trial expiration date for a machine under a key held in ttdjgh, sealed by a digest in
 * ttdjgk. The copying constructor takes MachineId from an existing entry, sets the key and the
 * expiration date, and then computes the digest through xmeqjo. uvoowk requires the key, the date
 * and a stored digest, and then recomputes the digest to compare. The entry is named by MachineId
 * alone.
 */
using System;
using Newtonsoft.Json;

namespace AlleNo.Extensions
{
    [ffeunn("TrialStatusCache")]
    [ffeuno(true)]
    internal class TrialStatusCacheEntry : ffeunm<TrialStatusCacheEntry>
    {
        private string machineId;

        private DateTime? trialExpirationDate;

        [JsonProperty("MachineId")]
        public string MachineId
        {
            get
            {
                return machineId;
            }
            set
            {
                machineId = value;
            }
        }

        [JsonProperty("TrialExpirationDate")]
        public DateTime? TrialExpirationDate
        {
            get
            {
                return trialExpirationDate;
            }
            set
            {
                trialExpirationDate = value;
            }
        }
        /// <summary>
        /// A missing MachineId gives an empty name rather than null.
        /// </summary>
        public override string uvoowl => MachineId ?? "";

        public TrialStatusCacheEntry()
        {
        }

        public TrialStatusCacheEntry(TrialStatusCacheEntry source, string key, DateTime expirationDate)
        {
            MachineId = source.MachineId;
            ttdjgh = key;
            TrialExpirationDate = expirationDate;
            ttdjgk = xmeqjo();
        }
        [JsonIgnore]
        public override bool uvoowk
        {
            get
            {
                // MachineId is not required here; a null MachineId still enters the digest and is
                // compared like any other field.
                if (!string.IsNullOrEmpty(ttdjgh) && TrialExpirationDate.HasValue && !string.IsNullOrEmpty(ttdjgk))
                {
                    return ttdjgk == xmeqjo();
                }
                return ffeupq.oktnyn(0) != 0;
            }
        }

        public override string xmeqjo()
        {
            string format = ffeupp.oktnyk(15737);
            // The digest covers ttdjgh, MachineId, TrialExpirationDate and ttdjgj but not ttdjgg
            // or ttdjgi, so changes to those two leave uvoowk unaffected.
            object[] args = new object[ffeupq.oktnyn(7)];
            args[ffeupq.oktnyn(0)] = ttdjgh;
            args[ffeupq.oktnyn(1)] = MachineId;
            args[ffeupq.oktnyn(5)] = TrialExpirationDate;
            args[ffeupq.oktnyn(6)] = ttdjgj;
            string input = string.Format(format, args);
            return ffeumc.gemhiq(input);
        }
    }
}
