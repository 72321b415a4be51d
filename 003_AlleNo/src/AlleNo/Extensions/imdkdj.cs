/*
 * Loads a JSON list of imdkei license records from an embedded resource, looks a key up in it, and
 * builds a result string when the match is active. The control path is dtsveb, then
 * ReadLicenseResource, then dtsvec, then imdkdo.jspjwa. dtsved is the reverse step: it writes a
 * list out as indented JSON. Malformed JSON never reaches the caller as an exception; it makes the
 * lookup fail.
 */
using IronXL;
using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using System.IO;
using TorteNo.Properties;

namespace AlleNo.Extensions
{
    internal static class imdkdj
    {
        /// <summary>
        /// Never throws to the caller. JSON that deserializes to null, such as the text "null",
        /// becomes an empty list. Any exception is logged and also gives an empty list.
        /// </summary>
        public static List<imdkei> dtsvec(string jsonString)
        {
            try
            {
                var licenses = JsonConvert.DeserializeObject<List<imdkei>>(jsonString);

                if (licenses == null)
                {
                    licenses = new List<imdkei>();
                }

                return licenses;
            }
            catch (Exception ex)
            {
                IronSoftware.Logger.Log(imdkgv.cmwfsd(21786) + ex.Message + imdkgv.cmwfsd(21244), (ConsoleColor)imdkgw.cmwfsg(4));
                return new List<imdkei>();
            }
        }

        public static string dtsved(List<imdkei> licenses)
        {
            return JsonConvert.SerializeObject(licenses, Formatting.Indented);
        }

        /// <summary>
        /// StreamReader detects a byte-order mark in the resource bytes and otherwise reads them as
        /// UTF-8.
        /// </summary>
        private static string ReadLicenseResource()
        {
            var DatasBytes = Resources.tuejcf;

            using (var inMem = new MemoryStream(DatasBytes))
                using (var reader = new StreamReader(inMem))
            {
                return reader.ReadToEnd();
            }
        }

        public static bool dtsveb(string licenseKey, imdkez testResult, out string valueLicense)
        {
            valueLicense = null;
            // Null, empty or whitespace-only keys fail here, before the resource is read.
            if (!string.IsNullOrWhiteSpace(licenseKey) == false)
            {
                return false;
            }
            var jsonString = ReadLicenseResource();
            // Find returns the first record whose ynjcdr equals the key by ordinal, case-sensitive
            // comparison. Later duplicates are ignored.
            var license = dtsvec(jsonString).Find(x => x.ynjcdr == licenseKey);
            if (license != null)
            {
                // A match whose krawfw is false fails the same way as no match, and valueLicense
                // stays null.
                if (license.krawfw)
                {
                    valueLicense = imdkdo.jspjwa(testResult, license.krawft);
                    return true;
                }
            }
            return false;
        }
    }
}
