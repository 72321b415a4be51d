using Newtonsoft.Json;

namespace AlleNo.Extensions
{
    /// <summary>
    /// Carries an id and title read from JSON fields of the same lowercase names.
    /// </summary>
    internal class ChannelInfo
    {
        [JsonProperty(PropertyName = "id")]
        public string Id { get; set; }

        [JsonProperty(PropertyName = "title")]
        public string Title { get; set; }
    }
}
