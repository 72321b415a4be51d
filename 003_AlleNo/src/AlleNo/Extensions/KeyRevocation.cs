/*
 * Checks a license key against the license context it was built from. The constructor validates
 * the product, fetches a serial license through a manager keyed by the context's version id,
 * decodes the build stamp into a build date and parses a key number from the license version. The
 * version 1 and version 2 entry points run an optional release-date check and then a chain of key
 * checks; each failure becomes a runtime error message and usually a log line. Version 2 adds a
 * license-type comparison and catches only the licensing library's exception type. The boolean
 * helpers rebuild text from context fields, hash or sign it with per-version secrets and compare
 * the result to stored values, all reading the fields set once in the constructor.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using Babel.Licensing;
using IronSoftware;
using IronSoftware.Exceptions;
using IronXL;

namespace AlleNo.Extensions
{
    internal class KeyRevocation
    {
        /// <summary>
        /// Serial license returned for the context's SanityId; its Id feeds the revocation check,
        /// its Type the type check and its ExpireDate the expiry check.
        /// </summary>
        private readonly StringLicense License;
        /// <summary>
        /// Decoded from the build stamp; every date window and the key text are measured against
        /// it.
        /// </summary>
        private readonly DateTime BuildDate;
        /// <summary>
        /// Compared with the serial license Id in ValidateRevoked and mixed into both the key text
        /// and the keyed number hash.
        /// </summary>
        private readonly int KeyNumber;

        public LicenseContext licenseContext;

        /// <summary>
        /// The product check runs first, so an invalid product throws before any license is
        /// decoded; GetLicense and ParseSanityIdToDate throw LicensingException on their own
        /// failures.
        /// </summary>
        public KeyRevocation(LicenseContext context)
        {
            licenseContext = context;

            if (!KeyRevocations.ValidateProduct(licenseContext.Product, out var sanityMessage))
                throw new LicensingException(sanityMessage ?? "License context is not valid.");

            License = GetLicense();
            BuildDate = ParseSanityIdToDate(licenseContext.BuildStamp);

            // Only the segment after the last dash of the license version is searched for the key
            // number.
            var keyVersion = licenseContext.LicenseVersion.Split('-').Last();
            KeyNumber = int.Parse(Regex.Match(keyVersion, @"KeyNum(\d+)").Value);
        }

        /// <summary>
        /// Migrated licenses skip the release-date check. Any exception from the checks is caught
        /// here and becomes a false result with an error message instead of propagating.
        /// </summary>
        public bool ValidateLicenseVersion1(RuntimeContext runtimeContext, out string errorMessage)
        {
            try
            {
                if (!licenseContext.Migration)
                {
                    if (!ValidateDate(licenseContext.Product.ReleaseDate.Date, runtimeContext, out errorMessage))
                        return false;
                }

                if (!ValidateKeyVersion1(runtimeContext, out errorMessage))
                    return false;
            }
            catch (Exception exception)
            {
                string loggerMessage;

                // A message containing "migration" produces a migration notice naming the product,
                // the tail of the license key and the product contact; other messages get a
                // generic failure text.
                if (exception.Message.Contains("migration"))
                {
                    // Keeps the last three dash-separated segments, so a key "A-B-C-D-E" yields
                    // "C-D-E".
                    var keySuffix = ParseSanityIdToGuid(licenseContext.LicenseKey);
                    var product = licenseContext.Product;

                    loggerMessage = product.Name + " license migration is required.\r\n" + "Previous " + product.Name + " license that has expired: " + keySuffix + "\r\n" + "For a volume license key contact " + product.Contact + "\r\n";
                    IronSoftware.Logger.Log("Failed license migration and you might encountering: " + exception.Message, ConsoleColor.DarkYellow);
                }
                else
                {
                    loggerMessage = $"License validation failed: {exception.Message}";
                    IronSoftware.Logger.Log(loggerMessage, ConsoleColor.DarkYellow);
                }

                // Both branches route their text through the runtime context so the caller
                // receives its formatted error message.
                errorMessage = runtimeContext.GenerateSanityRuntimeErrorMessage(loggerMessage);
                return false;
            }

            errorMessage = null;
            return true;
        }

        /// <summary>
        /// The first failing check's message is returned. Revocation is tested before the build
        /// window, and the expiry check runs only when the context has Eula set.
        /// </summary>
        public bool ValidateKeyVersion1(RuntimeContext runtimeContext, out string errorMessage)
        {
            if (!ValidateRevoked(runtimeContext, out errorMessage))
                return false;

            if (!ValidateLicense2(runtimeContext, out errorMessage))
                return false;

            if (licenseContext.Eula)
            {
                if (!ValidateExpired2(runtimeContext, out errorMessage))
                    return false;
            }

            errorMessage = null;
            return true;
        }

        /// <summary>
        /// Unlike version 1, only the licensing library's exception is caught; any other exception
        /// propagates to the caller.
        /// </summary>
        public bool ValidateLicenseVersion2(RuntimeContext runtimeContext, out string errorMessage)
        {
            try
            {
                if (!licenseContext.Migration)
                {
                    if (!ValidateDate(licenseContext.Product.ReleaseDate.Date, runtimeContext, out errorMessage))
                        return false;
                }

                if (!ValidateKeyVersion2(runtimeContext, out errorMessage))
                    return false;
            }
            catch (BabelLicenseException exception)
            {
                exception.GetType();

                string loggerMessage;
                // A message mentioning License.Name yields a not-found text with product name,
                // commit date and contact; that branch does not log, the other does.
                if (exception.Message.Contains("License.Name"))
                {
                    var product = licenseContext.Product;
                    loggerMessage = "License key not found on this machine for " + product.Name + ". " + string.Format("Current build date: {0}.", licenseContext.VersionCommitDate) + " Please contact " + product.Contact + ".";
                }
                else
                {
                    loggerMessage = "License validation failed.";
                    IronSoftware.Logger.Log(loggerMessage, ConsoleColor.DarkYellow);
                }

                errorMessage = runtimeContext.GenerateSanityRuntimeErrorMessage(loggerMessage);
                return false;
            }

            errorMessage = null;
            return true;
        }

        /// <summary>
        /// Same chain as version 1, with the license type check inserted between the revocation and
        /// build-window checks.
        /// </summary>
        public bool ValidateKeyVersion2(RuntimeContext runtimeContext, out string errorMessage)
        {
            if (!ValidateRevoked(runtimeContext, out errorMessage))
                return false;

            if (!ValidateLicenseType(runtimeContext, out errorMessage))
                return false;

            if (!ValidateLicense2(runtimeContext, out errorMessage))
                return false;

            if (licenseContext.Eula)
            {
                if (!ValidateExpired2(runtimeContext, out errorMessage))
                    return false;
            }

            errorMessage = null;
            return true;
        }

        /// <summary>
        /// Outside migration, a reference date on or after the build day makes the result false
        /// without checking the key; migrated licenses go straight to the key checks.
        /// </summary>
        public bool IsLicenseValid(DateTime referenceDate, RuntimeContext runtimeContext)
        {
            if (!licenseContext.Migration)
            {
                if (ValidateDate(referenceDate, runtimeContext, out _))
                    return IsKeyValid();

                return false;
            }

            return IsKeyValid();
        }

        /// <summary>
        /// The keyed hash is checked only after the signature matches, so a bad signature
        /// short-circuits to false.
        /// </summary>
        public bool IsKeyValid()
        {
            if (VerifyKeySignature())
                return VerifyKeyHash();

            return false;
        }

        /// <summary>
        /// Gated like IsLicenseValid, so an out-of-window reference date returns false, meaning not
        /// reported as revoked.
        /// </summary>
        public bool IsLicenseRevoked(DateTime referenceDate, RuntimeContext runtimeContext)
        {
            if (!licenseContext.Migration)
            {
                if (ValidateDate(referenceDate, runtimeContext, out _))
                    return IsKeyRevoked();

                return false;
            }

            return IsKeyRevoked();
        }

        /// <summary>
        /// A bad signature returns false, so only keys whose signature verifies can be reported as
        /// revoked.
        /// </summary>
        public bool IsKeyRevoked()
        {
            if (VerifyKeySignature())
                return IsHashRevoked();

            return false;
        }

        /// <summary>
        /// Reports revoked when the stored key hash differs from the hash of the rebuilt key text.
        /// </summary>
        private bool IsHashRevoked()
        {
            var calculatedHash = BuildKeyText();
            var hash = calculatedHash.ToSafeHashDERC();
            return licenseContext.KeyHash != hash;
        }

        /// <summary>
        /// Unlike the signature text, this omits the stored signature, uses a double bar after the
        /// reversed id, and appends the license key minus its first dash segment, which is the part
        /// VerifyKeySignature compares.
        /// </summary>
        private bool VerifyKeyHash()
        {
            var segments = new[]
            {
                licenseContext.VersionId, "|",
                licenseContext.LicenseVersion, "|",
                licenseContext.KeyHash, "|",
                ReverseSanityId(), "||",
                licenseContext.BuildStamp, "|",
                licenseContext.KeyData, "|",
                JoinKeySegments(licenseContext.LicenseKey, '-')
            };
            var keyText = string.Concat(segments);

            // The key number is formatted with "D" as plain digits (7 becomes "7"), hashed with
            // the version's secret, and appended to the key text before the final hash.
            var keyNumber = KeyNumber;
            var numberHash = keyNumber.ToString("D").ToSafeHashKeyed(KeyRevocations.Secrets[licenseContext.VersionId]);
            var hash = (keyText + numberHash).ToSafeHashDERC();

            return licenseContext.KeySignature == hash;
        }

        /// <summary>
        /// The type is derived from the hash of the same key text IsHashRevoked uses, then compared
        /// with the type carried by the serial license.
        /// </summary>
        private bool ValidateLicenseType(RuntimeContext runtimeContext, out string errorMessage)
        {
            var keyText = BuildKeyText();
            var hash = keyText.ToSafeHashDERC();
            var licenseType = hash.ToLicenseType(KeyRevocations.Secrets[licenseContext.VersionId]);

            if (licenseType != License.Type)
            {
                errorMessage = runtimeContext.GenerateSanityRuntimeErrorMessage("License type does not match this key.");
                return false;
            }

            errorMessage = null;
            return true;
        }

        /// <summary>
        /// The first dash-separated segment of the license key must equal the keyed signature of
        /// this text; because the text includes the stored key signature, changing either stored
        /// value breaks the match.
        /// </summary>
        private bool VerifyKeySignature()
        {
            var segments = new[]
            {
                licenseContext.VersionId, "|",
                licenseContext.LicenseVersion, "|",
                licenseContext.KeyHash, "|",
                ReverseSanityId(), "|",
                licenseContext.KeySignature, "|",
                licenseContext.BuildStamp, "|",
                licenseContext.KeyData
            };
            var keyText = string.Concat(segments);
            var signature = keyText.ToSafeSignature(KeyRevocations.Secrets[licenseContext.VersionId]);

            return signature == licenseContext.LicenseKey.Split('-')[0];
        }

        /// <summary>
        /// Three checks in order: an expiry date must exist, it must lie within nine days either
        /// side of the build date, and the license key must match "c#" under
        /// StringExtensions.Matches.
        /// </summary>
        private bool ValidateExpired2(RuntimeContext runtimeContext, out string errorMessage)
        {
            if (!License.ExpireDate.HasValue)
            {
                var loggerMessage = "License does not have an anticipated expiry date.";

                errorMessage = runtimeContext.GenerateSanityRuntimeErrorMessage(loggerMessage);
                IronSoftware.Logger.Log(errorMessage, ConsoleColor.DarkYellow);

                return false;
            }

            // Subtracting from a nullable DateTime yields a nullable TimeSpan; HasValue was
            // checked above, so .Value cannot throw. An expiry 10 days after the build gives 10,
            // which exceeds 9 and fails; 9 days passes.
            var expiryDate = License.ExpireDate - BuildDate;

            if (Math.Abs(expiryDate.Value.TotalDays) > 9)
            {
                string loggerMessage = "Principal license not compatible with child libraries.";

                errorMessage = runtimeContext.GenerateSanityRuntimeErrorMessage(loggerMessage);
                IronSoftware.Logger.Log(errorMessage, ConsoleColor.DarkYellow);

                return false;
            }

            if (!StringExtensions.Matches(licenseContext.LicenseKey, "c#", StringComparison.InvariantCulture))
            {
                string loggerMessage = "This license is not for this source code, please see https://vendor.example/docs/license";

                errorMessage = runtimeContext.GenerateSanityRuntimeErrorMessage(loggerMessage);
                IronSoftware.Logger.Log(errorMessage, ConsoleColor.DarkYellow);

                return false;
            }

            errorMessage = null;
            return true;
        }

        /// <summary>
        /// The version commit date must fall within nine days of the build date in either
        /// direction; a commit 12 days before the build gives -12, whose absolute value exceeds 9.
        /// </summary>
        private bool ValidateLicense2(RuntimeContext runtimeContext, out string errorMessage)
        {
            TimeSpan dateRange = licenseContext.VersionCommitDate - BuildDate;

            if (Math.Abs(dateRange.TotalDays) > 9)
            {
                errorMessage = runtimeContext.GenerateSanityRuntimeErrorMessage("New version building issue.");
                IronSoftware.Logger.Log(errorMessage, ConsoleColor.DarkYellow);

                return false;
            }

            errorMessage = null;
            return true;
        }

        /// <summary>
        /// A key counts as revoked when the serial license Id, parsed as an integer, differs from
        /// KeyNumber; a non-numeric Id throws FormatException rather than returning false.
        /// </summary>
        private bool ValidateRevoked(RuntimeContext runtimeContext, out string errorMessage)
        {
            int keyNumber = int.Parse(License.Id);

            if (keyNumber != KeyNumber)
            {
                string loggerMessage = "License key revoked.";

                errorMessage = runtimeContext.GenerateSanityRuntimeErrorMessage(loggerMessage);
                IronSoftware.Logger.Log(errorMessage, ConsoleColor.DarkYellow);

                return false;
            }

            errorMessage = null;
            return true;
        }

        /// <summary>
        /// Both sides are truncated to whole days, so only days strictly before the build day pass;
        /// a later time on the build day itself still fails.
        /// </summary>
        private bool ValidateDate(DateTime referenceDate, RuntimeContext runtimeContext, out string errorMessage)
        {
            if (referenceDate.Date < BuildDate.Date)
            {
                errorMessage = null;
                return true;
            }

            var product = licenseContext.Product;
            var loggerMessage = new[]
            {
                product.Name, " - ",
                string.Format("The IronXL key ({0}) is out of date. Current build date: {1}.", licenseContext.KeyName, BuildDate),
                " Please purchase or renew a ", product.Name, " license. ",
                product.RenewalMessage,
                " If you believe this is a mistake, please contact us at support@vendor.example"
            };
            // Only a generic line is logged; the detailed text with key name and build date
            // reaches the caller through errorMessage.
            errorMessage = runtimeContext.GenerateSanityRuntimeErrorMessage(string.Concat(loggerMessage));
            IronSoftware.Logger.Log("Older build with out of date license.", ConsoleColor.DarkYellow);

            return false;
        }

        /// <summary>
        /// Validates the context's SanityId with null for the other two arguments; any failure is
        /// logged with the key name and rethrown as LicensingException, which aborts the
        /// constructor.
        /// </summary>
        private StringLicense GetLicense()
        {
            try
            {
                var manager = CreateLicenseManager();
                return manager.Validate(licenseContext.SanityId, null, null);
            }
            catch (Exception exception)
            {
                string message = $"License is corrupt. Please contact sales@vendor.example  \r\n {exception.Message} \r\n {licenseContext.KeyName}";

                IronSoftware.Logger.Log(message, ConsoleColor.DarkYellow);
                throw new LicensingException(message);
            }
        }

        /// <summary>
        /// The public key is looked up by the context's version id, so each version id in use needs
        /// an entry in PublicKeys.
        /// </summary>
        private SerialManager CreateLicenseManager()
        {
            var manager = new SerialManager
            {
                PublicKey = KeyRevocations.PublicKeys[licenseContext.VersionId]
            };

            return manager;
        }

        private static string ParseSanityIdToGuid(string id)
        {
            var segments = id.Split('-').Reverse().Take(3).Reverse().ToArray();
            var agg = string.Join("-", segments.ToArray());

            return agg;
        }

        /// <summary>
        /// Strips two characters when the stamp starts with DatePrefix, otherwise one, decodes the
        /// rest to bytes and reads them as a double count of days added to the reference day; a
        /// decoded 1.5 gives noon of the following day.
        /// </summary>
        private static DateTime ParseSanityIdToDate(string id)
        {
            try
            {
                string encoded;
                if (id.StartsWith(LicenseContext.DatePrefix, StringComparison.InvariantCulture))
                    encoded = id.Substring(2);
                else
                    encoded = id.Substring(1);

                var length = BitConverter.ToDouble(ByteDecoder.Decode(encoded), 0);
                var referenceTime = DateTime.ParseExact("2000-01-01", "yyyy-MM-dd", CultureInfo.InvariantCulture);
                var date = referenceTime.AddDays(length);

                return date;
            }
            catch (Exception exception)
            {
                string message = $"License is corrupt. Please contact sales@vendor.example  \r\n {exception.Message} \r\n {id}";

                IronSoftware.Logger.Log(message, ConsoleColor.DarkYellow);
                throw new LicensingException(message);
            }
        }

        /// <summary>
        /// Starts with the secret element chosen by KeyNumber % 4, so key number 6 picks index 2,
        /// then the key number, then bar-separated license version, key data, build stamp and build
        /// date to the minute with a literal Z suffix.
        /// </summary>
        private string BuildKeyText()
        {
            var keyParts = new[]
            {
                string.Format("Wc{0}", KeyRevocations.Secrets[licenseContext.VersionId][KeyNumber % 4]),
                string.Format("0px{0}", KeyNumber),
                "|",
                licenseContext.LicenseVersion,
                "|",
                licenseContext.KeyData,
                "|",
                licenseContext.BuildStamp,
                "|",
                BuildDate.ToString("yyyy-MM-dd'T'HHmm'Z'", CultureInfo.InvariantCulture)
            };

            return string.Concat(keyParts);
        }

        /// <summary>
        /// Drops the first segment and rejoins the rest, so "S-A-B" with '-' becomes "A-B"; a value
        /// without the separator yields an empty string.
        /// </summary>
        private static string JoinKeySegments(string value, char separator)
        {
            var glue = string.Format("{0}", separator);
            return string.Join(glue, value.Split(separator).Skip(1).ToArray());
        }

        /// <summary>
        /// Reverses the SanityId character by character, so "abc" becomes "cba".
        /// </summary>
        private string ReverseSanityId()
        {
            return new string(licenseContext.SanityId.Reverse().ToArray());
        }
    }
}
