using AlleNo.Enums;
using IronSoftware;
using System;
using System.Collections.Generic;
using System.IO;

namespace AlleNo.Extensions
{
    static class TortaNorProvider
    {
        /// <summary>
        /// Blank or whitespace keys are rejected before the bundled list is read. In that case
        /// errorMessage stays null and the result is false.
        /// </summary>
        public static bool TryGetKey(string actualLicense, BabelObjectType productType, out string errorMessage)
        {
            if (string.IsNullOrWhiteSpace(actualLicense))
            {
                errorMessage = null;
                return false;
            }

            List<LicenseDescriptor> products;
            LicenseDescriptor license;

            // The bundled list is read and parsed again on every call. Nothing is cached between
            // calls.
            var json = GetJson();
            products = ReadJson(json);

            // Keys must match exactly, including case. If several entries share a key, the first
            // one wins.
            license = products.Find(m => m.Key == actualLicense);

            // A disabled entry is handled the same as a missing key. Callers cannot tell the two
            // apart, since both give false with a null message.
            if (license == null || license.Disabled)
            {
                errorMessage = null;
                return false;
            }
            errorMessage = LicenseMessages.GetIronKeyFormatted(productType, license.Message);
            return true;
        }

        /// <summary>
        /// Helper to convert a JSON string into a list of license descriptors
        /// </summary>
        /// <param name="json"></param>
        /// <returns></returns>
        public static List<LicenseDescriptor> ReadJson(string json)
        {
            // Malformed JSON, or JSON that deserialises to null, gives an empty list rather than
            // an exception. In that case every key lookup fails.
            try
            {
                List<LicenseDescriptor> res = Newtonsoft.Json.JsonConvert.DeserializeObject<List<LicenseDescriptor>>(json);
                if (res == null)
                {
                    res = new List<LicenseDescriptor>();
                }
                return res;
            }
            catch (Exception e)
            {
                Logger.Log("Brightfield software License json load error!! Details: " + e.Message, ConsoleColor.DarkYellow);
                return new List<LicenseDescriptor>();
            }
        }

        public static string WriteJson(List<LicenseDescriptor> obj)
        {
            return Newtonsoft.Json.JsonConvert.SerializeObject(obj, Newtonsoft.Json.Formatting.Indented);
        }
        static string GetJson()
        {
            // The stream wraps the resource bytes directly. Disposing the reader also disposes the
            // stream.
            byte[] byteArray = TorteNo.Properties.Resources.dpmwki;
            MemoryStream stream = new MemoryStream(byteArray);
            using var reader = new StreamReader(stream);
            {
                var text = reader.ReadToEnd();
                return text;
            }
        }
    }
}
