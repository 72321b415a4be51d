/*
 * Caches a trial expiration date for a machine id under the "TrialStatusCache" name, with niubwm
 * as that machine id, or an empty string when it is null. The copying constructor keeps the
 * machine id of an existing record, sets a new url and expiration date, and seals them into ekluij
 * with xesrph(). uyksbx checks that seal.
 */
using System;
using Newtonsoft.Json;

namespace AlleNo.Extensions;

[kqbkds("TrialStatusCache")]
[kqbkdt(true)]
internal class kqbker : kqbkdr<kqbker>
{
    private string machineId;

    private DateTime? trialExpirationDate;

    [JsonProperty("MachineId")]
    public string niubwj
    {
        get
        {
            return this.machineId;
        }
        set
        {
            this.machineId = value;
        }
    }

    [JsonProperty("TrialExpirationDate")]
    public DateTime? niubwk
    {
        get
        {
            return this.trialExpirationDate;
        }
        set
        {
            this.trialExpirationDate = value;
        }
    }

    /// <summary>
    /// An empty string is used instead of null, so a record with no machine id still yields a
    /// non-null key.
    /// </summary>
    public override string niubwm => this.niubwj ?? "";

    public kqbker()
    {
    }

    public kqbker(kqbker source, string url, DateTime expirationDate)
    {
        this.niubwj = source.niubwj;
        this.ekluig = url;
        this.niubwk = new DateTime?(expirationDate);
        this.ekluij = this.xesrph();
    }

    [JsonIgnore]
    public override bool uyksbx
    {
        get
        {
            // A record without a url, an expiration date or a stored seal is invalid before any
            // seal is computed.
            if (!string.IsNullOrEmpty(this.ekluig) && this.niubwk.HasValue && !string.IsNullOrEmpty(this.ekluij))
                return this.ekluij == this.xesrph();
            return false;
        }
    }

    public override string xesrph()
    {
        string itemToEncrypt = string.Format("{0}{1}{5}{7}{6}{8}", this.ekluig, this.niubwj, null, null, null, this.niubwk, this.ekluii);
        return kqbkch.genbka(itemToEncrypt);
    }
}
