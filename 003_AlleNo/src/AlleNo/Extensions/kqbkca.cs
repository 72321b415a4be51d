/*
 * Checks a license record against lookup tables that are keyed by a normalized form of its xsxhmm
 * value. The value is uppercased with the invariant culture, trimmed, and has one fixed substring
 * replaced. kyqlfx requires the key to be in both liesbr and liesbs, and kyqlfz reads a per-key
 * flag from ProductFlags. kyqlfy combines that flag with settings built from the license key.
 * Every failure returns false with a message built by kqbkcg.gqcqvg.
 */
using System;
using System.Collections.Generic;
using TorteNo.Properties;

namespace AlleNo.Extensions;

internal static class kqbkca
{
    /// <summary>
    /// Both tables must be assigned before kyqlfx runs, because the lookups dereference them
    /// directly. Only whether a key is present is checked; the stored values are never read here.
    /// </summary>
    public static Dictionary<string, int[]> liesbr { get; set; } = null;
    public static Dictionary<string, string> liesbs { get; set; } = null;
    private static Dictionary<string, bool> ProductFlags { get; set; } = null;

    public static bool kyqlfx(kqbkdw license, out string errorMessage)
    {
        // liesbr is checked first, so a key missing from both tables gets this error and message
        // rather than the one below.
        if (!liesbr.ContainsKey(license.xsxhmm.ToUpperInvariant().Trim().Replace(kqbkfu.deqibv(29901), kqbkfu.deqibv(29907))))
        {
            IronSoftware.Logger.Log(kqbkfu.deqibv(29905), console_color: ConsoleColor.Red);
            string msg = kqbkfu.deqibv(29697) + license.xsxhmm.ToUpperInvariant().Trim().Replace(kqbkfu.deqibv(29901), kqbkfu.deqibv(29907)) + kqbkfu.deqibv(29761);
            errorMessage = kqbkcg.gqcqvg(license, msg);
            return false;
        }

        // The second table reports a fixed message and logs it after building it, whereas the
        // first failure logs fixed text and puts the normalized key into the message.
        if (!liesbs.ContainsKey(license.xsxhmm.ToUpperInvariant().Trim().Replace(kqbkfu.deqibv(29901), kqbkfu.deqibv(29907))))
        {
            string msgg = kqbkfu.deqibv(29775);
            errorMessage = kqbkcg.gqcqvg(license, msgg);
            IronSoftware.Logger.Log(errorMessage, console_color: ConsoleColor.Red);
            return false;
        }

        errorMessage = null;
        return true;
    }

    public static bool kyqlfy(string licenseKey, kqbkdw license, out string errorMessage)
    {
        kqbkcm licenseTypeSettings = new kqbkcm(licenseKey, license);
        // This fails only when the key's flag is set and none of the three settings flags is true.
        // An unflagged key passes whatever the settings are.
        if (kyqlfz(license) && !(licenseTypeSettings.xturja || licenseTypeSettings.xturix || licenseTypeSettings.xturjd))
        {
            string msg = kqbkfu.deqibv(30124) + license.xsxhmm + kqbkfu.deqibv(30145);
            errorMessage = kqbkcg.gqcqvg(license, msg);
            return false;
        }

        errorMessage = null;
        return true;
    }

    public static bool kyqlfz(kqbkdw license)
    {
        // This uses the same normalization as kyqlfx, so differently cased or padded values reach
        // the same entry. A key that is not in the table counts as false.
        if (ProductFlags.ContainsKey(license.xsxhmm.ToUpperInvariant().Trim().Replace(kqbkfu.deqibv(30180), kqbkfu.deqibv(30186))))
        {
            return ProductFlags[license.xsxhmm.ToUpperInvariant().Trim().Replace(kqbkfu.deqibv(30180), kqbkfu.deqibv(30186))];
        }

        return false;
    }
}
