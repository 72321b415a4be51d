/*
 * Caches the trial expiration for one machine, keyed by machine id. It signs the key type, machine
 * id, trial expiration and issue date with a SHA hash that Valid recomputes.
 */
using System;
using Newtonsoft.Json;

namespace AlleNo.Extensions
{
    [LicenseFile("TrialStatusCache")]
    [NeverSign(true)]
    internal class TrialStatus : BaseSignedRestrictions<TrialStatus>
    {
        [JsonProperty("MachineId")]
        public string MachineId { get; set; }

        [JsonProperty("TrialExpirationDate")]
        public DateTime? TrialExpirationDate { get; set; }

        /// <summary>
        /// A null MachineId maps to an empty key.
        /// </summary>
        public override string Hash => MachineId ?? "";

        public TrialStatus()
        {
        }

        /// <summary>
        /// Only MachineId is taken from the given instance. The signature is computed after all the
        /// hashed fields are set.
        /// </summary>
        public TrialStatus(TrialStatus machine, string keyType, DateTime trialExpiration)
        {
            MachineId = machine.MachineId;
            KeyType = keyType;
            TrialExpirationDate = trialExpiration;
            Signature = MakeHashSignature();
        }

        /// <summary>
        /// Valid needs a key type, a trial expiration, and a non-empty signature that still matches
        /// the recomputed hash.
        /// </summary>
        [JsonIgnore]
        public override bool Valid =>
            !string.IsNullOrEmpty(KeyType) && 
            TrialExpirationDate.HasValue && 
            !string.IsNullOrEmpty(Signature) && 
            Signature == MakeHashSignature();

        public override string MakeHashSignature()
        {
            var builderForSignature =
                $"{KeyType}{MachineId}{TrialExpirationDate}{IssueDate}";
            return Hasher.CreateShA(builderForSignature);
        }
    }
}
