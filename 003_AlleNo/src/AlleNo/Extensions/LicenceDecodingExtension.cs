/*
 * Checks a decoded licence key against the running product and reports why it fails. The
 * constructor checks the product, decodes the licence data with a public key chosen by
 * publicPrivateKeySize, takes the major version from productVersion and turns the stored timestamp
 * into a release date. ValidateProductKey and ValidateTransactions may first check the build date
 * against that release date. They then run the version, payment and optional expiry checks, and
 * ValidateTransactions also runs the config check. Each check fails with a reason built by
 * LicenceHelper.CreateReason. IsKeyValid and IsKeyAltered rebuild the cipher, checksum and
 * signature from the key's own fields and compare them with the stored values.
 */
using Babel.Licensing;
using IronSoftware.Exceptions;
using AlleNo;
using System;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;

namespace AlleNo.Extensions
{
    internal class LicenceDecodingExtension
    {
        // Attributes
        private readonly LicenseInfo _licence;
        /// <summary>
        /// Decoded from firebaseTimeStamp. It is the reference point for the build date, payment
        /// and expiry checks.
        /// </summary>
        private readonly DateTime _lastReleaseDate;
        /// <summary>
        /// The first run of digits in the last colon-separated part of productVersion. It is
        /// compared with the licence Id and also feeds the checksum and the product token.
        /// </summary>
        private readonly int _majorVersionNumber;
        public LicenceKeyModel licenceValues;
        // Constructors
        public LicenceDecodingExtension(LicenceKeyModel licenceKeyData)
        {
            // The model is stored before the product check, so the field is set even when the
            // constructor throws.
            licenceValues = licenceKeyData;
            if (!ProductionValues.IsValidProduct(licenceValues.productInfo, out var expectedResultString))
            {
                // When IsValidProduct gives no message, a fixed L60125 text is used instead.
                throw new LicensingException(expectedResultString ?? "Error Code: L60125 Invalid license key or license key need to update. Please visit the https://licensing.example/ to get or update your license key.");
            }
            // Must run before anything that reads _licence. A decode failure surfaces here as
            // LicensingException, so no instance is created.
            _licence = GetLicence();
            string lastRelease = licenceValues.productVersion.Split(':').Last();
            // Example: a productVersion ending ":v12.3" gives the segment "v12.3", and the regex
            // then yields 12. A segment with no digits gives an empty match, and int.Parse throws
            // FormatException.
            _majorVersionNumber = int.Parse(Regex.Match(lastRelease, "\\d+").Value);
            _lastReleaseDate = ConvertFirebaseTimeStamp(licenceValues.firebaseTimeStamp);
        }

        // methods

        public bool ValidateProductKey(IronXLKey key, out string reason)
        {
            try
            {
                // When machine logging is enabled, the build date is not compared with the release
                // date, and only the production checks run.
                if (!licenceValues.licenceCheckByMachineLogging)
                {
                    if (!ValidateReleaseDate(licenceValues.productInfo.BuildDate.Date, key, out reason))
                    {
                        return false;
                    }
                }

                if (!ValidateProduction(key, out reason))
                {
                    return false;
                }
            }
            catch (Exception ex)
            {
                string message;
                // The machine mismatch case is found by a substring of the exception message, not
                // by the exception type.
                if (ex.Message.Contains("Machine key mismatch"))
                {
                    // Only the last three colon-separated parts of the input key are shown in the
                    // message.
                    var keySuffix = GetKeySuffix(licenceValues.inputKey);
                    message = String.Concat(licenceValues.productInfo.Name, " license key could not be validated. The ", licenceValues.productInfo.Name, " license key ending: ", keySuffix, " does not match this machine. Please visit ", licenceValues.productInfo.Website, " to update your license key.");
                    IronSoftware.Logger.Log(String.Concat("Error [", ex.Message, "]"), ConsoleColor.DarkYellow);
                }
                else
                {
                    // Any other exception, including a FormatException from ValidateClause,
                    // becomes a generic validation error rather than escaping.
                    message = String.Concat("Validation Error: [", ex.Message, "]");
                    IronSoftware.Logger.Log(message, ConsoleColor.DarkYellow);
                }
                reason = LicenceHelper.CreateReason(key, message);
                return false;
            }
            reason = null;
            return true;
        }

        /// Validate license key
        public bool ValidateProduction(IronXLKey key, out string reason)
        {
            // The checks run in order: version, then payment, then expiry. The first failure stops
            // the run, and its reason is returned.
            if (!ValidateClause(key, out reason))
            {
                return false;
            }
            if (!ValidatePayment(key, out reason))
            {
                return false;
            }
            if (licenceValues.checkExpiry)
            {
                if (!IsLicenceValid(key, out reason))
                {
                    return false;
                }
            }

            reason = null;
            return true;
        }

        /// <summary>
        /// Works like ValidateProductKey but adds the config check. It catches only
        /// LicenseValidationException, so other exceptions reach the caller.
        /// </summary>
        public bool ValidateTransactions(IronXLKey key, out string reason)
        {
            try
            {
                if (!licenceValues.licenceCheckByMachineLogging)
                {
                    if (!ValidateReleaseDate(licenceValues.productInfo.BuildDate.Date, key, out reason))
                    {
                        return false;
                    }
                }

                if (!ValidateProductionWithConfigs(key, out reason))
                {
                    return false;
                }
            }
            catch (LicenseValidationException ex)
            {
                string message;
                // The code "1009832" in the exception message selects the message that quotes the
                // last payment date. Every other validation exception gets the temporary-error
                // text.
                if (ex.Message.Contains("1009832"))
                {
                    message = String.Concat(
                        "Error Code: L60139 Have to update project license. Error Code details: The ",
                        licenceValues.productInfo.Name,
                        " license key could not be validated since ",
                        String.Format("{0:d}", licenceValues.lastPaymentDate),
                        ". Please visit ",
                        licenceValues.productInfo.Website,
                        " to update your license key.");
                }
                else
                {
                    message = "Error Code: L10172 Temporary error. Error Code details: The license key could not be validated at this time.";
                    IronSoftware.Logger.Log(message, ConsoleColor.DarkYellow);
                }
                reason = LicenceHelper.CreateReason(key, message);
                return false;
            }

            reason = null;
            return true;
        }

        public bool ValidateProductionWithConfigs(IronXLKey key, out string reason)
        {
            if (!ValidateClause(key, out reason))
            {
                return false;
            }
            // Sits between the version and payment checks, so a version mismatch is reported
            // before a component mismatch.
            if (!ValidateProductConfigs(key, out reason))
            {
                return false;
            }
            if (!ValidatePayment(key, out reason))
            {
                return false;
            }
            if (licenceValues.checkExpiry)
            {
                if (!IsLicenceValid(key, out reason))
                {
                    return false;
                }
            }

            reason = null;
            return true;
        }

        /// <summary>
        /// The release date must pass first, and its reason is discarded. With machine logging
        /// enabled, only the checksum decides.
        /// </summary>
        public bool IsKeyValid(DateTime buildDate, IronXLKey key)
        {
            if (!licenceValues.licenceCheckByMachineLogging)
            {
                if (ValidateReleaseDate(buildDate, key, out _))
                {
                    return HasValidChecksum();
                }
                return false;
            }
            return HasValidChecksum();
        }

        public bool HasValidChecksum()
        {
            // The checksum is computed only when the cipher matches. A bad cipher returns false
            // without computing the checksum.
            if (IsCipherValid())
            {
                return IsChecksumValid();
            }
            return false;
        }

        /// <summary>
        /// Returns true only when the signature differs. A failed release date check or a bad
        /// cipher also returns false, so false does not mean the key is intact.
        /// </summary>
        public bool IsKeyAltered(DateTime buildDate, IronXLKey key)
        {
            if (!licenceValues.licenceCheckByMachineLogging)
            {
                if (ValidateReleaseDate(buildDate, key, out _))
                {
                    return HasAlteredSignature();
                }
                return false;
            }
            return HasAlteredSignature();
        }

        public bool HasAlteredSignature()
        {
            if (IsCipherValid())
            {
                return IsSignatureMismatched();
            }
            return false;
        }

        private bool IsSignatureMismatched()
        {
            string productToken = BuildProductToken();
            string signature = CommunicationValidations.TokenOne(productToken);
            // True when the stored signature differs from TokenOne of the rebuilt product token.
            return licenceValues.keySignature != signature;
        }

        private bool IsChecksumValid()
        {
            // The field order and separators must match the ones used when the key was made. A "|"
            // comes before the timestamp, and the last part is the input key without its first
            // segment; for example, "C:x:y" becomes "x:y".
            string input = String.Concat(
                licenceValues.publicPrivateKeySize, "-",
                licenceValues.productVersion, "-",
                licenceValues.keySignature, "-",
                GetReversedLicenceData(), "|",
                licenceValues.firebaseTimeStamp, "-",
                licenceValues.randomComponentTwo, "-",
                JoinAfterFirst(licenceValues.inputKey, ':'));
            int version = _majorVersionNumber;
            // The major version in "D" format is salted with the salt for this key size. The
            // result is appended to the input before the checksum is hashed.
            string versionToken = CommunicationValidations.TokenTwo(version.ToString("D"), ProductionValues.Salts[licenceValues.publicPrivateKeySize]);
            string checksum = CommunicationValidations.TokenOne(input + versionToken);
            bool isValid = licenceValues.keyChecksum == checksum;
            return isValid;
        }

        private bool ValidateProductConfigs(IronXLKey key, out string reason)
        {
            string str = BuildProductToken();
            string token = CommunicationValidations.TokenOne(str);
            // The expected type comes from the product token by the same steps with the same salt.
            // It must equal the decoded licence Type.
            string expectedResultString = CommunicationValidations.TokenThree(token, ProductionValues.Salts[licenceValues.publicPrivateKeySize]);
            if (expectedResultString != _licence.Type)
            {
                var message =
                    "Error Code: L50108 Missing Required Components. Error Code details: License key is missing one or more components required for it to be validated with IronXl library and may only be valid for IronOCR or IronPdf.";
                reason = LicenceHelper.CreateReason(key, message);
                return false;
            }

            reason = null;
            return true;
        }

        private bool IsCipherValid()
        {
            // Unlike the checksum input, this includes keyChecksum and leaves out the input key.
            // The result is compared with the key's first segment only.
            string input = String.Concat(
                licenceValues.publicPrivateKeySize, "-",
                licenceValues.productVersion, "-",
                licenceValues.keySignature, "-",
                GetReversedLicenceData(), "-",
                licenceValues.keyChecksum, "-",
                licenceValues.firebaseTimeStamp, "-",
                licenceValues.randomComponentTwo);
            string cipher = CommunicationValidations.TokenFour(input, ProductionValues.Salts[licenceValues.publicPrivateKeySize]);
            // With no colon, Split returns the whole key, so the cipher must then match the entire
            // key.
            return cipher == licenceValues.inputKey.Split(':')[0];
        }

        private bool IsLicenceValid(IronXLKey key, out string reason)
        {
            DateTime? expireDate = _licence.ExpireDate;
            // A licence without an expiry date fails before any date arithmetic, which keeps the
            // .Value below from throwing.
            if (!expireDate.HasValue)
            {
                var message = "Error Code: L30192 Key is poorly formed. Error Code details: A valid time expiry was not found in this license key.";
                reason = LicenceHelper.CreateReason(key, message);
                IronSoftware.Logger.Log(reason, ConsoleColor.DarkYellow);
                return false;
            }

            TimeSpan? daysUntilExpiry = _licence.ExpireDate - _lastReleaseDate;
            // The gap is taken in either direction. For example, an expiry 45 days after the
            // release date fails, while one 20 days before it gives |−20|, which passes.
            if (Math.Abs(daysUntilExpiry.Value.TotalDays) > 30.0)
            {
                var message =
                    "Error Code: L30190 License Expired. Error Code details: A license key cannot be used beyond 30 days of its initial issue. If you have since upgraded your license, please update to a newer key in code.";
                reason = LicenceHelper.CreateReason(key, message);
                IronSoftware.Logger.Log(reason, ConsoleColor.DarkYellow);
                return false;
            }

            // Continues only when the input key contains this marker text under an invariant
            // comparison. Otherwise it fails with L30191.
            if (!Parsers.Contains(licenceValues.inputKey, "ERROR:0:UNKNOWN_ERROR_LICENSE", StringComparison.InvariantCulture))
            {
                var message = "Error Code: L30191 Unrecognized License Key. Error Code details: This license key presented appears erroneous, please return to https://licensing.example/ to generate a valid license";
                reason = LicenceHelper.CreateReason(key, message);
                IronSoftware.Logger.Log(reason, ConsoleColor.DarkYellow);
                return false;
            }

            reason = null;
            return true;
        }

        private bool ValidatePayment(IronXLKey key, out string reason)
        {
            TimeSpan daysSincePayment = licenceValues.lastPaymentDate - _lastReleaseDate;
            // Absolute gap between the last payment and the release date. A payment 31 days before
            // or after the release date fails, and exactly 30 days passes.
            if (Math.Abs(daysSincePayment.TotalDays) > 30.0)
            {
                var message =
                    "Error Code: L30193 Recent payment missed. Error Code details: It has been 5 days since the last payment was processed for this license. No functionality will work until the payment has been processed. To fix this, please log in to your account at https://licensing.example/account/ and check the payment method for this license.";
                reason = LicenceHelper.CreateReason(key, message);
                IronSoftware.Logger.Log(reason, ConsoleColor.DarkYellow);
                return false;
            }

            reason = null;
            return true;
        }

        private bool ValidateClause(IronXLKey key, out string reason)
        {
            // The licence Id must be a decimal integer. Otherwise FormatException is thrown and
            // handled by whichever caller catches it.
            int licenceVersion = int.Parse(_licence.Id);
            if (licenceVersion != _majorVersionNumber)
            {
                var message =
                    "Error Code: L40128 Version Mismatch. Error Code details: The IronXL License Key in this application is not licensed to be used with the IronXL library version being used.";
                reason = LicenceHelper.CreateReason(key, message);
                IronSoftware.Logger.Log(reason, ConsoleColor.DarkYellow);
                return false;
            }

            reason = null;
            return true;
        }

        private bool ValidateReleaseDate(DateTime buildDate, IronXLKey key, out string reason)
        {
            // Compares calendar dates only. A build on the same day as the release date already
            // fails.
            if (buildDate.Date >= _lastReleaseDate.Date)
            {
                var expectedResultString = String.Concat(
                    licenceValues.productInfo.Name,
                    " Error Code: L30194 Key Issued before Release. Error Code details: ",
                    String.Format("The license key {0} is only valid for versions built before {1}", licenceValues.licenceKey, _lastReleaseDate),
                    ". The ",
                    licenceValues.productInfo.Name,
                    " library version being used is newer. Please visit ",
                    licenceValues.productInfo.LicensingUrl,
                    " to update your license key.");

                reason = LicenceHelper.CreateReason(key, expectedResultString);
                // The log line leaves out the key, which appears only in the returned reason.
                IronSoftware.Logger.Log("Error Code: L30194 The license key is not valid for this library version.", ConsoleColor.DarkYellow);
                return false;
            }

            reason = null;
            return true;
        }

        private LicenseInfo GetLicence()
        {
            LicenseInfo licence;
            try
            {
                AuthenticationClient authenticationClient = GetAuthenticationClient();
                // Decodes licenceData with the two optional arguments set to null. Any failure is
                // logged with the key suffix and rethrown as LicensingException.
                licence = authenticationClient.Validate(licenceValues.licenceData, null, null);
            }
            catch (Exception ex)
            {
                var keySuffix = Parsers.GetStringSuffixOfGivenLength(licenceValues.licenceKey);
                var message = String.Concat("Error [", ex.Message, "] validating development license key ending: ", keySuffix, ".");
                IronSoftware.Logger.Log(message, ConsoleColor.DarkYellow);
                throw new LicensingException(message);
            }
            return licence;
        }

        private AuthenticationClient GetAuthenticationClient()
        {
            // The same publicPrivateKeySize value selects both this public key and the salts used
            // by the token checks.
            var _authenticationClient = new AuthenticationClient
            {
                PublicKey = ProductionValues.PublicKey[licenceValues.publicPrivateKeySize]
            };

            return _authenticationClient;
        }

        private static string GetKeySuffix(string inputKey)
        {
            string[] parts = inputKey.Split(':');
            // Example: "a:b:c:d:e" gives "c:d:e". A key with three or fewer segments is returned
            // whole.
            return string.Join(":", parts.Reverse().Take(3).Reverse().ToArray());
        }

        private static DateTime ConvertFirebaseTimeStamp(string timeStamp)
        {
            DateTime result;
            try
            {
                // Strips two leading characters when the stamp starts with the prefix, otherwise
                // one. What remains is passed to ByteDecoder.
                string value = timeStamp.StartsWith(LicenceKeyModel.TimeStampPrefix, StringComparison.InvariantCulture) ? timeStamp.Substring(2) : timeStamp.Substring(1);
                // The decoded bytes are read from offset 0 as a double in the machine's byte
                // order. It is taken as days since the Unix epoch, so 1.5 means one day and twelve
                // hours after it.
                var days = BitConverter.ToDouble(ByteDecoder.Decode(value), 0);
                // Any failure in parsing, decoding or adding days is logged and rethrown as
                // LicensingException, which also stops the constructor.
                var epoch = DateTime.ParseExact("1970-01-01", "yyyy-MM-dd", CultureInfo.InvariantCulture);
                var converted = epoch.AddDays(days);
                result = converted;
            }
            catch (Exception ex)
            {
                var message = String.Concat("Error [", ex.Message, "] converting license time stamp: ", timeStamp, ".");
                IronSoftware.Logger.Log(message, ConsoleColor.DarkYellow);
                throw new LicensingException(message);
            }
            return result;
        }

        private string BuildProductToken()
        {
            // Starts with the salt entry at major version modulo 4; for example, major 13 uses
            // entry 1. The major version and the key fields follow, separated by "X", and the
            // release date comes last as yyMMdd in the invariant culture.
            return String.Concat(
                String.Format("{0}", ProductionValues.Salts[licenceValues.publicPrivateKeySize][_majorVersionNumber % 4]),
                String.Format("{0}", _majorVersionNumber),
                "X",
                licenceValues.productVersion,
                "X",
                licenceValues.randomComponentTwo,
                "X",
                licenceValues.firebaseTimeStamp,
                "X",
                _lastReleaseDate.ToString("yyMMdd", CultureInfo.InvariantCulture));
        }

        private static string JoinAfterFirst(string value, char separator)
        {
            string joiner = String.Format("{0}", separator);
            // Example: "a:b:c" gives "b:c". A value without the separator gives an empty string.
            return string.Join(joiner, value.Split(separator).Skip(1).ToArray());
        }

        private string GetReversedLicenceData()
        {
            // Reverses the characters of licenceData. This reversed form is the one that goes into
            // both the checksum input and the cipher input.
            return new string(licenceValues.licenceData.Reverse().ToArray());
        }
    }
}
