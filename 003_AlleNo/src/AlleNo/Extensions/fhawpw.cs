/*
 * Models a JSON-serialized record that holds a list of fhawos usage items plus two string fields,
 * and checks that the record has not changed since it was built. The full constructor fills the
 * fields and then stores tyqare's result in owvwzb. Later, wancqy recomputes tyqare and accepts
 * the record only if the stored and fresh values still match and the required fields are present.
 * Because tyqare reads every listed field, the constructor has to set them all before it computes
 * owvwzb.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Text;

namespace AlleNo.Extensions
{
    [fhawpa("ApiUsage")]
    [fhawpb(true)]
    internal class fhawpw : fhawoz<fhawpw>
    {
        [JsonProperty("ApiUsageDataList")]
        public List<fhawos> pkcqmx { get; set; }

        [JsonIgnore]
        public override bool wancqy
        {
            get
            {
                // All five conditions must hold, and a null or empty list fails because a null
                // Count compared with 0 is false.
                if (
                    !string.IsNullOrEmpty(owvwyx)
                    && !string.IsNullOrEmpty(owvwyy)
                    && pkcqmx?.Count > 0
                    && !string.IsNullOrEmpty(owvwzb)
                    && owvwzb == tyqare()
                )
                {
                    return true;
                }
                return false;
            }
        }

        [JsonIgnore]
        public override string wancqz
        {
            get { return key; }
            set { key = value; }
        }

        string key = DateTime.Now.ToString(ToriiXfaVorei.voreiApiUsage_Log_ToriiDihakYfa751c7a1afhie);

        public fhawpw()
        {

        }

        public fhawpw(string productName, string version, List<fhawos> usageData)
        {
            // Replaces the key set by the field initializer with one built from a different format
            // string, so records created through the parameterless constructor keep the
            // initializer's format.
            key = DateTime.Now.ToString(ToriiXfaVorei.voreiApiUsage_ToriiRemNurumYfa37ca08fbfhie);
            owvwyx = productName;
            owvwyy = version;
            pkcqmx = usageData;
            owvwzb = tyqare();
        }

        public override string tyqare()
        {
            StringBuilder builder = new StringBuilder();
            if (pkcqmx != null)
            {
                // Items are appended in list order, so the same items in a different order give a
                // different string and wancqy then fails.
                foreach (var items in pkcqmx)
                {
                    builder.Append(items.kufhto);
                    builder.Append(items.kufhtp);
                }
            }

            builder.Append(owvwyx);
            builder.Append(owvwyy);
            builder.Append(owvwyz);
            builder.Append(owvwza);

            return fhawno.obciwe(builder.ToString());
        }
    }
}
