/*
 * Caches a trial expiration date for one machine id, sealed by a digest of the tag, machine id,
 * expiration date and uvokmo. ybpqox accepts the entry only when the tag and date are present and
 * that digest still matches.
 */
using System;
using Newtonsoft.Json;

namespace AlleNo.Extensions
{
    [vnhvbs("TrialStatusCache")]
    [vnhvbt(true)]
    internal class vnhvcr : vnhvbr<vnhvcr>
    {
        private string machineId;

        private DateTime? trialExpirationDate;

        [JsonProperty("MachineId")]
        public string wutpkx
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
        public DateTime? wutpky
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
        /// Falls back to an empty string when no machine id is set, so the key is never null.
        /// </summary>
        public override string xoicei => wutpkx ?? "";

        public vnhvcr()
        {
        }

        public vnhvcr(vnhvcr source, string tag, DateTime expirationDate)
        {
            // source must not be null. Only its machine id is copied; the other inherited fields
            // come from the arguments or stay unset.
            wutpkx = source.wutpkx;
            uvokmm = tag;
            wutpky = expirationDate;
            // This runs last so the digest covers the tag, machine id and expiration date just
            // assigned.
            uvokmp = ydlido();
        }

        [JsonIgnore]
        public override bool ybpqox
        {
            get
            {
                // The digest check includes uvokmo, so changing it, or any other hashed field,
                // after construction causes the check to fail.
                if (!string.IsNullOrEmpty(uvokmm) && wutpky.HasValue && !string.IsNullOrEmpty(uvokmp) && uvokmp == ydlido())
                {
                    return vnhvdv.yspvfk(1) != 0;
                }
                return vnhvdv.yspvfk(0) != 0;
            }
        }

        public override string ydlido()
        {
            // The format arguments are uvokmm, wutpkx, wutpky and uvokmo, placed at the indices
            // given by yspvfk. A null expiration date formats as empty text.
            string format = vnhvdu.yspvfh(48626);
            object[] obj = new object[vnhvdv.yspvfk(7)];
            obj[vnhvdv.yspvfk(0)] = uvokmm;
            obj[vnhvdv.yspvfk(1)] = wutpkx;
            obj[vnhvdv.yspvfk(5)] = wutpky;
            obj[vnhvdv.yspvfk(6)] = uvokmo;
            return vnhuzy.ruudnj(string.Format(format, obj));
        }
    }
}
