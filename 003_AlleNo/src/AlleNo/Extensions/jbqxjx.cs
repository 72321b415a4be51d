/*
 * Loads the JSON manifest listing native platform configurations, deserialized with Json.NET into
 * an array that stays empty when the key is absent.
 */
using Newtonsoft.Json;
using System;
using System.IO;

namespace AlleNo.Extensions
{
    /// <summary>
    /// Represents the native manifest.json file
    /// </summary>
    internal class jbqxjx
    {
        public static jbqxjx dxpmpg(string manifestPath)
        {
            // A missing file raises a plain Exception naming the path rather than a file-system
            // exception.
            if (!File.Exists(manifestPath))
            {
                throw new Exception("Could not find manifest.json package file at " + manifestPath);
            }

            string json = File.ReadAllText(manifestPath);
            return JsonConvert.DeserializeObject<jbqxjx>(json);
        }

        /// <summary>
        /// All supported plattforms
        /// </summary>
        [JsonProperty("configurations")] public jbqxjy[] urxbxv { get; set; } = new jbqxjy[0];
    }
}
