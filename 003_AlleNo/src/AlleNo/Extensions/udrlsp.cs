/*
 * Checks a licence described by a udrmca argument object against a Babel StringLicense and against
 * signatures computed from its fields. The constructor validates up front and throws
 * LicensingException when it cannot parse the licence key or the licence date. It sets the three
 * readonly fields, which every later check reads. The public entry points chain private checks:
 * build date before licence date, product id match, three-day date tolerances, optional expiry,
 * and signature comparisons built with udrmbv helpers. Each check returns false with an out
 * message on the first failure, and most failures are logged in dark yellow.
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
    internal class udrlsp
    {
        /// <summary>
        /// Parsed from kgrouc by GetStringLicense; read by the product id, type signature and
        /// expiry checks.
        /// </summary>
        readonly StringLicense license;
        /// <summary>
        /// Decoded from kgroue; the reference date for every date check, and also formatted into
        /// the last part of GetHostName.
        /// </summary>
        readonly DateTime licenseDate;
        /// <summary>
        /// Digits matched by the regex in the last dash-separated segment of kgroua; feeds the id
        /// check, the subscription signature and the index used in GetHostName.
        /// </summary>
        readonly Int32 productId;
        public udrmca Arguments;

        /// <summary>
        /// The steps run in a fixed order: validate kgroty.ukumnm, then parse the licence, then the
        /// product id, then the date. A failure at any step throws, so no half-built instance
        /// exists.
        /// </summary>
        public udrlsp(udrmca args)
        {
            Arguments = args;
            if (!udrmbp.pqpsjv(Arguments.kgroty.ukumnm, out string error))
            {
                // Falls back to a fixed message when the validator gives no error text.
                throw new LicensingException(error ?? udrmer.kmpgxr(42100));
            }
            license = GetStringLicense();
            // With "A-B-123" the segment is "123"; with no dash the whole string is used.
            string customerNumber = Arguments.kgroua.Split('-').Last();
            // If the pattern finds no digits, Int32.Parse throws, and that exception leaves the
            // constructor unwrapped.
            productId = Int32.Parse(Regex.Match(customerNumber, udrmer.kmpgxr(42050)).Value);
            licenseDate = DecodeDateTimeFromLong(Arguments.kgroue);
        }

        /// <summary>
        /// When kgrouj is true the build-date check is skipped. Any exception from the checks
        /// becomes a false result with a logged message instead of propagating.
        /// </summary>
        public bool IsValidLicense(out string message)
        {
            try
            {
                if (!Arguments.kgrouj)
                {
                    if (!CheckBuildDateBeforeLicenseDate(Arguments.kgroty.ukumnl.Date, out message))
                    {
                        return false;
                    }
                }

                if (!CheckLicenseOffline(out message))
                {
                    return false;
                }
            }
            catch (Exception ex)
            {
                // Exceptions whose message contains this fixed text get a message that names the
                // DLL taken from the last segments of kgroug; all others echo the exception text.
                if (ex.Message.Contains(udrmer.kmpgxr(42063)))
                {
                    var dllName = GetDllName(Arguments.kgroug);

                    message = $"{Arguments.kgroty.ukumnm}{udrmer.kmpgxr(42167)}{Arguments.kgroty.ukumnm}{udrmer.kmpgxr(42118)}{dllName}{udrmer.kmpgxr(42214)}{Arguments.kgroty.ukumnn}{udrmer.kmpgxr(42198)}";
                    Logger.Log($"{udrmer.kmpgxr(42866)}{ex.Message}{udrmer.kmpgxr(42847)}", ConsoleColor.DarkYellow);
                }
                else
                {
                    message = $"{udrmer.kmpgxr(42845)}{ex.Message}{udrmer.kmpgxr(42847)}";
                    Logger.Log(message, ConsoleColor.DarkYellow);
                }

                return false;
            }

            message = null;
            return true;
        }

        /// <summary>
        /// Checks run in this order: product id, then licence date, then expiry only when kgroui is
        /// set. The first failing check's message is returned.
        /// </summary>
        public bool CheckLicenseOffline(out string message)
        {
            if (!CheckLicenseIsForIronXL(out message))
            {
                return false;
            }

            if (!CheckLicenseIsEnabledForFullTimePerpetual(out message))
            {
                return false;
            }

            if (Arguments.kgroui)
            {
                if (!CheckLicenseExpiry(out message))
                {
                    return false;
                }
            }

            message = null;
            return true;
        }

        /// <summary>
        /// Mirrors IsValidLicense but runs the stricter chain and catches only
        /// BabelLicenseException, so other exceptions, such as a FormatException from the id parse,
        /// reach the caller.
        /// </summary>
        public bool IsValidProLicense(out string message)
        {
            try
            {
                if (!Arguments.kgrouj)
                {
                    if (!CheckBuildDateBeforeLicenseDate(Arguments.kgroty.ukumnl.Date, out message))
                    {
                        return false;
                    }
                }

                if (!CheckLicenseOfflineForIronXlPro(out message))
                {
                    return false;
                }
            }
            catch (BabelLicenseException ex)
            {
                if (ex.Message.Contains(udrmer.kmpgxr(43006)))
                {
                    message = $"{udrmer.kmpgxr(42980)}{Arguments.kgroty.ukumnm}{udrmer.kmpgxr(42973)}{string.Format(udrmer.kmpgxr(42554), Arguments.kgrouh)}{udrmer.kmpgxr(42537)}{Arguments.kgroty.ukumnn}{udrmer.kmpgxr(42514)}";
                    return false;
                }

                message = udrmer.kmpgxr(42604);
                return false;
            }

            message = null;
            return true;
        }

        /// <summary>
        /// Adds the licence type signature check between the product id and date checks; otherwise
        /// the same as CheckLicenseOffline.
        /// </summary>
        public bool CheckLicenseOfflineForIronXlPro(out string message)
        {
            if (!CheckLicenseIsForIronXL(out message))
            {
                return false;
            }

            if (!CheckLicenseTypeSignature(out message))
            {
                return false;
            }

            if (!CheckLicenseIsEnabledForFullTimePerpetual(out message))
            {
                return false;
            }

            if (Arguments.kgroui)
            {
                if (!CheckLicenseExpiry(out message))
                {
                    return false;
                }
            }

            message = null;
            return true;
        }

        /// <summary>
        /// Compares the supplied compileTime rather than kgroty.ukumnl. The build-date message is
        /// discarded, so callers only get a bool.
        /// </summary>
        public bool IsValidTortaNor(DateTime compileTime)
        {
            if (!Arguments.kgrouj)
            {
                if (CheckBuildDateBeforeLicenseDate(compileTime, out string message))
                {
                    return CheckLicenseIsEnabledForIronProRedist();
                }

                return false;
            }

            return CheckLicenseIsEnabledForIronProRedist();
        }

        /// <summary>
        /// Both the general signature and the subscription signature must match.
        /// </summary>
        public bool CheckLicenseIsEnabledForIronProRedist()
        {
            if (IsLicenseSignatureValid())
            {
                return CheckLicenseIsEnabledForIronProWithSubscription();
            }

            return false;
        }

        /// <summary>
        /// Same shape as IsValidTortaNor, but the final test is the hash comparison in
        /// CheckLicenseIsEnabledForIronRedist.
        /// </summary>
        public bool IsValidIronRedistLicense(DateTime compileTime)
        {
            if (!Arguments.kgrouj)
            {
                if (CheckBuildDateBeforeLicenseDate(compileTime, out string message))
                {
                    return CheckLicenseIsEnabledForIronRedist();
                }

                return false;
            }

            return CheckLicenseIsEnabledForIronRedist();
        }

        public bool CheckLicenseIsEnabledForIronRedist()
        {
            if (IsLicenseSignatureValid())
            {
                return IsHostNameHashDifferent();
            }

            return false;
        }

        /// <summary>
        /// Returns true when kgroub does not equal the hash of the string built by GetHostName.
        /// That string is made from licence fields, not from the machine.
        /// </summary>
        private bool IsHostNameHashDifferent()
        {
            string hostName = GetHostName();
            string hash = udrmbv.rdkrsi(hostName);
            return Arguments.kgroub != hash;
        }

        /// <summary>
        /// Joins the fields in a fixed order with fixed separators, appends productId transformed
        /// by rdkrsk under the key chosen by kgrotz, hashes the result, and compares it to kgroud.
        /// Reordering any part changes the hash.
        /// </summary>
        private bool CheckLicenseIsEnabledForIronProWithSubscription()
        {
            string message = $"{Arguments.kgrotz}{udrmer.kmpgxr(42624)}{Arguments.kgroua}{udrmer.kmpgxr(42624)}{Arguments.kgroub}{udrmer.kmpgxr(42624)}{GetReversedLicenseKey()}{udrmer.kmpgxr(42628)}{Arguments.kgroue}{udrmer.kmpgxr(42624)}{Arguments.kgrouf}{udrmer.kmpgxr(42624)}{RemoveFirstPartBeforeSpecificChar(Arguments.kgroug, '-')}";
            int id = productId;
            string encryptedId = udrmbv.rdkrsk(id.ToString(udrmer.kmpgxr(42737)), udrmbp.dwbjad[Arguments.kgrotz]);
            string signature = udrmbv.rdkrsi(message + encryptedId);
            return Arguments.kgroud == signature;
        }

        /// <summary>
        /// license.Type must equal the GetHostName hash transformed by rdkrsl under the key
        /// selected by kgrotz.
        /// </summary>
        private bool CheckLicenseTypeSignature(out string message)
        {
            string hostName = GetHostName();
            string hash = udrmbv.rdkrsi(hostName);
            string signature = udrmbv.rdkrsl(hash, udrmbp.dwbjad[Arguments.kgrotz]);
            if (signature != license.Type)
            {
                message = udrmer.kmpgxr(42733);
                return false;
            }

            message = null;
            return true;
        }

        /// <summary>
        /// The expected signature is the first dash-separated segment of kgroug. The signed message
        /// includes the reversed licence key and kgroud, so a change to any of these fields breaks
        /// the match.
        /// </summary>
        private bool IsLicenseSignatureValid()
        {
            string message = $"{Arguments.kgrotz}{udrmer.kmpgxr(41260)}{Arguments.kgroua}{udrmer.kmpgxr(41260)}{Arguments.kgroub}{udrmer.kmpgxr(41260)}{GetReversedLicenseKey()}{udrmer.kmpgxr(41260)}{Arguments.kgroud}{udrmer.kmpgxr(41260)}{Arguments.kgroue}{udrmer.kmpgxr(41260)}{Arguments.kgrouf}";
            var signature = udrmbv.rdkrsm(message, udrmbp.dwbjad[Arguments.kgrotz]);
            return signature == Arguments.kgroug.Split('-')[0];
        }

        /// <summary>
        /// Fails when the licence has no expiry date. Otherwise ExpireDate must lie within three
        /// days of licenseDate either way, and kgroug must pass udrmcc.vxnyjb against a fixed text.
        /// </summary>
        private bool CheckLicenseExpiry(out string message)
        {
            if (license.ExpireDate == null)
            {
                message = udrmer.kmpgxr(41232);
                Logger.Log(message, ConsoleColor.DarkYellow);
                return false;
            }

            TimeSpan timeSpan = license.ExpireDate.Value - licenseDate;
            // TotalDays is fractional: a gap of 2.5 days passes, while 3.5 days or minus 3.5 days
            // fails.
            if (Math.Abs(timeSpan.TotalDays) > 3)
            {
                message = udrmer.kmpgxr(41336);
                Logger.Log(message, ConsoleColor.DarkYellow);
                return false;
            }

            if (!udrmcc.vxnyjb(Arguments.kgroug, udrmer.kmpgxr(41280), StringComparison.InvariantCulture))
            {
                message = udrmer.kmpgxr(41288);
                Logger.Log(message, ConsoleColor.DarkYellow);
                return false;
            }

            message = null;
            return true;
        }

        private bool CheckLicenseIsEnabledForFullTimePerpetual(out string message)
        {
            // kgrouh may sit before or after licenseDate; a gap of 3 days and 1 hour already
            // fails.
            var timeSpan = Arguments.kgrouh - licenseDate;
            if (Math.Abs(timeSpan.TotalDays) > 3)
            {
                message = udrmer.kmpgxr(41352);
                Logger.Log(message, ConsoleColor.DarkYellow);
                return false;
            }

            message = null;
            return true;
        }

        private bool CheckLicenseIsForIronXL(out string message)
        {
            // A non-numeric license.Id throws here rather than returning false.
            var licenseProductId = Int32.Parse(license.Id);
            if (licenseProductId != productId)
            {
                message = udrmer.kmpgxr(41424);
                Logger.Log(message, ConsoleColor.DarkYellow);
                return false;
            }

            message = null;
            return true;
        }

        /// <summary>
        /// Only date parts are compared, so a build on the same day as the licence date fails; the
        /// build must be strictly earlier.
        /// </summary>
        private bool CheckBuildDateBeforeLicenseDate(DateTime buildDate, out string message)
        {
            if (buildDate.Date >= licenseDate.Date)
            {
                Logger.Log(udrmer.kmpgxr(40982), ConsoleColor.DarkYellow);
                message =
                    $"{Arguments.kgroty.ukumnm}{udrmer.kmpgxr(41086)}{string.Format(udrmer.kmpgxr(41050), Arguments.kgrotx, licenseDate)}{udrmer.kmpgxr(41131)}{Arguments.kgroty.ukumnm}{udrmer.kmpgxr(41176)}{Arguments.kgroty.ukumnp}{udrmer.kmpgxr(41160)}";
                return false;
            }

            message = null;
            return true;
        }

        /// <summary>
        /// Validates kgrouc as the licence text. Any failure is logged and rethrown as
        /// LicensingException naming kgrotx, which aborts the constructor.
        /// </summary>
        private StringLicense GetStringLicense()
        {
            StringLicense stringLicense;

            try
            {
                var sl = GetSerialManager();
                stringLicense = sl.Validate(Arguments.kgrouc, null, null);
            }
            catch (Exception ex)
            {
                var message = $"{udrmer.kmpgxr(41822)}{ex.Message}{udrmer.kmpgxr(41912)}{Arguments.kgrotx}{udrmer.kmpgxr(41864)}";
                Logger.Log(message, ConsoleColor.DarkYellow);
                throw new LicensingException(message);
            }
            return stringLicense;
        }

        private SerialManager GetSerialManager()
        {
            // The public key is selected by kgrotz, so kgrotz decides which key material is used
            // for both validation and signatures.
            var sl = new SerialManager()
            {
                PublicKey = udrmbp.dwbjae[Arguments.kgrotz],
            };
            return sl;
        }

        /// <summary>
        /// "a-b-c-d-e" gives "c", "d" and "e" joined with the fixed separator; input with fewer
        /// than three segments keeps them all.
        /// </summary>
        private static string GetDllName(string textNamespace)
        {
            return string.Join(udrmer.kmpgxr(41971), textNamespace.Split('-').Reverse().Take(3).Reverse().ToArray());
        }

        private static DateTime DecodeDateTimeFromLong(string dateString)
        {
            DateTime decodeDate;
            try
            {
                // Drops a two-character prefix when the string starts with udrmca.hpaiqk,
                // otherwise one character.
                var parsed = dateString.StartsWith(udrmca.hpaiqk, StringComparison.InvariantCulture) ? dateString.Substring(2) : dateString.Substring(1);
                // The remaining text is turned into bytes and read as a double at offset 0. That
                // double counts days, possibly fractional, added to a fixed base date.
                var totalDays = BitConverter.ToDouble(udrmbt.yqlhhx(parsed), 0);
                DateTime signedDateParsed = DateTime.ParseExact(udrmer.kmpgxr(41978), udrmer.kmpgxr(41941), CultureInfo.InvariantCulture);
                var newDateTime = signedDateParsed.AddDays(totalDays);
                decodeDate = newDateTime;
            }
            catch (Exception ex)
            {
                // Any decoding error is logged with the raw input and rethrown as
                // LicensingException.
                var errormessage = $"{udrmer.kmpgxr(41922)}{ex.Message}{udrmer.kmpgxr(41932)}{dateString}{udrmer.kmpgxr(41499)}";
                Logger.Log(errormessage, ConsoleColor.DarkYellow);
                throw new LicensingException(errormessage);
            }
            return decodeDate;
        }

        private string GetHostName()
        {
            // One element of the kgrotz key is picked by productId % 4: productId 10 picks index
            // 2.
            string[] licenseValues =
            {
                string.Format(udrmer.kmpgxr(41496), udrmbp.dwbjad[Arguments.kgrotz][productId % 4]),
                string.Format(udrmer.kmpgxr(41474), productId),
                udrmer.kmpgxr(41597),
                Arguments.kgroua,
                udrmer.kmpgxr(41597),
                Arguments.kgrouf,
                udrmer.kmpgxr(41597),
                Arguments.kgroue,
                udrmer.kmpgxr(41597),
                null
            };

            // The last slot is filled after the initializer with an invariant-culture format, so
            // the result does not depend on the current culture.
            licenseValues[9]
                = licenseDate.ToString(udrmer.kmpgxr(41571), CultureInfo.InvariantCulture);

            return string.Concat(licenseValues);
        }

        /// <summary>
        /// With '-', "x-y-z" gives "y" and "z" joined by the formatted separator; input without the
        /// character gives an empty string.
        /// </summary>
        private static string RemoveFirstPartBeforeSpecificChar(string textLicense, char splittingChar)
        {
            return string.Join(string.Format(udrmer.kmpgxr(41566), splittingChar), textLicense
                .Split(new[] {splittingChar}).Skip(1).ToArray());
        }

        private string GetReversedLicenseKey()
        {
            // "abc" becomes "cba"; both signature messages embed this reversed key.
            return new string(Arguments.kgrouc.Reverse().ToArray());
        }
    }
}
