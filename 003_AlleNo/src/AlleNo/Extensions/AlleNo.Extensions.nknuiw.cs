/*
 * Validates a license key described by a key-info object against a Babel StringLicense and against
 * the key's own fields. The constructor checks a precondition and loads the license through a
 * SerialManager whose public key is chosen by KeyInfo.hhinly. It also decodes a reference date
 * from hhinmd and takes a numeric id from the last '@' segment of hhinlz; every later check
 * compares against these cached values. Validate and ValidateWithType run an optional build-date
 * check and then a chain of field checks, turning failures and caught exceptions into messages
 * built by nknusc.dfeent. IsValid and IsValidForType return a bare bool from checksum plus
 * signature or type-hash comparisons.
 */
using System;
using Babel.Licensing;
using IronSoftware;
using IronSoftware.Exceptions;
using AlleNo.Extensions;
using System.Linq;
using System.Text.RegularExpressions;
using System.Numerics;
using System.Globalization;
using System.Runtime.CompilerServices;
using System.Security.Cryptography;

namespace AlleNo.Extensions;

/// <summary>
/// All private fields are set once in the constructor. KeyInfo is a public mutable field, so
/// replacing it after construction leaves the cached license, date and id describing the earlier
/// key.
/// </summary>
internal class LicenseKeyValidator
{
    private readonly Babel.Licensing.StringLicense _license;

    private readonly DateTime _licenseDate;

    private readonly int _licenseId;

    public nknusi KeyInfo;

    public LicenseKeyValidator(nknusi keyInfo)
    {
        KeyInfo = keyInfo;
        // If the check fails and supplies no message, a fixed table message is used instead.
        if (!nknurw.qryydo(KeyInfo.hhinlx, out string text))
        {
            throw new LicensingException(text ?? nknuvr.gpkltt(1067));
        }

        // KeyInfo must be assigned first because LoadLicense reads it. A load failure throws, so a
        // constructed instance always holds a license.
        _license = LoadLicense();
        // Without any '@' this is the whole string.
        string text2 = KeyInfo.hhinlz.Split('@').Last();
        _licenseDate = DecodeDate(KeyInfo.hhinmd);
        // If the pattern finds no match, Value is empty and int.Parse throws a FormatException,
        // which is not caught here.
        _licenseId = int.Parse(Regex.Match(text2, nknuvr.gpkltt(1120)).Value);
    }

    public bool Validate(nknutt target, out string error)
    {
        try
        {
            // When hhinmi is true the build-date check is skipped entirely.
            if (!KeyInfo.hhinmi && !CheckBuildDate(KeyInfo.hhinlx.xobmmj.Date, target, out error))
            {
                return false;
            }

            if (!ValidateKey(target, out error))
            {
                return false;
            }
        }
        catch (Exception ex)
        {
            string text;
            // Any exception from the checks ends up here, for example a non-numeric license Id in
            // CheckId. One message pattern gets a detailed text built from the tail of hhinmf;
            // every other exception gets a generic text.
            if (ex.Message.Contains(nknuvr.gpkltt(1133)))
            {
                string header = GetKeyTail(KeyInfo.hhinmf);
                text = $"{KeyInfo.hhinlx.xobmmk}{nknuvr.gpkltt(1098)}{KeyInfo.hhinlx.xobmmk}{nknuvr.gpkltt(1451)}{header}{nknuvr.gpkltt(1413)}{KeyInfo.hhinlx.xobmml}{nknuvr.gpkltt(1525)}";
                Logger.Log($"{nknuvr.gpkltt(1327)}{ex.Message}{nknuvr.gpkltt(1378)}", ConsoleColor.DarkYellow);
            }
            else
            {
                text = nknuvr.gpkltt(1360) + ex.Message + nknuvr.gpkltt(1378);
                Logger.Log(text, ConsoleColor.DarkYellow);
            }

            // The error is only set from the catch block. A normal check failure has already
            // filled error through its out parameter.
            error = nknusc.dfeent(target, text);
            return false;
        }

        error = null;
        return true;
    }

    /// <summary>
    /// Checks run in order: id, issue date, then expiry only when hhinmh is set. The first failure
    /// returns that check's error, and each check logs its own failure.
    /// </summary>
    public bool ValidateKey(nknutt target, out string error)
    {
        if (!CheckId(target, out error))
        {
            return false;
        }

        if (!CheckIssueDate(target, out error))
        {
            return false;
        }

        if (KeyInfo.hhinmh && !CheckExpiry(target, out error))
        {
            return false;
        }

        error = null;
        return true;
    }

    /// <summary>
    /// Unlike Validate, this catches only BabelLicenseException, so other exceptions such as a
    /// FormatException from int.Parse in CheckId reach the caller.
    /// </summary>
    public bool ValidateWithType(nknutt target, out string error)
    {
        try
        {
            if (!KeyInfo.hhinmi && !CheckBuildDate(KeyInfo.hhinlx.xobmmj.Date, target, out error))
            {
                return false;
            }

            if (!ValidateKeyWithType(target, out error))
            {
                return false;
            }
        }
        catch (BabelLicenseException ex)
        {
            string text;
            if (ex.Message.Contains(nknuvr.gpkltt(755)))
            {
                text = nknuvr.gpkltt(763) + KeyInfo.hhinlx.xobmmk + nknuvr.gpkltt(765) + string.Format(nknuvr.gpkltt(728), KeyInfo.hhinmg) + nknuvr.gpkltt(705) + KeyInfo.hhinlx.xobmml + nknuvr.gpkltt(560);
            }
            else
            {
                // Only this branch logs; the detailed branch above returns its text without
                // logging.
                text = nknuvr.gpkltt(611);
                Logger.Log(text, ConsoleColor.DarkYellow);
            }

            error = nknusc.dfeent(target, text);
            return false;
        }

        error = null;
        return true;
    }

    /// <summary>
    /// Same chain as ValidateKey with CheckType inserted between the id and issue-date checks.
    /// </summary>
    public bool ValidateKeyWithType(nknutt target, out string error)
    {
        if (!CheckId(target, out error))
        {
            return false;
        }

        if (!CheckType(target, out error))
        {
            return false;
        }

        if (!CheckIssueDate(target, out error))
        {
            return false;
        }

        if (KeyInfo.hhinmh && !CheckExpiry(target, out error))
        {
            return false;
        }

        error = null;
        return true;
    }

    /// <summary>
    /// Ignores the build-date error text and runs none of the id, date or expiry checks. Exceptions
    /// are not caught here.
    /// </summary>
    public bool IsValid(DateTime buildDate, nknutt target)
    {
        if (!KeyInfo.hhinmi && !CheckBuildDate(buildDate, target, out string _))
        {
            return false;
        }

        return IsSignatureValid();
    }

    public bool IsSignatureValid()
    {
        // The checksum is checked first, so CheckSignature only runs when it matches.
        if (!CheckChecksum())
        {
            return false;
        }

        return CheckSignature();
    }

    public bool IsValidForType(DateTime buildDate, nknutt target)
    {
        if (!KeyInfo.hhinmi && !CheckBuildDate(buildDate, target, out string _))
        {
            return false;
        }

        return IsTypeSignatureValid();
    }

    public bool IsTypeSignatureValid()
    {
        if (!CheckChecksum())
        {
            return false;
        }

        return CheckTypeHash();
    }

    private bool CheckTypeHash()
    {
        string text = BuildTypeString();
        string hash = nknusd.vespjl(text);
        // Ordinal string equality, so case differences in the stored hash fail.
        return KeyInfo.hhinma == hash;
    }

    private bool CheckSignature()
    {
        // The reversed hhinmb and all '@' segments of hhinmf after the first become part of the
        // signed text. The first segment is the checksum that CheckChecksum compares.
        string text = KeyInfo.hhinly + nknuvr.gpkltt(932) + KeyInfo.hhinlz + nknuvr.gpkltt(932) + KeyInfo.hhinma + nknuvr.gpkltt(932) + ReverseKey() + nknuvr.gpkltt(938) + KeyInfo.hhinmd + nknuvr.gpkltt(932) + KeyInfo.hhinme + nknuvr.gpkltt(932) + JoinAfterFirst(KeyInfo.hhinmf, '@');
        // The id is formatted with a table format string and combined with the per-key entry
        // selected by hhinly.
        string text2 = nknusd.vespjn(_licenseId.ToString(nknuvr.gpkltt(942)), nknurw.ojcowr[KeyInfo.hhinly]);
        string text3 = nknusd.vespjl(text + text2);
        return KeyInfo.hhinmc == text3;
    }

    private bool CheckType(nknutt target, out string error)
    {
        string text = BuildTypeString();
        string text2 = nknusd.vespjl(text);
        // Unlike CheckTypeHash, the hash is transformed again with the per-key entry and compared
        // with the license's Type rather than with a key field.
        string text3 = nknusd.vespjo(text2, nknurw.ojcowr[KeyInfo.hhinly]);
        if (text3 != _license.Type)
        {
            string text4 = nknuvr.gpkltt(906);
            error = nknusc.dfeent(target, text4);
            return false;
        }

        error = null;
        return true;
    }

    private bool CheckChecksum()
    {
        // The checksum covers these fields but not hhinmf. For hhinmf "X@a@b" the result must
        // equal "X", while "a" and "b" go into the signature text.
        string text = KeyInfo.hhinly + nknuvr.gpkltt(961) + KeyInfo.hhinlz + nknuvr.gpkltt(961) + KeyInfo.hhinma + nknuvr.gpkltt(961) + ReverseKey() + nknuvr.gpkltt(961) + KeyInfo.hhinmc + nknuvr.gpkltt(961) + KeyInfo.hhinmd + nknuvr.gpkltt(961) + KeyInfo.hhinme;
        string text2 = nknusd.vespjp(text, nknurw.ojcowr[KeyInfo.hhinly]);
        string text3 = text2;
        string text4 = KeyInfo.hhinmf;
        char[] separator = new char[1] { '@' };
        return text3 == text4.Split(separator)[0];
    }

    private bool CheckExpiry(nknutt target, out string error)
    {
        StringLicense stringLicense = _license;
        DateTime? expireDate = stringLicense.ExpireDate;
        if (!expireDate.HasValue)
        {
            string text = nknuvr.gpkltt(974);
            error = nknusc.dfeent(target, text);
            Logger.Log(error, ConsoleColor.DarkYellow);
            return false;
        }

        stringLicense = _license;
        expireDate = stringLicense.ExpireDate;
        DateTime dateTime = _licenseDate;
        TimeSpan value;
        // expireDate is known to have a value here because of the return above, so .Value cannot
        // throw.
        TimeSpan? timeSpan = ((!expireDate.HasValue) ? ((TimeSpan?)null) : new TimeSpan?(expireDate.GetValueOrDefault() - dateTime));
        value = timeSpan.Value;
        // The window is symmetric: a gap of 3.5 days in either direction fails, while exactly 3.0
        // passes.
        if (Math.Abs(value.TotalDays) > 3.0)
        {
            string text2 = nknuvr.gpkltt(775);
            error = nknusc.dfeent(target, text2);
            Logger.Log(error, ConsoleColor.DarkYellow);
            return false;
        }

        if (!nknusk.tiwnuq(KeyInfo.hhinmf, nknuvr.gpkltt(879), StringComparison.InvariantCulture))
        {
            string text3 = nknuvr.gpkltt(855);
            error = nknusc.dfeent(target, text3);
            Logger.Log(error, ConsoleColor.DarkYellow);
            return false;
        }

        error = null;
        return true;
    }

    private bool CheckIssueDate(nknutt target, out string error)
    {
        string text;
        // Uses the same three-day window as CheckExpiry, but measured from hhinmg.
        TimeSpan value = KeyInfo.hhinmg - _licenseDate;
        if (Math.Abs(value.TotalDays) > 3.0)
        {
            text = nknuvr.gpkltt(157);
            error = nknusc.dfeent(target, text);
            Logger.Log(error, ConsoleColor.DarkYellow);
            return false;
        }

        error = null;
        return true;
    }

    private bool CheckId(nknutt target, out string error)
    {
        // Throws if the license Id is not an integer; only Validate turns that into an error
        // message.
        int num = int.Parse(_license.Id);
        if (num != _licenseId)
        {
            string text = nknuvr.gpkltt(236);
            error = nknusc.dfeent(target, text);
            Logger.Log(error, ConsoleColor.DarkYellow);
            return false;
        }

        error = null;
        return true;
    }

    private bool CheckBuildDate(DateTime buildDate, nknutt target, out string error)
    {
        // Only the date part is compared. A build on the same day as the license date fails; it
        // must be at least one day earlier.
        if (buildDate.Date >= _licenseDate.Date)
        {
            string text = KeyInfo.hhinlx.xobmmk + nknuvr.gpkltt(43) + string.Format(nknuvr.gpkltt(7), KeyInfo.hhinlw, _licenseDate) + nknuvr.gpkltt(80) + KeyInfo.hhinlx.xobmmk + nknuvr.gpkltt(406) + KeyInfo.hhinlx.xobmmn + nknuvr.gpkltt(390);
            error = nknusc.dfeent(target, text);
            // Logs a fixed message instead of the full error returned to the caller.
            Logger.Log(nknuvr.gpkltt(318), ConsoleColor.DarkYellow);
            return false;
        }

        error = null;
        return true;
    }

    private StringLicense LoadLicense()
    {
        StringLicense result;
        try
        {
            SerialManager serialManager = CreateSerialManager();
            result = serialManager.Validate(KeyInfo.hhinmb, null, null);
        }
        catch (Exception ex)
        {
            // Every exception is rethrown as a LicensingException carrying only its message text,
            // which includes hhinlw. The original exception is not attached as an inner exception.
            string text = nknuvr.gpkltt(373) + ex.Message + nknuvr.gpkltt(359) + KeyInfo.hhinlw + nknuvr.gpkltt(332);
            Logger.Log(text, ConsoleColor.DarkYellow);
            throw new LicensingException(text);
        }

        return result;
    }

    private SerialManager CreateSerialManager()
    {
        return new SerialManager
        {
            PublicKey = nknurw.ojcows[KeyInfo.hhinly]
        };
    }

    /// <summary>
    /// Returns the last six '@' segments in their original order. For "a@b@c@d@e@f@g@h" that is c
    /// through h, rejoined with a table separator. Fewer than six segments returns all of them.
    /// </summary>
    private static string GetKeyTail(string key)
    {
        string text = key;
        char[] separator = new char[1] { '@' };
        return string.Join(nknuvr.gpkltt(7849), (from item in text.Split(separator).Reverse().Take(6).Reverse()
            select item).ToArray<string>());
    }

    private static DateTime DecodeDate(string encoded)
    {
        try
        {
            string base64;
            // Exactly two characters are dropped when the prefix matches, whatever the prefix
            // length; otherwise one character is dropped.
            if (encoded.StartsWith(nknusi.oeysjs, StringComparison.InvariantCulture))
            {
                base64 = encoded.Substring(2);
            }
            else
            {
                base64 = encoded.Substring(1);
            }

            // The first eight decoded bytes are read as a double and added as days to a fixed
            // parsed base date. Fewer than eight bytes throws, and that is rethrown as a
            // LicensingException below.
            double num = BitConverter.ToDouble(nknusa.dkmuhw(base64), 0);
            DateTime dateTime = DateTime.ParseExact(nknuvr.gpkltt(7855), nknuvr.gpkltt(7834), CultureInfo.InvariantCulture);
            return dateTime.AddDays(num);
        }
        catch (Exception ex)
        {
            string text = nknuvr.gpkltt(7809) + ex.Message + nknuvr.gpkltt(7907) + encoded + nknuvr.gpkltt(7731);
            Logger.Log(text, ConsoleColor.DarkYellow);
            throw new LicensingException(text);
        }
    }

    private string BuildTypeString()
    {
        // The first part picks the character at index _licenseId % 4 of the per-key entry, so that
        // entry needs at least four characters.
        string[] obj = new string[10]
        {
            string.Format(nknuvr.gpkltt(7732), nknurw.ojcowr[KeyInfo.hhinly][_licenseId % 4]),
            string.Format(nknuvr.gpkltt(7726), _licenseId),
            nknuvr.gpkltt(7706),
            KeyInfo.hhinlz,
            nknuvr.gpkltt(7706),
            KeyInfo.hhinme,
            nknuvr.gpkltt(7706),
            KeyInfo.hhinmd,
            nknuvr.gpkltt(7706),
            null
        };
        int num = 9;
        DateTime dateTime = _licenseDate;
        // Slot nine is filled after the array is built, with the cached license date formatted in
        // the invariant culture.
        obj[num] = dateTime.ToString(nknuvr.gpkltt(7704), CultureInfo.InvariantCulture);
        return string.Concat(obj);
    }

    private static string JoinAfterFirst(string value, char delimiter)
    {
        // The first segment is dropped; a value with no delimiter yields an empty string.
        string separator = string.Format(nknuvr.gpkltt(7684), delimiter);
        string text = value;
        char[] separator2 = new char[1] { delimiter };
        return string.Join(separator, (from item in text.Split(separator2).Skip(1)
            select item).ToArray());
    }

    private string ReverseKey()
    {
        // Reverses the same hhinmb string that LoadLicense passes to SerialManager.Validate.
        return new string(KeyInfo.hhinmb.Reverse().ToArray());
    }
}
