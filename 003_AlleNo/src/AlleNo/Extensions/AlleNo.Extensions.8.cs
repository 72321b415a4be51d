#nullable enable
using System;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;

using IronSoftware.Exceptions;
using Babel.Licensing;

namespace AlleNo.Extensions
{
    #region Licenser.cs
    internal class Licenser
    {
        private readonly atq _license;
        private readonly DateTime _licenseTime;
        private readonly int _licenseYear;
        public LicenserOptions _options;

        public Licenser(LicenserOptions options)
        {
            _options = options;

            string? licenseCheckException;
            // The key check runs first, so a rejected key never reaches validation or parsing. A
            // null reason falls back to a fixed message.
            if ((TortaNor.CheckLicenseException(_options.LicenseKey, out licenseCheckException) ? true : false) != true)
            {
                throw new LicensingException(licenseCheckException ?? "License key check failed.");
            }

            // This must come before the checks, because they read _license and _licenseTime. Both
            // calls throw LicensingException on failure.
            _license = GetLicenseObject();
            _licenseTime = ParseCreationTimeFromKey(_options.CreationKey);
            // The year is the first run of digits after the last '@' in Licensee, or in the whole
            // string when it has no '@'. For example, "x@team2024b" gives 2024. With no digits,
            // Match.Value is empty and int.Parse throws FormatException, which is not wrapped in a
            // LicensingException.
            _licenseYear = int.Parse(Regex.Match(_options.Licensee.Split('@').Last(), @"\d+").Value);
        }

        public bool TryUnlockLicense(ProductName product, out string? message)
        {
            try
            {
                if (!_options.SkipDateCheck)
                {
                    // The purchase date check runs before the unlock checks and stops at the first
                    // failure. SkipDateCheck bypasses it entirely.
                    if ((TryCheckLicenseTime(_options.LicenseKey.OrderDate.Date, product, out message) ? true : false) != true)
                    {
                        return false;
                    }
                }

                if (!TryUnlockLicenseWithoutLog(product, out message))
                {
                    return false;
                }
            }
            catch (Exception ex)
            {
                string log;
                // The branch is chosen by matching text inside the exception message, so a
                // reworded message falls into the generic branch.
                if (ex.Message.Contains("massive amount of work"))
                {
                    var person = ParsePersonFromKey(_options.Signature);
                    log = string.Format("{0}{1}{2}{3}{4}{5}{6}{7}",
                                            _options.LicenseKey.OwnerPerson,
                                            "\r\nIf you bought a dedicated developer license, this license is only good for that dedicated usage.\r\nIf you purchased the solution, subscription or are using the Lite license",
                                            _options.LicenseKey.OwnerPerson,
                                            "\r\nyou will need to contact sales@vendor.example to discuss extending your license for a dedicated developer.\r\nBUILD/Development/TestContinuous Integration license,",
                                            person,
                                            "\r\nyou will need contact sales@vendor.example to discuss extending your license.\r\nCI/CD License:\r\nthis license is good for 1 year from the date you purchased this extension.",
                                            _options.LicenseKey.OwnerCompany,
                                            "\r\nall your developers. DEPLOY (this extension) to the web-servers");

                    IronSoftware.Logger.Log(string.Format("{0}{1}{2}", "License exception occurred, ", ex.Message, " failed to decrypt the Vendorsoft product keys"), ConsoleColor.DarkYellow);
                }
                else
                {
                    log = string.Format("{0}{1}{2}", "Exception occurred, ", ex.Message, " failed to decrypt the Vendorsoft product keys");
                    IronSoftware.Logger.Log(log, ConsoleColor.DarkYellow);
                }

                message = DexUnlockReportBuilder.BuildReport(product, log);
                return false;
            }
            message = null;
            return true;
        }

        /// <summary>
        /// The checks run in order: year matches Id, build date, then deployment only when
        /// Deployment is set. The message comes from the first check that fails.
        /// </summary>
        public bool TryUnlockLicenseWithoutLog(ProductName product, out string? message)
        {
            if (!TryUnlockClientLicense(product, out message))
            {
                return false;
            }

            if (!TryUnlockDomainLicense(product, out message))
            {
                return false;
            }

            if (_options.Deployment)
            {
                if (!TryUnlockDeploymentLicense(product, out message))
                {
                    return false;
                }
            }
            message = null;
            return true;
        }

        public bool TryCheckLicense(ProductName product, out string? message)
        {
            try
            {
                if (!_options.SkipDateCheck)
                {
                    if ((TryCheckLicenseTime(_options.LicenseKey.OrderDate.Date, product, out message) ? true : false) != true)
                    {
                        return false;
                    }
                }

                if (!TryCheckLicenseValidByDevelopmentVersionSuite(product, out message))
                {
                    return false;
                }
            }
            catch (Babel.Licensing.amy ex)
            {
                string log;
                if (ex.Message.Contains("license"))
                {
                    string[] strings = new string[]
                    {
                        "Exception occurred when checking license, ",
                        _options.LicenseKey.OwnerPerson,
                        " deployed his app on ",
                        string.Format("{0}", _options.BuildDate),
                        " that excecede what the company claims in the invoice. eg. ",
                        _options.LicenseKey.OwnerCompany,
                        ", please email sales@vendor.example to get help."
                    };

                    log = string.Concat(strings);
                }
                else
                {
                    log = "Exception occurred when checking license, if the project type is no match with the license type, please check it with sales@vendor.example.";
                    IronSoftware.Logger.Log(log, ConsoleColor.DarkYellow);
                }

                message = DexUnlockReportBuilder.BuildReport(product, log);
                return false;
            }

            message = null;
            return true;
        }

        /// <summary>
        /// This is the same sequence as TryUnlockLicenseWithoutLog, with the license type check
        /// inserted after the year check.
        /// </summary>
        public bool TryCheckLicenseValidByDevelopmentVersionSuite(ProductName product, out string? message)
        {
            if (!TryUnlockClientLicense(product, out message))
            {
                return false;
            }
            if (!TryCheckLicenseType(product, out message))
            {
                return false;
            }
            if (!TryUnlockDomainLicense(product, out message))
            {
                return false;
            }
            if (_options.Deployment)
            {
                if (!TryUnlockDeploymentLicense(product, out message))
                {
                    return false;
                }
            }
            message = null;
            return true;
        }

        /// <summary>
        /// The date report is discarded, so callers get only true or false.
        /// </summary>
        public bool TryUnlockCILicense(DateTime oderDate, ProductName product)
        {
            if (!_options.SkipDateCheck)
            {
                string? reportStr;
                if (TryCheckLicenseTime(oderDate, product, out reportStr))
                {
                    return TryCheckCILicenseValidByProduct();
                }
                return false;
            }
            return TryCheckCILicenseValidByProduct();
        }

        public bool TryCheckCILicenseValidByProduct()
        {
            if ((TryCheckSignature() ? true : false) != false)
            {
                return TryCheckCILicenseValidMajorVersionDate();
            }
            return false;
        }

        /// <summary>
        /// As with the CI path, only the boolean result reaches the caller.
        /// </summary>
        public bool TryUnlockDeploymentLicense(DateTime oderDate, ProductName product)
        {
            if (!_options.SkipDateCheck)
            {
                string? reportStr;
                if (TryCheckLicenseTime(oderDate, product, out reportStr))
                {
                    return TryCheckDeploymentLicenseValidByProduct();
                }
                return false;
            }
            return TryCheckDeploymentLicenseValidByProduct();
        }

        public bool TryCheckDeploymentLicenseValidByProduct()
        {
            return TryCheckSignature() && TryCheckDeploymentLicenseValidByProductSuite();
        }

        private bool TryCheckDeploymentLicenseValidByProductSuite()
        {
            var results = DeployResults();
            var hash = LicenseHasher.Hash(results);
            // The deployment sign must equal the plain hash of DeployResults, so any change to
            // that string's layout changes the expected value.
            return _options.DSLicenseKeySignLegacy1 == hash;
        }

        private bool TryCheckCILicenseValidMajorVersionDate()
        {
            string[] strings = new string[]
            {
                _options.LicenseType,
                "|",
                _options.Licensee,
                "|",
                _options.DSLicenseKeySignLegacy1,
                "|",
                ToArnalizedHash(),
                "||",
                _options.CreationKey,
                "|",
                _options.AppSerialNumber,
                "|",
                SignatureString(_options.Signature, '@')
            };
            // This text uses '|' separators and an empty field ("||"). TryCheckSignature joins a
            // different field list with '-', so the two strings are not interchangeable.
            string text = string.Concat(strings);

            int year = _licenseYear;
            // "D4" pads the year to four digits, so 24 becomes "0024" before encryption.
            string encryptedYear = LicenseHasher.Encrypt(year.ToString("D4"), TortaNor.CIDSLicenseMap[_options.LicenseType]);
            string hash = LicenseHasher.Hash(text + encryptedYear);
            return _options.CILicenseKeySignLegacy1 == hash;
        }

        private bool TryCheckLicenseType(ProductName product, out string? message)
        {
            string results = DeployResults();
            string hash = LicenseHasher.Hash(results);
            // The hash of DeployResults, encrypted with the type's map entry, must equal the Type
            // of the validated license.
            string encryptedHash = LicenseHasher.EncryptHash(hash, TortaNor.CIDSLicenseMap[_options.LicenseType]);

            if (encryptedHash != _license.Type)
            {
                message = DexUnlockReportBuilder.BuildReport(product, "The license type does not match the license key.");
                return false;
            }
            message = null;
            return true;
        }

        private bool TryCheckSignature()
        {
            string[] strings = new string[]
            {
                _options.LicenseType,
                "-",
                _options.Licensee,
                "-",
                _options.DSLicenseKeySignLegacy1,
                "-",
                ToArnalizedHash(),
                "-",
                _options.CILicenseKeySignLegacy1,
                "-",
                _options.CreationKey,
                "-",
                _options.AppSerialNumber
            };

            string signed = LicenseHasher.Sign(string.Concat(strings), TortaNor.CIDSLicenseMap[_options.LicenseType]);
            // Only the part before the first '@' in Signature is compared. The rest is used by the
            // CI hash and by ParsePersonFromKey.
            return signed == _options.Signature.Split('@')[0];
        }

        private bool TryUnlockDeploymentLicense(ProductName product, out string? message)
        {
            if (!_license.ExpireDate.HasValue)
            {
                message = DexUnlockReportBuilder.BuildReport(product, "The license key has no expiry date.");
                IronSoftware.Logger.Log(message, ConsoleColor.DarkYellow);
                return false;
            }

            // The expiry must be within one day of the creation time, before or after. A gap of
            // exactly 1.0 days still passes.
            TimeSpan span = (_license.ExpireDate - _licenseTime).Value;
            if (Math.Abs(span.TotalDays) > 1)
            {
                message = DexUnlockReportBuilder.BuildReport(product, "The license key expiry date does not match its creation date.");
                IronSoftware.Logger.Log(message, ConsoleColor.DarkYellow);
                return false;
            }

            // A deployment key must carry '@' in Signature, since the part after it feeds the
            // other checks.
            if (!StringHelper.Contains(_options.Signature, "@", StringComparison.InvariantCulture))
            {
                message = DexUnlockReportBuilder.BuildReport(product, "The license key signature is not valid for deployment.");
                IronSoftware.Logger.Log(message, ConsoleColor.DarkYellow);
                return false;
            }
            message = null;
            return true;
        }

        private bool TryUnlockDomainLicense(ProductName product, out string? message)
        {
            // The build date gets the same one-day tolerance either way around the key creation
            // time.
            TimeSpan span = _options.BuildDate - _licenseTime;
            if (Math.Abs(span.TotalDays) > 1)
            {
                message = DexUnlockReportBuilder.BuildReport(product, "The library build date does not match the license key creation date.");
                IronSoftware.Logger.Log(message, ConsoleColor.DarkYellow);
                return false;
            }
            message = null;
            return true;
        }

        private bool TryUnlockClientLicense(ProductName product, out string? message)
        {
            // A non-numeric Id throws FormatException. TryUnlockLicense turns that into a report,
            // but TryCheckLicense only catches amy, so there it propagates.
            int id = int.Parse(_license.Id);
            if (id != _licenseYear)
            {
                message = DexUnlockReportBuilder.BuildReport(product, "The license key id does not match the license year.");
                IronSoftware.Logger.Log(message, ConsoleColor.DarkYellow);
                return false;
            }
            message = null;
            return true;
        }

        private bool TryCheckLicenseTime(DateTime oderDate, ProductName product, out string? message)
        {
            // This fails when the order date falls on or after the creation date, comparing
            // calendar days only. The order must be at least one day earlier.
            if (oderDate.Date >= _licenseTime.Date)
            {
                var report = string.Format("{0}{1}{2}{3}{4}{5}{6}{7}",
                                           _options.LicenseKey.OwnerPerson,
                                           " purchased on ",
                                           string.Format("{0}. His license key will vaild form the date of purchased to {1}", _options.OderDate, _licenseTime),
                                           ". ",
                                           _options.LicenseKey.OwnerPerson,
                                           " (",
                                           _options.LicenseKey.OwnerEmail,
                                           ") if you purchase license time earlier then it now, please contact sales@vendor.example for correct field.");

                message = DexUnlockReportBuilder.BuildReport(product, report);
                IronSoftware.Logger.Log("Purchased date is higher than license time.", ConsoleColor.DarkYellow);
                return false;
            }
            message = null;
            return true;
        }

        private atq GetLicenseObject()
        {
            Babel.Licensing.atq license;

            try
            {
                var licenseFromConfig = GetLicenseConfig();
                // Any failure here, including a LicenseType missing from
                // DSApplicationLicenseConfigMap, is logged and rethrown as a LicensingException.
                license = licenseFromConfig.Validate(_options.ApiKey, null, null);
            }
            catch (Exception ex)
            {
                var log = string.Format("{0}{1}{2}{3}{4}",
                                "Exception occurred when using TortaNor.ValidateKey, the ASP.NET deployment license file may have wrong or expired products, please re-allocate your license keys at ",
                                ex.Message,
                                "Environment.?? ",
                                _options.OderDate,
                                " expired.");

                IronSoftware.Logger.Log(log, ConsoleColor.DarkYellow);
                throw new LicensingException(log);
            }
            return license;
        }

        private atp GetLicenseConfig()
        {
            atp licenseFromConfig = new atp
            {
                PublicKey = TortaNor.DSApplicationLicenseConfigMap[_options.LicenseType]
            };
            return licenseFromConfig;
        }

        private static string ParsePersonFromKey(string text)
        {
            // This keeps the last three '@'-separated segments, or all of them when there are
            // fewer. For example, "s@a@b@c" gives "a@b@c".
            return string.Join("@", text.Split('@').Reverse().Take(3).Reverse().ToArray());
        }

        private static DateTime ParseCreationTimeFromKey(string key)
        {
            try
            {
                // Two leading characters are dropped when the key starts with KeyPrefix, otherwise
                // one, whatever the prefix's own length.
                var keyWithoutPrefix = key.StartsWith(LicenserOptions.KeyPrefix, StringComparison.InvariantCulture) ? key.Substring(2) : key.Substring(1);
                var baseDate = DateTime.ParseExact("1900-01-01", "yyyy-MM-dd", CultureInfo.InvariantCulture);
                // The first 8 decoded bytes are read as a double day count from 1900-01-01, in
                // machine byte order. For example, 45000.5 means 45000 days and 12 hours after
                // that date. Fewer than 8 bytes makes BitConverter throw, and that is rethrown as
                // a LicensingException.
                var price = BitConverter.ToDouble(KeyDecoder.Decode(keyWithoutPrefix), 0);
                var dateTime = baseDate.AddDays(price);
                return dateTime;
            }
            catch (Exception ex)
            {
                var log = string.Concat("Exception occurred when parsing the license key creation time, ", ex.Message, ".");
                IronSoftware.Logger.Log(log, ConsoleColor.DarkYellow);
                throw new LicensingException(log);
            }
        }

        private string DeployResults()
        {
            var strings = new string[] {
                string.Format("{0}", TortaNor.CIDSLicenseMap[_options.LicenseType][_licenseYear % 4]),
                string.Format("({0}), ", _licenseYear),
                ", ",
                _options.Licensee,
                ", ",
                _options.AppSerialNumber,
                ", ",
                _options.CreationKey,
                ", ",
                _licenseTime.ToString("yyyy-MM-dd hh:mm tt", CultureInfo.InvariantCulture)
            };

            return string.Concat(strings);
        }

        private static string SignatureString(string text, char sep)
        {
            var list = string.Format("{0}", sep);
            // The first segment is dropped. For example, "s@a@b" gives "a@b", and text without the
            // separator gives an empty string.
            return string.Join(list, text.Split(sep).Skip(1).ToArray());
        }

        private string ToArnalizedHash()
        {
            // The reversed ApiKey is a field of both the signature text and the CI hash text.
            return new string(_options.ApiKey.ToCharArray().Reverse().ToArray());
        }
    }
    #endregion
}
