/*
 * Checks a parsed license key object against a signed serial license and against hashes and MACs
 * computed over the key's own fields. The constructor runs in a fixed order: it checks the key's
 * inner data, loads and verifies the serial, extracts a numeric id from ryivra, and decodes an
 * expiry date from ryivre. Validate and ContinualCheckValidate chain the id, date and trial
 * checks; the continual path also compares a license type. Both turn failures into formatted error
 * strings. The UseFixedDate and UseCurrentDate methods instead recompute a MAC and a hash and
 * compare them with values stored in the key. Every check reads state set by the constructor, so
 * an instance exists only if all of those steps succeeded.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;

namespace AlleNo.Extensions
{
    internal class LicenseKeyValidator
    {
        // Fields
        private readonly Babel.Licensing.StringLicense license;

        /// <summary>
        /// Decoded once from ryivre; it is the reference date for the expiry, date and trial checks
        /// and is also formatted into GetValidationString.
        /// </summary>
        private readonly DateTime expiryDate;

        /// <summary>
        /// Must equal license.Id in IdKeyValidate; it also feeds the client hash and, through
        /// licenseId % 4, chooses an element in GetValidationString.
        /// </summary>
        private readonly int licenseId;

        public jbqxhn LicenseKey;

        /// <summary>
        /// Splits ryivra and ryivrg into segments; every split and join in this class uses this
        /// same character.
        /// </summary>
        private static char KeySeparator => (char)jbqxkp.btadoh(61);

        public LicenseKeyValidator(jbqxhn licenseKey)
        {
            LicenseKey = licenseKey;

            // The key's inner data is checked before any parsing, so a rejected key throws before
            // the serial is loaded; a null reason falls back to a fixed message.
            if (!jbqxhb.xvkpsz(LicenseKey.ryivqy, out string reason))
            {
                throw new IronSoftware.Exceptions.LicensingException(reason ?? jbqxko.btadoe(19486));
            }

            // LoadLicense logs and throws on failure, so construction stops here if the serial
            // cannot be verified.
            license = LoadLicense();

            // Last() takes the final segment; if ryivra has no separator, the whole string is
            // used.
            string serialKey = LicenseKey.ryivra.Split(KeySeparator).Last();

            // If the pattern matches nothing, Value is empty and int.Parse throws, so construction
            // fails.
            licenseId = int.Parse(Regex.Match(serialKey, jbqxko.btadoe(19496)).Value);

            expiryDate = ParseExpiryDate(LicenseKey.ryivre);
        }

        /// <summary>
        /// The expiry check is skipped when ryivrj is true. Any exception thrown by the checks is
        /// caught here, not just licensing ones, and becomes a false result with a message. Every
        /// path assigns error.
        /// </summary>
        public bool Validate(jbqxis key, out string error)
        {
            string message;

            try
            {
                if (!LicenseKey.ryivrj)
                {
                    if (!ExpiryKeyValidate(LicenseKey.ryivqy.yomxvm.Date, key, out error))
                    {
                        return false;
                    }
                }

                if (!ClientKeyValidaton(key, out error))
                {
                    return false;
                }
            }
            catch (Exception ex)
            {
                // Messages containing the marker text get a detailed message built from the last
                // three segments of ryivrg. All other exceptions get a generic message that
                // includes ex.Message.
                if (ex.Message.Contains(jbqxko.btadoe(19500)))
                {
                    string keyTail = GetKeyTail(LicenseKey.ryivrg);

                    IronSoftware.Logger.Log(string.Concat(jbqxko.btadoe(19932), ex.Message, jbqxko.btadoe(19865)), ConsoleColor.DarkYellow);

                    message = string.Concat(
                        LicenseKey.ryivqy.yomxvn,
                        jbqxko.btadoe(19867),
                        LicenseKey.ryivqy.yomxvn,
                        jbqxko.btadoe(19900),
                        keyTail,
                        jbqxko.btadoe(19802),
                        LicenseKey.ryivqy.yomxvo,
                        jbqxko.btadoe(19786));
                }
                else
                {
                    message = string.Concat(jbqxko.btadoe(19760), ex.Message, jbqxko.btadoe(19865));
                    IronSoftware.Logger.Log(message, ConsoleColor.DarkYellow);
                }

                // Both branches pass their message through jbqxhh.meqgeu with the caller's key,
                // the same way the individual checks build their errors.
                error = jbqxhh.meqgeu(key, message);
                return false;
            }

            error = null;
            return true;
        }

        /// <summary>
        /// Runs the id check, then the date check, then the trial check only when ryivri is set.
        /// The first failure returns its own error, so later checks do not run.
        /// </summary>
        public bool ClientKeyValidaton(jbqxis key, out string error)
        {
            if (!IdKeyValidate(key, out error))
            {
                return false;
            }

            if (!DateKeyValidate(key, out error))
            {
                return false;
            }

            if (LicenseKey.ryivri)
            {
                if (!TrialKeyValidate(key, out error))
                {
                    return false;
                }
            }

            error = null;
            return true;
        }

        /// <summary>
        /// Same flow as Validate, but it calls the server variant and catches only the serial
        /// library's license exception. Any other exception reaches the caller instead of becoming
        /// an error string.
        /// </summary>
        public bool ContinualCheckValidate(jbqxis key, out string error)
        {
            string message;

            try
            {
                if (!LicenseKey.ryivrj)
                {
                    if (!ExpiryKeyValidate(LicenseKey.ryivqy.yomxvm.Date, key, out error))
                    {
                        return false;
                    }
                }

                if (!ServerContinualKeyValidate(key, out error))
                {
                    return false;
                }
            }
            catch (Babel.Licensing.BabelLicenseException ex)
            {
                if (ex.Message.Contains(jbqxko.btadoe(19101)))
                {
                    message = string.Concat(
                        jbqxko.btadoe(19095),
                        LicenseKey.ryivqy.yomxvn,
                        jbqxko.btadoe(19077),
                        string.Format(jbqxko.btadoe(19025), LicenseKey.ryivrh),
                        jbqxko.btadoe(19018),
                        LicenseKey.ryivqy.yomxvo,
                        jbqxko.btadoe(19009));
                }
                else
                {
                    message = jbqxko.btadoe(18951);
                    IronSoftware.Logger.Log(message, ConsoleColor.DarkYellow);
                }

                error = jbqxhh.meqgeu(key, message);
                return false;
            }

            error = null;
            return true;
        }

        /// <summary>
        /// Same as ClientKeyValidaton, with PublicKeyValidate inserted between the id and date
        /// checks.
        /// </summary>
        public bool ServerContinualKeyValidate(jbqxis key, out string error)
        {
            if (!IdKeyValidate(key, out error))
            {
                return false;
            }

            if (!PublicKeyValidate(key, out error))
            {
                return false;
            }

            if (!DateKeyValidate(key, out error))
            {
                return false;
            }

            if (LicenseKey.ryivri)
            {
                if (!TrialKeyValidate(key, out error))
                {
                    return false;
                }
            }

            error = null;
            return true;
        }

        /// <summary>
        /// The expiry check uses the supplied date instead of the key's stored date, and its error
        /// text is discarded; the result is just a bool.
        /// </summary>
        public bool UseFixedDateKeyValidate(DateTime date, jbqxis key)
        {
            if (!LicenseKey.ryivrj)
            {
                if (!ExpiryKeyValidate(date, key, out _))
                {
                    return false;
                }
            }

            return UseCurrentDateKeyValidate();
        }

        /// <summary>
        /// The MAC is checked first; the client hash is compared only when the MAC matches.
        /// </summary>
        public bool UseCurrentDateKeyValidate()
        {
            if (!MacKeyCheckValidate())
            {
                return false;
            }

            return ClientKeyCheckValidate();
        }

        public bool UseFixedDateChangedKeyValidate(DateTime date, jbqxis key)
        {
            if (!LicenseKey.ryivrj)
            {
                if (!ExpiryKeyValidate(date, key, out _))
                {
                    return false;
                }
            }

            return UseCurrentDateChangedKeyValidate();
        }

        /// <summary>
        /// Mirrors UseCurrentDateKeyValidate but finishes with HashChangedCheckValidate, so a true
        /// result needs a matching MAC and a differing hash.
        /// </summary>
        public bool UseCurrentDateChangedKeyValidate()
        {
            if (!MacKeyCheckValidate())
            {
                return false;
            }

            return HashChangedCheckValidate();
        }

        /// <summary>
        /// Returns true when the hash recomputed from GetValidationString differs from the stored
        /// ryivrb.
        /// </summary>
        private bool HashChangedCheckValidate()
        {
            string validationString = GetValidationString();

            string hash = jbqxhi.cjehpl(validationString);

            return LicenseKey.ryivrb != hash;
        }

        /// <summary>
        /// Concatenates the key fields with separators, including the reversed ryivrc and every
        /// segment of ryivrg except the first. A signature derived from licenseId and the entry
        /// selected by ryivqz is appended, the result is hashed, and the hash must equal ryivrd.
        /// </summary>
        private bool ClientKeyCheckValidate()
        {
            string key = string.Concat(
                LicenseKey.ryivqz,
                jbqxko.btadoe(19436),
                LicenseKey.ryivra,
                jbqxko.btadoe(19436),
                LicenseKey.ryivrb,
                jbqxko.btadoe(19436),
                GetReversedKey(),
                jbqxko.btadoe(19438),
                LicenseKey.ryivre,
                jbqxko.btadoe(19436),
                LicenseKey.ryivrf,
                jbqxko.btadoe(19436),
                JoinWithoutFirst(LicenseKey.ryivrg, KeySeparator));

            int id = licenseId;

            // The id is formatted with a fixed format string, so the signature input does not
            // change between calls for the same key.
            string signature = jbqxhi.cjehpn(id.ToString(jbqxko.btadoe(19426)), jbqxhb.gekwxx[LicenseKey.ryivqz]);

            string hash = jbqxhi.cjehpl(key + signature);

            return LicenseKey.ryivrd == hash;
        }

        /// <summary>
        /// Hashes the validation string and passes it with the entry selected by ryivqz to
        /// jbqxhi.cjehpo; the output must equal the loaded license's Type.
        /// </summary>
        private bool PublicKeyValidate(jbqxis key, out string error)
        {
            string validationString = GetValidationString();

            string hash = jbqxhi.cjehpl(validationString);

            string type = jbqxhi.cjehpo(hash, jbqxhb.gekwxx[LicenseKey.ryivqz]);

            if (type != license.Type)
            {
                error = jbqxhh.meqgeu(key, jbqxko.btadoe(19342));
                return false;
            }

            error = null;
            return true;
        }

        /// <summary>
        /// ryivrd, the value ClientKeyCheckValidate compares against, is part of this MAC's input,
        /// so the MAC covers that hash as well.
        /// </summary>
        private bool MacKeyCheckValidate()
        {
            string key = string.Concat(
                LicenseKey.ryivqz,
                jbqxko.btadoe(19366),
                LicenseKey.ryivra,
                jbqxko.btadoe(19366),
                LicenseKey.ryivrb,
                jbqxko.btadoe(19366),
                GetReversedKey(),
                jbqxko.btadoe(19366),
                LicenseKey.ryivrd,
                jbqxko.btadoe(19366),
                LicenseKey.ryivre,
                jbqxko.btadoe(19366),
                LicenseKey.ryivrf);

            string mac = jbqxhi.cjehpp(key, jbqxhb.gekwxx[LicenseKey.ryivqz]);

            // The first segment of ryivrg holds the MAC; JoinWithoutFirst passes the remaining
            // segments to the client hash.
            return mac == LicenseKey.ryivrg.Split(KeySeparator)[0];
        }

        /// <summary>
        /// Only reached for keys with ryivri set. The license must carry an expiry date, and that
        /// date must lie within the day threshold of the decoded expiryDate. ryivrg must also pass
        /// jbqxhp.cuusyf.
        /// </summary>
        private bool TrialKeyValidate(jbqxis key, out string error)
        {
            if (!license.ExpireDate.HasValue)
            {
                error = jbqxhh.meqgeu(key, jbqxko.btadoe(19267));
                IronSoftware.Logger.Log(error, ConsoleColor.DarkYellow);
                return false;
            }

            TimeSpan difference = license.ExpireDate.Value - expiryDate;

            // Math.Abs makes the threshold symmetric, so an early or a late license date counts
            // equally.
            if (Math.Abs(difference.TotalDays) > jbqxkp.btadok(3))
            {
                error = jbqxhh.meqgeu(key, jbqxko.btadoe(19227));
                IronSoftware.Logger.Log(error, ConsoleColor.DarkYellow);
                return false;
            }

            if (!jbqxhp.cuusyf(LicenseKey.ryivrg, jbqxko.btadoe(19251), StringComparison.InvariantCulture))
            {
                error = jbqxhh.meqgeu(key, jbqxko.btadoe(19241));
                IronSoftware.Logger.Log(error, ConsoleColor.DarkYellow);
                return false;
            }

            error = null;
            return true;
        }

        private bool DateKeyValidate(jbqxis key, out string error)
        {
            // Compares ryivrh with the decoded expiry; because of the absolute value, either order
            // of the two dates is judged the same way.
            TimeSpan difference = LicenseKey.ryivrh - expiryDate;

            if (Math.Abs(difference.TotalDays) > jbqxkp.btadok(3))
            {
                error = jbqxhh.meqgeu(key, jbqxko.btadoe(18667));
                IronSoftware.Logger.Log(error, ConsoleColor.DarkYellow);
                return false;
            }

            error = null;
            return true;
        }

        private bool IdKeyValidate(jbqxis key, out string error)
        {
            // int.Parse throws if license.Id is not numeric; Validate catches that as a failure,
            // while ContinualCheckValidate does not.
            int id = int.Parse(license.Id);

            if (id != licenseId)
            {
                error = jbqxhh.meqgeu(key, jbqxko.btadoe(18605));
                IronSoftware.Logger.Log(error, ConsoleColor.DarkYellow);
                return false;
            }

            error = null;
            return true;
        }

        private bool ExpiryKeyValidate(DateTime date, jbqxis key, out string error)
        {
            // Only calendar days are compared, so the key fails on the expiry day itself. With
            // expiry on 10 March, 10 March 00:01 fails and 9 March 23:59 passes.
            if (date.Date >= expiryDate.Date)
            {
                var text = string.Concat(
                    LicenseKey.ryivqy.yomxvn,
                    jbqxko.btadoe(18501),
                    string.Format(jbqxko.btadoe(18531), LicenseKey.ryivqx, expiryDate),
                    jbqxko.btadoe(18487),
                    LicenseKey.ryivqy.yomxvn,
                    jbqxko.btadoe(18842),
                    LicenseKey.ryivqy.yomxvq,
                    jbqxko.btadoe(18826)
                );

                IronSoftware.Logger.Log(jbqxko.btadoe(18811), ConsoleColor.DarkYellow);
                error = jbqxhh.meqgeu(key, text);
                return false;
            }

            error = null;
            return true;
        }

        /// <summary>
        /// Any exception from loading is logged and rethrown as a licensing exception; the original
        /// message is kept but its type is not.
        /// </summary>
        private Babel.Licensing.StringLicense LoadLicense()
        {
            try
            {
                Babel.Licensing.SerialManager serialManager = CreateSerialManager();

                Babel.Licensing.StringLicense licenseToValidate = serialManager.Validate(LicenseKey.ryivrc, null, null);
                return licenseToValidate;
            }
            catch (Exception exception)
            {
                string exceptionMessage = string.Concat(
                    jbqxko.btadoe(18749),
                    exception.Message,
                    jbqxko.btadoe(18731),
                    LicenseKey.ryivqx,
                    jbqxko.btadoe(18116));

                IronSoftware.Logger.Log(exceptionMessage, ConsoleColor.DarkYellow);
                throw new IronSoftware.Exceptions.LicensingException(exceptionMessage);
            }
        }

        private Babel.Licensing.SerialManager CreateSerialManager()
        {
            // The verification public key is chosen by ryivqz, the same index used for the hashing
            // and MAC entries.
            Babel.Licensing.SerialManager serialManager = new Babel.Licensing.SerialManager()
            {
                PublicKey = jbqxhb.gekwxy[LicenseKey.ryivqz]
            };

            return serialManager;
        }

        /// <summary>
        /// Keeps the last three segments in their original order: for segments A, B, C and D it
        /// yields B, C and D joined. With fewer than three segments it yields all of them.
        /// </summary>
        private static string GetKeyTail(string keyString)
        {
            return string.Join(jbqxko.btadoe(18160), keyString.Split(KeySeparator).Reverse().Take(3).Reverse().ToArray());
        }

        private static DateTime ParseExpiryDate(string encodedDate)
        {
            try
            {
                // Strips a two-character prefix when the string starts with jbqxhn.jpsiaj,
                // otherwise one character; the rest is decoded to bytes.
                string base64SubstringSection = encodedDate.StartsWith(jbqxhn.jpsiaj, StringComparison.InvariantCulture)
                    ? encodedDate.Substring(2)
                    : encodedDate.Substring(1);

                DateTime baseDate = DateTime.ParseExact(jbqxko.btadoe(18146), jbqxko.btadoe(18077), CultureInfo.InvariantCulture);

                // The first eight bytes are read as a double in machine byte order and added as
                // days, so fractions count. A value of 1.5 gives the base date plus one day and
                // twelve hours.
                double value = BitConverter.ToDouble(jbqxhf.qsdijs(base64SubstringSection), 0);

                return baseDate.AddDays(value);
            }
            catch (Exception exception)
            {
                string exceptionMessage = string.Concat(
                    jbqxko.btadoe(18056),
                    exception.Message,
                    jbqxko.btadoe(18054),
                    encodedDate,
                    jbqxko.btadoe(18015));

                IronSoftware.Logger.Log(exceptionMessage, ConsoleColor.DarkYellow);
                throw new IronSoftware.Exceptions.LicensingException(exceptionMessage);
            }
        }

        private string GetValidationString()
        {
            // licenseId % 4 picks one of the first four elements of the selected entry; for
            // licenseId 1234 that is index 2. The expiry is formatted with the invariant culture,
            // so the string does not depend on the machine's culture.
            string[] key = new string[]
            {
                string.Format(jbqxko.btadoe(18043), jbqxhb.gekwxx[LicenseKey.ryivqz][licenseId % 4]),
                string.Format(jbqxko.btadoe(18031), licenseId),
                jbqxko.btadoe(17950),
                LicenseKey.ryivra,
                jbqxko.btadoe(17950),
                LicenseKey.ryivrf,
                jbqxko.btadoe(17950),
                LicenseKey.ryivre,
                jbqxko.btadoe(17950),
                expiryDate.ToString(jbqxko.btadoe(17936), CultureInfo.InvariantCulture)
            };

            return string.Concat(key);
        }

        /// <summary>
        /// Drops the first segment and joins the rest with a formatted joiner. For segments M, X
        /// and Y the result is X and Y joined.
        /// </summary>
        private static string JoinWithoutFirst(string key, char separator)
        {
            var joiner = string.Format(jbqxko.btadoe(17932), separator);
            var parts = key.Split(separator).Skip(1).ToArray();
            return string.Join(joiner, parts);
        }

        private string GetReversedKey()
        {
            // Reverses ryivrc character by character; both the MAC and the client hash include
            // this reversed form.
            var serialKey = new string(LicenseKey.ryivrc.Reverse().ToArray());

            return serialKey;
        }
    }
}
