/*
 * Holds a list of kqbkdk usage records with ekluif and ekluig, stored under the "ApiUsage" name
 * through the kqbkdr base. The full constructor seals the contents by storing xesrph() in ekluij.
 * uyksbx later recomputes xesrph() and compares the two, so an instance whose covered fields
 * changed after sealing reads as invalid.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Newtonsoft.Json;

namespace AlleNo.Extensions;

[kqbkds("ApiUsage")]
[kqbkdt(true)]
internal class kqbkeo : kqbkdr<kqbkeo>
{
    private string dateKey = DateTime.Now.ToString("0MM/0dd/yyyy");
    
    [JsonProperty("ApiUsageDataList")]
    public List<kqbkdk> eaewpe { get; set; }

    [JsonIgnore]
    public override bool uyksbx
    {
        get
        {
            // Empty ekluif or ekluig, a null or empty list, or a missing ekluij all make the
            // record invalid before any seal is computed.
            if (!string.IsNullOrEmpty(this.ekluif) && !string.IsNullOrEmpty(this.ekluig) && this.eaewpe != null && this.eaewpe.Count > 0 && this.ekluij != null)
                return this.ekluij == this.xesrph();
            return false;
        }
    }

    [JsonIgnore]
    public override string niubwm
    {
        get
        {
            return this.dateKey;
        }
        set
        {
            this.dateKey = value;
        }
    }

    public kqbkeo()
    {
    }

    public kqbkeo(string apiAccessToken, string webapiUrl, List<kqbkdk> apiUsageDataList)
    {
        // niubwm returns this day string, so instances built on the same calendar day share the
        // same value.
        this.dateKey = DateTime.Now.ToString("MM/dd/yyyy");
        this.ekluif = apiAccessToken;
        this.ekluig = webapiUrl;
        this.eaewpe = apiUsageDataList;
        this.ekluij = this.xesrph();
    }

    public override string xesrph()
    {
        StringBuilder stringBuilder = new StringBuilder();
        // A null list adds nothing. Each record adds reuicl then reuicm in list order, so
        // reordering the list changes the seal.
        if (this.eaewpe != null)
            this.eaewpe.ForEach(delegate (kqbkdk usage)
            {
                stringBuilder.Append(usage.reuicl);
                stringBuilder.Append(usage.reuicm);
            });
        stringBuilder.Append(this.ekluif);
        stringBuilder.Append(this.ekluig);
        stringBuilder.Append(this.ekluih);
        stringBuilder.Append(this.ekluii);
        return kqbkch.genbka(stringBuilder.ToString());
    }
}
