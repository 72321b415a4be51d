/*
 * Checks a kqbkcm license record against a serial that Babel's SerialManager validates,
 * cross-checking product number, key date, subscription date, expiry, build date and hash fields.
 * The constructor does all parsing up front. It checks xturin, loads the StringLicense from
 * xturir, takes the product number from the last key segment of xturip and decodes the key date
 * from xturit. kdrftu and kdrftw apply a build-date gate unless xturiy is set, then run the
 * chained checks, returning false plus a message from kqbkcg.gqcqvg. kdrftz and kdrfub compare
 * hashes rebuilt from the record's fields with the stored ones.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using Babel.Licensing;
using IronSoftware.Exceptions;

namespace AlleNo.Extensions;

internal class kqbjta
{
    /// <summary>
    /// Every split in this class uses this character; the joins in GetKeyTail and JoinWithoutFirst
    /// use other text from deqibv.
    /// </summary>
    private static readonly char KeySeparator = (char)kqbkfv.deqiby(64);

    private readonly StringLicense _license;
    private readonly DateTime _keyDate;
    private readonly int _productNumber;

    /// <summary>
    /// The hash checks read this field on each call, while _license, _productNumber and _keyDate
    /// were derived from it once; reassigning it pairs new fields with the old derived values.
    /// </summary>
    public kqbkcm pgcpwc;

    public kqbjta(kqbkcm licenseData)
    {
        pgcpwc = licenseData;
        // Runs before LoadLicense, so a record rejected here never reaches SerialManager; a null
        // error falls back to a fixed message.
        if (!kqbkca.kyqlfx(pgcpwc.xturin, out var error))
        {
            string text = error ?? kqbkfu.deqibv(6215);
            throw new LicensingException(text);
        }
        _license = LoadLicense();
        // With no separator in xturip, Last() returns the whole string.
        string lastSegment = pgcpwc.xturip.Split(new char[1] { KeySeparator }).Last();
        // int.Parse throws FormatException on an empty or non-numeric match, and the constructor
        // does not wrap it in LicensingException.
        _productNumber = int.Parse(Regex.Match(lastSegment, kqbkfu.deqibv(6270)).Value);
        _keyDate = DecodeDate(pgcpwc.xturit);
    }

    /// <summary>
    /// The build date checked is xturin.xsxhml with its time dropped. Every exception is caught
    /// here, including a FormatException from int.Parse in ValidateLicenseId.
    /// </summary>
    public bool kdrftu(kqbkdw product, out string message)
    {
        try
        {
            if (!pgcpwc.xturiy)
            {
                if (!ValidateBuildDate(pgcpwc.xturin.xsxhml.Date, product, out message))
                {
                    return false;
                }
            }
            if (!kdrftv(product, out message))
            {
                return false;
            }
        }
        catch (Exception ex)
        {
            string text;
            // Messages containing this marker get a reply naming the last three key segments from
            // GetKeyTail; all others are logged with the raw exception text.
            if (ex.Message.Contains(kqbkfu.deqibv(6552)))
            {
                string keyTail = GetKeyTail(pgcpwc.xturiv);
                IronSoftware.Logger.Log(kqbkfu.deqibv(6560) + ex.Message + kqbkfu.deqibv(6605), ConsoleColor.DarkYellow);
                text = pgcpwc.xturin.xsxhmm + kqbkfu.deqibv(6611) + pgcpwc.xturin.xsxhmm + kqbkfu.deqibv(6642) + keyTail + kqbkfu.deqibv(6412) + pgcpwc.xturin.xsxhmn + kqbkfu.deqibv(6444);
            }
            else
            {
                text = kqbkfu.deqibv(7814) + ex.Message + kqbkfu.deqibv(6605);
                IronSoftware.Logger.Log(text, ConsoleColor.DarkYellow);
            }
            message = kqbkcg.gqcqvg(product, text);
            return false;
        }
        message = null;
        return true;
    }

    /// <summary>
    /// Checks run in order: id, subscription date, then expiry unless xturix is true. The first
    /// failure's message is returned and later checks are skipped.
    /// </summary>
    public bool kdrftv(kqbkdw product, out string message)
    {
        if (!ValidateLicenseId(product, out message))
        {
            return false;
        }
        if (!ValidateSubscriptionDate(product, out message))
        {
            return false;
        }
        if (!pgcpwc.xturix)
        {
            if (!ValidateExpireDate(product, out message))
            {
                return false;
            }
        }
        message = null;
        return true;
    }

    /// <summary>
    /// Unlike kdrftu, only BabelLicenseException is caught, so a FormatException from
    /// ValidateLicenseId reaches the caller.
    /// </summary>
    public bool kdrftw(kqbkdw product, out string message)
    {
        try
        {
            if (!pgcpwc.xturiy)
            {
                if (!ValidateBuildDate(pgcpwc.xturin.xsxhml.Date, product, out message))
                {
                    return false;
                }
            }
            if (!kdrftx(product, out message))
            {
                return false;
            }
        }
        catch (BabelLicenseException ex)
        {
            string text;
            if (ex.Message.Contains(kqbkfu.deqibv(7919)))
            {
                text = kqbkfu.deqibv(7927) + pgcpwc.xturin.xsxhmm + kqbkfu.deqibv(7929) + string.Format(kqbkfu.deqibv(7702), pgcpwc.xturiw) + kqbkfu.deqibv(7709) + pgcpwc.xturin.xsxhmn + kqbkfu.deqibv(7716);
            }
            else
            {
                text = kqbkfu.deqibv(7790);
                IronSoftware.Logger.Log(text, ConsoleColor.DarkYellow);
            }
            message = kqbkcg.gqcqvg(product, text);
            return false;
        }
        message = null;
        return true;
    }

    /// <summary>
    /// Same chain as kdrftv with the license-type check inserted between id and subscription date.
    /// </summary>
    public bool kdrftx(kqbkdw product, out string message)
    {
        if (!ValidateLicenseId(product, out message))
        {
            return false;
        }
        if (!ValidateLicenseType(product, out message))
        {
            return false;
        }
        if (!ValidateSubscriptionDate(product, out message))
        {
            return false;
        }
        if (!pgcpwc.xturix)
        {
            if (!ValidateExpireDate(product, out message))
            {
                return false;
            }
        }
        message = null;
        return true;
    }

    public bool kdrfty(DateTime buildDate, kqbkdw product)
    {
        if (!pgcpwc.xturiy)
        {
            // The build-date message is discarded; callers get only the bool.
            if (ValidateBuildDate(buildDate, product, out var _))
            {
                return kdrftz();
            }
            return false;
        }
        return kdrftz();
    }

    public bool kdrftz()
    {
        // The signature is checked only after the key hash matches.
        if (MatchesKeyHash())
        {
            return IsSignatureValid();
        }
        return false;
    }

    public bool kdrfua(DateTime buildDate, kqbkdw product)
    {
        if (!pgcpwc.xturiy)
        {
            if (ValidateBuildDate(buildDate, product, out var _))
            {
                return kdrfub();
            }
            return false;
        }
        return kdrfub();
    }

    public bool kdrfub()
    {
        if (MatchesKeyHash())
        {
            // True only when the key hash matches and the recomputed license hash differs from the
            // stored xturiq.
            return HasMismatchedHash();
        }
        return false;
    }

    private bool HasMismatchedHash()
    {
        string text = BuildLicenseText();
        string text2 = kqbkch.genbka(text);
        return pgcpwc.xturiq != text2;
    }

    private bool IsSignatureValid()
    {
        // Covers xturiv without its first segment, which MatchesKeyHash compares separately, so
        // the two checks split xturiv between them.
        string text = pgcpwc.xturio + kqbkfu.deqibv(8130) + pgcpwc.xturip + kqbkfu.deqibv(8130) + pgcpwc.xturiq + kqbkfu.deqibv(8130) + ReverseKey() + kqbkfu.deqibv(8128) + pgcpwc.xturit + kqbkfu.deqibv(8130) + pgcpwc.xturiu + kqbkfu.deqibv(8130) + JoinWithoutFirst(pgcpwc.xturiv, KeySeparator);
        int productNumber = _productNumber;
        // The salt mixes the formatted product number with the table entry selected by xturio, so
        // the same fields hash differently per product.
        string salt = kqbkch.genbkc(productNumber.ToString(kqbkfu.deqibv(8132)), kqbkca.liesbr[pgcpwc.xturio]);
        string hash = kqbkch.genbka(text + salt);
        return pgcpwc.xturis == hash;
    }

    private bool ValidateLicenseType(kqbkdw product, out string message)
    {
        string text = BuildLicenseText();
        string hash = kqbkch.genbka(text);
        // Derives a type string from the license-text hash and compares it ordinally with the type
        // stored in the Babel serial.
        string type = kqbkch.genbkd(hash, kqbkca.liesbr[pgcpwc.xturio]);
        if (type != _license.Type)
        {
            string text3 = kqbkfu.deqibv(8162);
            message = kqbkcg.gqcqvg(product, text3);
            return false;
        }
        message = null;
        return true;
    }

    private bool MatchesKeyHash()
    {
        // xturis is part of this input, so the signature field is itself covered by the key hash.
        string text = pgcpwc.xturio + kqbkfu.deqibv(7944) + pgcpwc.xturip + kqbkfu.deqibv(7944) + pgcpwc.xturiq + kqbkfu.deqibv(7944) + ReverseKey() + kqbkfu.deqibv(7944) + pgcpwc.xturis + kqbkfu.deqibv(7944) + pgcpwc.xturit + kqbkfu.deqibv(7944) + pgcpwc.xturiu;
        string text2 = kqbkch.genbke(text, kqbkca.liesbr[pgcpwc.xturio]);
        return text2 == pgcpwc.xturiv.Split(new char[1] { KeySeparator })[0];
    }

    private bool ValidateExpireDate(kqbkdw product, out string message)
    {
        DateTime? expireDate = _license.ExpireDate;
        // A serial without an expiry date fails rather than being treated as perpetual.
        if (!expireDate.HasValue)
        {
            string text = kqbkfu.deqibv(7972);
            message = kqbkcg.gqcqvg(product, text);
            IronSoftware.Logger.Log(message, ConsoleColor.DarkYellow);
            return false;
        }
        TimeSpan difference = (expireDate - _keyDate).Value;
        // Absolute value, so drift in either direction counts; expiry two and a half days after
        // the key date gives TotalDays 2.5, which is compared with the threshold.
        if (Math.Abs(difference.TotalDays) > kqbkfv.deqicb(3))
        {
            string text2 = kqbkfu.deqibv(8012);
            message = kqbkcg.gqcqvg(product, text2);
            IronSoftware.Logger.Log(message, ConsoleColor.DarkYellow);
            return false;
        }
        // Reached only after the dates agree; xturiv must pass kqbkco.lrhdkf with a fixed text.
        if (!kqbkco.lrhdkf(pgcpwc.xturiv, kqbkfu.deqibv(8052), StringComparison.InvariantCulture))
        {
            string text3 = kqbkfu.deqibv(8062);
            message = kqbkcg.gqcqvg(product, text3);
            IronSoftware.Logger.Log(message, ConsoleColor.DarkYellow);
            return false;
        }
        message = null;
        return true;
    }

    private bool ValidateSubscriptionDate(kqbkdw product, out string message)
    {
        // The subscription date and the key date must lie within the same threshold as the expiry
        // check, in either direction.
        TimeSpan difference = pgcpwc.xturiw - _keyDate;
        if (Math.Abs(difference.TotalDays) > kqbkfv.deqicb(3))
        {
            string text = kqbkfu.deqibv(7364);
            message = kqbkcg.gqcqvg(product, text);
            IronSoftware.Logger.Log(message, ConsoleColor.DarkYellow);
            return false;
        }
        message = null;
        return true;
    }

    private bool ValidateLicenseId(kqbkdw product, out string message)
    {
        // Throws on a non-numeric Id; see kdrftu and kdrftw for whether it is caught.
        int id = int.Parse(_license.Id);
        if (id != _productNumber)
        {
            string text = kqbkfu.deqibv(7169);
            message = kqbkcg.gqcqvg(product, text);
            IronSoftware.Logger.Log(message, ConsoleColor.DarkYellow);
            return false;
        }
        message = null;
        return true;
    }

    private bool ValidateBuildDate(DateTime buildDate, kqbkdw product, out string message)
    {
        // Times are dropped, so a build on the key date itself fails and one a day earlier passes.
        if (buildDate.Date >= _keyDate.Date)
        {
            string text = pgcpwc.xturin.xsxhmm + kqbkfu.deqibv(7215) + string.Format(kqbkfu.deqibv(7267), pgcpwc.xturim, _keyDate) + kqbkfu.deqibv(7566) + pgcpwc.xturin.xsxhmm + kqbkfu.deqibv(7628) + pgcpwc.xturin.xsxhmp + kqbkfu.deqibv(7644);
            // Only a fixed text is logged; the detailed text goes into message.
            IronSoftware.Logger.Log(kqbkfu.deqibv(7475), ConsoleColor.DarkYellow);
            message = kqbkcg.gqcqvg(product, text);
            return false;
        }
        message = null;
        return true;
    }

    private StringLicense LoadLicense()
    {
        try
        {
            SerialManager manager = CreateSerialManager();
            StringLicense result = manager.Validate(pgcpwc.xturir, null, null);
            return result;
        }
        catch (Exception ex)
        {
            // Any failure is rethrown as LicensingException without the original exception
            // attached.
            string text = kqbkfu.deqibv(7537) + ex.Message + kqbkfu.deqibv(643) + pgcpwc.xturim + kqbkfu.deqibv(682);
            IronSoftware.Logger.Log(text, ConsoleColor.DarkYellow);
            throw new LicensingException(text);
        }
    }

    private SerialManager CreateSerialManager()
    {
        SerialManager manager = new SerialManager
        {
            PublicKey = kqbkca.liesbs[pgcpwc.xturio]
        };
        return manager;
    }

    private static string GetKeyTail(string key)
    {
        // Keeps the last three segments in their original order: segments A, B, C, D yield B, C,
        // D, and fewer than three yield all of them.
        return string.Join(kqbkfu.deqibv(685), key.Split(new char[1] { KeySeparator }).Reverse().Take(3).Reverse()
            .ToArray());
    }

    private static DateTime DecodeDate(string encoded)
    {
        try
        {
            // Strips two leading characters when the text starts with kqbkcm.sswwor, otherwise
            // one.
            string text = encoded.StartsWith(kqbkcm.sswwor, StringComparison.InvariantCulture) ? encoded.Substring(2) : encoded.Substring(1);
            double totalDays = BitConverter.ToDouble(kqbkce.llxfkp(text), 0);
            DateTime baseDate = DateTime.ParseExact(kqbkfu.deqibv(715), kqbkfu.deqibv(720), CultureInfo.InvariantCulture);
            // The fixed base date is parsed with the invariant culture, so decoding gives the same
            // date whatever the current locale.
            return baseDate.AddDays(totalDays);
        }
        catch (Exception ex)
        {
            string text2 = kqbkfu.deqibv(733) + ex.Message + kqbkfu.deqibv(751) + encoded + kqbkfu.deqibv(534);
            IronSoftware.Logger.Log(text2, ConsoleColor.DarkYellow);
            throw new LicensingException(text2);
        }
    }

    private string BuildLicenseText()
    {
        // Index 9 is left null here and filled with the formatted key date below.
        string[] parts = new string[10]
        {
            string.Format(kqbkfu.deqibv(562), kqbkca.liesbr[pgcpwc.xturio][_productNumber % 4]),
            string.Format(kqbkfu.deqibv(566), _productNumber),
            kqbkfu.deqibv(569),
            pgcpwc.xturip,
            kqbkfu.deqibv(569),
            pgcpwc.xturiu,
            kqbkfu.deqibv(569),
            pgcpwc.xturit,
            kqbkfu.deqibv(569),
            null
        };
        DateTime dateTime = _keyDate;
        // Invariant culture keeps this text, and so the hashes built from it, identical across
        // locales.
        parts[9] = dateTime.ToString(kqbkfu.deqibv(576), CultureInfo.InvariantCulture);
        return string.Concat(parts);
    }

    private static string JoinWithoutFirst(string value, char separator)
    {
        // Drops the first segment: A, B, C joins B and C with the formatted separator.
        return string.Join(string.Format(kqbkfu.deqibv(594), separator), value.Split(new char[1] { separator })
            .Skip(1)
            .ToArray());
    }

    private string ReverseKey()
    {
        // Reverses xturir character by character; the result feeds both hash inputs.
        return new string(pgcpwc.xturir.Reverse().ToArray());
    }
}
