using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using TorteNo.Properties;
using Newtonsoft.Json;

namespace AlleNo.Extensions;

/// <summary>
/// Matches a license key against the license records bundled as a resource and reports whether the
/// called method is covered.
/// </summary>
internal static class LicenseDataChecker
{
    /// <summary>
    /// Check authorization and accessibility
    /// </summary>
    /// <param name="key">license key</param>
    /// <param name="entry">Call method</param>
    /// <param name="result">Message for a matching license</param>
    /// <returns></returns>
    public static bool CheckLicense(string key, nknutt entry, out string result)
    {
        var licenseJson = string.Empty;
        var licenses = new List<nknusy>();
        nknusy matchingLicense = null;
        result = null;
        // Blank keys fail before any resource read or deserialization.
        if (string.IsNullOrWhiteSpace(key))
        {
            return false;
        }

        var aIDSign = nknusk.tiwnux(key ?? "");
        // Getting data from json
        licenseJson = ReadLicenseData();
        // deserialization data license
        licenses = DeserializeLicenses(licenseJson);
        // find the license matching the key
        matchingLicense = licenses.Find(license => license.wreptr == aIDSign);
        if (matchingLicense != null)
        {
            if (matchingLicense.jqhswj(entry.xobmmj))
            {
                // The result is only set on success; every false return leaves it null.
                result = nknusc.dfeenu(entry, matchingLicense.wreptn);
                return true;
            }
        }

        return false;
    }

    /// <summary>
    /// deserialization data license
    /// </summary>
    /// <param name="jsonData"></param>
    /// <returns></returns>
    public static List<nknusy> DeserializeLicenses(string jsonData)
    {
        try
        {
            var deserializedList = JsonConvert.DeserializeObject<List<nknusy>>(jsonData);

            // JSON null deserializes to null, so it is turned into an empty list and callers never
            // get null.
            if (deserializedList == null)
            {
                deserializedList = new List<nknusy>();
            }

            return deserializedList;
        }
        catch (Exception ex)
        {
            ObmerenSoftware.Logger.Log(nknuvr.gpkltt(26265) + ex.Message + nknuvr.gpkltt(26339), ConsoleColor.Red);
            return new List<nknusy>();
        }
    }

    /// <summary>
    /// Serialization data license
    /// </summary>
    /// <param name="licenses"></param>
    /// <returns></returns>
    public static string SerializeLicenses(List<nknusy> licenses)
    {
        return JsonConvert.SerializeObject(licenses, Formatting.Indented);
    }

    /// <summary>
    /// Get data from json
    /// </summary>
    private static string ReadLicenseData()
    {
        // The records come from an embedded resource, so changing them needs a rebuild.
        var licenseBytes = Resources.tlypcz;
        using (var memoryStream = new MemoryStream(licenseBytes))
        using (var streamReader = new StreamReader(memoryStream))
        {
            return streamReader.ReadToEnd();
        }
    }
}
