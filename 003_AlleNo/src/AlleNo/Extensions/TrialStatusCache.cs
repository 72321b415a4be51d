/*
 * Caches a machine's trial expiration date under its MachineId, sealed with a SHA-256 hash of the
 * key, machine, expiration date and validation date.
 */
using Newtonsoft.Json;
using System;

namespace AlleNo.Extensions
{
    [HelperAttribue("TrialStatusCache")]
    [CompressedStorage(true)]
    internal class TrialStatusCache : HelperBase<TrialStatusCache>
    {
        public TrialStatusCache()
        {
        }

        /// <summary>
        /// Only MachineId is taken from the given instance; the product key becomes ApiKey, and the
        /// hash is computed last.
        /// </summary>
        public TrialStatusCache(TrialStatusCache helper, string productKey, DateTime trialExpirationDate)
        {
            MachineId = helper.MachineId;
            ApiKey = productKey;
            TrialExpirationDate = trialExpirationDate;
            HashId = GetHashId();
        }

        [JsonProperty("MachineId")] public string MachineId { get; set; }

        [JsonProperty("TrialExpirationDate")]
        public DateTime? TrialExpirationDate { get; set; }

        public override string CacheKey => MachineId ?? "";

        [JsonIgnore]
        public override bool DataIsValid
        {
            get
            {
                // MachineId is hashed but not required, so a record with a null MachineId can
                // still be valid.
                if (!string.IsNullOrEmpty(ApiKey) && TrialExpirationDate != null && !string.IsNullOrEmpty(HashId) &&
                    HashId == GetHashId())
                    return true;
                return false;
            }
        }

        public override string GetHashId()
        {
            var s = $"{ApiKey}{MachineId}{TrialExpirationDate}{DateValidated}";
            return HashEncryption.GetSHA256(s);
        }
    }
}
