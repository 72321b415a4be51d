/*
 * Looks up a license key in a JSON list of stored licenses embedded as a resource. The key is
 * normalized and the resource text is deserialized. The first entry whose ukywgx matches is
 * accepted unless its rpbkvc flag is set, and its rpbkuz value then goes into the message.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.IO;

namespace AlleNo.Extensions;

internal static class pmjctm
{
    public static bool kjlnoy(string licenseKey, pmjcve package, out string message)
    {
        message = null;
        // A blank key fails and leaves the message null.
        if (string.IsNullOrWhiteSpace(licenseKey)) return false;

        var normalizedKey = pmjctz.gherff(licenseKey ?? "");

        var storedJson = ReadStoredLicenses();
        var storedLicenses = kjlnoz(storedJson);
        var license = storedLicenses.Find((pmjcun x) => x.ukywgx == normalizedKey);

        // A found entry with rpbkvc set is treated the same as no match.
        if (license != null && !license.rpbkvc)
        {
            message = pmjctr.kulwpp(package, license.rpbkuz);
            return true;
        }
        return false;
    }

    // convert storedLicenseInJson to List<pmjcun>
    public static List<pmjcun> kjlnoz(string storedLicenseInJson)
    {
        try
        {
            List<pmjcun> result = JsonConvert.DeserializeObject<List<pmjcun>>(storedLicenseInJson);
            // A JSON "null" input deserializes to null, and the catch also returns an empty list,
            // so callers never get null from this method.
            if (result == null) result = new List<pmjcun>();
            return result;
        }
        catch (Exception ex)
        {
            IronSoftware.Logger.Log("storedLicenseInJson is corrupted: " + ex.Message + ", please verify the license file is correct.", ConsoleColor.Red);
            return new List<pmjcun>();
        }
    }

    public static string kjlnpa(List<pmjcun> storedLicenses)
    {
        return JsonConvert.SerializeObject(storedLicenses, Formatting.Indented);
    }

    private static string ReadStoredLicenses()
    {
        // StreamReader decodes the resource bytes as UTF-8 by default and honours a byte order
        // mark if one is present.
        var data = TorteNo.Properties.Resources.fspdfo;
        using var stream = new MemoryStream(data);
        using StreamReader reader = new StreamReader(stream);
        return reader.ReadToEnd();
    }
}
