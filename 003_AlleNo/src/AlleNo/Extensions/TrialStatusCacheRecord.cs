/*
 * Caches a trial expiration date for one machine, keyed by MachineId (an empty string when
 * MachineId is null). The copying constructor takes MachineId from a source record, sets oemiox
 * and the expiration date, and saves wrefng() in oemipa. oemipf recomputes wrefng() from oemiox,
 * MachineId, the expiration date and oemioz, and compares it with that saved value.
 */
using Newtonsoft.Json;
using System;
namespace AlleNo.Extensions
{
    [nknutp("TrialStatusCache")]
    [nknutq(true)]
    internal class TrialStatusCacheRecord : nknuto<TrialStatusCacheRecord>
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
        public override string oemiph
        {
            get
            {
                return MachineId ?? "";
            }
        }
        public TrialStatusCacheRecord()
        {
        }
        public TrialStatusCacheRecord(TrialStatusCacheRecord source, string state, DateTime expiration)
        {
            // source must not be null, or this line throws NullReferenceException.
            MachineId = source.MachineId;
            oemiox = state;
            TrialExpirationDate = expiration;
            oemipa = wrefng();
        }
        [JsonIgnore]
        public override bool oemipf
        {
            get
            {
                // A missing oemiox, expiration date or oemipa skips the comparison and yields
                // nknuvs.gpkltw(0).
                if (!string.IsNullOrEmpty(oemiox) && TrialExpirationDate.HasValue && !string.IsNullOrEmpty(oemipa))
                {
                    return oemipa == wrefng();
                }
                return nknuvs.gpkltw(0) != 0;
            }
        }
        public override string wrefng()
        {
            // The oemioz argument is also part of the value, so setting oemioz after construction
            // makes oemipf fail.
            string text = string.Format(nknuvr.gpkltt(23876), oemiox, MachineId, TrialExpirationDate, oemioz);
            return nknusd.vespjl(text);
        }
    }
}
