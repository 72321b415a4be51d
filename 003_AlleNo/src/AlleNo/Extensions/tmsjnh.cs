/*
 * Checks a license record (tmsjwt) against a Babel StringLicense and against hashes and signatures
 * built from the record's own fields. The constructor runs tmsjwh.aruysg on rnnmef first. It then
 * validates rnnmej through a SerialManager keyed by rnnmeg, takes an integer id from the last
 * segment of rnnmeh, and decodes licenseDate from rnnmel. Any failure in these steps throws
 * LicensingException. cwphet and cwphev run an optional date-coverage test, then the check chains
 * cwpheu or cwphew, and turn failures into messages via tmsjwn.aomdhn. cwphex and cwphez test a
 * caller-supplied date, then the key signature and hash. All derived state is fixed in the
 * constructor.
 */
using System;
using System.Linq;
using Babel.Licensing;

namespace AlleNo.Extensions {
    internal class tmsjnh {
        /// <summary>
        /// Result of SerialManager.Validate on rnnmej. Its Id, Type and ExpireDate are compared
        /// against values derived from the record.
        /// </summary>
        private readonly Babel.Licensing.StringLicense license;

        /// <summary>
        /// Decoded from rnnmel. It is the reference for the issue-date, expiry and coverage checks,
        /// and the last part of the descriptor.
        /// </summary>
        private readonly DateTime licenseDate;

        /// <summary>
        /// Digits matched in the final segment of rnnmeh. They are compared with license.Id, select
        /// a key-table character in the descriptor and feed the hash suffix.
        /// </summary>
        private readonly int licenseId;

        /// <summary>
        /// Public and writable. Replacing it after construction leaves license, licenseId and
        /// licenseDate derived from the earlier record.
        /// </summary>
        public tmsjwt sdmdcv;

        public tmsjnh(tmsjwt licenseData) {
            this.sdmdcv = licenseData;
            string error;
            // Runs before anything else. On failure it throws either the returned error text or a
            // fallback string, so no license load is attempted.
            if (!tmsjwh.aruysg(this.sdmdcv.rnnmef, out error)) {
                throw new IronSoftware.Exceptions.LicensingException(error ?? tmskab.vsvfkf(31995));
            }

            // LoadLicense turns any Validate failure into LicensingException, so construction
            // stops here on a key that does not validate.
            this.license = this.LoadLicense();
            string after = this.sdmdcv.rnnmeh;
            // If rnnmeh has no separator, Split returns the whole string as its only element, and
            // that becomes the segment.
            string segment = (after.Split((char)tmskac.vsvfki(65))).Last<string>();
            // When the regex finds no match, Value is empty and int.Parse throws FormatException.
            // Too many digits throw OverflowException.
            this.licenseId = int.Parse(System.Text.RegularExpressions.Regex.Match(segment, tmskab.vsvfkf(31939)).Value);
            this.licenseDate = tmsjnh.DecodeDate(this.sdmdcv.rnnmel);
        }

        /// <summary>
        /// Stops at the first failing step and passes on that step's message. The coverage test is
        /// skipped when rnnmeq is set. Every exception type is caught here, unlike cwphev.
        /// </summary>
        public bool cwphet(tmsjyd context, out string message) {
            try {
                if (!this.sdmdcv.rnnmeq) {
                    if (!this.ValidateDateCoverage(this.sdmdcv.rnnmef.tphpfu.Date, context, out message)) {
                        return tmskac.vsvfki(0) != 0;
                    }
                }

                if (!this.cwpheu(context, out message)) {
                    return tmskac.vsvfki(0) != 0;
                }
            } catch (System.Exception exception) {
                string text;
                if (exception.Message.Contains(tmskab.vsvfkf(31943))) {
                    // This branch quotes the trailing segments of rnnmen and values from rnnmef in
                    // the message.
                    string trailing = tmsjnh.GetTrailingSegments(this.sdmdcv.rnnmen);
                    IronSoftware.Logger.Log(tmskab.vsvfkf(31951) + exception.Message + tmskab.vsvfkf(31898), ConsoleColor.DarkYellow);
                    text = this.sdmdcv.rnnmef.tphpfv + tmskab.vsvfkf(31896) + this.sdmdcv.rnnmef.tphpfv + tmskab.vsvfkf(32121) + trailing + tmskab.vsvfkf(32091) + this.sdmdcv.rnnmef.tphpfw + tmskab.vsvfkf(32075);
                } else {
                    text = tmskab.vsvfkf(32255) + exception.Message + tmskab.vsvfkf(31898);
                    IronSoftware.Logger.Log(text, ConsoleColor.DarkYellow);
                }

                // Both branches pass their text through aomdhn with the context to form the
                // outgoing message.
                message = tmsjwn.aomdhn(context, text);
                return tmskac.vsvfki(0) != 0;
            }

            // On success message is null, so callers must not assume it is set.
            message = null;
            return tmskac.vsvfki(1) != 0;
        }

        /// <summary>
        /// Order is id, then issue date, then expiry only when rnnmep is set. Unlike cwphew there
        /// is no license-type check.
        /// </summary>
        public bool cwpheu(tmsjyd context, out string message) {
            if (!this.ValidateLicenseId(context, out message)) {
                return tmskac.vsvfki(0) != 0;
            }

            if (!this.ValidateIssueDate(context, out message)) {
                return tmskac.vsvfki(0) != 0;
            }

            if (this.sdmdcv.rnnmep) {
                if (!this.ValidateExpiry(context, out message)) {
                    return tmskac.vsvfki(0) != 0;
                }
            }

            message = null;
            return tmskac.vsvfki(1) != 0;
        }

        /// <summary>
        /// Same shape as cwphet, but only BabelLicenseException is caught. A FormatException from
        /// ValidateLicenseId's int.Parse, for example, reaches the caller.
        /// </summary>
        public bool cwphev(tmsjyd context, out string message) {
            try {
                if (!this.sdmdcv.rnnmeq) {
                    if (!this.ValidateDateCoverage(this.sdmdcv.rnnmef.tphpfu.Date, context, out message)) {
                        return tmskac.vsvfki(0) != 0;
                    }
                }

                if (!this.cwphew(context, out message)) {
                    return tmskac.vsvfki(0) != 0;
                }
            } catch (BabelLicenseException babelLicenseException) {
                string a;
                if (babelLicenseException.Message.Contains(tmskab.vsvfkf(32202))) {
                    a = tmskab.vsvfkf(32178) + this.sdmdcv.rnnmef.tphpfv + tmskab.vsvfkf(32180) + string.Format(tmskab.vsvfkf(32147), this.sdmdcv.rnnmeo) + tmskab.vsvfkf(32152) + this.sdmdcv.rnnmef.tphpfw + tmskab.vsvfkf(32131);
                } else {
                    a = tmskab.vsvfkf(31325);
                    IronSoftware.Logger.Log(a, ConsoleColor.DarkYellow);
                }

                message = tmsjwn.aomdhn(context, a);
                return tmskac.vsvfki(0) != 0;
            }

            message = null;
            return tmskac.vsvfki(1) != 0;
        }

        /// <summary>
        /// Adds ValidateLicenseType after the id check. The rest matches cwpheu.
        /// </summary>
        public bool cwphew(tmsjyd context, out string message) {
            if (!this.ValidateLicenseId(context, out message)) {
                return tmskac.vsvfki(0) != 0;
            }

            if (!this.ValidateLicenseType(context, out message)) {
                return tmskac.vsvfki(0) != 0;
            }

            if (!this.ValidateIssueDate(context, out message)) {
                return tmskac.vsvfki(0) != 0;
            }

            if (this.sdmdcv.rnnmep) {
                if (!this.ValidateExpiry(context, out message)) {
                    return tmskac.vsvfki(0) != 0;
                }
            }

            message = null;
            return tmskac.vsvfki(1) != 0;
        }

        /// <summary>
        /// With rnnmeq set, the date is ignored and only the key checks run. Otherwise the date
        /// must pass coverage first, and its message is discarded.
        /// </summary>
        public bool cwphex(DateTime date, tmsjyd context) {
            if (!this.sdmdcv.rnnmeq) {
                if (this.ValidateDateCoverage(date, context, out _)) {
                    return this.cwphey();
                }
            } else {
                return this.cwphey();
            }

            return tmskac.vsvfki(0) != 0;
        }

        /// <summary>
        /// The hash is only checked after the signature matches.
        /// </summary>
        public bool cwphey() {
            if (this.VerifyKeySignature()) {
                return this.VerifyKeyHash();
            }

            return tmskac.vsvfki(0) != 0;
        }

        /// <summary>
        /// Same gating as cwphex, ending in cwphfa instead of cwphey.
        /// </summary>
        public bool cwphez(DateTime date, tmsjyd context) {
            if (!this.sdmdcv.rnnmeq) {
                if (this.ValidateDateCoverage(date, context, out _)) {
                    return this.cwphfa();
                }
            } else {
                return this.cwphfa();
            }

            return tmskac.vsvfki(0) != 0;
        }

        public bool cwphfa() {
            if (this.VerifyKeySignature()) {
                return this.DiffersFromStoredHash();
            }

            return tmskac.vsvfki(0) != 0;
        }

        /// <summary>
        /// Returns true when the descriptor hash does not equal rnnmei. This is the opposite
        /// comparison sense to VerifyKeyHash, which tests for equality.
        /// </summary>
        private bool DiffersFromStoredHash() {
            string descriptor = this.BuildLicenseDescriptor();
            string hash = tmsjwo.drslvx(descriptor);
            return this.sdmdcv.rnnmei != hash;
        }

        private bool VerifyKeyHash() {
            // Hash input is g, h, i, the reversed rnnmej, l, m and all of rnnmen except its first
            // segment. The separator before rnnmel differs from the others.
            string value = string.Concat(this.sdmdcv.rnnmeg, tmskab.vsvfkf(31269), this.sdmdcv.rnnmeh, tmskab.vsvfkf(31269), this.sdmdcv.rnnmei, tmskab.vsvfkf(31269), this.ReverseKey(), tmskab.vsvfkf(31275), this.sdmdcv.rnnmel, tmskab.vsvfkf(31269), this.sdmdcv.rnnmem, tmskab.vsvfkf(31269), tmsjnh.JoinAfterFirst(this.sdmdcv.rnnmen, (char)tmskac.vsvfki(65)));
            // Suffix combines the formatted licenseId with the key-table entry for rnnmeg. It is
            // appended before hashing and compared against rnnmek.
            string suffix = tmsjwo.drslvz(this.licenseId.ToString(tmskab.vsvfkf(31279)), tmsjwh.mevdnu[this.sdmdcv.rnnmeg]);
            string hash = tmsjwo.drslvx(value + suffix);
            return this.sdmdcv.rnnmek == hash;
        }

        /// <summary>
        /// Hashes the descriptor and transforms the hash with the rnnmeg key-table entry. The
        /// result must equal license.Type exactly, using ordinal string inequality.
        /// </summary>
        private bool ValidateLicenseType(tmsjyd context, out string message) {
            string value = this.BuildLicenseDescriptor();
            string hash = tmsjwo.drslvx(value);
            string value2 = tmsjwo.drslwa(hash, tmsjwh.mevdnu[this.sdmdcv.rnnmeg]);
            if (value2 != this.license.Type) {
                string text = tmskab.vsvfkf(31277);
                message = tmsjwn.aomdhn(context, text);
                return tmskac.vsvfki(0) != 0;
            }

            message = null;
            return tmskac.vsvfki(1) != 0;
        }

        private bool VerifyKeySignature() {
            // Signs g, h, i, the reversed rnnmej, k, l and m, joined by one repeated separator.
            // The first segment of rnnmen holds the expected value, and VerifyKeyHash uses the
            // remaining segments.
            string a = string.Concat(this.sdmdcv.rnnmeg, tmskab.vsvfkf(31477), this.sdmdcv.rnnmeh, tmskab.vsvfkf(31477), this.sdmdcv.rnnmei, tmskab.vsvfkf(31477), this.ReverseKey(), tmskab.vsvfkf(31477), this.sdmdcv.rnnmek, tmskab.vsvfkf(31477), this.sdmdcv.rnnmel, tmskab.vsvfkf(31477), this.sdmdcv.rnnmem);
            string value = tmsjwo.drslwb(a, tmsjwh.mevdnu[this.sdmdcv.rnnmeg]);
            return value == this.sdmdcv.rnnmen.Split((char)tmskac.vsvfki(65))[tmskac.vsvfki(0)];
        }

        private bool ValidateExpiry(tmsjyd context, out string message) {
            // A license without ExpireDate fails outright when expiry checking is enabled.
            if (!this.license.ExpireDate.HasValue) {
                string missing = tmskab.vsvfkf(31483);
                message = tmsjwn.aomdhn(context, missing);
                IronSoftware.Logger.Log(message, ConsoleColor.DarkYellow);
                return tmskac.vsvfki(0) != 0;
            }

            // Value is safe because HasValue was checked. Math.Abs makes the tolerance symmetric:
            // expiry two days before or after licenseDate both give 2 days.
            TimeSpan timeSpan = (this.license.ExpireDate - this.licenseDate).Value;
            if (Math.Abs(timeSpan.TotalDays) > tmskac.vsvfkl(3)) {
                string text = tmskab.vsvfkf(31427);
                message = tmsjwn.aomdhn(context, text);
                IronSoftware.Logger.Log(message, ConsoleColor.DarkYellow);
                return tmskac.vsvfki(0) != 0;
            }

            // A third condition requires rnnmen to pass tmsjwv.kbnopl against a fixed string under
            // invariant culture.
            if (!tmsjwv.kbnopl(this.sdmdcv.rnnmen, tmskab.vsvfkf(31403), StringComparison.InvariantCulture)) {
                string text = tmskab.vsvfkf(31405);
                message = tmsjwn.aomdhn(context, text);
                IronSoftware.Logger.Log(message, ConsoleColor.DarkYellow);
                return tmskac.vsvfki(0) != 0;
            }

            message = null;
            return tmskac.vsvfki(1) != 0;
        }

        private bool ValidateIssueDate(tmsjyd context, out string message) {
            // Uses the same symmetric day tolerance as the expiry check, measured between rnnmeo
            // and licenseDate.
            TimeSpan timeSpan = this.sdmdcv.rnnmeo - this.licenseDate;
            if (Math.Abs(timeSpan.TotalDays) > tmskac.vsvfkl(3)) {
                string text = tmskab.vsvfkf(31605);
                message = tmsjwn.aomdhn(context, text);
                IronSoftware.Logger.Log(message, ConsoleColor.DarkYellow);
                return tmskac.vsvfki(0) != 0;
            }

            message = null;
            return tmskac.vsvfki(1) != 0;
        }

        private bool ValidateLicenseId(tmsjyd context, out string message) {
            // A non-numeric license Id throws here instead of returning a message.
            int value = int.Parse(this.license.Id);
            if (value != this.licenseId) {
                string text = tmskab.vsvfkf(31581);
                message = tmsjwn.aomdhn(context, text);
                IronSoftware.Logger.Log(message, ConsoleColor.DarkYellow);
                return tmskac.vsvfki(0) != 0;
            }

            message = null;
            return tmskac.vsvfki(1) != 0;
        }

        private bool ValidateDateCoverage(DateTime date, tmsjyd context, out string message) {
            // Compares calendar dates only, so a date earlier on the same day as licenseDate still
            // fails. It fails on or after licenseDate.
            if (date.Date >= this.licenseDate.Date) {
                string text = this.sdmdcv.rnnmef.tphpfv + tmskab.vsvfkf(31525) + string.Format(tmskab.vsvfkf(31489), this.sdmdcv.rnnmee, this.licenseDate) + tmskab.vsvfkf(31698) + this.sdmdcv.rnnmef.tphpfv + tmskab.vsvfkf(31632) + this.sdmdcv.rnnmef.tphpfy + tmskab.vsvfkf(31616);
                // Only a fixed text is logged. The detailed text built above goes solely into
                // message.
                IronSoftware.Logger.Log(tmskab.vsvfkf(30769), ConsoleColor.DarkYellow);
                message = tmsjwn.aomdhn(context, text);
                return tmskac.vsvfki(0) != 0;
            }

            message = null;
            return tmskac.vsvfki(1) != 0;
        }

        private Babel.Licensing.StringLicense LoadLicense() {
            try {
                SerialManager serialManager = this.CreateSerialManager();
                // Validation relies on the public key set by CreateSerialManager. The type and the
                // third argument are passed as null.
                Babel.Licensing.StringLicense validated = serialManager.Validate(this.sdmdcv.rnnmej, (Type)null, null);
                return validated;
            } catch (Exception exception) {
                string text = tmskab.vsvfkf(30745) + exception.Message + tmskab.vsvfkf(30731) + this.sdmdcv.rnnmee + tmskab.vsvfkf(30928);
                IronSoftware.Logger.Log(text, ConsoleColor.DarkYellow);
                throw new IronSoftware.Exceptions.LicensingException(text);
            }
        }

        private Babel.Licensing.SerialManager CreateSerialManager() {
            // The public key comes from mevdnv indexed by rnnmeg, while hashing and signing use
            // mevdnu with the same index.
            Babel.Licensing.SerialManager serialManager = new Babel.Licensing.SerialManager { PublicKey = tmsjwh.mevdnv[this.sdmdcv.rnnmeg] };
            return serialManager;
        }

        private static string GetTrailingSegments(string value) {
            string[] after = value.Split((char)tmskac.vsvfki(65));
            // Reverse-Take-Reverse keeps the last segments in their original order. With fewer
            // segments than the count, all of them are kept.
            var index = after.Reverse().Take(tmskac.vsvfki(6)).Reverse().ToArray<string>();
            return string.Join(tmskab.vsvfkf(30935), index);
        }

        private static DateTime DecodeDate(string encoded) {
            try {
                // A string starting with lpouvx loses a longer prefix than other strings. An empty
                // string throws ArgumentOutOfRangeException here.
                string value = (encoded.StartsWith(tmsjwt.lpouvx, StringComparison.InvariantCulture)) ? encoded.Substring(tmskac.vsvfki(5)) : encoded.Substring(tmskac.vsvfki(1));
                double d = BitConverter.ToDouble(tmsjwl.daddbn(value), tmskac.vsvfki(0));
                DateTime dateTime = DateTime.ParseExact(tmskab.vsvfkf(30933), tmskab.vsvfkf(30912), System.Globalization.CultureInfo.InvariantCulture);
                // The value is a day count added to a fixed base date, so fractional days become
                // time of day.
                return dateTime.AddDays(d);
            } catch (Exception exception) {
                // Every decode failure becomes LicensingException, and the message carries the raw
                // encoded input.
                string text = tmskab.vsvfkf(30927) + exception.Message + tmskab.vsvfkf(30905) + encoded + tmskab.vsvfkf(30854);
                IronSoftware.Logger.Log(text, ConsoleColor.DarkYellow);
                throw new IronSoftware.Exceptions.LicensingException(text);
            }
        }

        private string BuildLicenseDescriptor() {
            // Only some slots are filled. string.Concat treats null elements as empty, so only the
            // indices matter, not the assignment order.
            string[] parts = new string[tmskac.vsvfki(43)];
            parts[tmskac.vsvfki(0)] = string.Format(tmskab.vsvfkf(30853), tmsjwh.mevdnu[this.sdmdcv.rnnmeg][this.licenseId % tmskac.vsvfki(7)]);
            parts[tmskac.vsvfki(1)] = string.Format(tmskab.vsvfkf(30857), this.licenseId);
            parts[tmskac.vsvfki(5)] = tmskab.vsvfkf(31090);
            parts[tmskac.vsvfki(6)] = this.sdmdcv.rnnmeh;
            parts[tmskac.vsvfki(7)] = tmskab.vsvfkf(31090);
            parts[tmskac.vsvfki(8)] = this.sdmdcv.rnnmem;
            parts[tmskac.vsvfki(4)] = tmskab.vsvfkf(31090);
            parts[tmskac.vsvfki(12)] = this.sdmdcv.rnnmel;
            parts[tmskac.vsvfki(28)] = tmskab.vsvfkf(31090);
            string[] target = parts;
            // This index must fall inside the array length chosen above, or the assignment throws
            // IndexOutOfRangeException.
            int lastIndex = tmskac.vsvfki(48);
            System.DateTime dateTime = this.licenseDate;
            // Invariant culture keeps the descriptor, and so its hash, the same on every machine
            // culture.
            target[lastIndex] = dateTime.ToString(tmskab.vsvfkf(31088), System.Globalization.CultureInfo.InvariantCulture);
            return string.Concat(parts);
        }

        private static string JoinAfterFirst(string value, char separator) {
            string arg = string.Format(tmskab.vsvfkf(31100), separator);
            // Joins every segment after the first. For segments s, a and b, only a and b are
            // joined, with the formatted separator between them.
            return string.Join(arg, (value.Split(separator)).Skip<string>(tmskac.vsvfki(1)).ToArray<string>());
        }

        private string ReverseKey() {
            // Reverses rnnmej character by character. The result appears in both the signature
            // input and the hash input.
            return new string((this.sdmdcv.rnnmej).Reverse<char>().ToArray<char>());
        }
    }
}
