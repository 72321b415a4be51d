/*
 * Caches a trial expiration date for a MachineId and keys it by MachineId, using an empty string
 * when that is null. It validates the cache by comparing the stored kfwvlg with xbvktv recomputed
 * from kfwvld, MachineId, TrialExpirationDate and kfwvlf.
 */
using System;
using Newtonsoft.Json;
namespace AlleNo.Extensions
{
    [esasbo(true)]
    [esasbn("TrialStatusCache")]
    internal class TrialStatusCache : esasbm<TrialStatusCache>
    {
        [JsonProperty("MachineId")]
        public string MachineId { get => machineId; set => machineId = value; }

        [JsonProperty("TrialExpirationDate")]
        public DateTime? TrialExpirationDate { get => trialExpirationDate; set => trialExpirationDate = value; }

        public override string yjtkks => MachineId ?? "";

        public TrialStatusCache() { }

        /// <summary>
        /// Only MachineId comes from source, while kfwvld and the expiration date come from the
        /// arguments.
        /// </summary>
        public TrialStatusCache(TrialStatusCache source, string identifier, DateTime expirationDate)
        {
            MachineId = source.MachineId;
            kfwvld = identifier;
            TrialExpirationDate = expirationDate;
            kfwvlg = xbvktv();
        }

        [JsonIgnore]
        public override bool yjtkkq =>
            !string.IsNullOrEmpty(kfwvld) &&
            TrialExpirationDate.HasValue &&
            !string.IsNullOrEmpty(kfwvlg) &&
            kfwvlg == xbvktv();

        public override string xbvktv()
        {
            string format = esasdp.repwcw(11268);
            // Unassigned slots stay null, and only the positions named by the format string are
            // used.
            var values = new object[esasdq.repwcz(7)];
            values[esasdq.repwcz(0)] = kfwvld;
            values[esasdq.repwcz(1)] = MachineId;
            values[esasdq.repwcz(5)] = TrialExpirationDate;
            values[esasdq.repwcz(6)] = kfwvlf;
            string signatureSource = string.Format(format, values);

            return esasab.lcgome(signatureSource);
        }
        private string machineId;
        private DateTime? trialExpirationDate;
    }
}
