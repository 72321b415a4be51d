/*
 * Validates a license key for a requested feature. The constructor does three things in order: it
 * runs a pre-check on trdojp, loads a signed license string through Babel.Licensing's
 * SerialManager, and derives a start date and a numeric product id from LicenseInfo fields. The
 * check chains compare the loaded license's Id, Type and ExpireDate with those derived values and
 * stop at the first failure. ValidateKey and ValidateKeyWithType wrap the chains and turn
 * exceptions into feature-specific error text. Verify and VerifyHeader instead recompute hashes
 * over the key fields and compare them with stored segments.
 */
using System;
using System.Linq;
using Babel.Licensing;
using System.Globalization;
using System.Text.RegularExpressions;
using AlleNo.Scramble;
using IronSoftware.Exceptions;

namespace AlleNo.Extensions
{
    internal class LicenseValidator
    {
        /// <summary>
        /// Set once by LoadLicense. Its Id, Type and ExpireDate are the values the Check methods
        /// compare against.
        /// </summary>
        private readonly StringLicense license;
        /// <summary>
        /// Decoded from trdojv by ParseKeyDate. It is the reference date for the start, end and
        /// expiry checks and is the last part of BuildTypeSeed.
        /// </summary>
        private readonly DateTime startDate;
        /// <summary>
        /// Must equal license.Id in CheckProductId. It also selects the salt and seed in
        /// SignatureMatches and BuildTypeSeed.
        /// </summary>
        private readonly int productId;

        public imbfnu LicenseInfo;

        /// <summary>
        /// Each failure aborts construction with an exception: the trdojp pre-check, LoadLicense,
        /// ParseKeyDate, or int.Parse when the regex finds no match, since an empty Value cannot be
        /// parsed.
        /// </summary>
        public LicenseValidator(imbfnu info)
        {
            LicenseInfo = info;

            if (!imbfni.webkre(LicenseInfo.trdojp, out var text))
            {
                throw new LicensingException(text ?? imbfrc.jichon(99));
            }

            license = LoadLicense();
            // Only the final separator-delimited segment of trdojr is searched for the product id.
            string idPart = LicenseInfo.trdojr.Split((char)imbfrd.jichoq(65)).Last();
            startDate = ParseKeyDate(LicenseInfo.trdojv);
            productId = int.Parse(Regex.Match(idPart, imbfrc.jichon(59)).Value);
        }

        /// <summary>
        /// The start-date check runs only when trdoka is false. Any exception from the checks,
        /// including parse failures, is caught and reported as a false result.
        /// </summary>
        public bool ValidateKey(imbfpe feature, out string error)
        {
            try
            {
                if (!LicenseInfo.trdoka && !CheckStartDate(LicenseInfo.trdojp.ywkicj.Date, feature, out error))
                {
                    return false;
                }

                if (!CheckKey(feature, out error))
                {
                    return false;
                }
            }
            catch (Exception e)
            {
                string text;
                // In this branch the returned text names the key's last segments via GetKeyTail,
                // while only the raw exception message is logged.
                if (e.Message.Contains(imbfrc.jichon(25)))
                {
                    string keyTail = GetKeyTail(LicenseInfo.trdojx);
                    text = LicenseInfo.trdojp.ywkick + imbfrc.jichon(17) + LicenseInfo.trdojp.ywkick + imbfrc.jichon(240) + keyTail + imbfrc.jichon(222) + LicenseInfo.trdojp.ywkicl + imbfrc.jichon(206);
                    IronSoftware.Logger.Log(imbfrc.jichon(370) + e.Message + imbfrc.jichon(335), ConsoleColor.DarkYellow);
                }
                else
                {
                    text = imbfrc.jichon(326) + e.Message + imbfrc.jichon(335);
                    IronSoftware.Logger.Log(text, ConsoleColor.DarkYellow);
                }

                // Both branches are wrapped with the feature through cygrgr, so callers always get
                // the same error shape.
                error = imbfno.cygrgr(feature, text);
                return false;
            }

            error = null;
            return true;
        }

        /// <summary>
        /// Product id is checked first, then the end date. The expiry check runs only when trdojz
        /// is set.
        /// </summary>
        public bool CheckKey(imbfpe feature, out string error)
        {
            if (!CheckProductId(feature, out error))
            {
                return false;
            }

            if (!CheckEndDate(feature, out error))
            {
                return false;
            }

            if (LicenseInfo.trdojz && !CheckExpiry(feature, out error))
            {
                return false;
            }

            error = null;
            return true;
        }

        /// <summary>
        /// Only BabelLicenseException is caught here. Other exceptions, such as a FormatException
        /// from CheckProductId's int.Parse, reach the caller.
        /// </summary>
        public bool ValidateKeyWithType(imbfpe feature, out string error)
        {
            try
            {
                if (!LicenseInfo.trdoka && !CheckStartDate(LicenseInfo.trdojp.ywkicj.Date, feature, out error))
                {
                    return false;
                }

                if (!CheckKeyWithType(feature, out error))
                {
                    return false;
                }
            }
            catch (BabelLicenseException ex)
            {
                string text;
                if (ex.Message.Contains(imbfrc.jichon(494)))
                {
                    text = imbfrc.jichon(472) + LicenseInfo.trdojp.ywkick + imbfrc.jichon(462) + string.Format(imbfrc.jichon(419), LicenseInfo.trdojy) + imbfrc.jichon(410) + LicenseInfo.trdojp.ywkicl + imbfrc.jichon(403);
                }
                else
                {
                    // This message does not include ex.Message.
                    text = imbfrc.jichon(593);
                    IronSoftware.Logger.Log(text, ConsoleColor.DarkYellow);
                }

                error = imbfno.cygrgr(feature, text);
                return false;
            }

            error = null;
            return true;
        }

        /// <summary>
        /// Same order as CheckKey, with the license-type comparison inserted after the product id
        /// check.
        /// </summary>
        public bool CheckKeyWithType(imbfpe feature, out string error)
        {
            if (!CheckProductId(feature, out error))
            {
                return false;
            }

            if (!CheckLicenseType(feature, out error))
            {
                return false;
            }

            if (!CheckEndDate(feature, out error))
            {
                return false;
            }

            if (LicenseInfo.trdojz && !CheckExpiry(feature, out error))
            {
                return false;
            }

            error = null;
            return true;
        }

        /// <summary>
        /// The start-date error text is discarded, so callers only learn pass or fail.
        /// </summary>
        public bool VerifyAt(DateTime date, imbfpe feature)
        {
            if (!LicenseInfo.trdoka)
            {
                if (CheckStartDate(date, feature, out var text))
                {
                    return Verify();
                }

                return false;
            }

            return Verify();
        }

        /// <summary>
        /// The header must match before the signature hash is computed. A header mismatch
        /// short-circuits to false.
        /// </summary>
        public bool Verify()
        {
            if (KeyHeaderMatches())
            {
                return SignatureMatches();
            }

            return false;
        }

        public bool VerifyHeaderAt(DateTime date, imbfpe feature)
        {
            if (!LicenseInfo.trdoka)
            {
                if (CheckStartDate(date, feature, out var text))
                {
                    return VerifyHeader();
                }

                return false;
            }

            return VerifyHeader();
        }

        /// <summary>
        /// Returns true only when the header matches and the type-seed hash differs from trdojs.
        /// </summary>
        public bool VerifyHeader()
        {
            if (KeyHeaderMatches())
            {
                return HeaderHashDiffers();
            }

            return false;
        }

        private bool HeaderHashDiffers()
        {
            string seed = BuildTypeSeed();
            string hash = imbfnp.usonjp(seed);
            return LicenseInfo.trdojs != hash;
        }

        /// <summary>
        /// Joins the key fields, reversed trdojt and every trdojx segment except the first. trdoju
        /// is left out because it is the value being compared against. The separator before trdojv
        /// differs from the others.
        /// </summary>
        private bool SignatureMatches()
        {
            string header =
                LicenseInfo.trdojq + imbfrc.jichon(765) +
                LicenseInfo.trdojr + imbfrc.jichon(765) +
                LicenseInfo.trdojs + imbfrc.jichon(765) +
                ReversedKey() + imbfrc.jichon(767) +
                LicenseInfo.trdojv + imbfrc.jichon(765) +
                LicenseInfo.trdojw + imbfrc.jichon(765) +
                JoinAfterFirst(LicenseInfo.trdojx, (char)imbfrd.jichoq(65));

            int id = productId;
            // The salt is derived from the formatted product id and the table entry selected by
            // trdojq, the same selector used for the public key and type transform.
            string salt = imbfnp.usonjr(id.ToString(imbfrc.jichon(755)), imbfni.jpvlnz[LicenseInfo.trdojq]);
            string hash = imbfnp.usonjp(header + salt);
            return LicenseInfo.trdoju == hash;
        }

        /// <summary>
        /// Recomputes the type from the seed hash and the selected table entry, then requires an
        /// exact string match with license.Type.
        /// </summary>
        private bool CheckLicenseType(imbfpe feature, out string error)
        {
            string seed = BuildTypeSeed();
            string hash = imbfnp.usonjp(seed);
            string type = imbfnp.usonjs(hash, imbfni.jpvlnz[LicenseInfo.trdojq]);

            if (type != license.Type)
            {
                string text = imbfrc.jichon(732);
                error = imbfno.cygrgr(feature, text);
                return false;
            }

            error = null;
            return true;
        }

        /// <summary>
        /// Unlike SignatureMatches, this header includes trdoju. The result must equal the first
        /// trdojx segment, and the remaining segments feed SignatureMatches.
        /// </summary>
        private bool KeyHeaderMatches()
        {
            string separator = imbfrc.jichon(694);
            string header =
                LicenseInfo.trdojq + separator +
                LicenseInfo.trdojr + separator +
                LicenseInfo.trdojs + separator +
                ReversedKey() + separator +
                LicenseInfo.trdoju + separator +
                LicenseInfo.trdojv + separator +
                LicenseInfo.trdojw;

            string signed = imbfnp.usonjt(header, imbfni.jpvlnz[LicenseInfo.trdojq]);
            return signed == LicenseInfo.trdojx.Split((char)imbfrd.jichoq(65))[0];
        }

        /// <summary>
        /// Fails in three steps: when the license has no expiry date, when that date is too far
        /// from startDate, or when trdojx fails the qbuceg test.
        /// </summary>
        private bool CheckExpiry(imbfpe feature, out string error)
        {
            if (!license.ExpireDate.HasValue)
            {
                string text = imbfrc.jichon(661);
                error = imbfno.cygrgr(feature, text);
                IronSoftware.Logger.Log(error, ConsoleColor.DarkYellow);
                return false;
            }

            // Value is safe because HasValue was checked above. Math.Abs makes the limit apply in
            // both directions.
            TimeSpan span = (license.ExpireDate - startDate).Value;
            if (Math.Abs(span.TotalDays) > imbfrd.jichot(3))
            {
                string text = imbfrc.jichon(877);
                error = imbfno.cygrgr(feature, text);
                IronSoftware.Logger.Log(error, ConsoleColor.DarkYellow);
                return false;
            }

            if (!imbfnw.qbuceg(LicenseInfo.trdojx, imbfrc.jichon(837), StringComparison.InvariantCulture))
            {
                string text = imbfrc.jichon(827);
                error = imbfno.cygrgr(feature, text);
                IronSoftware.Logger.Log(error, ConsoleColor.DarkYellow);
                return false;
            }

            error = null;
            return true;
        }

        /// <summary>
        /// Compares trdojy with startDate in absolute days. Either order beyond the jichot(3) limit
        /// fails.
        /// </summary>
        private bool CheckEndDate(imbfpe feature, out string error)
        {
            TimeSpan span = LicenseInfo.trdojy - startDate;
            if (Math.Abs(span.TotalDays) > imbfrd.jichot(3))
            {
                string text = imbfrc.jichon(1021);
                error = imbfno.cygrgr(feature, text);
                IronSoftware.Logger.Log(error, ConsoleColor.DarkYellow);
                return false;
            }

            error = null;
            return true;
        }

        private bool CheckProductId(imbfpe feature, out string error)
        {
            // Throws if license.Id is not an integer. ValidateKey catches that, but
            // ValidateKeyWithType does not.
            int id = int.Parse(license.Id);
            if (id != productId)
            {
                string text = imbfrc.jichon(959);
                error = imbfno.cygrgr(feature, text);
                IronSoftware.Logger.Log(error, ConsoleColor.DarkYellow);
                return false;
            }

            error = null;
            return true;
        }

        /// <summary>
        /// Fails when the given date is on or after startDate. Only calendar dates are compared: 10
        /// Jan 14:00 against a start of 10 Jan 00:00 counts as equal and fails.
        /// </summary>
        private bool CheckStartDate(DateTime date, imbfpe feature, out string error)
        {
            if (date.Date >= startDate.Date)
            {
                string text = LicenseInfo.trdojp.ywkick + imbfrc.jichon(919) + string.Format(imbfrc.jichon(7285), LicenseInfo.trdojo, startDate) + imbfrc.jichon(7219) + LicenseInfo.trdojp.ywkick + imbfrc.jichon(7405) + LicenseInfo.trdojp.ywkicn + imbfrc.jichon(7389);
                IronSoftware.Logger.Log(imbfrc.jichon(7308), ConsoleColor.DarkYellow);
                error = imbfno.cygrgr(feature, text);
                return false;
            }

            error = null;
            return true;
        }

        /// <summary>
        /// Any failure, including a bad public key or an invalid trdojt, becomes a logged
        /// LicensingException that carries trdojo in its text.
        /// </summary>
        private StringLicense LoadLicense()
        {
            SerialManager serialManager;
            StringLicense result;

            try
            {
                serialManager = CreateSerialManager();
                result = serialManager.Validate(LicenseInfo.trdojt, null, null);
            }
            catch (Exception ex)
            {
                string text = imbfrc.jichon(7497) + ex.Message + imbfrc.jichon(7484) + LicenseInfo.trdojo + imbfrc.jichon(7447);
                IronSoftware.Logger.Log(text, ConsoleColor.DarkYellow);
                throw new LicensingException(text);
            }

            return result;
        }

        /// <summary>
        /// The public key is chosen by trdojq, the same selector as in the hash and type steps.
        /// </summary>
        private SerialManager CreateSerialManager()
        {
            SerialManager serialManager = new SerialManager
            {
                PublicKey = imbfni.jpvloa[LicenseInfo.trdojq]
            };
            return serialManager;
        }

        /// <summary>
        /// Keeps at most the last six segments in their original order. Parts a to h give c, d, e,
        /// f, g, h; fewer than six parts are all kept.
        /// </summary>
        private static string GetKeyTail(string key)
        {
            string[] parts = key.Split((char)imbfrd.jichoq(65));
            return string.Join(imbfrc.jichon(7432), parts.Reverse().Take(6).Reverse().ToArray());
        }

        /// <summary>
        /// Strips a two-character prefix when it matches rrrvhc, otherwise one character. The rest
        /// is decoded to bytes, and the first eight are read as a day count added to a fixed base
        /// date.
        /// </summary>
        private static DateTime ParseKeyDate(string encoded)
        {
            DateTime date;

            try
            {
                string payload = encoded.StartsWith(imbfnu.rrrvhc, StringComparison.InvariantCulture)
                    ? encoded.Substring(2)
                    : encoded.Substring(1);
                DateTime baseDate = DateTime.ParseExact(imbfrc.jichon(7679), imbfrc.jichon(7649), CultureInfo.InvariantCulture);
                // BitConverter uses the machine's byte order and needs at least eight bytes. Fewer
                // bytes throw, and the catch below rewraps that.
                double days = BitConverter.ToDouble(imbfnm.mopdha(payload), 0);
                date = baseDate.AddDays(days);
            }
            catch (Exception ex)
            {
                string text = imbfrc.jichon(7642) + ex.Message + imbfrc.jichon(7624) + encoded + imbfrc.jichon(7587);
                IronSoftware.Logger.Log(text, ConsoleColor.DarkYellow);
                throw new LicensingException(text);
            }

            return date;
        }

        /// <summary>
        /// Shared by HeaderHashDiffers and CheckLicenseType, so changing the field order or date
        /// format changes both results.
        /// </summary>
        private string BuildTypeSeed()
        {
            string separator = imbfrc.jichon(7801);
            // productId % 4 picks one element of the selected table entry. For example, id 10
            // picks element 2.
            return string.Format(imbfrc.jichon(7566), imbfni.jpvlnz[LicenseInfo.trdojq][productId % 4]) +
                   string.Format(imbfrc.jichon(7554), productId) + separator +
                   LicenseInfo.trdojr + separator +
                   LicenseInfo.trdojw + separator +
                   LicenseInfo.trdojv + separator +
                   startDate.ToString(imbfrc.jichon(7803), CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Drops the first segment and rejoins the rest. A key with parts sig, x, y gives x,
        /// joiner, y; a single-segment key gives an empty string.
        /// </summary>
        private static string JoinAfterFirst(string key, char splitter)
        {
            string joiner = string.Format(imbfrc.jichon(7799), splitter);
            return string.Join(joiner, key.Split(splitter).Skip(1).ToArray());
        }

        /// <summary>
        /// Reverses the characters of trdojt, the same string LoadLicense validates. Both header
        /// builders use this reversed form.
        /// </summary>
        private string ReversedKey()
        {
            return new string(LicenseInfo.trdojt.Reverse().ToArray());
        }
    }
}
