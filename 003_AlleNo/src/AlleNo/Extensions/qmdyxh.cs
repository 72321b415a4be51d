/*
 * Validates a license against the configuration passed to the constructor. The constructor checks
 * the configuration through qmdzgh.ocgrys, reads the license record with a reader keyed by gsurhh,
 * decodes a release date from gsurhm and takes a numeric id from gsurhi; all later checks compare
 * against these three fields. arsmhq and arsmhs run an optional release-date check followed by a
 * chain of checks, stop at the first failure and turn any message into text through qmdzgn.cngdrm.
 * arsmhu and arsmhw return booleans only and compare keyed hashes of configuration strings against
 * stored values.
 */
using System;
using System.Globalization;
using System.Linq;
using Babel.Licensing;
using IronSoftware;
using IronSoftware.Exceptions;
using System.Text.RegularExpressions;

namespace AlleNo.Extensions
{
    internal class qmdyxh
    {
        /// <summary>
        /// Record returned by the reader's Validate call; its Id, Type and ExpireDate feed
        /// CheckLicenseId, CheckSignature and CheckExpiry.
        /// </summary>
        private readonly atu license;
        private readonly DateTime releaseDate;
        /// <summary>
        /// Always non-negative, because the regex in the constructor matches only digits and no
        /// sign; BuildLicenseText relies on this for its modulo index.
        /// </summary>
        private readonly int licenseNumber;

        public qmdzgt xmgnht;
        public qmdyxh(qmdzgt config)
        {
            string licenseId;

            xmgnht = config;

            // A failed configuration check throws before any field is set, so an instance never
            // exists with a half-read license.
            if (!qmdzgh.ocgrys(xmgnht.gsurhg, out string message))
            {
                throw new LicensingException(message ?? "License is invalid, please ensure: \r\n\t - LicenseKey is valid \r\n\t - Key is set before calling [Key] method \r\n example: License.LicenseKey = 'your-license-key'");
            }

            license = DeserializeLicense();

            releaseDate = GetReleaseDate(xmgnht.gsurhm);
            // Only the segment after the last dash counts: "AB-12X34" gives "12X34". With no dash
            // the whole string is used.
            licenseId = xmgnht.gsurhi.Split('-').Last();
            // Takes the first run of digits, so "12X34" yields 12. If there is no digit, Value is
            // empty and int.Parse throws FormatException; a run too long for int throws
            // OverflowException.
            licenseNumber = int.Parse(Regex.Match(licenseId, @"\d+").Value);
        }

        public bool arsmhq(qmdzia context, out string? message)
        {
            try
            {
                // When gsurhr is true the release-date check is skipped.
                if (!xmgnht.gsurhr)
                {
                    if (!CheckReleaseDate(xmgnht.gsurhg.rkqsee.Date, context, out message))
                    {
                        return false;
                    }
                }

                if (!arsmhr(context, out message))
                {
                    return false;
                }
            }
            catch (Exception ex)
            {
                string text;

                // A failed checksum is detected only by this phrase in the exception text; any
                // other exception, including a FormatException from CheckLicenseId, takes the
                // generic branch below.
                if (ex.Message.Contains("The cyclic redundancy check failed"))
                {
                    // The message shows the last three dash segments of gsurho so the user can
                    // recognise the expected key.
                    var key = GetKeyTail(xmgnht.gsurho);

                    text = @$"{xmgnht.gsurhg.rkqsef}
Tamper Detected! 

This could happen because:
    1) License details were changed
    2) License Key is NOT for this license {xmgnht.gsurhg.rkqsef}
    3) License Key is incorrect
    4) License Key is expired

Please ensure:
    1) License Key is the one ending with:
        ...{key}
    2) You can authenticate the License Key at {xmgnht.gsurhg.rkqseg}
                    ";
                    Logger.Log(@$"
License checksum failed! 

{ex.Message}
", ConsoleColor.DarkYellow);
                }
                else
                {
                    text = @$"
Tamper Detected! 

{ex.Message}
";
                    Logger.Log(text, ConsoleColor.DarkYellow);
                }
                message = qmdzgn.cngdrm(context, text);
                return false;
            }

            message = null;

            return true;
        }

        /// <summary>
        /// Checks run in order: id, system date, then expiry only when gsurhq is set; message comes
        /// from the first failing check, or is null on success.
        /// </summary>
        public bool arsmhr(qmdzia context, out string? message)
        {
            if (!CheckLicenseId(context, out message))
            {
                return false;
            }

            if (!CheckSystemDate(context, out message))
            {
                return false;
            }

            if (xmgnht.gsurhq)
            {
                if (!CheckExpiry(context, out message))
                {
                    return false;
                }
            }

            message = null;

            return true;
        }

        /// <summary>
        /// Unlike arsmhq, only anb is caught here; any other exception raised by the checks
        /// propagates to the caller.
        /// </summary>
        public bool arsmhs(qmdzia context, out string? message)
        {
            try
            {
                if (!xmgnht.gsurhr)
                {
                    if (!CheckReleaseDate(xmgnht.gsurhg.rkqsee.Date, context, out message))
                    {
                        return false;
                    }
                }

                if (!arsmht(context, out message))
                {
                    return false;
                }
            }
            catch (anb timeoutException)
            {
                string text;
                if (timeoutException.Message.Contains("Failed to reach the License server in"))
                {
                    text = @$"
The license Server is down for maintenance. Please check the status of the license server and try again later.

Please ensure:
    1) License Key is from {xmgnht.gsurhg.rkqsef}
    2) You have internet access to {xmgnht.gsurhp}
    3) Your license is in Online mode at {xmgnht.gsurhg.rkqseg}
    4) Your IronPython is daily build: 2023.4.3+ or weekly build 2023.4.4+
    5) Try increasing the timeout value in the License.CallServerTimeout property
                    ";
                }
                else
                {
                    text = "License Server Timeout! lisense server status";
                    Logger.Log(text, ConsoleColor.DarkYellow);
                }
                message = qmdzgn.cngdrm(context, text);
                return false;
            }

            message = null;

            return true;
        }

        /// <summary>
        /// Same chain as arsmhr with CheckSignature inserted after the id check.
        /// </summary>
        public bool arsmht(qmdzia context, out string? message)
        {
            if (!CheckLicenseId(context, out message))
            {
                return false;
            }

            if (!CheckSignature(context, out message))
            {
                return false;
            }

            if (!CheckSystemDate(context, out message))
            {
                return false;
            }

            if (xmgnht.gsurhq)
            {
                if (!CheckExpiry(context, out message))
                {
                    return false;
                }
            }

            message = null;

            return true;
        }

        public bool arsmhu(DateTime date, qmdzia context)
        {
            if (!xmgnht.gsurhr)
            {
                // The failure text is discarded; this overload reports only true or false.
                if (CheckReleaseDate(date, context, out var text))
                {
                    return arsmhv();
                }

                return false;
            }

            return arsmhv();
        }

        /// <summary>
        /// The key hash is checked first and the digest is computed only when it matches.
        /// </summary>
        public bool arsmhv()
        {
            if (VerifyKeyHash())
            {
                return VerifyDigest();
            }

            return false;
        }

        public bool arsmhw(DateTime date, qmdzia context)
        {
            if (!xmgnht.gsurhr)
            {
                if (CheckReleaseDate(date, context, out var text))
                {
                    return arsmhx();
                }

                return false;
            }

            return arsmhx();
        }

        /// <summary>
        /// Returns true only when the key hash matches and IsLicenseTextChanged reports a
        /// difference.
        /// </summary>
        public bool arsmhx()
        {
            if (VerifyKeyHash())
            {
                return IsLicenseTextChanged();
            }

            return false;
        }

        /// <summary>
        /// True when the hash of the rebuilt license text differs from the stored gsurhj.
        /// </summary>
        private bool IsLicenseTextChanged()
        {
            string t = BuildLicenseText();

            var y = qmdzgo.byfqwk(t);

            return xmgnht.gsurhj != y;
        }
        private bool VerifyDigest()
        {
            string idHash;
            bool signatureState;
            int licenseId;
            // The last part of gsurho drops its first segment, which VerifyKeyHash compares
            // separately, so the two checks together cover the whole of gsurho.
            var t = xmgnht.gsurhh + "-" + xmgnht.gsurhi + "-" + xmgnht.gsurhj + "-" + ReverseKey() + "-" + xmgnht.gsurhm + "-" + xmgnht.gsurhn + "-" + JoinAfterFirst(xmgnht.gsurho, '-');

            licenseId = licenseNumber;

            // Format "D" writes plain decimal digits, so 42 becomes "42" before being combined
            // with the key table entry for gsurhh.
            idHash = qmdzgo.byfqwm(licenseId.ToString("D"), qmdzgh.wwvmkg[xmgnht.gsurhh]);

            var digest = qmdzgo.byfqwk(t + idHash);

            // The digest of the joined fields plus the id hash must equal gsurhl for the license
            // to pass.
            return signatureState = xmgnht.gsurhl == digest;
        }

        private bool CheckSignature(qmdzia context, out string? message)
        {
            var text = BuildLicenseText();
            string digest;

            digest = qmdzgo.byfqwk(text);

            string signature;

            // The signature is derived from a digest of BuildLicenseText and compared with the
            // record's Type, so any change to licenseNumber, gsurhi, gsurhn, gsurhm or releaseDate
            // makes it differ.
            signature = qmdzgo.byfqwn(digest, qmdzgh.wwvmkg[xmgnht.gsurhh]);

            if (signature != license.Type)
            {
                string text2 = @"
Signature mismatch! 

This could happen because:
    1) License details were changed 
    2) License Key is NOT for this license
    3) License Key is incorrect
    4) License Key is expired

Please ensure:
    1) License Key is from the licensed product
    2) You can authenticate the License Key
";

                message = qmdzgn.cngdrm(context, text2);

                return false;
            }

            message = null;

            return true;
        }

        private bool VerifyKeyHash()
        {
            // Unlike VerifyDigest, this text includes gsurhl itself, so the first segment of
            // gsurho also covers the stored digest.
            var text = xmgnht.gsurhh + "-" + xmgnht.gsurhi + "-" + xmgnht.gsurhj + "-" + ReverseKey() + "-" + xmgnht.gsurhl + "-" + xmgnht.gsurhm + "-" + xmgnht.gsurhn;

            var y = qmdzgo.byfqwo(text, qmdzgh.wwvmkg[xmgnht.gsurhh]);
            // Only the part of gsurho before its first dash is compared; with no dash the whole
            // string is used.
            return y == xmgnht.gsurho.Split('-')[0];
        }

        private bool CheckExpiry(qmdzia context, out string? message)
        {
            // A record with no expiry date is treated as expired.
            if (license.ExpireDate == null)
            {
                string text = @"
The License Key has Expired.

An expired license cannot be used with this version of IronPython.
";
                {
                    message = qmdzgn.cngdrm(context, text);
                    Logger.Log(message, ConsoleColor.DarkYellow);
                }

                return false;
            }

            var timeLeft = license.ExpireDate - releaseDate;

            // Fails when expiry and release date lie more than 30 days apart in either direction:
            // 45 days fails, exactly 30 passes.
            if (Math.Abs(timeLeft.Value.TotalDays) > 30)
            {
                string text = @$"
The summer is too hot... Someone is trying to mess with the system date. :)

License not applied.

";
                {
                    message = qmdzgn.cngdrm(context, text);
                    Logger.Log(message, ConsoleColor.DarkYellow);
                }

                return false;
            }

            // Fails whenever qmdzgv.gpmdcf returns false for gsurho and "TRIAL".
            if (!qmdzgv.gpmdcf(xmgnht.gsurho, "TRIAL", StringComparison.InvariantCulture))
            {
                string text2 = $@"
 This is a Trial Version.
";
                message = qmdzgn.cngdrm(context, text2);

                Logger.Log(message, ConsoleColor.DarkYellow);

                return false;
            }

            message = null;

            return true;
        }

        private bool CheckSystemDate(qmdzia context, out string? message)
        {
            string text2 = null;

            // gsurhp is compared with the decoded release date, not with the machine clock; 31
            // days apart in either direction fails.
            var timespan = xmgnht.gsurhp - releaseDate;

            if (Math.Abs(timespan.TotalDays) > 30)
            {
                text2 = @"
Your system date is incorrect. License will be non-functional.";

                message = qmdzgn.cngdrm(context, text2);

                Logger.Log(message, ConsoleColor.DarkYellow);

                return false;
            }

            message = null;

            return true;
        }

        private bool CheckLicenseId(qmdzia context, out string? message)
        {
            string text2 = null;

            // license.Id must be numeric; otherwise int.Parse throws here instead of returning a
            // message.
            var licenseId = int.Parse(license.Id);

            if (licenseId != licenseNumber)
            {
                var text = @"
The License Id's not match
    1) License Key is from another product
    2) License Key is incorrect
    3) License Key is expired
";
                {
                    text2 = text;
                    message = qmdzgn.cngdrm(context, text2);
                }

                Logger.Log(message, ConsoleColor.DarkYellow);

                return false;
            }

            message = null;

            return true;
        }

        private bool CheckReleaseDate(DateTime date, qmdzia context, out string? message)
        {
            // Only the date parts are compared, and an equal date also fails: the check passes
            // only when the given date is strictly before the release date.
            if (date.Date >= releaseDate.Date)
            {
                var text = @$"{xmgnht.gsurhg.rkqsef}
System date is too old.
    1) For offline license verification, please ensure IronPython assemblies are no older than the {xmgnht.gsurhf} ({releaseDate}) License Key.
    2) System clock has changed to an invalid time, please set clock correctly.
    3) No Obligation Trials are available! {xmgnht.gsurhg.rkqsef}
    4) License can be switched to {xmgnht.gsurhg.rkqsei} mode for client facing applications.
";
                {
                    message = qmdzgn.cngdrm(context, text);
                    Logger.Log("IronPython License: System date is too old.", ConsoleColor.DarkYellow);
                }

                return false;
            }

            message = null;

            return true;
        }

        private atu DeserializeLicense()
        {
            try
            {
                var reader = CreateLicenseReader();

                // Any exception from reading or validating gsurhk is logged and rethrown as
                // LicensingException, so the constructor fails with that type.
                var output = reader.Validate(xmgnht.gsurhk, null, null);

                return output;
            }
            catch (Exception ex)
            {
                var text = "DeserializeLicense: " + ex.Message + "; LicenseBytes: " + xmgnht.gsurhf + "; Stack: ";
                Logger.Log(text, ConsoleColor.DarkYellow);
                throw new LicensingException(text);
            }
        }

        private att CreateLicenseReader()
        {
            var reader = new att
            {
                PublicKey = qmdzgh.wwvmkh[xmgnht.gsurhh]
            };
            return reader;
        }

        private static string GetKeyTail(string key)
        {
            // Keeps the last three dash segments in their original order: "A-B-C-D-E" gives
            // "C-D-E"; a key with fewer segments is returned whole.
            return string.Join("-", (from x in key.Split('-').Reverse().Take(3).Reverse()
                                     select x).ToArray());
        }

        private static DateTime GetReleaseDate(string rawDate)
        {
            DateTime d = default;
            try
            {
                // Drops two leading characters when the input starts with qmdzgt.qgblha, otherwise
                // one; an empty string throws here and is wrapped below.
                string input = rawDate.StartsWith(qmdzgt.qgblha, StringComparison.InvariantCulture) ? rawDate.Substring(2) : rawDate.Substring(1);
                string s = input;

                d = DateTime.ParseExact("2000-01-01", "yyyy-MM-dd", CultureInfo.InvariantCulture);

                // The first eight decoded bytes are read as a double; fewer than eight bytes
                // throws and is wrapped as LicensingException.
                double num = BitConverter.ToDouble(qmdzgl.lukeqx(s), 0);

                var dateTime = d;

                // The double counts days after the fixed base day, with fractions allowed: 1.5
                // gives midday of the second day after the base.
                var releaseDate = dateTime.AddDays(num);

                d = releaseDate;

                return d;
            }
            catch (Exception ex)
            {
                var text = "GetReleaseDate: " + ex.Message + "; DateRaw: " + rawDate + "; Stack: ";
                Logger.Log(text, ConsoleColor.DarkYellow);
                throw new LicensingException(text);
            }
        }

        private string BuildLicenseText()
        {
            // string.Format("{{{0}}}", v) wraps a value in braces, so licenseNumber 42 gives
            // "{42}", and 42 % 4 picks index 2 of the key table entry; the modulo keeps the index
            // within 0 to 3.
            string t = "LicenseId-" + string.Format("{{{0}}}", qmdzgh.wwvmkg[xmgnht.gsurhh][licenseNumber % 4]) + "-" + string.Format("{{{0}}}", licenseNumber) + "-" + "-" + xmgnht.gsurhi + "-" + "-" + xmgnht.gsurhn + "-" + "-" + xmgnht.gsurhm + "-" + "-" + releaseDate.ToString("yyyymm", CultureInfo.InvariantCulture);

            return t;
        }
        private static string JoinAfterFirst(string value, char separator)
        {
            // Drops the first segment and joins the rest with the separator wrapped in braces:
            // "a-b-c" gives "b{-}c", and a value with no separator gives an empty string.
            return string.Join(string.Format("{{{0}}}", separator), (from a in value.Split(separator)
                                                                  select a).Skip(1).ToArray());
        }

        /// <summary>
        /// Reverses the characters of gsurhk, so "abc" becomes "cba"; both VerifyDigest and
        /// VerifyKeyHash hash this reversed form.
        /// </summary>
        private string ReverseKey()
        {
            return new string((from x in xmgnht.gsurhk.ToArray()
                               select x).Reverse().ToArray());
        }
    }
}
