/*
 * Models a JSON reply that carries a success flag, a list of nknusp entries and an error text.
 * irhaaj turns text into this object and returns null instead of throwing on any failure.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace AlleNo.Extensions
{
    internal class nknuso
    {
        [JsonProperty("ok")]
        public bool mhkoqn { get; set; }

        [JsonProperty("files")]
        public List<nknusp> mhkoqo { get; set; }

        [JsonProperty("error")]
        public string mhkoqp { get; set; }

        public static nknuso irhaaj(string json)
        {
            try
            {
                return JsonConvert.DeserializeObject<nknuso>(json);
            }
            catch (Exception)
            {
                return null;
            }
        }
    }
}
