/*
 * Checks a license key against a license file and the key's own signed fields. The constructor
 * first validates part of the key info, then loads and verifies the license through the licensing
 * library's serial manager, reads a license number from the key's tail and decodes an embedded
 * expiry date; all three stay fixed for the object's life. The Validate methods run ordered checks
 * on those values: expiry unless skipped, license number, an optional type check, date drift, and
 * an optional expiry-date comparison. Each check builds its user message for the given target with
 * pmjctr.kulwpo and stops the chain at the first failure. The signature and hash methods rebuild
 * strings from the key fields and compare computed results with the stored ones.
 */
using System;
using System.Linq;
using System.Globalization;
using System.Text.RegularExpressions;
namespace AlleNo.Extensions
{
    /// <summary>
    /// Instances cannot exist without a loaded license, a parsed number and a decoded date, because
    /// construction throws a LicensingException if any of these steps fails.
    /// </summary>
    internal class LicenseValidator
    {
        /// <summary>
        /// Loaded once from keyInfo.utwiqm; its Id, Type and ExpireDate feed CheckLicenseId,
        /// CheckLicenseType and CheckExpireDate.
        /// </summary>
        private readonly Babel.Licensing.StringLicense license;
        private readonly DateTime expiryDate;
        private readonly int licenseNumber;
        /// <summary>
        /// Every check reads this object, but the three fields above are derived from it only in
        /// the constructor, so assigning a new value later leaves them describing the old key.
        /// </summary>
        public pmjctx keyInfo;

        public LicenseValidator(pmjctx info)
        {
            keyInfo = info;
            // This runs before anything is loaded or parsed, so a rejected key never reaches the
            // serial manager; the reported error is used when present, otherwise a fixed message.
            if (pmjctl.gajyth(keyInfo.utwiqi, out var error) == false)
            {
                throw new IronSoftware.Exceptions.LicensingException(error ?? pmjcxa.qwfbnk(2259));
            }

            license = LoadLicense();
            // Splits the key on a separator character and keeps only the last segment; a key
            // without that separator yields the whole key.
            string keyTail = keyInfo.utwiqk.Split((char)pmjcxb.qwfbnn(64)).Last();
            // If the pattern finds nothing, the match value is empty and int.Parse throws a
            // FormatException, which propagates out of the constructor unwrapped.
            licenseNumber = int.Parse(Regex.Match(keyTail, pmjcxa.qwfbnk(2299)).Value);
            expiryDate = DecodeDate(keyInfo.utwiqo);
        }

        /// <summary>
        /// Every exception thrown inside the checks, including parse errors from CheckLicenseId, is
        /// caught here and turned into a message instead of escaping to the caller.
        /// </summary>
        public bool ValidateLicense(pmjcve target, out string message)
        {
            string text = null;
            try
            {
                // The expiry test uses the date part of keyInfo.utwiqi.umvyyd and is skipped
                // entirely when keyInfo.utwiqt is set.
                if (keyInfo.utwiqt == false && CheckNotExpired(keyInfo.utwiqi.umvyyd.Date, target, out message) == false)
                {
                    return pmjcxb.qwfbnn(0) != 0;
                }

                if (ValidateStandard(target, out message) == false)
                {
                    return pmjcxb.qwfbnn(0) != 0;
                }
            }
            catch (Exception ex)
            {
                // Errors whose message contains a particular text get a longer explanation that
                // includes the tail of keyInfo.utwiqq; all others are logged with the raw
                // exception message.
                if (ex.Message.Contains(pmjcxa.qwfbnk(2303)))
                {
                    string arg = GetKeyTail(keyInfo.utwiqq);
                    IronSoftware.Logger.Log(pmjcxa.qwfbnk(2279) + ex.Message + pmjcxa.qwfbnk(2188), (ConsoleColor)pmjcxb.qwfbnn(4));
                    text = keyInfo.utwiqi.umvyye + pmjcxa.qwfbnk(2226) + keyInfo.utwiqi.umvyye + pmjcxa.qwfbnk(2897) + arg + pmjcxa.qwfbnk(2931) + keyInfo.utwiqi.umvyyf + pmjcxa.qwfbnk(2915);
                }
                else
                {
                    text = pmjcxa.qwfbnk(3031) + ex.Message + pmjcxa.qwfbnk(2188);
                    IronSoftware.Logger.Log(text, (ConsoleColor)pmjcxb.qwfbnn(4));
                }

                message = pmjctr.kulwpo(target, text);
                return pmjcxb.qwfbnn(0) != 0;
            }

            message = null;
            return pmjcxb.qwfbnn(1) != 0;
        }

        public bool ValidateStandard(pmjcve target, out string message)
        {
            if (CheckLicenseId(target, out message) == false)
            {
                return pmjcxb.qwfbnn(0) != 0;
            }

            if (CheckDateDrift(target, out message) == false)
            {
                return pmjcxb.qwfbnn(0) != 0;
            }

            // The expiry-date comparison only runs when keyInfo.utwiqs is set; the license-number
            // and drift checks always run.
            if (keyInfo.utwiqs && CheckExpireDate(target, out message) == false)
            {
                return pmjcxb.qwfbnn(0) != 0;
            }

            message = null;
            return pmjcxb.qwfbnn(1) != 0;
        }

        /// <summary>
        /// Unlike ValidateLicense, this catches only the licensing library's exception type, so a
        /// FormatException from CheckLicenseId or any other error propagates to the caller.
        /// </summary>
        public bool ValidateLicenseWithType(pmjcve target, out string message)
        {
            try
            {
                if (keyInfo.utwiqt == false && CheckNotExpired(keyInfo.utwiqi.umvyyd.Date, target, out message) == false)
                {
                    return pmjcxb.qwfbnn(0) != 0;
                }

                if (ValidateStandardWithType(target, out message) == false)
                {
                    return pmjcxb.qwfbnn(0) != 0;
                }
            }
            catch (Babel.Licensing.BabelLicenseException ex)
            {
                string text;
                if (ex.Message.Contains(pmjcxa.qwfbnk(3068)))
                {
                    text = pmjcxa.qwfbnk(3044) + keyInfo.utwiqi.umvyye + pmjcxa.qwfbnk(3054) + string.Format(pmjcxa.qwfbnk(2955), keyInfo.utwiqr) + pmjcxa.qwfbnk(2994) + keyInfo.utwiqi.umvyyf + pmjcxa.qwfbnk(3003);
                }
                else
                {
                    text = pmjcxa.qwfbnk(2677);
                    IronSoftware.Logger.Log(text, (ConsoleColor)pmjcxb.qwfbnn(4));
                }

                message = pmjctr.kulwpo(target, text);
                return pmjcxb.qwfbnn(0) != 0;
            }

            message = null;
            return pmjcxb.qwfbnn(1) != 0;
        }

        /// <summary>
        /// Same order as ValidateStandard, with the type check placed after the license-number
        /// check and before the date checks.
        /// </summary>
        public bool ValidateStandardWithType(pmjcve target, out string message)
        {
            if (CheckLicenseId(target, out message) == false)
            {
                return pmjcxb.qwfbnn(0) != 0;
            }

            if (CheckLicenseType(target, out message) == false)
            {
                return pmjcxb.qwfbnn(0) != 0;
            }

            if (CheckDateDrift(target, out message) == false)
            {
                return pmjcxb.qwfbnn(0) != 0;
            }

            if (keyInfo.utwiqs && CheckExpireDate(target, out message) == false)
            {
                return pmjcxb.qwfbnn(0) != 0;
            }

            message = null;
            return pmjcxb.qwfbnn(1) != 0;
        }

        /// <summary>
        /// The date is passed in instead of read from the key, and the expiry message is discarded;
        /// only the signature result matters to the caller.
        /// </summary>
        public bool IsSignatureValid(DateTime date, pmjcve target)
        {
            if (keyInfo.utwiqt == false)
            {
                if (CheckNotExpired(date, target, out var unused))
                {
                    return IsSignatureValid();
                }

                return pmjcxb.qwfbnn(0) != 0;
            }

            return IsSignatureValid();
        }

        /// <summary>
        /// The checksum is computed only after the key signature matches, so a bad signature skips
        /// the hashing work.
        /// </summary>
        public bool IsSignatureValid()
        {
            if (IsKeySignatureValid())
            {
                return IsChecksumValid();
            }

            return pmjcxb.qwfbnn(0) != 0;
        }

        public bool IsKeyHashValid(DateTime date, pmjcve target)
        {
            if (keyInfo.utwiqt == false)
            {
                if (CheckNotExpired(date, target, out var unused))
                {
                    return IsKeyHashValid();
                }

                return pmjcxb.qwfbnn(0) != 0;
            }

            return IsKeyHashValid();
        }

        public bool IsKeyHashValid()
        {
            if (IsKeySignatureValid())
            {
                return IsKeyHashDifferent();
            }

            return pmjcxb.qwfbnn(0) != 0;
        }

        /// <summary>
        /// Hashes the same string CheckLicenseType starts from and compares it with keyInfo.utwiql.
        /// </summary>
        private bool IsKeyHashDifferent()
            => keyInfo.utwiql != pmjcts.ulludi(BuildKeyData());

        private bool IsChecksumValid()
        {
            // The checksum input covers every key field except utwiqn, which holds the expected
            // result, and only the part of utwiqq after its first segment, because that first
            // segment is the signature checked by IsKeySignatureValid.
            string text3 = keyInfo.utwiqj + pmjcxa.qwfbnk(2589) + keyInfo.utwiqk + pmjcxa.qwfbnk(2589) + keyInfo.utwiql + pmjcxa.qwfbnk(2589) + ReverseKey() + pmjcxa.qwfbnk(2563) + keyInfo.utwiqo + pmjcxa.qwfbnk(2589) + keyInfo.utwiqp + pmjcxa.qwfbnk(2589) + JoinAfterFirst(keyInfo.utwiqq, (char)pmjcxb.qwfbnn(64));
            int num = licenseNumber;
            // The license number is formatted and combined with the table entry for
            // keyInfo.utwiqj, so the same key fields give a different checksum under a different
            // table entry.
            string text2 = pmjcts.ulludk(num.ToString(pmjcxa.qwfbnk(2567)), pmjctl.hrnrmg[keyInfo.utwiqj]);
            string text4 = pmjcts.ulludi(text3 + text2);
            bool flag = keyInfo.utwiqn == text4;
            return flag;
        }

        private bool CheckLicenseType(pmjcve target, out string message)
        {
            string text3 = BuildKeyData();
            string text4 = pmjcts.ulludi(text3);
            // The hash of the key data is transformed with the table entry for keyInfo.utwiqj, and
            // the result must equal the license's Type string exactly.
            string text2 = pmjcts.ulludl(text4, pmjctl.hrnrmg[keyInfo.utwiqj]);
            if (text2 != license.Type)
            {
                string text5 = pmjcxa.qwfbnk(2565);
                message = pmjctr.kulwpo(target, text5);
                return pmjcxb.qwfbnn(0) != 0;
            }

            message = null;
            return pmjcxb.qwfbnn(1) != 0;
        }

        private bool IsKeySignatureValid()
        {
            // Unlike the checksum string, this one includes utwiqn, and a different separator is
            // used between the fields.
            string text = keyInfo.utwiqj + pmjcxa.qwfbnk(2605) + keyInfo.utwiqk + pmjcxa.qwfbnk(2605) + keyInfo.utwiql + pmjcxa.qwfbnk(2605) + ReverseKey() + pmjcxa.qwfbnk(2605) + keyInfo.utwiqn + pmjcxa.qwfbnk(2605) + keyInfo.utwiqo + pmjcxa.qwfbnk(2605) + keyInfo.utwiqp;
            // The computed value must equal the first segment of keyInfo.utwiqq; a key without the
            // separator compares against the whole string.
            return pmjcts.ulludm(text, pmjctl.hrnrmg[keyInfo.utwiqj]) == keyInfo.utwiqq.Split((char)pmjcxb.qwfbnn(64))[pmjcxb.qwfbnn(0)];
        }

        private bool CheckExpireDate(pmjcve target, out string message)
        {
            System.DateTime? expireDate = license.ExpireDate;
            if (expireDate.HasValue == false)
            {
                string text 
                    = pmjcxa.qwfbnk(2771);
                message = pmjctr.kulwpo(target, text);
                IronSoftware.Logger.Log(message, (ConsoleColor)pmjcxb.qwfbnn(4));
                return pmjcxb.qwfbnn(0) != 0;
            }

            expireDate = license.ExpireDate;
            // Value cannot fail here, because the HasValue check above returned early and
            // expiryDate is not nullable.
            System.TimeSpan value = (expireDate - expiryDate).Value;
            // Math.Abs makes the tolerance two-sided: a license date two days before the key's
            // date gives TotalDays of -2 and is tested as 2.
            if (Math.Abs(value.TotalDays) > pmjcxb.qwfbnq(3))
            {
                string text3 
                    = pmjcxa.qwfbnk(2811);
                message = pmjctr.kulwpo(target, text3);
                IronSoftware.Logger.Log(message, (ConsoleColor)pmjcxb.qwfbnn(4));
                return pmjcxb.qwfbnn(0) != 0;
            }

            // The last check looks for a fixed text in keyInfo.utwiqq using the cast comparison
            // mode; the license file's date is not consulted here.
            if (pmjctz.gherey(keyInfo.utwiqq, pmjcxa.qwfbnk(2691), (StringComparison)pmjcxb.qwfbnn(5)) == false)
            {
                string text5 = pmjcxa.qwfbnk(2693);
                message = pmjctr.kulwpo(target, text5);
                IronSoftware.Logger.Log(message, (ConsoleColor)pmjcxb.qwfbnn(4));
                return pmjcxb.qwfbnn(0) != 0;
            }

            message = null;
            return pmjcxb.qwfbnn(1) != 0;
        }

        private bool CheckDateDrift(pmjcve target, out string message)
        {
            // Compares the key's own date field utwiqr with the decoded expiry date, using the
            // same tolerance and absolute difference as CheckExpireDate.
            System.TimeSpan timeSpan = keyInfo.utwiqr - expiryDate;
            if (Math.Abs(timeSpan.TotalDays) > pmjcxb.qwfbnq(3))
            {
                string text 
                    = pmjcxa.qwfbnk(2733);
                message = pmjctr.kulwpo(target, text);
                IronSoftware.Logger.Log(message, (ConsoleColor)pmjcxb.qwfbnn(4));
                return pmjcxb.qwfbnn(0) != 0;
            }

            message = null;
            return pmjcxb.qwfbnn(1) != 0;
        }

        private bool CheckLicenseId(pmjcve target, out string message)
        {
            string text = null;
            // license.Id must be numeric or int.Parse throws; only an exact match with the number
            // parsed from the key tail passes.
            if (!(int.Parse(license.Id) != licenseNumber))
            {
                message = null;
                return pmjcxb.qwfbnn(1) != 0;
            }

            text = pmjcxa.qwfbnk(3445);
            message = pmjctr.kulwpo(target, text);
            IronSoftware.Logger.Log(message, (ConsoleColor)pmjcxb.qwfbnn(4));
            return pmjcxb.qwfbnn(0) != 0;
        }

        private bool CheckNotExpired(DateTime date, pmjcve target, out string message)
        {
            // Only the date parts are compared, so a key is already rejected on its expiry day
            // itself; the day before still passes.
            if (date.Date >= expiryDate.Date)
            {
                string text = keyInfo.utwiqi.umvyye + pmjcxa.qwfbnk(3357) + string.Format(pmjcxa.qwfbnk(3385), keyInfo.utwiqh, expiryDate) + pmjcxa.qwfbnk(3524) + keyInfo.utwiqi.umvyye + pmjcxa.qwfbnk(3466) + keyInfo.utwiqi.umvyyh + pmjcxa.qwfbnk(3514);
                IronSoftware.Logger.Log(pmjcxa.qwfbnk(3177), (ConsoleColor)pmjcxb.qwfbnn(4));
                message = pmjctr.kulwpo(target, text);
                return pmjcxb.qwfbnn(0) != 0;
            }

            message = null;
            return pmjcxb.qwfbnn(1) != 0;
        }

        private Babel.Licensing.StringLicense LoadLicense()
        {
            try
            {
                Babel.Licensing.SerialManager serialManager = CreateSerialManager();
                // Validation uses the public key selected by keyInfo.utwiqj; any failure,
                // including a wrong key or a tampered license, is logged and rethrown as a
                // LicensingException that includes keyInfo.utwiqh.
                return serialManager.Validate(keyInfo.utwiqm, null, null);
            }
            catch (Exception ex)
            {
                string text = pmjcxa.qwfbnk(3121) + ex.Message + pmjcxa.qwfbnk(3107) + keyInfo.utwiqh + pmjcxa.qwfbnk(3274);
                IronSoftware.Logger.Log(text, (ConsoleColor)pmjcxb.qwfbnn(4));
                throw new IronSoftware.Exceptions.LicensingException(text);
            }
        }

        private Babel.Licensing.SerialManager CreateSerialManager()
            => new Babel.Licensing.SerialManager
            {
                PublicKey = pmjctl.hrnrmh[keyInfo.utwiqj]
            };

        /// <summary>
        /// Reversing, taking and reversing again keeps the last few segments in their original
        /// order; a key with fewer segments than that count keeps all of them.
        /// </summary>
        private static string GetKeyTail(string key)
            => string.Join(pmjcxa.qwfbnk(3279), key.Split((char)pmjcxb.qwfbnn(64)).Reverse().Take(pmjcxb.qwfbnn(6)).Reverse().ToArray());

        private static DateTime DecodeDate(string encoded)
        {
            try
            {
                // A known prefix is removed when present; otherwise only the first character is
                // dropped before decoding.
                string text = (encoded.StartsWith(pmjctx.hykapt, (StringComparison)pmjcxb.qwfbnn(5)) ? encoded.Substring(pmjcxb.qwfbnn(5)) : encoded.Substring(pmjcxb.qwfbnn(1)));
                // The decoded bytes are read as a double starting at the given offset; fewer than
                // eight bytes there makes BitConverter throw, and the catch below reports it
                // together with the encoded input.
                double num = BitConverter.ToDouble(pmjctp.nsdqyk(text), pmjcxb.qwfbnn(0));
                DateTime dateTime2 = DateTime.ParseExact(pmjcxa.qwfbnk(3277), pmjcxa.qwfbnk(3322), CultureInfo.InvariantCulture);
                // The double is a day count added to a fixed base date parsed with the invariant
                // culture, so fractions carry time: 1.5 adds one day and twelve hours.
                DateTime dateTime = dateTime2.AddDays(num);
                return dateTime;
            }
            catch (Exception ex)
            {
                string text2 = pmjcxa.qwfbnk(3303) + ex.Message + pmjcxa.qwfbnk(3217) + encoded + pmjcxa.qwfbnk(3256);
                IronSoftware.Logger.Log(text2, (ConsoleColor)pmjcxb.qwfbnn(4));
                throw new IronSoftware.Exceptions.LicensingException(text2);
            }
        }

        /// <summary>
        /// The first part picks one character from the table entry by licenseNumber modulo a count,
        /// so different license numbers pick different characters; CheckLicenseType and
        /// IsKeyHashDifferent both depend on this exact field order and date format.
        /// </summary>
        private string BuildKeyData()
            => string.Format(pmjcxa.qwfbnk(3261), pmjctl.hrnrmg[keyInfo.utwiqj][licenseNumber % pmjcxb.qwfbnn(7)]) + string.Format(pmjcxa.qwfbnk(3233), licenseNumber) + pmjcxa.qwfbnk(3236) + keyInfo.utwiqk + pmjcxa.qwfbnk(3236) + keyInfo.utwiqp + pmjcxa.qwfbnk(3236) + keyInfo.utwiqo + pmjcxa.qwfbnk(3236) + expiryDate.ToString(pmjcxa.qwfbnk(3242), CultureInfo.InvariantCulture);

        /// <summary>
        /// Drops the first segment and rejoins the rest with the formatted separator; a value
        /// without the separator gives an empty string.
        /// </summary>
        private static string JoinAfterFirst(string value, char separator)
            => string.Join(string.Format(pmjcxa.qwfbnk(3926), separator), value.Split(separator).Skip(pmjcxb.qwfbnn(1)).ToArray());

        /// <summary>
        /// The reversed license text appears in both the signature and the checksum inputs, so any
        /// change to utwiqm changes both results.
        /// </summary>
        private string ReverseKey()
            => new string(keyInfo.utwiqm.Reverse().ToArray());
    }
}
