/*
 * Stores a list of nknuth usage entries and can detect whether they changed after creation. The
 * second constructor sets oemiow, oemiox and the list, then saves wrefng() in oemipa. Later,
 * oemipf runs wrefng() again and compares the two values. Any change to an item's vtdhjo or
 * vtdhjp, or to oemiow, oemiox, oemioy or oemioz, makes that comparison fail. The key in oemiph
 * comes from the local time when the object is built.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Text;
namespace AlleNo.Extensions
{
    [nknutp("ApiUsage")]
    [nknutq(true)]
    internal class ApiUsageRecord : nknuto<ApiUsageRecord>
    {
        private List<nknuth> usageData;
        [JsonProperty("ApiUsageDataList")]
        public List<nknuth> UsageData
        {
            get
            {
                return usageData;
            }
            set
            {
                usageData = value;
            }
        }
        [JsonIgnore]
        public override bool oemipf
        {
            get
            {
                // The comparison only runs when oemiow and oemiox are non-empty, the list has at
                // least one entry and oemipa is set; in every other case the result comes from
                // nknuvs.gpkltw(0).
                if (!string.IsNullOrEmpty(oemiow) && !string.IsNullOrEmpty(oemiox))
                {
                    List<nknuth> list = UsageData;
                    if (list != null && list.Count > 0 && oemipa != null)
                    {
                        return oemipa == wrefng();
                    }
                }
                return nknuvs.gpkltw(0) != 0;
            }
        }
        [JsonIgnore]
        public override string oemiph
        {
            get
            {
                return key;
            }
            set
            {
                key = value;
            }
        }
        /// <summary>
        /// The parameterized constructor also runs this initializer, then overwrites key using a
        /// different format string.
        /// </summary>
        private string key = DateTime.Now.ToString(nknuvr.gpkltt(24025));
        public ApiUsageRecord()
        {
        }
        public ApiUsageRecord(string identifier, string state, List<nknuth> data)
        {
            key = DateTime.Now.ToString(nknuvr.gpkltt(24009));
            oemiow = identifier;
            oemiox = state;
            UsageData = data;
            oemipa = wrefng();
        }
        public override string wrefng()
        {
            StringBuilder stringBuilder = new StringBuilder();
            if (UsageData != null)
            {
                // Items are appended in list order and without separators, so reordering the list
                // changes the value passed to nknusd.vespjl.
                foreach (nknuth item in UsageData)
                {
                    stringBuilder.Append(item.vtdhjo);
                    stringBuilder.Append(item.vtdhjp);
                }
            }
            stringBuilder.Append(oemiow);
            stringBuilder.Append(oemiox);
            stringBuilder.Append(oemioy);
            stringBuilder.Append(oemioz);
            return nknusd.vespjl(stringBuilder.ToString());
        }
    }
}
