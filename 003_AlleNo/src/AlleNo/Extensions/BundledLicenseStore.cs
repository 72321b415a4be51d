using System;
using System.Collections.Generic;
using System.IO;
using Newtonsoft.Json;

namespace AlleNo.Extensions
{
    /// <summary>
    /// Looks up license keys in the license list bundled with the library.
    /// </summary>
    internal static class BundledLicenseStore
    {
        private static readonly string DefaultEdition = "unl";

        /// <summary>
        /// Finds an active entry for the given license key in the bundled list.
        /// </summary>
        /// <param name="licenseKey">License key to look up.</param>
        /// <param name="editionName">Edition of the matching entry, otherwise null.</param>
        /// <returns>True when an active entry was found.</returns>
        public static bool TryFindLicense(string licenseKey, out string? editionName)
        {
            editionName = null;
            if (string.IsNullOrWhiteSpace(licenseKey))
            {
                return false;
            }

            string json = ReadBundledJson();
            List<LicenseEntry> entries = ParseEntries(json);
            LicenseEntry? entry = entries.Find(e => e.LicenseKey == licenseKey);

            if (entry != null && entry.IsActive)
            {
                editionName = string.IsNullOrEmpty(entry.EditionName) ? DefaultEdition : entry.EditionName;
                return true;
            }

            return false;
        }

        /// <summary>
        /// Parses a JSON license list, returning an empty list when it cannot be read.
        /// </summary>
        public static List<LicenseEntry> ParseEntries(string json)
        {
            try
            {
                List<LicenseEntry>? entries = JsonConvert.DeserializeObject<List<LicenseEntry>>(json);
                return entries ?? new List<LicenseEntry>();
            }
            catch (Exception ex)
            {
                IronSoftware.Logger.Log(string.Concat("Failed to parse license list: ", ex.Message, "."), ConsoleColor.DarkYellow);
                return new List<LicenseEntry>();
            }
        }

        /// <summary>
        /// Serializes a license list to indented JSON.
        /// </summary>
        public static string SerializeEntries(List<LicenseEntry> entries)
        {
            return JsonConvert.SerializeObject(entries, Formatting.Indented);
        }

        private static string ReadBundledJson()
        {
            byte[] data = TorteNo.Properties.Resources.fhdpmf;
            using (var stream = new MemoryStream(data))
            using (var reader = new StreamReader(stream))
            {
                return reader.ReadToEnd();
            }
        }
    }
}
