/*
 * Persists the outcome of an online license validation as a JSON record under the setting name
 * given in its attribute. gicfen treats the record as valid only when its required fields are
 * present, its stored signature ebdxmj matches one freshly computed by sscesy, and the response is
 * one of two known values. gicfeo decides when a new online check is due: one interval applies to
 * the krhqvb response and another to anything else, counted from ebdxmi. The constructor fills the
 * signed fields first and computes the signature last, so the signature covers them.
 */
using System;
using Newtonsoft.Json;

namespace AlleNo.Extensions;

[thpdiv("OnlineValidation")]
[thpdiw(true)]
internal class thpdhg : thpdiu<thpdhg>
{
    #region Constants

    static thpdhg()
    {
        superLongCheckIntervalSeconds = thpdkw.nixbtq(1053);
    }

    /// <summary>
    /// The constructor stores krhqva for an unlimited license and krhqvb otherwise.
    /// </summary>
    public static readonly string krhqva = thpdkv.nixbtn(16821);
    public static readonly string krhqvb = thpdkv.nixbtn(16930);
    private static readonly int superLongCheckIntervalSeconds;
    private static readonly int licenseCheckIntervalSeconds = thpdkw.nixbtq(1054);

    #endregion

    #region member variables

    private string response;
    private string machineId;
    private string projectId;
    private string location;
    /// <summary>
    /// Serialized but not part of the signed data, so changing it does not break gicfen.
    /// </summary>
    private int? numberOfConnectionsFailed;

    #endregion

    #region Web API response properties

    /// <summary>
    ///     Gets or sets the response.
    /// </summary>
    [JsonPropertyAttribute("Response")]
    public string eristh
    {
        get => response;
        set => response = value;
    }

    /// <summary>
    ///     Gets or sets the machine id.
    /// </summary>
    [JsonPropertyAttribute("MachineId")]
    public string eristi
    {
        get => machineId;
        set => machineId = value;
    }

    /// <summary>
    ///     Gets or sets the id of project the license is associated with.
    /// </summary>
    [JsonPropertyAttribute("ProjectId")]
    public string eristj
    {
        get => projectId;
        set => projectId = value;
    }

    /// <summary>
    ///     Gets or sets the location associated with the license connection.
    /// </summary>
    [JsonPropertyAttribute("Location")]
    public string eristk
    {
        get => location;
        set => location = value;
    }

    /// <summary>
    ///     The number of failed connections
    /// </summary>
    [JsonPropertyAttribute("NumberOfConnectionsFailed")]
    public int? eristl
    {
        get => numberOfConnectionsFailed;
        set => numberOfConnectionsFailed = value;
    }

    #endregion

    [JsonIgnoreAttribute]
    public override bool gicfen
    {
        get
        {
            if (string.IsNullOrEmpty(ebdxmf))
            {
                return false;
            }

            if (string.IsNullOrEmpty(eristh))
            {
                return false;
            }

            if (string.IsNullOrEmpty(ebdxmg))
            {
                return false;
            }

            if (ebdxmh.HasValue is false)
            {
                return false;
            }

            if (string.IsNullOrEmpty(ebdxmj))
            {
                return false;
            }

            // Any field in the signature format changed after ebdxmj was computed, ebdxmi
            // included, makes this fail until ebdxmj is recomputed.
            if (ebdxmj != sscesy())
            {
                return false;
            }

            return eristh == krhqva || eristh == krhqvb;
        }
    }

    [JsonIgnoreAttribute]
    public override bool gicfeo
    {
        get
        {
            DateTime? reCheckTime = ebdxmi;
            // A record that was never checked is always due for a check.
            if (!reCheckTime.HasValue)
            {
                return true;
            }

            if (eristh != null)
            {
                // A krhqvb (limited) response is due licenseCheckIntervalSeconds after ebdxmi.
                if (eristh == krhqvb)
                {
                    if (eristh != krhqva)
                    {
                        reCheckTime = ebdxmi?.AddSeconds(licenseCheckIntervalSeconds);
                        var nowTime = DateTime.UtcNow;
                        return reCheckTime.HasValue && reCheckTime.Value < nowTime;
                    }

                    return true;
                }
            }

            // krhqva, null or any other response use the superLongCheckIntervalSeconds interval
            // instead.
            reCheckTime = ebdxmi?.AddSeconds(superLongCheckIntervalSeconds);
            
            {
                var nowTime = DateTime.UtcNow;
                return reCheckTime.HasValue && reCheckTime.Value < nowTime;
            }
        }
    }

    #region Constructors

    public thpdhg()
    {
    }

    public thpdhg(string licenseCode, bool unlimited, string remoteLocation, DateTime checkTime,
        int? connectionsFailed = default)
    {
        ebdxmf = licenseCode;
        response = unlimited ? krhqva : krhqvb;
        ebdxmg = remoteLocation;
        ebdxmh = checkTime;
        // Computed after the fields above are set, so the signature matches them; fields still
        // unset here are formatted as empty.
        ebdxmj = sscesy();

        if (connectionsFailed.HasValue)
        {
            numberOfConnectionsFailed = connectionsFailed;
        }
    }

    #endregion

    // this creates a sig that checks the response has not been manipulated
    public override string sscesy()
    {
        // Formats the license code, the machine, project and location fields, the response and the
        // three base fields into a fixed template, then passes the result to thpdhp.okkvmj. The
        // dates are formatted by string.Format, so the text depends on the current culture.
        var message = thpdkv.nixbtn(16412);
        var withResoningData =
            string.Format(message, ebdxmf, machineId, projectId, location, response, ebdxmg, ebdxmh, ebdxmi);
        return thpdhp.okkvmj(withResoningData);
    }
}
