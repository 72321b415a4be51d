/*
 * Parses a license key string into named fields, loads a license certificate through
 * Babel.Licensing, and checks the key against that certificate, the product build date and values
 * recomputed locally with KeyCrypto. The constructor normalizes the raw key, splits it on a
 * table-derived separator and assigns fields by position from both ends. It then calls
 * LoadLicense, ParseExpiry and ParseDate and extracts a numeric id from the owner segment; each of
 * these can throw, so an instance exists only for a key that parsed. Validate and ValidateStrict
 * run an expiry check against the build date followed by a chain of field checks, while IsGenuine
 * and IsValidLegacy recompute the signature, checksum or hash with the secret key for the key
 * type.
 */
using System;
using System.Linq;
using System.Security.Cryptography;
using IronSoftware.Exceptions;
using System.Data;

namespace AlleNo.Extensions
{
    internal class LicenseKey
    {
        /// <summary>
        /// Cleaned key returned by NormalizeKey; also quoted in the messages built by
        /// CheckNotExpired and LoadLicense.
        /// </summary>
        private readonly string normalizedKey = null;
        /// <summary>
        /// Certificate returned by LoadLicense; CheckId, CheckType and CheckExpiry read its Id,
        /// Type and ExpireDate.
        /// </summary>
        private readonly Babel.Licensing.LicenseInfo license = null;
        /// <summary>
        /// Decoded from ExpiryStamp by ParseExpiry; compared in CheckNotExpired, CheckUpdatesDate
        /// and CheckExpiry, and formatted into BuildHashSource.
        /// </summary>
        private readonly DateTime expiryDate;
        /// <summary>
        /// Digits taken from the owner segment; compared with license.Id and mixed into
        /// BuildHashSource and ChecksumMatches.
        /// </summary>
        private readonly int keyId;
        private readonly ProductInfo product;

        private readonly string keyType;
        private readonly string owner;
        private readonly string hash;
        private readonly string licenseData;
        private readonly string checksum;
        private readonly string expiryStamp;
        private readonly string edition;
        private readonly string signature;
        /// <summary>
        /// Parsed from the trailing parts of Signature by ParseDate.
        /// </summary>
        private readonly DateTime updatesUntil;

        public ProductInfo Product { get { return product; } }

        public string KeyType { get { return keyType; } }

        public string Owner { get { return owner; } }

        public string Hash { get { return hash; } }

        public string LicenseData { get { return licenseData; } }

        public string Checksum { get { return checksum; } }

        public string ExpiryStamp { get { return expiryStamp; } }

        public string Edition { get { return edition; } }

        public string Signature { get { return signature; } }

        public DateTime UpdatesUntil { get { return updatesUntil; } }
        /// <summary>
        /// Decided by the prefix of ExpiryStamp; both license chains run CheckExpiry only when this
        /// holds.
        /// </summary>
        public bool IsTimeLimited { get { return ExpiryStamp.StartsWith(StringTable.Get(19995), (StringComparison)NumberTable.GetInt(5)); } }

        public LicenseKey(string rawKey, ProductInfo productInfo)
        {
            // NormalizeKey throws for blank keys, a wrong prefix, an unknown type or too few
            // segments, so the indexing below only sees keys with at least the minimum segment
            // count it enforces.
            normalizedKey = NormalizeKey(rawKey, productInfo);
            string[] arr = normalizedKey.Split((char)NumberTable.GetInt(40));

            product = productInfo;
            keyType = arr[NumberTable.GetInt(1)];
            owner = arr[NumberTable.GetInt(0)];
            hash = arr[NumberTable.GetInt(5)];
            // Middle segments are joined with a table separator and then reversed character by
            // character; ReverseLicenseData undoes the reversal when signed text is rebuilt.
            licenseData = new string(string.Join(StringTable.Get(20031), arr.Skip(NumberTable.GetInt(6)).Take(arr.Length - NumberTable.GetInt(17))).Reverse().ToArray());
            // Trailing fields are indexed from the end of the array, so they stay aligned however
            // many middle segments the key has.
            checksum = arr[arr.Length - NumberTable.GetInt(7)];
            expiryStamp = arr[arr.Length - NumberTable.GetInt(6)];
            edition = arr[arr.Length - NumberTable.GetInt(5)];
            signature = arr[arr.Length - NumberTable.GetInt(0)];

            // LoadLicense reads LicenseData and KeyType, so it must run after those fields are
            // assigned.
            license = LoadLicense();
            expiryDate = ParseExpiry(ExpiryStamp);
            updatesUntil = ParseDate(Signature);

            // The owner segment is split on a second separator, and the regex match on its last
            // part becomes keyId.
            string[] ownerPart = Owner.Split((char)NumberTable.GetInt(41));
            string ownerLast = ownerPart.Last();
            // If the regex finds no match, int.Parse receives an empty string and throws, which
            // aborts construction.
            keyId = int.Parse(System.Text.RegularExpressions.Regex.Match(ownerLast, StringTable.Get(20022)).Value);
        }

        /// <summary>
        /// Runs the build-date expiry check first and then ValidateLicense, keeping the first
        /// failing message. Any exception is turned into a message rather than rethrown.
        /// </summary>
        public bool Validate(out string message)
        {
            try
            {
                if (!CheckNotExpired(Product.BuildDate.Date, out message))
                    return NumberTable.GetInt(1) != 0;

                if (!ValidateLicense(out message))
                    return NumberTable.GetInt(1) != 0;
            }
            catch (Exception ex)
            {
                // When the exception text contains a table marker, the reported message instead
                // names the product, the date part of Signature and the purchase URL.
                if (ex.Message.Contains(StringTable.Get(20034)))
                {
                    string s = GetDatePart(Signature);
                    message = string.Concat(Product.Name, StringTable.Get(20056), Product.Name, StringTable.Get(20080), s, StringTable.Get(20385), Product.PurchaseUrl, StringTable.Get(20401));
                    IronSoftware.Logger.Log(string.Concat(StringTable.Get(20251), ex.Message, StringTable.Get(20273)), (ConsoleColor)NumberTable.GetInt(9));
                    return NumberTable.GetInt(1) != 0;
                }

                message = string.Concat(StringTable.Get(20303), ex.Message, StringTable.Get(20273));
                IronSoftware.Logger.Log(message, (ConsoleColor)NumberTable.GetInt(9));
                return NumberTable.GetInt(1) != 0;
            }

            // Reached only when both checks passed, so the message is cleared.
            message = null;
            return NumberTable.GetInt(0) != 0;
        }

        /// <summary>
        /// Checks run in a fixed order: id, then updates date, then expiry for time-limited keys
        /// only. The first failure stops the chain and leaves its message.
        /// </summary>
        public bool ValidateLicense(out string message)
        {
            if (!CheckId(out message))
                return NumberTable.GetInt(1) != 0;
            if (!CheckUpdatesDate(out message))
                return NumberTable.GetInt(1) != 0;

            if (IsTimeLimited && !CheckExpiry(out message))
                return NumberTable.GetInt(1) != 0;

            message = null;
            return NumberTable.GetInt(0) != 0;
        }

        /// <summary>
        /// Same steps as Validate but with the strict chain. Only Babel.Licensing.LicenseException
        /// is caught here; any other exception, such as a parse failure in CheckId, reaches the
        /// caller.
        /// </summary>
        public bool ValidateStrict(out string message)
        {
            try
            {
                if (!CheckNotExpired(Product.BuildDate.Date, out message))
                    return NumberTable.GetInt(1) != 0;
                if (!ValidateLicenseStrict(out message))
                    return NumberTable.GetInt(1) != 0;
            }
            catch (Babel.Licensing.LicenseException ex)
            {
                // A table marker in the exception text selects a message built from the product
                // name, UpdatesUntil and the purchase URL; any other LicenseException gets a fixed
                // message.
                if (ex.Message.Contains(StringTable.Get(19596)))
                {
                    message = string.Concat(StringTable.Get(19586), Product.Name, StringTable.Get(19605), string.Format(StringTable.Get(19657), UpdatesUntil), StringTable.Get(19648), Product.PurchaseUrl,
                        StringTable.Get(19671));
                    return NumberTable.GetInt(1) != 0;
                }

                message = StringTable.Get(19473);
                return NumberTable.GetInt(1) != 0;
            }

            message = null;
            return NumberTable.GetInt(0) != 0;
        }


        /// <summary>
        /// Same as ValidateLicense with CheckType inserted after the id check.
        /// </summary>
        public bool ValidateLicenseStrict(out string message)
        {
            if (!CheckId(out message))
                return NumberTable.GetInt(1) != 0;
            if (!CheckType(out message))
                return NumberTable.GetInt(1) != 0;
            if (!CheckUpdatesDate(out message))
                return NumberTable.GetInt(1) != 0;

            if (IsTimeLimited && !CheckExpiry(out message))
                return NumberTable.GetInt(1) != 0;

            message = null;
            return NumberTable.GetInt(0) != 0;
        }

        /// <summary>
        /// Uses a caller-supplied date instead of the build date and discards the expiry message;
        /// IsGenuine decides the result only when the date check passes.
        /// </summary>
        public bool IsValidAt(DateTime date)
        {
            string message;
            if (CheckNotExpired(date, out message))
                return IsGenuine();

            return NumberTable.GetInt(1) != 0;
        }

        /// <summary>
        /// The checksum is compared only after the signature matches.
        /// </summary>
        public bool IsGenuine()
        {
            if (SignatureMatches())
                return ChecksumMatches();

            return NumberTable.GetInt(1) != 0;
        }

        public bool IsValidLegacyAt(DateTime date)
        {
            string message;
            if (CheckNotExpired(date, out message))
                return IsValidLegacy();

            return NumberTable.GetInt(1) != 0;
        }

        /// <summary>
        /// After a signature match, the result is the value of HashDiffers, which is true when the
        /// stored Hash differs from the recomputed one.
        /// </summary>
        public bool IsValidLegacy()
        {
            if (SignatureMatches())
                return HashDiffers();

            return NumberTable.GetInt(1) != 0;
        }

        private bool HashDiffers()
        {
            // Rebuilds the same source text that CheckType hashes.
            string str = BuildHashSource();

            string hashed = KeyCrypto.Hash(str);

            return Hash != hashed;
        }

        private bool ChecksumMatches()
        {
            // Rebuilds the checksummed text: fields joined by table separators, LicenseData back
            // in its original order, and Signature rejoined through JoinParts.
            string t = string.Concat(KeyType, StringTable.Get(19545), Owner, StringTable.Get(19545), Hash, StringTable.Get(19545), ReverseLicenseData(), StringTable.Get(19541), ExpiryStamp, StringTable.Get(19545), Edition, StringTable.Get(19545), JoinParts(Signature, (char)NumberTable.GetInt(41)));
            // keyId is encrypted with the secret key for the key type and appended before hashing;
            // the result must equal the Checksum segment.
            string enc = KeyCrypto.Encrypt(keyId.ToString(StringTable.Get(19562)), KeyInformation.SecretKeys[KeyType]),
                hashed = KeyCrypto.Hash(t + enc);
            bool res = Checksum == hashed;

            return res;
        }

        /// <summary>
        /// Hashes the BuildHashSource text, decrypts the hash with the type's secret key and
        /// compares the result with the certificate's Type.
        /// </summary>
        private bool CheckType(out string message)
        {
            string str = BuildHashSource();
            string hashed = KeyCrypto.Hash(str);
            string dec = KeyCrypto.Decrypt(hashed, KeyInformation.SecretKeys[KeyType]);
            if (dec != license.Type)
            {
                message = StringTable.Get(19575);
                return NumberTable.GetInt(1) != 0;
            }

            message = null;
            return NumberTable.GetInt(0) != 0;
        }

        private bool SignatureMatches()
        {
            // The signed text covers every parsed field except Signature and includes Checksum.
            // The computed signature is compared with one sub-part of Signature split on the
            // second separator.
            string t = string.Concat(KeyType, StringTable.Get(19885), Owner, StringTable.Get(19885), Hash, StringTable.Get(19885), ReverseLicenseData(), StringTable.Get(19885), Checksum, StringTable.Get(19885), ExpiryStamp, StringTable.Get(19885), Edition),
                res = KeyCrypto.ComputeSignature(t, KeyInformation.SecretKeys[KeyType]),
                hashed = res;

            return hashed == Signature.Split((char)NumberTable.GetInt(41))[NumberTable.GetInt(1)];
        }

        /// <summary>
        /// Fails when the certificate has no ExpireDate, when its expiry is too far from the key's
        /// expiryDate, or when Signature lacks a table marker. Each failure is logged.
        /// </summary>
        private bool CheckExpiry(out string message)
        {
            if (!license.ExpireDate.HasValue)
            {
                message = StringTable.Get(19891);
                IronSoftware.Logger.Log(message, (ConsoleColor)NumberTable.GetInt(9));
                return NumberTable.GetInt(1) != 0;
            }

            // The absolute difference is used, so the certificate expiring too early or too late
            // by more than the table tolerance in days both fail.
            if (Math.Abs((license.ExpireDate - expiryDate).Value.TotalDays) > NumberTable.GetDouble(3))
            {
                message = StringTable.Get(19947);
                IronSoftware.Logger.Log(message, (ConsoleColor)NumberTable.GetInt(9));
                return NumberTable.GetInt(1) != 0;
            }

            if (!TextHelper.Contains(Signature, StringTable.Get(19713), (StringComparison)NumberTable.GetInt(5)))
            {
                message = StringTable.Get(19732);
                IronSoftware.Logger.Log(message, (ConsoleColor)NumberTable.GetInt(9));
                return NumberTable.GetInt(1) != 0;
            }

            message = null;
            return NumberTable.GetInt(0) != 0;
        }

        private bool CheckUpdatesDate(out string message)
        {
            // Applies the same day tolerance between the updates date and the expiry date.
            if (Math.Abs((UpdatesUntil - expiryDate).TotalDays) > NumberTable.GetDouble(3))
            {
                message = StringTable.Get(19804);
                IronSoftware.Logger.Log(message, (ConsoleColor)NumberTable.GetInt(9));
                return NumberTable.GetInt(1) != 0;
            }

            message = null;
            return NumberTable.GetInt(0) != 0;
        }

        private bool CheckId(out string message)
        {
            // int.Parse throws on a non-numeric Id; Validate turns that into a message, while
            // ValidateStrict lets it escape.
            int idAsInt = int.Parse(license.Id);
            if (idAsInt != keyId)
            {
                message = StringTable.Get(19826);
                IronSoftware.Logger.Log(message, (ConsoleColor)NumberTable.GetInt(9));
                return NumberTable.GetInt(1) != 0;
            }

            message = null;
            return NumberTable.GetInt(0) != 0;
        }


        private bool CheckNotExpired(DateTime date, out string message)
        {
            // Only the date parts are compared, and the test is >=, so the check already fails on
            // the expiry day itself.
            if (date.Date >= expiryDate.Date)
            {
                message = string.Concat(Product.Name, StringTable.Get(19107), string.Format(StringTable.Get(19158), normalizedKey, expiryDate), StringTable.Get(18953), Product.Name, StringTable.Get(19013), Product.RenewalUrl, StringTable.Get(19029));
                // Logs a fixed table message; the detailed text goes to the caller only through
                // message.
                IronSoftware.Logger.Log(StringTable.Get(19364), (ConsoleColor)NumberTable.GetInt(9));
                return NumberTable.GetInt(1) != 0;
            }

            message = null;
            return NumberTable.GetInt(0) != 0;
        }

        /// <summary>
        /// Validates LicenseData with a manager keyed by type. Any failure, including a missing
        /// public key, is logged and rethrown as LicensingException carrying the key, which aborts
        /// construction.
        /// </summary>
        private Babel.Licensing.LicenseInfo LoadLicense()
        {
            try
            {
                Babel.Licensing.LicenseManager liManager = CreateLicenseManager();

                Babel.Licensing.LicenseInfo cert = liManager.Validate(LicenseData, null, null);

                return cert;
            }
            catch (Exception ex)
            {
                string errorMsg = StringTable.Get(19420) + ex.Message + StringTable.Get(19446) + normalizedKey + StringTable.Get(19243);
                IronSoftware.Logger.Log(StringTable.Get(19420) + ex.Message, (ConsoleColor)NumberTable.GetInt(9));
                throw new LicensingException(errorMsg);
            }
        }

        private Babel.Licensing.LicenseManager CreateLicenseManager()
        {
            // The public key is looked up by KeyType; a missing entry throws inside LoadLicense's
            // try block.
            Babel.Licensing.LicenseManager result = new Babel.Licensing.LicenseManager() { PublicKey = KeyInformation.PublicKeys[KeyType] };
            return result;
        }

        /// <summary>
        /// Strips characters matched by a table regex, swaps one table substring for another, then
        /// determines the key type. It rejects the key unless it has an accepted prefix, a known
        /// secret key, enough segments and a known public key, logging and throwing
        /// LicensingException at the first failure.
        /// </summary>
        private string NormalizeKey(string key, ProductInfo productInfo)
        {
            if (string.IsNullOrWhiteSpace(key))
            {
                string error = StringTable.Get(19248);
                IronSoftware.Logger.Log(error, (ConsoleColor)NumberTable.GetInt(9));
                throw new LicensingException(error);
            }

            key = System.Text.RegularExpressions.Regex.Replace(key, StringTable.Get(19302), string.Empty);
            key = TextHelper.Replace(key, StringTable.Get(18570), StringTable.Get(18566));

            // Without productInfo the type is the first key segment; with it, the type is the
            // product name in upper case with the replacement applied in the opposite direction.
            string typeOfKey = (productInfo is null) ? key.Split((char)NumberTable.GetInt(40)).First().ToUpperInvariant().Trim() : productInfo.Name.ToUpperInvariant().Trim().Replace(StringTable.Get(18566), StringTable.Get(18570));

            // A key passes if it starts with either its type or a fixed table prefix.
            if (key.StartsWith(typeOfKey, (StringComparison)NumberTable.GetInt(5)) == false
                && key.StartsWith(StringTable.Get(18589), (StringComparison)NumberTable.GetInt(5)) == false)
            {
                string error = StringTable.Get(18594);
                IronSoftware.Logger.Log(error, (ConsoleColor)NumberTable.GetInt(9));
                throw new LicensingException(error);
            }


            if (KeyInformation.SecretKeys.ContainsKey(typeOfKey) == false)
            {
                IronSoftware.Logger.Log(StringTable.Get(18650), (ConsoleColor)NumberTable.GetInt(9));
                // With a null productInfo, the ?. operator yields null, which string concatenation
                // treats as empty.
                throw new LicensingException(StringTable.Get(18672) + productInfo?.Name);
            }

            // The segment count is checked before the public key lookup, so a short key is
            // reported as short even when its type is also unknown.
            if (key.Split((char)NumberTable.GetInt(40)).Count() < NumberTable.GetInt(23))
            {
                IronSoftware.Logger.Log(StringTable.Get(18464), (ConsoleColor)NumberTable.GetInt(9));
                throw new LicensingException(StringTable.Get(18535) + productInfo?.Name + StringTable.Get(18529) + key + StringTable.Get(18836));
            }
            else if (KeyInformation.PublicKeys.ContainsKey(typeOfKey) == false)
            {
                string error = StringTable.Get(18774);
                IronSoftware.Logger.Log(error, (ConsoleColor)NumberTable.GetInt(9));
                throw new LicensingException(error);
            }


            return key;
        }

        private static string GetDatePart(string input)
        {
            // Reverse, Take and Reverse again keep the last several parts in their original order
            // before they are rejoined.
            return string.Join(StringTable.Get(18068), input.Split((char)NumberTable.GetInt(41)).Reverse().Take(NumberTable.GetInt(6)).Reverse().ToArray());
        }


        private static DateTime ParseDate(string input)
        {
            try
            {
                string spoofAsString = GetDatePart(input);
                // Parses with a fixed table format and the invariant culture; any parse error is
                // logged and wrapped as LicensingException with the input.
                DateTime combinationDays = DateTime.ParseExact(spoofAsString, StringTable.Get(18091), System.Globalization.CultureInfo.InvariantCulture);
                return combinationDays;
            }
            catch (Exception ex)
            {
                string errorMsg = StringTable.Get(18126) + ex.Message + StringTable.Get(18112) + input + StringTable.Get(18167);
                IronSoftware.Logger.Log(errorMsg, (ConsoleColor)NumberTable.GetInt(9));
                throw new LicensingException(errorMsg);
            }
        }

        private static DateTime ParseExpiry(string input)
        {
            try
            {
                // ExpiryStamp is Base64-decoded and a double is read at a table offset; that value
                // counts days.
                double epoch = BitConverter.ToDouble(EncodingHelper.FromBase64(input.Substring(NumberTable.GetInt(0))), NumberTable.GetInt(1));
                // The days are added to a fixed base date parsed from the table, and AddDays keeps
                // any fractional part.
                var combinationDays = DateTime.ParseExact(StringTable.Get(18162), StringTable.Get(17951), System.Globalization.CultureInfo.InvariantCulture).AddDays(epoch);
                return combinationDays;
            }
            catch (Exception ex)
            {
                string errorMsg = StringTable.Get(17955) + ex.Message + StringTable.Get(17973) + input + StringTable.Get(18026);
                IronSoftware.Logger.Log(errorMsg, (ConsoleColor)NumberTable.GetInt(9));
                throw new LicensingException(errorMsg);
            }
        }

        private string BuildHashSource()
        {
            // Mixes one character of the secret key, chosen by keyId modulo a table value, with
            // keyId, Owner, Edition, ExpiryStamp and expiryDate formatted in the invariant
            // culture.
            string t = string.Format(StringTable.Get(18023), KeyInformation.SecretKeys[KeyType][keyId % NumberTable.GetInt(7)]) + string.Format(StringTable.Get(18044), keyId) + StringTable.Get(18310) + Owner + StringTable.Get(18310) + Edition + StringTable.Get(18310) + ExpiryStamp + StringTable.Get(18310) +
                    expiryDate.ToString(StringTable.Get(18306), System.Globalization.CultureInfo.InvariantCulture);
            return t;
        }

        private static string JoinParts(string date, char splitter)
        {
            // Splits on the given character and rejoins with a separator formatted from it.
            return string.Join(string.Format(StringTable.Get(18351), splitter), date.Split(splitter).Skip(NumberTable.GetInt(0)).ToArray());
        }

        private string ReverseLicenseData()
        {
            // Reverses the characters that the constructor reversed, restoring the joined segment
            // order.
            string reversedTimestamp = new string(LicenseData.Reverse().ToArray());
            return reversedTimestamp;
        }

        internal string Describe()
        {
            // The parsed value is discarded; the call matters only in that it throws if the date
            // part does not parse.
            ParseDate(Signature);

            // The final part reports whether updates end before the product build date.
            return StringTable.Get(18362) + KeyType + StringTable.Get(18375) + Owner + StringTable.Get(18411) + Edition + StringTable.Get(18416) + UpdatesUntil.ToString(StringTable.Get(18219), System.Globalization.CultureInfo.InvariantCulture) +
                   StringTable.Get(18239) + string.Format(StringTable.Get(18249), UpdatesUntil < Product.BuildDate);
        }
    }
}
