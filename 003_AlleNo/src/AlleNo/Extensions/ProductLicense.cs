using AlleNo;
using AlleNo.Extensions;
using System;
using System.Globalization;
using System.Linq;

namespace AlleNo.Extensions
{
    /// <summary>
    /// Verifies product licensing and throws exceptions when keys are not valid.
    /// </summary>
    internal class ProductLicense
    {
        #region Private properties
        /// <summary>
        /// Entitlement marker that counts as a base package.
        /// </summary>
        private readonly static string PrimaryEntitlement = fhawrc.mftaas(22879);

        /// <summary>
        /// Second entitlement marker that counts as a base package.
        /// </summary>
        private readonly static string SecondaryEntitlement = fhawrc.mftaas(22693);

        /// <summary>
        /// Plus entitlement marker.
        /// </summary>
        private readonly static string PlusEntitlement = fhawrc.mftaas(22678);

        /// <summary>
        /// Multi-user entitlement marker.
        /// </summary>
        private readonly static string MultiUserEntitlement = fhawrc.mftaas(22862);

        /// <summary>
        /// License type of a trial license.
        /// </summary>
        public readonly static string TrialType = fhawrc.mftaas(22697); 

        /// <summary>
        /// License type of a license for an educational institution.
        /// </summary>
        public readonly static string ScholasticType = fhawrc.mftaas(22658);

        /// <summary>
        /// License type of a Lite license.
        /// </summary>
        public readonly static string LiteType = fhawrc.mftaas(22848);

        private readonly string _licenseKey;
        private readonly fhawpe _product;
        private readonly string _productSegment;
        private readonly string _secondSegment;
        private readonly string _thirdSegment;
        private readonly string _body;
        private readonly string _reservedSegment;
        private readonly string _licenseType;
        private readonly string _entitlements;
        private readonly string _maintenanceSegment;
        private readonly DateTime _maintenanceDate;
        #endregion
        
        #region public properties
        /// <summary>
        /// The license key as it was given.
        /// </summary>
        public string LicenseKey
        {
            get { return _licenseKey; }
        }

        /// <summary>
        /// The product the key was checked for.
        /// </summary>
        public fhawpe Product
        {
            get { return _product; }
        }

        /// <summary>
        /// First part of the key.
        /// </summary>
        public string ProductSegment
        {
            get { return _productSegment; }
        }

        /// <summary>
        /// Second part of the key.
        /// </summary>
        public string SecondSegment
        {
            get { return _secondSegment; }
        }

        /// <summary>
        /// Third part of the key.
        /// </summary>
        public string ThirdSegment
        {
            get { return _thirdSegment; }
        }

        /// <summary>
        /// The middle parts of the key, joined and reversed.
        /// </summary>
        public string Body
        {
            get { return _body; }
        }

        /// <summary>
        /// Fourth part from the end of the key.
        /// </summary>
        public string ReservedSegment
        {
            get { return _reservedSegment; }
        }

        /// <summary>
        /// License type part of the key.
        /// </summary>
        public string LicenseType
        {
            get { return _licenseType; }
        }

        /// <summary>
        /// Entitlements part of the key.
        /// </summary>
        public string Entitlements
        {
            get { return _entitlements; }
        }

        /// <summary>
        /// Maintenance date part of the key.
        /// </summary>
        public string MaintenanceSegment
        {
            get { return _maintenanceSegment; }
        }

        /// <summary>
        /// Maintenance expiry date of the license.
        /// </summary>
        public DateTime MaintenanceDate
        {
            get { return _maintenanceDate; }
        }

        /// <summary>
        /// Indicates if the license is a Lite license.
        /// </summary>
        public bool IsLite 
        { 
            get { return LicenseType.StartsWith(LiteType, StringComparison.InvariantCultureIgnoreCase); } 
        }

        /// <summary>
        /// Indicates if the license is a trial.
        /// </summary>
        public bool IsTrial
        {
            get { return LicenseType.StartsWith(TrialType, StringComparison.InvariantCultureIgnoreCase); }
        }

        /// <summary>
        /// Indicates if the license is an educational license.
        /// </summary>
        public bool IsScholastic
        {
            get { return LicenseType.StartsWith(ScholasticType, StringComparison.InvariantCultureIgnoreCase); }
        }

        /// <summary>
        /// Indicates if the license has the primary base package entitlement.
        /// </summary>
        public bool HasPrimaryEntitlement
        {
            get { return Entitlements.Contains(PrimaryEntitlement, StringComparison.InvariantCultureIgnoreCase); }
        }

        /// <summary>
        /// Indicates if the license has a valid base package
        /// </summary>
        public bool HasBasePackage
        {
            // Either base marker is enough on its own.
            get { return Entitlements.Contains(PrimaryEntitlement, StringComparison.InvariantCultureIgnoreCase) || Entitlements.Contains(SecondaryEntitlement, StringComparison.InvariantCultureIgnoreCase); }
        }

        /// <summary>
        /// Indicates if the license has Plus entitlements.
        /// </summary>
        public bool HasPlusEntitlement
        {
            get { return Entitlements.Contains(PlusEntitlement, StringComparison.InvariantCultureIgnoreCase); }
        }

        /// <summary>
        /// Indicates if the license has multi-user entitlements.
        /// </summary>
        public bool IsMultiUser
        {
            get { return Entitlements.Contains(MultiUserEntitlement, StringComparison.InvariantCultureIgnoreCase); }
        }

        /// <summary>
        /// Allowed users for this product
        /// </summary>
        public int AllowedUsers
        {
            // Only trial licenses report a count, and every other type gives 0. A trial whose
            // entitlements don't match the pattern gives -1.
            get { return IsTrial ? ParseUserCount(Entitlements) : 0; }
        }

        /// <summary>
        /// Indicates if the license has a base package and is not a Lite license.
        /// </summary>
        public bool HasNonLiteBasePackage
        {
            get { return HasBasePackage && IsLite == false; }
        }

        /// <summary>
        /// Indicates if the license has a base package without Plus entitlements and is not a Lite license.
        /// </summary>
        public bool HasStandardBasePackage
        {
            get { return HasBasePackage && HasPlusEntitlement == false && IsLite == false; } 
        }

        /// <summary>
        /// Indicates if the license has a base package and is neither a Lite license nor a trial.
        /// </summary>
        public bool HasPaidBasePackage
        {
            get { return HasBasePackage && IsLite == false && IsTrial == false; }
        }

        /// <summary>
        /// Indicates if the license is not a Lite license and has neither the primary nor the Plus entitlement.
        /// </summary>
        public bool IsBasicEdition
        {
            // This is also true for a key with no entitlements at all, or with only the secondary
            // entitlement.
            get { return IsLite == false && HasPrimaryEntitlement == false && HasPlusEntitlement == false; }
        }

        #endregion

        /// <summary>
        /// Parses and validates a license key.
        /// </summary>
        /// <param name="licenseKey"></param>
        /// <param name="product"></param>
        public ProductLicense(string licenseKey, fhawpe product)
        {
            // Checked first because normalization runs Regex.Replace, which throws
            // ArgumentNullException on null rather than LicensingException.
            if (string.IsNullOrEmpty(licenseKey))
            {
                var message = fhawrc.mftaas(26140);
                IronSoftware.Logger.Log(message, ConsoleColor.Red);
                throw new IronSoftware.Exceptions.LicensingException(message);
            }
            // This throws LicensingException for a wrong prefix or fewer than 46 parts. It returns
            // the normalized key, so the parts come from the normalized form while _licenseKey
            // keeps the caller's input.
            var licenseSection = ValidateLicenseKey(licenseKey, product);
            var licenseParts = licenseSection.Split('.');


            _licenseKey = licenseKey;
            _product = product;
            _productSegment = licenseParts[0];
            _secondSegment = licenseParts[1];
            _thirdSegment = licenseParts[2];
            // Parts from index 3 up to Length-10 form the body, joined and reversed character by
            // character. With 46 parts that is Take(34), indices 3 to 36. Indices 37 to 41 are not
            // stored, and the last four parts map to the fields below.
            _body = new string(string.Join(fhawrc.mftaas(26214), licenseParts.Skip(3).Take(licenseParts.Length - 12)).Reverse().ToArray());
            // The last four parts are counted from the end, so a longer body never moves them.
            // ValidateLicenseKey guarantees at least 46 parts, so every index here exists.
            _reservedSegment = licenseParts[licenseParts.Length - 4];
            _licenseType = licenseParts[licenseParts.Length - 3];
            _entitlements = licenseParts[licenseParts.Length - 2];
            _maintenanceSegment = licenseParts[licenseParts.Length - 1];
            // Parsed last. A bad date segment throws LicensingException, so no instance is ever
            // returned without a maintenance date.
            _maintenanceDate = ParseMaintenanceDate(MaintenanceSegment);
        } 

        /// <summary>
        /// Returns null if the license could not be verified.
        /// </summary>
        /// <param name="licenseKey"></param>
        /// <param name="product"></param>
        /// <returns>Returns the license.</returns>
        public static ProductLicense TryCreate(string licenseKey, fhawpe product)
        {
            // Any exception from the constructor yields null, not just LicensingException.
            // Failures the constructor already logs get logged a second time here.
            try
            {
                return new ProductLicense(licenseKey, product);
            }
            catch (Exception ex)
            {
                
                IronSoftware.Logger.Log(fhawrc.mftaas(26018) + ex.Message + ")", ConsoleColor.Red);
            }
            return null;
        }

        /// <summary>
        /// Indicates if the license key is a trial license.
        /// </summary>
        /// <param name="licenseKey"></param>
        /// <returns>True if the licence is a trial license.</returns>
        public static bool IsTrialKey(string licenseKey)
        {
            if(string.IsNullOrEmpty(licenseKey))
            {
                return false;
            }
            licenseKey = NormalizeLicenseKey(licenseKey);
            string[] parts = licenseKey.Split('.');
            // The static helpers only normalize and count parts. They skip the product prefix
            // check, so a key for another product is still answered. Empty or short keys give the
            // default result instead of throwing.
            if (parts.Length < 46)
            {
                return false;
            }
            // The license type is a prefix match, so any type segment that begins with the trial
            // marker counts.
            return parts[parts.Length - 3].StartsWith(TrialType, StringComparison.InvariantCultureIgnoreCase);
        }

        /// <summary>
        /// Indicates if the license key has a base package.
        /// </summary>
        /// <param name="licenseKey"></param>
        /// <returns>True if the licence has a base package.</returns>
        public static bool HasBasePackageKey(string licenseKey)
        {
            if (string.IsNullOrEmpty(licenseKey))
            {
                return false;
            }
            licenseKey = NormalizeLicenseKey(licenseKey);
            string[] parts = licenseKey.Split('.');
            if (parts.Length < 46)
            {
                return false;
            }
            // Entitlements use substring matching, so a marker anywhere in the segment counts.
            var entitlements = parts[parts.Length - 2];
            return  entitlements.Contains(PrimaryEntitlement, StringComparison.InvariantCultureIgnoreCase) || entitlements.Contains(SecondaryEntitlement, StringComparison.InvariantCultureIgnoreCase);
        }

        /// <summary>
        /// Indicates if the license key has none of the primary, Plus or multi-user entitlements and is not a Lite license.
        /// </summary>
        /// <param name="licenseKey"></param>
        /// <returns>True if the license is a standard license.</returns>
        public static bool IsStandardKey(string licenseKey)
        {
            if (string.IsNullOrEmpty(licenseKey))
            {
                return false;
            }
            licenseKey = NormalizeLicenseKey(licenseKey);
            string[] parts = licenseKey.Split('.');
            if (parts.Length < 46)
            {
                return false;
            }
            var licenseType = parts[parts.Length - 3];
            var licenseUsers = parts[parts.Length - 2];
            // This differs from HasStandardBasePackage. It does not require a base package, and it
            // also excludes multi-user keys.
            return licenseUsers.Contains(PrimaryEntitlement, StringComparison.InvariantCultureIgnoreCase) == false
                && licenseUsers.Contains(PlusEntitlement, StringComparison.InvariantCultureIgnoreCase) == false
                && licenseUsers.Contains(MultiUserEntitlement, StringComparison.InvariantCultureIgnoreCase) == false
                && licenseType.StartsWith(LiteType, StringComparison.InvariantCultureIgnoreCase) == false;
        }

        /// <summary>
        /// Indicates if the license key is a Lite license without multi-user entitlements.
        /// </summary>
        /// <param name="licenseKey"></param>
        /// <returns>True if the license is a single-user Lite license.</returns>
        public static bool IsLiteSingleUserKey(string licenseKey)
        {
            if (string.IsNullOrEmpty(licenseKey))
            {
                return false;
            }
            licenseKey = NormalizeLicenseKey(licenseKey);
            string[] parts = licenseKey.Split('.');
            if (parts.Length < 46)
            {
                return false;
            }
            var licenseType = parts[parts.Length - 3];
            var licenseUsers = parts[parts.Length - 2];
            return licenseType.StartsWith(LiteType, StringComparison.InvariantCultureIgnoreCase) && licenseUsers.Contains(MultiUserEntitlement, StringComparison.InvariantCultureIgnoreCase) == false;
        }

        /// <summary>
        /// Returns the software name of the license entitlements.
        /// </summary>
        /// <param name="licenseKey"></param>
        /// <returns></returns>
        public static string GetProductName(string licenseKey)
        {
            if (string.IsNullOrEmpty(licenseKey))
            {
                return null;
            }
            licenseKey = NormalizeLicenseKey(licenseKey);
            string[] parts = licenseKey.Split('.');

            if(parts.Length < 46)
            {
                return null;
            }

            var licenseType = parts[parts.Length - 3];
            var licenseUsers = parts[parts.Length - 2];

            // The order matters. A Lite type wins over the trial and scholastic checks, and any
            // other type returns null.
            if (licenseType.StartsWith(LiteType, StringComparison.InvariantCultureIgnoreCase))
            {
                if(licenseUsers.Contains(MultiUserEntitlement, StringComparison.InvariantCultureIgnoreCase))
                {
                    return "IronXLPlus";
                }
                return "IronXL";
            }
            
            if (licenseType.StartsWith(TrialType, StringComparison.InvariantCultureIgnoreCase))
            {
                return "IronXLPlusMultiUser";
            }
            
            if (licenseType.StartsWith(ScholasticType, StringComparison.InvariantCultureIgnoreCase))
            {
                // The primary entitlement takes precedence over Plus when both are present.
                if (licenseUsers.Contains(PrimaryEntitlement, StringComparison.InvariantCultureIgnoreCase))
                {
                    return "IronPdfScholastic";
                }
                if (licenseUsers.Contains(PlusEntitlement, StringComparison.InvariantCultureIgnoreCase))
                {
                    return "IronPdfPlusScholastic";
                }
                return "IronPdfSingleUserScholastic";
            }
            return null;
        }

        /// <summary>
        /// Indicates if the license key has multi-user entitlements.
        /// </summary>
        /// <param name="licenseKey"></param>
        /// <returns></returns>
        public static bool IsMultiUserKey(string licenseKey)
        {
            if (string.IsNullOrEmpty(licenseKey))
            {
                return false;
            }
            licenseKey = NormalizeLicenseKey(licenseKey);
            string[] parts = licenseKey.Split('.');
            if (parts.Length < 46)
            {
                return false;
            }
            var licenseUsers = parts[parts.Length - 2];
            return licenseUsers.Contains(MultiUserEntitlement, StringComparison.InvariantCultureIgnoreCase);
        }

        /// <summary>
        /// Returns the number of users for the license key.
        /// </summary>
        /// <param name="licenseKey"></param>
        /// <returns></returns>
        public static int GetUserCount(string licenseKey)
        {
            if (string.IsNullOrEmpty(licenseKey))
            {
                return 0;
            }
            licenseKey = NormalizeLicenseKey(licenseKey);
            string[] parts = licenseKey.Split('.');
            if (parts.Length < 46)
            {
                return 0;
            }
            var licenseUsers = parts[parts.Length - 2];
            return ParseUserCount(licenseUsers);
        }

        /// <summary>
        /// Returns the Maintainence date from the license key.
        /// </summary>
        /// <param name="licenseKey"></param>
        /// <returns></returns>
        public static DateTime? GetMaintenanceDate(string licenseKey)
        {
            if (string.IsNullOrEmpty(licenseKey))
            {
                return null;
            }
            licenseKey = NormalizeLicenseKey(licenseKey);
            string[] parts = licenseKey.Split('.');
            if (parts.Length < 46)
            {
                return null;
            }
            var licenseDate = parts[parts.Length - 1];
            // This returns null only for empty or short keys. An unparseable date segment throws
            // LicensingException instead.
            return ParseMaintenanceDate(licenseDate);
        }

        #region Private methods
        /// <summary>
        /// Reads the user count from the entitlements part of a license key.
        /// </summary>
        /// <param name="licenseKey"></param>
        /// <returns></returns>
        private static int ParseUserCount(string licenseKey)
        {
            var pattern = fhawrc.mftaas(25668);
            var match = System.Text.RegularExpressions.Regex.Match(licenseKey, pattern, System.Text.RegularExpressions.RegexOptions.IgnoreCase);
            // -1 marks "no count found", which is distinct from the 0 that callers return for
            // empty or short keys.
            if (!match.Success)
            {
                
                return -1;
            }
            
            // The first capture group is parsed with the invariant culture. A value that isn't an
            // integer or that exceeds the int range throws FormatException or OverflowException.
            // These are not wrapped in LicensingException.
            return int.Parse(match.Groups[1].Value, System.Globalization.CultureInfo.InvariantCulture);
        }
        
        private string ValidateLicenseKey(string licenseKey, fhawpe product)
        {
            // The raw input is kept so the size error can quote the key exactly as given.
            var inputLicenseKey = licenseKey;
            licenseKey = NormalizeLicenseKey(licenseKey);
            string licenseKeyPrefix;

            if (product == null)
            {
                // With no product, the prefix is the key's own first segment. The prefix check
                // below therefore always passes for a non-empty key.
                licenseKeyPrefix = licenseKey.Split('.').First().ToUpperInvariant().Trim();
            }
            else
            {
                // The product name is uppercased, and "DEV" is replaced before it is compared with
                // the start of the key.
                licenseKeyPrefix = product.xwlbfq.ToUpperInvariant().Trim().Replace("DEV", "IRONPDF");
            }

            // The comparison ignores case, so a lowercase key with the right prefix is accepted.
            if (licenseKey.StartsWith(licenseKeyPrefix, StringComparison.InvariantCultureIgnoreCase) == false &&
                licenseKey.StartsWith("-----", StringComparison.InvariantCultureIgnoreCase) == false)
            {
                var message = "--------------------------------------------------------------------------------" + Environment.NewLine +
                    "Attempted to use an incorrect or out of date license key!" + Environment.NewLine +
                    "This Contoso Tools product requires a license key for that product." + Environment.NewLine +
                    "To license this project for commercial use, please email sales@vendor.example" + Environment.NewLine +
                    "" + Environment.NewLine +
                    "If you have purchased a license key then please email sales@vendor.example" + Environment.NewLine +
                    "";
                IronSoftware.Logger.Log(message, ConsoleColor.Red);
                throw new IronSoftware.Exceptions.LicensingException(message);
            }

            // A key needs at least 46 dot-separated parts. The constructor and the static helpers
            // index from the end on that assumption.
            if (licenseKey.Split('.').Count() < 46)
            {
                IronSoftware.Logger.Log("Incorrect license key size. The Keys size is corrupted and is not valid when used. 49 charachters are expected. Please ensure that you use the correct license key and that it is not altered.", ConsoleColor.Red);
                throw new IronSoftware.Exceptions.LicensingException("Incorrect license key size. The Keys size is corrupted and is not valid when used. 49 charachters are expected. Please ensure that you use the correct license key and that it is not altered. Product : '" + (product == null ? null : product.xwlbfq) + "'. License key provided : '" + inputLicenseKey + "'");
            }

            // The normalized key is returned, not the input. The caller splits this form.
            return licenseKey;
        }

        /// <summary>
        /// Strips spaces, dashes, colons and semicolons from the license key.
        /// </summary>
        /// <param name="licenseKey"></param>
        /// <returns></returns>
        private static string NormalizeLicenseKey(string licenseKey)
        {
            // This removes each run of four dashes, every whitespace character, every '+' (it is
            // inside the character class), and every ';' and ':'. A single dash stays, which keeps
            // the dashes in the date segment intact.
            var strippedLicenseKey = System.Text.RegularExpressions.Regex.Replace(licenseKey, @"(----)|([\s+])|(;)|(:)", "");
            // Every key path normalizes through here, so the split positions depend on the result
            // of this step as well.
            strippedLicenseKey = fhawnv.dsbtit(strippedLicenseKey, fhawrc.mftaas(23146), fhawrc.mftaas(23120));
            return strippedLicenseKey;

        }

        private static string GetDateSection(string licenseKey)
        {
            // For example, "x-7-3-24" gives "7-3-24". A segment with fewer than three pieces is
            // passed on as is and then fails ParseExact.
            var parts = licenseKey.Split('-');
            return String.Join("-", parts.Reverse().Take(3).Reverse().ToArray()); // The date is held in the last 3 parts
        }

        private static DateTime ParseMaintenanceDate(string licenseKey)
        {
            DateTime result;
            try
            {
                var datePart = GetDateSection(licenseKey);
                // The segment is read as day-month-year with a two-digit year and no leading zeros
                // required, so "7-3-24" and "07-03-24" both parse.
                result = DateTime.ParseExact(datePart, "d-M-yy", System.Globalization.CultureInfo.InvariantCulture);
            }
            catch (Exception e)
            {
                // Every parse failure, including an empty segment, is turned into
                // LicensingException. The message quotes the offending segment.
                var fullMessage = "Failed to parse license key expiry: " + e.Message + ". Please remove '" + licenseKey + "' from your license key";
                IronSoftware.Logger.Log(fullMessage, ConsoleColor.Red);
                throw new IronSoftware.Exceptions.LicensingException(fullMessage);
            }

            return result;
        }
        #endregion
    }
}
