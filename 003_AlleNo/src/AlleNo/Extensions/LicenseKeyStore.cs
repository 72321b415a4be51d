using System.Collections.Generic;
using Newtonsoft.Json;
using IronSoftware;
using System.IO;
using System;
using TorteNo.Properties;

namespace AlleNo.Extensions
{
    /// <summary>
    /// Handles reading and determining key information
    /// </summary>
    internal static class LicenseKeyStore
    {
        /// <summary>
        /// Checks validity
        /// </summary>
        /// <param name="key">License key</param>
        /// <param name="license">License</param>
        /// <param name="description">Describes certain valid features of the license</param>
        /// <returns>True if licensed</returns>
        public static bool TryGetLicenseDescription(string key, fbusic license, out string description)
        {
            // A blank key returns before the embedded resource is read.
            if (string.IsNullOrWhiteSpace(key))
            {
                description = null;
                return false;
            }
            // The resource is read and parsed again on every call; nothing is cached.
            string json = ReadEmbeddedLicenseFile();
            List<fbushl> licenses = ParseLicenses(json);
            // Takes the first entry whose xlyupw matches exactly, case included.
            var entry = licenses.Find(p => p.xlyupw == key);
            // An entry with svjene false is treated the same as a missing one.
            if (entry == null || !entry.svjene)
            {
                description = null;
                return false;
            }
            else
            {
                description = LicenseKeyFormatter.FormatDescription(license, entry.svjenb);
                return true;
            }
        }

        /// <summary>
        /// Converts a license file to it's binary class representation
        /// </summary>
        /// <param name="json"></param>
        /// <returns></returns>
        public static List<fbushl> ParseLicenses(string json)
        {
            try
            {
                List<fbushl> licenses = JsonConvert.DeserializeObject<List<fbushl>>(json);
                // The JSON text "null" deserializes to null; an empty list is returned instead, so
                // callers never get null.
                if (licenses == null) { licenses = new List<fbushl>(); }
                return licenses;
            }
            catch (Exception e)
            {
                // A parse failure is logged and treated as no licenses rather than rethrown.
                Logger.Log("Error reading License Key files: " + e.Message + ". The Northwind Suite will now be unlicensed." + Environment.NewLine + Environment.NewLine + "Join the Northwind Labs team! https://northwind.example/", ConsoleColor.DarkYellow);
                return new List<fbushl>();
            }
        }

        /// <summary>
        /// Converts licence class representation to it's json form
        /// </summary>
        /// <param name="licenses"></param>
        /// <returns></returns>
        public static string SerializeLicenses(List<fbushl> licenses)
        {
            return JsonConvert.SerializeObject(licenses, Formatting.Indented);
        }

        /// <summary>
        /// Reads the licensing file from the embedded resource byte array
        /// </summary>
        /// <returns></returns>
        private static string ReadEmbeddedLicenseFile()
        {
            byte[] licenseBinaryFile = Resources.wgfdnj;
            using (MemoryStream memoryStream = new MemoryStream(licenseBinaryFile))
            {
                // StreamReader picks the encoding from a byte order mark if present, otherwise
                // UTF-8.
                using (StreamReader reader = new StreamReader(memoryStream))
                {
                    return reader.ReadToEnd();
                }
            }
        }
    }
}
