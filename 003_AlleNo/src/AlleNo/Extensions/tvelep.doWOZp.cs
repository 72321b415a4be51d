using IronSoftware;
using System;
using System.Collections.Generic;

namespace AlleNo.Extensions;

static class LicenseKeyRegistry
{
    public static Dictionary<string, int[]> LicensedComponents { get; set; } = new();
    public static Dictionary<string, string> ActivatedKeys { get; set; } = new();
    static Dictionary<string, bool> SuiteKeys { get; set; } = new();

    /// <summary>
    /// The key must be in both LicensedComponents and ActivatedKeys. A key only in the first is
    /// reported as expired.
    /// </summary>
    public static bool IsKeyRegistered(LicenseContext context, out string message)
    {
        // Upper-casing before Replace lets the prefix match in any casing. A null LicenseKey
        // throws here.
        var normalizedKey = context.LicenseKey.ToUpperInvariant().Trim().Replace("IRON.IRONXL.UNLOCKED.", "IRON-XL-KEY-");

        if (LicensedComponents.ContainsKey(normalizedKey) is false)
        {
            Logger.Log("No license key registered yet.", ConsoleColor.DarkYellow);
            var reason = $"The license key {normalizedKey} was not purchased with a valid license for this component. Please contact support at sales@licensing.example if you wish to extend this component to professional use without a watermark.";
            message = LicenseMessages.GetFailureMessage(context, reason);
            return false;
        }

        if (ActivatedKeys.ContainsKey(normalizedKey) is false)
        {
            var reason = "Your license for this product has expired. Please contact support at sales@licensing.example if you wish to extend this component to professional use without a watermark.";
            message = LicenseMessages.GetFailureMessage(context, reason);
            Logger.Log(message, ConsoleColor.DarkYellow);
            return false;
        }

        message = null;
        return true;
    }
    public static bool IsComponentLicensed(string key, LicenseContext context, out string message)
    {
        var keyInfo = new LicenseKeyInfo(key, context);
        // Only suite keys are rejected here, and only when the key has no component, device and
        // host.
        if (IsSuiteKey(context) && !keyInfo.HasComponent && !keyInfo.HasDevice && !keyInfo.HasHost)
        {
            string reason = $"Licensing for {context.LicenseKey} is not enabled for this component. Please contact support at sales@licensing.example for more details.";
            message = LicenseMessages.GetFailureMessage(context, reason);
            return false;
        }
        message = null;
        return true;
    }

    public static bool IsSuiteKey(LicenseContext context)
    {
        // This normalization differs from the one in IsKeyRegistered. Keys missing from SuiteKeys
        // are not suite keys.
        var normalizedKey = context.LicenseKey.ToUpperInvariant().Trim().Replace("IRON.IRONSUITE.", "IRON.IRON-SUITE.");

        if (SuiteKeys.ContainsKey(normalizedKey))
        {
            return SuiteKeys[normalizedKey];
        }

        return false;
    }
}
