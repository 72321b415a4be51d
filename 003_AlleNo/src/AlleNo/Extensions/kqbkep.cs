/*
 * Records whether a machine and project pair is "Approved" or "Awaiting Approval", keyed by niubwm
 * as the machine id and project id joined by a dot. The license constructor copies fields from a
 * kqbkdl and seals them into ekluij with xesrph(). uyksbx holds only when all required fields are
 * present, the seal still matches and the response is the approved value. uyksby reports when the
 * record should be treated as stale. qejesp loads a stored instance for a license by the same
 * dotted key.
 */
using System;
using Newtonsoft.Json;

namespace AlleNo.Extensions;

[kqbkds("DevStatus")]
[kqbkdt(false)]
internal class kqbkep : kqbkdr<kqbkep>
{
    /// <summary>
    /// Seconds added to ekluii before it is compared with the current UTC time. It is set once in
    /// the static constructor.
    /// </summary>
    private static readonly int expirationGraceSeconds;

    public static readonly string wrrqbp;

    public static readonly string wrrqbq;

    private string machineId;

    private string projectId;

    private string location;

    private string response;

    [JsonProperty("MachineId")]
    public string imjmfy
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

    [JsonProperty("ProjectId")]
    public string imjmfz
    {
        get
        {
            return this.projectId;
        }
        set
        {
            this.projectId = value;
        }
    }

    [JsonProperty("Location")]
    public string imjmga
    {
        get
        {
            return this.location;
        }
        set
        {
            this.location = value;
        }
    }

    [JsonProperty("Response")]
    public string imjmgb
    {
        get
        {
            return this.response;
        }
        set
        {
            this.response = value;
        }
    }

    [JsonIgnore]
    public override string niubwm => this.imjmfy + "." + this.imjmfz;

    [JsonIgnore]
    public override bool uyksby
    {
        get
        {
            // With no ekluii at all, the record is stale at once.
            if (!this.ekluii.HasValue)
                return true;
            // Trace: "Approved" returns ekluin, and any other non-null text except "Awaiting
            // Approval" returns true. "Awaiting Approval" and a null response both fall through to
            // the time check.
            if (this.imjmgb != null)
            {
                if (!(this.imjmgb == kqbkep.wrrqbq))
                {
                    if (!(this.imjmgb != kqbkep.wrrqbp))
                        return this.ekluin;
                    return true;
                }
            }
            DateTime? expirationTime = this.ekluii;
            // Example: with ekluii at 10:00:00 UTC and a grace of 60 seconds, the record becomes
            // stale only once UtcNow passes 10:01:00.
            DateTime? dateTime = expirationTime.HasValue ? new DateTime?(expirationTime.GetValueOrDefault().AddSeconds(kqbkep.expirationGraceSeconds)) : null;
            DateTime utcNow = DateTime.UtcNow;
            if (!dateTime.HasValue)
                return false;
            return dateTime.GetValueOrDefault() < utcNow;
        }
    }

    [JsonIgnore]
    public override bool uyksbx
    {
        get
        {
            // An intact seal is not enough here: a correctly sealed record whose response is
            // "Awaiting Approval" is still invalid.
            if (!string.IsNullOrEmpty(this.ekluif) && !string.IsNullOrEmpty(this.imjmgb) && !string.IsNullOrEmpty(this.ekluig) && this.ekluih.HasValue && !string.IsNullOrEmpty(this.ekluij) && this.ekluij == this.xesrph())
                return this.imjmgb == kqbkep.wrrqbp;
            return false;
        }
    }

    static kqbkep()
    {
        kqbkep.expirationGraceSeconds = kqbkfv.deqiby(1051);
        kqbkep.wrrqbp = "Approved";
        kqbkep.wrrqbq = "Awaiting Approval";
    }

    public kqbkep()
    {
    }

    public kqbkep(kqbkdl license, bool approved, string url, DateTime expiration, string locationOverride = null)
    {
        this.ekluif = license.voajsu;
        this.imjmfy = license.nlowki;
        this.imjmfz = license.nlowkk;
        this.imjmga = locationOverride ?? license.nlowkm;
        this.imjmgb = (approved ? kqbkep.wrrqbp : kqbkep.wrrqbq);
        this.ekluig = url;
        this.ekluih = new DateTime?(expiration);
        // The seal is computed last, after every covered field is set. ekluii is not set by this
        // constructor, so it enters the seal as empty text.
        this.ekluij = this.xesrph();
    }

    public override string xesrph()
    {
        // Format arguments 2 and 3 are not referenced. The seal covers ekluif, response, ekluig,
        // machine id, project id, ekluih and then ekluii, in that order.
        string itemToEncrypt = string.Format("{0}{1}{5}{6}{7}{8}{4}", this.ekluif, this.imjmgb, null, null, this.ekluii, this.ekluig, this.imjmfy, this.imjmfz, this.ekluih);
        return kqbkch.genbka(itemToEncrypt);
    }

    internal static kqbkep qejesp(string source, kqbkdl license)
    {
        // This key is built the same way as niubwm, so a saved record is found again from the same
        // machine and project ids.
        return kqbkdr<kqbkep>.iyyvif(source, license.nlowki + "." + license.nlowkk);
    }
}
