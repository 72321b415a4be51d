/*
 * Matches a license key against a JSON list stored in an embedded resource. dclhml hashes the key
 * with jdniip.bpnvng, then reads and parses the resource through dclhmm on every call. It takes
 * the first entry whose xkppke equals the hash and succeeds only if that entry's pqyxjt accepts
 * context.wdfimd, returning a message from jdniih.wfnpxb. dclhmn writes a list back as indented
 * JSON of the same shape.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Newtonsoft.Json;

namespace AlleNo.Extensions
{
    internal static class jdniic
    {
        public static bool dclhml(string licenseKey, jdnijy context, out string message)
        {
            message = null;
            if (string.IsNullOrWhiteSpace(licenseKey))
            {
                // A null, empty or whitespace-only key fails before any resource read, and the
                // message stays null.
                return false;
            }
            string hashedKey = jdniip.bpnvng(licenseKey ?? "");
            string text = ReadEmbeddedList();
            List<jdnijd> list = dclhmm(text);
            // List.Find returns the first matching entry or null, so a later entry with the same
            // hash is never considered.
            jdnijd entry = list.Find(item => item.xkppke == hashedKey);
            if (entry != null && entry.pqyxjt(context.wdfimd))
            {
                message = jdniih.wfnpxb(context, entry.dvvmgr);
                return true;
            }
            return false;
        }

        public static List<jdnijd> dclhmm(string json)
        {
            try
            {
                List<jdnijd> list = JsonConvert.DeserializeObject<List<jdnijd>>(json);
                if (list == null)
                {
                    list = new List<jdnijd>();
                }
                return list;
            }
            catch (Exception ex)
            {
                // A malformed resource is logged and treated as an empty list, so dclhml then
                // returns false instead of throwing.
                IronSoftware.Logger.Log(jdnilw.uuqnfd(17984) + ex.Message + jdnilw.uuqnfd(17944), ConsoleColor.Yellow);
                return new List<jdnijd>();
            }
        }

        public static string dclhmn(List<jdnijd> entries)
        {
            return JsonConvert.SerializeObject(entries, Formatting.Indented);
        }

        private static string ReadEmbeddedList()
        {
            using MemoryStream stream = new MemoryStream(TorteNo.Properties.Resources.cmehrw);
            using StreamReader streamReader = new StreamReader(stream);
            return streamReader.ReadToEnd();
        }
    }
}
