/*
 * Checks a license key against the running product's version and release dates. The constructor
 * parses the key with a public-key serial manager, takes a six-digit version number from the last
 * dotted part of currentVersion, and decodes the hex release-start date. Every later check reads
 * these three readonly values. ValidateOldLicense and ValidateCurrentLicense first run a
 * release-date gate unless perpetual upgrades are on, then chain the content checks and turn
 * exceptions into user-facing messages. The Is…Valid methods instead rebuild signatures and hashes
 * from context fields and compare them with the stored values.
 */
using Babel.Licensing;
using System;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using IronXL;
using IronSoftware;
using IronSoftware.Exceptions;
using IronSoftware.Extensions;
using IronXL.Extensions;

namespace AlleNo.Extensions
{
    internal class LicenseValidation
    {
        /// <summary>
        /// Tolerance in days, in either direction, between a license date and the decoded release
        /// start; a gap of 1.5 days fails and 0.9 passes.
        /// </summary>
        private const double AllowedDateDifferenceDays = 1;

        /// <summary>
        /// Parsed once in the constructor; its Id, Type and ExpireDate feed the version, type and
        /// expiry checks.
        /// </summary>
        private readonly StringLicense _licenseString;
        /// <summary>
        /// Decoded from the serial-date string in currentVersionReleaseStart; used in date
        /// comparisons and formatted into the stamp source.
        /// </summary>
        private readonly DateTime _currentVersionReleaseStart;
        /// <summary>
        /// Must equal the parsed key's Id exactly, and it also seeds the stamp source and the
        /// verification hash.
        /// </summary>
        private readonly int _versionNumber;

        public LicenseContext licenseContext;

        public LicenseValidation(LicenseContext licenseContext)
        {
            this.licenseContext = licenseContext;

            // Runs before any key parsing, so an unsupported product fails first; a null error
            // message falls back to the generic text.
            if (!LicenseKeys.IsProductSupported(this.licenseContext.product.name, out string productError))
            {
                throw new LicensingException(productError ?? "The product is not supported by this license.");
            }

            // Any parse failure surfaces as LicensingException, so a bad key aborts construction.
            _licenseString = GetLicenseString();

            // For "3.1.123456" the last part is "123456", which becomes 123456; if the last part
            // has fewer than six leading digits the match is empty and int.Parse throws
            // FormatException.
            var versionString = licenseContext.currentVersion.Split('.').Last();

            var regResult = Regex.Match(versionString, @"^\d{6}").Value;
            _versionNumber = int.Parse(regResult);

            // Throws LicensingException if the serial date cannot be decoded.
            _currentVersionReleaseStart = GetDateTimeFromSerialDate(licenseContext.currentVersionReleaseStart);
        }

        #region Deprication of Key Processes

        /// <summary>
        /// Unlike ValidateCurrentLicense, it skips the license-type check and catches every
        /// exception. A message containing "Signature" becomes advice that cites the last three
        /// dotted parts of the token; any other message is logged and returned as is.
        /// </summary>
        public bool ValidateOldLicense(out string errorMessage)
        {
            try
            {
                // Without perpetual upgrades, the product build date must fall before the current
                // release start.
                if (!licenseContext.perpetualUpgrades)
                {
                    var builtDate = licenseContext.product.buildDate;
                    if (!ValidateReleaseDates(builtDate.Date, out errorMessage))
                    {
                        return false;
                    }
                }

                if (!ValidateKeyContentDepricated(out errorMessage))
                {
                    return false;
                }
            }
            catch (Exception ex)
            {
                if (ex.Message.Contains("Signature"))
                {
                    var keyTail = GetLicenseKeyTail(licenseContext.licenseToken);
                    errorMessage = $"The {licenseContext.product.name} license could not be verified. Please check the {licenseContext.product.name} license key ending in {keyTail}, or visit {licenseContext.product.purchaseUrl} for help.";
                    Logger.Log($"Encountered an exception while validating the license:\n {ex.Message}\n", ConsoleColor.DarkYellow);
                    return false;
                }

                errorMessage = $"License validation failed:\n {ex.Message}\n";
                Logger.Log(errorMessage, ConsoleColor.DarkYellow);
                return false;
            }

            errorMessage = null;
            return true;
        }

        /// <summary>
        /// The checks run in order (version, license date, then expiry when the context says the
        /// key has one), and the first failure's message is the one returned.
        /// </summary>
        public bool ValidateKeyContentDepricated(out string errorMessage)
        {
            if (!ValidateLicenseVersionDepricated(out errorMessage))
            {
                return false;
            }
            if (!ValidateLicenseDateDepricated(out errorMessage))
            {
                return false;
            }
            if (licenseContext.hasExpireDate)
            {
                if (!ValidateLicenseExpireDate(out errorMessage))
                {
                    return false;
                }
            }
            errorMessage = null;
            return true;
        }

        #endregion

        /// <summary>
        /// Same flow as ValidateOldLicense plus the type check, but only BabelLicenseException is
        /// caught, so other exceptions such as a FormatException from the version check propagate.
        /// </summary>
        public bool ValidateCurrentLicense(out string errorMessage)
        {
            try
            {
                if (!licenseContext.perpetualUpgrades)
                {
                    var builtDate = licenseContext.product.buildDate;
                    if (!ValidateReleaseDates(builtDate.Date, out errorMessage))
                    {
                        return false;
                    }
                }

                if (!ValidateKeyContent(out errorMessage))
                {
                    return false;
                }
            }
            catch (BabelLicenseException ex)
            {
                // An expiry is recognised only by the message text; the date shown comes from the
                // context, not the exception.
                if (ex.Message.Contains("expired"))
                {
                    errorMessage = $"Your {licenseContext.product.name} license {string.Format("has expired on {0}", licenseContext.licenseExpireDate)}. Please visit {licenseContext.product.purchaseUrl} to renew your license.";
                    return false;
                }

                errorMessage = "The license key is not valid.";
                return false;
            }

            errorMessage = null;
            return true;
        }

        /// <summary>
        /// Same chain as ValidateKeyContentDepricated, with ValidateLicenseType inserted after the
        /// version check.
        /// </summary>
        public bool ValidateKeyContent(out string errorMessage)
        {
            if (!ValidateLicenseVersionDepricated(out errorMessage))
            {
                return false;
            }
            if (!ValidateLicenseType(out errorMessage))
            {
                return false;
            }
            if (!ValidateLicenseDateDepricated(out errorMessage))
            {
                return false;
            }
            if (licenseContext.hasExpireDate)
            {
                if (!ValidateLicenseExpireDate(out errorMessage))
                {
                    return false;
                }
            }
            errorMessage = null;
            return true;
        }

        /// <summary>
        /// The release gate's message is discarded; the signature check runs only when the gate
        /// passes or perpetual upgrades skip it.
        /// </summary>
        public bool IsLicenseValidForRelease(DateTime releaseDate)
        {
            if (!licenseContext.perpetualUpgrades)
            {
                if (ValidateReleaseDates(releaseDate, out _))
                {
                    return IsLicenseSignatureValid();
                }
                return false;
            }
            return IsLicenseSignatureValid();
        }

        /// <summary>
        /// The verification hash is computed only after the token signature matches; both must
        /// match.
        /// </summary>
        public bool IsLicenseSignatureValid()
        {
            if (IsTokenSignatureValid())
            {
                return IsVerificationHashValid();
            }
            return false;
        }

        /// <summary>
        /// Same gating as IsLicenseValidForRelease, ending in the stamp check instead of the hash
        /// check.
        /// </summary>
        public bool IsLicenseStampValidForRelease(DateTime releaseDate)
        {
            if (!licenseContext.perpetualUpgrades)
            {
                if (ValidateReleaseDates(releaseDate, out _))
                {
                    return IsLicenseStampValid();
                }
                return false;
            }
            return IsLicenseStampValid();
        }

        /// <summary>
        /// Returns true when the token signature matches and the stored stamp is not equal to the
        /// recomputed stamp hash.
        /// </summary>
        public bool IsLicenseStampValid()
        {
            if (IsTokenSignatureValid())
            {
                return IsStampDifferent();
            }
            return false;
        }

        private bool IsStampDifferent()
        {
            // Uses the same source string and hash as ValidateLicenseType.
            var stampSource = GetStampSource();
            var stampHash = LicenseCrypto.Hash(stampSource);
            return licenseContext.stamp != stampHash;
        }

        private bool IsVerificationHashValid()
        {
            // Fields are joined with "|", with ":" after the reversed key, and end with every
            // token part after the first; for the token "sig.b.c" that is "b.c". Changing any
            // field changes the hash.
            var data = string.Concat(
                licenseContext.productCode, "|",
                licenseContext.currentVersion, "|",
                licenseContext.stamp, "|",
                GetReversedLicenseKey(), ":",
                licenseContext.currentVersionReleaseStart, "|",
                licenseContext.registrationId, "|",
                JoinTokenParts(licenseContext.licenseToken, '.'));

            var version = _versionNumber;
            // "D" formats the number as plain digits, so 123456 becomes "123456", which is then
            // encoded with the product's signing key and appended before hashing.
            var versionCode = LicenseCrypto.Encode(version.ToString("D"), LicenseKeys.SigningKeys[licenseContext.productCode]);
            var hash = LicenseCrypto.Hash(data + versionCode);
            return licenseContext.verificationHash == hash;
        }

        private bool ValidateLicenseType(out string errorMessage)
        {
            var stampSource = GetStampSource();
            var stampHash = LicenseCrypto.Hash(stampSource);
            // The type derived from the stamp hash must equal the Type stored inside the parsed
            // key.
            var licenseType = LicenseCrypto.DeriveType(stampHash, LicenseKeys.SigningKeys[licenseContext.productCode]);

            if (licenseType != _licenseString.Type)
            {
                errorMessage = "The license type is not valid.";
                return false;
            }

            errorMessage = null;
            return true;
        }

        private bool IsTokenSignatureValid()
        {
            // Same fields as the verification-hash input, but with the stored hash included and
            // the token parts left out.
            var data = string.Concat(
                licenseContext.productCode, "|",
                licenseContext.currentVersion, "|",
                licenseContext.stamp, "|",
                GetReversedLicenseKey(), "|",
                licenseContext.verificationHash, "|",
                licenseContext.currentVersionReleaseStart, "|",
                licenseContext.registrationId);

            var signature = LicenseCrypto.Sign(data, LicenseKeys.SigningKeys[licenseContext.productCode]);
            // Only the first dotted segment of the token is compared; for "sig.b.c" that is "sig".
            return signature == licenseContext.licenseToken.Split('.')[0];
        }

        private bool ValidateLicenseExpireDate(out string errorMessage)
        {
            // Fails when the parsed key has no expiry, even though the context reported one.
            if (!_licenseString.ExpireDate.HasValue)
            {
                errorMessage = "The license key does not contain an expiry date.";
                Logger.Log(errorMessage, ConsoleColor.DarkYellow);
                return false;
            }

            // difference always has a value here, because ExpireDate was checked above and the
            // release start is not nullable.
            TimeSpan? difference = _licenseString.ExpireDate - _currentVersionReleaseStart;
            TimeSpan timeSpan = difference.Value;

            // An expiry two days after the release start gives 2, which is more than 1, and fails.
            if (Math.Abs(timeSpan.TotalDays) > AllowedDateDifferenceDays)
            {
                errorMessage = "The license expiry date does not match the license key.";
                Logger.Log(errorMessage, ConsoleColor.DarkYellow);
                return false;
            }

            // The token must contain a hyphen for the key format to pass.
            if (!licenseContext.licenseToken.ContainsText("-", StringComparison.InvariantCulture))
            {
                errorMessage = "The license key format is not valid.";
                Logger.Log(errorMessage, ConsoleColor.DarkYellow);
                return false;
            }

            errorMessage = null;
            return true;
        }

        private bool ValidateLicenseDateDepricated(out string errorMessage)
        {
            // Uses the context's expire date rather than the parsed key's, with the same one-day
            // tolerance.
            TimeSpan timeSpan = licenseContext.licenseExpireDate - _currentVersionReleaseStart;

            if (Math.Abs(timeSpan.TotalDays) > AllowedDateDifferenceDays)
            {
                errorMessage = "The license date does not match the license key.";
                Logger.Log(errorMessage, ConsoleColor.DarkYellow);
                return false;
            }

            errorMessage = null;
            return true;
        }

        private bool ValidateLicenseVersionDepricated(out string errorMessage)
        {
            // The key Id must be an integer string; a non-numeric Id throws FormatException here.
            var licenseVersion = int.Parse(_licenseString.Id);

            if (licenseVersion != _versionNumber)
            {
                errorMessage = "The license key is not valid for this version.";
                Logger.Log(errorMessage, ConsoleColor.DarkYellow);
                return false;
            }

            errorMessage = null;
            return true;
        }

        private bool ValidateReleaseDates(DateTime licenseDate, out string errorMessage)
        {
            // Only dates are compared: a date on the same day as the release start or later fails,
            // and one day earlier passes.
            if (licenseDate.Date >= _currentVersionReleaseStart.Date)
            {
                Logger.Log("The license is not valid for this release.", ConsoleColor.DarkYellow);

                errorMessage = $"{licenseContext.product.name} upgrade period has expired. {string.Format("The license {0} is only valid for releases before {1}.", licenseContext.licenseKeyDisplay, _currentVersionReleaseStart)} Please upgrade your {licenseContext.product.name} license at {licenseContext.product.upgradeUrl} to use this release.";
                return false;
            }

            errorMessage = null;
            return true;
        }

        #region Utility Functions

        /// <summary>
        /// Function to parse the license key into the license context.
        /// </summary>
        /// <returns></returns>
        private StringLicense GetLicenseString()
        {
            try
            {
                var serialManager = InitializeSerialManager();
                // Parses with the product's public key; any failure is rewrapped with the display
                // form of the key, not the raw key.
                StringLicense licenseString = serialManager.Validate(licenseContext.licenseKey, null, null);
                return licenseString;
            }
            catch (Exception ex)
            {
                var errorMessage = $"Encountered an exception while trying to parse license key:\n {ex.Message} \n licenseKey value: {licenseContext.licenseKeyDisplay}.";
                Logger.Log(errorMessage, ConsoleColor.DarkYellow);
                throw new LicensingException(errorMessage);
            }
        }

        /// <summary>
        /// Function to initialize the serial manager for the use of the public key.
        /// </summary>
        /// <returns></returns>
        private SerialManager InitializeSerialManager()
        {
            // The public key is chosen by productCode.
            var serialManager = new SerialManager() { PublicKey = LicenseKeys.PublicKeys[licenseContext.productCode] };
            return serialManager;
        }

        private static string GetLicenseKeyTail(string str)
        {
            // Keeps the last three dot-separated parts, so "a.b.c.d" becomes "b.c.d"; a string
            // with fewer parts comes back whole.
            var lastParts = str.Split('.').Reverse().Take(3).Reverse().ToArray();
            return string.Join(".", lastParts);
        }

        /// <summary>
        /// Function that converts the date of license expiration to a datetime value.
        /// </summary>
        /// <param name="serialDate"></param>
        /// <returns></returns>
        private static DateTime GetDateTimeFromSerialDate(string serialDate)
        {
            try
            {
                // Drops two leading characters when the string starts with trialSerialPlusName and
                // one otherwise; the rest is read as hex.
                string value = serialDate.StartsWith(LicenseContext.trialSerialPlusName, StringComparison.InvariantCulture) ? serialDate.Substring(2) : serialDate.Substring(1);

                var byteArray = value.FromHexToByteArray();
                // The first eight bytes are read as a double day count in the machine's byte
                // order, and any fraction shifts the time of day.
                var numberOfDaysSinceTimeBegining = BitConverter.ToDouble(byteArray, 0);

                // The decoded day count is added to this fixed base date.
                var licenseDate = DateTime.ParseExact("20101010", "yyyyMMdd", CultureInfo.InvariantCulture);
                var expireDate = licenseDate.AddDays(numberOfDaysSinceTimeBegining);

                return expireDate;
            }
            catch (Exception ex)
            {
                // Logs the raw serial date and rethrows as LicensingException, which fails the
                // constructor.
                string errorMessage = $"Encountered an exception while trying to convert serial date to datetime:\n {ex.Message} \n serialDate value: {serialDate}.";
                Logger.Log(errorMessage, ConsoleColor.DarkYellow);
                throw new LicensingException(errorMessage);
            }
        }

        private string GetStampSource()
        {
            // One element of the signing key is picked by _versionNumber % 4; version 123457 picks
            // index 1. It is followed by the version number, currentVersion, registrationId, the
            // raw release-start string and the decoded date as yyyyMMdd, joined with "|".
            var signingKey = LicenseKeys.SigningKeys[licenseContext.productCode];

            return string.Concat(
                string.Format("{0}", signingKey[_versionNumber % 4]),
                string.Format("{0}", _versionNumber),
                "|",
                licenseContext.currentVersion,
                "|",
                licenseContext.registrationId,
                "|",
                licenseContext.currentVersionReleaseStart,
                "|",
                _currentVersionReleaseStart.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
        }

        private static string JoinTokenParts(string token, char separator)
        {
            var joinSeparator = string.Format("{0}", separator);
            // Drops the first part, so "sig.b.c" becomes "b.c"; a token with no separator yields
            // an empty string.
            return string.Join(joinSeparator, token.Split(separator).Skip(1).ToArray());
        }

        private string GetReversedLicenseKey()
        {
            // Reverses the key character by character, so "AB-12" becomes "21-BA".
            return new string(licenseContext.licenseKey.Reverse().ToArray());
        }

        #endregion
    }
}
