/*
 * Looks up license keys in a JSON list stored as an embedded resource. For a matching entry with
 * its flag set, it builds a redirect URL from that entry. The resource is read and deserialized
 * again on every lookup, with nothing cached. Serialize and Deserialize convert the list to and
 * from JSON through Newtonsoft.Json.
 */
using System;
using System.Collections.Generic;
using System.IO;
using TorteNo.Properties;
using Newtonsoft.Json;

namespace AlleNo.Extensions
{
    internal static class KnownKeyRegistry
    {
        public static bool TryGetRedirectUrl(string key, thpdiz info, out string url)
        {
            url = null;
            // A null, empty or whitespace key returns before the resource is read.
            if (string.IsNullOrWhiteSpace(key))
            {
                return thpdkw.nixbtq(0) != 0;
            }
            string json = ReadEmbeddedJson();
            List<thpdii> entries = Deserialize(json);
            // Find returns the first entry whose xhqcdp equals the key exactly, including case,
            // and leaves entry null when nothing matches.
            thpdii entry = entries.Find(item => item.xhqcdp == key);
            // url stays null on every path except a matching entry whose pitqmw is set.
            if (entry != null && entry.pitqmw)
            {
                url = LicenseUrls.BuildRedirectUrl(info, entry.pitqmt);
                return thpdkw.nixbtq(1) != 0;
            }
            return thpdkw.nixbtq(0) != 0;
        }

        public static List<thpdii> Deserialize(string json)
        {
            try
            {
                List<thpdii> entries = JsonConvert.DeserializeObject<List<thpdii>>(json);
                // A JSON literal null deserializes to null, so it is replaced with an empty list.
                if (entries == null)
                {
                    entries = new List<thpdii>();
                }
                return entries;
            }
            catch (Exception ex)
            {
                // Any parse failure is logged with its message and turned into an empty list, so a
                // bad resource means no key matches.
                IronSoftware.Logger.Log(string.Concat(thpdkv.nixbtn(13258), ex.Message, thpdkv.nixbtn(13298)), (ConsoleColor)thpdkw.nixbtq(4));
                return new List<thpdii>();
            }
        }

        public static string Serialize(List<thpdii> entries)
        {
            return JsonConvert.SerializeObject(entries, (Formatting)thpdkw.nixbtq(1));
        }

        private static string ReadEmbeddedJson()
        {
            var data = Resources.jwxoji;
            var stream = new MemoryStream(data);
            try
            {
                var reader = new StreamReader(stream);
                try
                {
                    // StreamReader decodes the bytes as UTF-8 unless a byte order mark indicates
                    // another encoding.
                    return reader.ReadToEnd();
                }
                finally
                {
                    if (reader != null)
                    {
                        ((IDisposable)reader).Dispose();
                    }
                }
            }
            finally
            {
                if (stream != null)
                {
                    ((IDisposable)stream).Dispose();
                }
            }
        }
    }
}
