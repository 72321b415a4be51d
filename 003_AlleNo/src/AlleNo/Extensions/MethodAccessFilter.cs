using System;
using System.Collections.Generic;
using ObmerenXL;

namespace AlleNo.Extensions;

/// <summary>
/// Holds the static lists that decide whether a called method may run. Keys are compared after
/// upper-casing, trimming and one replacement, so entries must be stored in that same normalized
/// form.
/// </summary>
internal static class MethodAccessFilter
{
    /// <summary>
    /// A method whose normalized name is a key here is always blocked, whatever the value array
    /// holds.
    /// </summary>
    public static Dictionary<string, int[]> BlacklistedMethods { get; set; }

    /// <summary>
    /// A method listed here is also blocked, but with a fixed message rather than one that names
    /// the method.
    /// </summary>
    public static Dictionary<string, string> BlacklistedMethodMessages { get; set; }

    /// <summary>
    /// The value counts, not just the key: a listed method whose value is false is treated as not
    /// whitelisted.
    /// </summary>
    private static Dictionary<string, bool> WhitelistedMethods { get; set; }

    /// <summary>
    /// Check IL methods that are in the blacklist
    /// </summary>
    /// <param name="entry">IL method</param>
    /// <param name="result">Message describing a blocked call</param>
    /// <returns>The result of checking IL with black list</returns>
    public static bool CheckBlacklist(nknutt entry, out string result)
    {
        string message = null;
        // Normalize the name the same way the dictionary keys were built; a mismatch here lets a
        // blocked method through.
        var methodKey = entry.xobmmk.ToUpperInvariant().Trim().Replace(nknuvr.gpkltt(27761), nknuvr.gpkltt(27767));
        // The plain blacklist is checked first, so a method in both dictionaries gets this
        // message, not the detailed one.
        if (BlacklistedMethods.ContainsKey(methodKey))
        {
            ObmerenSoftware.Logger.Log(nknuvr.gpkltt(27765), ConsoleColor.Red);
            message = nknuvr.gpkltt(27741) + methodKey + nknuvr.gpkltt(28075);
            {
                result = nknusc.dfeent(entry, message);
                return false;
            }
        }

        if (BlacklistedMethodMessages.ContainsKey(methodKey))
        {
            {
                var detailMessage = nknuvr.gpkltt(28073);
                result = nknusc.dfeent(entry, detailMessage);
                ObmerenSoftware.Logger.Log(result, ConsoleColor.Red);
                return false;
            }
        }

        // Null result with true means the call may proceed.
        result = null;
        return true;
    }

    /// <summary>
    /// check IL methods that are in the black list(in details)
    /// </summary>
    /// <param name="key">license key</param>
    /// <param name="entry">IL method</param>
    /// <param name="result">Message describing a blocked call</param>
    /// <returns></returns>
    public static bool CheckBlacklistDetails(string key, nknutt entry, out string result)
    {
        var operationMessage = string.Empty;
        var licenseState = new nknusi(key, entry);
        // Only whitelisted methods are rejected here, and only when the license state sets one of
        // three flags; every other method passes.
        if (IsWhitelisted(entry))
        {
            if (licenseState.hhinmk || licenseState.hhinmh || licenseState.hhinmn)
            {
                operationMessage = nknuvr.gpkltt(28145) + entry.xobmmk + nknuvr.gpkltt(28151);
                result = nknusc.dfeent(entry, operationMessage);
                return false;
            }
        }

        result = null;
        return true;
    }

    /// <summary>
    /// Check IL methods that are in the white list
    /// </summary>
    /// <param name="entry">IL method</param>
    /// <returns>Does this method exist in the whitelist?</returns>
    public static bool IsWhitelisted(nknutt entry)
    {
        // Must use the same normalization as the blacklist lookup so one key format serves both
        // dictionaries.
        var methodKey = entry.xobmmk.ToUpperInvariant().Trim().Replace(nknuvr.gpkltt(28112), nknuvr.gpkltt(28118));
        if (WhitelistedMethods.ContainsKey(methodKey))
        {
            return WhitelistedMethods[methodKey];
        }

        return false;
    }
}
