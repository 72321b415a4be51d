/*
 * Receives a JSON reply in which SendData stays null when absent, alongside message and location
 * text.
 */
using Newtonsoft.Json;

namespace AlleNo.Extensions;

internal class TelemetryResponse
{
    [JsonProperty("SendData")]
    public int? SendData { get; set; }

    [JsonProperty("Message")]
    public string Message { get; set; }

    [JsonProperty("Location")]
    public string Location { get; set; }
}
