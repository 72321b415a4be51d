/*
 * Checks a decoded license header against a signed license text, a date decoded from the signature
 * and a set of keyed hashes. The constructor decrypts the key, validates the license text, decodes
 * the signature date and parses a number from the expiration field. Every later check reads those
 * cached values together with the header. The public entry points run a release-date check for
 * non-perpetual licenses, then chains of checks that stop at the first failure and return its
 * message through an out parameter. The device hash covers the checksum, and the checksum covers
 * the device info after its first segment.
 */
using Babel.Licensing;
using IronSoftware.Exceptions;
using System;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;

namespace AlleNo.Extensions
{
    /// <summary>
    /// Each instance is bound to one header. The header is read at call time through the public
    /// field, so reassigning it later mixes new header values with the values cached from the old
    /// one.
    /// </summary>
    internal class SignatureValidator
    {
        /// <summary>
        /// Result of validating the header's license text with the product's public key. It
        /// supplies Id, Type and ExpireDate to the checks.
        /// </summary>
        private readonly StringLicense _licence;
        /// <summary>
        /// Reference date decoded from the signature. It is compared with the release date, the
        /// expiry date and the license's own expiry.
        /// </summary>
        private readonly DateTime _systemDate;
        /// <summary>
        /// Parsed once from the expiration field. It must equal the license Id, it picks the
        /// signing-key element in the machine string, and it is encrypted into the checksum.
        /// </summary>
        private readonly int _magicNumber;
        public HeaderInfo infocontainer;
        #region Public Methods

        /// <summary>
        /// Any failure here throws, so a constructed instance always has all three cached values
        /// set.
        /// </summary>
        public SignatureValidator(HeaderInfo infocontainer)
        {
            this.infocontainer = infocontainer;

            // The license key is decrypted first. If that fails, the output text is used as the
            // exception message, or the fixed fallback when it is null.
            if (!LicenseCode.Decrypt(this.infocontainer.licenseKey, out string Key))
            {
                throw new LicensingException(Key ?? "An unexpected error has occurred, please contact support at: https://vendor.example/contact-us/");
            }
            // The serial manager needs the header's productCode and licenseText, so this runs only
            // after the key has decrypted.
            _licence = GetStringLicensesKey();
            _systemDate = ConvertToDateTime(this.infocontainer.signature);
            {
                // Only the last '='-separated segment of expirationDate is searched. int.Parse
                // throws if the regex match is empty or not numeric, which aborts construction.
                var date = this.infocontainer.expirationDate.Split('=').Last();
                _magicNumber = int.Parse(Regex.Match(date, @"d$").Value);
            };

        }

        /// <summary>
        /// Any exception from the checks is caught and turned into a false result with a message.
        /// This includes a failed int.Parse of the license Id.
        /// </summary>
        public bool IsValidLicenses(LicensedProduct product, out string message)
        {
            try
            {
                // Perpetual licenses skip the release-date check. For the others, the key's issue
                // date must fall before the signature date.
                if (!infocontainer.isPerpetual)
                {
                    if (!IsValidReleaseDate(infocontainer.licenseKey.IssueDate.Date, product, out message))
                        return false;
                }

                if (!IsValidCode(product, out message))
                {
                    return false;
                }
            }
            catch (Exception ex)
            {

                string returnMessage;
                // A null-reference failure is matched by its message text. The reply then names
                // the product, edition and a device id built from the last three device-info
                // segments.
                if (ex.Message.Contains("Object reference not set to an instance"))
                {
                    var deviceId = GetDeviceId(infocontainer.deviceInfo);
                    returnMessage = infocontainer.licenseKey.ProductName + StringTable.Get(26814) + infocontainer.licenseKey.ProductName + StringTable.Get(28502) + deviceId + StringTable.Get(28534) + infocontainer.licenseKey.Edition + StringTable.Get(28518);
                    IronSoftware.Logger.Log(StringTable.Get(28618) + ex.Message + StringTable.Get(28641), ConsoleColor.DarkYellow);
                }
                else
                {
                    returnMessage = "Unknown License Key Validation Error:" + ex.Message + StringTable.Get(28641);
                    IronSoftware.Logger.Log(returnMessage, ConsoleColor.DarkYellow);
                }

                message = LicenseMessages.CreateMessage(product, returnMessage);
                return false;

            }

            message = null;
            return true;
        }


        /// <summary>
        /// Order matters: developer id, then expiry closeness, then, only for machine-bound
        /// headers, the license's own expiry and device marker. The first failing check's message
        /// is returned.
        /// </summary>
        public bool IsValidCode(LicensedProduct product, out string message)
        {
            // Call each of the checks in turn. If any of them fail, return false.
            if (!IsValidCodeDeveloper(product, out message)) return false;
            if (!IsValidCodeHasExpired(product, out message)) return false;
            if (infocontainer.isMachineBound)
            {
                if (!IsValidSystemDate(product, out message)) return false;
            }

            message = null;
            return true;
        }

        /// <summary>
        /// Same flow as IsValidLicenses, but with the extra project-type check. Only the serial
        /// manager's exception type is caught, so other exceptions, such as a FormatException from
        /// the license Id, propagate to the caller.
        /// </summary>
        public bool IsValidLicensesWithProjectType(LicensedProduct product, out string message)
        {
            try
            {
                if (!infocontainer.isPerpetual)
                {
                    if (!IsValidReleaseDate(infocontainer.licenseKey.IssueDate.Date, product, out message))
                        return false;
                }

                if (!IsValidCodeWithProjectType(product, out message))
                {
                    return false;
                }
            }
            catch (BabelLicenseException ex)
            {
                ex.GetType();
                string errorMessage;
                // A start-date rejection gets a message that includes the header's expiry date.
                // Any other library error is logged with a generic text.
                if (ex.Message.Contains("Start date must"))
                {
                    errorMessage = StringTable.Get(28286)
                            + infocontainer.licenseKey.ProductName
                            + StringTable.Get(28272)
                            + string.Format(StringTable.Get(28191), infocontainer.expiryDate)
                            + StringTable.Get(28180)
                            + infocontainer.licenseKey.Edition
                            + StringTable.Get(28175);
                }
                else
                {
                    errorMessage = "Unknown Signature Validation Error";
                    IronSoftware.Logger.Log(errorMessage, ConsoleColor.DarkYellow);
                }

                message = LicenseMessages.CreateMessage(product, errorMessage);
                return false;
            }

            message = null;
            return true;
        }

        /// <summary>
        /// The project-type check sits between the developer and expiry checks. It recomputes the
        /// machine-string hash, so it also depends on _systemDate and _magicNumber.
        /// </summary>
        public bool IsValidCodeWithProjectType(LicensedProduct product, out string message)
        {
            if (!IsValidCodeDeveloper(product, out message)) return false;
            if (!IsValidCodeProjectType(product, out message)) return false;
            if (!IsValidCodeHasExpired(product, out message)) return false;
            if (infocontainer.isMachineBound)
            {
                if (!IsValidSystemDate(product, out message)) return false;
            }

            message = null;
            return true;
        }

        /// <summary>
        /// The release check's message is discarded; only the boolean result matters here.
        /// </summary>
        public bool IsValidForRelease(DateTime releaseDate, LicensedProduct product)
        {
            if (!infocontainer.isPerpetual)
            {
                if (IsValidReleaseDate(releaseDate, product, out string _))
                {
                    return IsValidHash();
                }
                return false;
            }
            return IsValidHash();
        }

        /// <summary>
        /// The checksum is tested only after the device hash matches.
        /// </summary>
        public bool IsValidHash()
        {
            if (IsValidDeviceHash())
            {
                return IsValidChecksum();
            }
            return false;
        }

        /// <summary>
        /// Same gating as IsValidForRelease, but the final step succeeds when the unique id does
        /// not match the machine-string hash.
        /// </summary>
        public bool IsValidForReleaseWithChangedId(DateTime releaseDate, LicensedProduct product)
        {
            if (!infocontainer.isPerpetual)
            {
                if (IsValidReleaseDate(releaseDate, product, out string _))
                {
                    return IsValidHashWithChangedId();
                }
                return false;
            }
            return IsValidHashWithChangedId();
        }

        public bool IsValidHashWithChangedId()
        {
            if (IsValidDeviceHash())
            {
                return IsUniqueIdChanged();
            }
            return false;
        }

        #endregion

        /// <summary>
        /// Returns true when the stored uniqueId differs from the hash of the current machine
        /// string. This is the inverse of a match.
        /// </summary>
        private bool IsUniqueIdChanged()
        {
            var machineString = BuildMachineString();
            var hash = CryptoHelper.Hash(machineString);
            return infocontainer.uniqueId != hash;
        }

        /// <summary>
        /// The data string joins the header fields, the reversed license text and the device info
        /// minus its first segment. Excluding that first segment keeps the device hash, which
        /// itself covers the checksum, out of the checksum's input.
        /// </summary>
        private bool IsValidChecksum()
        {
            var data = infocontainer.productCode + StringTable.Get(28292)
                + infocontainer.expirationDate + StringTable.Get(28292)
                + infocontainer.uniqueId + StringTable.Get(28292)
                + GetReversedLicenseText() + StringTable.Get(28331)
                + infocontainer.signature + StringTable.Get(28292)
                + infocontainer.projectType + StringTable.Get(28292)
                + JoinTail(infocontainer.deviceInfo, '=');

            // The number is formatted with a table pattern and encrypted with the product's
            // signing key. The result is appended before hashing, so both the number and the key
            // affect the checksum.
            var number = _magicNumber;
            var encrypted = CryptoHelper.Encrypt(number.ToString(StringTable.Get(28335)), LicenseCode.SigningKeys[infocontainer.productCode]);
            var hash = CryptoHelper.Hash(data + encrypted);
            return infocontainer.checksum == hash;
        }

        /// <summary>
        /// The machine-string hash is decrypted with the signing key, and the output must equal the
        /// license's Type exactly.
        /// </summary>
        private bool IsValidCodeProjectType(LicensedProduct product, out string message)
        {
            var machineString = BuildMachineString();
            var hash = CryptoHelper.Hash(machineString);
            var projectType = CryptoHelper.Decrypt(hash, LicenseCode.SigningKeys[infocontainer.productCode]);
            if (projectType != _licence.Type)
            {
                message = LicenseMessages.CreateMessage(product, StringTable.Get(27989));
                return false;
            }

            message = null;
            return true;
        }

        /// <summary>
        /// A keyed hash over the header fields, including the checksum. It must equal the first
        /// '='-separated segment of deviceInfo.
        /// </summary>
        private bool IsValidDeviceHash()
        {
            var data = infocontainer.productCode + StringTable.Get(28003)
                + infocontainer.expirationDate + StringTable.Get(28003)
                + infocontainer.uniqueId + StringTable.Get(28003)
                + GetReversedLicenseText() + StringTable.Get(28003)
                + infocontainer.checksum + StringTable.Get(28003)
                + infocontainer.signature + StringTable.Get(28003)
                + infocontainer.projectType;
            var hash = CryptoHelper.HashWithKey(data, LicenseCode.SigningKeys[infocontainer.productCode]);
            return hash == infocontainer.deviceInfo.Split('=')[0];
        }

        /// <summary>
        /// A license without an ExpireDate always fails. A present one must lie within two days of
        /// the signature date, either way.
        /// </summary>
        private bool IsValidSystemDate(LicensedProduct product, out string message)
        {
            if (!_licence.ExpireDate.HasValue)
            {
                message = LicenseMessages.CreateMessage(product, StringTable.Get(28001));
                IronSoftware.Logger.Log(message, ConsoleColor.DarkYellow);
                return false;
            }

            if (Math.Abs((_licence.ExpireDate.Value - _systemDate).TotalDays) > 2)
            {
                message = LicenseMessages.CreateMessage(product, StringTable.Get(27953));
                IronSoftware.Logger.Log(message, ConsoleColor.DarkYellow);
                return false;
            }

            // The marker string is matched with invariant-culture comparison.
            if (!StringExtensions.Contains(infocontainer.deviceInfo, StringTable.Get(28111), StringComparison.InvariantCulture))
            {
                message = LicenseMessages.CreateMessage(product, StringTable.Get(28150));
                IronSoftware.Logger.Log(message, ConsoleColor.DarkYellow);
                return false;
            }

            message = null;
            return true;
        }

        /// <summary>
        /// Despite its name, this passes when the header expiry is within two days of the signature
        /// date in either direction. For example, 1.5 days apart passes and 3 days apart fails.
        /// </summary>
        private bool IsValidCodeHasExpired(LicensedProduct product, out string message)
        {
            var difference = infocontainer.expiryDate - _systemDate;
            if (Math.Abs(difference.TotalDays) > 2)
            {
                message = LicenseMessages.CreateMessage(product, StringTable.Get(28085));
                IronSoftware.Logger.Log(message, ConsoleColor.DarkYellow);
                return false;
            }

            message = null;
            return true;
        }

        /// <summary>
        /// int.Parse throws on a non-numeric license Id instead of returning false.
        /// </summary>
        private bool IsValidCodeDeveloper(LicensedProduct product, out string message)
        {
            var id = int.Parse(_licence.Id);
            if (id == _magicNumber)
            {
                message = null;
                return true;
            }

            message = LicenseMessages.CreateMessage(product, StringTable.Get(27716));
            IronSoftware.Logger.Log(message, ConsoleColor.DarkYellow);
            return false;
        }

        private bool IsValidReleaseDate(DateTime releaseDate, LicensedProduct product, out string message)
        {
            // Only whole dates are compared, and equality fails. A release on the same day as the
            // signature date is rejected; one a day earlier passes.
            if (releaseDate.Date >= _systemDate.Date)
            {
                var errorMessage = infocontainer.licenseKey.ProductName
                    + StringTable.Get(27651)
                    + string.Format(StringTable.Get(27695), infocontainer.productVersion, _systemDate)
                    + StringTable.Get(27896)
                    + infocontainer.licenseKey.ProductName
                    + StringTable.Get(27838)
                    + infocontainer.licenseKey.RenewalInfo
                    + StringTable.Get(25439);
                IronSoftware.Logger.Log(StringTable.Get(25346), ConsoleColor.DarkYellow);
                message = LicenseMessages.CreateMessage(product, errorMessage);
                return false;
            }

            message = null;
            return true;
        }

        /// <summary>
        /// Any validation error is logged and rethrown as a LicensingException carrying the product
        /// version. Construction then stops.
        /// </summary>
        private StringLicense GetStringLicensesKey()
        {
            try
            {
                var manager = CreateSerialManager();
                var licence = manager.Validate(infocontainer.licenseText, null, null);
                return licence;
            }
            catch (Exception ex)
            {
                var errorMessage = StringTable.Get(25592) + ex.Message + StringTable.Get(25578) + infocontainer.productVersion + StringTable.Get(25520);
                IronSoftware.Logger.Log(errorMessage, ConsoleColor.DarkYellow);
                throw new LicensingException(errorMessage);
            }
        }

        private SerialManager CreateSerialManager()
        {
            var manager = new SerialManager { PublicKey = LicenseCode.PublicKeys[infocontainer.productCode] };
            return manager;
        }

        /// <summary>
        /// Takes the last three '='-separated segments in their original order. For example,
        /// "a=b=c=d" gives b, c, d joined by the table separator, and fewer than three segments
        /// yields all of them.
        /// </summary>
        private static string GetDeviceId(string deviceInfo)
        {
            return string.Join(StringTable.Get(25516), deviceInfo.Split('=').Reverse().Take(3).Reverse().ToArray());
        }

        private static DateTime ConvertToDateTime(string signature)
        {
            try
            {
                // A header starting with the encoded prefix loses two characters; any other loses
                // one.
                var encoded = signature.StartsWith(HeaderInfo.EncodedPrefix, StringComparison.InvariantCulture)
                    ? signature.Substring(2)
                    : signature.Substring(1);
                // The first eight decoded bytes are read as a double in machine byte order and
                // added as days to a fixed base date. Fewer than eight bytes throws, which lands
                // in the catch below.
                var days = BitConverter.ToDouble(ByteEncoding.Decode(encoded), 0);
                var baseDate = DateTime.ParseExact(StringTable.Get(25506), StringTable.Get(25183), CultureInfo.InvariantCulture);
                return baseDate.AddDays(days);
            }
            catch (Exception ex)
            {
                var errorMessage = StringTable.Get(25202) + ex.Message + StringTable.Get(25196) + signature + StringTable.Get(25093);
                IronSoftware.Logger.Log(errorMessage, ConsoleColor.DarkYellow);
                throw new LicensingException(errorMessage);
            }
        }

        /// <summary>
        /// Depends on _magicNumber, the signing key and _systemDate, so any change to these changes
        /// every hash built from it.
        /// </summary>
        private string BuildMachineString()
        {
            var signingKey = LicenseCode.SigningKeys[infocontainer.productCode];
            // The key element is chosen by _magicNumber % 4. For example, 7 selects index 3. In C#
            // a negative number gives a negative remainder and an invalid index.
            return string.Format(StringTable.Get(25126), signingKey[_magicNumber % 4])
                + string.Format(StringTable.Get(25306), _magicNumber)
                + StringTable.Get(25302)
                + infocontainer.expirationDate
                + StringTable.Get(25302)
                + infocontainer.projectType
                + StringTable.Get(25302)
                + infocontainer.signature
                + StringTable.Get(25302)
                + _systemDate.ToString(StringTable.Get(25290), CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Drops the first segment and rejoins the rest with a joiner formatted from the separator.
        /// For example, "h=x=y" keeps x and y.
        /// </summary>
        private static string JoinTail(string value, char separator)
        {
            var joiner = string.Format(StringTable.Get(25335), separator);
            return string.Join(joiner, value.Split(separator).Skip(1).ToArray());
        }

        /// <summary>
        /// Reverses the license text character by character; for example, "abc" becomes "cba".
        /// </summary>
        private string GetReversedLicenseText()
        {
            return new string(infocontainer.licenseText.Reverse().ToArray());
        }
    }
}
