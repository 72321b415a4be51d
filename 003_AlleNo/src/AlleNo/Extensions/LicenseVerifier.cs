/*
 * Checks a license key held in a kcxwbf record against a Babel.Licensing license and against
 * values computed from the key's own fields. The constructor runs a pre-check, loads the signed
 * license, and derives a product code and an issue date that every later check reads. Validate and
 * ValidateWithType chain the issue-date check with CheckLicense or CheckLicenseWithType, and turn
 * each failure into a message. IsValidForBuild and IsValidForBuildByMachine skip the Babel checks
 * and compare values computed from the key's fields instead.
 */
using Babel.Licensing;
using ObmerenSoftware;
using ObmerenSoftware.Exceptions;
using System;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;

namespace AlleNo.Extensions
{
    /// <summary>
    /// Construction either fully succeeds or throws LicensingException, so every instance has a
    /// loaded license, product code and issue date.
    /// </summary>
    internal class LicenseVerifier
    {
        /// <summary>
        /// License returned by the Babel validator; supplies Id, Type and ExpireDate to the checks.
        /// </summary>
        private readonly License license;
        /// <summary>
        /// Decoded from cdcsgz by ParseReleaseDate; the start of the valid period and the reference
        /// for the three-day windows.
        /// </summary>
        private readonly DateTime issueDate;
        /// <summary>
        /// One or two digits taken after a 'Q' in the last '/' segment of cdcsgv; e.g. "a/b/XQ12"
        /// gives 12.
        /// </summary>
        private readonly int productCode;
        public kcxwbf keyData;
        public LicenseVerifier(kcxwbf keyData)
        {
            this.keyData = keyData;
            // Runs before anything is loaded; a null problem text becomes "Error".
            if (!kcxwax.iocgtp(this.keyData.cdcsgt.utsrye, out var problem))
            {
                throw new LicensingException(problem ?? "Error");
            }
            this.license = this.LoadLicense();
            string productPart = this.keyData.cdcsgv;
            char[] separators = new char[1];
            separators[0] = '/';
            string lastSegment = productPart.Split(separators).Last();
            // If no digit follows a 'Q', Match.Value is empty and int.Parse throws, which escapes
            // the constructor as is. With "Q123", only "12" is taken.
            this.productCode = int.Parse(Regex.Match(lastSegment, "(?<=Q)[0-9]{1,2}").Value);
            this.issueDate = ParseReleaseDate(this.keyData.cdcsgz);
        }
        public bool Validate(out string message)
        {
            try
            {
                // When cdcshe is true the issue-date check is skipped entirely.
                if (!this.keyData.cdcshe && !this.CheckIssueDate(this.keyData.cdcsgt.utsryd.Date, out message))
                {
                    return false;
                }
                if (!this.CheckLicense(out message))
                {
                    return false;
                }
            }
            catch (Exception ex)
            {
                if (ex.Message.Contains("Serial Number format is not in the correct format"))
                {
                    // For "a/b/c/d" this gives "b-c-d".
                    string keyTail = GetKeyTail(this.keyData.cdcshb);
                    Logger.Log("This key is corrupted -> " + ex.Message + ". Please go to https://vendor.example/licensing to retrieve your license key.", ConsoleColor.DarkYellow);
                    message = this.keyData.cdcsgt.utsrye + ":" + this.keyData.cdcsgt.utsrye + " Request an Engineering Trial. Reference " + keyTail + ". Request Serial Number " + this.keyData.cdcsgt.utsryf + " . Tell us you need support (will get you a E2E support)!";
                    return false;
                }
                message = "Error loading the license key -> " + ex.Message + ". Please go to https://vendor.example/licensing to retrieve your license key.";
                Logger.Log(message, ConsoleColor.DarkYellow);
                return false;
            }
            message = null;
            return true;
        }
        /// <summary>
        /// Checks run in order and stop at the first failure, whose message is returned; the expiry
        /// check runs only when cdcshd is true.
        /// </summary>
        public bool CheckLicense(out string message)
        {
            if (!this.CheckProduct(out message))
            {
                return false;
            }
            if (!this.CheckReleaseWindow(out message))
            {
                return false;
            }
            if (this.keyData.cdcshd && !this.CheckExpiry(out message))
            {
                return false;
            }
            message = null;
            return true;
        }
        /// <summary>
        /// Unlike Validate, only LicenseException is caught, so any other exception propagates to
        /// the caller.
        /// </summary>
        public bool ValidateWithType(out string message)
        {
            try
            {
                if (!this.keyData.cdcshe && !this.CheckIssueDate(this.keyData.cdcsgt.utsryd.Date, out message))
                {
                    return false;
                }
                if (!this.CheckLicenseWithType(out message))
                {
                    return false;
                }
            }
            catch (LicenseException ex)
            {
                if (ex.Message.Contains("Serial Number format is not in the correct format"))
                {
                    message = "For an Engineering License please Email sales@vendor.example with the following Information: " + this.keyData.cdcsgt.utsrye + " Request an Engineering Trial. " + string.Format("Reference {0}", this.keyData.cdcshc) + ". Request Serial Number " + this.keyData.cdcsgt.utsryf + " . Tell us you need support (will get you a E2E support)!";
                    return false;
                }
                message = "Problem verifying your license on this machine. Please reach out to support@vendor.example";
                return false;
            }
            message = null;
            return true;
        }
        /// <summary>
        /// Same chain as CheckLicense with the license-type comparison inserted after the product
        /// check.
        /// </summary>
        public bool CheckLicenseWithType(out string message)
        {
            if (!this.CheckProduct(out message))
            {
                return false;
            }
            if (!this.CheckLicenseType(out message))
            {
                return false;
            }
            if (!this.CheckReleaseWindow(out message))
            {
                return false;
            }
            if (this.keyData.cdcshd && !this.CheckExpiry(out message))
            {
                return false;
            }
            message = null;
            return true;
        }
        /// <summary>
        /// The message from CheckIssueDate is discarded; callers only get true or false.
        /// </summary>
        public bool IsValidForBuild(DateTime buildDate)
        {
            if (!this.keyData.cdcshe && !this.CheckIssueDate(buildDate, out var problem))
            {
                return false;
            }
            return this.HasValidSignature();
        }
        /// <summary>
        /// The prefix check must pass before the hash check is attempted.
        /// </summary>
        public bool HasValidSignature()
        {
            if (!this.CheckKeyPrefix())
            {
                return false;
            }
            return this.CheckLicenseHash();
        }
        public bool IsValidForBuildByMachine(DateTime buildDate)
        {
            if (!this.keyData.cdcshe && !this.CheckIssueDate(buildDate, out var problem))
            {
                return false;
            }
            return this.HasValidMachineSignature();
        }
        public bool HasValidMachineSignature()
        {
            if (!this.CheckKeyPrefix())
            {
                return false;
            }
            return this.CheckMachineHash();
        }
        private bool CheckMachineHash()
        {
            string machineString = this.BuildMachineString();
            string machineHash = kcxwbb.cmafqr(machineString);
            // Passes only when cdcsgw equals the cmafqr result of the string BuildMachineString
            // produces.
            return this.keyData.cdcsgw == machineHash;
        }
        private bool CheckLicenseHash()
        {
            // Uses cdcshb without its first segment, whereas CheckKeyPrefix compares against that
            // first segment, so the two checks cover different parts of cdcshb.
            string licenseString = this.keyData.cdcsgu + "|" + this.keyData.cdcsgv + "|" + this.keyData.cdcsgw + "|" + this.ReverseLicenseData() + "|" + this.keyData.cdcsgz + "|" + this.keyData.cdcsha + "|" + DropFirstSegment(this.keyData.cdcshb, '/');
            int product = this.productCode;
            // The product code is formatted as plain decimal, e.g. 7 becomes "7", and combined
            // with the bkgaxf entry for cdcsgu; a missing cdcsgu key makes the dictionary lookup
            // throw.
            string productHash = kcxwbb.cmafqt(product.ToString("D"), kcxwax.bkgaxf[this.keyData.cdcsgu]);
            string licenseHash = kcxwbb.cmafqr(licenseString + productHash);
            bool matches = this.keyData.cdcsgy == licenseHash;
            return matches;
        }
        private bool CheckLicenseType(out string message)
        {
            string machineString = this.BuildMachineString();
            string machineHash = kcxwbb.cmafqr(machineString);
            // The value derived from the machine string must equal the Type of the loaded license
            // exactly.
            string licenseType = kcxwbb.cmafqu(machineHash, kcxwax.bkgaxf[this.keyData.cdcsgu]);
            if (licenseType != this.license.Type)
            {
                message = "Your  License Is not Valid. The license type in your license key does not match. Please go to https://vendor.example/licensing to retrieve your license key.";
                return false;
            }
            message = null;
            return true;
        }
        private bool CheckKeyPrefix()
        {
            string keyString = this.keyData.cdcsgu + "|" + this.keyData.cdcsgv + "|" + this.keyData.cdcsgw + "|" + this.ReverseLicenseData() + "|" + this.keyData.cdcsgy + "|" + this.keyData.cdcsgz + "|" + this.keyData.cdcsha;
            string encrypted = kcxwbb.cmafqv(keyString, kcxwax.bkgaxf[this.keyData.cdcsgu]);
            // Split on '/' and take index 0: for "P/x/y" the first segment "P" is compared.
            return encrypted == this.keyData.cdcshb.Split('/')[0];
        }
        private bool CheckExpiry(out string message)
        {
            // A license without ExpireDate always fails this check.
            if (this.license.ExpireDate == null)
            {
                message = "The license provided does not have an expiration date associated with it. Please go to https://vendor.example/licensing to retrieve your license key.";
                Logger.Log(message, ConsoleColor.DarkYellow);
                return false;
            }
            TimeSpan expiryOffset = this.license.ExpireDate.Value - this.issueDate;
            // The window is symmetric: an ExpireDate four days before or after issueDate fails,
            // while one two days away passes.
            if (Math.Abs(expiryOffset.TotalDays) > 3.0)
            {
                message = "The license provided has expired. Please go to https://vendor.example/licensing to retrieve your license key.";
                Logger.Log(message, ConsoleColor.DarkYellow);
                return false;
            }
            // The check passes only when hurtnv returns true for cdcshb and the
            // "ENGINEERING-TRIAL" text.
            if (!kcxwbg.hurtnv(this.keyData.cdcshb, "ENGINEERING-TRIAL", StringComparison.InvariantCulture))
            {
                message = "The license you have provided is an Engineering Trial. It is outside of its issued dates and as such is invalid. Please go to https://vendor.example/licensing to retrieve your license key.";
                Logger.Log(message, ConsoleColor.DarkYellow);
                return false;
            }
            message = null;
            return true;
        }
        private bool CheckReleaseWindow(out string message)
        {
            TimeSpan releaseOffset = this.keyData.cdcshc - this.issueDate;
            // cdcshc must lie within three days of the decoded issue date in either direction; a
            // gap of four days fails.
            if (Math.Abs(releaseOffset.TotalDays) > 3.0)
            {
                message = "Your purchased license doesn't cover this product. Please go to https://vendor.example/licensing to retrieve your license key.";
                Logger.Log(message, ConsoleColor.DarkYellow);
                return false;
            }
            message = null;
            return true;
        }
        private bool CheckProduct(out string message)
        {
            // int.Parse throws on a non-numeric license Id; Validate turns that into a false
            // result.
            int licenseProduct = int.Parse(this.license.Id);
            if (licenseProduct != this.productCode)
            {
                message = "Your  License Is not Valid For This Product. Please go to https://vendor.example/licensing to retrieve your license key.";
                Logger.Log(message, ConsoleColor.DarkYellow);
                return false;
            }
            message = null;
            return true;
        }
        private bool CheckIssueDate(DateTime buildDate, out string message)
        {
            // Only dates are compared, so a build on the issue day passes and one a day earlier
            // fails.
            if (buildDate.Date >= this.issueDate.Date)
            {
                message = null;
                return true;
            }
            Logger.Log("The issue date is not correct, pdf can not be generated.", ConsoleColor.DarkYellow);
            message = this.keyData.cdcsgt.utsrye + " License Is not Valid. Please contact sales@vendor.example. Your License " + string.Format("{0} is only valid from [{1}]", this.keyData.cdcsgs, this.issueDate) + " for all " + this.keyData.cdcsgt.utsrye + " Products and features. The build in use was released on [" + this.keyData.cdcsgt.utsryh + "]";
            return false;
        }
        private License LoadLicense()
        {
            try
            {
                // The signed license text cdcsgx is checked against the public key chosen by
                // cdcsgu.
                License loaded = this.CreateValidator().Validate(this.keyData.cdcsgx, null, null);
                return loaded;
            }
            catch (Exception ex)
            {
                // Any failure is logged and rethrown as LicensingException, with the exception
                // message and cdcsgs in the text.
                string problem = "Error applying the license Key in product '" + ex.Message + "' on machine name '" + this.keyData.cdcsgs + "'.Please contact support@vendor.example";
                Logger.Log(problem, ConsoleColor.DarkYellow);
                throw new LicensingException(problem);
            }
        }
        private LicenseValidator CreateValidator()
        {
            LicenseValidator validator = new LicenseValidator();
            // The key comes from bkgaxg, while the hash and prefix checks use bkgaxf with the same
            // cdcsgu index.
            validator.PublicKey = kcxwax.bkgaxg[this.keyData.cdcsgu];
            LicenseValidator result = validator;
            return result;
        }
        private static string GetKeyTail(string key) => string.Join("-", key.Split(new char[1] { '/' }).Reverse().Take(3).Reverse().ToArray());
        /// <summary>
        /// The payload after the prefix is decoded to bytes, and its first eight bytes are read as
        /// a day count added to the fixed base date parsed below; 1.5 gives noon on the day after
        /// that base.
        /// </summary>
        private static DateTime ParseReleaseDate(string encodedDate)
        {
            try
            {
                // If the value starts with kcxwbf.lvpwvz, two leading characters are dropped;
                // otherwise one is.
                string payload = encodedDate.StartsWith(kcxwbf.lvpwvz, StringComparison.InvariantCulture) ? encodedDate.Substring(2) : encodedDate.Substring(1);
                byte[] value = kcxwaz.eiygpg(payload);
                double days = BitConverter.ToDouble(value, 0);
                DateTime dateTime = DateTime.ParseExact("19000101", "yyyyMMdd", CultureInfo.InvariantCulture).AddDays(days);
                return dateTime;
            }
            catch (Exception ex)
            {
                string problem = "Error return release date. Increase your privilege level and check your license key for '" + ex.Message + "' on machine name '" + encodedDate + "'.";
                Logger.Log(problem, ConsoleColor.DarkYellow);
                throw new LicensingException(problem);
            }
        }
        /// <summary>
        /// The first part is the element at index productCode % 4 of the bkgaxf entry; for product
        /// code 12 that is index 0. The product code, cdcsgv, cdcsha, cdcsgz and the issue date as
        /// yyyyMMdd follow.
        /// </summary>
        private string BuildMachineString() => string.Format("{0}", kcxwax.bkgaxf[this.keyData.cdcsgu][this.productCode % 4]) + string.Format("{0}", this.productCode) + "|" + this.keyData.cdcsgv + "|" + this.keyData.cdcsha + "|" + this.keyData.cdcsgz + "|" + this.issueDate.ToString("yyyyMMdd", CultureInfo.InvariantCulture);
        /// <summary>
        /// "x/y/z" becomes "y/z"; a value without the separator becomes an empty string.
        /// </summary>
        private static string DropFirstSegment(string value, char separator) => string.Join(separator.ToString(), value.Split(new char[1] { separator }).Skip(1).ToArray());
        /// <summary>
        /// Reversed character by character, e.g. "abc" becomes "cba"; this is the same text passed
        /// to the Babel validator.
        /// </summary>
        private string ReverseLicenseData()
        {
            string licenseData = this.keyData.cdcsgx;
            return new string(licenseData.Reverse().ToArray());
        }
    }
}
