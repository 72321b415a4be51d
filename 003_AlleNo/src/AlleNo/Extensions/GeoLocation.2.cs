/*
 * Holds one IP geolocation record read from JSON, whose snake_case keys map onto the properties
 * through their JsonProperty names. FromJson and ListFromJson turn a single object or an array
 * into instances and report any failure as null rather than throwing, so callers must null-check.
 * ToString joins continent, country, region and city into one display line, with a separator
 * string between neighbours.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
namespace AlleNo.Extensions;
internal class GeoLocation
{
    /// <summary>
    /// These backing fields stay null until a setter or the deserializer fills them, so any key
    /// missing from the JSON leaves its field null.
    /// </summary>
    private string ip;
    private string continentCode;
    private string countryCodeIso3;
    private string countryName;
    private string regionCode;
    private string region;
    private string city;
    private string postal;
    private string timezone;
    [JsonProperty(PropertyName = "ip")]
    public string Ip
    {
        get
        {
            return ip;
        }
        set
        {
            ip = value;
        }
    }
    [JsonProperty(PropertyName = "continent_code")]
    public string ContinentCode
    {
        get
        {
            return continentCode;
        }
        set
        {
            continentCode = value;
        }
    }
    [JsonProperty(PropertyName = "country_code_iso3")]
    public string CountryCodeIso3
    {
        get
        {
            return countryCodeIso3;
        }
        set
        {
            countryCodeIso3 = value;
        }
    }
    [JsonProperty(PropertyName = "country_name")]
    public string CountryName
    {
        get
        {
            return countryName;
        }
        set
        {
            countryName = value;
        }
    }
    [JsonProperty(PropertyName = "region_code")]
    public string RegionCode
    {
        get
        {
            return regionCode;
        }
        set
        {
            regionCode = value;
        }
    }
    [JsonProperty(PropertyName = "region")]
    public string Region
    {
        get
        {
            return region;
        }
        set
        {
            region = value;
        }
    }
    [JsonProperty(PropertyName = "city")]
    public string City
    {
        get
        {
            return city;
        }
        set
        {
            city = value;
        }
    }
    [JsonProperty(PropertyName = "postal")]
    public string Postal
    {
        get
        {
            return postal;
        }
        set
        {
            postal = value;
        }
    }
    [JsonProperty(PropertyName = "timezone")]
    public string Timezone
    {
        get
        {
            return timezone;
        }
        set
        {
            timezone = value;
        }
    }
    /// <summary>
    /// Every exception, including one from malformed JSON, is caught and turned into null. The JSON
    /// literal null also deserializes to null, so callers cannot tell the two cases apart.
    /// </summary>
    public static GeoLocation FromJson(string json)
    {
        try
        {
            return JsonConvert.DeserializeObject<GeoLocation>(json);
        }
        catch (Exception)
        {
            return null;
        }
    }
    /// <summary>
    /// Expects a JSON array. An object or malformed text is caught and yields null instead of a
    /// list.
    /// </summary>
    public static List<GeoLocation> ListFromJson(string json)
    {
        try
        {
            return JsonConvert.DeserializeObject<List<GeoLocation>>(json);
        }
        catch (Exception)
        {
            return null;
        }
    }
    public override string ToString()
    {
        // Slots are filled at lookup-derived indices, and any slot left unset stays null.
        // string.Concat treats null entries, including null location fields, as empty, so missing
        // parts drop out while their separators remain.
        string[] parts = new string[trjlba.toqqno(44)];
        parts[trjlba.toqqno(0)] = ContinentCode;
        parts[trjlba.toqqno(1)] = trjlaz.toqqnl(14135);
        parts[trjlba.toqqno(5)] = CountryName;
        parts[trjlba.toqqno(6)] = trjlaz.toqqnl(14135);
        parts[trjlba.toqqno(7)] = Region;
        parts[trjlba.toqqno(8)] = trjlaz.toqqnl(14135);
        parts[trjlba.toqqno(4)] = City;
        return string.Concat(parts);
    }
}
