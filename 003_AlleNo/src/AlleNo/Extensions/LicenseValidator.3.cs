/*
 * Checks a license record (ffeumh) against a Babel StringLicense read from the same record. The
 * constructor must finish first. It runs ffeulv.xruffc on poxtav, loads the StringLicense with a
 * SerialManager whose public key is chosen by poxtaw, parses licenseId from the last segment of
 * poxtax, and decodes licenseDate from poxtbb. Any failure there throws LicensingException.
 * ValidateLicense and ValidateTypedLicense run a build-date check and then a chain of id, optional
 * type, issue-date and optional expiry checks, turning caught exceptions into messages through
 * ffeumb.xtnoap. IsValidAt and IsLegacyValidAt return only a flag: they run the build-date check,
 * then compare a signature and one of two hashes recomputed from the record's fields.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using Babel.Licensing;
using IronSoftware;
using IronSoftware.Exceptions;

namespace AlleNo.Extensions {
    internal class LicenseValidator {
        /// <summary>
        /// Source of the Id, Type and ExpireDate values that the checks compare with the record;
        /// set once by LoadLicense.
        /// </summary>
        private readonly StringLicense license;
        /// <summary>
        /// Decoded from poxtbb; it is the reference point for the issue-date, expiry and build-date
        /// checks and also goes into the legacy payload.
        /// </summary>
        private readonly DateTime licenseDate;
        /// <summary>
        /// Must equal license.Id; it also salts CheckHash and picks the key character at the start
        /// of the legacy payload.
        /// </summary>
        private readonly int licenseId;
        /// <summary>
        /// Public and writable, so assigning a new record after construction leaves the three
        /// derived fields describing the old one.
        /// </summary>
        public ffeumh licenseData;

        public LicenseValidator(ffeumh data) {
            licenseData = data;
            string error;
            // When xruffc fails without an error text, a fixed message is used instead, so the
            // exception always carries text.
            if (!ffeulv.xruffc(licenseData.poxtav, out error)) {
                string message = error;
                if (message == null) {
                    message = ffeupp.oktnyk(32718);
                }
                throw new LicensingException(message);
            }
            // LoadLicense throws its own LicensingException, so construction stops here before the
            // id and date are parsed.
            license = LoadLicense();
            string keyPart = licenseData.poxtax;
            char[] separators = new char[ffeupq.oktnyn(1)];
            separators[ffeupq.oktnyn(0)] = (char)ffeupq.oktnyn(66);
            // Split on one separator character and keep the last segment; for a key with segments
            // S1, S2, S3 this is S3. If the regex finds nothing, Value is empty and int.Parse
            // throws FormatException, which is not wrapped in LicensingException.
            string lastPart = keyPart.Split(separators).Last();
            licenseId = int.Parse(Regex.Match(lastPart, ffeupp.oktnyk(32534)).Value);
            // DecodeDate wraps all of its failures in LicensingException.
            licenseDate = DecodeDate(licenseData.poxtbb);
        }

        /// <summary>
        /// The build-date check runs only when poxtbg is not set, and it uses the date from
        /// poxtav.odjdbq. Any exception from either check is caught here and turned into an error
        /// text rather than passed on.
        /// </summary>
        public bool ValidateLicense(ffeunr product, out string error) {
            string message = default;
            try {
                if (!licenseData.poxtbg) {
                    if (!CheckBuildDate(licenseData.poxtav.odjdbq.Date, product, out error)) {
                        return ffeupq.oktnyn(0) != 0;
                    }
                }
                if (!CheckLicense(product, out error)) {
                    return ffeupq.oktnyn(0) != 0;
                }
            } catch (Exception ex) {
                // Slots are chosen by ffeupq.oktnyn, so the text order follows those indices, not
                // the order of the assignments; unfilled slots are null and string.Concat treats
                // them as empty.
                if (ex.Message.Contains(ffeupp.oktnyk(32560))) {
                    string keyTail = GetKeyTail(licenseData.poxtbd);
                    string[] parts = new string[ffeupq.oktnyn(32)];
                    parts[ffeupq.oktnyn(0)] = licenseData.poxtav.odjdbr;
                    parts[ffeupq.oktnyn(1)] = ffeupp.oktnyk(32568);
                    parts[ffeupq.oktnyn(5)] = licenseData.poxtav.odjdbr;
                    parts[ffeupq.oktnyn(6)] = ffeupp.oktnyk(32607);
                    parts[ffeupq.oktnyn(7)] = keyTail;
                    parts[ffeupq.oktnyn(8)] = ffeupp.oktnyk(32633);
                    parts[ffeupq.oktnyn(4)] = licenseData.poxtav.odjdbs;
                    parts[ffeupq.oktnyn(17)] = ffeupp.oktnyk(32617);
                    message = string.Concat(parts);
                    // Only the exception message is logged, not the composed text built above.
                    Logger.Log(string.Concat(ffeupp.oktnyk(32477), ex.Message, ffeupp.oktnyk(32490)), (ConsoleColor)ffeupq.oktnyn(4));
                } else {
                    message = string.Concat(ffeupp.oktnyk(32494), ex.Message, ffeupp.oktnyk(32490));
                    Logger.Log(message, (ConsoleColor)ffeupq.oktnyn(4));
                }
                // Both branches pass through ffeumb.xtnoap with the product, so callers always get
                // the product-wrapped text.
                error = ffeumb.xtnoap(product, message);
                return ffeupq.oktnyn(0) != 0;
            }
            error = null;
            return ffeupq.oktnyn(1) != 0;
        }

        /// <summary>
        /// Runs the checks in a fixed order (id, issue date, then expiry only when poxtbf is set)
        /// and returns the first failing check's error; error is null only when all of them pass.
        /// </summary>
        public bool CheckLicense(ffeunr product, out string error) {
            if (!CheckLicenseId(product, out error)) {
                return ffeupq.oktnyn(0) != 0;
            }
            if (!CheckIssueDate(product, out error)) {
                return ffeupq.oktnyn(0) != 0;
            }
            if (licenseData.poxtbf) {
                if (!CheckExpiry(product, out error)) {
                    return ffeupq.oktnyn(0) != 0;
                }
            }
            error = null;
            return ffeupq.oktnyn(1) != 0;
        }

        /// <summary>
        /// Same flow as ValidateLicense with the license-type check added. Only
        /// BabelLicenseException is caught, so other exceptions, such as a FormatException from
        /// CheckLicenseId, reach the caller.
        /// </summary>
        public bool ValidateTypedLicense(ffeunr product, out string error) {
            try {
                if (!licenseData.poxtbg) {
                    if (!CheckBuildDate(licenseData.poxtav.odjdbq.Date, product, out error)) {
                        return ffeupq.oktnyn(0) != 0;
                    }
                }
                if (!CheckTypedLicense(product, out error)) {
                    return ffeupq.oktnyn(0) != 0;
                }
            } catch (BabelLicenseException ex) {
                string message;
                // The marker branch builds a message that includes poxtbe but does not log it. The
                // other branch logs a fixed text without the exception message.
                if (ex.Message.Contains(ffeupp.oktnyk(32359))) {
                    string[] parts = new string[ffeupq.oktnyn(17)];
                    parts[ffeupq.oktnyn(0)] = ffeupp.oktnyk(32367);
                    parts[ffeupq.oktnyn(1)] = licenseData.poxtav.odjdbr;
                    parts[ffeupq.oktnyn(5)] = ffeupp.oktnyk(32145);
                    parts[ffeupq.oktnyn(6)] = string.Format(ffeupp.oktnyk(32142), licenseData.poxtbe);
                    parts[ffeupq.oktnyn(7)] = ffeupp.oktnyk(32181);
                    parts[ffeupq.oktnyn(8)] = licenseData.poxtav.odjdbs;
                    parts[ffeupq.oktnyn(4)] = ffeupp.oktnyk(32190);
                    message = string.Concat(parts);
                } else {
                    message = ffeupp.oktnyk(32248);
                    Logger.Log(message, (ConsoleColor)ffeupq.oktnyn(4));
                }
                error = ffeumb.xtnoap(product, message);
                return ffeupq.oktnyn(0) != 0;
            }
            error = null;
            return ffeupq.oktnyn(1) != 0;
        }

        /// <summary>
        /// Like CheckLicense, but CheckLicenseType runs between the id and issue-date checks.
        /// </summary>
        public bool CheckTypedLicense(ffeunr product, out string error) {
            if (!CheckLicenseId(product, out error)) {
                return ffeupq.oktnyn(0) != 0;
            }
            if (!CheckLicenseType(product, out error)) {
                return ffeupq.oktnyn(0) != 0;
            }
            if (!CheckIssueDate(product, out error)) {
                return ffeupq.oktnyn(0) != 0;
            }
            if (licenseData.poxtbf) {
                if (!CheckExpiry(product, out error)) {
                    return ffeupq.oktnyn(0) != 0;
                }
            }
            error = null;
            return ffeupq.oktnyn(1) != 0;
        }

        /// <summary>
        /// The build date comes from the caller rather than from the record, and the error from
        /// CheckBuildDate is discarded. When poxtbg is set, the date is not checked at all.
        /// </summary>
        public bool IsValidAt(DateTime buildDate, ffeunr product) {
            if (!licenseData.poxtbg) {
                string error;
                if (CheckBuildDate(buildDate, product, out error)) {
                    return IsKeyValid();
                }
                return ffeupq.oktnyn(0) != 0;
            }
            return IsKeyValid();
        }

        /// <summary>
        /// The hash is computed only after the signature matches.
        /// </summary>
        public bool IsKeyValid() {
            if (CheckSignature()) {
                return CheckHash();
            }
            return ffeupq.oktnyn(0) != 0;
        }

        /// <summary>
        /// Mirrors IsValidAt but ends in the legacy hash comparison.
        /// </summary>
        public bool IsLegacyValidAt(DateTime buildDate, ffeunr product) {
            if (!licenseData.poxtbg) {
                string error;
                if (CheckBuildDate(buildDate, product, out error)) {
                    return IsLegacyKeyValid();
                }
                return ffeupq.oktnyn(0) != 0;
            }
            return IsLegacyKeyValid();
        }

        public bool IsLegacyKeyValid() {
            if (CheckSignature()) {
                return CheckLegacyHash();
            }
            return ffeupq.oktnyn(0) != 0;
        }

        /// <summary>
        /// Compares with plain string equality, so it is case-sensitive and ordinal against poxtay.
        /// </summary>
        private bool CheckLegacyHash() {
            string payload = BuildLegacyPayload();
            string hash = ffeumc.gemhiq(payload);
            return licenseData.poxtay == hash;
        }

        /// <summary>
        /// The payload joins poxtaw, poxtax, poxtay, the reversed serial, poxtbb, poxtbc and poxtbd
        /// minus its first segment, with separator texts between them. Slot order comes from
        /// ffeupq.oktnyn. A salt from the formatted licenseId and the key chosen by poxtaw is
        /// appended before hashing, and the result must equal poxtba.
        /// </summary>
        private bool CheckHash() {
            string[] parts = new string[ffeupq.oktnyn(46)];
            parts[ffeupq.oktnyn(0)] = licenseData.poxtaw;
            parts[ffeupq.oktnyn(1)] = ffeupp.oktnyk(32091);
            parts[ffeupq.oktnyn(5)] = licenseData.poxtax;
            parts[ffeupq.oktnyn(6)] = ffeupp.oktnyk(32091);
            parts[ffeupq.oktnyn(7)] = licenseData.poxtay;
            parts[ffeupq.oktnyn(8)] = ffeupp.oktnyk(32091);
            parts[ffeupq.oktnyn(4)] = GetReversedKey();
            parts[ffeupq.oktnyn(17)] = ffeupp.oktnyk(32089);
            parts[ffeupq.oktnyn(32)] = licenseData.poxtbb;
            parts[ffeupq.oktnyn(52)] = ffeupp.oktnyk(32091);
            parts[ffeupq.oktnyn(47)] = licenseData.poxtbc;
            parts[ffeupq.oktnyn(19)] = ffeupp.oktnyk(32091);
            // Drops poxtbd's first segment, which CheckSignature compares separately, and rejoins
            // the rest.
            parts[ffeupq.oktnyn(25)] = JoinTail(licenseData.poxtbd, (char)ffeupq.oktnyn(66));
            string payload = string.Concat(parts);
            int id = licenseId;
            string salt = ffeumc.gemhis(id.ToString(ffeupp.oktnyk(32093)), ffeulv.tpqpte[licenseData.poxtaw]);
            string hash = ffeumc.gemhiq(payload + salt);
            return licenseData.poxtba == hash;
        }

        /// <summary>
        /// The expected type is not stored. It is derived by hashing the legacy payload and passing
        /// the hash and the poxtaw key to ffeumc.gemhit, then compared with license.Type.
        /// </summary>
        private bool CheckLicenseType(ffeunr product, out string error) {
            string payload = BuildLegacyPayload();
            string hash = ffeumc.gemhiq(payload);
            string licenseType = ffeumc.gemhit(hash, ffeulv.tpqpte[licenseData.poxtaw]);
            if (licenseType != license.Type) {
                string message = ffeupp.oktnyk(32120);
                error = ffeumb.xtnoap(product, message);
                return ffeupq.oktnyn(0) != 0;
            }
            error = null;
            return ffeupq.oktnyn(1) != 0;
        }

        /// <summary>
        /// The signed payload includes poxtba, the value CheckHash compares against, so the
        /// signature also covers the hash. The result of gemhiu with the poxtaw key must equal the
        /// first segment of poxtbd.
        /// </summary>
        private bool CheckSignature() {
            string[] parts = new string[ffeupq.oktnyn(46)];
            parts[ffeupq.oktnyn(0)] = licenseData.poxtaw;
            parts[ffeupq.oktnyn(1)] = ffeupp.oktnyk(31872);
            parts[ffeupq.oktnyn(5)] = licenseData.poxtax;
            parts[ffeupq.oktnyn(6)] = ffeupp.oktnyk(31872);
            parts[ffeupq.oktnyn(7)] = licenseData.poxtay;
            parts[ffeupq.oktnyn(8)] = ffeupp.oktnyk(31872);
            parts[ffeupq.oktnyn(4)] = GetReversedKey();
            parts[ffeupq.oktnyn(17)] = ffeupp.oktnyk(31872);
            parts[ffeupq.oktnyn(32)] = licenseData.poxtba;
            parts[ffeupq.oktnyn(52)] = ffeupp.oktnyk(31872);
            parts[ffeupq.oktnyn(47)] = licenseData.poxtbb;
            parts[ffeupq.oktnyn(19)] = ffeupp.oktnyk(31872);
            parts[ffeupq.oktnyn(25)] = licenseData.poxtbc;
            string payload = string.Concat(parts);
            string signature = ffeumc.gemhiu(payload, ffeulv.tpqpte[licenseData.poxtaw]);
            string key = licenseData.poxtbd;
            char[] separators = new char[ffeupq.oktnyn(1)];
            separators[ffeupq.oktnyn(0)] = (char)ffeupq.oktnyn(66);
            return signature == key.Split(separators)[ffeupq.oktnyn(0)];
        }

        /// <summary>
        /// Three conditions must hold in order: ExpireDate must be present, it must lie within
        /// ffeupq.oktnyq(3) days of licenseDate, and poxtbd must pass ffeumj.odmoln with the given
        /// text and comparison.
        /// </summary>
        private bool CheckExpiry(ffeunr product, out string error) {
            DateTime? expireDate = license.ExpireDate;
            if (!expireDate.HasValue) {
                string message = ffeupp.oktnyk(31932);
                error = ffeumb.xtnoap(product, message);
                Logger.Log(error, (ConsoleColor)ffeupq.oktnyn(4));
                return ffeupq.oktnyn(0) != 0;
            }
            expireDate = license.ExpireDate;
            TimeSpan? difference = expireDate - licenseDate;
            TimeSpan span = difference.Value;
            // Math.Abs makes the tolerance apply both ways: an expiry two days before licenseDate
            // gives TotalDays -2, which becomes 2, the same as two days after.
            if (Math.Abs(span.TotalDays) > ffeupq.oktnyq(3)) {
                string message = ffeupp.oktnyk(31940);
                error = ffeumb.xtnoap(product, message);
                Logger.Log(error, (ConsoleColor)ffeupq.oktnyn(4));
                return ffeupq.oktnyn(0) != 0;
            }
            if (!ffeumj.odmoln(licenseData.poxtbd, ffeupp.oktnyk(31980), (StringComparison)ffeupq.oktnyn(5))) {
                string message = ffeupp.oktnyk(31766);
                error = ffeumb.xtnoap(product, message);
                Logger.Log(error, (ConsoleColor)ffeupq.oktnyn(4));
                return ffeupq.oktnyn(0) != 0;
            }
            error = null;
            return ffeupq.oktnyn(1) != 0;
        }

        private bool CheckIssueDate(ffeunr product, out string error) {
            // TotalDays keeps fractions, so time of day counts; poxtbe may be earlier or later
            // than licenseDate by up to the same tolerance.
            TimeSpan span = licenseData.poxtbe - licenseDate;
            if (Math.Abs(span.TotalDays) > ffeupq.oktnyq(3)) {
                string message = ffeupp.oktnyk(31857);
                error = ffeumb.xtnoap(product, message);
                Logger.Log(error, (ConsoleColor)ffeupq.oktnyn(4));
                return ffeupq.oktnyn(0) != 0;
            }
            error = null;
            return ffeupq.oktnyn(1) != 0;
        }

        private bool CheckLicenseId(ffeunr product, out string error) {
            // A non-numeric license.Id makes int.Parse throw. ValidateLicense's general catch
            // handles this, but ValidateTypedLicense's Babel-only catch does not.
            int id = int.Parse(license.Id);
            if (id != licenseId) {
                string message = ffeupp.oktnyk(25497);
                error = ffeumb.xtnoap(product, message);
                Logger.Log(error, (ConsoleColor)ffeupq.oktnyn(4));
                return ffeupq.oktnyn(0) != 0;
            }
            error = null;
            return ffeupq.oktnyn(1) != 0;
        }

        private bool CheckBuildDate(DateTime buildDate, ffeunr product, out string error) {
            // Only calendar days are compared, and a build on or after licenseDate's day fails.
            // For a license dated day D at any hour, a build on D fails and a build on D-1 passes.
            DateTime date = buildDate.Date;
            DateTime limit = licenseDate;
            if (date >= limit.Date) {
                string[] parts = new string[ffeupq.oktnyn(32)];
                parts[ffeupq.oktnyn(0)] = licenseData.poxtav.odjdbr;
                parts[ffeupq.oktnyn(1)] = ffeupp.oktnyk(25567);
                parts[ffeupq.oktnyn(5)] = string.Format(ffeupp.oktnyk(25595), licenseData.poxtau, licenseDate);
                parts[ffeupq.oktnyn(6)] = ffeupp.oktnyk(25350);
                parts[ffeupq.oktnyn(7)] = licenseData.poxtav.odjdbr;
                parts[ffeupq.oktnyn(8)] = ffeupp.oktnyk(25412);
                parts[ffeupq.oktnyn(4)] = licenseData.poxtav.odjdbu;
                parts[ffeupq.oktnyn(17)] = ffeupp.oktnyk(25460);
                string message = string.Concat(parts);
                // The log gets a fixed text; the detailed message goes only to error.
                Logger.Log(ffeupp.oktnyk(25259), (ConsoleColor)ffeupq.oktnyn(4));
                error = ffeumb.xtnoap(product, message);
                return ffeupq.oktnyn(0) != 0;
            }
            error = null;
            return ffeupq.oktnyn(1) != 0;
        }

        /// <summary>
        /// On any validation failure, the message combines ex.Message and poxtau, and the original
        /// exception is not kept as the inner exception.
        /// </summary>
        private StringLicense LoadLicense() {
            StringLicense result;
            try {
                SerialManager manager = CreateSerialManager();
                result = manager.Validate(licenseData.poxtaz, null, null);
            } catch (Exception ex) {
                string[] parts = new string[ffeupq.oktnyn(8)];
                parts[ffeupq.oktnyn(0)] = ffeupp.oktnyk(25321);
                parts[ffeupq.oktnyn(1)] = ex.Message;
                parts[ffeupq.oktnyn(5)] = ffeupp.oktnyk(25115);
                parts[ffeupq.oktnyn(6)] = licenseData.poxtau;
                parts[ffeupq.oktnyn(7)] = ffeupp.oktnyk(25122);
                string message = string.Concat(parts);
                Logger.Log(message, (ConsoleColor)ffeupq.oktnyn(4));
                throw new LicensingException(message);
            }
            return result;
        }

        private SerialManager CreateSerialManager() {
            // poxtaw selects the public key from ffeulv.tpqptf, just as it selects the hashing key
            // from tpqpte elsewhere, so both must hold an entry for it.
            SerialManager manager = new SerialManager{PublicKey = ffeulv.tpqptf[licenseData.poxtaw]};
            return manager;
        }

        /// <summary>
        /// Reverse, Take, Reverse keeps the last segments in their original order; if there are
        /// fewer segments than the count, all of them are kept.
        /// </summary>
        private static string GetKeyTail(string key) {
            string value = key;
            char[] separators = new char[ffeupq.oktnyn(1)];
            separators[ffeupq.oktnyn(0)] = (char)ffeupq.oktnyn(66);
            string[] parts = value.Split(separators);
            return string.Join(ffeupp.oktnyk(25181), parts.Reverse().Take(ffeupq.oktnyn(6)).Reverse().ToArray());
        }

        /// <summary>
        /// The length of the dropped prefix depends on whether the text starts with ffeumh.hfuhci.
        /// The rest is decoded by ffeulz.ejodcj into bytes read as a double count of days, added to
        /// a fixed origin. Fractional days carry a time of day, and any failure, null input
        /// included, becomes a LicensingException.
        /// </summary>
        private static DateTime DecodeDate(string encoded) {
            DateTime result;
            try {
                string value = encoded.StartsWith(ffeumh.hfuhci, (StringComparison)ffeupq.oktnyn(5)) ? encoded.Substring(ffeupq.oktnyn(5)) : encoded.Substring(ffeupq.oktnyn(1));
                // BitConverter reads in machine byte order and throws if fewer than eight bytes
                // remain from the offset.
                double days = BitConverter.ToDouble(ffeulz.ejodcj(value), ffeupq.oktnyn(0));
                DateTime origin = DateTime.ParseExact(ffeupp.oktnyk(25155), ffeupp.oktnyk(25160), CultureInfo.InvariantCulture);
                DateTime date = origin.AddDays(days);
                result = date;
            } catch (Exception ex) {
                string[] parts = new string[ffeupq.oktnyn(8)];
                parts[ffeupq.oktnyn(0)] = ffeupp.oktnyk(25205);
                parts[ffeupq.oktnyn(1)] = ex.Message;
                parts[ffeupq.oktnyn(5)] = ffeupp.oktnyk(25191);
                parts[ffeupq.oktnyn(6)] = encoded;
                parts[ffeupq.oktnyn(7)] = ffeupp.oktnyk(24974);
                string message = string.Concat(parts);
                Logger.Log(message, (ConsoleColor)ffeupq.oktnyn(4));
                throw new LicensingException(message);
            }
            return result;
        }

        /// <summary>
        /// Slot order again comes from ffeupq.oktnyn. The pieces are a character of the poxtaw key
        /// picked by licenseId modulo a constant, the formatted id, poxtax, poxtbc, poxtbb and
        /// licenseDate formatted with the invariant culture, so the text does not depend on the
        /// machine's culture.
        /// </summary>
        private string BuildLegacyPayload() {
            string[] parts = new string[ffeupq.oktnyn(47)];
            parts[ffeupq.oktnyn(0)] = string.Format(ffeupp.oktnyk(25001), ffeulv.tpqpte[licenseData.poxtaw][licenseId % ffeupq.oktnyn(7)]);
            parts[ffeupq.oktnyn(1)] = string.Format(ffeupp.oktnyk(25046), licenseId);
            parts[ffeupq.oktnyn(5)] = ffeupp.oktnyk(25049);
            parts[ffeupq.oktnyn(6)] = licenseData.poxtax;
            parts[ffeupq.oktnyn(7)] = ffeupp.oktnyk(25049);
            parts[ffeupq.oktnyn(8)] = licenseData.poxtbc;
            parts[ffeupq.oktnyn(4)] = ffeupp.oktnyk(25049);
            parts[ffeupq.oktnyn(17)] = licenseData.poxtbb;
            parts[ffeupq.oktnyn(32)] = ffeupp.oktnyk(25049);
            DateTime date = licenseDate;
            parts[ffeupq.oktnyn(52)] = date.ToString(ffeupp.oktnyk(25053), CultureInfo.InvariantCulture);
            return string.Concat(parts);
        }

        /// <summary>
        /// For segments S1, S2, S3 this returns S2 and S3 joined with the formatted joiner. A value
        /// with no separator yields an empty string.
        /// </summary>
        private static string JoinTail(string value, char separator) {
            string joiner = string.Format(ffeupp.oktnyk(25081), separator);
            char[] separators = new char[ffeupq.oktnyn(1)];
            separators[ffeupq.oktnyn(0)] = separator;
            return string.Join(joiner, value.Split(separators).Skip(ffeupq.oktnyn(1)).ToArray());
        }

        /// <summary>
        /// Reverses poxtaz one UTF-16 unit at a time, so "abc" becomes "cba".
        /// </summary>
        private string GetReversedKey() {
            return new string(licenseData.poxtaz.Reverse().ToArray());
        }
    }
}
