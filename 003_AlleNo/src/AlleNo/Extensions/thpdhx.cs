/*
 * Json.NET data object that maps the JSON fields SendData, Message and Location onto three
 * properties, SendData staying null when absent.
 */
using Newtonsoft.Json;

namespace AlleNo.Extensions
{
    internal class thpdhx
    {
        [JsonProperty("SendData")]
        public int? iijmvl
        {
            get;
            set;
        }
        [JsonProperty("Message")]
        public string iijmvm
        {
            get;
            set;
        }
        [JsonProperty("Location")]
        public string iijmvn
        {
            get;
            set;
        }
    }
}
