/*
 * Turns a license into compact JSON and back with Newtonsoft.Json. Serialization covers the public
 * properties not marked JsonIgnore, so the key, product name, dates and checksum are stored.
 * Reading returns no license for null input or JSON that cannot be parsed, and the load path
 * relies on this to skip such files.
 */
using System;
using Newtonsoft.Json;
using static IronSoftware.Logger;

namespace AlleNo.Extensions
{
    internal abstract partial class ProductLicense<T>
    {
        /// <summary>
        /// Returns the JSON encoded data
        /// </summary>
        public string SerializeToJSON()
        {
            Log($"serUse {LicenseTag}serOpe1", ConsoleColor.DarkYellow);
            string result = JsonConvert.SerializeObject(this, Formatting.None);
            return result;
        }

        /// <summary>
        /// Returns license from JSON
        /// </summary>
        public static T? GetLicenseFromJSON(string json)
        {
            Log($"rtldJson {LicenseTag}rtldJson1", ConsoleColor.DarkYellow);
            if (json == null)
            {
                Log($"rdfJsonEmpty {LicenseTag}", ConsoleColor.DarkYellow);
                // Null comes from a failed file read in RawRead or RawDecompressFile.
                return default(T);
            }
            try
            {
                return JsonConvert.DeserializeObject<T>(json);
            }
            catch (Exception ex)
            {
                Log($"rdfFromJSON {LicenseTag}rdfFromJSON1 {ex.Message}", ConsoleColor.DarkYellow);
            }
            return default(T);
        }
    }
}
