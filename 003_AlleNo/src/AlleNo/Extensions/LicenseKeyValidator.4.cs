/*
 * Validates a license key held in a LicenseKeyInfo against a product. The constructor checks the
 * product, loads the serial license through a SerialManager chosen by the key version, and derives
 * a serial id from the header and a key date from the date marker; a failure there throws
 * LicensingException. ValidateLicense and ValidateSignedLicense run a release-date check unless
 * the key has unlimited updates, then a chain of checks that stops at the first failure and
 * reports it through an out message. IsKeyValid and IsDerivedKeyValid instead rebuild the key body
 * and then the signature or checksum from the same fields and compare them with the stored values.
 */
using System;
using System.Linq;
using IronSoftware.Exceptions;
using System.Text.RegularExpressions;
using System.Globalization;
using Babel.Licensing;
using IronSoftware;

namespace AlleNo.Extensions
{
    /// <summary>
    /// One instance serves one key: every check reads the serial license, serial id and key date
    /// computed once in the constructor.
    /// </summary>
    internal class LicenseKeyValidator
    {
        /// <summary>
        /// Result of SerialManager.Validate on KeyInfo.Serial; its Id, Type and ExpireDate are
        /// compared with values taken from the key itself.
        /// </summary>
        private readonly StringLicense serialLicense;
        /// <summary>
        /// Date decoded from KeyInfo.DateMarker; it is the reference point for the release, updates
        /// and expiry checks and is part of the checksum seed.
        /// </summary>
        private readonly DateTime keyDate;
        /// <summary>
        /// Number matched inside the last header segment; it must equal the serial license Id, and
        /// it feeds the signature and the checksum seed.
        /// </summary>
        private readonly int serialId;
        public LicenseKeyInfo KeyInfo;

        public LicenseKeyValidator(LicenseKeyInfo keyInfo)
        {
            // KeyInfo is assigned first because LoadSerialLicense, the header split and
            // ParseKeyDate all read it.
            KeyInfo = keyInfo;
            string errorMessage1;
            // The product is checked before any key parsing, so an unsupported product fails with
            // its own message rather than a parse error.
            if (LicenseKeys.ValidateProduct(KeyInfo.Product, out errorMessage1) == false)
            {
                string errorMessage = errorMessage1;
                if (errorMessage == null)
                {
                    // ValidateProduct may report failure without a message, so a fixed fallback
                    // text is used.
                    errorMessage = ObfuscatedStrings.Get(13602);
                }
                
                throw new LicensingException(errorMessage);
            }

            serialLicense = LoadSerialLicense();
            // Only the last segment after splitting the header on the separator character is
            // searched for the serial id.
            string lastSegment = KeyInfo.Header.Split(new char[] { (char)ObfuscatedValues.GetInt(64) }).Last();
            // When the pattern does not match, Match.Value is an empty string and Int32.Parse
            // throws a FormatException, which escapes the constructor unwrapped.
            serialId = Int32.Parse(Regex.Match(lastSegment, ObfuscatedStrings.Get(13821)).Value);
            keyDate = ParseKeyDate(KeyInfo.DateMarker);
        }
        
        /// <summary>
        /// Returns the value built from GetInt(1) when every check passes, with message set to
        /// null; otherwise the GetInt(0) value and a formatted message. Any exception from the
        /// checks is turned into a message here rather than rethrown.
        /// </summary>
        public bool ValidateLicense(LicenseProduct product, out string message)
        {
            try
            {
                // Keys with unlimited updates skip the release-date test; all others must have
                // been issued after the product release date.
                if (KeyInfo.HasUnlimitedUpdates == false &&
                    ValidateReleaseDate(KeyInfo.Product.ReleaseDate.Date, product, out message) == false)
                {
                    return ObfuscatedValues.GetInt(0) != 0;
                }
                
                if (ValidateLicenseCore(product, out message) == false)
                {
                    return ObfuscatedValues.GetInt(0) != 0;
                }
            }
            catch (Exception exception)
            {
                string errorMessage;
                // One known exception text gets a detailed message naming the product, the last
                // key segments and the support address; every other exception is reported with its
                // own message.
                if (exception.Message.Contains(ObfuscatedStrings.Get(13815)))
                {
                    string[] errorDetail = new[]
                    {
                        KeyInfo.Product.Name,
                        ObfuscatedStrings.Get(13805),
                        KeyInfo.Product.Name,
                        ObfuscatedStrings.Get(13738),
                        GetKeyTail(KeyInfo.RawKey),
                        ObfuscatedStrings.Get(13396),
                        KeyInfo.Product.SupportUrl,
                        ObfuscatedStrings.Get(13380),
                    };
                    
                    errorMessage = string.Concat(errorDetail);
                    Logger.Log(ObfuscatedStrings.Get(13352) + exception.Message + 
                               ObfuscatedStrings.Get(13511),
                    ConsoleColor.DarkYellow);
                }
                else
                {
                    errorMessage = ObfuscatedStrings.Get(13509) + exception.Message +
                                   ObfuscatedStrings.Get(13511);
                    Logger.Log(errorMessage, ConsoleColor.DarkYellow);
                }
                
                // Both branches pass the text through LicenseMessages.Format so the message is
                // product-specific, as in the individual checks.
                message = LicenseMessages.Format(product, errorMessage);
                
                return ObfuscatedValues.GetInt(0) != 0;
            }

            message = null;
            
            return ObfuscatedValues.GetInt(1) != 0;
        }

        /// <summary>
        /// Runs the serial id, updates date and, when the key has an expiry, expiry checks in that
        /// order; the first failure supplies the message and the later checks are skipped.
        /// </summary>
        public bool ValidateLicenseCore(LicenseProduct product, out string message)
        {
            if (ValidateSerialId(product, out message) == false)
            {
                return ObfuscatedValues.GetInt(0) != 0;
            }

            if (ValidateUpdatesDate(product, out message) == false)
            {
                return ObfuscatedValues.GetInt(0) != 0;
            }

            if (KeyInfo.HasExpiry &&
                ValidateExpiry(product, out message) == false)
            {
                return ObfuscatedValues.GetInt(0) != 0;
            }
            
            message = null;
            
            return ObfuscatedValues.GetInt(1) != 0;
        }
        
        /// <summary>
        /// Same flow as ValidateLicense but uses the stricter core that also checks the license
        /// type. Only BabelLicenseException is caught, so other exceptions, such as a
        /// FormatException from parsing the serial license Id, reach the caller.
        /// </summary>
        public bool ValidateSignedLicense(LicenseProduct product, out string message)
        {
            try
            {
                if (KeyInfo.HasUnlimitedUpdates == false &&
                    ValidateReleaseDate(KeyInfo.Product.ReleaseDate.Date, product, out message) == false)
                {
                    return ObfuscatedValues.GetInt(0) != 0;
                }
                
                if (ValidateSignedLicenseCore(product, out message) == false)
                {
                    return ObfuscatedValues.GetInt(0) != 0;
                }
            }
            catch (BabelLicenseException exception)
            {                
                exception.GetType();

                string errorMessage;
                if (exception.Message.Contains(ObfuscatedStrings.Get(13476)))
                {
                    // This message includes UpdatesValidUntil formatted into the text, pointing
                    // the user at when update coverage ended.
                    string[] errorDetail = new[]
                    {
                        ObfuscatedStrings.Get(13178),
                        KeyInfo.Product.Name,
                        ObfuscatedStrings.Get(13180),
                        string.Format(
                            ObfuscatedStrings.Get(13083),
                            KeyInfo.UpdatesValidUntil),
                        ObfuscatedStrings.Get(13072),
                        KeyInfo.Product.SupportUrl,
                        ObfuscatedStrings.Get(13067),
                    };
                    
                    errorMessage = string.Concat(errorDetail);
                }
                else
                {
                    errorMessage = ObfuscatedStrings.Get(13269);
                    Logger.Log(errorMessage, ConsoleColor.DarkYellow);
                }
                
                message = LicenseMessages.Format(product, errorMessage);
                
                return ObfuscatedValues.GetInt(0) != 0;
            }

            message = null;
             
            return ObfuscatedValues.GetInt(1) != 0;
        }

        /// <summary>
        /// Identical to ValidateLicenseCore except that ValidateLicenseType runs after the serial
        /// id check and before the date checks.
        /// </summary>
        public bool ValidateSignedLicenseCore(LicenseProduct product, out string message)
        {
            if (ValidateSerialId(product, out message) == false)
            {
                return ObfuscatedValues.GetInt(0) != 0;
            }

            if (ValidateLicenseType(product, out message) == false)
            {
                return ObfuscatedValues.GetInt(0) != 0;
            }

            if (ValidateUpdatesDate(product, out message) == false)
            {
                return ObfuscatedValues.GetInt(0) != 0;
            }

            if (KeyInfo.HasExpiry &&
                ValidateExpiry(product, out message) == false)
            {
                return ObfuscatedValues.GetInt(0) != 0;
            }
            
            message = null;
            
            return ObfuscatedValues.GetInt(1) != 0;
        }

        /// <summary>
        /// Answers only true or false for a given release date; the failure message is discarded.
        /// </summary>
        public bool IsKeyValidForRelease(DateTime releaseDate, LicenseProduct product)
        {
            if (KeyInfo.HasUnlimitedUpdates == false &&
                ValidateReleaseDate(releaseDate, product, out _) == false)
            {
                return ObfuscatedValues.GetInt(0) != 0;
            }

            return IsKeyValid();
        }

        /// <summary>
        /// The signature is checked only when the key body matches, because the &amp;&amp; operator
        /// short-circuits.
        /// </summary>
        public bool IsKeyValid()
        {
            if (IsKeyBodyValid() &&
                IsSignatureValid())
            {
                return ObfuscatedValues.GetInt(1) != 0;
            }
            
            return ObfuscatedValues.GetInt(0) != 0;
        }

        /// <summary>
        /// Like IsKeyValidForRelease, but the second stage compares the checksum instead of the
        /// signature.
        /// </summary>
        public bool IsDerivedKeyValidForRelease(DateTime releaseDate, LicenseProduct product)
        {
            if (KeyInfo.HasUnlimitedUpdates == false &&
                ValidateReleaseDate(releaseDate, product, out _) == false)
            {
                return ObfuscatedValues.GetInt(0) != 0;
            }

            return IsDerivedKeyValid();
        }
        
        public bool IsDerivedKeyValid()
        {
            if (IsKeyBodyValid() &&
                HasDerivedChecksum())
            {
                return ObfuscatedValues.GetInt(1) != 0;
            }
            
            return ObfuscatedValues.GetInt(0) != 0;
        }

        /// <summary>
        /// Hashes the same seed that ValidateLicenseType uses and expects the result to equal the
        /// stored checksum exactly.
        /// </summary>
        private bool HasDerivedChecksum()
        {
            string sha512Key = BuildChecksumSeed();
            string checkKey = LicenseCrypto.Hash(sha512Key);
            
            return KeyInfo.Checksum == checkKey;
        }

        private bool IsSignatureValid()
        {
            // The signed text joins the key fields with a separator, using a different separator
            // before the date marker, and ends with every raw-key segment after the first;
            // changing any field, separator or their order alters the hash.
            string input = KeyInfo.KeyVersion
                + ObfuscatedStrings.Get(13238) + KeyInfo.Header
                + ObfuscatedStrings.Get(13238) + KeyInfo.Checksum
                + ObfuscatedStrings.Get(13238) + GetReversedSerial()
                + ObfuscatedStrings.Get(13236) + KeyInfo.DateMarker
                + ObfuscatedStrings.Get(13238) + KeyInfo.Metadata
                + ObfuscatedStrings.Get(13238) + JoinAfterFirst(KeyInfo.RawKey, (char)ObfuscatedValues.GetInt(64));
            
            // The serial id is formatted and signed with the secret key for this key version, and
            // that signature is appended before hashing, tying the signature to both the key text
            // and the serial.
            string serialSignature = LicenseCrypto.Sign(
                serialId.ToString(ObfuscatedStrings.Get(13224)),
                LicenseKeys.SecretKeys[KeyInfo.KeyVersion]);
            string checksumKey = LicenseCrypto.Hash(input + serialSignature);

            return KeyInfo.Signature == checksumKey;
        }

        /// <summary>
        /// Hashes the checksum seed, decrypts the hash with the version's secret key and requires
        /// the result to equal the serial license Type.
        /// </summary>
        private bool ValidateLicenseType(LicenseProduct product, out string message)
        {
            string sha512Key = BuildChecksumSeed();
            string encodedBizData = LicenseCrypto.Hash(sha512Key);
            string checkValue = LicenseCrypto.Decrypt(encodedBizData, LicenseKeys.SecretKeys[KeyInfo.KeyVersion]);
            
            if (checkValue != serialLicense.Type)
            {
                string errorMessage = ObfuscatedStrings.Get(12893);
                message = LicenseMessages.Format(product, errorMessage);
                return ObfuscatedValues.GetInt(0) != 0;
            }
            
            message = null;
            
            return ObfuscatedValues.GetInt(1) != 0;
        }

        private bool IsKeyBodyValid()
        {
            // Unlike the signature input, this text contains the signature itself, so a changed
            // signature also breaks the body match.
            string input = KeyInfo.KeyVersion
                + ObfuscatedStrings.Get(12909) + KeyInfo.Header
                + ObfuscatedStrings.Get(12909) + KeyInfo.Checksum
                + ObfuscatedStrings.Get(12909) + GetReversedSerial()
                + ObfuscatedStrings.Get(12909) + KeyInfo.Signature
                + ObfuscatedStrings.Get(12909) + KeyInfo.DateMarker
                + ObfuscatedStrings.Get(12909) + KeyInfo.Metadata;
            
            string encrypt = LicenseCrypto.Encrypt(input, LicenseKeys.SecretKeys[KeyInfo.KeyVersion]);
            
            // The encrypted body must equal the first raw-key segment; the remaining segments are
            // what IsSignatureValid appends through JoinAfterFirst.
            return encrypt == KeyInfo.RawKey.Split((char)ObfuscatedValues.GetInt(64))[ObfuscatedValues.GetInt(0)];
        }

        /// <summary>
        /// Three checks in order: the serial license must carry an expiry date, that date must lie
        /// close to the key date, and the raw key must begin with a fixed prefix.
        /// </summary>
        private bool ValidateExpiry(LicenseProduct product, out string message)
        {
            if (serialLicense.ExpireDate == null)
            {
                string errorMessage = ObfuscatedStrings.Get(12809);
                message = LicenseMessages.Format(product, errorMessage);
                Logger.Log(message, ConsoleColor.DarkYellow);
                return ObfuscatedValues.GetInt(0) != 0;
            }

            // The cast is reached only after the null check, so the nullable difference always has
            // a value here.
            TimeSpan validDateDiff = (TimeSpan)(serialLicense.ExpireDate - keyDate);
            // The absolute value treats an expiry before or after the key date alike: an expiry
            // 3.5 days before gives TotalDays of -3.5, compared as 3.5 with the limit.
            if (Math.Abs(validDateDiff.TotalDays) > ObfuscatedValues.GetDouble(3))
            {
                string errorMessage = ObfuscatedStrings.Get(12833);
                message = LicenseMessages.Format(product, errorMessage);
                Logger.Log(message, ConsoleColor.DarkYellow);
                return ObfuscatedValues.GetInt(0) != 0;
            }

            if (KeyInfo.RawKey.StartsWith(
                ObfuscatedStrings.Get(13049),
                StringComparison.InvariantCulture) == false)
            {
                string errorMessage = ObfuscatedStrings.Get(13043);
                message = LicenseMessages.Format(product, errorMessage);
                Logger.Log(message, ConsoleColor.DarkYellow);
                return ObfuscatedValues.GetInt(0) != 0;
            }

            message = null;
            
            return ObfuscatedValues.GetInt(1) != 0;
        }

        private bool ValidateUpdatesDate(LicenseProduct product, out string message)
        {
            // Uses the same day limit as ValidateExpiry, applied to the distance between
            // UpdatesValidUntil and the key date.
            TimeSpan premiumValidDateDiff = KeyInfo.UpdatesValidUntil - keyDate;
            
            if (Math.Abs(premiumValidDateDiff.TotalDays) > ObfuscatedValues.GetDouble(3))
            {
                string errorMessage = ObfuscatedStrings.Get(12969);
                message = LicenseMessages.Format(product, errorMessage);
                Logger.Log(message, ConsoleColor.DarkYellow);
                return ObfuscatedValues.GetInt(0) != 0;
            }
            
            message = null;
            
            return ObfuscatedValues.GetInt(1) != 0;
        }

        private bool ValidateSerialId(LicenseProduct product, out string message)
        {
            // Int32.Parse throws on a non-numeric Id; this is caught in ValidateLicense but not in
            // ValidateSignedLicense.
            int licenseSerialId = Int32.Parse(serialLicense.Id);
            if (licenseSerialId != serialId)
            {
                string errorMessage = ObfuscatedStrings.Get(12660);
                message = LicenseMessages.Format(product, errorMessage);
                Logger.Log(message, ConsoleColor.DarkYellow);
                return ObfuscatedValues.GetInt(0) != 0;
            }

            message = null;
            
            return ObfuscatedValues.GetInt(1) != 0;
        }

        private bool ValidateReleaseDate(DateTime releaseDate, LicenseProduct product, out string message)
        {
            // Only the date parts are compared, so a release on the same calendar day as the key
            // date fails, even if the key time is later that day.
            if (releaseDate.Date >= keyDate.Date)
            {
                string[] errorDetail = new[]
                {
                    KeyInfo.Product.Name,
                    ObfuscatedStrings.Get(12556),
                    string.Format(ObfuscatedStrings.Get(12761),
                        KeyInfo.LicenseKey,
                        keyDate),
                    ObfuscatedStrings.Get(12776),
                    KeyInfo.Product.Name,
                    ObfuscatedStrings.Get(12705),
                    KeyInfo.Product.UpgradeUrl,
                    ObfuscatedStrings.Get(12369),
                };
                
                string errorMessage = string.Concat(errorDetail);
                message = LicenseMessages.Format(product, errorMessage);
                // The log receives a fixed line, while the detailed text with the license key and
                // upgrade address goes only into the out message.
                Logger.Log(ObfuscatedStrings.Get(12294), ConsoleColor.DarkYellow);
                return ObfuscatedValues.GetInt(0) != 0;
            }

            message = null;
            
            return ObfuscatedValues.GetInt(1) != 0;
        }

        /// <summary>
        /// Any failure from creating the manager or validating the serial is logged and rethrown as
        /// LicensingException whose text includes the license key.
        /// </summary>
        private StringLicense LoadSerialLicense()
        {
            try
            {
                var serialManager = CreateSerialManager();
                return serialManager.Validate(KeyInfo.Serial);
            }
            catch (Exception exception)
            {
                string licMessage = ObfuscatedStrings.Get(12484) + exception.Message +
                                    ObfuscatedStrings.Get(12534) + KeyInfo.LicenseKey +
                                    ObfuscatedStrings.Get(12431);
                Logger.Log(licMessage, ConsoleColor.DarkYellow);
                throw new LicensingException(licMessage);
            }
        }

        private SerialManager CreateSerialManager()
        {
            // The public key is chosen by KeyInfo.KeyVersion, so a key is checked with the key
            // pair of its own version.
            var serialManager = new SerialManager()
            {
                PublicKey = LicenseKeys.PublicKeys[KeyInfo.KeyVersion],
            };
            
            return serialManager;
        }

        /// <summary>
        /// Reversing, taking and reversing again keeps the last segments in their original order; a
        /// key with fewer segments than requested yields all of them.
        /// </summary>
        private static string GetKeyTail(string rawKey)
        {
            string[] licenseData = rawKey.Split((char)ObfuscatedValues.GetInt(64));
            return string.Join(
                ObfuscatedStrings.Get(12416),
                licenseData.Reverse()
                    .Take(ObfuscatedValues.GetInt(6))
                    .Reverse()
                    .ToArray());
        }

        private static DateTime ParseKeyDate(string dateMarker)
        {
            try
            {
                // The prefix length skipped depends on whether the marker starts with
                // LicenseKeyInfo.DateMarkerPrefix; without it a shorter prefix is dropped instead.
                string keyMarker = 
                    dateMarker.StartsWith(LicenseKeyInfo.DateMarkerPrefix, StringComparison.InvariantCulture) == true ? 
                        dateMarker.Substring(ObfuscatedValues.GetInt(5)) : 
                        dateMarker.Substring(ObfuscatedValues.GetInt(1));
                
                // The decoded bytes are read as a double, which counts days to add to a fixed
                // start date; fractional values add part of a day.
                double oaDate = BitConverter.ToDouble(LicenseEncoding.Decode(keyMarker), ObfuscatedValues.GetInt(0));
                // The start date is parsed with the invariant culture so the result does not vary
                // with the machine's regional settings.
                DateTime startDateTime = DateTime.ParseExact(
                    ObfuscatedStrings.Get(12471),
                    ObfuscatedStrings.Get(12453),
                    CultureInfo.InvariantCulture);
                
                DateTime date = startDateTime.AddDays(oaDate);
                return date;
            }
            catch (Exception exception)
            {
                // Decode, conversion and parse errors are all wrapped in LicensingException whose
                // text includes the raw marker.
                string errorMessage = ObfuscatedStrings.Get(12112) + exception.Message +
                                      ObfuscatedStrings.Get(12098) + dateMarker +
                                      ObfuscatedStrings.Get(12059);
                Logger.Log(errorMessage, ConsoleColor.DarkYellow);
                throw new LicensingException(errorMessage);
            }
        }

        /// <summary>
        /// Builds the text hashed by HasDerivedChecksum and ValidateLicenseType; one entry of the
        /// version's secret key is picked by the serial id modulo a fixed count, so different
        /// serials mix in different entries.
        /// </summary>
        private string BuildChecksumSeed()
        {
            string[] sha512Data = new[]
            {
                string.Format(ObfuscatedStrings.Get(12036), LicenseKeys.SecretKeys[KeyInfo.KeyVersion][serialId % ObfuscatedValues.GetInt(7)]),
                string.Format(ObfuscatedStrings.Get(12088), serialId),
                ObfuscatedStrings.Get(12093), KeyInfo.Header,
                ObfuscatedStrings.Get(12093), KeyInfo.Metadata,
                ObfuscatedStrings.Get(12093), KeyInfo.DateMarker,
                ObfuscatedStrings.Get(12093),
                keyDate.ToString(ObfuscatedStrings.Get(12083), CultureInfo.InvariantCulture),
            };
            return string.Concat(sha512Data);
        }

        /// <summary>
        /// Drops the first segment and rejoins the rest with a separator built from the same
        /// character; for an empty value Split yields one empty segment and the result is an empty
        /// string.
        /// </summary>
        private static string JoinAfterFirst(string value, char separatorChar)
        {
            string separator = string.Format(ObfuscatedStrings.Get(12068), separatorChar);
            return string.Join(
                separator,
                value.Split(separatorChar).Skip(ObfuscatedValues.GetInt(1)).ToArray());
        }

        /// <summary>
        /// Reverses the serial character by character, so "ABC" becomes "CBA"; both IsKeyBodyValid
        /// and IsSignatureValid use this form.
        /// </summary>
        private string GetReversedSerial()
        {
            return new string(KeyInfo.Serial.Reverse().ToArray());
        }
    }
}
