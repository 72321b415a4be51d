namespace AlleNo.Extensions
{
    using Babel.Licensing;
    using System;
    using System.Globalization;
    using System.Linq;
    using System.Text.RegularExpressions;
    using IronSoftware.Exceptions;
    using IronSoftware;
    /// <summary>
    /// Wraps one LicenseInfo and checks it at construction. The token, decoded server time and
    /// numeric id are derived once in the constructor. NetLicense is a public field, so reassigning
    /// it later leaves those three values describing the original license.
    /// </summary>
    internal class LicensingExtensionMethods
    {
        private readonly NetLicenseToken licenseToken;
        private readonly DateTime licenseServerTime;
        private readonly int intId;
        public LicenseInfo NetLicense;

        /// <summary>
        /// Creates a new <see cref="LicensingExtensionMethods"/>
        /// </summary>
        /// <param name="srclicense">Encoded license information.</param>
        /// <exception cref="LicensingException">Thrown when the license cannot be validated.</exception>
        public LicensingExtensionMethods(LicenseInfo srclicense)
        {
            LicenseInfo srclicense1 = srclicense;
            this.NetLicense = srclicense1;
            string exceptionMessage;
            // The registration key is checked first. When no reason is returned, a stock message
            // is used.
            if (Licenser.TryValidate(NetLicense.Registration.Key, out exceptionMessage) == false)
            {
                string licenseExceptionMessage = exceptionMessage;
                if (licenseExceptionMessage == null)
                {
                    licenseExceptionMessage = LicensingStrings.Get(257);
                }
                throw new LicensingException(licenseExceptionMessage);
            }

            // Token creation runs before the timestamp is decoded. Both throw LicensingException
            // on failure, so a half-built instance is never returned.
            licenseToken = CreateNetLicenseToken();
            licenseServerTime = ConvertStringToTime(NetLicense.EncodedTimestamp);
            var lastSegment = NetLicense.LicenseeName.Split('/').Last();
            // The id is the regex match in the last '/'-separated segment of LicenseeName. If
            // nothing matches, int.Parse receives an empty match and throws FormatException, which
            // leaves the constructor as is rather than as a LicensingException.
            intId = int.Parse(Regex.Match(lastSegment, LicensingStrings.Get(16081)).Value);
        }

        public bool TryCommon(out string exceptionMessage)
        {
            bool isCommonSuccessfuls;
            try
            {
                if (NetLicense.DisableOnlineLicenseCheck == false)
                {
                    if (TryValidateToken(NetLicense.Registration.UpdatedDate.Date, out exceptionMessage) == false)
                    {
                        return false;
                    }
                }

                if (TryShortcut(out exceptionMessage) == false)
                {
                    return false;
                }
            }
            catch (Exception ex)
            {
                // Any exception from the checks is turned into false plus a message. The message
                // text decides which message is built.
                if (ex.Message.Contains("License Expiry Invalid") == true)
                {
                    var tokenizedKey = TokenizeKey(NetLicense.KeyPayload);
                    exceptionMessage =
                        NetLicense.Registration.Key
                        + LicensingStrings.Get(15989)
                        + NetLicense.Registration.Key
                        + LicensingStrings.Get(15943)
                        + tokenizedKey
                        + LicensingStrings.Get(15892)
                        + NetLicense.Registration.Signature
                        + LicensingStrings.Get(15876);
                    IronSoftware.Logger.Log($"License Expiry Invalid: {ex.Message} ", ConsoleColor.DarkYellow);
                    isCommonSuccessfuls = false;
                }
                else
                {
                    exceptionMessage = $"License is Invalid: {ex.Message} ";
                    IronSoftware.Logger.Log(exceptionMessage, ConsoleColor.DarkYellow);
                    isCommonSuccessfuls = false;
                }
                return isCommonSuccessfuls;
            }

            exceptionMessage = null;
            return true;
        }

        /// <summary>
        /// The same sequence as TryLocalCheck, minus the package-type check.
        /// </summary>
        public bool TryShortcut(out string exceptionMessage)
        {
            if (TryValidateId(out exceptionMessage) == false)
            {
                return false;
            }

            if (TryValidateTime(out exceptionMessage) == false)
            {
                return false;
            }

            if (NetLicense.CheckExpiry == true)
            {
                if (TryValidateExpiry(out exceptionMessage) == false)
                {
                    return false;
                }
            }

            exceptionMessage = null;
            return true;
        }

        public bool TryOnlineCheck(out string exceptionMessage)
        {
            bool isOnlineCheckSuccess;
            try
            {
                if (NetLicense.DisableOnlineLicenseCheck == false)
                {
                    if (TryValidateToken(NetLicense.Registration.UpdatedDate.Date, out exceptionMessage) == false)
                    {
                        return false;
                    }
                }

                if (TryLocalCheck(out exceptionMessage) == false)
                {
                    return false;
                }
            }
            catch (LicenseExpiryInvalidException ex)
            {
                if (ex.Message.Contains("License Expiry Invalid") == true)
                {
                    isOnlineCheckSuccess = false;
                    exceptionMessage =
                        LicensingStrings.Get(16134)
                        + NetLicense.Registration.Key
                        + LicensingStrings.Get(15612)
                        + string.Format(LicensingStrings.Get(15591), NetLicense.IssuedDate)
                        + LicensingStrings.Get(15576)
                        + NetLicense.Registration.Signature
                        + LicensingStrings.Get(15575);
                }
                else
                {
                    exceptionMessage = LicensingStrings.Get(15509);
                    isOnlineCheckSuccess = false;
                }
                return isOnlineCheckSuccess;
            }
            exceptionMessage = null;
            return true;
        }

        public bool TryLocalCheck(out string exceptionMessage)
        {
            if (TryValidateId(out exceptionMessage) == false)
            {
                return false;
            }
            if (TryValidatePackagetype(out exceptionMessage) == false)
            {
                return false;
            }
            if (TryValidateTime(out exceptionMessage) == false)
            {
                return false;
            }
            if (NetLicense.CheckExpiry == true)
            {
                if (TryValidateExpiry(out exceptionMessage) == false)
                {
                    return false;
                }
            }
            exceptionMessage = null;
            return true;
        }

        public bool ValidLicenseWithinLicense(DateTime scriptUpdatedDate)
        {
            if (NetLicense.DisableOnlineLicenseCheck == false)
            {
                // Skipped entirely when online checking is disabled, and then only the local
                // validation decides.
                if (TryValidateToken(scriptUpdatedDate, out _) == true)
                {
                    return ValidLicense();
                }
                return false;
            }
            return ValidLicense();
        }

        public bool ValidLicense()
        {
            // The checksum is computed only after the renewal signature matches.
            if (ValidateRenewal() == true)
            {
                return ValidateChecksum();
            }
            return false;
        }

        public bool ValidSignatureWithinLicense(DateTime scriptUpdatedDate)
        {
            if (NetLicense.DisableOnlineLicenseCheck == false)
            {
                if (TryValidateToken(scriptUpdatedDate, out _) == true)
                {
                    return ValidSignature();
                }
                return false;
            }
            return ValidSignature();
        }

        public bool ValidSignature()
        {
            if (ValidateRenewal() == true)
            {
                return Validate();
            }
            return false;
        }

        private bool Validate()
        {
            var plain = GetPlainText();
            var key = LicensingCryptography.OldMD5(plain);
            return this.NetLicense.Signature == key;
        }

        private bool ValidateChecksum()
        {
            var plain = string.Concat(new string[]
            {
                this.NetLicense.LicenseKeySalt,
                LicensingStrings.Get(15417),
                this.NetLicense.LicenseeName,
                LicensingStrings.Get(15417),
                this.NetLicense.Signature,
                LicensingStrings.Get(15417),
                ReverseLicenseKey(),
                LicensingStrings.Get(15419),
                this.NetLicense.EncodedTimestamp,
                LicensingStrings.Get(15417),
                this.NetLicense.GroupTeamName,
                LicensingStrings.Get(15417),
                VersionToIdStrip(this.NetLicense.KeyPayload, '/')
            });
            var id = intId;
            // The id is formatted and encrypted with the salt's key, then appended to the plain
            // text before hashing. Both sides of the comparison therefore depend on intId.
            var encryptedId = LicensingCryptography.Encrypt(id.ToString(LicensingStrings.Get(15406)), Licenser.CryptionKeys[this.NetLicense.LicenseKeySalt]);
            var key = LicensingCryptography.OldMD5(plain + encryptedId);
            return this.NetLicense.Checksum == key;
        }

        private bool TryValidatePackagetype(out string exceptionMessage)
        {
            var plain = this.GetPlainText();
            var key = LicensingCryptography.OldMD5(plain);
            var key2 = LicensingCryptography.Decrypt(key, Licenser.CryptionKeys[this.NetLicense.LicenseKeySalt]);
            // The token's Type must equal the decrypted hash of the plain text built for this
            // license.
            if (key2 != licenseToken.Type)
            {
                exceptionMessage = LicensingStrings.Get(15387);
                return false;
            }
            exceptionMessage = null;
            return true;
        }

        private bool ValidateRenewal()
        {
            var plain = string.Concat(new string[]
            {
                this.NetLicense.LicenseKeySalt,
                LicensingStrings.Get(15830),
                this.NetLicense.LicenseeName,
                LicensingStrings.Get(15830),
                this.NetLicense.Signature,
                LicensingStrings.Get(15830),
                ReverseLicenseKey(),
                LicensingStrings.Get(15830),
                this.NetLicense.Checksum,
                LicensingStrings.Get(15830),
                this.NetLicense.EncodedTimestamp,
                LicensingStrings.Get(15830),
                this.NetLicense.GroupTeamName
            });
            var key = LicensingCryptography.Sign(plain, Licenser.CryptionKeys[this.NetLicense.LicenseKeySalt]);
            // The first '/' segment of KeyPayload holds the renewal signature. VersionToIdStrip
            // passes everything after it to the checksum.
            return key == this.NetLicense.KeyPayload.Split('/')[0];
        }

        private bool TryValidateExpiry(out string exceptionMessage)
        {
            if (licenseToken.ExpireDate.HasValue == false)
            {
                exceptionMessage = LicensingStrings.Get(15824);
                IronSoftware.Logger.Log(exceptionMessage, ConsoleColor.DarkYellow);
                return false;
            }

            // The expiry must lie within the configured number of days of the server time, on
            // either side.
            TimeSpan comparison = (licenseToken.ExpireDate - licenseServerTime).Value;

            if (Math.Abs(comparison.TotalDays) > LicensingConstants.GetDouble(3))
            {
                exceptionMessage = LicensingStrings.Get(15786);
                IronSoftware.Logger.Log(exceptionMessage, ConsoleColor.DarkYellow);
                return false;
            }

            // A current-culture, case-insensitive comparison, so the result can depend on the
            // culture of the running thread.
            if (NetLicense.KeyPayload.Contains(LicensingStrings.Get(15738), StringComparison.CurrentCultureIgnoreCase) == false)
            {
                exceptionMessage = LicensingStrings.Get(15713);
                IronSoftware.Logger.Log(exceptionMessage, ConsoleColor.DarkYellow);
                return false;
            }

            exceptionMessage = null;
            return true;
        }

        private bool TryValidateTime(out string exceptionMessage)
        {
            var timeDifference = NetLicense.IssuedDate - licenseServerTime;
            if (Math.Abs(timeDifference.TotalDays) > LicensingConstants.GetDouble(3))
            {
                exceptionMessage = LicensingStrings.Get(15652);
                IronSoftware.Logger.Log(exceptionMessage, ConsoleColor.DarkYellow);
                return false;
            }
            exceptionMessage = null;
            return true;
        }

        private bool TryValidateId(out string exceptionMessage)
        {
            // The token id is parsed on every call. A non-numeric id throws FormatException
            // instead of returning false.
            if (int.Parse(licenseToken.Id) != intId)
            {
                exceptionMessage = "Invalid ID";
                IronSoftware.Logger.Log(exceptionMessage, ConsoleColor.DarkYellow);
                return false;
            }
            exceptionMessage = null;
            return true;
        }

        private bool TryValidateToken(DateTime timeLastChecked, out string exceptionMessage)
        {
            // Only the dates are compared and the time of day is ignored. The check passes only
            // when the given date is strictly earlier than the server timestamp's date.
            if (timeLastChecked.Date >= licenseServerTime.Date)
            {
                exceptionMessage =
                    NetLicense.Registration.Key
                    + LicensingStrings.Get(15059)
                    + string.Format(LicensingStrings.Get(15025), NetLicense.LicenseeEmail, licenseServerTime)
                    + LicensingStrings.Get(14958)
                    + NetLicense.Registration.Key
                    + LicensingStrings.Get(14888)
                    + NetLicense.Registration.ExpiryText
                    + LicensingStrings.Get(14872);
                IronSoftware.Logger.Log(LicensingStrings.Get(15305), ConsoleColor.DarkYellow);
                return false;
            }
            exceptionMessage = null;
            return true;
        }

        private NetLicenseToken CreateNetLicenseToken()
        {
            NetLicenseToken netLicenseToken;
            NetLicenseToken netLicenseTokenEnd;
            try
            {
                var licenseLimiter = CreateLicenceLimiter();

                netLicenseToken = licenseLimiter.Validate(this.NetLicense.LicenseKey, null, null);
                netLicenseTokenEnd = netLicenseToken;
            }
            catch (Exception ex)
            {
                // Every failure from the limiter is rewrapped as LicensingException, so the
                // original exception type is lost and only its message survives. The message
                // includes the licensee email.
                var exceptionMessage =
                "License Invalid OR Improper Sharing of License Key on " + ex.Message +
                " for Licensee Email " + NetLicense.LicenseeEmail +
                LicensingStrings.Get(15181);
                IronSoftware.Logger.Log(exceptionMessage, ConsoleColor.DarkYellow);
                throw new LicensingException(exceptionMessage);
            }

            return netLicenseTokenEnd;
        }

        private LicenceLimiter CreateLicenceLimiter()
        {
            var licenseLimiter = new LicenceLimiter()
            {
                PublicKey = Licenser.PublicKeys[this.NetLicense.LicenseKeySalt]
            };

            var returnLimit = licenseLimiter;
            return returnLimit;
        }

        private static string TokenizeKey(string licenseKey)
        {
            // Keeps at most the last three segments, so "a/b/c/d/e" becomes "c/d/e". A key with
            // fewer segments comes back whole.
            string plainTextKey = string.Join("/",
                        licenseKey.Split('/')
                        .Reverse()
                        .Take(3)
                        .Reverse()
                        .ToArray());
            return plainTextKey;
        }

        private static DateTime ConvertStringToTime(string dateString)
        {
            string dataWithoutPrefix;
            double tokenValue;
            DateTime date, baseDate;
            try
            {
                const int expectedPrefixLength = 1;
                const int actualPrefixLength = 2;

                var hasPrefix = dateString.StartsWith(LicenseInfo.EncodedPrefix, StringComparison.CurrentCultureIgnoreCase);

                dataWithoutPrefix = hasPrefix ? dateString[actualPrefixLength..] : dateString[expectedPrefixLength..];

                tokenValue = BitConverter.ToDouble(System.Convert.FromBase64String(dataWithoutPrefix), 0);
                baseDate = DateTime.ParseExact("2019/07/01 01:01:01", "yyyy/MM/dd HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture);
                date = baseDate;
                // The decoded double is a day count added to the fixed base. For example, 1.5
                // gives the base plus one day and twelve hours. BitConverter reads the bytes in
                // the machine's byte order.
                date = date.AddDays(tokenValue);
            }
            catch (Exception ex)
            {
                var exceptionMessage = $"Invalid License Key encrypted key: {ex.Message} for {dateString}" + LicensingStrings.Get(14537);
                IronSoftware.Logger.Log(exceptionMessage, ConsoleColor.DarkYellow);
                throw new LicensingException(exceptionMessage);
            }
            return date;
        }

        private string GetPlainText()
        {
            // Picks element intId % 4 of the salt's key entry, so intId 10 uses index 2. The
            // server time is formatted with a 12-hour clock and the invariant culture, so the text
            // does not vary with the machine culture.
            return $"{Licenser.CryptionKeys[this.NetLicense.LicenseKeySalt][intId % 4]}" +
                $"{intId}" +
                $"{"/"}{this.NetLicense.LicenseeName}" +
                $"{"/"}{this.NetLicense.GroupTeamName}" +
                $"{"/"}{this.NetLicense.EncodedTimestamp}" +
                $"{"/"}{licenseServerTime.ToString("yyyy/MM/dd hh:mm:ss tt", CultureInfo.InvariantCulture)}";
        }

        private static string VersionToIdStrip(string value, char stripCharacter)
        {
            string launderedData = $@"{stripCharacter}";
            // Drops everything up to and including the first separator, so "a/b/c" becomes "b/c".
            var dataToClean = string.Join($"{launderedData}", value.Split(stripCharacter).Skip(1).ToArray());
            return dataToClean;
        }

        private string ReverseLicenseKey()
        {
            return new string(this.NetLicense.LicenseKey.Reverse().ToArray());
        }
    }
}
