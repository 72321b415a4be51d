/*
 * Matches a value against entries kept as JSON in an embedded resource. TryMatchEntry transforms
 * the value with vtthuz.qghrrj, then reads and parses the resource on every call. It takes the
 * entry whose xavshs equals the transformed value and accepts it only if that entry's shfvyh
 * approves the license's xukwil, with the message built from the entry's prmiju. ParseEntries and
 * SerializeEntries convert between the entry list and indented JSON.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Newtonsoft.Json;

namespace AlleNo.Extensions
{
    internal static class KeyRegistry
    {
        public static bool TryMatchEntry(string value, vtthwh license, out string message)
        {
            message = null;
            // Null, empty or whitespace-only values return before the resource is read, leaving
            // the message null.
            if (string.IsNullOrWhiteSpace(value))
            {
                return vtthyg.xmfnpt(0) != 0;
            }
            string input = value;
            if (value == null)
            {
                input = "";
            }
            string text = vtthuz.qghrrj(input);
            List<vtthvn> list = ParseEntries(ReadEmbeddedEntries());
            // Find returns the first match or null, so when several entries share an xavshs value
            // only the earliest one counts.
            vtthvn entry = list.Find((vtthvn candidate) => candidate.xavshs == text);
            if (entry != null && entry.shfvyh(license.xukwil))
            {
                message = vtthur.timjdh(license, entry.prmiju);
                return vtthyg.xmfnpt(1) != 0;
            }
            return vtthyg.xmfnpt(0) != 0;
        }

        public static List<vtthvn> ParseEntries(string json)
        {
            try
            {
                // Malformed JSON is logged and gives an empty list, as does a JSON null literal,
                // so callers never receive null and an unreadable resource simply matches nothing.
                List<vtthvn> list = JsonConvert.DeserializeObject<List<vtthvn>>(json);
                if (list == null)
                {
                    list = new List<vtthvn>();
                }
                return list;
            }
            catch (Exception ex)
            {
                IronSoftware.Logger.Log(vtthyf.xmfnpq(748) + ex.Message + vtthyf.xmfnpq(977), ConsoleColor.DarkYellow);
                return new List<vtthvn>();
            }
        }

        public static string SerializeEntries(List<vtthvn> entries)
        {
            return JsonConvert.SerializeObject(entries, Formatting.Indented);
        }

        private static string ReadEmbeddedEntries()
        {
            byte[] data = TorteNo.Properties.Resources.vmfgmw;
            using MemoryStream stream = new MemoryStream(data);
            using StreamReader streamReader = new StreamReader(stream);
            return streamReader.ReadToEnd();
        }
    }
}
