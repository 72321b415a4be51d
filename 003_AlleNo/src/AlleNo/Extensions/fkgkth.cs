/*
 * Parses a '+'-separated license key for a product and checks it against values held in a key
 * store and against a Babel.Licensing SerialManager result. The constructor normalizes the key and
 * splits it into three leading fields, a variable-length middle serial and four trailing fields.
 * It then validates the serial, decodes a maintenance date from the edition field, parses a key
 * date from the dates field and extracts a numeric license id; a failure in any of these steps
 * throws LicensingException before the object exists. The public rcdpq* methods run
 * short-circuiting chains of the private checks, and these compare hashes, ids and dates derived
 * from those fields. Every keyStore lookup after construction is keyed by the product code, which
 * is the key's first '+' field.
 */
using System;
using System.Text.RegularExpressions;
using System.Linq;
using System.Globalization;
using Babel.Licensing;
using IronSoftware.Exceptions;
namespace AlleNo.Extensions
{
    sealed class fkgkth    {
        /// <summary>
        /// All fields are set once in the constructor. Because the verify methods read them, the
        /// constructor must assign keyStore before NormalizeKey, and it must assign the split
        /// fields before ValidateSerial, DecodeDate and ParseKeyDate run.
        /// </summary>
        readonly string licenseKey; readonly StringLicense license; readonly DateTime maintenanceDate; readonly DateTime keyDate; readonly string idSegment; readonly int licenseId; readonly fkgkyw keyStore; readonly fkgkrl product; readonly string productCode; readonly string idField; readonly string checksumField; readonly string serial; readonly string signatureField; readonly string editionField; readonly string optionsField; readonly string datesField;
        public fkgkrl efivpz          {
            get              { return product; }
          }

        public string efivqa          {
            get              { return productCode; }
          }

        public string efivqb          {
            get              { return idField; }
          }

        public string efivqc          {
            get              { return checksumField; }
          }

        public string efivqd          {
            get              { return serial; }
          }

        public string efivqe          {
            get              { return signatureField; }
          }

        public string efivqf          {
            get              { return editionField; }
          }

        public string efivqg          {
            get              { return optionsField; }
          }

        public string efivqh          {
            get              { return datesField; }
          }

        public DateTime efivqi          {
            get              { return keyDate; }
          }

        /// <summary>
        /// Selects the extra VerifyExpiry step in rcdpqb and rcdpqc, based only on the edition
        /// field's text prefix.
        /// </summary>
        public bool efivqj          {
            get              { return efivqf.StartsWith("BATCH"); }
          }

        public fkgkth(string key, fkgkrl product)
        {
            // NormalizeKey reads keyStore's dictionaries, so keyStore has to exist before that
            // call.
            keyStore = new fkgkyu().tpshmc;
            licenseKey = NormalizeKey(key, product);
            string[] parts = licenseKey.Split('+');
            this.product = product;
            productCode = parts[0];
            idField = parts[1];
            checksumField = parts[2];
            // The middle fields sit between the three leading fields and the four trailing ones,
            // so the count is Length - 7. They are joined with '-' and then reversed character by
            // character. For example, with 9 parts "ab" and "cd" become "ab-cd" and then "dc-ba",
            // which is why ReversedSerial recovers the key's own order.
            serial = new string(string.Join("-", parts.Skip(3).Take(parts.Length - 7)).Reverse().ToArray());
            signatureField = parts[parts.Length - 4];
            editionField = parts[parts.Length - 3];
            optionsField = parts[parts.Length - 2];
            datesField = parts[parts.Length - 1];
            // Runs before the date and id parsing, so an invalid serial throws first. The returned
            // license is later compared by VerifyLicenseId, VerifyLicenseType and VerifyExpiry.
            license = ValidateSerial();
            maintenanceDate = DecodeDate(efivqf);
            keyDate = ParseKeyDate(efivqh);
            idSegment = efivqb.Split(',').Last();
            // The value is the first run of three or more digits in the last comma segment of the
            // id field. For example, "x,cd05678" gives "05678" and then 5678. With no such run,
            // Match returns an empty value and Int32.Parse throws.
            licenseId = Int32.Parse(Regex.Match(idSegment, "\\d{3}\\d*").Value);
        }

        /// <summary>
        /// Runs the build-date, id, key-date and (for BATCH editions) expiry checks in order and
        /// stops at the first failure. Any exception becomes a false result with a message.
        /// Messages containing "EXPIRED_KEY" get a product-specific text that includes the last
        /// three date parts of the dates field.
        /// </summary>
        public bool rcdpqb(out string message)
        {
            try
            {
                if (!VerifyBuildDate(efivpz.BuildTime.Date, out message)) return false;
                if (!VerifyLicenseId(out message)) return false;
                if (!VerifyKeyDate(out message)) return false;
                if (efivqj && !VerifyExpiry(out message)) return false;
            }
            catch (System.Exception ex)
            {
                if (ex.Message.Contains("EXPIRED_KEY"))
                {
                    // TakeDateParts gives the same last-three-parts string that ParseKeyDate
                    // parsed as the key date.
                    string expiredOn = TakeDateParts(efivqh);
                    message = string.Concat(new string[]
                    {
                        efivpz.Name,
                        fkgozf.fmodpk(519043),
                        efivpz.Name,
                        fkgozf.fmodpk(519074),
                        expiredOn,
                        fkgozf.fmodpk(519104),
                        efivpz.LicensingUrl,
                        fkgozf.fmodpk(519120)
                    });
                    IronSoftware.Logger.Log("Ensure key is correct: " + ex.Message + " please see https://licensing.vendor.example/excel/", ConsoleColor.DarkYellow);
                    return false;
                }

                message = "Error Verifying your license:" + ex.Message + " please see https://licensing.vendor.example/excel/";
                IronSoftware.Logger.Log(message, ConsoleColor.DarkYellow);
                return false;
            }

            message = null;
            return true;
        }

        /// <summary>
        /// Like rcdpqb, but it also compares the license type. It catches only
        /// BabelLicenseException, so other exceptions reach the caller. A "MACHINES_EXHAUSTED"
        /// message produces a text that includes the key date.
        /// </summary>
        public bool rcdpqc(out string message)
        {
            try
            {
                if (!VerifyBuildDate(efivpz.BuildTime.Date, out message)) return false;
                if (!VerifyLicenseId(out message)) return false;
                if (!VerifyLicenseType(out message)) return false;
                if (!VerifyKeyDate(out message)) return false;
                if (efivqj && !VerifyExpiry(out message)) return false;
            }
            catch (Babel.Licensing.BabelLicenseException ex)
            {
                if (ex.Message.Contains("MACHINES_EXHAUSTED"))
                {
                    message = string.Concat(new string[]
                    {
                        "Error Verifying your license: MACHINES_EXHAUSTED \r\n",
                        efivpz.Name,
                        " is configured for a limited number of development machines.  You may have reached the limit.  \r\n",
                        string.Format(fkgozf.fmodpk(518821), keyDate),
                        "Upgrade your license here\r\n",
                        efivpz.LicensingUrl,
                        fkgozf.fmodpk(518837)
                    });
                    return false;
                }

                message = fkgozf.fmodpk(518899);
                return false;
            }

            message = null;
            return true;
        }

        /// <summary>
        /// Returns true only if the build date comes before the maintenance date, the dates field's
        /// hash matches, and the signature field matches. It does no logging of its own result and
        /// returns no message.
        /// </summary>
        public bool rcdpqd(DateTime buildDate) {
            string message;
            if ((this.VerifyBuildDate(buildDate, out message)) == false) return false; else
            if ((this.VerifyKeyHash()) == false) return false; else
            if ((this.VerifySignature()) == false) return false;
            return true;}

        /// <summary>
        /// Same chain as rcdpqd, except that the last step compares the checksum field instead of
        /// the signature.
        /// </summary>
        public bool rcdpqe(DateTime buildDate) {
            string message;
            if ((this.VerifyBuildDate(buildDate, out message)) == false) return false; else
            if ((this.VerifyKeyHash()) == false) return false; else
            if ((this.VerifyChecksum()) == false) return false;
            return true;}

        /// <summary>
        /// Hashes the string from BuildChecksumSource and requires an exact, case-sensitive match
        /// with the key's third field.
        /// </summary>
        bool VerifyChecksum() {
            string source = BuildChecksumSource();
            string checksum = fkgktf.nwnopm(source);
            if (efivqc == checksum) return true;
            return false; }

        bool VerifySignature()
        {
            // The key's own serial order, via ReversedSerial, is used here, and the dates field is
            // included without its first segment, which holds the hash checked by VerifyKeyHash.
            // The signature field itself is left out because it is the value being compared.
            string source = efivqa + "-" + efivqb + "-" + efivqc + "-" + this.ReversedSerial() + "-" + efivqf + "-" + efivqg + "-" +
                  RejoinTail(efivqh, ',');
            int id = this.licenseId;
            // The salt comes from the license id written with the custom format "0000-0000-00".
            // For example, 1234 is padded to ten digits and becomes "0000-0012-34". The salt also
            // depends on the product's keyStore entry.
            string salt = fkgktf.nwnopo(id.ToString("0000-0000-00"), this.keyStore.udaevn[efivqa]);
            string signature = fkgktf.nwnopm(source + salt);
            bool matches = efivqe == signature;
            if (!matches) return false;
            return true;
        }

        bool VerifyLicenseType(out string message)
        {
            // Derives an expected type from the same checksum source that VerifyChecksum hashes.
            // The result must equal the Type of the license returned by SerialManager.
            string hashed = fkgktf.nwnopm(BuildChecksumSource());
            string licenseType = fkgktf.nwnopp(hashed, keyStore.udaevn[efivqa]);
            if (licenseType != license.Type)
            {
                message = fkgozf.fmodpk(518691);
                return false;
            }

            message = null;
            return true;
        }

        bool VerifyKeyHash() {
            // Joins the first seven fields with '-', using the serial in its original key order.
            // The dates field is left out because its first comma segment holds the expected hash.
            string source = efivqa   + "-" +
                      efivqb   + "-" +
                      efivqc   + "-" +
                      this.ReversedSerial() + "-" +
                      efivqe   + "-" +
                      efivqf   + "-" +
                      efivqg;
            string hash = fkgktf.nwnopq(source, keyStore.udaevn[efivqa]);
            if (hash != efivqh.Split(',')[0])
            {return false;}
            return true;
        }

        bool VerifyExpiry(out string message)
        {
            // A license with no expiry date fails this check outright instead of being treated as
            // open-ended.
            DateTime? expireDate = license.ExpireDate;
            if (!expireDate.HasValue)
            {
                message = fkgozf.fmodpk(518733);
                IronSoftware.Logger.Log(message, ConsoleColor.DarkYellow);
                return false;
            }

            // The license's expiry and the decoded maintenance date must lie within
            // fkgozg.fmodpq(15) days of each other, in either direction, because of Math.Abs.
            TimeSpan licensedSpan = expireDate.Value - maintenanceDate;
            if (Math.Abs(licensedSpan.TotalDays) > fkgozg.fmodpq(15))
            {
                message = fkgozf.fmodpk(518773);
                IronSoftware.Logger.Log(message, ConsoleColor.DarkYellow);
                return false;
            }

            // A plain substring test, so "Unlimited" may appear anywhere in the dates field,
            // including the hash segment.
            if (!efivqh.Contains("Unlimited"))
            {
                message = "ERROR: BAD LICENSE KEY: Not a valid Unlimited Developer License Key ";
                IronSoftware.Logger.Log(message, ConsoleColor.DarkYellow);
                return false;
            }

            message = null;
            return true;
        }

        bool VerifyKeyDate(out string message) {
            // Compares the key date from the dates field with the maintenance date from the
            // edition field, using the same day tolerance as VerifyExpiry.
            TimeSpan daysLeft = this.keyDate - this.maintenanceDate;
            if (Math.Abs(daysLeft.TotalDays) > fkgozg.fmodpq(15))
            {
                message = "This License does not match your package name.";
                IronSoftware.Logger.Log(message, ConsoleColor.DarkYellow);
                return false;
            }

            message = null;
            return true;
        }

        bool VerifyLicenseId(out string message) {
            // license.Id has to be a decimal integer or Int32.Parse throws. In rcdpqb and rcdpqc
            // that exception is caught and turned into a false result.
            int id = Int32.Parse(this.license.Id);
            if (id != licenseId)
            {
                message = "Activation error: license ID mismatch.";
                IronSoftware.Logger.Log(message, ConsoleColor.DarkYellow);
                return false;
            }

            message = null;
            return true;
        }

        bool VerifyBuildDate(DateTime buildDate, out string message) {
            // Only the date parts are compared, so a build on the maintenance day itself already
            // fails. The build must fall strictly before that day.
            if (buildDate.Date >= maintenanceDate.Date)
            {
                message = string.Concat(new string[]
                {
                    efivpz.Name,
                    fkgozf.fmodpk(518427),
                    string.Format(fkgozf.fmodpk(518455), licenseKey, maintenanceDate),
                    fkgozf.fmodpk(518498),
                    efivpz.Name,
                    fkgozf.fmodpk(518308),
                    efivpz.LicensingExtensionsUrl,
                    fkgozf.fmodpk(518324)
                });
                IronSoftware.Logger.Log(fkgozf.fmodpk(518151), ConsoleColor.DarkYellow);
                return false;
            }

            message = null;
            return true;
        }

        StringLicense ValidateSerial() {
            try
            {
                var serialManager = CreateSerialManager();
                // The reversed middle serial is what SerialManager validates. The public key comes
                // from CreateSerialManager.
                var result = serialManager.Validate(efivqd, null, null);
                return result;
            }
            catch (System.Exception ex)
            {
                string prefix = fkgozf.fmodpk(518191);
                string suffix = "\r\nHelp us improve by suggest the problem on https://forums.vendor.example/";
                // The thrown message contains the full normalized key, while the logged copy
                // replaces it with "[hidden]".
                string error = string.Concat(prefix, ex.Message, "\r\nAlgorithm: ", licenseKey, suffix);
                IronSoftware.Logger.Log(string.Concat(prefix, ex.Message, "\r\nAlgorithm: ", "[hidden]", suffix), ConsoleColor.DarkYellow);
                throw new LicensingException(error);
            }
        }

        SerialManager CreateSerialManager() {
            // The public key comes from keyStore.udaevo for the product code. NormalizeKey checked
            // udaevo only for the computed prefix.
            var manager =
            new SerialManager(){PublicKey=keyStore.udaevo[efivqa]};
            return manager;}

        string NormalizeKey(string key, fkgkrl productInfo)
        {
            // Null, empty and whitespace-only keys are rejected before any parsing, so Split in
            // the constructor never sees null.
            if (string.IsNullOrWhiteSpace(key))
            {
                string blankError = fkgozf.fmodpk(518249);
                IronSoftware.Logger.Log(blankError, ConsoleColor.DarkYellow);
                throw new LicensingException(blankError);
            }

            // Removes only spaces and tabs. Other whitespace, such as line breaks, stays in the
            // key.
            key = Regex.Replace(key, @"[ \t]+", "");
            key = fkgkyt.onwcxk(key, fkgozf.fmodpk(520085), fkgozf.fmodpk(520087));
            // With a product given, the expected prefix comes from its upper-cased name. Without
            // one, it comes from the key's own first '+' field.
            string prefix = productInfo != null
                ? productInfo.Name.ToUpperInvariant().Trim().Replace(fkgozf.fmodpk(520087), fkgozf.fmodpk(520085))
                : key.Split('+').First().ToUpperInvariant().Trim();
            string productName = productInfo != null ? productInfo.Name : prefix;

            if (!key.StartsWith(prefix) && !key.StartsWith(fkgozf.fmodpk(520089)))
            {
                string prefixError = fkgozf.fmodpk(520099);
                IronSoftware.Logger.Log(prefixError, ConsoleColor.DarkYellow);
                throw new LicensingException(prefixError);
            }

            if (!keyStore.udaevn.ContainsKey(prefix))
            {
                IronSoftware.Logger.Log(fkgozf.fmodpk(520139), ConsoleColor.DarkYellow);
                throw new LicensingException(fkgozf.fmodpk(520179) + productName);
            }

            // Nine parts are the minimum the constructor's indexing needs: three leading fields,
            // at least two middle serial fields (Length - 7), and four trailing fields.
            if (System.Linq.Enumerable.Count(key.Split('+')) < 9)
            {
                IronSoftware.Logger.Log(fkgozf.fmodpk(519962), ConsoleColor.DarkYellow);
                throw new LicensingException(string.Concat(fkgozf.fmodpk(520002), productName, fkgozf.fmodpk(520008), key, fkgozf.fmodpk(520053)));
            }

            if (!keyStore.udaevo.ContainsKey(prefix))
            {
                string keyError = fkgozf.fmodpk(519731);
                IronSoftware.Logger.Log(keyError, ConsoleColor.DarkYellow);
                throw new LicensingException(keyError);
            }

            return key;
        }

        private static string TakeDateParts(string dates) {
            // Keeps the last three comma-separated parts in their original order. For example,
            // "h,2,3,4" yields "2", "3" and "4", which are joined with the separator from
            // fkgozf.fmodpk(519771).
            return string.Join(fkgozf.fmodpk(519771),
                System.Linq.Enumerable.ToArray(System.Linq.Enumerable.Reverse(System.Linq.Enumerable.Take(System.Linq.Enumerable.Reverse(dates.Split(','))
                ,3))));}

        /// <summary>
        /// The exact format and InvariantCulture mean that any deviation in the three parts throws,
        /// and that exception is rethrown as LicensingException.
        /// </summary>
        private static DateTime ParseKeyDate(string dates)
        {
            try { return DateTime.ParseExact(TakeDateParts(dates), fkgozf.fmodpk(519773), CultureInfo.InvariantCulture); }
            catch (System.Exception ex)
            {
                string prefix = "There was a serious error establishing the CheckForDll Date of this License. ";
                string suffix = " Please contact support@vendor.example for a new license.";
                string error = prefix + ex.Message + ".  Stack Trace: " + dates + suffix;
                IronSoftware.Logger.Log(prefix + ex.Message + ".  Stack Trace: " + "[hidden]" + suffix, ConsoleColor.DarkYellow);
                throw new LicensingException(error);
            }
        }

        static DateTime DecodeDate(string encoded) {
            try {
                // Skips the first character and decodes the rest to bytes, whose first eight are
                // read as a double. The day count starts at 1899-12-30, so for example 1.5 gives
                // 1899-12-31 at 12:00.
                double days = BitConverter.ToDouble(fkgkte.Decode(encoded.Substring(1)), 0);
                return DateTime.ParseExact("1899-12-30", "yyyy-MM-dd", CultureInfo.InvariantCulture).AddDays(days);
            }
            catch (System.Exception ex)
            {
                string prefix = "There was a serious error establishing the Build Date of this License. ";
                string suffix = " Please contact support@vendor.example for a new license.";
                string error = prefix +
                ex.Message + ".  "
                + "Stack Trace: " + encoded + suffix;
                IronSoftware.Logger.Log(prefix + ex.Message + ".  " + "Stack Trace: " + "[hidden]" + suffix, ConsoleColor.DarkYellow);
                throw new LicensingException(error);
            }
        }

        string BuildChecksumSource() {
            // The first argument is one character of the product's keyStore string, chosen by
            // licenseId % 4. For example, id 1234 selects index 2, so that string needs more
            // characters than the chosen index. The maintenance date is formatted invariantly so
            // the hash input does not depend on culture.
            return string.Format(fkgozf.fmodpk(519667),
            this.keyStore.udaevn[efivqa][this.licenseId % 4],
            this.licenseId,efivqb,efivqg,
            efivqf,maintenanceDate.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture));}

        /// <summary>
        /// Drops the first segment and rejoins the rest with the same separator. For example,
        /// "h,a,b" becomes "a,b", and a text with no separator becomes "".
        /// </summary>
        static string RejoinTail(string text, char separator) {
             return  string.Join(string.Format("{0}", separator),
             System.Linq.Enumerable.ToArray(System.Linq.Enumerable.Skip(text.Split(separator),1)));}

        /// <summary>
        /// Undoes the character reversal applied in the constructor, giving the serial in the order
        /// it had in the key.
        /// </summary>
        private string ReversedSerial() {
                    return new string(System.Linq.Enumerable.ToArray(System.Linq.Enumerable.Reverse(this.efivqd)));}
    }
}
