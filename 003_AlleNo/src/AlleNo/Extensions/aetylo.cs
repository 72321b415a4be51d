namespace AlleNo.Extensions;

using System;
using System.Collections.Generic;
using IronSoftware;
using Babel.Licensing;

/// <summary>
/// Key tables shared process-wide. Lookups use keys upper-cased, trimmed and with dashes removed,
/// so stored keys must be in that same form to match.
/// </summary>
internal static class aetylo
{
    public static Dictionary<string, int[]> hhqtno { get; set; }
    = new Dictionary<string, int[]>();
    public static Dictionary<string, string> hhqtnp { get; set; }
    = new Dictionary<string, string>();
    private static Dictionary<string, bool> hhqtnq { get; set; }
    = new Dictionary<string, bool>();
    /// <summary>
    /// Same check as qirjdf, reporting failures under aetymo.LicenseNotPresent.
    /// </summary>
    public static bool qirjde(aetynu oekuxd, out string oekuxe)
    {
        return qirjdf(oekuxd, aetymo.LicenseNotPresent, out oekuxe);
    }
    /// <summary>
    /// A key passes only if it is present in both hhqtno and hhqtnp. The first missing table
    /// decides the message, and oekuxf is null on success.
    /// </summary>
    public static bool qirjdf(aetynu oekuxd, aetymo oekuxe, out string oekuxf)
    {
        string wjjgls = default;
        // Normalise the same way as qirjdh, so "ab-cd " and "ABCD" find the same entry.
        var ylwshv = oekuxd.ylwshv.ToUpperInvariant().Trim().Replace("-", "");
        if (!hhqtno.ContainsKey(ylwshv))
        {
            Logger.Log("LicenseKeyNumeric not found", ConsoleColor.DarkRed);
            wjjgls = aetyps.alufbm(1514) + ylwshv + aetyps.alufbm(1584);
            oekuxf = aetylv.axaqdj(oekuxd, oekuxe, wjjgls, null);
            return false;
        }
        if (!hhqtnp.ContainsKey(ylwshv))
        {
            string errorMessage = "Invalid License Key. Your License Key format is unrecognized.";
            oekuxf = aetylv.axaqdj(oekuxd, oekuxe, errorMessage, null);
            Logger.Log(oekuxf, ConsoleColor.DarkRed);
            return false;
        }
        oekuxf = null;
        return true;
    }
    public static bool qirjdg(string oekuxd, aetynu oekuxe, aetymo oekuxf, out string oekuxg)
    {
        string wjjgls = default;
        oekuxg = null;
        // Keys not flagged in hhqtnq skip the expiry check entirely and count as valid.
        if (!qirjdh(oekuxe))
        {
            return true;
        }
        var sig = new aetymb(oekuxd, oekuxe);
        // Expired is reported only when wcvfne is set and neither wcvfnb nor wcvfmy is.
        if (!sig.wcvfnb && !sig.wcvfmy && sig.wcvfne)
        {
            wjjgls = "This License has expired on " + oekuxe.ylwshv + " UTC.";
            oekuxg = aetylv.axaqdj(oekuxe, oekuxf, wjjgls, null);
            return false;
        }
        return true;
    }
    /// <summary>
    /// Keys absent from hhqtnq read as false rather than throwing.
    /// </summary>
    public static bool qirjdh(aetynu oekuxd)
    {
        var ylwshv = oekuxd.ylwshv.ToUpperInvariant().Trim().Replace("-", "");
        if (hhqtnq.ContainsKey(ylwshv))
        {
            return hhqtnq[ylwshv];
        }
        else
        {
            return false;
        }
    }
}
