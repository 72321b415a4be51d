/*
 * Looks up a license key in a JSON list embedded as a resource and returns the message stored for
 * it. TryGetMessage reads and parses the whole resource on every call, then takes the first entry
 * whose key matches exactly; Serialize writes the same list shape back as indented JSON.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Newtonsoft.Json;

namespace AlleNo.Extensions
{
    internal static class OfflineLicense
    {
        public static bool TryGetMessage(string licenseKey, out string message)
        {
            message = null;
            if (string.IsNullOrWhiteSpace(licenseKey))
            {
                return false;
            }
            // The match is ordinal and case-sensitive, and a found entry with an empty message
            // yields DefaultMessage.
            string responses = ReadResponses();
            List<LicenseValidationResult> results = Parse(responses);
            LicenseValidationResult result = results.Find((entry) => entry.LicenseKey == licenseKey);
            if (result != null)
            {
                message = string.IsNullOrEmpty(result.Message) ? DefaultMessage : result.Message;
                return true;
            }
            return false;
        }

        public static List<LicenseValidationResult> Parse(string json)
        {
            try
            {
                List<LicenseValidationResult> results = JsonConvert.DeserializeObject<List<LicenseValidationResult>>(json);
                // The JSON literal null deserializes to null; that and any parse error both become
                // an empty list, so lookups then miss.
                if (results == null)
                {
                    results = new List<LicenseValidationResult>();
                }
                return results;
            }
            catch (Exception ex)
            {
                IronSoftware.Logger.Log(mxpuos.jvjinf(5325) + ex.Message + mxpuos.jvjinf(5293), ConsoleColor.DarkYellow);
                return new List<LicenseValidationResult>();
            }
        }

        public static string Serialize(List<LicenseValidationResult> results)
        {
            return JsonConvert.SerializeObject(results, Formatting.Indented);
        }

        private static string ReadResponses()
        {
            // StreamReader decodes as UTF-8 unless the bytes begin with a byte order mark naming
            // another encoding.
            byte[] data = TorteNo.Properties.Resources.vcpocl;
            using (MemoryStream stream = new MemoryStream(data))
            using (StreamReader reader = new StreamReader(stream))
            {
                return reader.ReadToEnd();
            }
        }

        private static readonly string DefaultMessage = mxpuos.jvjinf(5232);
    }
}
