/*
 * Records a positive or negative response for a MachineId/ProjectId pair and keys it by those two
 * values. It validates the record by comparing kfwvlg with xbvktv recomputed over the stored
 * fields. yjtkkr uses kfwvlf, Response and kfwvlk to decide whether the record is due again, and
 * Load fetches a record through npjvtz on esasbm.
 */
using System;
using Newtonsoft.Json;
namespace AlleNo.Extensions
{
    [esasbn("DevStatus")]
    [esasbo(false)]
    internal class DevStatusRecord : esasbm<DevStatusRecord>
    {
        private static readonly int RecheckIntervalSeconds = esasdq.repwcz(1051);
        public static readonly string PositiveResponse = esasdp.repwcw(50312);
        public static readonly string NegativeResponse = esasdp.repwcw(50308);
        private string machineId;
        private string projectId;
        private string location;
        private string response;

        [JsonProperty("MachineId")]
        public string MachineId { get => machineId; set => machineId = value; }
        [JsonProperty("ProjectId")]
        public string ProjectId { get => projectId; set => projectId = value; }
        [JsonProperty("Location")]
        public string Location { get => location; set => location = value; }
        [JsonProperty("Response")]
        public string Response { get => response; set => response = value; }
        [JsonIgnore]
        public override string yjtkks => MachineId + esasdp.repwcw(50301) + ProjectId;
        [JsonIgnore]
        public override bool yjtkkr
        {
            get
            {
                // A record with no kfwvlf is always treated as due.
                if (!kfwvlf.HasValue)
                {
                    return true;
                }
                if (Response != null && Response != NegativeResponse)
                {
                    // A positive Response defers to kfwvlk, and any Response other than the two
                    // constants counts as due.
                    if (Response == PositiveResponse)
                    {
                        return kfwvlk;
                    }
                    return true;
                }
                // A null or negative Response becomes due only after the interval has passed since
                // kfwvlf. For example, with kfwvlf at 10:00 UTC and a 600-second interval, this
                // stays false until just after 10:10.
                return kfwvlf.Value.AddSeconds(RecheckIntervalSeconds) < DateTime.UtcNow;
            }
        }
        [JsonIgnore]
        public override bool yjtkkq =>
            !string.IsNullOrEmpty(kfwvlc) &&
            !string.IsNullOrEmpty(Response) &&
            !string.IsNullOrEmpty(kfwvld) &&
            kfwvle.HasValue &&
            !string.IsNullOrEmpty(kfwvlg) &&
            kfwvlg == xbvktv() &&
            Response == PositiveResponse;
        public DevStatusRecord() { }

        public DevStatusRecord(esasbg info, bool isPositive, string identifier, DateTime expiresAt, string location = null)
        {
            // Location falls back to info.wykbla only when the argument is null.
            kfwvlc = info.xoqbfk; MachineId = info.wykbkw; ProjectId = info.wykbky; Location = location ?? info.wykbla;
            // kfwvlg is computed last so that it covers the Response, kfwvld and kfwvle set just
            // before it.
            Response = isPositive ? PositiveResponse : NegativeResponse; kfwvld = identifier; kfwvle = expiresAt; kfwvlg = xbvktv();
        }


        public override string xbvktv()
        {
            string format = esasdp.repwcw(50240);
            // Slots not assigned below stay null, and string.Format uses only the positions that
            // the format string refers to.
            var values = new object[esasdq.repwcz(12)];
            values[esasdq.repwcz(0)] = kfwvlc;
            values[esasdq.repwcz(1)] = Response;
            values[esasdq.repwcz(5)] = kfwvld;
            values[esasdq.repwcz(6)] = MachineId;
            values[esasdq.repwcz(7)] = ProjectId;
            values[esasdq.repwcz(8)] = kfwvle;
            values[esasdq.repwcz(4)] = kfwvlf;
            string signatureSource = string.Format(format, values);

            return esasab.lcgome(signatureSource);
        }

        internal static DevStatusRecord Load(string key, esasbg info)
        {
            // Looks up the record using key and a string made from info's wykbkw and wykbky joined
            // by repwcw(50340).
            return esasbm<DevStatusRecord>.npjvtz(key, info.wykbkw + esasdp.repwcw(50340) + info.wykbky);
        }
    }
}
