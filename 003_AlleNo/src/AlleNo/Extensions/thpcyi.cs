using System;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using Babel.Licensing;
using IronSoftware.Exceptions;

namespace AlleNo.Extensions
{
    /// <summary>
    /// Validates a product license key.
    /// </summary>
    internal class thpcyi
    {
        /// <summary>
        /// License
        /// </summary>
        private readonly StringLicense license;

        /// <summary>
        /// License Created Time
        /// </summary>
        private readonly DateTime issueDate;

        private readonly int productId;

        public thpdhu nqnaub;

        /// <summary>
        /// Creates a license validator.
        /// </summary>
        /// <param name="licenseKey">License key.</param>
        public thpcyi(thpdhu licenseKey)
        {
            // Stored before the seal check because the validation, issue date and product id steps
            // below all read from this key.
            nqnaub = licenseKey;

            //If the seal is not valid, the licensing requirements have not been met
            if (!thpdhi.wivyul(nqnaub.xsamew, out string sealError)) throw new LicensingException(sealError ?? thpdkv.nixbtn(24132));

            //Then validate the license was issued correctly and get the Babel StringLicense
            license = ValidateLicense();

            // Every date check compares against this value. A key part that cannot be decoded
            // throws a LicensingException here, so no validator is built.
            issueDate = GetIssueDate(nqnaub.xsamfc);

            string lastSegment = nqnaub.xsamey.Split('.').Last();
            // Takes the product id from the last dot-separated segment of xsamey. If the pattern
            // matches nothing, Value is empty and int.Parse throws a FormatException that escapes
            // the constructor.
            productId = int.Parse(Regex.Match(lastSegment, thpdkv.nixbtn(24183)).Value);
        }

        /// <summary>
        /// Determines whether the current product is licensed.
        /// </summary>
        public bool scgmxl(thpdiz context, out string message)
        {
            try
            {
                // The dev-license date check runs only when xsamfh is false. It runs before the
                // key checks, so an out-of-date dev license reports that message first.
                if (!nqnaub.xsamfh && !IsDevLicenseCurrent(nqnaub.xsamew.nteyiv.Date, context, out message))
                {
                    return false;
                }

                if (!scgmxm(context, out message))
                {
                    return false;
                }
            }
            catch (Exception exception)
            {
                string error;

                // The wording of the user message depends on the exception text. Any other
                // exception still yields false with a generic message, so this method returns
                // instead of throwing.
                if (exception.Message.Contains(thpdkv.nixbtn(24206)))
                {
                    string keyStart = AbbreviateKey(nqnaub.xsamfe);

                    error = $"{nqnaub.xsamew.nteyiw}{thpdkv.nixbtn(24230)}{nqnaub.xsamew.nteyiw}{thpdkv.nixbtn(24261)}{keyStart}{thpdkv.nixbtn(24295)}{nqnaub.xsamew.nteyix}{thpdkv.nixbtn(24319)}";
                    IronSoftware.Logger.Log($"{thpdkv.nixbtn(24403)}{exception.Message}{thpdkv.nixbtn(24446)}", ConsoleColor.DarkYellow);
                }
                else
                {
                    error = $"{thpdkv.nixbtn(24450)}{exception.Message}{thpdkv.nixbtn(24446)}";
                    IronSoftware.Logger.Log(error, ConsoleColor.DarkYellow);
                }

                message = thpdho.mljeai(context, error);
                return false;
            }

            message = null;
            return true;
        }

        /// <summary>
        /// Determines whether the license key is valid for the product.
        /// </summary>
        public bool scgmxm(thpdiz context, out string message)
        {
            // Order decides which message is reported: id first, then issue date, then expiry.
            // Expiry is checked only when xsamfg is set.
            if (!IsIdValid(context, out message)) return false;

            if (!IsIssueDateValid(context, out message)) return false;

            if (nqnaub.xsamfg)
                if (!IsExpiryValid(context, out message)) return false;

            message = null;
            return true;
        }

        /// <summary>
        /// Determines whether the current product is licensed, including the license type check.
        /// </summary>
        public bool scgmxn(thpdiz context, out string message)
        {
            try
            {
                if (!nqnaub.xsamfh && !IsDevLicenseCurrent(nqnaub.xsamew.nteyiv.Date, context, out message))
                {
                    return false;
                }

                if (!scgmxo(context, out message))
                {
                    return false;
                }
            }
            catch (BabelLicenseException exception)
            {
                // Only BabelLicenseException is caught here. A FormatException from IsIdValid or
                // any other exception type leaves this method.
                exception.GetType();
                string error;
                if (exception.Message.Contains(thpdkv.nixbtn(24543)))
                {
                    error =
                        $"{thpdkv.nixbtn(24551)}{nqnaub.xsamew.nteyiw}{thpdkv.nixbtn(24553)}{string.Format(thpdkv.nixbtn(22549), nqnaub.xsamff)}{thpdkv.nixbtn(22568)}{nqnaub.xsamew.nteyix}{thpdkv.nixbtn(22579)}";
                }
                else
                {
                    error = thpdkv.nixbtn(22637);
                    IronSoftware.Logger.Log(error, ConsoleColor.DarkYellow);
                }

                message = thpdho.mljeai(context, error);
                return false;
            }

            message = null;
            return true;
        }

        /// <summary>
        /// Determines whether the license key is valid for the product, including the license type check.
        /// </summary>
        public bool scgmxo(thpdiz context, out string message)
        {
            if (!IsIdValid(context, out message)) return false;

            // Same as scgmxm, plus the license type check, which runs between the id and issue
            // date checks.
            if (!IsLicenseTypeValid(context, out message)) return false;

            if (!IsIssueDateValid(context, out message)) return false;

            if (nqnaub.xsamfg)
                if (!IsExpiryValid(context, out message)) return false;

            message = null;
            return true;
        }

        /// <summary>
        /// Returns true if this license is valid at the given date.
        /// </summary>
        /// <param name="date">Date to check.</param>
        /// <param name="context">License context.</param>
        public bool scgmxp(DateTime date, thpdiz context)
        {
            // A license with xsamfh set skips the date check and goes straight to the key checks.
            if (!nqnaub.xsamfh)
            {
                if (IsDevLicenseCurrent(date, context, out _))
                {
                    return scgmxq();
                }

                return false;
            }

            return scgmxq();
        }

        /// <summary>
        /// Returns true if the key signature and the license hash are valid.
        /// </summary>
        public bool scgmxq()
        {
            // The hash is checked only after the signature passes.
            if (IsKeySignatureValid())
            {
                return IsLicenseHashValid();
            }

            return false;
        }

        /// <summary>
        /// Returns true if this license is valid at the given date.
        /// </summary>
        /// <param name="date">Date to check.</param>
        /// <param name="context">License context.</param>
        public bool scgmxr(DateTime date, thpdiz context)
        {
            if (!nqnaub.xsamfh)
            {
                if (IsDevLicenseCurrent(date, context, out _))
                {
                    return scgmxs();
                }

                return false;
            }

            return scgmxs();
        }

        /// <summary>
        /// Returns true if the key signature and the product hash check pass.
        /// </summary>
        public bool scgmxs()
        {
            if (IsKeySignatureValid())
            {
                return IsProductHashValid();
            }

            return false;
        }

        /// <summary>
        /// Compares the hash of the product string against the license.
        /// </summary>
        private bool IsProductHashValid()
        {
            string productString = BuildProductString();

            string productHash = thpdhp.okkvmj(productString);

            return nqnaub.xsamez == productHash;
        }

        /// <summary>
        /// Compares the hash of the license details against the license.
        /// </summary>
        private bool IsLicenseHashValid()
        {
            // Input for the stored hash xsamfb. It uses the key with its first segment removed, so
            // the signature segment checked in IsKeySignatureValid is not part of this hash.
            string details = $"{nqnaub.xsamex}{thpdkv.nixbtn(22721)}{nqnaub.xsamey}{thpdkv.nixbtn(22721)}{nqnaub.xsamez}{thpdkv.nixbtn(22721)}{ReverseLicense()}{thpdkv.nixbtn(22734)}{nqnaub.xsamfc}{thpdkv.nixbtn(22721)}{nqnaub.xsamfd}{thpdkv.nixbtn(22721)}{RemoveFirstSegment(nqnaub.xsamfe, '.')}";

            int id = productId;
            // The product id is formatted and combined with the entry selected by xsamex, so the
            // hash is bound to both the id and that entry.
            string idHash = thpdhp.okkvml(id.ToString(thpdkv.nixbtn(22738)), thpdhi.uwsedl[nqnaub.xsamex]);
            string hash = thpdhp.okkvmj(details + idHash);

            return nqnaub.xsamfb == hash;
        }

        /// <summary>
        /// Determines whether the license type matches the product string.
        /// </summary>
        private bool IsLicenseTypeValid(thpdiz context, out string message)
        {
            string productString = BuildProductString();

            string productHash = thpdhp.okkvmj(productString);

            // The type is derived from the product hash and must equal the type inside the Babel
            // license exactly.
            string licenseType = thpdhp.okkvmm(productHash, thpdhi.uwsedl[nqnaub.xsamex]);

            if (licenseType != license.Type)
            {
                string error = thpdkv.nixbtn(22740);
                message = thpdho.mljeai(context, error);
                return false;
            }

            message = null;
            return true;
        }

        /// <summary>
        /// Determines whether the signature in the license key matches the license details.
        /// </summary>
        private bool IsKeySignatureValid()
        {
            string details = $"{nqnaub.xsamex}{thpdkv.nixbtn(22804)}{nqnaub.xsamey}{thpdkv.nixbtn(22804)}{nqnaub.xsamez}{thpdkv.nixbtn(22804)}{ReverseLicense()}{thpdkv.nixbtn(22804)}{nqnaub.xsamfb}{thpdkv.nixbtn(22804)}{nqnaub.xsamfc}{thpdkv.nixbtn(22804)}{nqnaub.xsamfd}";

            string signature = thpdhp.okkvmn(details, thpdhi.uwsedl[nqnaub.xsamex]);

            // Only the first dot-separated segment of xsamfe is the signature. For "s.x.y" it is
            // "s".
            return signature == nqnaub.xsamfe.Split('.')[0];
        }

        /// <summary>
        /// Determines whether the license expiry is consistent with the key.
        /// </summary>
        private bool IsExpiryValid(thpdiz context, out string message)
        {
            // A license that needs an expiry but has none fails, instead of failing on .Value
            // below.
            if (license.ExpireDate == null)
            {
                var error = thpdkv.nixbtn(22810);
                message = thpdho.mljeai(context, error);
                IronSoftware.Logger.Log(message, ConsoleColor.DarkYellow);
                return false;
            }

            var difference = license.ExpireDate.Value - issueDate;

            // Allows up to three days either way. An expiry 2.5 days from the issue date passes,
            // and one 3.5 days away fails.
            if (Math.Abs(difference.TotalDays) > 3)
            {
                var error = thpdkv.nixbtn(22858);
                message = thpdho.mljeai(context, error);
                IronSoftware.Logger.Log(message, ConsoleColor.DarkYellow);
                return false;
            }

            // The key in xsamfe must satisfy this ydbcau test, or the expiry check fails even when
            // the dates agree.
            if (!thpdhw.ydbcau(nqnaub.xsamfe, thpdkv.nixbtn(22915), StringComparison.InvariantCulture))
            {
                var error = thpdkv.nixbtn(22917);
                message = thpdho.mljeai(context, error);
                IronSoftware.Logger.Log(message, ConsoleColor.DarkYellow);
                return false;
            }

            message = null;
            return true;
        }

        /// <summary>
        /// Determines whether the issue date in the key matches the license.
        /// </summary>
        private bool IsIssueDateValid(thpdiz context, out string message)
        {
            string error;

            var difference = nqnaub.xsamff - issueDate;

            // Same three-day tolerance. xsamff four days after the encoded issue date fails.
            if (Math.Abs(difference.TotalDays) > 3)
            {
                error = thpdkv.nixbtn(22985);
                message = thpdho.mljeai(context, error);
                IronSoftware.Logger.Log(message, ConsoleColor.DarkYellow);
                return false;
            }

            message = null;
            return true;
        }

        /// <summary>
        /// Determines whether the license id matches the product id in the key.
        /// </summary>
        private bool IsIdValid(thpdiz context, out string message)
        {
            string error;
            // int.Parse throws if the license id is not numeric. It does not return false.
            var licenseId = int.Parse(license.Id);
            if (licenseId != productId)
            {
                error = thpdkv.nixbtn(23032);
                message = thpdho.mljeai(context, error);
                IronSoftware.Logger.Log(message, ConsoleColor.DarkYellow);
                return false;
            }

            message = null;
            return true;
        }

        /// <summary>
        /// Returns false with an error message if the given date is on or after the license issue date.
        /// </summary>
        private bool IsDevLicenseCurrent(DateTime date, thpdiz context, out string message)
        {
            // Only the calendar day is compared, and the bound is inclusive. A date on the issue
            // day itself already fails.
            if (date.Date >= issueDate.Date)
            {
                var error = $"{nqnaub.xsamew.nteyiw}{thpdkv.nixbtn(23095)}{string.Format(thpdkv.nixbtn(23123), nqnaub.xsamev, issueDate)}{thpdkv.nixbtn(23164)}{nqnaub.xsamew.nteyiw}{thpdkv.nixbtn(23237)}{nqnaub.xsamew.nteyiz}{thpdkv.nixbtn(23272)}";
                IronSoftware.Logger.Log(thpdkv.nixbtn(23353), ConsoleColor.DarkYellow);
                message = thpdho.mljeai(context, error);
                return false;
            }

            message = null;
            return true;
        }

        /// <summary>
        /// Validates the license key and returns the Babel.Licensing.StringLicense; throws a LicensingException on failure.
        /// </summary>
        private StringLicense ValidateLicense()
        {
            StringLicense result;
            try
            {
                var serialManager = CreateSerialManager();

                // Throws if the key does not verify against the public key selected by xsamex. The
                // catch turns any failure into a LicensingException.
                result = serialManager.Validate(nqnaub.xsamfa, null, null);
            }
            catch (Exception exception)
            {
                var error =
                   $"{thpdkv.nixbtn(23423)}{exception.Message}{thpdkv.nixbtn(23433)}{nqnaub.xsamev}{thpdkv.nixbtn(23478)}";
                IronSoftware.Logger.Log(error, ConsoleColor.DarkYellow);
                throw new LicensingException(error);
            }

            return result;
        }

        /// <summary>
        ///     Creates the Babel.Licensing.SerialManager with the product's public key.
        /// </summary>
        private SerialManager CreateSerialManager()
        {
            // The public key is chosen by xsamex, the same selector used for the hash and
            // signature entries.
            var serialManager = new SerialManager
            {
                PublicKey = thpdhi.uwsedm[nqnaub.xsamex]
            };
            return serialManager;
        }

        /// <summary>
        /// Abbreviates the license key to its last segments.
        /// </summary>
        private static string AbbreviateKey(string key)
        {
            // Keeps the last three segments in their original order. "a.b.c.d.e" gives c, d and e.
            // A key with fewer segments is kept whole.
            return string.Join(thpdkv.nixbtn(23490), key.Split('.').Reverse().Take(3).Reverse().ToArray());
        }

        /// <summary>
        ///     Returns the issue date encoded in a license key part.
        /// </summary>
        private static DateTime GetIssueDate(string keyPart)
        {
            try
            {
                // The encoded part starts after a two-character prefix when the part begins with
                // thpdhu.nurirn, and after one character otherwise.
                var encoded = keyPart.StartsWith(thpdhu.nurirn, StringComparison.InvariantCulture) ? keyPart.Substring(2) : keyPart.Substring(1);
                // The decoded bytes hold a double counting days from the base date, read from
                // their first eight bytes. Fractions are kept, so 1.5 adds one day and twelve
                // hours.
                var days = BitConverter.ToDouble(thpdhm.jndyvu(encoded), 0);
                var baseDate = DateTime.ParseExact(thpdkv.nixbtn(23504), thpdkv.nixbtn(23519),
                    CultureInfo.InvariantCulture);

                var date = baseDate.AddDays(days);

                return date;
            }
            catch (Exception exception)
            {
                var error =
                    $"{thpdkv.nixbtn(23530)}{exception.Message}{thpdkv.nixbtn(23540)}{keyPart}{thpdkv.nixbtn(21533)}";
                IronSoftware.Logger.Log(error, ConsoleColor.DarkYellow);
                throw new LicensingException(error);
            }
        }

        /// <summary>
        /// Returns the product string that is compared to the one in the license.
        /// </summary>
        private string BuildProductString()
        {
            // productId % 4 picks one of four positions in the selected entry. For example, id 10
            // uses index 2.
            string productString =
                $"{string.Format(thpdkv.nixbtn(21561), thpdhi.uwsedl[nqnaub.xsamex][productId % 4])}{string.Format(thpdkv.nixbtn(21565), productId)}{thpdkv.nixbtn(21582)}{nqnaub.xsamey}{thpdkv.nixbtn(21582)}{nqnaub.xsamfd}{thpdkv.nixbtn(21582)}{nqnaub.xsamfc}{thpdkv.nixbtn(21582)}{issueDate.ToString(thpdkv.nixbtn(21602), CultureInfo.InvariantCulture)}";

            return productString;
        }

        /// <summary>
        /// Removes the first segment from a license key.
        /// </summary>
        private static string RemoveFirstSegment(string key, char separator)
        {
            // Drops the first segment and rejoins the rest. "a.b.c" keeps b and c, and a key with
            // one segment gives an empty string.
            return string.Join(string.Format(thpdkv.nixbtn(21614), separator),
                key.Split(separator).Skip(1).ToArray());
        }

        /// <summary>
        ///     Returns the license string reversed.
        /// </summary>
        private string ReverseLicense()
        {
            // The reversed license string goes into both the signature input and the hash input.
            return new string(nqnaub.xsamfa.Reverse().ToArray());
        }
    }
}
