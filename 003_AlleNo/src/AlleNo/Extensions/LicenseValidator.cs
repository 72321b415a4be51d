/*
 * Checks a license described by a LicenseContext against the running package and the current
 * usage. The constructor validates the package, decodes the license data with a SerialManager
 * keyed by the product's public key, pulls a numeric platform code from the last
 * separator-delimited segment of the license code, and decodes the deploy date; these readonly
 * fields feed every later check. Validate and ValidateSilent run an optional release-date check,
 * then a chain of Match methods that stops at the first failure. ValidateEvaluation and
 * ValidateTrial instead compare hashes and fingerprints built from context fields against stored
 * values.
 */
using System;
using System.Globalization;
using System.Linq;

using Babel.Licensing;

using AlleNo.Extensions;

using IronSoftware;
using IronSoftware.Exceptions;

namespace AlleNo.Extensions
{
    internal class LicenseValidator
    {
        /// <summary>
        /// Result of DecodeLicenseKey; its Id is compared with the platform code, its Type with a
        /// signed fingerprint, and its ExpireDate with the deploy date.
        /// </summary>
        private readonly StringLicense _decodedLicense;
        /// <summary>
        /// Decoded from DeployCode once in the constructor and shared by MatchReleaseDate,
        /// MatchActivation, MatchActivationDuration and LicenseKeyString.
        /// </summary>
        private readonly DateTime _deployDateTime;
        /// <summary>
        /// Compared with the decoded license Id, used modulo 4 to pick a product code element, and
        /// formatted into signature and fingerprint strings.
        /// </summary>
        private readonly int _platformCode;
        public LicenseContext LicenseContext;
        /// <summary>
        /// Every step here can throw, so a constructed instance always holds a decoded license, a
        /// platform code and a deploy date. Package, decode and date failures surface as
        /// LicensingException. A platform code that cannot be parsed throws from int.Parse without
        /// being wrapped.
        /// </summary>
        public LicenseValidator(LicenseContext licenseContext)
        {
            LicenseContext = licenseContext;
            if (LicenseValidation.ValidatePackage(LicenseContext.Package, out var exception) == false)
            {
                // When the validator gives no reason, a fixed table message is used instead.
                throw new LicensingException(exception ?? StringTable.Get(31600));
            }

            _decodedLicense = DecodeLicenseKey();

            // Only the final segment is kept. A code with segments s1, s2, s3 yields s3, and a
            // code without the separator is used whole.
            var licenseCodeTail = LicenseContext.LicenseCode.Split((char)ValueTable.GetInt32(67)).Last();

            // If the pattern finds no match, Value is empty and int.Parse throws a
            // FormatException.
            _platformCode = int.Parse(System.Text.RegularExpressions.Regex.Match(licenseCodeTail, StringTable.Get(31628)).Value);

            _deployDateTime = DeserializeDateTime(LicenseContext.DeployCode);
        }

        /// <summary>
        /// Any exception from the checks is caught and turned into a false result with a message.
        /// Only exceptions whose text contains the marker string get the longer message built from
        /// the machine key and purchase URL. Both branches pass their text through
        /// LicenseMessages.DynamicExceptionMessage.
        /// </summary>
        public bool Validate(UsageContext context, out string exceptionMessage)
        {
            try
            {
                if (LicenseContext.IgnoreCompatiblePackages == false)
                {
                    // The release-date check runs before the platform, duration and activation
                    // checks, so an incompatible package is reported first.
                    if (MatchReleaseDate(LicenseContext.Package.ReleaseDate.Date, context, out exceptionMessage) == false)
                    {
                        return false;
                    }
                }

                if (ValidateIron(context, out exceptionMessage) == false)
                {
                    return false;
                }
            }
            catch (Exception exception)
            {
                string _exceptionMessage;

                if (exception.Message.Contains(StringTable.Get(31692)))
                {
                    // The machine key is the last three segments of the activation key; see
                    // MakeMachineKey.
                    var machineCode = MakeMachineKey(LicenseContext.ActivationKey);

                    _exceptionMessage = LicenseContext.Package.ProductName + StringTable.Get(31740) +
                                       LicenseContext.Package.ProductName + StringTable.Get(31773) +
                                       machineCode + StringTable.Get(31776) +
                                       LicenseContext.Package.PurchaseUrl + StringTable.Get(31815);

                    Logger.Log(StringTable.Get(31911) + exception.Message + StringTable.Get(31984), ConsoleColor.DarkYellow);
                }
                else
                {
                    _exceptionMessage = StringTable.Get(31980) + exception.Message + StringTable.Get(31984);
                    Logger.Log(_exceptionMessage, ConsoleColor.DarkYellow);
                }

                exceptionMessage = LicenseMessages.DynamicExceptionMessage(context, _exceptionMessage);

                return false;
            }

            exceptionMessage = null;

            return true;
        }

        /// <summary>
        /// Differs from Validate in two ways. It also checks the license type, through
        /// ValidateIronSilent. It catches only BabelLicenseException, so any other exception
        /// propagates to the caller.
        /// </summary>
        public bool ValidateSilent(UsageContext context, out string exceptionMessage)
        {
            try
            {
                if (LicenseContext.IgnoreCompatiblePackages == false)
                {
                    if (MatchReleaseDate(LicenseContext.Package.ReleaseDate.Date, context, out exceptionMessage) == false)
                    {
                        return false;
                    }
                }

                if (ValidateIronSilent(context, out exceptionMessage) == false)
                {
                    return false;
                }
            }
            catch (BabelLicenseException exception)
            {
                string _exceptionMessage;

                if (exception.Message.Contains(StringTable.Get(32105)))
                {
                    // This branch embeds the context's DeploymentDate through a format string.
                    // Unlike the other branch, it writes nothing to the log.
                    _exceptionMessage = StringTable.Get(32145) + LicenseContext.Package.ProductName +
                                       StringTable.Get(32155) + string.Format(StringTable.Get(32185), LicenseContext.DeploymentDate) +
                                       StringTable.Get(32223) + LicenseContext.Package.PurchaseUrl + StringTable.Get(32196);
                }
                else
                {
                    _exceptionMessage = StringTable.Get(32262);

                    Logger.Log(_exceptionMessage, ConsoleColor.DarkYellow);
                }

                exceptionMessage = LicenseMessages.DynamicExceptionMessage(context, _exceptionMessage);

                return false;
            }

            exceptionMessage = null;

            return true;
        }

        /// <summary>
        /// Checks run in order: platform code, then the deploy-date tolerance, then activation when
        /// RequiresActivation is set. The out message comes from whichever check failed first.
        /// </summary>
        public bool ValidateIron(UsageContext context, out string exceptionMessage)
        {
            if (MatchPlatformCode(context, out exceptionMessage) == false)
            {
                return false;
            }

            if (MatchActivationDuration(context, out exceptionMessage) == false)
            {
                return false;
            }

            if (LicenseContext.RequiresActivation)
            {
                if (MatchActivation(context, out exceptionMessage) == false)
                {
                    return false;
                }
            }

            exceptionMessage = null;

            return true;
        }

        /// <summary>
        /// Same sequence as ValidateIron, with MatchLicenseType inserted after the platform code
        /// check.
        /// </summary>
        public bool ValidateIronSilent(UsageContext context, out string exceptionMessage)
        {
            if (MatchPlatformCode(context, out exceptionMessage) == false)
            {
                return false;
            }

            if (MatchLicenseType(context, out exceptionMessage) == false)
            {
                return false;
            }

            if (MatchActivationDuration(context, out exceptionMessage) == false)
            {
                return false;
            }

            if (LicenseContext.RequiresActivation)
            {
                if (MatchActivation(context, out exceptionMessage) == false)
                {
                    return false;
                }
            }

            exceptionMessage = null;

            return true;
        }

        /// <summary>
        /// The release-date message is discarded; only the boolean outcome matters here.
        /// </summary>
        public bool ValidateEvaluation(DateTime date, UsageContext context)
        {
            if (LicenseContext.IgnoreCompatiblePackages == false)
            {
                if (MatchReleaseDate(date, context, out _) == false)
                {
                    return false;
                }
            }

            return ValidateEvaluation();
        }

        /// <summary>
        /// Short-circuits: the signature is checked only when the activation key hash already
        /// matches.
        /// </summary>
        public bool ValidateEvaluation()
        {
            if (MatchActivationKey() == false)
            {
                return false;
            }

            return MatchSignature();
        }

        public bool ValidateTrial(DateTime date, UsageContext context)
        {
            if (LicenseContext.IgnoreCompatiblePackages == false)
            {
                if (MatchReleaseDate(date, context, out _) == false)
                {
                    return false;
                }
            }

            return ValidateTrial();
        }

        /// <summary>
        /// Trial keys pass the same activation-key hash test as evaluation keys. They then must not
        /// carry the fingerprint that MatchLicenseType-style derivation would give.
        /// </summary>
        public bool ValidateTrial()
        {
            if (MatchActivationKey() == false)
            {
                return false;
            }

            return DiffersFromEvaluationCode();
        }

        private bool DiffersFromEvaluationCode()
        {
            var deployCodeString = LicenseKeyString();
            var hash = Fingerprinter.Fingerprint(deployCodeString);

            // Serialized equal to the fingerprint of LicenseKeyString makes this return false, so
            // ValidateTrial fails for such a context.
            return (LicenseContext.Serialized != hash);
        }

        /// <summary>
        /// Fields are concatenated in a fixed order with table separators, using reversed
        /// LicenseData and the activation key without its first segment. Reordering any part
        /// changes the fingerprint and makes every existing signature fail.
        /// </summary>
        private bool MatchSignature()
        {
            var deployCodeString = LicenseContext.ProductId + StringTable.Get(32324) +
                                LicenseContext.LicenseCode + StringTable.Get(32324) +
                                LicenseContext.Serialized + StringTable.Get(32324) +
                                ReversedLicenseData() + StringTable.Get(32333) +
                                LicenseContext.DeployCode + StringTable.Get(32324) +
                                LicenseContext.Issuer + StringTable.Get(32324) +
                                JoinTail(LicenseContext.ActivationKey, (char)ValueTable.GetInt32(67));

            // The platform code is encoded with the product's code so the signature is bound to
            // both product and platform.
            var platformPart = Fingerprinter.Encode(_platformCode.ToString(StringTable.Get(32356)), LicenseValidation.ProductCodes[LicenseContext.ProductId]);
            var signature = Fingerprinter.Fingerprint(deployCodeString + platformPart);

            return LicenseContext.Signature == signature;
        }

        /// <summary>
        /// Succeeds only when the product-code signature of the LicenseKeyString fingerprint equals
        /// the Type stored in the decoded license.
        /// </summary>
        private bool MatchLicenseType(UsageContext context, out string exceptionMessage)
        {
            var deployCodeString = LicenseKeyString();
            var fingerPrint = Fingerprinter.Fingerprint(deployCodeString);
            var licenseType = Fingerprinter.Sign(fingerPrint, LicenseValidation.ProductCodes[LicenseContext.ProductId]);

            if (licenseType != _decodedLicense.Type)
            {
                var exceptionMessage2 = StringTable.Get(32363);

                exceptionMessage = LicenseMessages.DynamicExceptionMessage(context, exceptionMessage2);

                return false;
            }

            exceptionMessage = null;

            return true;
        }

        private bool MatchActivationKey()
        {
            // This string includes Signature but not ActivationKey. MatchSignature does the
            // reverse and uses the activation key's tail. So an activation key is this hash as its
            // first segment followed by the parts that go into the signature.
            var deployCodeString = LicenseContext.ProductId + StringTable.Get(32416) +
                                LicenseContext.LicenseCode + StringTable.Get(32416) +
                                LicenseContext.Serialized + StringTable.Get(32416) +
                                ReversedLicenseData() + StringTable.Get(32416) +
                                LicenseContext.Signature + StringTable.Get(32416) +
                                LicenseContext.DeployCode + StringTable.Get(32416) +
                                LicenseContext.Issuer;

            var hash = Fingerprinter.Hash(deployCodeString, LicenseValidation.ProductCodes[LicenseContext.ProductId]);

            // Only the first separator-delimited segment of ActivationKey is compared.
            return hash == LicenseContext.ActivationKey.Split((char)ValueTable.GetInt32(67))[0];
        }

        private bool MatchPlatformCode(UsageContext context, out string exceptionMessage)
        {
            // The decoded license Id must be an integer string. Otherwise int.Parse throws, which
            // Validate catches but ValidateSilent does not.
            var versionCode = int.Parse(_decodedLicense.Id);

            if (versionCode != _platformCode)
            {
                var exceptionMessage2 = StringTable.Get(32698);

                exceptionMessage = LicenseMessages.DynamicExceptionMessage(context, exceptionMessage2);

                Logger.Log(exceptionMessage, ConsoleColor.DarkYellow);

                return false;
            }

            exceptionMessage = null;

            return true;
        }

        /// <summary>
        /// Three checks, each with its own message: an expiry date must exist, it must lie within
        /// the table tolerance of the deploy date, and the activation key must match a fixed
        /// pattern.
        /// </summary>
        private bool MatchActivation(UsageContext context, out string exceptionMessage)
        {
            if (_decodedLicense.ExpireDate.HasValue == false)
            {
                var exceptionMessage2 = StringTable.Get(32477);

                exceptionMessage = LicenseMessages.DynamicExceptionMessage(context, exceptionMessage2);

                Logger.Log(exceptionMessage, ConsoleColor.DarkYellow);

                return false;
            }

            TimeSpan daysOffset = _decodedLicense.ExpireDate.Value - _deployDateTime;
            // The absolute value makes the test symmetric. An expiry ten days after or ten days
            // before the deploy date gives 10 in both cases, compared against the same limit.
            if (Math.Abs(daysOffset.TotalDays) > ValueTable.GetDouble(3))
            {
                var exceptionMessage2 = StringTable.Get(32492);

                exceptionMessage = LicenseMessages.DynamicExceptionMessage(context, exceptionMessage2);

                Logger.Log(exceptionMessage, ConsoleColor.DarkYellow);

                return false;
            }

            if (StringExtensions.Matches(LicenseContext.ActivationKey, StringTable.Get(32564), StringComparison.InvariantCulture) == false)
            {
                var exceptionMessage2 = StringTable.Get(32574);

                exceptionMessage = LicenseMessages.DynamicExceptionMessage(context, exceptionMessage2);

                Logger.Log(exceptionMessage, ConsoleColor.DarkYellow);

                return false;
            }

            exceptionMessage = null;

            return true;
        }

        private bool MatchActivationDuration(UsageContext context, out string exceptionMessage)
        {
            // Compares the context's DeploymentDate with the date decoded from DeployCode, using
            // the same tolerance as MatchActivation.
            var daysOffset = (LicenseContext.DeploymentDate - _deployDateTime);

            if (Math.Abs(daysOffset.TotalDays) > ValueTable.GetDouble(3))
            {
                var exceptionMessage2 = StringTable.Get(32636);

                exceptionMessage = LicenseMessages.DynamicExceptionMessage(context, exceptionMessage2);

                Logger.Log(exceptionMessage, ConsoleColor.DarkYellow);

                return false;
            }

            exceptionMessage = null;

            return true;
        }

        private bool MatchReleaseDate(DateTime date, UsageContext context, out string exceptionMessage)
        {
            // Only calendar days are compared, so a date on the same day as the deploy date fails
            // even if its time is earlier.
            if (date.Date >= _deployDateTime.Date)
            {
                exceptionMessage = LicenseContext.Package.ProductName + StringTable.Get(32706) +
                               string.Format(StringTable.Get(32742), LicenseContext.LicenseKey, _deployDateTime) +
                               StringTable.Get(24627) + LicenseContext.Package.ProductName + StringTable.Get(24703) +
                               LicenseContext.Package.UpgradeUrl + StringTable.Get(24735);

                exceptionMessage = LicenseMessages.DynamicExceptionMessage(context, exceptionMessage);

                // The log gets a fixed text, while the caller receives the detailed upgrade
                // message.
                Logger.Log(StringTable.Get(24780), ConsoleColor.DarkYellow);

                return false;
            }

            exceptionMessage = null;

            return true;
        }

        private StringLicense DecodeLicenseKey()
        {
            try
            {
                var serialManager = CreateSerialManager();

                // Both extra arguments are null; the decoded license depends only on LicenseData
                // and the product's public key.
                return serialManager.Validate(LicenseContext.LicenseData, null, null);
            }
            catch (Exception exception)
            {
                // The license key is masked with StringExtensions.Mask before being logged and
                // thrown.
                var exceptionMessage = StringTable.Get(24861) + exception.Message + StringTable.Get(24892) +
                                       StringExtensions.Mask(LicenseContext.LicenseKey) + StringTable.Get(24901);

                Logger.Log(exceptionMessage, ConsoleColor.DarkYellow);

                throw new LicensingException(exceptionMessage);
            }
        }

        private SerialManager CreateSerialManager()
        {
            // The public key is looked up by ProductId, so an unregistered product fails here and
            // is reported through DecodeLicenseKey's catch.
            var serialManager = new SerialManager { PublicKey = LicenseValidation.PublicKeys[LicenseContext.ProductId] };

            return serialManager;
        }

        private static string MakeMachineKey(string activationKey)
        {
            // Keeps the last three segments in their original order. Segments p1 to p5 give p3,
            // p4, p5, and a key with fewer segments keeps them all.
            var parts = activationKey.Split((char)ValueTable.GetInt32(67));

            return string.Join(StringTable.Get(24896), parts.Reverse().Take(3).Reverse().ToArray());
        }

        private static DateTime DeserializeDateTime(string deployCode)
        {
            try
            {
                // LicenseContext here is the type's static member, since this method is static.
                // Codes with the encoded-date prefix drop two leading characters; all others drop
                // one.
                var encoded = deployCode.StartsWith(LicenseContext.EncodedDatePrefix, StringComparison.InvariantCulture)
                    ? deployCode.Substring(2)
                    : deployCode.Substring(1);

                var baseDate = DateTime.ParseExact(StringTable.Get(24959), StringTable.Get(24928), CultureInfo.InvariantCulture);
                // The decoded bytes hold a double counting days from the base date, and the
                // fraction becomes time of day. A value of 1.5 gives the base date plus one day
                // and twelve hours. Fewer than eight bytes makes BitConverter throw, which is
                // wrapped below.
                var days = BitConverter.ToDouble(KeyEncoding.Decode(encoded), 0);

                return baseDate.AddDays(days);
            }
            catch (Exception exception)
            {
                var exceptionMessage = StringTable.Get(24990) + exception.Message + StringTable.Get(24960) +
                                       deployCode + StringTable.Get(25001);

                Logger.Log(exceptionMessage, ConsoleColor.DarkYellow);

                throw new LicensingException(exceptionMessage);
            }
        }

        private string LicenseKeyString()
        {
            // The product code element is chosen by the platform code modulo 4, so platform code 6
            // selects index 2. The deploy date is formatted with the invariant culture, which
            // keeps the string, and every fingerprint built from it, independent of the machine's
            // culture.
            var deployCodeString = string.Format(StringTable.Get(25035), LicenseValidation.ProductCodes[LicenseContext.ProductId][_platformCode % 4]) +
                                string.Format(StringTable.Get(25079), _platformCode) +
                                StringTable.Get(25072) +
                                LicenseContext.LicenseCode +
                                StringTable.Get(25072) +
                                LicenseContext.Issuer +
                                StringTable.Get(25072) +
                                LicenseContext.DeployCode +
                                StringTable.Get(25072) +
                                _deployDateTime.ToString(StringTable.Get(25086), CultureInfo.InvariantCulture);

            return deployCodeString;
        }

        /// <summary>
        /// Drops the first segment and rejoins the rest with a joiner formatted around the
        /// separator. For segments h, a, b, the result joins a and b.
        /// </summary>
        private static string JoinTail(string value, char separator)
        {
            var joiner = string.Format(StringTable.Get(25058), separator);

            return string.Join(joiner, value.Split(separator).Skip(1).ToArray());
        }

        private string ReversedLicenseData()
        {
            // Character-reversed LicenseData, used by both MatchSignature and MatchActivationKey.
            return new string(LicenseContext.LicenseData.Reverse().ToArray());
        }
    }
}
