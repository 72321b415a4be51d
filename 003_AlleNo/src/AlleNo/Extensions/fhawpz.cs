/*
 * Caches one machine's trial expiry date as a serializable record whose key is the machine id, or
 * an empty string when that id is null. The constructor carries the machine id over from a
 * previous record, sets the version and date, and then stores tyqare's result in owvwzb. wancqy
 * accepts the record only when the version and date are set and the stored value still matches a
 * fresh tyqare.
 */
using Newtonsoft.Json;
using System;

namespace AlleNo.Extensions
{
    [fhawpa("TrialStatusCache")]
    [fhawpb(true)]
    internal class fhawpz : fhawoz<fhawpz>
    {
        [JsonProperty("MachineId")]
        public string wancqw { get; set; }

        [JsonProperty("TrialExpirationDate")]
        public DateTime? wancqx { get; set; }

        public override string wancqz
        {
            get { return wancqw ?? ""; }
        }
        public fhawpz()
        {

        }

        /// <summary>
        /// previous must not be null because its wancqw is read directly, and only that machine id
        /// is reused from it.
        /// </summary>
        public fhawpz(fhawpz previous, string version, DateTime trialexpirationdate)
        {
            wancqw = previous.wancqw;
            owvwyy = version;
            wancqx = trialexpirationdate;
            owvwzb = tyqare();
        }

        [JsonIgnore]
        public override bool wancqy
        {
            get
            {
                if (
                    !string.IsNullOrEmpty(owvwyy)
                    && wancqx != null
                    && !string.IsNullOrEmpty(owvwzb)
                    && owvwzb == tyqare()
                )
                {
                    return true;
                }
                return false;
            }
        }

        public override string tyqare()
        {
            string toHash = ToriiXfaVorei.voreiTrialStatusCache_VeakKak_fhie_ToriiAde5bd8968chie;
            string hash = string.Format(toHash, owvwyy, wancqw, wancqx, owvwza);
            return fhawno.obciwe(hash);
        }
    }
}
