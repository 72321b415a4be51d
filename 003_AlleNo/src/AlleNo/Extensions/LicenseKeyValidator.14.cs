/*
 * Checks a stored license record against a key that the Babel.Licensing validator decodes. The
 * constructor runs four steps that each throw on failure: it confirms the product is listed in
 * both key tables, validates the key string into a license object, decodes the key date and parses
 * a version number. Validate and ValidateStrict then run release-date, version, key-date and
 * optional expiry checks, returning false with a message instead of throwing. IsValidAt and
 * IsValidAtByKeyHash compare a recomputed signature and hash instead. Every check reads the fields
 * the constructor sets once.
 */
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
        /// Result of validating the key string jdsomm with the product's public key; its Id, Type
        /// and ExpireDate feed the version, type and expiry checks.
        /// </summary>
        private readonly Babel.Licensing.arp _license;
        /// <summary>
        /// Decoded from jdsomo; it is the reference for the release-date, key-date and expiry
        /// checks and is also part of the hash input.
        /// </summary>
        private readonly DateTime _keyDate;
        private readonly int _keyVersion;
        public tarhlp LicenseData;
        /// <summary>
        /// Order matters: the product check runs before the table lookups made by ValidateLicense.
        /// DecodeKeyDate and ValidateLicense wrap their errors in LicensingException, so a
        /// constructed instance always holds a validated license and a decoded date.
        /// </summary>
        public LicenseKeyValidator(tarhlp licenseData)
        {
            string versionSegment;
            LicenseData = licenseData;
            EnsureProductSupported();
            _license = ValidateLicense();
            _keyDate = DecodeKeyDate(LicenseData.jdsomo);
            // Only the last slash segment is kept, so "x/y/z" yields "z", and a value with no
            // slash is used whole.
            versionSegment = LicenseData.jdsomk.Split('/').Last();
            // If the pattern finds no match, Value is empty and int.Parse throws FormatException
            // out of the constructor.
            _keyVersion = int.Parse(Regex.Match(versionSegment, tarhnu.ewqdjr(24045)).Value);
        }
        
        public bool Validate(out string message)
        {
            try
            {
                // The release-date check is skipped when jdsomt is set; otherwise the record's
                // release date must fall before the key date.
                if (!LicenseData.jdsomt)
                {
                    DateTime releaseDate = LicenseData.jdsomi.slknvs;
                    if (!CheckReleaseDate(releaseDate.Date, out message))
                    {
                        return false;
                    }
                }
                if (!ValidateCore(out message))
                {
                    return false;
                }
            }
            
            catch (Exception ex)
            {
                // Every exception ends in false. A message containing "RuntimeMonkey" is rebuilt
                // with product and machine details, and any other message gets that prefix added.
                if (ex.Message.Contains("RuntimeMonkey"))
                {
                    // Only the last three signature segments are shown, joined by two spaces.
                    string signatureTail = FormatSignatureTail(LicenseData.jdsomq);
                    message = LicenseData.jdsomi.slknvt + "\n\nIssue Machine:\n" + LicenseData.jdsomi.slknvt + " " + signatureTail + ":" + LicenseData.jdsomi.slknvu +
                    "\n\nPlease contact us at team@vendor.example for assistance.";
                    IronSoftware.Logger.Log("Exception encountered during license check: " + ex.Message + tarhnu.ewqdjr(23706), ConsoleColor.DarkYellow);
                    return false;
                }
                message = "RuntimeMonkey: " + ex.Message + tarhnu.ewqdjr(23706);
                IronSoftware.Logger.Log(message, ConsoleColor.DarkYellow);
                return false;
            }
            message = null;
            return true;
        }
        
        /// <summary>
        /// Checks run in a fixed order and stop at the first failure, whose message is returned.
        /// Expiry is checked only when jdsoms is set.
        /// </summary>
        public bool ValidateCore(out string message)
        {
            if (!CheckVersion(out message))
            {
                return false;
            }
            if (!CheckKeyDate(out message))
            {
                return false;
            }
            if (LicenseData.jdsoms && !CheckExpiry(out message))
            {
                return false;
            }
            message = null;
            return true;
        }
        
        /// <summary>
        /// Same flow as Validate, but only aku exceptions are caught, so any other exception type
        /// reaches the caller.
        /// </summary>
        public bool ValidateStrict(out string message)
        {
            try
            {
                if (!LicenseData.jdsomt)
                {
                    DateTime releaseDate = LicenseData.jdsomi.slknvs;
                    if (!CheckReleaseDate(releaseDate.Date, out message))
                    {
                        return false;
                    }
                }
                if (!ValidateStrictCore(out message))
                {
                    return false;
                }
            }
            catch (aku ex)
            {
                // A message containing "isn't valid" gets a detailed text built from the product,
                // jdsomr and jdsomi fields; other aku failures get a fixed message.
                if (ex.Message.Contains("isn't valid"))
                {
                    message = tarhnu.ewqdjr(23553) + LicenseData.jdsomi.slknvt + tarhnu.ewqdjr(23561)
                              + string.Format(tarhnu.ewqdjr(23622), LicenseData.jdsomr) + tarhnu.ewqdjr(23629)
                              + LicenseData.jdsomi.slknvu + tarhnu.ewqdjr(23638);
                    return false;
                }
                message = tarhnu.ewqdjr(24456);
                return false;
            }
            message = null;
            return true;
        }
        
        /// <summary>
        /// Same as ValidateCore with the type check inserted between version and key date.
        /// </summary>
        public bool ValidateStrictCore(out string message)
        {
            if (!CheckVersion(out message))
            {
                return false;
            }
            if (!CheckType(out message))
            {
                return false;
            }
            if (!CheckKeyDate(out message))
            {
                return false;
            }
            if (LicenseData.jdsoms && !CheckExpiry(out message))
            {
                return false;
            }
            message = null;
            return true;
        }
        
        /// <summary>
        /// Tests a caller-supplied date against the key date instead of the record's release date;
        /// the failure message is discarded.
        /// </summary>
        public bool IsValidAt(DateTime date)
        {
            if (!LicenseData.jdsomt)
            {
                string message;
                if (CheckReleaseDate(date, out message))
                {
                    return IsSignatureAndHashValid();
                }
                return false;
            }
            return IsSignatureAndHashValid();
        }
        
        public bool IsSignatureAndHashValid()
        {
            if (!CheckSignature())
            {
                return false;
            }
            return IsHashValid();
        }
        
        /// <summary>
        /// Same gating as IsValidAt, but ends with the key-hash comparison instead of the salted
        /// hash.
        /// </summary>
        public bool IsValidAtByKeyHash(DateTime date)
        {
            if (!LicenseData.jdsomt)
            {
                string message;
                if (CheckReleaseDate(date, out message))
                {
                    return IsSignatureValidAndKeyHashDiffers();
                }
                return false;
            }
            return IsSignatureValidAndKeyHashDiffers();
        }
        
        public bool IsSignatureValidAndKeyHashDiffers()
        {
            if (!CheckSignature())
            {
                return false;
            }
            return KeyHashDiffers();
        }
        
        /// <summary>
        /// True when the stored jdsoml does not equal the hash of BuildHashInput.
        /// </summary>
        private bool KeyHashDiffers()
        {
            var hashInput = BuildHashInput();
            var hash = tarhlm.ttycqc(hashInput);
            return LicenseData.jdsoml != hash;
        }
        private bool IsHashValid()
        {
            // Fields are joined with NUL separators, the key reversed and only the segments after
            // the first in jdsomq kept. jdsomn is left out because it is the value compared
            // against.
            var hashInput = LicenseData.jdsomj + "\0"
                       + LicenseData.jdsomk + "\0"
                       + LicenseData.jdsoml + "\0"
                       + ReverseKey() + "\0"
                       + LicenseData.jdsomo + "\0"
                       + LicenseData.jdsomp + "\0"
                       + JoinAfterFirst(LicenseData.jdsomq, '/');
            var version = _keyVersion;
            // The salt depends on the parsed key version and the product's table entry, so a
            // different version gives a different expected hash.
            var salt = tarhlm.ttycqe(
                version.ToString("D"),
                tarhli.lmolhb[LicenseData.jdsomj]);
            var hash = tarhlm.ttycqc(hashInput + salt);
            var isValid = LicenseData.jdsomn == hash;
            return isValid;
        }
        private bool CheckType(out string message)
        {
            var hashInput = BuildHashInput();
            var hash = tarhlm.ttycqc(hashInput);
            // The type is derived from the unsalted hash and the product entry, then compared with
            // the type the license validator reported.
            var type = tarhlm.ttycqf(hash, tarhli.lmolhb[LicenseData.jdsomj]);
            if (type != _license.Type)
            {
                message = tarhnu.ewqdjr(24336);
                return false;
            }
            message = null;
            return true;
        }
        private bool CheckSignature()
        {
            // Uses the same fields as IsHashValid but includes jdsomn and leaves out jdsomq, whose
            // first segment holds the expected signature.
            var signedText = LicenseData.jdsomj + "\0"
                       + LicenseData.jdsomk + "\0"
                       + LicenseData.jdsoml + "\0"
                       + ReverseKey() + "\0"
                       + LicenseData.jdsomn + "\0"
                       + LicenseData.jdsomo + "\0"
                       + LicenseData.jdsomp;
            var signature = tarhlm.ttycqg(signedText, tarhli.lmolhb[LicenseData.jdsomj]);
            // For jdsomq "S/a/b" the computed signature must equal "S".
            return signature == LicenseData.jdsomq.Split('/')[0];
        }
        private bool CheckExpiry(out string message)
        {
            // A key without an expiry date fails instead of being treated as open-ended.
            if (!_license.ExpireDate.HasValue)
            {
                message =
                    "License key validation failed: No expiry check could be performed as no expiry date was found in the key.";
                IronSoftware.Logger.Log(message, ConsoleColor.DarkYellow);
                return false;
            }
            // Never null here: ExpireDate was checked above and _keyDate is not nullable.
            TimeSpan? remaining = _license.ExpireDate - _keyDate;
            TimeSpan difference = remaining.Value;
            // Math.Abs makes the limit symmetric, so an expiry too far before or after the key
            // date fails alike.
            if (Math.Abs(difference.TotalDays) > tarhnv.ewqdjx(3))
            {
                message = tarhnu.ewqdjr(24212);
                IronSoftware.Logger.Log(message, ConsoleColor.DarkYellow);
                return false;
            }
            if (!tarhlq.enjrwa(LicenseData.jdsomq, tarhnu.ewqdjr(24316), StringComparison.InvariantCulture))
            {
                message = tarhnu.ewqdjr(24262);
                IronSoftware.Logger.Log(message, ConsoleColor.DarkYellow);
                return false;
            }
            message = null;
            return true;
        }

        /// <summary>
        /// Compares jdsomr with the decoded key date. The absolute difference fails the record
        /// whether it is too early or too late.
        /// </summary>
        private bool CheckKeyDate(out string message)
        {
            TimeSpan offset = LicenseData.jdsomr - _keyDate;
            if (Math.Abs(offset.TotalDays) > tarhnv.ewqdjx(3))
            {
                message = tarhnu.ewqdjr(24068);
                IronSoftware.Logger.Log(message, ConsoleColor.DarkYellow);
                return false;
            }
            message = null;
            return true;
        }
        private bool CheckVersion(out string message)
        {
            // _license.Id must be numeric; otherwise int.Parse throws FormatException, which
            // Validate turns into false and ValidateStrict does not catch.
            var licenseVersion = int.Parse(_license.Id);
            if (licenseVersion != _keyVersion)
            {
                message = tarhnu.ewqdjr(24129);
                IronSoftware.Logger.Log(message, ConsoleColor.DarkYellow);
                return false;
            }
            message = null;
            return true;
        }
        private bool CheckReleaseDate(DateTime date, out string message)
        {
            // Only days strictly before the key date pass. With a key date on day 10, day 10 fails
            // and day 9 passes, and times of day are ignored.
            if (date.Date >= _keyDate.Date)
            {
                message = LicenseData.jdsomi.slknvt + tarhnu.ewqdjr(22953)
                          + string.Format(tarhnu.ewqdjr(22923), LicenseData.jdsomh, _keyDate)
                          + tarhnu.ewqdjr(22984) + LicenseData.jdsomi.slknvt + tarhnu.ewqdjr(22806)
                          + LicenseData.jdsomi.slknvw + tarhnu.ewqdjr(22886);
                IronSoftware.Logger.Log(tarhnu.ewqdjr(22709), ConsoleColor.DarkYellow);
                return false;
            }
            message = null;
            return true;
        }
        
        /// <summary>
        /// Any failure from the external validator is logged and rethrown as LicensingException
        /// naming jdsomh, so callers see a single exception type.
        /// </summary>
        private Babel.Licensing.arp ValidateLicense()
        {
            try
            {
                var validator = CreateValidator();
                var result = validator.Validate(LicenseData.jdsomm, null, null);
                return result;
            }
            catch (Exception ex)
            {
                var message = tarhnu.ewqdjr(22771) + ex.Message + tarhnu.ewqdjr(22725)
                              + LicenseData.jdsomh + tarhnu.ewqdjr(22572);
                IronSoftware.Logger.Log(message, ConsoleColor.DarkYellow);
                throw new LicensingException(message);
            }
        } 
        /// <summary>
        /// The public key is looked up by jdsomj, so that product must be present in lmolhc.
        /// </summary>
        private aro CreateValidator()
        {
            return new aro
            {
                PublicKey = tarhli.lmolhc[LicenseData.jdsomj]
            };
        }
        private void EnsureProductSupported()
        {
            // Normalizes the product name before lookup: "Foo Bar " becomes "FOOBAR".
            var product = LicenseData.jdsomi.slknvt.ToUpperInvariant().Trim().Replace(" ", string.Empty);
            if (!tarhli.lmolhb.ContainsKey(product))
            {
                IronSoftware.Logger.Log("Product is not supported.", ConsoleColor.DarkYellow);
                throw new LicensingException("License key validation failed: Product \"" + LicenseData.jdsomj +
                                             "\" is not supported. It is not included in the LicenseKeyLibrary.");
            }
            if (tarhli.lmolhc.ContainsKey(product))
            {
                return;
            }
            var message = tarhnu.ewqdjr(22616);
            IronSoftware.Logger.Log(message, ConsoleColor.DarkYellow);
            throw new LicensingException(message);
        }

        /// <summary>
        /// Keeps the last three slash segments in their original order. "a/b/c/d" gives "b  c  d",
        /// and a value with fewer segments is returned whole.
        /// </summary>
        private static string FormatSignatureTail(string signature)
        {
            var separator = "  " ;
            var parts = signature.Split('/');

            return string.Join(separator,
                    parts
                    .Reverse()
                    .Take(3)
                    .Reverse()
                    .ToArray()
                );
        }
        private static DateTime DecodeKeyDate(string encodedDate)
        {
            try
            {
                // With the prefix the first two characters are dropped, otherwise only one.
                var encoded = encodedDate.StartsWith(tarhlp.bwegdp, StringComparison.InvariantCulture)
                    ? encodedDate.Substring(2)
                    : encodedDate.Substring(1);
                // The first eight decoded bytes are read as a double day count. Fractions become
                // time of day, so 1.5 is the epoch plus one day and twelve hours.
                double days = BitConverter.ToDouble(tarhll.mkapsg(encoded), 0);
                DateTime epoch = DateTime.ParseExact(tarhnu.ewqdjr(23524), tarhnu.ewqdjr(23543),
                    CultureInfo.InvariantCulture);
                DateTime result = epoch.AddDays(days);
                return result;
            }
            catch (Exception ex)
            {
                // The raw input is included in the logged and thrown message for diagnosis.
                var message = "Error decoding keyfile date: " + ex.Message + "\r\n Raw: " + encodedDate + tarhnu.ewqdjr(23309);
                IronSoftware.Logger.Log(message, ConsoleColor.DarkYellow);
                throw new LicensingException(message);
            }
        }
        /// <summary>
        /// Builds the unsalted hash input shared by KeyHashDiffers and CheckType.
        /// </summary>
        private string BuildHashInput()
        {
            // The element of the product entry is picked by version modulo 4, so version 7 uses
            // index 3.
            var productPart = string.Format(tarhnu.ewqdjr(23392), tarhli.lmolhb[LicenseData.jdsomj][_keyVersion % 4]);
            string[] parts =
            {
                productPart,
                string.Format(tarhnu.ewqdjr(23404), _keyVersion),
                tarhnu.ewqdjr(23415),
                LicenseData.jdsomk,
                tarhnu.ewqdjr(23415),
                LicenseData.jdsomp,
                tarhnu.ewqdjr(23415),
                LicenseData.jdsomo,
                tarhnu.ewqdjr(23415),
                _keyDate.ToString(tarhnu.ewqdjr(23413), CultureInfo.InvariantCulture)
            };
            return string.Concat(parts);
        }
        /// <summary>
        /// Drops the first segment and rejoins the rest. "S/a/b" keeps "a" and "b", and input with
        /// no separator gives an empty string.
        /// </summary>
        private static string JoinAfterFirst(string value, char separatorChar)
        {
            var separator = string.Format(tarhnu.ewqdjr(23378), separatorChar);
            var separators = new[]
            {
                separatorChar
            };
            var parts = value.Split(separators);
            return string.Join(separator, parts.Skip(1).ToArray());
        }
        private string ReverseKey()
        {
            // Reverses the key string character by character for the hash and signature inputs.
            return new string(LicenseData.jdsomm.Reverse().ToArray());
        }
    }
}
