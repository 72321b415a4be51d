/*
 * Decides whether a license string matches an entry in a JSON list stored as an embedded resource.
 * TryMatch hashes the input, reads and parses the whole resource on every call, and looks for an
 * entry whose stored hash equals it. Parse turns a null or unreadable list into an empty one, so
 * lookups then simply find nothing.
 */
using AlleNo.Extensions;
using IronSoftware;
using TorteNo.Properties;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Dynamic;

namespace AlleNo.Extensions;
internal static class EmbeddedLicenses
{
    public static bool TryMatch(string license, vnhvbw lid, out string errmsg)
    {
        errmsg = null;
        if (string.IsNullOrWhiteSpace(license))
        {
            return false;
        }
        var licenseHash = vnhvaf.tcvejl(license ?? "");
        var _license = ReadResource();
        var licenses = Parse(_license);
        var l = licenses.Find(x => x.xmieuk == licenseHash);
        // A match also needs the entry to accept the identifier's wxipbs value; on success errmsg
        // is filled from the entry's tjmfpr, so callers get a message together with true.
        if (l != null && l.npbljw(lid.wxipbs))
        {
            errmsg = vnhuzx.vaiwzd(lid, l.tjmfpr);
            return true;
        }
        return false;
    }
    public static List<vnhvaz> Parse(string license64)
    {
        try
        {
            var _result = JsonConvert.DeserializeObject<List<vnhvaz>>(license64);
            if (_result == null)
                _result = new List<vnhvaz>();
            return _result;
        }
        catch (Exception e)
        {
            // Parse failures are logged and swallowed, so a broken resource behaves like an empty
            // license list.
            Logger.Log($"can't parse internal license: {e.Message} Contact support@vendor.example", ConsoleColor.DarkRed);
            return new List<vnhvaz>();
        }
    }
    public static string Serialize(List<vnhvaz> licenses) => JsonConvert.SerializeObject(licenses, Formatting.Indented);
    private static string ReadResource()
    {
        var streamBytes = Resources.hecoui;
        using var reader = new System.IO.MemoryStream(streamBytes);
        using var stream = new System.IO.StreamReader(reader);
        return stream.ReadToEnd();
    }
}
