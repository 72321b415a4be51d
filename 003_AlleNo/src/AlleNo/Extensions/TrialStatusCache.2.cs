/*
 * Stores a trial expiration date for one machine, keyed by MachineId and signed with a hash over
 * the license key, machine, expiry and signing time. The copying constructor takes the machine id
 * from an existing record and the key and new expiry from its arguments, then signs the result.
 * IsValid recomputes the hash to detect later edits.
 */
using Newtonsoft.Json;

using System;

namespace AlleNo.Extensions
{
    [InternalApiFile("TrialStatusCache")]
    [CacheProtected(true)]
    internal class TrialStatusCache : PayLoad<TrialStatusCache>
    {
        [JsonProperty("MachineId")]
        public string MachineId { get; set; }

        [JsonProperty("TrialExpirationDate")]
        public DateTime? TrialExpirationDate { get; set; }

        /// <summary>
        /// Simple to string for cache key
        /// </summary>
        public override string RefTag
        {
            get
            {
                // A null MachineId yields an empty key rather than null.
                var refTag = MachineId;
                return refTag ?? "";
            }
        }
        public TrialStatusCache()
        {

        }

        /// <summary>
        /// Create trial status cache.
        /// </summary>
        /// <param name="c"></param>
        /// <param name="epruPosition"></param>
        /// <param name="x"></param>
        public TrialStatusCache(TrialStatusCache c, string epruPosition, DateTime x)
        {
            MachineId = c.MachineId;
            LicenseKey = epruPosition;
            TrialExpirationDate = x;
            AppliedSignature = BuildSignatureCode();
        }

        [JsonIgnore]
        public override bool IsValid
        {
            get
            {
                // MachineId is not required, so a record without one can still be valid if its
                // hash matches.
                if (!string.IsNullOrEmpty(LicenseKey)
                    && TrialExpirationDate is not null
                    && !string.IsNullOrEmpty(AppliedSignature)
                   )
                {
                    return AppliedSignature == BuildSignatureCode();
                }
                return false;
            }
        }

        public override string BuildSignatureCode()
        {
            // The dates are formatted with the current culture, so a hash made under one culture
            // may not match when rechecked under another.
            string strhash = $"{LicenseKey}{MachineId}{TrialExpirationDate}{SignedDateTime}";
            return HashHelper.Hash(strhash);
        }
    }
}
