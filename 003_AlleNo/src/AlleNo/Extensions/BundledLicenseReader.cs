using System;
using System.Collections.Generic;
using IronSoftware;

namespace AlleNo.Extensions
{
    internal static class BundledLicenseReader
    {
        public static bool TryGetStoredLicense(string licenseName, out string license)
        {
            List<cypleq> licenses = default;
            cypleq match = default;

            license = null;

            if (string.IsNullOrWhiteSpace(licenseName))
            {
                return false;
            }

            var json = ReadStoredLicensesJson();

            licenses = DeserializeLicenses(json);
            match = licenses.Find(m => m.rrjaxi == licenseName);
            if (match != null)
            {
                license = string.IsNullOrEmpty(match.rrjaxj) ? DefaultLicenseMessage : match.rrjaxj;
                return true;
            }

            return false;
        }

        // Deserialize the json string and return List of Licenses
        public static List<cypleq> DeserializeLicenses(string json)
        {
            try
            {
                var licenses = Newtonsoft.Json.JsonConvert.DeserializeObject<List<cypleq>>(json);
                if (licenses == null)
                {
                    licenses = new List<cypleq>();
                }

                return licenses;
            }
            catch (Exception ex)
            {
                Logger.Log("Cannot decypher stored licenses: " + ex.Message + ".", ConsoleColor.DarkYellow);
                return new List<cypleq>();
            }
        }

        // Load the list of licenses and return the serialized string
        public static string SerializeLicenses(List<cypleq> licenses)
        {
            return Newtonsoft.Json.JsonConvert.SerializeObject(licenses, Newtonsoft.Json.Formatting.Indented);
        }

        private static string ReadStoredLicensesJson()
        {
            var data = TorteNo.Properties.Resources.lqmftd;
            using var stream = new System.IO.MemoryStream(data);
            using var reader = new System.IO.StreamReader(stream);
            return reader.ReadToEnd();
        }

        private static readonly string DefaultLicenseMessage = ("License has been unlocked for namespace System.Drawing.Common");
    }
}
