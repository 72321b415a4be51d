/*
 * A stored record of one validation outcome, read and written through the dxrdon base class with
 * JSON attributes. It keeps the license key, product, check time and a Response that must be one
 * of two fixed strings. It also keeps a hash of these fields computed by yfyvef. yjlldg recomputes
 * that hash to reject altered or incomplete records. urqkpn decides whether the record is due for
 * refresh, using one interval for valid responses and another for invalid or null ones.
 */
using System;
using Newtonsoft.Json;

namespace AlleNo.Extensions;

[dxrdop(true)]
[dxrdoo("Validation")]
internal class ValidationToken : dxrdon<ValidationToken>
{
    /// <summary>
    /// Refresh interval in seconds for invalid or null responses.
    /// </summary>
    private static readonly int invalidRefreshSeconds = dxrdqs.kfvkos(1059);

    private static readonly int validRefreshSeconds = dxrdqs.kfvkos(1060);

    public static readonly string ValidResponse = dxrdqr.kfvkop(2150);

    public static readonly string InvalidResponse = dxrdqr.kfvkop(2054);

    private string response;

    [JsonProperty("Response")]
    public string Response
    {
        get
        {
            return response;
        }
        set
        {
            response = value;
        }
    }

    [JsonIgnore]
    public override bool yjlldg
    {
        get
        {
            // Recomputing the hash means any later change to the key, response, product or either
            // timestamp invalidates the token.
            if (!string.IsNullOrEmpty(hjkqii) && !string.IsNullOrEmpty(Response) && !string.IsNullOrEmpty(hjkqij) && hjkqik.HasValue && !string.IsNullOrEmpty(hjkqim) && hjkqim == yfyvef() && (Response == ValidResponse || Response == InvalidResponse))
            {
                return dxrdqs.kfvkos(1) != 0;
            }

            return dxrdqs.kfvkos(0) != 0;
        }
    }

    [JsonIgnore]
    public override bool urqkpn
    {
        get
        {
            DateTime? lastChecked = hjkqil;
            // A token with no hjkqil value is always due.
            if (!lastChecked.HasValue)
            {
                return dxrdqs.kfvkos(1) != 0;
            }

            // Null and InvalidResponse share the invalid interval; any other unexpected text is
            // due at once.
            if (Response != null && Response != InvalidResponse)
            {
                if (Response != ValidResponse)
                {
                    return dxrdqs.kfvkos(1) != 0;
                }

                DateTime? refreshAfter = lastChecked.Value.AddSeconds((double)validRefreshSeconds);
                // For example, last checked at 10:00 with a 3600-second interval, the token
                // becomes due after 11:00.
                return refreshAfter.GetValueOrDefault() < DateTime.UtcNow;
            }

            DateTime? refreshAfter2 = lastChecked.Value.AddSeconds((double)invalidRefreshSeconds);
            return refreshAfter2.GetValueOrDefault() < DateTime.UtcNow;
        }
    }

    public ValidationToken()
    {
    }

    public ValidationToken(string licenseKey, bool isValid, string productName, DateTime checkTime)
    {
        hjkqii = licenseKey;

        Response = (!isValid) ? InvalidResponse : ValidResponse;

        hjkqij = productName;
        hjkqik = checkTime;
        // Computed last, after the fields it hashes are set. hjkqil is not set here, so its
        // current value goes into the hash.
        hjkqim = yfyvef();
    }

    /// <summary>
    /// create the hash key for the token
    /// </summary>
    public override string yfyvef()
    {
        object[] values = new object[dxrdqs.kfvkos(8)];
        values[dxrdqs.kfvkos(0)] = hjkqii;
        values[dxrdqs.kfvkos(1)] = Response;
        values[dxrdqs.kfvkos(5)] = hjkqij;
        values[dxrdqs.kfvkos(6)] = hjkqik;
        values[dxrdqs.kfvkos(7)] = hjkqil;
        // Each value is formatted into one string and hashed by dxrdoh.hcgrbw. Changing which
        // values go in makes previously stored tokens fail yjlldg.
        string fragment = string.Format(dxrdqr.kfvkop(2117), values);

        return dxrdoh.hcgrbw(fragment);
    }
}
