/*
 * Holds a list of esasbf usage entries under the esasbn name "ApiUsage" and seals them. The full
 * constructor stores the result of xbvktv in kfwvlg, and yjtkkq later recomputes xbvktv and
 * compares it with that stored value.
 */
using System;
using System.Text;
using System.Collections.Generic;
using Newtonsoft.Json;
namespace AlleNo.Extensions
{
    [esasbo(true)]
    [esasbn("ApiUsage")]
    internal class ApiUsageRecord : esasbm<ApiUsageRecord>
    {
        [JsonProperty("ApiUsageDataList")]
        public List<esasbf> UsageData { get; set; }

        [JsonIgnore]
        public override bool yjtkkq
        {
            get
            {
                // True only when kfwvlc and kfwvld are non-empty, UsageData has at least one entry
                // and kfwvlg equals a fresh xbvktv. A null UsageData makes the ?. comparison
                // false.
                return kfwvlc is null == false && kfwvlc != string.Empty && kfwvld is null == false && kfwvld != string.Empty && (UsageData?.Count > 0 && kfwvlg is null == false && kfwvlg == xbvktv());
            }
        }
        [JsonIgnore]
        public override string yjtkks
        {
            get => storageKey;
            set => storageKey = value;
        }
        private string storageKey = DateTime.Now.ToString(esasdp.repwcw(50178));
        public ApiUsageRecord() { }
        public ApiUsageRecord(string key, string identifier, List<esasbf> usageData)
        {
            // The field initializer has already set storageKey, and this line overwrites it with a
            // timestamp built from a different format argument.
            storageKey = DateTime.Now.ToString(esasdp.repwcw(50285));
            kfwvlc = key;
            kfwvld = identifier;
            UsageData = usageData;
            // Must stay after the other assignments, because xbvktv reads UsageData, kfwvlc and
            // kfwvld.
            kfwvlg = xbvktv();
        }

        public override string xbvktv()
        {
            StringBuilder builder = new StringBuilder();
            if (UsageData is not null)
            {
                // Entries are appended in list order, so reordering UsageData changes the result.
                foreach (esasbf usage in UsageData)
                {
                    builder.Append(usage.ukqrtu);
                    builder.Append(usage.ukqrtv);
                }
            }

            builder.Append(kfwvlc);
            builder.Append(kfwvld);
            builder.Append(kfwvle);
            builder.Append(kfwvlf);

            return esasab.lcgome(builder.ToString());
        }
    }
}
