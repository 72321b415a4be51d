/*
 * Parses a dash-separated license key into fields, decodes its two dates and loads a signed
 * license from the embedded serial, then checks the key's fields against each other and against
 * that license. The constructor does all parsing and the serial load, so a malformed key fails
 * there with a LicensingException, not in a later check. Validate and ValidateSerial first require
 * the build date to fall before the support expiry, then run ValidateKey or ValidateSerialKey,
 * turning caught exceptions into a message and false. IsValid and IsValidWithHash instead pair the
 * build-date check with the suffix check and either the checksum or the hash.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using Babel.Licensing;
using IronSoftware.Exceptions;

namespace AlleNo.Extensions
{
    /// <summary>
    /// Every field is readonly and set in the constructor, so each check reads the same parsed
    /// values.
    /// </summary>
    internal sealed class LicenseKey
    {
        private readonly string key;
        private readonly StringLicense license;
        /// <summary>
        /// Decoded from EncodedDate; builds must predate it, and the other expiry values must lie
        /// within a tolerance of it.
        /// </summary>
        private readonly DateTime supportExpiry;
        /// <summary>
        /// Digits taken from the last '(' segment of Licensee; CheckLicenseNumber requires it to
        /// equal the loaded license's Id.
        /// </summary>
        private readonly int licenseNumber;
        private readonly qqyoyd product;
        private readonly string productCode;
        private readonly string licensee;
        private readonly string hash;
        private readonly string serial;
        private readonly string checksum;
        private readonly string encodedDate;
        private readonly string flags;
        private readonly string suffix;
        /// <summary>
        /// Parsed from the last three '(' segments of Suffix and compared with supportExpiry by
        /// CheckDateSpan.
        /// </summary>
        private readonly DateTime expiryDate;

        public qqyoyd Product => product;

        public string ProductCode => productCode;

        public string Licensee => licensee;

        public string Hash => hash;

        public string Serial => serial;

        public string Checksum => checksum;

        public string EncodedDate => encodedDate;

        public string Flags => flags;

        public string Suffix => suffix;

        public DateTime ExpiryDate => expiryDate;

        /// <summary>
        /// Trial keys are the only ones that also run CheckExpiry in ValidateKey and
        /// ValidateSerialKey.
        /// </summary>
        public bool IsTrial => EncodedDate.StartsWith(qqytdy.bvtfwe(501020), StringComparison.InvariantCulture);

        public LicenseKey(string licenseKey, qqyoyd licensedProduct)
        {
            // Normalize runs before Split because it rejects keys with fewer than nine dash parts,
            // which keeps every index below in range.
            key = this.Normalize(licenseKey, licensedProduct);
            string[] parts = key.Split('-');
            product = licensedProduct;
            productCode = parts[0];
            licensee = parts[1];
            hash = parts[2];
            // The serial may itself contain dashes, so it takes every part between index 3 and the
            // last four and rejoins them. With 9 parts, Length - 7 = 2 joins parts[3] and
            // parts[4]; with 10 parts it joins three. The joined text is stored reversed.
            serial = new string(Enumerable.ToArray<char>(Enumerable.Reverse<char>(string.Join(qqytdy.bvtfwe(501010), Enumerable.Take<string>(Enumerable.Skip<string>(parts, 3), parts.Length - 7)))));
            // Because the serial's length varies, the four trailing fields are counted from the
            // end.
            checksum = parts[parts.Length - 4];
            encodedDate = parts[parts.Length - 3];
            flags = parts[parts.Length - 2];
            suffix = parts[parts.Length - 1];
            // Without any '(' the whole licensee is used; if the pattern finds nothing, int.Parse
            // throws a FormatException out of the constructor.
            string numberText = Enumerable.Last<string>(Licensee.Split('('));
            licenseNumber = int.Parse(Regex.Match(numberText, qqytdy.bvtfwe(501022)).Value);
            supportExpiry = DecodeDate(EncodedDate);
            expiryDate = ParseExpiryDate(Suffix);
            // Last, since it needs Serial and ProductCode; a failed load throws
            // LicensingException.
            license = this.LoadLicense();
        }

        public bool Validate(out string message)
        {
            try
            {
                // The build date is checked first, so an expired-support build reports that
                // message even when the key is otherwise consistent.
                if (!this.CheckBuildDate(this.Product.BuildTime.Date, out message))
                    return false;
                if (!this.ValidateKey(out message))
                    return false;
            }
            catch (Exception ex)
            {
                // Exceptions carrying one particular message text get a user message with the
                // suffix's date text and the licensing URL; any other exception gets a generic
                // wrapped message. Both paths log.
                if (ex.Message.Contains(qqytdy.bvtfwe(501012)))
                {
                    string dateText = GetDateText(Suffix);
                    IronSoftware.Logger.Log(qqytdy.bvtfwe(501100) + ex.Message + qqytdy.bvtfwe(501062), ConsoleColor.DarkYellow);
                    message = this.Product.Name + qqytdy.bvtfwe(501080) + this.Product.Name + qqytdy.bvtfwe(501177) + dateText + qqytdy.bvtfwe(501127) + this.Product.LicensingUrl + qqytdy.bvtfwe(501143);
                    return false;
                }
                message = qqytdy.bvtfwe(501307) + ex.Message + qqytdy.bvtfwe(501062);
                IronSoftware.Logger.Log(message, ConsoleColor.DarkYellow);
                return false;
            }
            message = null;
            return true;
        }

        /// <summary>
        /// Checks run in order and stop at the first failure, whose message is returned;
        /// CheckExpiry runs only for trial keys.
        /// </summary>
        public bool ValidateKey(out string message)
        {
            if (!this.CheckLicenseNumber(out message))
                return false;
            if (!this.CheckDateSpan(out message))
                return false;
            if (this.IsTrial && !this.CheckExpiry(out message))
                return false;
            message = null;
            return true;
        }

        /// <summary>
        /// Unlike Validate, only BabelLicenseException is caught here; any other exception
        /// propagates to the caller.
        /// </summary>
        public bool ValidateSerial(out string message)
        {
            try
            {
                if (!this.CheckBuildDate(this.Product.BuildTime.Date, out message))
                    return false;
                if (!this.ValidateSerialKey(out message))
                    return false;
            }
            catch (BabelLicenseException ex)
            {
                if (ex.Message.Contains(qqytdy.bvtfwe(501269)))
                {
                    // Built from the parsed ExpiryDate, whereas Validate's equivalent message uses
                    // the raw date text.
                    message = qqytdy.bvtfwe(501357) + this.Product.Name + qqytdy.bvtfwe(501347) + string.Format(qqytdy.bvtfwe(501326), this.ExpiryDate) + qqytdy.bvtfwe(501319) + this.Product.LicensingUrl + qqytdy.bvtfwe(501342);
                    return false;
                }
                message = qqytdy.bvtfwe(501404);
                return false;
            }
            message = null;
            return true;
        }

        /// <summary>
        /// Same as ValidateKey with CheckLicenseType added between the number and the date-span
        /// checks.
        /// </summary>
        public bool ValidateSerialKey(out string message)
        {
            if (!this.CheckLicenseNumber(out message))
                return false;
            if (!this.CheckLicenseType(out message))
                return false;
            if (!this.CheckDateSpan(out message))
                return false;
            if (this.IsTrial && !this.CheckExpiry(out message))
                return false;
            message = null;
            return true;
        }

        public bool IsValid(DateTime date)
        {
            // The message from the build-date check is discarded; callers get only the boolean.
            return this.CheckBuildDate(date, out string _) && this.IsAuthentic();
        }

        /// <summary>
        /// Short-circuits, so the checksum is computed only when the suffix matches.
        /// </summary>
        public bool IsAuthentic() => this.CheckSuffix() && this.CheckChecksum();

        public bool IsValidWithHash(DateTime date)
        {
            return this.CheckBuildDate(date, out string _) && this.HasValidHash();
        }

        public bool HasValidHash() => this.CheckSuffix() && this.CheckHash();

        private bool CheckHash()
        {
            string payload = this.BuildPayload();
            // The hash is recomputed from BuildPayload, so it covers the license number, licensee,
            // flags and both date forms.
            return this.Hash == qqypab.paasgr(payload);
        }

        private bool CheckChecksum()
        {
            // Covers every field except the checksum and the suffix's leading segment;
            // GetSerialText restores the serial's original order, and JoinTail keeps only the
            // suffix's date segments.
            string text = this.ProductCode + qqytdy.bvtfwe(501492) + this.Licensee + qqytdy.bvtfwe(501492) + this.Hash + qqytdy.bvtfwe(501492) + this.GetSerialText() + qqytdy.bvtfwe(501494) + this.EncodedDate + qqytdy.bvtfwe(501492) + this.Flags + qqytdy.bvtfwe(501492) + JoinTail(this.Suffix, '(');
            int number = this.licenseNumber;
            // The license number is encoded with this product's table entry; the indexer throws
            // KeyNotFoundException if ProductCode is not a key.
            string numberCode = qqypab.paasgt(number.ToString(qqytdy.bvtfwe(501450)), qqypfq.awhftk[this.ProductCode]);
            string expected = qqypab.paasgr(text + numberCode);
            return this.Checksum == expected;
        }

        private bool CheckLicenseType(out string message)
        {
            string payload = this.BuildPayload();
            string digest = qqypab.paasgr(payload);
            // The expected type is derived from the payload digest and the product entry, then
            // must equal the type in the license loaded from the serial.
            string type = qqypab.paasgu(digest, qqypfq.awhftk[this.ProductCode]);
            if (type == this.license.Type)
            {
                message = null;
                return true;
            }
            message = qqytdy.bvtfwe(501452);
            return false;
        }

        private bool CheckSuffix()
        {
            // Unlike the checksum, this text includes the checksum itself, so the suffix's leading
            // segment binds every field before it.
            string text = this.ProductCode + qqytdy.bvtfwe(501540) + this.Licensee + qqytdy.bvtfwe(501540) + this.Hash + qqytdy.bvtfwe(501540) + this.GetSerialText() + qqytdy.bvtfwe(501540) + this.Checksum + qqytdy.bvtfwe(501540) + this.EncodedDate + qqytdy.bvtfwe(501540) + this.Flags;
            string expected = qqypab.paasgv(text, qqypfq.awhftk[this.ProductCode]);
            // Only the text before the first '(' is compared; the remaining segments hold the
            // expiry date.
            return expected == this.Suffix.Split('(')[0];
        }

        private bool CheckExpiry(out string message)
        {
            // A trial license must carry an expiry date; without one the check fails and logs.
            DateTime? expireDate = this.license.ExpireDate;
            if (!expireDate.HasValue)
            {
                message = qqytdy.bvtfwe(501542);
                IronSoftware.Logger.Log(message, ConsoleColor.DarkYellow);
                return false;
            }
            TimeSpan difference = expireDate.Value - this.supportExpiry;
            // The sign of the difference is ignored, so the license date may fall either before or
            // after the decoded support date by up to the tolerance.
            if (Math.Abs(difference.TotalDays) > qqytdz.bvtfwk(15))
            {
                message = qqytdy.bvtfwe(501534);
                IronSoftware.Logger.Log(message, ConsoleColor.DarkYellow);
                return false;
            }
            // A final test on the suffix against a fixed string; all three failures log their
            // message.
            if (!qqypfp.dktsom(this.Suffix, qqytdy.bvtfwe(501622), StringComparison.InvariantCulture))
            {
                message = qqytdy.bvtfwe(501580);
                IronSoftware.Logger.Log(message, ConsoleColor.DarkYellow);
                return false;
            }
            message = null;
            return true;
        }

        private bool CheckDateSpan(out string message)
        {
            // Same tolerance as CheckExpiry, applied between the suffix's date and the decoded
            // support date.
            TimeSpan timeSpan = this.ExpiryDate - this.supportExpiry;
            if (Math.Abs(timeSpan.TotalDays) > qqytdz.bvtfwk(15))
            {
                message = qqytdy.bvtfwe(501668);
                IronSoftware.Logger.Log(message, ConsoleColor.DarkYellow);
                return false;
            }
            message = null;
            return true;
        }

        private bool CheckLicenseNumber(out string message)
        {
            // A non-numeric Id makes int.Parse throw; Validate catches that as a generic failure.
            int id = int.Parse(this.license.Id);
            if (id == this.licenseNumber)
            {
                message = null;
                return true;
            }
            message = qqytdy.bvtfwe(501660);
            IronSoftware.Logger.Log(message, ConsoleColor.DarkYellow);
            return false;
        }

        private bool CheckBuildDate(DateTime buildDate, out string message)
        {
            // The comparison is strict: if support expires on day D, a build dated D fails and one
            // dated D minus one day passes.
            if (buildDate.Date < this.supportExpiry.Date)
            {
                message = null;
                return true;
            }
            message = this.Product.Name + qqytdy.bvtfwe(499756) + string.Format(qqytdy.bvtfwe(499720), this.key, this.supportExpiry) + qqytdy.bvtfwe(499813) + this.Product.Name + qqytdy.bvtfwe(499879) + this.Product.LicensingExtensionsUrl + qqytdy.bvtfwe(499895);
            // The logged text differs from the returned message, which includes the full
            // normalized key and the support expiry.
            IronSoftware.Logger.Log(qqytdy.bvtfwe(501748), ConsoleColor.DarkYellow);
            return false;
        }

        private StringLicense LoadLicense()
        {
            try
            {
                SerialManager serialManager = this.CreateSerialManager();
                // The result becomes license, which the number, type and expiry checks read.
                return serialManager.Validate(this.Serial, null, null);
            }
            catch (Exception ex)
            {
                // The original exception is replaced by a LicensingException whose message
                // includes its text and the normalized key.
                string message = qqytdy.bvtfwe(499928) + ex.Message + qqytdy.bvtfwe(499926) + this.key + qqytdy.bvtfwe(499983);
                IronSoftware.Logger.Log(qqytdy.bvtfwe(499928) + ex.Message, ConsoleColor.DarkYellow);
                throw new LicensingException(message);
            }
        }

        /// <summary>
        /// The verification key is chosen by the product code taken from the key.
        /// </summary>
        private SerialManager CreateSerialManager() => new SerialManager()
        {
            PublicKey = qqypfq.awhftl[this.ProductCode]
        };

        private string Normalize(string licenseKey, qqyoyd licensedProduct)
        {
            if (string.IsNullOrWhiteSpace(licenseKey))
            {
                string emptyMessage = qqytdy.bvtfwe(499970);
                IronSoftware.Logger.Log(emptyMessage, ConsoleColor.DarkYellow);
                throw new LicensingException(emptyMessage);
            }
            // Strips matches of a pattern, then replaces one substring, before any prefix or
            // part-count test.
            licenseKey = Regex.Replace(licenseKey, qqytdy.bvtfwe(500090), "");
            licenseKey = qqypfp.dktsoj(licenseKey, qqytdy.bvtfwe(500094), qqytdy.bvtfwe(500080));
            // With no product given, the expected code is the key's own first dash part
            // upper-cased; otherwise it comes from the product name.
            string code = licensedProduct == null ? Enumerable.First<string>(licenseKey.Split('-')).ToUpperInvariant().Trim() : licensedProduct.Name.ToUpperInvariant().Trim().Replace(qqytdy.bvtfwe(500080), qqytdy.bvtfwe(500094));
            // An alternative fixed prefix is also accepted in place of the product code.
            if (!licenseKey.StartsWith(code, StringComparison.InvariantCulture) && !licenseKey.StartsWith(qqytdy.bvtfwe(500082), StringComparison.InvariantCulture))
            {
                string message = qqytdy.bvtfwe(500044);
                IronSoftware.Logger.Log(message, ConsoleColor.DarkYellow);
                throw new LicensingException(message);
            }
            if (!qqypfq.awhftk.ContainsKey(code))
            {
                IronSoftware.Logger.Log(qqytdy.bvtfwe(500132), ConsoleColor.DarkYellow);
                throw new LicensingException(qqytdy.bvtfwe(500124) + licensedProduct.Name);
            }
            // Three leading and four trailing fields plus at least two serial parts make nine,
            // matching the Take in the constructor.
            if (Enumerable.Count<string>(licenseKey.Split('-')) < 9)
            {
                IronSoftware.Logger.Log(qqytdy.bvtfwe(500213), ConsoleColor.DarkYellow);
                throw new LicensingException(qqytdy.bvtfwe(500269) + licensedProduct.Name + qqytdy.bvtfwe(500259) + licenseKey + qqytdy.bvtfwe(500254));
            }
            // The code must be a key in both tables, since the checksum, suffix, type and payload
            // use one and CreateSerialManager uses the other.
            if (!qqypfq.awhftl.ContainsKey(code))
            {
                string message = qqytdy.bvtfwe(500444);
                IronSoftware.Logger.Log(message, ConsoleColor.DarkYellow);
                throw new LicensingException(message);
            }
            return licenseKey;
        }

        /// <summary>
        /// Keeps the last three '(' segments in their original order: "S(a(b(c" splits to S,a,b,c,
        /// reverses, takes c,b,a and reverses back to a,b,c before joining. Fewer than three
        /// segments are all kept.
        /// </summary>
        private static string GetDateText(string text) => string.Join(qqytdy.bvtfwe(500532), Enumerable.ToArray<string>(Enumerable.Reverse<string>(Enumerable.Take<string>(Enumerable.Reverse<string>(text.Split('(')), 3))));

        private static DateTime ParseExpiryDate(string text)
        {
            try
            {
                string dateText = GetDateText(text);
                // Parsing is exact and culture-invariant; any failure becomes a LicensingException
                // that includes the suffix text.
                return DateTime.ParseExact(dateText, qqytdy.bvtfwe(500534), CultureInfo.InvariantCulture);
            }
            catch (Exception ex)
            {
                string message = qqytdy.bvtfwe(500482) + ex.Message + qqytdy.bvtfwe(500496) + text + qqytdy.bvtfwe(500553);
                IronSoftware.Logger.Log(message, ConsoleColor.DarkYellow);
                throw new LicensingException(message);
            }
        }

        private static DateTime DecodeDate(string text)
        {
            try
            {
                // The first character is skipped, the rest decoded to bytes, and the first eight
                // are read as a double day count added to a fixed base date; too few bytes throws
                // and is rethrown as LicensingException.
                double days = BitConverter.ToDouble(qqypaa.Decode(text.Substring(1)), 0);
                DateTime baseDate = DateTime.ParseExact(qqytdy.bvtfwe(500556), qqytdy.bvtfwe(500551), CultureInfo.InvariantCulture);
                return baseDate.AddDays(days);
            }
            catch (Exception ex)
            {
                string message = qqytdy.bvtfwe(500562) + ex.Message + qqytdy.bvtfwe(500640) + text + qqytdy.bvtfwe(500633);
                IronSoftware.Logger.Log(message, ConsoleColor.DarkYellow);
                throw new LicensingException(message);
            }
        }

        private string BuildPayload()
        {
            // One character of the product entry is picked by licenseNumber % 4; for example,
            // license number 1234 picks index 2.
            return string.Format(qqytdy.bvtfwe(500636), qqypfq.awhftk[this.ProductCode][this.licenseNumber % 4]) + string.Format(qqytdy.bvtfwe(500624), this.licenseNumber) + qqytdy.bvtfwe(500629) + this.Licensee + qqytdy.bvtfwe(500629) + this.Flags + qqytdy.bvtfwe(500629) + this.EncodedDate + qqytdy.bvtfwe(500629) + this.supportExpiry.ToString(qqytdy.bvtfwe(500631), CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Drops the first segment and rejoins the rest: "S(a(b" yields a and b joined with the
        /// formatted separator.
        /// </summary>
        private static string JoinTail(string text, char separator) => string.Join(string.Format(qqytdy.bvtfwe(500707), separator), Enumerable.ToArray<string>(Enumerable.Skip<string>(text.Split(separator), 1)));

        /// <summary>
        /// Reverses Serial back, since the constructor stored it reversed.
        /// </summary>
        private string GetSerialText() => new string(Enumerable.ToArray<char>(Enumerable.Reverse<char>(this.Serial)));

        internal string Decode()
        {
            // Re-parses the suffix so a malformed date throws before the summary, which ends with
            // whether ExpiryDate precedes the product's build time.
            ParseExpiryDate(this.Suffix);
            return qqytdy.bvtfwe(500711) + this.ProductCode + qqytdy.bvtfwe(500682) + this.Licensee + qqytdy.bvtfwe(500692) + this.Flags + qqytdy.bvtfwe(502840) + this.ExpiryDate.ToString(qqytdy.bvtfwe(502797), CultureInfo.InvariantCulture) + qqytdy.bvtfwe(502809) + string.Format(qqytdy.bvtfwe(502813), this.ExpiryDate < this.Product.BuildTime);
        }
    }
}
