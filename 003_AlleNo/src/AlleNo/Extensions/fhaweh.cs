/*
 * Checks a license key record against a serial validated by Babel's SerialManager. The constructor
 * checks the record through fhawnh.vvbjfg, validates the serial, takes a numeric key id from the
 * last segment of gcdvhn and decodes the key expiry date from gcdvhr; it throws if any of these
 * fail. The public vccqp* methods chain private checks (id, license type, renewal and expiry
 * tolerance, build date, signature, checksum) and report pass or fail plus a product-specific
 * message. The license, key id and expiry date are set once during construction and then shared by
 * all the checks.
 */
using System;
using Babel.Licensing;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using IronSoftware;
using IronSoftware.Exceptions;

namespace AlleNo.Extensions
{

    internal class fhaweh
    {
        /// <summary>
        /// Result of validating the serial gcdvhp; its Id, Type and ExpireDate are compared against
        /// values taken from the key record.
        /// </summary>
        private readonly StringLicense license;
        /// <summary>
        /// Decoded from gcdvhr by ParseKeyDate and used as the reference point for the build-date,
        /// renewal and expiry checks.
        /// </summary>
        private readonly DateTime keyExpiryDate;
        /// <summary>
        /// Compared to license.Id in VerifyId, and also used by BuildKeyDescriptor and
        /// VerifyChecksum.
        /// </summary>
        private readonly int keyId;
        public fhawnt oypbsb;

        public fhaweh(fhawnt keyData)
        {
            oypbsb = keyData;

            // On failure the reason is thrown, or a fixed message if the reason comes back null.
            if (!fhawnh.vvbjfg(oypbsb.gcdvhl, out string reason))
            {
                string errorMessage = reason;
                if (errorMessage == null) { errorMessage = fhawrc.mftaas(4684); }
                throw new LicensingException(errorMessage);
            }

            // The serial is validated before the key fields are parsed, so a bad serial throws
            // before a bad date or id is reached.
            license = ValidateLicense();

            string lastSegment = oypbsb.gcdvhn.Split((char)fhawrd.mftaav(64)).Last();
            // If the pattern does not match, Value is empty and int.Parse throws FormatException.
            // That exception is not wrapped in LicensingException.
            keyId = int.Parse(Regex.Match(lastSegment, fhawrc.mftaas(4502)).Value);
            keyExpiryDate = ParseKeyDate(oypbsb.gcdvhr);
        }

        /// <summary>
        /// The build-date gate runs only when gcdvhw is false; vccqpm follows. Any exception
        /// becomes a false result, with the message formatted for the product.
        /// </summary>
        public bool vccqpl(fhawpe product, out string message)
        {
            string errorMessage = null;
            try
            {
                if (!oypbsb.gcdvhw && !VerifyBuildDate(oypbsb.gcdvhl.xwlbfp.Date, product, out message))
                {
                    return false;
                }

                if (!vccqpm(product, out message))
                {
                    return false;
                }
            }
            catch (Exception ex)
            {
                // This substring test picks the detailed message, which includes the last three
                // segments of gcdvht. Any other exception is reported with its own text.
                if (ex.Message.Contains(fhawrc.mftaas(4490)))
                {
                    string keyTail = GetKeyTail(oypbsb.gcdvht);
                    errorMessage = string.Concat(new[]
                    {
                        oypbsb.gcdvhl.xwlbfq,
                        fhawrc.mftaas(4589),
                        oypbsb.gcdvhl.xwlbfq,
                        fhawrc.mftaas(4558),
                        keyTail,
                        fhawrc.mftaas(4373),
                        oypbsb.gcdvhl.xwlbfr,
                        fhawrc.mftaas(4357)
                    });
                    Logger.Log(string.Concat(fhawrc.mftaas(4273), ex.Message, fhawrc.mftaas(4250)), ConsoleColor.DarkYellow);
                }
                else
                {
                    errorMessage = string.Concat(fhawrc.mftaas(4228), ex.Message, fhawrc.mftaas(4250));
                    Logger.Log(errorMessage, ConsoleColor.DarkYellow);
                }

                message = fhawnn.tuwotc(product, errorMessage);
                return false;
            }

            // A null message together with true means every check passed.
            message = null;
            return true;
        }

        /// <summary>
        /// Checks run in order: id, renewal date, then expiry only when gcdvhv is set. The first
        /// failure stops the chain and its message is returned.
        /// </summary>
        public bool vccqpm(fhawpe product, out string message)
        {
            if (!VerifyId(product, out message))
            {
                return false;
            }

            if (!VerifyRenewalDate(product, out message))
            {
                return false;
            }

            if (oypbsb.gcdvhv && !VerifyExpiry(product, out message))
            {
                return false;
            }

            message = null;
            return true;
        }

        /// <summary>
        /// Same as vccqpl, but it runs vccqpo, which adds the license-type check. Only
        /// BabelLicenseException is caught here; other exceptions, such as FormatException from
        /// VerifyId, reach the caller.
        /// </summary>
        public bool vccqpn(fhawpe product, out string message)
        {
            try
            {
                if (!oypbsb.gcdvhw && !VerifyBuildDate(oypbsb.gcdvhl.xwlbfp.Date, product, out message))
                {
                    return false;
                }

                if (!vccqpo(product, out message))
                {
                    return false;
                }
            }
            catch (BabelLicenseException ex)
            {
                string errorMessage;
                if (ex.Message.Contains(fhawrc.mftaas(4130)))
                {
                    errorMessage = string.Concat(new[]
                    {
                        fhawrc.mftaas(4101),
                        oypbsb.gcdvhl.xwlbfq,
                        fhawrc.mftaas(4109),
                        string.Format(fhawrc.mftaas(4198), oypbsb.gcdvhu),
                        fhawrc.mftaas(4201),
                        oypbsb.gcdvhl.xwlbfr,
                        fhawrc.mftaas(4182)
                    });
                }
                else
                {
                    errorMessage = fhawrc.mftaas(6045);
                    Logger.Log(errorMessage, ConsoleColor.DarkYellow);
                }

                message = fhawnn.tuwotc(product, errorMessage);
                return false;
            }

            message = null;
            return true;
        }

        /// <summary>
        /// Same as vccqpm, with the license-type check placed between the id and renewal checks.
        /// </summary>
        public bool vccqpo(fhawpe product, out string message)
        {
            if (!VerifyId(product, out message))
            {
                return false;
            }

            if (!VerifyLicenseType(product, out message))
            {
                return false;
            }

            if (!VerifyRenewalDate(product, out message))
            {
                return false;
            }

            if (oypbsb.gcdvhv && !VerifyExpiry(product, out message))
            {
                return false;
            }

            message = null;
            return true;
        }

        /// <summary>
        /// The build-date message is discarded and only the boolean is kept. When gcdvhw is true,
        /// only the signature and checksum decide the result.
        /// </summary>
        public bool vccqpp(DateTime buildDate, fhawpe product)
        {
            if (!oypbsb.gcdvhw)
            {
                if (VerifyBuildDate(buildDate, product, out _))
                {
                    return vccqpq();
                }

                return false;
            }

            return vccqpq();
        }

        public bool vccqpq()
        {
            return VerifySignature() && VerifyChecksum();
        }

        /// <summary>
        /// Mirrors vccqpp, but it ends in vccqps instead of vccqpq.
        /// </summary>
        public bool vccqpr(DateTime buildDate, fhawpe product)
        {
            if (!oypbsb.gcdvhw)
            {
                if (VerifyBuildDate(buildDate, product, out _))
                {
                    return vccqps();
                }

                return false;
            }

            return vccqps();
        }

        /// <summary>
        /// True when the signature matches and the stored gcdvho does not equal the descriptor
        /// hash.
        /// </summary>
        public bool vccqps()
        {
            return VerifySignature() && IsHashDifferent();
        }

        private bool IsHashDifferent()
        {
            string descriptor = BuildKeyDescriptor();

            string hash = fhawno.obciwe(descriptor);

            return oypbsb.gcdvho != hash;
        }

        /// <summary>
        /// Builds a payload from the record fields, the reversed serial and the gcdvht segments
        /// after the first. It then appends keyId encoded with the gcdvhm-selected yhlgwj entry,
        /// hashes the whole and compares the result to gcdvhq.
        /// </summary>
        private bool VerifyChecksum()
        {
            string payload = string.Concat(new[]
            {
                oypbsb.gcdvhm,
                fhawrc.mftaas(6088),
                oypbsb.gcdvhn,
                fhawrc.mftaas(6088),
                oypbsb.gcdvho,
                fhawrc.mftaas(6088),
                GetReversedSerial(),
                fhawrc.mftaas(6090),
                oypbsb.gcdvhr,
                fhawrc.mftaas(6088),
                oypbsb.gcdvhs,
                fhawrc.mftaas(6088),
                JoinAfterFirst(oypbsb.gcdvht, (char)fhawrd.mftaav(64))
            });

            string encodedId = fhawno.obciwg(keyId.ToString(fhawrc.mftaas(5942)), fhawnh.yhlgwj[oypbsb.gcdvhm]);
            string checksum = fhawno.obciwe(payload + encodedId);

            return oypbsb.gcdvhq == checksum;
        }

        /// <summary>
        /// Derives a type string from the descriptor hash and the gcdvhm-selected entry, then
        /// compares it to license.Type with an ordinal string comparison.
        /// </summary>
        private bool VerifyLicenseType(fhawpe product, out string message)
        {
            string descriptor = BuildKeyDescriptor();
            string hash = fhawno.obciwe(descriptor);
            string licenseType = fhawno.obciwh(hash, fhawnh.yhlgwj[oypbsb.gcdvhm]);

            if (licenseType != license.Type)
            {
                string errorMessage = fhawrc.mftaas(5930);
                message = fhawnn.tuwotc(product, errorMessage);
                return false;
            }

            message = null;
            return true;
        }

        /// <summary>
        /// The payload includes gcdvhq, so changing the checksum also breaks the signature. The
        /// computed value is compared only with the first segment of gcdvht.
        /// </summary>
        private bool VerifySignature()
        {
            string payload = string.Concat(new[]
            {
                oypbsb.gcdvhm,
                fhawrc.mftaas(6002),
                oypbsb.gcdvhn,
                fhawrc.mftaas(6002),
                oypbsb.gcdvho,
                fhawrc.mftaas(6002),
                GetReversedSerial(),
                fhawrc.mftaas(6002),
                oypbsb.gcdvhq,
                fhawrc.mftaas(6002),
                oypbsb.gcdvhr,
                fhawrc.mftaas(6002),
                oypbsb.gcdvhs
            });

            string signature = fhawno.obciwi(payload, fhawnh.yhlgwj[oypbsb.gcdvhm]);

            return signature == oypbsb.gcdvht.Split((char)fhawrd.mftaav(64))[0];
        }

        /// <summary>
        /// Fails if the license has no expiry, if the license expiry and the key expiry differ by
        /// more than the tolerance in either direction, or if gcdvht fails fhawnv.dsbtiw. Math.Abs
        /// means being early or late by the same number of days is treated the same.
        /// </summary>
        private bool VerifyExpiry(fhawpe product, out string message)
        {
            if (!license.ExpireDate.HasValue)
            {
                message = fhawnn.tuwotc(product, fhawrc.mftaas(5974));
                Logger.Log(message, ConsoleColor.DarkYellow);
                return false;
            }

            TimeSpan difference = license.ExpireDate.Value - keyExpiryDate;
            if (Math.Abs(difference.TotalDays) > fhawrd.mftaay(3))
            {
                message = fhawnn.tuwotc(product, fhawrc.mftaas(5822));
                Logger.Log(message, ConsoleColor.DarkYellow);
                return false;
            }

            if (!fhawnv.dsbtiw(oypbsb.gcdvht, fhawrc.mftaas(5766), StringComparison.InvariantCulture))
            {
                string errorMessage = fhawrc.mftaas(5772);

                message = fhawnn.tuwotc(product, errorMessage);
                Logger.Log(message, ConsoleColor.DarkYellow);
                return false;
            }

            message = null;
            return true;
        }

        /// <summary>
        /// The renewal date gcdvhu must lie within the same day tolerance of keyExpiryDate, before
        /// or after it.
        /// </summary>
        private bool VerifyRenewalDate(fhawpe product, out string message)
        {
            TimeSpan difference = oypbsb.gcdvhu - keyExpiryDate;

            if (Math.Abs(difference.TotalDays) > fhawrd.mftaay(3))
            {
                message = fhawnn.tuwotc(product, fhawrc.mftaas(5676));
                Logger.Log(message, ConsoleColor.DarkYellow);
                return false;
            }

            message = null;
            return true;
        }

        /// <summary>
        /// A non-numeric license.Id makes int.Parse throw. vccqpl turns that into a failure, while
        /// vccqpn lets it propagate.
        /// </summary>
        private bool VerifyId(fhawpe product, out string message)
        {
            int licenseId = int.Parse(license.Id);

            if (licenseId != keyId)
            {
                message = fhawnn.tuwotc(product, fhawrc.mftaas(5740));
                Logger.Log(message, ConsoleColor.DarkYellow);
                return false;
            }

            message = null;
            return true;
        }

        /// <summary>
        /// Only calendar dates are compared. A build on the key's expiry day fails even if its time
        /// is earlier than the expiry time.
        /// </summary>
        private bool VerifyBuildDate(DateTime buildDate, fhawpe product, out string message)
        {
            if (buildDate.Date >= keyExpiryDate.Date)
            {
                string errorMessage = string.Concat(new[]
                {
                    oypbsb.gcdvhl.xwlbfq,
                    fhawrc.mftaas(5558),
                    string.Format(fhawrc.mftaas(5509), oypbsb.gcdvhk, keyExpiryDate),
                    fhawrc.mftaas(5585),
                    oypbsb.gcdvhl.xwlbfq,
                    fhawrc.mftaas(5395),
                    oypbsb.gcdvhl.xwlbft,
                    fhawrc.mftaas(5379)
                });

                // Only a fixed text is logged; the detailed message goes back to the caller.
                Logger.Log(fhawrc.mftaas(5298), ConsoleColor.DarkYellow);
                message = fhawnn.tuwotc(product, errorMessage);
                return false;
            }

            message = null;
            return true;
        }

        /// <summary>
        /// Any validation error is logged with gcdvhk and rethrown as LicensingException, which
        /// stops construction.
        /// </summary>
        private StringLicense ValidateLicense()
        {
            try
            {
                SerialManager serialManager = CreateSerialManager();

                StringLicense validatedLicense = serialManager.Validate(oypbsb.gcdvhp, (Type)null, null);

                return validatedLicense;
            }
            catch (Exception ex)
            {
                string errorMessage =
                fhawrc.mftaas(5375) +
                ex.Message +
                fhawrc.mftaas(5357) +
                oypbsb.gcdvhk +
                fhawrc.mftaas(5172);

                Logger.Log(errorMessage, ConsoleColor.DarkYellow);

                throw new LicensingException(errorMessage);
            }
        }

        private SerialManager CreateSerialManager()
        {
            // The record's gcdvhm selects the public key here and the yhlgwj entries elsewhere, so
            // one field ties all the key material together.
            SerialManager serialManager = new SerialManager { PublicKey = fhawnh.yhlgwk[oypbsb.gcdvhm] };
            return serialManager;
        }

        /// <summary>
        /// Keeps the last three segments in their original order; for segments a, b, c, d, e the
        /// result is c, d, e. With fewer than three segments, all of them are kept.
        /// </summary>
        private static string GetKeyTail(string key)
        {
            var parts = key.Split((char)fhawrd.mftaav(64));
            return string.Join(fhawrc.mftaas(5171), parts.Reverse().Take(3).Reverse().ToArray());
        }

        private static DateTime ParseKeyDate(string value)
        {
            try
            {
                string encoded = value.StartsWith(fhawnt.ylkrkb, StringComparison.InvariantCulture) ? value.Substring(2) : value.Substring(1);

                DateTime baseDate = DateTime.ParseExact(fhawrc.mftaas(5141), fhawrc.mftaas(5150), CultureInfo.InvariantCulture);
                double days = BitConverter.ToDouble(fhawnl.jgbxsq(encoded), 0);

                return baseDate.AddDays(days);
            }
            catch (Exception ex)
            {
                string errorMessage =
                    fhawrc.mftaas(5123) +
                    ex.Message +
                    fhawrc.mftaas(5233) +
                    value +
                    fhawrc.mftaas(5208);

                Logger.Log(errorMessage, ConsoleColor.DarkYellow);

                throw new LicensingException(errorMessage);
            }
        }

        /// <summary>
        /// Picks one character from the gcdvhm-selected entry at index keyId % 4; keyId 10 gives
        /// index 2. The date uses the invariant culture so the hash does not change with the
        /// machine's locale.
        /// </summary>
        private string BuildKeyDescriptor()
        {
            var descriptor = string.Concat(new[]
            {
                string.Format(fhawrc.mftaas(3007), fhawnh.yhlgwj[oypbsb.gcdvhm][keyId % 4]),
                string.Format(fhawrc.mftaas(3003), keyId),
                fhawrc.mftaas(2982),
                oypbsb.gcdvhn,
                fhawrc.mftaas(2982),
                oypbsb.gcdvhs,
                fhawrc.mftaas(2982),
                oypbsb.gcdvhr,
                fhawrc.mftaas(2982),
                keyExpiryDate.ToString(fhawrc.mftaas(2976), CultureInfo.InvariantCulture)
            });

            return descriptor;
        }

        /// <summary>
        /// Drops the first segment and rejoins the rest; A, B, C gives B and C joined with the
        /// formatted joiner. A value with no separator gives an empty string.
        /// </summary>
        private static string JoinAfterFirst(string value, char separator)
        {
            var joiner = string.Format(fhawrc.mftaas(2973), separator);
            var remainingParts = value
                .Split(separator)
                .Skip(1)
                .ToArray();

            return string.Join(joiner, remainingParts);
        }

        /// <summary>
        /// Reverses the serial character by character; both the signature and checksum payloads use
        /// this reversed form.
        /// </summary>
        private string GetReversedSerial()
        {
            string reversed = new string(oypbsb.gcdvhp.Reverse().ToArray());
            return reversed;
        }
    }
}
