/*
 * Holds one IP geolocation record mapped from JSON by Newtonsoft attributes, with helpers that
 * parse a single object or an array. Both parsers swallow every exception and return null, so a
 * null result can mean malformed input or a JSON null.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

#nullable enable

namespace AlleNo.Helpers;

internal class GeoLookup
{
    public static GeoLookup? Deserialize(string response)
    {
        GeoLookup? model = null;
        try
        {
            // Any parse failure leaves model as null rather than throwing.
            model = JsonConvert.DeserializeObject<GeoLookup>(response);
        }
        catch
        {
            // ignored
        }

        return model;
    }

    public static List<GeoLookup>? DeserializeMulti(string response)
    {
        List<GeoLookup>? models = null;
        try
        {
            models = JsonConvert.DeserializeObject<List<GeoLookup>>(response);
        }
        catch
        {
            // ignored
        }

        return models;
    }

    public override string ToString()
    {
        // Null fields render as empty text, so a record with only a city gives "///city".
        return $"{continent_code}/{country_name}/{region}/{city}";
    }
    /// <summary>
    /// Property names mirror the JSON keys exactly, including snake_case.
    /// </summary>
    [JsonProperty(PropertyName = "ip")]
    public string? ip { get; set; }
    [JsonProperty(PropertyName = "continent_code")]
    public string? continent_code { get; set; }
    [JsonProperty(PropertyName = "country_code_iso3")]
    public string? country_code_iso3 { get; set; }
    [JsonProperty(PropertyName = "country_name")]
    public string? country_name { get; set; }
    [JsonProperty(PropertyName = "region_code")]
    public string? region_code { get; set; }
    [JsonProperty(PropertyName = "region")]
    public string? region { get; set; }
    [JsonProperty(PropertyName = "city")]
    public string? city { get; set; }
    [JsonProperty(PropertyName = "postal")]
    public string? postal { get; set; }
    [JsonProperty(PropertyName = "timezone")]
    public string? timezone { get; set; }
}
