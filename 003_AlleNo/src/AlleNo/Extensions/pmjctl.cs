/*
 * Holds three static tables keyed by a normalized package name and answers license questions from
 * them. Callers fill hrnrmg and hrnrmh through their setters. gajyth requires the key in both
 * tables and builds a failure message through pmjctr.kulwpo when either is missing. gajyti and
 * gajytj read the private downloaded-flag table.
 */
using System;
using System.Collections.Generic;

namespace AlleNo.Extensions;

internal static class pmjctl
{
    /// <summary>
    /// Only the presence of a key here matters, as the first test in gajyth; the int arrays
    /// themselves are not read in this class.
    /// </summary>
    private static Dictionary<string, int[]> licenses = new Dictionary<string, int[]>();
    public static Dictionary<string, int[]> hrnrmg
    {
        get => licenses;
        set => licenses = value;
    }

    private static Dictionary<string, string> licenseLabels = new Dictionary<string, string>();
    public static Dictionary<string, string> hrnrmh
    {
        get => licenseLabels;
        set => licenseLabels = value;
    }

    /// <summary>
    /// Only read here, by gajytj, and a missing key counts as false.
    /// </summary>
    private static Dictionary<string, bool> licenseDownloaded = new Dictionary<string, bool>();
    private static Dictionary<string, bool> DownloadedLicenses
    {
        get => licenseDownloaded;
        set => licenseDownloaded = value;
    }

    public static bool gajyth(pmjcve package, out string message)
    {
        var url = default(string);
        // Trim runs after upper-casing, so " pro" becomes "PRO" and then "PROFESSIONAL". gajytj
        // repeats this normalization so both methods look up the same key.
        var packageKey = package.umvyye.ToUpperInvariant().Trim().Replace("PRO", "PROFESSIONAL");

        if (hrnrmg.ContainsKey(packageKey) == false)
        {
            IronSoftware.Logger.Log("License Package Key NOT Found:\n", ConsoleColor.Red);
            url = "https://licensing.example/v1/licenses/downloadportal?PackageKey=" + packageKey + "&projectKey=PROJECT_KEY_PLACEHOLDER";
            message = pmjctr.kulwpo(package, url);
            return false;
        }
        if (hrnrmh.ContainsKey(packageKey) == false)
        {
            var reportUrl = "https://licensing.example/v1/licenses/report";
            message = pmjctr.kulwpo(package, reportUrl);
            IronSoftware.Logger.Log(message, ConsoleColor.Red);
            return false;
        }
        message = null;
        return true;
    }

    public static bool gajyti(string licenseKey, pmjcve package, out string message)
    {
        var url = default(string);
        var license = new pmjctx(licenseKey, package);

        // Fails only when the package is marked downloaded and none of the three flags on the
        // constructed license is set. In every other case the key passes with a null message.
        if (gajytj(package) && !license.utwiqv && !license.utwiqs && !license.utwiqy)
        {
            url = "https://licensing.example/v1/licenses/verifyrequest/module?PackageKey=" + package.umvyye + "&sessionId=SESSION_ID_PLACEHOLDER";
            message = pmjctr.kulwpo(package, url);
            return false;
        }

        message = null;
        return true;
    }

    public static bool gajytj(pmjcve package)
    {
        var packageKey = package.umvyye.ToUpperInvariant().Trim().Replace("PRO", "PROFESSIONAL");

        if (DownloadedLicenses.ContainsKey(packageKey))
        {
            return DownloadedLicenses[packageKey];
        }
        return false;
    }
}
