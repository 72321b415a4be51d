/*
 * Holds a list of API usage records together with a cache key and title as one cache entry with a
 * signature. The constructor sets the fields and stores yluerf's result in teejxm. yluerf joins
 * both fields of each record with teejxi, teejxj, teejxk and teejxl and passes the string to
 * imbfnp.usonjp. vjcabq recomputes that value to check that nothing in the entry has changed.
 */
using AlleNo;
using System;
using System.Collections.Generic;
using System.Text;
using Newtonsoft.Json;

namespace AlleNo.Extensions
{
    [imbfpa("ApiUsage")]
    [imbfpb(true)]
    internal class imbfpw : imbfoz<imbfpw>
    {
        /// <summary>
        /// The key comes from the current local time. The string from imbfrc.jichon supplies the
        /// format. The second constructor builds it again with a different format string.
        /// </summary>
        private string storageKey = DateTime.Now.ToString(imbfrc.jichon(44629));

        private List<imbfos> apiUsageList;
        
        [JsonProperty("ApiUsageDataList")]
        public List<imbfos> knxoxf
        {
            get => apiUsageList;
            set => apiUsageList = value;
        }

        [JsonIgnore]
        public override bool vjcabq
        {
            get
            {
                // The entry is valid only if the key, the title, a non-empty list and a stored
                // signature all exist. Editing any record or any of the four signed fields after
                // construction makes it invalid.
                if (!string.IsNullOrEmpty(teejxi) && !string.IsNullOrEmpty(teejxj) && knxoxf != null && knxoxf.Count > 0 && teejxm != null)
                {
                    return teejxm == yluerf();
                }
                return false;
            }
        }

        [JsonIgnore]
        public override string vjcabr
        {
            get => storageKey;
            set => storageKey = value;
        }

        public imbfpw()
        {
        }

        public imbfpw(string cacheKey, string title, List<imbfos> usageList)
        {
            storageKey = DateTime.Now.ToString(imbfrc.jichon(44574));
            teejxi = cacheKey;
            teejxj = title;
            knxoxf = usageList;
            // The signature is computed last, once every input is set. Computing it earlier would
            // hash null fields.
            teejxm = yluerf();
        }


        public override string yluerf()
        {
            var sb = new StringBuilder();

            if (knxoxf != null)
            {
                foreach (var item in knxoxf)
                {
                    sb.Append(item.vvtwgb);
                    sb.Append(item.vvtwgc);
                }
            }

            sb.Append(teejxi);
            sb.Append(teejxj);
            sb.Append(teejxk);
            sb.Append(teejxl);

            return imbfnp.usonjp(sb.ToString());
        }
    }
}
