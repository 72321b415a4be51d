/*
 * Validates a serial license described by a trjkyj settings object. The constructor checks a
 * license file through trjkxz.gbxcaf, validates the serial swknrc with a SerialManager whose
 * public key is chosen by swknqz, reads a four-digit year from swknra, and decodes the expiry date
 * from swknre. The public fkceh* methods then combine private checks: an optional offline expiry
 * test against a given date, the license Id against that year, host and license dates within three
 * days of the decoded expiry, a checksum over the key fields, and hashes built by trjkye. The
 * checks that return a message set it to null on success, and each sequence stops at the first
 * failure.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using Babel.Licensing;
using IronSoftware;
using IronSoftware.Exceptions;

namespace AlleNo.Extensions
{
    internal class trjkoz
    {
        /// <summary>
        /// Result of validating swknrc in LoadLicense; its Id, Type and ExpireDate are later
        /// compared with values derived from the settings.
        /// </summary>
        private readonly StringLicense license;
        /// <summary>
        /// Decoded from swknre as a day count since 1970-01-01; the reference point for the expiry
        /// test and for both three-day date comparisons.
        /// </summary>
        private readonly DateTime expiryDate;
        /// <summary>
        /// First run of four digits in the last dash segment of swknra, e.g. a last segment of
        /// X2025Y gives 2025; it must equal the license Id and also picks a character in
        /// BuildKeyString.
        /// </summary>
        private readonly int keyYear;
        public trjkyj khocip;

        public trjkoz(trjkyj settings)
        {
            string text;
            khocip = settings;
            // The file check runs before any parsing; on failure it throws with the returned text,
            // or with a fixed text when that is null.
            if (!trjkxz.gbxcaf(khocip.swknqy.vmbhao, out text))
            {
                throw new LicensingException(text ?? "License file failure");
            }
            // LoadLicense throws LicensingException when validation fails, so the remaining fields
            // are never set in that case.
            license = LoadLicense();
            string x = khocip.swknra;
            char[] array = new char[1] { '-' };
            text = x.Split(array).Last();
            // When no four-digit run exists, Match.Value is empty and int.Parse throws, aborting
            // construction.
            keyYear = int.Parse(Regex.Match(text, "[0-9]{4}").Value);
            expiryDate = DecodeDate(khocip.swknre);
        }

        /// <summary>
        /// Skips the offline expiry test when swknrj is set; otherwise the vmbhan date must fall
        /// before the expiry. It then runs fkcehh. Any exception becomes a false result; one whose
        /// message names RSA_public_decrypt() yields a message built from vmbhao, vmbhap and the
        /// last three dash segments of swknrg.
        /// </summary>
        public bool fkcehg(out string message)
        {
            message = null;
            try
            {
                if (!khocip.swknrj && !CheckNotExpired(khocip.swknqy.vmbhan.Date, out message))
                {
                    return false;
                }
                if (!fkcehh(out message))
                {
                    return false;
                }
            }
            catch (Exception ex)
            {
                if (!ex.Message.Contains("RSA_public_decrypt()"))
                {
                    message = "License validation exception (" + ex.Message + ")";
                    Logger.Log(message, ConsoleColor.DarkYellow);
                    return false;
                }
                string text = LastSegments(khocip.swknrg);
                message = khocip.swknqy.vmbhao + "~! Email " + khocip.swknqy.vmbhao + " - " + text + "; support@contoso.example Expires: " + khocip.swknqy.vmbhap + " >";
                Logger.Log("License validation exception (" + ex.Message + ")", ConsoleColor.DarkYellow);
                return false;
            }
            message = null;
            return true;
        }

        /// <summary>
        /// Requires the license Id to equal keyYear and swknrh to lie within three days of the
        /// decoded expiry; the comparison against the license's own expiry is skipped when swknri
        /// is set.
        /// </summary>
        public bool fkcehh(out string message)
        {
            if (!CheckLicenseId(out message))
            {
                return false;
            }
            if (!CheckHostDate(out message))
            {
                return false;
            }
            if (!khocip.swknri && !CheckExpiryDate(out message))
            {
                return false;
            }
            message = null;
            return true;
        }

        /// <summary>
        /// Same shape as fkcehg, but runs fkcehj, which adds the license type check, and catches
        /// only BabelLicenseException, so other exceptions propagate to the caller. A signature
        /// mismatch gets a detailed rejection text; any other licensing exception gets a generic
        /// one.
        /// </summary>
        public bool fkcehi(out string message)
        {
            message = null;
            try
            {
                if (!khocip.swknrj && !CheckNotExpired(khocip.swknqy.vmbhan.Date, out message))
                {
                    return false;
                }
                if (!fkcehj(out message))
                {
                    return false;
                }
            }
            catch (BabelLicenseException ex)
            {
                if (ex.Message.Contains("Signature does not match with hash"))
                {
                    message = "License File Rejected <" + khocip.swknqy.vmbhao + "; " + string.Format("HOSTPRODUCTID({0})", khocip.swknrh) + "; LicenseKey Expires: " + khocip.swknqy.vmbhap + "; Your LicenseKey may revoked> Contoso Labs>";
                    return false;
                }
                message = "Licensing issue";
                return false;
            }
            message = null;
            return true;
        }

        public bool fkcehj(out string message)
        {
            if (!CheckLicenseId(out message))
            {
                return false;
            }
            if (!CheckLicenseType(out message))
            {
                return false;
            }
            if (!CheckHostDate(out message))
            {
                return false;
            }
            if (!khocip.swknri && !CheckExpiryDate(out message))
            {
                return false;
            }
            message = null;
            return true;
        }

        /// <summary>
        /// Returns false when swknrj is unset and the date is on or after the expiry; otherwise
        /// returns the combined checksum and signature result.
        /// </summary>
        public bool fkcehk(DateTime date)
        {
            if (khocip.swknrj || CheckNotExpired(date, out var _))
            {
                return fkcehl();
            }
            return false;
        }

        /// <summary>
        /// The checksum runs first, so the signature hash is computed only when the checksum
        /// matches.
        /// </summary>
        public bool fkcehl()
        {
            if (!VerifyKeyChecksum())
            {
                return false;
            }
            return VerifySignature();
        }

        /// <summary>
        /// Same date gate as fkcehk, followed by fkcehn instead of fkcehl.
        /// </summary>
        public bool fkcehm(DateTime date)
        {
            if (khocip.swknrj || CheckNotExpired(date, out var _))
            {
                return fkcehn();
            }
            return false;
        }

        /// <summary>
        /// After a matching checksum, returns true only when the hash rebuilt by BuildKeyString
        /// differs from swknrb.
        /// </summary>
        public bool fkcehn()
        {
            if (!VerifyKeyChecksum())
            {
                return false;
            }
            return HasChangedKeyHash();
        }

        private bool HasChangedKeyHash()
        {
            string s = BuildKeyString();
            string value = trjkye.nlfpth(s);
            return khocip.swknrb != value;
        }

        private bool VerifySignature()
        {
            // Joins the settings fields with swknrc reversed and with swknrg minus its first
            // segment, which holds the checksum. It then appends a value derived from keyYear and
            // the mncjcu entry, hashes the result, and compares that hash with swknrd.
            string text = khocip.swknqz + "-" + khocip.swknra + "-" + khocip.swknrb + "-" + ReverseKey() + "_" + khocip.swknre + "-" + khocip.swknrf + "-" + SkipFirstSegment(khocip.swknrg, '-');
            int num = keyYear;
            string text2 = trjkye.nlfptj(num.ToString("yyyy"), trjkxz.mncjcu[khocip.swknqz]);
            string text3 = trjkye.nlfpth(text + text2);
            return khocip.swknrd == text3;
        }

        /// <summary>
        /// The Type stored in the validated serial must equal a value derived from the
        /// BuildKeyString hash and the mncjcu entry for swknqz, which ties the serial to the other
        /// key fields.
        /// </summary>
        private bool CheckLicenseType(out string message)
        {
            string s = BuildKeyString();
            string hash = trjkye.nlfpth(s);
            string text = trjkye.nlfptk(hash, trjkxz.mncjcu[khocip.swknqz]);
            if (text != license.Type)
            {
                message = "This license file is tampered by unknown user. support@contoso.example";
                return false;
            }
            message = null;
            return true;
        }

        private bool VerifyKeyChecksum()
        {
            // The pipe-joined fields include swknrd, so the signature expected by VerifySignature
            // is also covered by this checksum; the result must equal the first dash segment of
            // swknrg.
            string s = khocip.swknqz + "|" + khocip.swknra + "|" + khocip.swknrb + "|" + ReverseKey() + "|" + khocip.swknrd + "|" + khocip.swknre + "|" + khocip.swknrf;
            string text = trjkye.nlfptl(s, trjkxz.mncjcu[khocip.swknqz]);
            string text2 = text;
            char[] array = new char[1] { '-' };
            return text2 == khocip.swknrg.Split(array)[0];
        }

        /// <summary>
        /// A license without an expiry date fails here. Otherwise its expiry must lie within three
        /// days of the decoded date, so 2025-01-01 against 2025-01-05 fails at four days. Finally,
        /// swknrg must pass trjkyl.bqmpdn with the _lightvalidation text.
        /// </summary>
        private bool CheckExpiryDate(out string message)
        {
            if (!license.ExpireDate.HasValue)
            {
                message = "License key is perpetual";
                Logger.Log(message, ConsoleColor.DarkYellow);
                return false;
            }
            TimeSpan? timeSpan = license.ExpireDate - expiryDate;
            TimeSpan value = timeSpan.Value;
            if (Math.Abs(value.TotalDays) > 3.0)
            {
                message = "License Dates have been Tampered";
                Logger.Log(message, ConsoleColor.DarkYellow);
                return false;
            }
            if (!trjkyl.bqmpdn(khocip.swknrg, "_lightvalidation", StringComparison.InvariantCulture))
            {
                message = "License key requires full validation";
                Logger.Log(message, ConsoleColor.DarkYellow);
                return false;
            }
            message = null;
            return true;
        }

        private bool CheckHostDate(out string message)
        {
            // The absolute difference is used, so being more than three days early or late both
            // fail.
            TimeSpan timeSpan = khocip.swknrh - expiryDate;
            if (Math.Abs(timeSpan.TotalDays) > 3.0)
            {
                message = "License Dates have been Tampered";
                Logger.Log(message, ConsoleColor.DarkYellow);
                return false;
            }
            message = null;
            return true;
        }

        private bool CheckLicenseId(out string message)
        {
            // int.Parse throws on a non-numeric Id; inside fkcehg that exception becomes a false
            // result.
            int num = int.Parse(license.Id);
            if (num != keyYear)
            {
                message = "Your license file may contain error. support@contoso.example";
                Logger.Log(message, ConsoleColor.DarkYellow);
                return false;
            }
            message = null;
            return true;
        }

        private bool CheckNotExpired(DateTime date, out string message)
        {
            // Compares whole days, so any time on the expiry day itself already counts as expired.
            if (date.Date >= expiryDate.Date)
            {
                message = khocip.swknqy.vmbhao + ": Offline license key has expired. Online License validation is not required for current date of use. " + string.Format("issue caused by HOST_DATE_EXPIRE {0} - {1}", khocip.swknqx, expiryDate) + "; Support " + khocip.swknqy.vmbhao + " " + khocip.swknqy.vmbhar + ";  support@contoso.example";
                Logger.Log("Offline license key has expired", ConsoleColor.DarkYellow);
                return false;
            }
            message = null;
            return true;
        }

        private StringLicense LoadLicense()
        {
            try
            {
                SerialManager serialManager = CreateSerialManager();
                // Any exception, including a rejected serial, is logged and rethrown as
                // LicensingException.
                StringLicense stringLicense = serialManager.Validate(khocip.swknrc, null, null);

                return stringLicense;
            }
            catch (Exception ex)
            {
                string text = "Licensing failure. Check (" + ex.Message + ") trying to resetup the license, Please check your key closely or email " + khocip.swknqx + " for further assistance";
                Logger.Log(text, ConsoleColor.DarkYellow);
                throw new LicensingException(text);
            }
        }

        private SerialManager CreateSerialManager()
        {
            // The public key comes from trjkxz.mncjcv, using the same swknqz key that selects
            // mncjcu entries elsewhere.
            SerialManager result = new SerialManager
            {
                PublicKey = trjkxz.mncjcv[khocip.swknqz]
            };
            return result;
        }

        /// <summary>
        /// For example, a-b-c-d-e gives c-d-e; a value with fewer than three segments is returned
        /// unchanged.
        /// </summary>
        private static string LastSegments(string value)
        {
            return string.Join("-", value.Split('-').Reverse().Take(3)
                .Reverse()
                .ToArray());
        }

        private static DateTime DecodeDate(string value)
        {
            try
            {
                // Strips a two-character prefix when the value starts with trjkyj.hfejlq,
                // otherwise one character. trjkyc.pefnkp turns the rest into bytes, whose first
                // eight are read as a double day count, so fractional days carry a time of day.
                // Any failure, such as too few bytes, is logged and rethrown.
                string text = value.StartsWith(trjkyj.hfejlq, StringComparison.InvariantCulture) ? value.Substring(2) : value.Substring(1);
                double num = BitConverter.ToDouble(trjkyc.pefnkp(text), 0);
                DateTime d = DateTime.ParseExact("1970-01-01", "yyyy-MM-dd", CultureInfo.InvariantCulture);
                DateTime result = d.AddDays(num);
                return result;
            }
            catch (Exception ex)
            {
                string text = "License Date Expired < Exception: (" + ex.Message + ") Provided DateTime: " + value + " > try updating the package, Please Contact support@contoso.example";
                Logger.Log(text, ConsoleColor.DarkYellow);
                throw new LicensingException(text);
            }
        }

        private string BuildKeyString()
        {
            // Builds the character of the mncjcu entry at keyYear % 4 followed by the year, then
            // swknra, swknrf, swknre and the expiry as yyyy-MM-dd, each joined by a dash; for
            // example, a keyYear of 2025 picks index 1.
            string[] obj = new string[10]
            {
            $"{trjkxz.mncjcu[khocip.swknqz][keyYear % 4]}",
            $"{keyYear}",
            "-",
            khocip.swknra,
            "-",
            khocip.swknrf,
            "-",
            khocip.swknre,
            "-",
            null
            };
            DateTime dateTime = expiryDate;
            obj[9] = dateTime.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture);
            return string.Concat(obj);
        }

        private static string SkipFirstSegment(string value, char separatorChar)
        {
            string separator = string.Format("{0}", separatorChar);
            string text = value;
            char[] separator2 = new char[1] { separatorChar };
            // For example, a-b-c with '-' gives b-c; a value without the separator gives an empty
            // string.
            return string.Join(separator, text.Split(separator2).Skip(1).ToArray());
        }

        private string ReverseKey()
        {
            // Reverses swknrc character by character; used by both the checksum and the signature
            // strings.
            return new string(khocip.swknrc.Reverse().ToArray());
        }
    }
}
