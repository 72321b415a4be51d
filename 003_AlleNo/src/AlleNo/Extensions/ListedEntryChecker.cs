/*
 * Hashes a value, looks the hash up in a JSON list embedded in resources and, when the matching
 * entry accepts the formula, builds a message for it. TryGetListedMessage reads and deserializes
 * the embedded bytes again on each call. Parse failures give an empty list, so with an unreadable
 * resource no value is ever reported as listed.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Newtonsoft.Json;
using IronSoftware;
using TorteNo.Properties;

namespace AlleNo.Extensions
{
    internal static class ListedEntryChecker
    {
        public static bool TryGetListedMessage(string value, ldygwm formula, out string message)
        {
            message = null;
            // Null, empty and whitespace values are never hashed; they return false with a null
            // message.
            if (string.IsNullOrWhiteSpace(value))
            {
                return false;
            }

            var hash = ldygve.swrdjc(value ?? "");
            var json = ReadEmbeddedList();
            var entries = ParseEntries(json);
            // Only the first entry with a matching hash is checked, so a later entry with the same
            // hash is never consulted.
            var entry = entries.Find(item => item.ycocxl == hash);
            if (entry != null)
            {
                if (entry.sgrylo(formula.ynbmgp))
                {
                    message = ldyguw.axyous(formula, entry.lyiint);
                    return true;
                }
            }

            return false;
        }

        public static List<ldygvs> ParseEntries(string json)
        {
            try
            {
                // A JSON literal null deserializes to null and is replaced by an empty list below.
                var entries = JsonConvert.DeserializeObject<List<ldygvs>>(json);
                if (entries == null)
                {
                    entries = new List<ldygvs>();
                }

                return entries;
            }
            catch (Exception exception)
            {
                Logger.Log(Resources.XLExtensions_Error_DeserializeNamedRanges + exception.Message + "", ConsoleColor.Red);
                return new List<ldygvs>();
            }
        }

        public static string SerializeEntries(List<ldygvs> entries)
        {
            return JsonConvert.SerializeObject(entries, Newtonsoft.Json.Formatting.Indented);
        }

        private static string ReadEmbeddedList()
        {
            var bytes = Resources.XLExtensions_List_NamedRanges;
            // StreamReader honours a byte-order mark if one is present and otherwise reads the
            // bytes as UTF-8.
            using (var stream = new MemoryStream(bytes))
            {
                using (var reader = new StreamReader(stream))
                {
                    return reader.ReadToEnd();
                }
            }
        }
    }
}
