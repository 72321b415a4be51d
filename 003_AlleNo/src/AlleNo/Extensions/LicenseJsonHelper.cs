/*
 * Looks up license grants in a JSON list embedded as a resource. IsGrantedLicense hashes the key,
 * reads and deserializes the resource on every call, and matches entries by key hash and by
 * validity on the license expiry date. GetLicenseList and CreateLicenseJsonString convert between
 * that JSON and LicenseUsageKeyContainer lists.
 */
using System;
using System.Collections.Generic;
using System.IO;

// utility classes to handle license data
namespace AlleNo.Extensions
{
    static class LicenseJsonHelper
    {
        public static bool IsGrantedLicense(string key, LicenseKeyInfo licenseKey, out string message)
        {
            message = null;
            // Null, empty or whitespace keys are never granted and leave message null.
            if (string.IsNullOrWhiteSpace(key))
            {
                return false;
            }

            string keyHash = LicenseKeyHasher.Hash(key ?? "");
            string json = ReadGrantedLicenses();
            List<LicenseUsageKeyContainer> licenseList = GetLicenseList(json);
            // Find returns the first entry with the same hash, so only that entry is checked when
            // several share a hash.
            LicenseUsageKeyContainer match = licenseList.Find(x => x.LicenseKeyHash == keyHash);

            // A matching entry must also pass IsValidOn for the license's expiry date.
            if (match != null && match.IsValidOn(licenseKey.ExpiryDate))
            {
                message = LicenseValidateHelper.CreateLicenseGrantedMessage(licenseKey, match.ProductName);
                return true;
            }
            return false;
        }

        public static List<LicenseUsageKeyContainer> GetLicenseList(string jsonKeyString)
        {
            try
            {
                // deserialize the license usage data
                var licenseList = Newtonsoft.Json.JsonConvert.DeserializeObject<List<LicenseUsageKeyContainer>>(jsonKeyString);

                // JSON that is the literal null deserializes to null, which becomes an empty list
                // so callers can search it.
                if (licenseList is null)
                {
                    licenseList = new List<LicenseUsageKeyContainer>();
                }

                return licenseList;
            }
            catch (Exception ex)
            {
                // Malformed JSON is logged and treated as no grants rather than thrown.
                IronSoftware.Logger.Log("Error getting license list. " + ex.Message + ". Falling back to an empty license list.", ConsoleColor.DarkRed);
                return new List<LicenseUsageKeyContainer>();
            }
        }

        public static string CreateLicenseJsonString(List<LicenseUsageKeyContainer> licenseList)
        {
            // Produces indented JSON in the shape GetLicenseList reads back.
            return Newtonsoft.Json.JsonConvert.SerializeObject(licenseList, Newtonsoft.Json.Formatting.Indented);
        }

        private static string ReadGrantedLicenses()
        {
            byte[] data = TorteNo.Properties.Resources.GrantedLicenseKeys;
            using (var stream = new MemoryStream(data))
            using (var reader = new StreamReader(stream))
            {
                return reader.ReadToEnd();
            }
        }
    }
}
