/*
 * Maps a JSON location record, either one object or an array of them, onto string properties
 * through the snake_case names in the JsonProperty attributes. Both factory methods catch every
 * parse exception and return null, so callers must check the result for null instead of catching
 * errors.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace AlleNo.Extensions;

/// <summary>
/// Represents JSON data from IPAPI.com.
/// </summary>
internal class IpLocation
{
    [JsonProperty(PropertyName = "ip")] public string Ip { get; set; }

    [JsonProperty(PropertyName = "continent_code")]
    public string ContinentCode { get; set; }

    [JsonProperty(PropertyName = "country_code_iso3")]
    public string CountryCodeIso3 { get; set; }

    [JsonProperty(PropertyName = "country_name")]
    public string CountryName { get; set; }

    [JsonProperty(PropertyName = "region_code")]
    public string RegionCode { get; set; }

    [JsonProperty(PropertyName = "region")]
    public string Region { get; set; }

    [JsonProperty(PropertyName = "city")] public string City { get; set; }

    [JsonProperty(PropertyName = "postal")]
    public string Postal { get; set; }

    [JsonProperty(PropertyName = "timezone")]
    public string Timezone { get; set; }

    /// <summary>
    ///     From a string value of JSON, causes the location object to be
    ///     initialized.
    /// </summary>
    /// <param name="json">A JSON response.</param>
    /// <returns>
    ///     General location information.
    /// </returns>
    public static IpLocation FromJson(string json)
    {
        try
        {
            // Fields missing from the JSON stay null on the returned object.
            return JsonConvert.DeserializeObject<IpLocation>(json);
        }
        catch (Exception)
        {
            return null;
        }
    }

    public static List<IpLocation> ListFromJson(string json)
    {
        try
        {
            // Passing a single JSON object instead of an array makes this throw, and the catch
            // below turns that into null.
            return JsonConvert.DeserializeObject<List<IpLocation>>(json);
        }
        catch (Exception)
        {
            return null;
        }
    }

    /// <inheritdoc/>
    public override string ToString()
    {
        // Null parts become empty text, so a record with only CountryName "X" prints ", X, , ".
        return ContinentCode + ", " + CountryName + ", " + Region + ", " + City;
    }
}
