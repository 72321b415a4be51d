using IronSoftware;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.IO;

namespace AlleNo.Extensions
{
    /// <summary>
    /// The license list is embedded in the assembly. It is read and parsed again on every lookup,
    /// with no caching.
    /// </summary>
    internal static class PartnerLicenses
    {
        /// <summary>
        /// Looks up the embedded partner license that matches the given identifier and checks it against the evaluation date.
        /// </summary>
        /// <param name="partnerId">The identifier of the targeted partner</param>
        /// <param name="evaluationInfo">The information of the existing unit of work</param>
        /// <param name="message">If it returns true, the message describing the matched license.</param>
        /// <returns>True if a matching license is valid for the evaluation date, otherwise false</returns>
        public static bool TryGetPartnerLicense(string partnerId, tmsjyd evaluationInfo, out string message)
        {
            message = null;
            // Null, empty or whitespace identifiers fail at once, so the null fallback below never
            // applies.
            if (string.IsNullOrWhiteSpace(partnerId))
            {
                return false;
            }

            string normalizedId = tmsjwv.kbnops(partnerId ?? "");

            string json = ReadEmbeddedLicenses();
            List<tmsjxj> licenses = DeserializeLicenses(json);
            // Find returns the first license whose identifier equals the normalized one. Later
            // duplicates are ignored.
            tmsjxj license = licenses.Find(item => item.xnawtn == normalizedId);

            // A license that matches but fails the date check gives the same false result as no
            // match, and the message stays null.
            if (license != null && license.gvldda(new DateTime?(evaluationInfo.tphpfu)))
            {
                message = tmsjwn.aomdho(evaluationInfo, license.fcddxy);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Deserializes the JSON list of partner licenses
        /// </summary>
        /// <param name="json">the JSON text of the license list</param>
        /// <returns>the licenses, or an empty list if the text cannot be read</returns>
        public static List<tmsjxj> DeserializeLicenses(string json)
        {
            try
            {
                // A JSON "null" body parses to null and is replaced by an empty list. Callers
                // always get a list.
                var licenses = JsonConvert.DeserializeObject<List<tmsjxj>>(json);

                if (licenses == null)
                    licenses = new List<tmsjxj>();

                return licenses;
            }
            catch (Exception ex)
            {
                // Parse errors are only logged. The caller cannot tell them apart from an empty
                // license list.
                Logger.Log(string.Concat(tmskab.vsvfkf(6827), ex.Message, tmskab.vsvfkf(6797)), ConsoleColor.Red);
                return new List<tmsjxj>();
            }
        }
        public static string SerializeLicenses(List<tmsjxj> licenses)
        {
            return JsonConvert.SerializeObject(licenses, Newtonsoft.Json.Formatting.Indented);
        }
        private static string ReadEmbeddedLicenses()
        {
            // The resource is read as text by StreamReader, which detects UTF-8 by default or from
            // a byte order mark.
            byte[] data = TorteNo.Properties.Resources.sthcbq;
            using (var stream = new MemoryStream(data))
            using (var reader = new StreamReader(stream))
            {
                return reader.ReadToEnd();
            }
        }
    }
}
