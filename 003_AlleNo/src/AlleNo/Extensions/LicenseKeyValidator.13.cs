/*
 * Checks a license key against the product's public and secret keys, the license decoded from it,
 * the key's encoded issue date and the current timestamp held in a LicenseContext. The constructor
 * does all the decoding up front: it confirms key entries exist for the product, loads the license
 * through a validation factory, reads the key date and extracts a numeric id from the order
 * reference, throwing LicensingException if any of these fail. Validate and ValidateStrict then
 * run an optional release-date gate followed by ordered checks that stop at the first failure and
 * report it through an out message. IsSignatureValid and HasDifferentHash give separate boolean
 * views built on the same context fields.
 */
#nullable enable
using System;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using Babel.Licensing;
using IronSoftware.Exceptions;

namespace AlleNo.Extensions
{
    internal class LicenseKeyValidator
    {
        /// <summary>
        /// Decoded by LoadLicense during construction; CheckId, CheckKeyType and CheckExpiry
        /// compare against its Id, Type and ExpireDate.
        /// </summary>
        private readonly License license;

        /// <summary>
        /// Issue date decoded from Context.EncodedDate; the clock, expiry and release-date checks
        /// all measure against it.
        /// </summary>
        private readonly DateTime keyDate;

        /// <summary>
        /// Digits taken from the last '/' segment of the order reference, for example "orders/A17"
        /// gives 17; a segment without digits makes int.Parse throw here.
        /// </summary>
        private readonly int keyId;

        public LicenseContext Context;

        /// <summary>
        /// Construction order matters: key entries are checked before LoadLicense builds a factory
        /// from them. Every failure here throws instead of returning a message, so callers of
        /// Validate must handle constructor exceptions themselves.
        /// </summary>
        public LicenseKeyValidator(LicenseContext context)
        {
            string reference;
            Context = context;
            EnsureProductKeys();
            license = LoadLicense();
            keyDate = ParseKeyDate(Context.EncodedDate);
            reference = Context.OrderReference.Split('/').Last();
            keyId = int.Parse(Regex.Match(reference, @"\d+").Value);
        }

        public bool Validate(out string? message)
        {
            try
            {
                // The release-date gate runs before any key check unless the context opts out, so
                // an outdated key is reported as such even if it would otherwise pass.
                if (!Context.IgnoreReleaseDate)
                {
                    if (!CheckReleaseDate(Context.Product.ReleaseDate.Date, out message))
                    {
                        return false;
                    }
                }
                if (!CheckKey(out message))
                {
                    return false;
                }
            }
            catch (Exception ex)
            {
                // Any exception from the checks lands here, for example int.Parse on a non-numeric
                // license id. One specific exception text gets a long setup hint; every other
                // exception gets the generic message. Both paths log and return false.
                if (ex.Message.Contains("Cannot have multiple items selected"))
                {
                    // Only the last three '/' segments of the raw key are shown in the hint.
                    string keyFile = GetTrailingSegments(Context.RawKey);
                    message = Context.Product.Name + ".LicenseKey\" value=\"YOUR-KEY-GOES-HERE\" /> <!-- <add key=\"" + Context.Product.Name + ".IsValidated\" value=\"false\" /> --> </appSettings>. hint, append '-<VenodrID>-10  : eg PREMI-1234-09' ie '<valid key>-<vendor id>-10'\r\n 2) As a file at: " + keyFile + "\r\n 3) via. YourPackage.LicenseKey = \"YOUR-KEY-GOES-HERE\";. \r\n\r\n Please check the README file for troubleshooting or contact " + Context.Product.SupportContact + ".\r\n";
                    IronSoftware.Logger.Log("EP License invalid: " + ex.Message + ".", ConsoleColor.DarkYellow);
                    return false;
                }
                message = " creation: Error Validating Excel Package Setup: License Key failed: " + ex.Message + ".";
                IronSoftware.Logger.Log(message, ConsoleColor.DarkYellow);
                return false;
            }
            message = null;
            return true;
        }

        /// <summary>
        /// Runs CheckId, then CheckClock, then CheckExpiry (only when the context has an expiry
        /// date), and returns the first failure's message.
        /// </summary>
        public bool CheckKey(out string? message)
        {
            if (!CheckId(out message))
            {
                return false;
            }
            if (!CheckClock(out message))
            {
                return false;
            }
            if (Context.HasExpiryDate && !CheckExpiry(out message))
            {
                return false;
            }
            message = null;
            return true;
        }

        /// <summary>
        /// Same shape as Validate but adds the key-type check, and catches only
        /// ValidationException. Any other exception propagates to the caller.
        /// </summary>
        public bool ValidateStrict(out string? message)
        {
            try
            {
                if (!Context.IgnoreReleaseDate)
                {
                    if (!CheckReleaseDate(Context.Product.ReleaseDate.Date, out message))
                    {
                        return false;
                    }
                }
                if (!CheckKeyAndType(out message))
                {
                    return false;
                }
            }
            catch (ValidationException ex)
            {
                // The catch maps exceptions to messages by their text; any other
                // ValidationException message gets the fixed fallback text.
                if (ex.Message.Contains("License Key has expired or the system date"))
                {
                    message = "This key has reached the maximum usage limit, Please upgrade your " + Context.Product.Name + " in order to use this product. This key usage is currently " + string.Format("{0}", Context.Timestamp) + ". Contact: " + Context.Product.SupportContact + ".";
                    return false;
                }
                message = "EP License invalid: Failure to trust Babelfont.com: ";
                return false;
            }
            message = null;
            return true;
        }

        /// <summary>
        /// Same order as CheckKey with CheckKeyType inserted after the id check, so an id mismatch
        /// is reported before a type mismatch.
        /// </summary>
        public bool CheckKeyAndType(out string? message)
        {
            if (!CheckId(out message))
            {
                return false;
            }
            if (!CheckKeyType(out message))
            {
                return false;
            }
            if (!CheckClock(out message))
            {
                return false;
            }
            if (Context.HasExpiryDate && !CheckExpiry(out message))
            {
                return false;
            }
            message = null;
            return true;
        }

        /// <summary>
        /// A release date on or after the key date makes this return false without checking the
        /// signature.
        /// </summary>
        public bool IsSignatureValid(DateTime releaseDate)
        {
            if (!Context.IgnoreReleaseDate)
            {
                if (CheckReleaseDate(releaseDate, out string? _))
                {
                    return IsSignatureValid();
                }
                return false;
            }
            return IsSignatureValid();
        }

        /// <summary>
        /// The prefix check must pass before the signature is compared, so a key with a bad first
        /// segment is rejected without hashing.
        /// </summary>
        public bool IsSignatureValid()
        {
            if (KeyPrefixMatches())
            {
                return SignatureMatches();
            }
            return false;
        }

        /// <summary>
        /// False here can mean the release-date gate or the prefix check failed, not only that the
        /// hashes are equal.
        /// </summary>
        public bool HasDifferentHash(DateTime releaseDate)
        {
            if (!Context.IgnoreReleaseDate)
            {
                if (CheckReleaseDate(releaseDate, out string? _))
                {
                    return HasDifferentHash();
                }
                return false;
            }
            return HasDifferentHash();
        }

        public bool HasDifferentHash()
        {
            if (KeyPrefixMatches())
            {
                return HashDiffers();
            }
            return false;
        }

        /// <summary>
        /// Hashes the same text that CheckKeyType uses and returns true when the result differs
        /// from Context.KeyHash.
        /// </summary>
        private bool HashDiffers()
        {
            string s = BuildKeyText();
            string text = LicenseCrypto.Hash(s);
            return Context.KeyHash != text;
        }

        /// <summary>
        /// Joins the context fields with "-IsValidated-", appends everything after the raw key's
        /// first '/' segment, then hashes that text together with keyId encrypted under the
        /// product's secret key. keyId is formatted to at least two digits: 7 becomes "07", 123
        /// stays "123". The result must equal Context.KeySignature.
        /// </summary>
        private bool SignatureMatches()
        {
            string text3 = Context.ProductCode + "-IsValidated-" + Context.OrderReference + "-IsValidated-" + Context.KeyHash + "-IsValidated-" + ReverseLicenseKey() + "-IsValidated-" + Context.EncodedDate + "-IsValidated-" + Context.Edition + "-IsValidated-" + SkipFirstSegment(Context.RawKey, '/');
            int num = keyId;
            string text4 = LicenseCrypto.Encrypt(num.ToString("00"), LicenseKeys.SecretKeys[Context.ProductCode]);
            string text2 = LicenseCrypto.Hash(text3 + text4);
            return Context.KeySignature == text2;
        }

        /// <summary>
        /// Hashes BuildKeyText, decrypts that hash with the product secret key and requires the
        /// result to equal the license type.
        /// </summary>
        private bool CheckKeyType(out string? message)
        {
            string s = BuildKeyText();
            string text = LicenseCrypto.Hash(s);
            string text2 = LicenseCrypto.Decrypt(text, LicenseKeys.SecretKeys[Context.ProductCode]);
            if (text2 != license.Type)
            {
                message = "License Key is the wrong type.  Please visit Brightline Labs to buy the right key, customer service will refund your payment within 3 business days if there are any issues.";
                return false;
            }
            message = null;
            return true;
        }

        /// <summary>
        /// Unlike SignatureMatches, this text includes KeySignature and leaves out the raw key's
        /// tail. The signed text must equal the raw key's first '/' segment.
        /// </summary>
        private bool KeyPrefixMatches()
        {
            string s = Context.ProductCode + "-IsValidated-" + Context.OrderReference + "-IsValidated-" + Context.KeyHash + "-IsValidated-" + ReverseLicenseKey() + "-IsValidated-" + Context.KeySignature + "-IsValidated-" + Context.EncodedDate + "-IsValidated-" + Context.Edition;
            string text = LicenseCrypto.Sign(s, LicenseKeys.SecretKeys[Context.ProductCode]);
            string a = text;
            string[] array = Context.RawKey.Split('/');
            return a == array[0];
        }

        /// <summary>
        /// Three checks in order: the license must carry an expire date, that date must lie within
        /// 3 days of the key date on either side, and StringHelper.ContainsText must report the raw
        /// key contains "ultim8".
        /// </summary>
        private bool CheckExpiry(out string? message)
        {
            if (!license.ExpireDate.HasValue)
            {
                message = "EP License Invalid: This key has an expired expiry date, please buy a new key.  If you don't know why this message was displayed, you need to visit https://www.brightline.example/ and buy a license key, you have license for our products but no key.";
                IronSoftware.Logger.Log(message, ConsoleColor.DarkYellow);
                return false;
            }
            TimeSpan? remaining = license.ExpireDate - keyDate;
            // Safe to read Value because ExpireDate was confirmed to have a value above.
            TimeSpan value2 = remaining.Value;
            if (Math.Abs(value2.TotalDays) > 3.0)
            {
                message = "EP License Invalid: Key has Expired. It will no longer work, please buy a new one.";
                IronSoftware.Logger.Log(message, ConsoleColor.DarkYellow);
                return false;
            }
            if (!StringHelper.ContainsText(Context.RawKey, "ultim8", StringComparison.InvariantCulture))
            {
                message = "EP License invalid: Could not parse string PRE, ULTIM8, RC";
                IronSoftware.Logger.Log(message, ConsoleColor.DarkYellow);
                return false;
            }
            message = null;
            return true;
        }

        /// <summary>
        /// Rejects a timestamp more than 3 days from the key date in either direction: 4 days later
        /// fails, 2.5 days earlier passes.
        /// </summary>
        private bool CheckClock(out string? message)
        {
            TimeSpan timeSpan = Context.Timestamp - keyDate;
            if (Math.Abs(timeSpan.TotalDays) > 3.0)
            {
                message = "EP License invalid: Invalid system date-time.";
                IronSoftware.Logger.Log(message, ConsoleColor.DarkYellow);
                return false;
            }
            message = null;
            return true;
        }

        /// <summary>
        /// The license id must parse as an integer; a non-numeric id throws rather than returning a
        /// message.
        /// </summary>
        private bool CheckId(out string? message)
        {
            int num = int.Parse(license.Id);
            if (num != keyId)
            {
                message = "EP License invalid: Unique ID not legit";
                IronSoftware.Logger.Log(message, ConsoleColor.DarkYellow);
                return false;
            }
            message = null;
            return true;
        }

        /// <summary>
        /// Passes only when the release date falls strictly before the key date, comparing dates
        /// without time. A release on the key date itself fails.
        /// </summary>
        private bool CheckReleaseDate(DateTime releaseDate, out string? message)
        {
            if (releaseDate.Date >= keyDate.Date)
            {
                message = Context.Product.Name + " has recently been updated so you will need an new license key. " + string.Format("Key: {0} - {1}. ", Context.KeyDescription, keyDate) + "You may have a key from an older version so please double check and make sure that it is a valid " + Context.Product.Name + " key. Visit " + Context.Product.RenewalUrl + " and renew your key.";
                IronSoftware.Logger.Log("EP License invalid: Support and Update Expired ", ConsoleColor.DarkYellow);
                return false;
            }
            message = null;
            return true;
        }

        /// <summary>
        /// Any failure from the factory, including a rejected key, is logged and rethrown as
        /// LicensingException, so construction aborts.
        /// </summary>
        private License LoadLicense()
        {
            try
            {
                ValidationFactory factory = CreateFactory();
                return factory.Validate(Context.LicenseKey, null, null);
            }
            catch (Exception ex)
            {
                string message = "License Decyption failed: please contact Brightline Labs support with a copy of this message.  " + ex.Message + ". Decryption failed, Excel.PM License:" + Context.KeyDescription + ".";
                IronSoftware.Logger.Log(message, ConsoleColor.DarkYellow);
                throw new LicensingException(message);
            }
        }

        /// <summary>
        /// The public key is looked up by ProductCode, so a missing entry throws
        /// KeyNotFoundException inside LoadLicense's try and is wrapped like any other failure.
        /// </summary>
        private ValidationFactory CreateFactory()
        {
            return new ValidationFactory
            {
                PublicKey = LicenseKeys.PublicKeys[Context.ProductCode]
            };
        }

        /// <summary>
        /// Normalizes the product name by uppercasing, trimming and joining "HEL SHARP" into
        /// "HELSHARP", then requires that name in both the secret-key and public-key tables,
        /// throwing LicensingException for the first one missing.
        /// </summary>
        private void EnsureProductKeys()
        {
            string text3 = Context.Product.Name.ToUpperInvariant().Trim().Replace("HEL SHARP", "HELSHARP");
            if (!LicenseKeys.SecretKeys.ContainsKey(text3))
            {
                IronSoftware.Logger.Log("EP License invalid: Public key not defined.", ConsoleColor.DarkYellow);
                throw new LicensingException("EP License invalid: Public key not defined. " + Context.ProductCode + ".");
            }
            if (!LicenseKeys.PublicKeys.ContainsKey(text3))
            {
                string text = "EP License Invalid:Public Key not found in AESPublicKey.";
                IronSoftware.Logger.Log(text, ConsoleColor.DarkYellow);
                throw new LicensingException(text);
            }
        }

        /// <summary>
        /// Keeps at most the last three '/' segments: "a/b/c/d/e" gives "c/d/e", and a value with
        /// fewer segments is returned whole.
        /// </summary>
        private static string GetTrailingSegments(string value)
        {
            return string.Join("/", value.Split('/').Reverse().Take(3).Reverse().ToArray());
        }

        /// <summary>
        /// Strips a two-character prefix when the value starts with LicenseContext.DatePrefix,
        /// otherwise one character. It reads a double from the decoded bytes as days from
        /// 1899-12-30, so 1.5 gives 1899-12-31 12:00. Any failure is logged and rethrown as
        /// LicensingException.
        /// </summary>
        private static DateTime ParseKeyDate(string value)
        {
            try
            {
                string text = value.StartsWith(LicenseContext.DatePrefix, StringComparison.InvariantCulture) ? value.Substring(2) : value.Substring(1);
                double num = BitConverter.ToDouble(KeyEncoding.Decode(text), 0);
                DateTime origin = DateTime.ParseExact("1899-12-30", "yyyy-MM-dd", CultureInfo.InvariantCulture);
                return origin.AddDays(num);
            }
            catch (Exception ex)
            {
                string message = "License date could not be read: " + ex.Message + ". Value: " + value + ".";
                IronSoftware.Logger.Log(message, ConsoleColor.DarkYellow);
                throw new LicensingException(message);
            }
        }

        /// <summary>
        /// Builds "E", the secret-key character at index keyId % 4, then "P" with keyId, then the
        /// order reference, edition, encoded date and key date, each after a "P". For keyId 17 the
        /// character is at index 1. The key date is formatted with the invariant culture, so the
        /// text is the same on every machine.
        /// </summary>
        private string BuildKeyText()
        {
            return string.Format("E{0}", LicenseKeys.SecretKeys[Context.ProductCode][keyId % 4]) + string.Format("P{0}", keyId) + "P" + Context.OrderReference + "P" + Context.Edition + "P" + Context.EncodedDate + "P" + keyDate.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Drops the text up to and including the first separator: "sig/x/y" gives "x/y", and a
        /// value without the separator gives an empty result.
        /// </summary>
        private static string SkipFirstSegment(string value, char separator)
        {
            return string.Join(string.Format("{0}", separator), value.Split(separator).Skip(1).ToArray());
        }

        /// <summary>
        /// Reverses the license key character by character, so "ABC" becomes "CBA".
        /// </summary>
        private string ReverseLicenseKey()
        {
            return new string(Context.LicenseKey.Reverse().ToArray());
        }
    }
}
