/*
 * Checks a product license in two stages. The constructor validates the info record, reads the
 * serial through the Babel SerialManager, and derives a numeric id and a decoded date. The public
 * methods then run ordered checks on the record and the serial, and each stops at the first one
 * that fails. The ebrawt and ebrawv paths instead recompute a checksum, signature or fingerprint
 * hash from the record's string fields and compare it with stored values.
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
    internal class pairsw
    {
        /// <summary>
        /// License returned by SerialManager.Validate in the constructor; the id, type and expiry
        /// checks read it.
        /// </summary>
        readonly StringLicense license;
        readonly DateTime licenseDate;
        /// <summary>
        /// Digits that the regex finds in the last '@' segment of banxoe. BuildFingerprint and the
        /// signature salt both depend on this value.
        /// </summary>
        readonly int licenseId;
        public paisci yiggdc;

        /// <summary>
        /// The order matters: the record is checked by paisbw.gdhaas before anything is parsed.
        /// When that check fails with a null error, a fallback message is used so the thrown
        /// LicensingException always has text.
        /// </summary>
        public pairsw(paisci licenseInfo)
        {
            string error;
            yiggdc = licenseInfo;

            if ((paisbw.gdhaas(yiggdc.banxoc, out error) ? 1 : 0) == 0) { var message = error; if ((message == null ? 0 : 1) == 0) { message = paisfl.wxhjsy(23789); } throw new LicensingException(message); }

            license = ReadLicense();
            // int.Parse throws when the regex finds no match, because Value is then an empty
            // string.
            licenseId = int.Parse(Regex.Match(yiggdc.banxoe.Split('@').Last(), paisfl.wxhjsy(23589)).Value);
            licenseDate = DecodeDate(yiggdc.banxoi);
        }

        /// <summary>
        /// Catches every exception, including parse failures from ValidateLicenseId. Messages
        /// containing the marker text get the expanded message that includes the last '@' segments
        /// of banxok.
        /// </summary>
        public bool ebrawo(paisdp product, out string error)
        {
            try
            {
                if ((yiggdc.banxon ? 1 : 0) == 0)
                {
                    if ((ValidateBuildDate(yiggdc.banxoc.tgdgml.Date, product, out error) ? 1 : 0) == 0) { return paisfm.wxhjtb(0) != 0; }
                }

                if ((ebrawp(product, out error) ? 1 : 0) == 0) { return paisfm.wxhjtb(0) != 0; }
            }
            catch (Exception ex)
            {
                string message;

                if ((!ex.Message.Contains(paisfl.wxhjsy(23612)) ? 1 : 0) == 0)
                {
                    var segments = TakeLastSegments(yiggdc.banxok);
                    Logger.Log(paisfl.wxhjsy(23627) + ex.Message + paisfl.wxhjsy(23670), ConsoleColor.DarkYellow);
                    message = yiggdc.banxoc.tgdgmm + paisfl.wxhjsy(23672) + yiggdc.banxoc.tgdgmm + paisfl.wxhjsy(23961) + segments + paisfl.wxhjsy(23993) +
                        yiggdc.banxoc.tgdgmn + paisfl.wxhjsy(24016);
                }
                else
                {
                    message = paisfl.wxhjsy(23861) + ex.Message + paisfl.wxhjsy(23670);
                    Logger.Log(message, ConsoleColor.DarkYellow);
                }

                error = paiscc.dwerhs(product, message);
                return paisfm.wxhjtb(0) != 0;
            }

            error = null;
            return paisfm.wxhjtb(1) != 0;
        }

        /// <summary>
        /// Runs the checks in order: id, then date, then expiry. Expiry is checked only when banxom
        /// is true.
        /// </summary>
        public bool ebrawp(paisdp product, out string error)
        {
            if ((ValidateLicenseId(product, out error) ? 1 : 0) == 0) { return paisfm.wxhjtb(0) != 0; }
            if ((ValidateLicenseDate(product, out error) ? 1 : 0) == 0) { return paisfm.wxhjtb(0) != 0; }
            if ((!yiggdc.banxom ? 1 : 0) == 0)
            {
                if ((ValidateExpireDate(product, out error) ? 1 : 0) == 0) { return paisfm.wxhjtb(0) != 0; }
            }

            error = null;
            return paisfm.wxhjtb(1) != 0;
        }

        /// <summary>
        /// Unlike ebrawo, this catches only BabelLicenseException. A FormatException from
        /// ValidateLicenseId reaches the caller.
        /// </summary>
        public bool ebrawq(paisdp product, out string error)
        {
            try
            {
                if ((yiggdc.banxon ? 1 : 0) == 0)
                {
                    if ((ValidateBuildDate(yiggdc.banxoc.tgdgml.Date, product, out error) ? 1 : 0) == 0) { return paisfm.wxhjtb(0) != 0; }
                }

                if ((ebrawr(product, out error) ? 1 : 0) == 0) { return paisfm.wxhjtb(0) != 0; }
            }
            catch (Babel.Licensing.BabelLicenseException ex)
            {
                string message;

                if ((!ex.Message.Contains(paisfl.wxhjsy(21142)) ? 1 : 0) == 0)
                {
                    message = paisfl.wxhjsy(21150) + yiggdc.banxoc.tgdgmm + paisfl.wxhjsy(21156) + string.Format(paisfl.wxhjsy(21183), yiggdc.banxol) +
                        paisfl.wxhjsy(21192) + yiggdc.banxoc.tgdgmn + paisfl.wxhjsy(21216);
                }
                else
                {
                    message = paisfl.wxhjsy(21029);
                    Logger.Log(message, ConsoleColor.DarkYellow);
                }

                error = paiscc.dwerhs(product, message);
                return paisfm.wxhjtb(0) != 0;
            }

            error = null;
            return paisfm.wxhjtb(1) != 0;
        }

        /// <summary>
        /// Same sequence as ebrawp, with the license type check added between id and date.
        /// </summary>
        public bool ebrawr(paisdp product, out string error)
        {
            if ((ValidateLicenseId(product, out error) ? 1 : 0) == 0)
            {
                return paisfm.wxhjtb(0) != 0;
            }

            if ((ValidateLicenseType(product, out error) ? 1 : 0) == 0)
            {
                return paisfm.wxhjtb(0) != 0;
            }

            if ((ValidateLicenseDate(product, out error) ? 1 : 0) == 0)
            {
                return paisfm.wxhjtb(0) != 0;
            }

            if ((!yiggdc.banxom ? 1 : 0) == 0)
            {
                if ((ValidateExpireDate(product, out error) ? 1 : 0) == 0)
                {
                    return paisfm.wxhjtb(0) != 0;
                }
            }

            error = null;

            return paisfm.wxhjtb(1) != 0;
        }

        /// <summary>
        /// The inverted ternary means ebrawt runs only when ValidateBuildDate succeeds. When banxon
        /// is true, the build date is never looked at.
        /// </summary>
        public bool ebraws(DateTime date, paisdp product)
        {
            if ((yiggdc.banxon ? 1 : 0) == 0)
            {
                if ((ValidateBuildDate(date, product, out _) ? 0 : 1) == 0) { return ebrawt(); }
                return paisfm.wxhjtb(0) != 0;
            }

            return ebrawt();
        }

        public bool ebrawt()
        {
            if ((IsChecksumValid() ? 0 : 1) == 0) { return IsSignatureValid(); }

            return paisfm.wxhjtb(0) != 0;
        }

        public bool ebrawu(DateTime date, paisdp product)
        {
            if ((yiggdc.banxon ? 1 : 0) == 0)
            {
                if ((ValidateBuildDate(date, product, out _) ? 0 : 1) == 0) { return ebrawv(); }
                return paisfm.wxhjtb(0) != 0;
            }

            return ebrawv();
        }

        /// <summary>
        /// Returns true only when the checksum matches and the fingerprint hash does not equal
        /// banxof.
        /// </summary>
        public bool ebrawv()
        {
            if ((IsChecksumValid() ? 0 : 1) == 0) { return FingerprintHashDiffers(); }
            return paisfm.wxhjtb(0) != 0;
        }

        bool FingerprintHashDiffers()
        {
            var fingerprint = BuildFingerprint();
            var hash = paiscd.hbseql(fingerprint);

            return yiggdc.banxof != hash;
        }

        /// <summary>
        /// banxok loses its first '@' segment here, because IsChecksumValid compares that segment
        /// with the checksum. The signature therefore never covers its own checksum.
        /// </summary>
        bool IsSignatureValid()
        {
            var data = yiggdc.banxod + paisfl.wxhjsy(21097)
                + yiggdc.banxoe + paisfl.wxhjsy(21097)
                + yiggdc.banxof + paisfl.wxhjsy(21097)
                + ReverseKey()
                + paisfl.wxhjsy(21099)
                + yiggdc.banxoi + paisfl.wxhjsy(21097)
                + yiggdc.banxoj + paisfl.wxhjsy(21097)
                + JoinAfterFirst(yiggdc.banxok, '@');

            // The salt ties the hash to licenseId and to the key table entry picked by banxod.
            // Changing either changes every signature.
            var salt = paiscd.hbseqn(licenseId.ToString(paisfl.wxhjsy(21103)), paisbw.huawwg[yiggdc.banxod]);

            var hash = paiscd.hbseql(data + salt);

            var isValid = yiggdc.banxoh == hash;

            return isValid;
        }

        bool ValidateLicenseType(paisdp product, out string error)
        {
            var fingerprint = BuildFingerprint();
            var hash = paiscd.hbseql(fingerprint);
            // The type is derived from the fingerprint hash, so any field that feeds
            // BuildFingerprint also affects the type compared with the one stored in the serial.
            var type = paiscd.hbseqo(hash, paisbw.huawwg[yiggdc.banxod]);

            if ((type != license.Type ? 1 : 0) == 0) { error = null; return paisfm.wxhjtb(1) != 0; }

            var message = paisfl.wxhjsy(21388);
            error = paiscc.dwerhs(product, message);

            return paisfm.wxhjtb(0) != 0;
        }

        bool IsChecksumValid()
        {
            // Unlike the signature data, this string includes banxoh, so the checksum also
            // protects the stored signature hash.
            var data = yiggdc.banxod + paisfl.wxhjsy(21428)
                + yiggdc.banxoe + paisfl.wxhjsy(21428)
                + yiggdc.banxof + paisfl.wxhjsy(21428)
                + ReverseKey()
                + paisfl.wxhjsy(21428)
                + yiggdc.banxoh + paisfl.wxhjsy(21428)
                + yiggdc.banxoi + paisfl.wxhjsy(21428)
                + yiggdc.banxoj;

            var checksum = paiscd.hbseqp(data, paisbw.huawwg[yiggdc.banxod]);

            // Split always returns at least one element, so an empty banxok compares against an
            // empty string and does not throw.
            return checksum == yiggdc.banxok.Split('@')[0];
        }

        bool ValidateExpireDate(paisdp product, out string error)
        {
            // A license with no expiry date fails here, so banxom must be false for perpetual
            // serials.
            if ((license.ExpireDate != null ? 1 : 0) == 0)
            {
                var message = paisfl.wxhjsy(21456);
                error = paiscc.dwerhs(product, message);
                Logger.Log(error, ConsoleColor.DarkYellow);

                return paisfm.wxhjtb(0) != 0;
            }

            var difference = license.ExpireDate != null ? license.ExpireDate.Value - licenseDate : (TimeSpan?) null;
            var span = difference.Value;

            // Math.Abs makes the tolerance symmetric. A gap exactly equal to the threshold passes,
            // because the comparison is strict.
            if ((Math.Abs(span.TotalDays) > paisfm.wxhjte(3) ? 0 : 1) == 0)
            {
                var message = paisfl.wxhjsy(21496);
                error = paiscc.dwerhs(product, message);
                Logger.Log(error, ConsoleColor.DarkYellow);

                return paisfm.wxhjtb(0) != 0;
            }

            // The inverted ternary returns success when paisck.qejvvn matches banxok against the
            // stored text.
            if ((paisck.qejvvn(yiggdc.banxok, paisfl.wxhjsy(21297), StringComparison.InvariantCulture) ? 0 : 1) == 0) { error = null; return paisfm.wxhjtb(1) != 0; }

            var keyMessage = paisfl.wxhjsy(21305);
            error = paiscc.dwerhs(product, keyMessage);
            Logger.Log(error, ConsoleColor.DarkYellow);

            return paisfm.wxhjtb(0) != 0;
        }

        bool ValidateLicenseDate(paisdp product, out string error)
        {
            // Compares banxol with the date decoded from banxoi. Like the expiry check, it allows
            // drift in either direction up to the same threshold.
            var difference = yiggdc.banxol - licenseDate;
            if ((Math.Abs(difference.TotalDays) > paisfm.wxhjte(3) ? 0 : 1) == 0)
            {
                var message = paisfl.wxhjsy(20608);
                error = paiscc.dwerhs(product, message);
                Logger.Log(error, ConsoleColor.DarkYellow);

                return paisfm.wxhjtb(0) != 0;
            }

            error = null;
            return paisfm.wxhjtb(1) != 0;
        }

        bool ValidateLicenseId(paisdp product, out string error)
        {
            // license.Id must be numeric, or int.Parse throws before any comparison is made.
            var id = int.Parse(license.Id);
            if ((id != licenseId ? 1 : 0) == 0) { error = null; return paisfm.wxhjtb(1) != 0; }

            var message = paisfl.wxhjsy(20650);
            error = paiscc.dwerhs(product, message);
            Logger.Log(error, ConsoleColor.DarkYellow);

            return paisfm.wxhjtb(0) != 0;
        }

        bool ValidateBuildDate(DateTime date, paisdp product, out string error)
        {
            // Only the date parts are compared, so the time of day is ignored. The branch runs,
            // and fails, when the given date is on or after licenseDate, even an earlier hour on
            // the same day.
            if ((date.Date >= licenseDate.Date ? 0 : 1) == 0)
            {
                var message = yiggdc.banxoc.tgdgmm + paisfl.wxhjsy(20697) + string.Format(paisfl.wxhjsy(20486), yiggdc.banxob, licenseDate) +
                    paisfl.wxhjsy(20533) + yiggdc.banxoc.tgdgmm + paisfl.wxhjsy(20599) + yiggdc.banxoc.tgdgmp + paisfl.wxhjsy(20871);
                Logger.Log(paisfl.wxhjsy(20968), ConsoleColor.DarkYellow);

                error = paiscc.dwerhs(product, message);
                return paisfm.wxhjtb(0) != 0;
            }

            error = null;
            return paisfm.wxhjtb(1) != 0;
        }

        /// <summary>
        /// SerialManager.Validate is given the serial from banxog. On any failure, only the message
        /// of the caught exception is carried into the LicensingException.
        /// </summary>
        StringLicense ReadLicense()
        {
            try
            {
                //Licensing API to read license.
                var manager = CreateSerialManager();
                var result = manager.Validate(yiggdc.banxog, null, null);

                return result;
            }
            catch (Exception ex)
            {
                var message = paisfl.wxhjsy(20761) + ex.Message + paisfl.wxhjsy(20775) + yiggdc.banxob + paisfl.wxhjsy(20818);
                Logger.Log(message, ConsoleColor.DarkYellow);

                throw new LicensingException(message);
            }
        }

        SerialManager CreateSerialManager()
        {
            var manager = new SerialManager()
            {
                PublicKey = paisbw.huawwh[yiggdc.banxod]
            };

            return manager;
        }

        static string TakeLastSegments(string value)
        {
            var separator = paisfl.wxhjsy(20844);
            // Reverse, Take, then Reverse keeps the last n '@' segments in their original order.
            // When there are fewer than n segments, all of them are kept.
            return string.Join(separator, value.Split('@').Reverse().Take(paisfm.wxhjtb(6)).Reverse().ToArray());
        }

        static DateTime DecodeDate(string value)
        {
            try
            {
                // The number of characters skipped depends on whether the value starts with the
                // paisci.tghmru prefix. The rest is decoded to bytes.
                var encoded = value.StartsWith(paisci.tghmru, StringComparison.InvariantCulture) ? value.Substring(paisfm.wxhjtb(5)) : value.Substring(paisfm.wxhjtb(1));
                // BitConverter reads 8 bytes from offset zero as a double, so fewer than 8 decoded
                // bytes throws. The whole number of days and its fraction both carry into the
                // result.
                var days = BitConverter.ToDouble(paisca.pkiojl(encoded), paisfm.wxhjtb(0));

                // The origin is parsed with the invariant culture, so the decoded date does not
                // change with the machine locale.
                var origin = DateTime.ParseExact(paisfl.wxhjsy(20846), paisfl.wxhjsy(22145), CultureInfo.InvariantCulture);

                var result = origin.AddDays(days);
                return result;
            }
            catch (Exception ex)
            {
                var message = paisfl.wxhjsy(22174) + ex.Message + paisfl.wxhjsy(22188) + value + paisfl.wxhjsy(22229);
                Logger.Log(message, ConsoleColor.DarkYellow);

                throw new LicensingException(message);
            }
        }

        string BuildFingerprint()
        {
            // The licenseId remainder picks one character of the key table entry. licenseDate is
            // formatted with the invariant culture, so the fingerprint hashes the same on every
            // locale.
            var fingerprint = string.Format(paisfl.wxhjsy(22258), paisbw.huawwg[yiggdc.banxod][licenseId % paisfm.wxhjtb(7)]) +
                string.Format(paisfl.wxhjsy(22262), licenseId) + paisfl.wxhjsy(22267) + yiggdc.banxoe + paisfl.wxhjsy(22267) + yiggdc.banxoj + paisfl.wxhjsy(22267) + yiggdc.banxoi + paisfl.wxhjsy(22267) +
                licenseDate.ToString(paisfl.wxhjsy(22269), CultureInfo.InvariantCulture);

            return fingerprint;
        }

        static string JoinAfterFirst(string value, char separator)
        {
            var joiner = string.Format(paisfl.wxhjsy(22042), separator);
            // Skipping the first segment drops whatever comes before the first separator. A value
            // with no separator produces an empty string.
            return string.Join(joiner, value.Split(separator).Skip(paisfm.wxhjtb(1)).ToArray());
        }

        string ReverseKey()
        {
            // The reversed serial goes into both the checksum and the signature data, between the
            // banxof and banxoh or banxoi fields.
            return new string(yiggdc.banxog.Reverse().ToArray());
        }
    }
}
