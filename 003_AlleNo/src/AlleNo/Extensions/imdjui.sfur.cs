/*
 * Checks a license record against a registered product and reports whether it passes. The
 * constructor confirms the product is registered, then verifies the raw key with a SerialManager
 * built from the product's public key. It also pulls a numeric id from the serial and decodes the
 * issue date. Validate and ValidateSerial may first reject a run whose date is on or after the
 * issue day, then run a chain of checks that stops at the first failure with a composed message.
 * The signature and checksum queries first confirm the payload's leading segment, then compare
 * hashes built from the record's fields and the product's secret key.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using Babel.Licensing;
using IronSoftware.Exceptions;

namespace AlleNo.Extensions
{
    internal class LicenseValidator
    {
        /// <summary>
        /// Result of verifying Data.LicenseKey; its Id, Type and ExpireDate are compared against
        /// values derived from Data by the checks below.
        /// </summary>
        private readonly StringLicense license;
        /// <summary>
        /// Decoded once from Data.EncodedDate; anchors the release-date check, both expiry
        /// comparisons and the fingerprint.
        /// </summary>
        private readonly DateTime issueDate;
        /// <summary>
        /// Taken from the regex match on the serial's last segment; it must equal the verified
        /// license's Id, and modulo 4 it picks one of the first four characters of the product's
        /// secret key for the fingerprint.
        /// </summary>
        private readonly int licenseId;
        public LicenseData Data;

        public LicenseValidator(LicenseData data)
        {
            string serialTail;
            Data = data;
            string error;
            // An unknown product fails construction at once, using the registry's error text or a
            // fallback text when that is null.
            if (!LicenseRegistry.TryValidateProduct(Data.Product, out error))
            {
                string text = error;
                if (text == null)
                    text = ResourceStrings.Get(15739);
                throw new LicensingException(text);
            }
            // Data must be assigned before these steps because each one reads it; if any of them
            // throws, no validator is created.
            license = LoadLicense();
            string serial = Data.Serial;
            char[] separators = new char[1];
            separators[0] = (char)Constants.GetInt(61);
            // Split on a one-character separator; a serial without that separator yields itself as
            // the last segment.
            serialTail = Enumerable.Last(serial.Split(separators));
            // int.Parse throws when the regex finds no match, since Value is then empty.
            licenseId = int.Parse(Regex.Match(serialTail, ResourceStrings.Get(15683)).Value);
            issueDate = DecodeDate(Data.EncodedDate);
        }

        /// <summary>
        /// Any exception from the checks is turned into false plus a composed message rather than
        /// propagated; the release-date check is skipped only when SkipDateCheck is set.
        /// </summary>
        public bool Validate(LicenseContext context, out string message)
        {
            string text;
            try
            {
                if (!Data.SkipDateCheck)
                {
                    if (!CheckReleaseDate(Data.Product.ReleaseDate.Date, context, out message))
                        return false;
                }
                if (!ValidateKey(context, out message))
                    return false;
            }
            catch (Exception ex)
            {
                // One exception text gets a product-specific message that quotes the payload's
                // last three segments and the licensing URL; the other branch shows the raw
                // exception text.
                if (ex.Message.Contains(ResourceStrings.Get(15687)))
                {
                    string tail = GetPayloadTail(Data.Payload);
                    IronSoftware.Logger.Log(ResourceStrings.Get(15695) + ex.Message + ResourceStrings.Get(15636), ConsoleColor.DarkYellow);
                    text = Data.Product.Name + ResourceStrings.Get(15642) + Data.Product.Name + ResourceStrings.Get(15030) + tail + ResourceStrings.Get(14992) + Data.Product.LicensingUrl + ResourceStrings.Get(14976);
                }
                else
                {
                    text = ResourceStrings.Get(14909) + ex.Message + ResourceStrings.Get(15636);
                    IronSoftware.Logger.Log(text, ConsoleColor.DarkYellow);
                }
                message = LicenseMessages.Compose(context, text);
                return false;
            }
            message = null;
            return true;
        }

        /// <summary>
        /// The checks run in a fixed order and stop at the first failure, so message always
        /// explains only the first failing check.
        /// </summary>
        public bool ValidateKey(LicenseContext context, out string message)
        {
            if (!CheckLicenseId(context, out message))
                return false;
            if (!CheckExpiryWindow(context, out message))
                return false;
            if (Data.VerifyExpiry)
            {
                if (!CheckExpiration(context, out message))
                    return false;
            }
            message = null;
            return true;
        }

        /// <summary>
        /// Unlike Validate, this path adds the license-type check and catches only the licensing
        /// library's exception type, so any other exception reaches the caller.
        /// </summary>
        public bool ValidateSerial(LicenseContext context, out string message)
        {
            try
            {
                if (!Data.SkipDateCheck)
                {
                    if (!CheckReleaseDate(Data.Product.ReleaseDate.Date, context, out message))
                        return false;
                }
                if (!ValidateSerialKey(context, out message))
                    return false;
            }
            catch (BabelLicenseException ex)
            {
                string text;
                if (ex.Message.Contains(ResourceStrings.Get(15317)))
                {
                    // This branch builds the message from the product name, Data.ExpiryDate and
                    // the licensing URL, and unlike the other branch it is not logged.
                    text = ResourceStrings.Get(15325) + Data.Product.Name + ResourceStrings.Get(15304) + string.Format(ResourceStrings.Get(15275), Data.ExpiryDate) + ResourceStrings.Get(15233) + Data.Product.LicensingUrl + ResourceStrings.Get(15242);
                }
                else
                {
                    text = ResourceStrings.Get(15172);
                    IronSoftware.Logger.Log(text, ConsoleColor.DarkYellow);
                }
                message = LicenseMessages.Compose(context, text);
                return false;
            }
            message = null;
            return true;
        }

        public bool ValidateSerialKey(LicenseContext context, out string message)
        {
            if (!CheckLicenseId(context, out message))
                return false;
            if (!CheckLicenseType(context, out message))
                return false;
            if (!CheckExpiryWindow(context, out message))
                return false;
            if (Data.VerifyExpiry)
            {
                if (!CheckExpiration(context, out message))
                    return false;
            }
            message = null;
            return true;
        }

        /// <summary>
        /// The given date is used instead of the product's release date; when it falls on or after
        /// the issue day, the result is false without any signature check.
        /// </summary>
        public bool IsSignatureValidAt(DateTime date, LicenseContext context)
        {
            if (!Data.SkipDateCheck)
            {
                string message;
                if (CheckReleaseDate(date, context, out message))
                    return IsSignatureValid();
                return false;
            }
            return IsSignatureValid();
        }

        public bool IsSignatureValid()
        {
            // A payload whose first segment does not match is treated as an invalid signature
            // before any hash is computed.
            if (PayloadMatches())
                return SignatureMatches();
            return false;
        }

        /// <summary>
        /// Uses the same date gate as IsSignatureValidAt, but a gated-out date returns false, which
        /// here means not altered.
        /// </summary>
        public bool IsChecksumAlteredAt(DateTime date, LicenseContext context)
        {
            if (!Data.SkipDateCheck)
            {
                string message;
                if (CheckReleaseDate(date, context, out message))
                    return IsChecksumAltered();
                return false;
            }
            return IsChecksumAltered();
        }

        public bool IsChecksumAltered()
        {
            // If the payload does not match, this returns false, so a mismatched payload is
            // reported as not altered.
            if (PayloadMatches())
                return ChecksumDiffers();
            return false;
        }

        private bool ChecksumDiffers()
        {
            string fingerprint = BuildFingerprint();
            string hash = LicenseCrypto.Hash(fingerprint);
            // True when the stored checksum differs from the hash of the current fingerprint.
            return Data.Checksum != hash;
        }

        private bool SignatureMatches()
        {
            // The source includes the reversed license key and every payload segment after the
            // first, but leaves out the signature, which is the value being checked.
            string source = Data.ProductCode + ResourceStrings.Get(14560) + Data.Serial + ResourceStrings.Get(14560) + Data.Checksum + ResourceStrings.Get(14560) + ReverseLicenseKey() + ResourceStrings.Get(14566) + Data.EncodedDate + ResourceStrings.Get(14560) + Data.Edition + ResourceStrings.Get(14560) + JoinAfterFirst(Data.Payload, (char)Constants.GetInt(61));
            int id = licenseId;
            // The license id, formatted as text, is encrypted with the product's secret key and
            // appended as a salt before hashing.
            string salt = LicenseCrypto.Encrypt(id.ToString(ResourceStrings.Get(14570)), LicenseRegistry.SecretKeys[Data.ProductCode]);
            string hash = LicenseCrypto.Hash(source + salt);
            bool matches = Data.Signature == hash;
            return matches;
        }

        private bool CheckLicenseType(LicenseContext context, out string message)
        {
            string fingerprint = BuildFingerprint();
            string hash = LicenseCrypto.Hash(fingerprint);
            // The expected type comes from the same fingerprint hash that ChecksumDiffers uses,
            // passed through Derive with the secret key.
            string type = LicenseCrypto.Derive(hash, LicenseRegistry.SecretKeys[Data.ProductCode]);
            if (type != license.Type)
            {
                string text = ResourceStrings.Get(14534);
                message = LicenseMessages.Compose(context, text);
                return false;
            }
            message = null;
            return true;
        }

        private bool PayloadMatches()
        {
            // Unlike SignatureMatches, this concatenation includes Data.Signature. The signed
            // result must equal the payload's first segment.
            string source = Data.ProductCode + ResourceStrings.Get(14510) + Data.Serial + ResourceStrings.Get(14510) + Data.Checksum + ResourceStrings.Get(14510) + ReverseLicenseKey() + ResourceStrings.Get(14510) + Data.Signature + ResourceStrings.Get(14510) + Data.EncodedDate + ResourceStrings.Get(14510) + Data.Edition;
            string signed = LicenseCrypto.Sign(source, LicenseRegistry.SecretKeys[Data.ProductCode]);
            char[] separators = new char[1];
            separators[0] = (char)Constants.GetInt(61);
            return signed == Data.Payload.Split(separators)[0];
        }

        private bool CheckExpiration(LicenseContext context, out string message)
        {
            if (!license.ExpireDate.HasValue)
            {
                string text = ResourceStrings.Get(14473);
                message = LicenseMessages.Compose(context, text);
                IronSoftware.Logger.Log(message, ConsoleColor.DarkYellow);
                return false;
            }
            // HasValue was checked above, so both the difference and its Value are present here.
            TimeSpan? difference = license.ExpireDate - issueDate;
            TimeSpan span = difference.Value;
            // Math.Abs makes the tolerance apply in both directions: an expiry too far before the
            // issue date fails just like one too far after it.
            if (Math.Abs(span.TotalDays) > Constants.GetDouble(3))
            {
                string text = ResourceStrings.Get(14417);
                message = LicenseMessages.Compose(context, text);
                IronSoftware.Logger.Log(message, ConsoleColor.DarkYellow);
                return false;
            }
            // Besides the date checks, the payload must match a fixed pattern under
            // invariant-culture comparison.
            if (!TextMatcher.Matches(Data.Payload, ResourceStrings.Get(14393), StringComparison.InvariantCulture))
            {
                string text = ResourceStrings.Get(14371);
                message = LicenseMessages.Compose(context, text);
                IronSoftware.Logger.Log(message, ConsoleColor.DarkYellow);
                return false;
            }
            message = null;
            return true;
        }

        private bool CheckExpiryWindow(LicenseContext context, out string message)
        {
            // The same day tolerance as CheckExpiration, but it is applied to the record's own
            // ExpiryDate rather than to the verified license's date.
            TimeSpan span = Data.ExpiryDate - issueDate;
            if (Math.Abs(span.TotalDays) > Constants.GetDouble(3))
            {
                string text = ResourceStrings.Get(14816);
                message = LicenseMessages.Compose(context, text);
                IronSoftware.Logger.Log(message, ConsoleColor.DarkYellow);
                return false;
            }
            message = null;
            return true;
        }

        private bool CheckLicenseId(LicenseContext context, out string message)
        {
            // Throws when the verified license's Id is not an integer; under Validate and
            // ValidateKey the catch turns this into a false result.
            int id = int.Parse(license.Id);
            if (id != licenseId)
            {
                string text = ResourceStrings.Get(14758);
                message = LicenseMessages.Compose(context, text);
                IronSoftware.Logger.Log(message, ConsoleColor.DarkYellow);
                return false;
            }
            message = null;
            return true;
        }

        private bool CheckReleaseDate(DateTime date, LicenseContext context, out string message)
        {
            // Only calendar days are compared, so a date on the issue day itself already fails,
            // whatever the time of day.
            if (date.Date >= issueDate.Date)
            {
                string text = Data.Product.Name + ResourceStrings.Get(14734) + string.Format(ResourceStrings.Get(14696), Data.DisplayKey, issueDate) + ResourceStrings.Get(14634) + Data.Product.Name + ResourceStrings.Get(14056) + Data.Product.Version + ResourceStrings.Get(14017);
                IronSoftware.Logger.Log(ResourceStrings.Get(13936), ConsoleColor.DarkYellow);
                message = LicenseMessages.Compose(context, text);
                return false;
            }
            message = null;
            return true;
        }

        private StringLicense LoadLicense()
        {
            StringLicense result;
            try
            {
                SerialManager manager = CreateSerialManager();
                // Verification failures of any kind are logged and rethrown as LicensingException
                // carrying Data.DisplayKey, so construction fails.
                StringLicense validated = manager.Validate(Data.LicenseKey, null, null);
                result = validated;
            }
            catch (Exception ex)
            {
                string text = ResourceStrings.Get(13877) + ex.Message + ResourceStrings.Get(13863) + Data.DisplayKey + ResourceStrings.Get(13838);
                IronSoftware.Logger.Log(text, ConsoleColor.DarkYellow);
                throw new LicensingException(text);
            }
            return result;
        }

        private SerialManager CreateSerialManager()
        {
            SerialManager manager = new SerialManager
            {
                PublicKey = LicenseRegistry.PublicKeys[Data.ProductCode]
            };
            return manager;
        }

        private static string GetPayloadTail(string payload)
        {
            string separator = ResourceStrings.Get(14313);
            char[] separators = new char[1];
            separators[0] = (char)Constants.GetInt(61);
            // Keeps the last three segments in their original order: segments a, b, c, d, e give
            // c, d, e. A payload with fewer segments is kept whole.
            return string.Join(separator, Enumerable.ToArray(Enumerable.Reverse(Enumerable.Take(Enumerable.Reverse(payload.Split(separators)), 3))));
        }

        private static DateTime DecodeDate(string encoded)
        {
            DateTime result;
            try
            {
                // Drops a two-character prefix when DatePrefix is present and otherwise one
                // character. The rest is turned into bytes and read as a double day count.
                string digits = encoded.StartsWith(LicenseData.DatePrefix, StringComparison.InvariantCulture) ? encoded.Substring(2) : encoded.Substring(1);
                DateTime baseDate = DateTime.ParseExact(ResourceStrings.Get(14319), ResourceStrings.Get(14292), CultureInfo.InvariantCulture);
                double days = BitConverter.ToDouble(BinaryText.ToBytes(digits), 0);
                DateTime shifted = baseDate.AddDays(days);
                result = shifted;
            }
            catch (Exception ex)
            {
                string text = ResourceStrings.Get(14282) + ex.Message + ResourceStrings.Get(14249) + encoded + ResourceStrings.Get(14192);
                IronSoftware.Logger.Log(text, ConsoleColor.DarkYellow);
                throw new LicensingException(text);
            }
            return result;
        }

        private string BuildFingerprint()
        {
            string[] parts = new string[10];
            // With licenseId 10 the index is 10 % 4 = 2, so the secret key's third character is
            // formatted into the first part.
            parts[0] = string.Format(ResourceStrings.Get(14204), LicenseRegistry.SecretKeys[Data.ProductCode][licenseId % 4]);
            parts[1] = string.Format(ResourceStrings.Get(14167), licenseId);
            parts[2] = ResourceStrings.Get(14170);
            parts[3] = Data.Serial;
            parts[4] = ResourceStrings.Get(14170);
            parts[5] = Data.Edition;
            parts[6] = ResourceStrings.Get(14170);
            parts[7] = Data.EncodedDate;
            parts[8] = ResourceStrings.Get(14170);
            // Invariant culture keeps the formatted issue date, and so the hashes built from this
            // string, the same on every machine.
            parts[9] = issueDate.ToString(ResourceStrings.Get(14168), CultureInfo.InvariantCulture);
            return string.Concat(parts);
        }

        private static string JoinAfterFirst(string value, char separator)
        {
            string joiner = string.Format(ResourceStrings.Get(14157), separator);
            char[] separators = new char[1];
            separators[0] = separator;
            // Drops the first segment and rejoins the rest with a formatted joiner: segments x, y,
            // z keep only y and z.
            return string.Join(joiner, Enumerable.ToArray(Enumerable.Skip(value.Split(separators), 1)));
        }

        private string ReverseLicenseKey()
        {
            // Reverses the key's characters; both PayloadMatches and SignatureMatches use this
            // reversed form.
            return new string(Enumerable.ToArray(Enumerable.Reverse(Data.LicenseKey)));
        }
    }
}
