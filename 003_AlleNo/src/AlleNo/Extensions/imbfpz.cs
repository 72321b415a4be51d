/*
 * Caches a trial expiration date for a machine, keyed by machine id, or an empty string when the
 * id is null. The copy constructor takes the machine id from an existing entry, sets a new title
 * and date, and signs. vjcabq requires a title, a date and a signature equal to yluerf. yluerf
 * fills a template with the title, machine id, date and teejxl and passes the result to
 * imbfnp.usonjp.
 */
using AlleNo;
using System;
using Newtonsoft.Json;

namespace AlleNo.Extensions
{
    [imbfpa("TrialStatusCache")]
    [imbfpb(true)]
    internal class imbfpz : imbfoz<imbfpz>
    {
        private string machineId;
        private DateTime? trialExpirationDate;

        [JsonProperty("MachineId")]
        public string vjcabo
        {
            get => machineId;
            set => machineId = value;
        }

        [JsonProperty("TrialExpirationDate")]
        public DateTime? vjcabp
        {
            get => trialExpirationDate;
            set => trialExpirationDate = value;
        }

        public override string vjcabr=> vjcabo ?? "";

        public imbfpz()
        {
        }

        public imbfpz(imbfpz r, string cacheTitle, DateTime trialExpirationDate)
        {
            vjcabo = r.vjcabo;
            teejxj = cacheTitle;
            vjcabp = trialExpirationDate;
            // The machine id and date are both signed. Changing either after construction makes
            // vjcabq return false.
            teejxm = yluerf();
        }

        [JsonIgnore]
        public override bool vjcabq
        {
            get
            {
                if (!string.IsNullOrEmpty(teejxj) && vjcabp != null && !string.IsNullOrEmpty(teejxm) && teejxm == yluerf())
                {
                    return true;
                }
                return false;
            }
        }

        public override string yluerf()
        {
            var value = imbfrc.jichon(23699);
            string v = string.Format(value, teejxj, vjcabo, vjcabp, teejxl);
            return imbfnp.usonjp(v);
        }
    }
}
