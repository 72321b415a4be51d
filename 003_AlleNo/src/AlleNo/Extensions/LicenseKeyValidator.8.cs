/*
 * Validates a license model against a signed Babel string license and several hash checks, and
 * returns pass or fail with an HTML error message. The constructor sets three readonly fields that
 * every later check reads: the StringLicense from validating cwcihb, a product number parsed from
 * cwcigz, and a start date decoded from cwcihd. LicenseResult and TrailLicenceNotApproved are the
 * message-producing entry points. Each runs an optional date check and then a chain of validators
 * that stops at the first failure. Their catch blocks turn exceptions into a formatted message
 * passed through tvelev.hyvorr with the context.
 */
using Babel.Licensing;
using IronSoftware;
using IronSoftware.Exceptions;
using System;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;

namespace AlleNo.Extensions
{
    class LicenseKeyValidator
    {
        /// <summary>
        /// Computed once per type. IsLicenceActvated and IsLicenceKeyExpired use it as the largest
        /// allowed absolute day difference from keyStartDate.
        /// </summary>
        static readonly double LicenceKeysValidDays = tvelid.vlqgvj(3);

        readonly StringLicense license;
        readonly DateTime keyStartDate;
        readonly int productNumber;
        public tvelfb LicenseModel;

        /// <summary>
        /// Order matters. LicenseModel must be assigned before Licensing() and the later lines,
        /// which all read it. A serial that fails to validate or decode throws LicensingException,
        /// so no instance is built.
        /// </summary>
        public LicenseKeyValidator(tvelfb licenseModel)
        {
            LicenseModel = licenseModel;
            if (!tvelep.gdlcym(LicenseModel.cwcigx, out var error))
                throw new LicensingException(error ?? "License string is null or empty.");
            license = Licensing();
            // Takes the first run of digits in the last '='-separated segment, e.g. "p=q=ab12c"
            // gives "ab12c" and then 12. With no digits, Value is empty and int.Parse throws
            // FormatException; a very long digit run throws OverflowException.
            productNumber = int.Parse(Regex.Match(LicenseModel.cwcigz.Split('=').Last(), @"\d+").Value);
            keyStartDate = LicenceKeyStartsDate(LicenseModel.cwcihd);
        }

        // gets a boolean result for the license and a message
        public bool LicenseResult(tvelgg context, out string errorMessage)
        {
            try
            {
                // When cwcihi is true the start-date comparison is skipped entirely and only the
                // key checks run.
                if (!LicenseModel.cwcihi)
                {
                    if (!LicenceCheckDateAvailability(LicenseModel.cwcigx.rgpqmc.Date, context, out errorMessage))
                    {
                        return false;
                    }
                }

                if (!LicenseKeyValid(context, out errorMessage))
                {
                    return false;
                }
            }
            catch (Exception ex)
            {
                string message;
                // Only exceptions carrying the expiry phrase get the purchase text, which quotes
                // the last three '='-segments of cwcihf. Any other exception is echoed with its
                // own message.
                if (ex.Message.Contains("provided license key is expired"))
                {
                    var keyEnding = BlockURLCalculator(LicenseModel.cwcihf);
                    message = $"{LicenseModel.cwcigx.rgpqmd} key is not correct, because of an incorrect date or does not exist, please replace it with new Valid key. If you need a new {LicenseModel.cwcigx.rgpqmd} key (ending in {keyEnding}) <a href=\"{LicenseModel.cwcigx.rgpqme}/\" target=\"_blank\">purchase it here.</a>";
                    Logger.Log($"**Licensing error** {ex.Message}<br>", ConsoleColor.DarkYellow);
                }
                else
                {
                    message = $"{ex.Message}<br>";
                    Logger.Log(message, ConsoleColor.DarkYellow);
                }

                // This replaces whatever errorMessage the failed inner check may already have set.
                errorMessage = tvelev.hyvorr(context, message);
                return false;
            }
            errorMessage = null;
            return true;
        }


        /// <summary>
        /// Runs in order: product-number match, start-date span against cwcihg, then activation
        /// only when cwcihh is true. The first failing check's message is the one returned.
        /// </summary>
        public bool LicenseKeyValid(tvelgg context, out string errorMessage)
        {
            if (!IsLicenceKeyNameValid(context, out errorMessage))
            {
                return false;
            }

            if (!IsLicenceKeyExpired(context, out errorMessage))
            {
                return false;
            }
            if (LicenseModel.cwcihh)
            {
                if (!IsLicenceActvated(context, out errorMessage))
                {
                    return false;
                }
            }

            errorMessage = null;
            return true;
        }

        /// <summary>
        /// Same flow as LicenseResult, but it uses IsLicenceKeyApproved, which adds the package
        /// check. Only BabelLicenseException is caught here; any other exception propagates to the
        /// caller.
        /// </summary>
        public bool TrailLicenceNotApproved(tvelgg context, out string errorMessage)
        {
            try
            {
                if (!LicenseModel.cwcihi)
                {
                    if (!LicenceCheckDateAvailability(LicenseModel.cwcigx.rgpqmc.Date, context, out errorMessage))
                    {
                        return false;
                    }
                }

                if (!IsLicenceKeyApproved(context, out errorMessage))
                {
                    return false;
                }
            }
            catch (BabelLicenseException ex)
            {
                string message;
                if (ex.Message.Contains("doesn't match with your product name."))
                {
                    message = $"Your previous date is available {LicenseModel.cwcigx.rgpqmd} please try to use a new key " +
                        $"(<a href=\"https://licensing.example/trial?packageName={LicenseModel.cwcihg}&redirecturl={LicenseModel.cwcigx.rgpqme}?mail=\" target=\"_blank\">Get a 30 Days Trial Here</a>)";
                }
                else
                {
                    message = "Please contact our sales team" +
                       "(<a href=\"https://licensing.example/contact/\" target=\"_blank\">Contact Us Now</a>)";
                    Logger.Log(message, ConsoleColor.DarkYellow);
                }

                errorMessage = tvelev.hyvorr(context, message);
                return false;
            }
            errorMessage = null;
            return true;
        }



        /// <summary>
        /// Identical to LicenseKeyValid except that LicencePackageAndEmailValid runs between the
        /// product-number and date-span checks.
        /// </summary>
        public bool IsLicenceKeyApproved(tvelgg context, out string errorMessage)
        {
            if (!IsLicenceKeyNameValid(context, out errorMessage))
            {
                return false;
            }

            if (!LicencePackageAndEmailValid(context, out errorMessage))
            {
                return false;
            }

            if (!IsLicenceKeyExpired(context, out errorMessage))
            {
                return false;
            }

            if (LicenseModel.cwcihh)
            {
                if (!IsLicenceActvated(context, out errorMessage))
                {
                    return false;
                }
            }

            errorMessage = null;
            return true;
        }


        /// <summary>
        /// The date failure message is discarded. Passing requires both the cwcihf signature check
        /// and the cwcihc hash check to succeed.
        /// </summary>
        public bool LicenceCheckDateAvailability(DateTime date, tvelgg context)
        {
            if (!LicenseModel.cwcihi)
            {
                if (!LicenceCheckDateAvailability(date, context, out _))
                    return false;
            }

            return LicenceCheckNeeds();
        }

        public bool LicenceCheckNeeds()
        {
            if (LicenceCheckURLMail())
            {
                return LicenseCheckEmail();

            }
            return false;
        }

        /// <summary>
        /// Shares its gate with LicenceCheckDateAvailability(date, context) but ends with the
        /// package-hash comparison instead of the email hash.
        /// </summary>
        public bool LicenceCheckPackageAvailability(DateTime date, tvelgg context)
        {
            if (!LicenseModel.cwcihi)
            {
                if (!LicenceCheckDateAvailability(date, context, out _))
                    return false;
            }

            return LicenceCheckPackageNeeds();
        }

        /// <summary>
        /// True only when the cwcihf signature matches and the hash of the rebuilt block string
        /// differs from cwciha.
        /// </summary>
        public bool LicenceCheckPackageNeeds()
        {
            if (LicenceCheckURLMail())
            {
                return IsPackageHashChanged();
            }
            return false;
        }

        private bool IsPackageHashChanged()
        {
            // The block string is rebuilt from model fields, the product number and keyStartDate,
            // so any change to those changes the hash.
            var blockUrl = BlockURLCalculator();
            var packageHash = tvelew.jwwssp(blockUrl);
            return LicenseModel.cwciha != packageHash;
        }

        /// <summary>
        /// Rebuilds a description from the model fields, the reversed cwcihb and the cwcihf text
        /// after its first '=', then appends the product number transformed with the keyed entry.
        /// The hash of the result must equal cwcihc.
        /// </summary>
        private bool LicenseCheckEmail()
        {
            var separator = tvelic.vlqgvd(3040);
            var keyDescription = LicenseModel.cwcigy + separator + LicenseModel.cwcigz + separator + LicenseModel.cwciha + separator +
                EncryptionKey() + tvelic.vlqgvd(3042) + LicenseModel.cwcihd + separator + LicenseModel.cwcihe + separator +
                PatchURLCreator(LicenseModel.cwcihf, '=');
            var securedNumber = tvelew.jwwssr(productNumber.ToString(tvelic.vlqgvd(3054)), tvelep.qocdik[LicenseModel.cwcigy]);
            var validationResult = tvelew.jwwssp(keyDescription + securedNumber);
            return LicenseModel.cwcihc == validationResult;
        }

        private bool LicencePackageAndEmailValid(tvelgg context, out string errorMessage)
        {
            var blockUrl = BlockURLCalculator();
            var packageHash = tvelew.jwwssp(blockUrl);
            // The license type is derived from the block-string hash with the key selected by
            // cwcigy. It must equal the type carried by the validated Babel license.
            var licenseType = tvelew.jwwsss(packageHash, tvelep.qocdik[LicenseModel.cwcigy]);
            if (licenseType != license.Type)
            {
                var message = "Invalid License Key" +
                    "(<a href=\"https://licensing.example/buy/\" target=\"_blank\">Buy Now</a>)<br>";
                errorMessage = tvelev.hyvorr(context, message);
                return false;
            }
            errorMessage = null;
            return true;
        }

        private bool LicenceCheckURLMail()
        {
            var separator = tvelic.vlqgvd(2644);
            // The seven fields are joined in this fixed order. Reordering them or changing the
            // separator changes the signed value and every stored key stops matching.
            var keyDescription = string.Join(separator, LicenseModel.cwcigy, LicenseModel.cwcigz, LicenseModel.cwciha, EncryptionKey(),
                LicenseModel.cwcihc, LicenseModel.cwcihd, LicenseModel.cwcihe);
            var verifyResultSecured = tvelew.jwwsst(keyDescription, tvelep.qocdik[LicenseModel.cwcigy]);
            // Compared with the part of cwcihf before its first '='. A cwcihf without '=' is
            // compared whole.
            return verifyResultSecured == LicenseModel.cwcihf.Split('=')[0];
        }

        /// <summary>
        /// Three gates in sequence: the Babel license must carry an expiry date, that date must lie
        /// within the day limit of keyStartDate, and cwcihf must satisfy tvelfd.hschmd against
        /// "eval".
        /// </summary>
        private bool IsLicenceActvated(tvelgg context, out string errorMessage)
        {
            if (!license.ExpireDate.HasValue)
            {
                const string message = "LicenseKeyModel expire date " +
                    "(<a href=\"https://licensing.example/\" target=\"_blank\">Buy Now</a>)";
                errorMessage = tvelev.hyvorr(context, message);
                Logger.Log(errorMessage, ConsoleColor.DarkYellow);
                return false;
            }

            var day = license.ExpireDate.Value - keyStartDate;
            // Math.Abs makes the limit symmetric. An expiry 40 days before the start gives -40 and
            // then 40, which fails whenever the limit is below 40.
            if (Math.Abs(day.TotalDays) > LicenceKeysValidDays)
            {
                const string message = "This license key has expired " +
                    "(Please <a href=\"https://licensing.example/tos/#get-a-trial-license\" target=\"_blank\">Get a 30 Days Trial  Here.</a>)";

                errorMessage = tvelev.hyvorr(context, message);
                Logger.Log(errorMessage, ConsoleColor.DarkYellow);
                return false;

            }

            if (!tvelfd.hschmd(LicenseModel.cwcihf, "eval", StringComparison.InvariantCulture))
            {
                const string message = "License key expired " +
                    "(<a href=\"https://licensing.example/tos/#get-a-trial-license/\" target=\"_blank\">Buy Now</a>)";
                errorMessage = tvelev.hyvorr(context, message);
                Logger.Log(errorMessage, ConsoleColor.DarkYellow);
                return false;
            }

            errorMessage = null;
            return true;
        }

        private bool IsLicenceKeyExpired(tvelgg context, out string errorMessage)
        {
            var message = string.Empty;
            // Returns true when the span between cwcihg and keyStartDate is within the limit in
            // either direction, and false with a message otherwise.
            var licenceKeyExpireDays = LicenseModel.cwcihg - keyStartDate;
            if (Math.Abs(licenceKeyExpireDays.TotalDays) > LicenceKeysValidDays)
            {
                message = "This key is not correct, because of an incorrect date or does not exist, please replace it with new Valid key";
                errorMessage = tvelev.hyvorr(context, message);
                Logger.Log(errorMessage, ConsoleColor.DarkYellow);
                return false;

            }
            errorMessage = null;
            return true;

        }

        private bool IsLicenceKeyNameValid(tvelgg context, out string errorMessage)
        {
            var message = string.Empty;
            // license.Id must be numeric; otherwise int.Parse throws FormatException out of this
            // method.
            var licenseProductNumber = int.Parse(license.Id);
            if (licenseProductNumber != productNumber)
            {
                message = "This key is not correct please <a href=\"https://licensing.example/\" target=\"_blank\">purchase it from here.</a>";
                errorMessage = tvelev.hyvorr(context, message);
                Logger.Log(errorMessage, ConsoleColor.DarkYellow);
                return false;
            }

            errorMessage = null;
            return true;
        }

        private bool LicenceCheckDateAvailability(DateTime date, tvelgg context, out string errorMessage)
        {
            // Only the date parts are compared, so the given date must be strictly earlier than
            // the start date. With a start date of the 10th, a date on the 10th already fails.
            if (date.Date >= keyStartDate.Date)
            {
                var message = $"{LicenseModel.cwcigx.rgpqmd} license you entered is released in {LicenseModel.cwcigw} and expiry in {keyStartDate} " +
                        $"a new {LicenseModel.cwcigx.rgpqmd} license is needed (<a href=\"{LicenseModel.cwcigx.rgpqmg}/\" target=\"_blank\">Buy Now</a>)";
                errorMessage = tvelev.hyvorr(context, message);
                // The log records a fixed text rather than the user-facing message built above.
                Logger.Log(tvelic.vlqgvd(1191), ConsoleColor.DarkYellow);
                return false;
            }
            errorMessage = null;
            return true;
        }

        private StringLicense Licensing()
        {

            SerialManager serial;
            StringLicense stringLicense = null;
            try
            {
                serial = GetSerialManager();
                // The serial is validated with the public key from GetSerialManager. Any failure,
                // including a missing dictionary entry, is logged and rethrown as
                // LicensingException.
                stringLicense = serial.Validate(LicenseModel.cwcihb, null, null);

            }
            catch (Exception ex)
            {
                var message = "**Licensing error** " +
                    ex.Message +
                    "(<a href=\"https://licensing.example/" + LicenseModel.cwcigw + "\" target=\"_blank\">" +
                    "Buy Now</a>)";
                Logger.Log(message, ConsoleColor.DarkYellow);
                throw new LicensingException(message);
            }

            return stringLicense;

        }

        private SerialManager GetSerialManager()
        {
            // The public key is looked up by cwcigy. A missing entry throws KeyNotFoundException,
            // which Licensing wraps.
            var serialManager = new SerialManager() { PublicKey = tvelep.qocdil[LicenseModel.cwcigy] };
            return serialManager;
        }

        // Using LINQ methods
        private static string BlockURLCalculator(string keyPart)
        {
            // Keeps the last three '='-segments joined with '-', e.g. "a=b=c=d" gives "b-c-d".
            // Fewer than three segments are all kept.
            return string.Join(
                "-",
                keyPart.Split('=')
                        .Reverse()
                        .Take(3)
                        .Reverse()
                        .ToArray()
            );
        }

        private static DateTime LicenceKeyStartsDate(string serialNumber)
        {
            try
            {
                string chunk;
                // Strips the prefix: two characters when the serial starts with tvelfb.bbxpjx,
                // otherwise one. The rest is decoded to bytes.
                if (serialNumber.StartsWith(tvelfb.bbxpjx, StringComparison.InvariantCulture))
                    chunk = serialNumber.Substring(2);
                else
                    chunk = serialNumber.Substring(1);

                var bytes = tvelet.jctufy(chunk);
                // The first eight decoded bytes are read as a double day count that can be
                // fractional. For example, 1.5 gives the base date plus one day and twelve hours.
                double days = BitConverter.ToDouble(bytes, 0);

                DateTime dayZero = DateTime.ParseExact(tvelic.vlqgvd(2015), tvelic.vlqgvd(1984), CultureInfo.InvariantCulture);
                return dayZero.AddDays(days);
            }
            catch (Exception ex)
            {
                // Only the last four characters are shown. A null serial, or one of four
                // characters or fewer, is shown as is.
                var keyEnding = serialNumber != null && serialNumber.Length > 4
                    ? serialNumber.Substring(serialNumber.Length - 4)
                    : serialNumber;
                var message = "**Licensing error** " +
                    ex.Message + $"Using key ending in :{keyEnding}<br>" +
                    "(<a href=\"https://licensing.example/buy/\" target=\"_blank\">Buy Now</a>)";
                Logger.Log(message, ConsoleColor.DarkYellow);
                throw new LicensingException(message);
            }
        }

        private string BlockURLCalculator()
        {

            // The first character comes from the cwcigy key string at index productNumber % 4, so
            // product 7 uses index 3. The start date is formatted invariantly as yyyy-MM-dd, so
            // the hash does not depend on the current culture.
            var b = string.Format("{0}=", tvelep.qocdik[LicenseModel.cwcigy][productNumber % 4])
                               + string.Format("-{0}", productNumber) + "-" + $"{LicenseModel.cwcigz}-" + $"{LicenseModel.cwcihe}-" +
                               $"{LicenseModel.cwcihd}-{keyStartDate.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture)}";
            return b;
        }

        private static string PatchURLCreator(string getStrings, char value)
        {
            // Drops the first segment and rejoins the rest, e.g. "x=y=z" with '=' gives "y=z". A
            // string without the separator gives an empty string.
            return string.Join($"{value}", getStrings.Split(value).Skip(1).ToArray());
        }

        private string EncryptionKey()
        {
            // Returns cwcihb with its characters reversed, e.g. "abc" becomes "cba". It is used as
            // a component in both hashed descriptions.
            return new string(LicenseModel.cwcihb.Reverse().ToArray());

        }

    }
}
