/*
 * Stores a list of ffeunf usage records with the inherited ttdjgg and ttdjgh strings, and seals
 * them with a digest kept in ttdjgk. The constructor fills the fields and then calls xmeqjo.
 * xmeqjo joins each record's xunlhz and xunlia with the inherited fields and passes the text to
 * ffeumc.gemhiq. uvoowk later recomputes that digest and compares it with ttdjgk, so a field
 * changed after construction fails the check until ttdjgk is recomputed.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Newtonsoft.Json;

namespace AlleNo.Extensions
{
    [ffeunn("ApiUsage")]
    [ffeuno(true)]
    internal class ApiUsageEntry : ffeunm<ApiUsageEntry>
    {
        private List<ffeunf> apiUsageDataList;
        [JsonProperty("ApiUsageDataList")]
        public List<ffeunf> ApiUsageDataList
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
        public override bool uvoowk
        {
            get
            {
                // The digest is compared only when both inherited strings are set, the list is
                // longer than ffeupq.oktnyn(0) and a digest is stored; otherwise the
                // ffeupq.oktnyn(0) fallback is returned.
                if (!string.IsNullOrEmpty(ttdjgg) && !string.IsNullOrEmpty(ttdjgh) && ApiUsageDataList != null && ApiUsageDataList.Count > ffeupq.oktnyn(0) && ttdjgk != null)
                {
                    return ttdjgk == xmeqjo();
                }
                return ffeupq.oktnyn(0) != 0;
            }
        }

        [JsonIgnore]
        public override string uvoowl
        {
            get
            {
                return entryName;
            }
            set
            {
                entryName = value;
            }
        }

        public override string xmeqjo()
        {
            StringBuilder stringBuilder = new StringBuilder();
            if (ApiUsageDataList != null)
            {
                foreach (ffeunf item in ApiUsageDataList)
                {
                    stringBuilder.Append(item.xunlhz);
                    stringBuilder.Append(item.xunlia);
                }
            }
            stringBuilder.Append(ttdjgg);
            stringBuilder.Append(ttdjgh);
            // The nullable dates are appended as objects, so a null adds nothing and a set date
            // adds its current-culture text.
            stringBuilder.Append((object)ttdjgi);
            stringBuilder.Append((object)ttdjgj);
            return ffeumc.gemhiq(stringBuilder.ToString());
        }

        private string entryName = DateTime.Now.ToString(ffeupp.oktnyk(54317));

        public ApiUsageEntry()
        {
        }

        public ApiUsageEntry(string key, string endpoint, List<ffeunf> usageDataList)
        {
            // This replaces the field-initializer name with a timestamp in a second format;
            // entryName is not part of the digest.
            entryName = DateTime.Now.ToString(ffeupp.oktnyk(54365));
            ttdjgg = key;
            ttdjgh = endpoint;
            ApiUsageDataList = usageDataList;
            ttdjgk = xmeqjo();
        }
    }
}
