/*
 * Caches the revocation answer for a license key on one machine and project, keyed by machine id
 * plus project id. It signs the serial number, response, key type, both dates and the ids with a
 * SHA hash. Expired and Valid use the stored Response to decide whether the cached answer still
 * counts. FromKey looks up a cached copy under the same machine-plus-project string that Hash
 * produces.
 */
using System;
using Newtonsoft.Json;

namespace AlleNo.Extensions
{
    [LicenseFile("DevStatus")]
    [NeverSign(false)]
    internal class DevStatus : BaseSignedRestrictions<DevStatus>
    {
        /// <summary>
        /// This lifetime, in seconds, is added to IssueDate when Response is null or equals
        /// Revoked.
        /// </summary>
        private static readonly int CacheLifetimeSeconds = 543600;

        [JsonProperty("MachineId")]
        public string MachineId { get; set; }

        [JsonProperty("ProjectId")]
        public string ProjectId { get; set; }

        [JsonProperty("Location")]
        public string Location { get; set; }

        public static readonly string NotRevoked;
        public static readonly string Revoked;

        [JsonProperty("Response")]
        public string Response { get; set; }

        [JsonIgnore]
        public override string Hash => $"{MachineId}{ProjectId}";

        [JsonIgnore]
        public override bool Expired
        {
            get
            {
                // A record with no issue date is always expired. A NotRevoked response follows
                // ExpirationDatePassed. Any other non-null response that is not Revoked is
                // expired. Otherwise the record's age is measured from IssueDate.
                if (IssueDate is null)
                    return true;
                if (Response != null && Response != Revoked)
                {
                    if (Response == NotRevoked)
                        return ExpirationDatePassed;

                    return true;
                }

                return IssueDate.Value.AddSeconds(CacheLifetimeSeconds) < DateTime.UtcNow;
            }
        }

        [JsonIgnore]
        public override bool Valid
        {
            get
            {
                // Every check must pass: serial, response, key type and signature are non-empty,
                // an expiration date is present, the hash matches, and the response is NotRevoked.
                if (!string.IsNullOrEmpty(SerialNumber) && !string.IsNullOrEmpty(Response) && !string.IsNullOrEmpty(KeyType) &&
                    ExpirationDate != null && !string.IsNullOrEmpty(Signature) && Signature == MakeHashSignature() && Response == NotRevoked)
                    {
                        return true;
                    }

                return false;
            }
        }

        public DevStatus()
        {
        }

        public DevStatus(LicenseKey key, bool notRevoked, string keyType, DateTime expirationDate, string signature = null)
        {
            SerialNumber = key.SerialNumber;
            MachineId = key.MachineId;
            ProjectId = key.ProjectId;
            // Location takes the signature argument when one is given, and otherwise the key's own
            // location. Location is not part of the signed string.
            Location = signature ?? key.Location;
            Response = notRevoked ? NotRevoked : Revoked;
            KeyType = keyType;
            ExpirationDate = expirationDate;
            Signature = MakeHashSignature();
        }

        public override string MakeHashSignature()
        {
            var usageString = $"{SerialNumber}{Response}{KeyType}{ExpirationDate}{IssueDate}{MachineId}{ProjectId}";
            return Hasher.CreateShA(usageString);
        }

        internal static DevStatus FromKey(string serialNumber, LicenseKey key)
        {
            // The cache key is MachineId followed directly by ProjectId, the same concatenation
            // that Hash returns.
            return FromCache(serialNumber, key.MachineId + key.ProjectId);
        }
    }
}
