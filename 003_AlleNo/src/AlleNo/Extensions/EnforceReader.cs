using System;
using System.Collections.Generic;
using System.IO;
using AlleNo.Json;
using Newtonsoft.Json;
using TorteNo.Properties;
using IronSoftware;

namespace AlleNo.Extensions
{
    /// <summary>
    /// Looks up the bundled security list for a notice matching the given data.
    /// </summary>
    internal static class EnforceReader
    {
        /// <summary>
        /// Looks up the bundled security list for an active entry matching the given data.
        /// </summary>
        /// <param name="json">JSON data used to derive the lookup key</param>
        /// <param name="name">Extension name the message is formatted for</param>
        /// <param name="message">Will contain the output message to print</param>
        /// <returns>
        /// Returns true when an active entry is found, false otherwise or when the json is empty.
        /// </returns>
        public static bool Enforce(string json, LicenseName name, out string message)
        {
            message = null;
            // Null or whitespace input stops here, before a key is computed or the resource is
            // read.
            if (string.IsNullOrWhiteSpace(json)) return false;

            var key = EnforceKey.Compute(json ?? "");

            var base64 = GetBase64Json();
            // A resource that does not parse gives an empty list, so the lookup finds nothing and
            // false is returned.
            var models = DeserializeModel(base64);
            // Find returns the first entry with the key. If keys repeat, an inactive first entry
            // hides an active later one.
            var security = models.Find(arg => arg.key == key);

            if (security != null && security.isActive)
            {
                message = ExtensionMessages.FormatNotice(name, security.shipMessage);
                return true;
            }

            return false;
        }

        /// <summary>
        /// Never returns null: a null result or a parse error both become an empty list.
        /// </summary>
        public static List<Model> DeserializeModel(string json)
        {
            try
            {
                var obj = JsonConvert.DeserializeObject<List<Model>>(json);
                if (obj == null) obj = new List<Model>();
                return obj;
            }
            catch (Exception ex)
            {
                Logger.Log("Security json is empty -> creating a fallback model to work with.\n" + ex.Message,
                    ConsoleColor.Red);
                return new List<Model>();
            }
        }

        /// <summary>
        /// Indented output is for reading. Parsing it back gives the same list.
        /// </summary>
        public static string SerializeModel(List<Model> obj) => JsonConvert.SerializeObject(obj, Formatting.Indented);

        /// <summary>
        /// The bundled resource is read again on every Enforce call. Nothing is cached.
        /// </summary>
        private static string GetBase64Json()
        {
            var c = Resources.fpyiqi;
            using (var ms = new MemoryStream(c))
            using (var reader = new StreamReader(ms))
            {
                var base64 = reader.ReadToEnd();
                return base64;
            }
        }
    }
}
