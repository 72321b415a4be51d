/*
 * Matches a license key against a JSON list stored as an embedded resource. dgwjfv hashes the key
 * with kqbkco.lrhdkm and loads and parses the list on every call through ReadEmbeddedList and
 * dgwjfw. It returns true with a message only when an entry has the same hash and that entry's
 * rggdhn check accepts the license's xsxhml value. dgwjfx turns a list back into indented JSON.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Text.Json.Serialization;
using TorteNo.Properties;
using Newtonsoft.Json;

namespace AlleNo.Extensions;

internal static class kqbkcb
{
    public static bool dgwjfv(string licenseKey, kqbkdw license, out string message)
    {
        message = null;
        // A blank or whitespace key returns false with a null message, before any hashing or
        // resource reading happens.
        if (string.IsNullOrWhiteSpace(licenseKey))
        {
            return false;
        }

        var hash = kqbkco.lrhdkm(licenseKey ?? "");
        var filteredItems = dgwjfw(ReadEmbeddedList());
        // Find returns the first entry with an equal hash, so later entries sharing that hash are
        // never consulted.
        var itemToBan = filteredItems.Find(x => x.voajsu == hash);
        if (itemToBan != null && itemToBan.rggdhn(license.xsxhml))
        {
            message = kqbkcg.gqcqvh(license, itemToBan.soknpi);
            return true;
        }

        return false;
    }

    public static List<kqbkdc> dgwjfw(string json)
    {
        try
        {
            var items = JsonConvert.DeserializeObject<List<kqbkdc>>(json);
            // A JSON null deserializes to null. Both this case and the catch below yield an empty
            // list, so callers never receive null.
            if (items == null)
            {
                items = new List<kqbkdc>();
            }

            return items;
        }
        catch (Exception ex)
        {
            IronSoftware.Logger.Log(kqbkfu.deqibv(24727) + ex.Message + kqbkfu.deqibv(24786), console_color: ConsoleColor.Red);
        }

        return new List<kqbkdc>();
    }

    public static string dgwjfx(List<kqbkdc> items)
    {
        return JsonConvert.SerializeObject(items, Newtonsoft.Json.Formatting.Indented);
    }

    private static string ReadEmbeddedList()
    {
        // The resource bytes are read as text by StreamReader, which detects a byte-order mark and
        // otherwise uses UTF-8.
        byte[] byteArray = Resources.runspy;
        using (MemoryStream ms = new MemoryStream(byteArray))
        using (StreamReader sr = new StreamReader(ms))
        {
            return sr.ReadToEnd();
        }
    }
}
