/*
 * Checks a license key against a revocation list stored as a JSON resource inside the assembly.
 * The key is hashed with paisck.qejvvu and compared to each entry's vtaygn. The resource is read
 * and parsed again on every call.
 */
using System;
using System.Collections.Generic;
using System.IO;
using TorteNo.Properties;
using Newtonsoft.Json;

namespace AlleNo.Extensions
{
    internal static class RevokedKeyList
    {
        public static bool IsRevoked(string key, paisdp product, out string message)
        {
            message = null;
            // Null, empty or whitespace-only keys return before any hashing or resource reading.
            if (string.IsNullOrWhiteSpace(key) )
            {
                return paisfm.wxhjtb(0) != 0;
            }

            var keyHash = paisck.qejvvu(key ?? "");
            string text = ReadEmbeddedList();
            // Find returns the first entry with a matching hash, so a later duplicate entry is
            // never looked at.
            paiscy entry = Parse(text)
                .Find((item) => (item.vtaygn == keyHash));

            if ( entry != null )
            {
                // A matching entry counts only when klhmtb is set, and its klhmsy becomes the
                // detail in the revocation message.
                if ( entry.klhmtb )
                {
                    message = LicenseMessages.FormatRevokedKey(product, entry.klhmsy);
                    return paisfm.wxhjtb(1) != 0;
                }
            }

            return paisfm.wxhjtb(0) != 0;
        }

        public static List<paiscy> Parse(string json)
        {
            try
            {
                // A null result or a parse error both give an empty list, so a damaged resource
                // makes every key look not revoked. The error is logged.
                return JsonConvert.DeserializeObject<List<paiscy>>(json) ?? new List<paiscy>();
            }
            catch ( Exception ex )
            {
                IronSoftware.Logger.Log(paisfl.wxhjsy(15718) + ex.Message + paisfl.wxhjsy(12940), ( ConsoleColor ) paisfm.wxhjtb(4));
                return new List<paiscy>();
            }
        }

        public static string Serialize(List<paiscy> entries)
        {
            // The cast Formatting value picks the JSON layout.
            return JsonConvert.SerializeObject(entries, ( Formatting ) paisfm.wxhjtb(1));
        }

        private static string ReadEmbeddedList()
        {
            var bytes = Resources.uwibkn;
            // StreamReader picks the text encoding itself, detecting a byte order mark if one is
            // present.
            using ( var stream = new MemoryStream(bytes) )
            using ( var reader = new StreamReader(stream) )
            {
                return reader.ReadToEnd();
            }
        }
    }
}
