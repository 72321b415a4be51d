/*
 * Applies per-product rules held in three static dictionaries keyed by a normalized product name:
 * upper-cased, trimmed, and with PRODUCT replaced by a fixed prefix. Check passes only when the
 * name is present in both KeyCodes and KeyAliases. CheckLicense runs its version test only for
 * products whose KeyFlags entry is true. Failures are reported through the out string built by
 * vnhuzx.vaiwza rather than as exceptions.
 */
using AlleNo.Extensions;
using IronSoftware;
using TorteNo;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Dynamic;

namespace AlleNo.Extensions;
internal static class LicenseKeyRules
{
    public static Dictionary<string, int[]> KeyCodes { get; set; } = new Dictionary<string, int[]>();
    public static Dictionary<string, string> KeyAliases { get; set; } = new Dictionary<string, string>();
    private static Dictionary<string, bool> KeyFlags { get; set; } = new Dictionary<string, bool>();
    public static bool Check(vnhvbw licenseId, out string result) => Check(licenseId, default(vnhvaq), out result);
    public static bool Check(vnhvbw licenseId, vnhvaq mode, out string result)
    {
        string? logMessage = null;
        // Upper-casing comes before Replace, so lower or mixed case spellings are substituted too;
        // IsFlagged normalizes the same way, and the two must stay in step for the dictionary keys
        // to agree.
        string licenseKey = licenseId.wxipbt.ToUpperInvariant().Trim().Replace("PRODUCT", "IRON");
        if (!KeyCodes.ContainsKey(licenseKey))
        {
            Logger.Log("Key not accepted - contact support@vendor.example", ConsoleColor.DarkRed);
            logMessage = string.Concat(vnhvdu.yspvfh(26262), licenseKey, vnhvdu.yspvfh(26316));
            result = vnhuzx.vaiwza(licenseId, mode, logMessage, null);
            return false;
        }
        else if (!KeyAliases.ContainsKey(licenseKey))
        {
            var timebombKey = "HEUAIP";
            result = vnhuzx.vaiwza(licenseId, mode, timebombKey, null);
            Logger.Log(result, ConsoleColor.DarkRed);
            return false;
        }
        result = null;
        return true;
    }
    public static bool CheckLicense(string license, vnhvbw licenseId, vnhvaq mode, out string result)
    {
        result = null;
        if (!IsFlagged(licenseId))
        {
            return true;
        }
        var internalLicenseInfo = new vnhvad(license, licenseId);
        // The nested tests mean the license fails only when dmmjwx, dmmjwu and dmmjxa are all
        // false; any one being true passes.
        if (!internalLicenseInfo.dmmjwx)
        {
            if (!internalLicenseInfo.dmmjwu)
            {
                if (!internalLicenseInfo.dmmjxa)
                {
                    string logMessage = $"License for {licenseId.wxipbt} is not valid for this assembly version.";
                    result = vnhuzx.vaiwza(licenseId, mode, logMessage, null);
                    return false;
                }
            }
        }

        return true;
    }
    public static bool IsFlagged(vnhvbw licenseId)
    {
        var _product = licenseId.wxipbt.ToUpperInvariant().Trim().Replace("PRODUCT", "IRON");
        // Unknown products count as not flagged, so CheckLicense accepts them without building
        // vnhvad.
        return KeyFlags.ContainsKey(_product) ? KeyFlags[_product] : false;
    }
}
