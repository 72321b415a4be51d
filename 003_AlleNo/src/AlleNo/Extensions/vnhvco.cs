/*
 * Holds a list of vnhvbh usage records plus inherited fields, and seals them with a digest. The
 * three-argument constructor fills the fields and stores ydlido() in uvokmp. ybpqox later
 * recomputes ydlido() and compares it with that stored value. Only xoiceg is serialized by this
 * class's own JSON properties; the xoicei key is marked JsonIgnore and is stamped from the local
 * clock when the object is created.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Newtonsoft.Json;

namespace AlleNo.Extensions
{
    /// <summary>
    /// Stores API usage information for telemetry purposes.
    /// </summary>
    [vnhvbs("ApiUsage")]
    [vnhvbt(true)]
    internal class vnhvco : vnhvbr<vnhvco>
    {
        private List<vnhvbh> apiUsageDataList;

        [JsonProperty("ApiUsageDataList")]
        public List<vnhvbh> xoiceg
        {
            get
            {
                return apiUsageDataList;
            }
            set
            {
                apiUsageDataList = value;
            }
        }

        [JsonIgnore]
        public override bool ybpqox
        {
            get
            {
                // The digest is compared only when uvokml and uvokmm are non-empty, the list has a
                // count above yspvfk(0) and uvokmp is set. Every other case falls through to the
                // result derived from yspvfk(0).
                if (!string.IsNullOrEmpty(uvokml) && !string.IsNullOrEmpty(uvokmm))
                {
                    List<vnhvbh> list = xoiceg;
                    if (list != null && list.Count > (vnhvdv.yspvfk(0)) && uvokmp != null)
                    {
                        return uvokmp == ydlido();
                    }
                }
                return vnhvdv.yspvfk(0) != 0;
            }
        }

        [JsonIgnore]
        public override string xoicei
        {
            get
            {
                return timestampKey;
            }
            set
            {
                timestampKey = value;
            }
        }

        private string timestampKey = DateTime.Now.ToString(vnhvdu.yspvfh(48214));

        /// <summary>
        /// Calculates the hash of all telemetry information.
        /// </summary>
        /// <returns>A hash calculated from all telemetry data stored within this class.</returns>
        public override string ydlido()
        {
            // Items contribute tddohu then tddohv in list order, so reordering the list changes
            // the digest. A null list contributes nothing, and the inherited uvokml to uvokmo are
            // appended afterwards.
            StringBuilder stringBuilder = new StringBuilder();
            if (xoiceg != null)
            {
                foreach (vnhvbh item in xoiceg)
                {
                    stringBuilder.Append(item.tddohu);
                    stringBuilder.Append(item.tddohv);
                }
            }
            stringBuilder.Append(uvokml);
            stringBuilder.Append(uvokmm);
            stringBuilder.Append(uvokmn);
            stringBuilder.Append(uvokmo);
            return vnhuzy.ruudnj(stringBuilder.ToString());
        }

        public vnhvco()
        {
        }

        public vnhvco(string identifier, string tag, List<vnhvbh> usageData)
        {
            // Replaces the key stamped by the field initializer with one formatted from
            // yspvfh(48270).
            timestampKey = DateTime.Now.ToString(vnhvdu.yspvfh(48270));
            uvokml = identifier;
            uvokmm = tag;
            xoiceg = usageData;
            // This runs last so the digest covers the fields just assigned. Changing any hashed
            // field afterwards makes ybpqox's comparison fail unless uvokmp is recomputed.
            uvokmp = ydlido();
        }
    }
}
