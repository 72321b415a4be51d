/*
 * Checks a licence key held in a gpqflf record. The constructor looks up the encoding tables for
 * the record, validates the signed licence text with the licensing library, decodes the key
 * timestamp and reads a trailing key number. Every later check compares these cached values with
 * fields of the record. vtampy and vtamqa are the guarded entry points: each optionally checks the
 * usage date, runs a chain of checks and turns exceptions into a message. The exposed tests
 * combine the checksum with either a signature or a hash comparison.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using Babel.Licensing;

namespace AlleNo.Extensions
{
    class gpqfbw
    {
        /// <summary>
        /// Result of validating fednly in the constructor; it supplies the Id, Type and ExpireDate
        /// used by the checks.
        /// </summary>
        private readonly Licence licence;
        /// <summary>
        /// Decoded from fednma once in the constructor; if xbwgnr is replaced or edited later, this
        /// value and keyNumber go stale.
        /// </summary>
        private readonly DateTime keyTimestamp;
        /// <summary>
        /// The trailing digits of the last '/' segment of fednlw, e.g. "abc/key42" gives 42.
        /// </summary>
        private readonly int keyNumber;
        public gpqflf xbwgnr;

        public gpqfbw(gpqflf data)
        {
            xbwgnr = data;
            // The encoding tables must be checked before ValidateLicence, because
            // CreateValidationParameters indexes gpqfkx.drxdda.
            EnsureEncodingDependencies();
            licence = ValidateLicence();
            keyTimestamp = DecodeTimestamp(xbwgnr.fednma);
            var v = xbwgnr.fednlw.Split('/').Last();
            // If the last segment has no trailing digits, Match.Value is empty and int.Parse
            // throws, so construction fails.
            keyNumber = int.Parse(Regex.Match(v, @"(\d)+$").Value);
        }

        public bool vtampy(out string message)
        {
            try
            {
                // When fednmf is true the usage date is not checked at all.
                if (!xbwgnr.fednmf)
                {
                    if (!CheckUsageDate(xbwgnr.fednlu.louhdv.Date, out message)) return false;
                }
                if (!vtampz(out message)) return false;
            }

            catch (Exception ex)
            {
                // Only this exception text gets the special message, built from the last three
                // segments of fednmc; any other exception gives the generic "Licence Key error"
                // message.
                if (ex.Message.Contains("The Iron software licence has exceeded"))
                {
                    string salt = TakeLastSegments(xbwgnr.fednmc);
                    message = xbwgnr.fednlu.louhdw + " Licence Key. " + xbwgnr.fednlu.louhdw + " " + salt + " " + xbwgnr.fednlu.louhdx + " ";
                    IronSoftware.Logger.Log("Error: " + ex.Message + ".", ConsoleColor.DarkYellow);
                    return false;
                }

                message = "Licence Key error: " + ex.Message + ".";
                IronSoftware.Logger.Log(message, ConsoleColor.DarkYellow);
                return false;
            }

            message = null;
            return true;
        }

        /// <summary>
        /// The checks run in order and stop at the first failure, so message describes only that
        /// failure; the expiry check runs only when fednme is set.
        /// </summary>
        public bool vtampz(out string message)
        {
            message = null;
            if (!CheckKeyId(out message))
                return false;

            if (!CheckKeyDate(out message))
                return false;

            if (xbwgnr.fednme)
                if (!CheckExpireDate(out message))
                    return false;

            return true;
        }

        public bool vtamqa(out string message)
        {
            try
            {
                if (!xbwgnr.fednmf)
                {
                    if (!CheckUsageDate(xbwgnr.fednlu.louhdv.Date, out message)) return false;
                }
                if (!vtamqb(out message)) return false;
            }

            catch (LicenceException err)
            {
                if (err.Message.Contains("Invalid Licence Key"))
                {
                    message = "Invalid Licence Key. " + xbwgnr.fednlu.louhdw + " Key max: " + string.Format("{0}", xbwgnr.fednmd) +
                        " ; process_timestampAllow by : " + xbwgnr.fednlu.louhdx + ".";
                    return false;
                }

                message = "Error: Invalid Licence Key. Please refer to Fabrikam Labs licence provider.";
                return false;
            }

            message = null;
            return true;
        }

        /// <summary>
        /// Same chain as vtampz with CheckLicenceType inserted after the key id check.
        /// </summary>
        public bool vtamqb(out string message)
        {
            message = null;

            if (!CheckKeyId(out message))
                return false;

            if (!CheckLicenceType(out message))
                return false;

            if (!CheckKeyDate(out message))
                return false;

            if (xbwgnr.fednme)
                if (!CheckExpireDate(out message))
                    return false;

            return true;
        }

        #region Exposed tests

        /// <summary>
        /// Short-circuits: with fednmf false, a failed usage-date check returns false before the
        /// checksum is computed.
        /// </summary>
        public bool vtamqc(DateTime date)
        {
            if (!xbwgnr.fednmf)
            {

                if (CheckUsageDate(date, out string salt))
                    return vtamqd();

                return false;
            }
            else
            {
                return vtamqd();
            }
        }

        public bool vtamqd()
        {
            if (VerifyChecksum())
                return VerifySignature();

            return false;
        }

        public bool vtamqe(DateTime date)
        {
            if (!xbwgnr.fednmf)
            {
                if (CheckUsageDate(date, out string salt))
                    return vtamqf();

                return false;
            }
            else
            {
                return vtamqf();
            }
        }

        /// <summary>
        /// Succeeds only when the checksum matches and the hash of BuildKeyString differs from
        /// fednlx.
        /// </summary>
        public bool vtamqf()
        {
            if (VerifyChecksum())
                return IsHashDifferent();

            return false;
        }

        private bool IsHashDifferent()
        {
            string salt = BuildKeyString();
            string salt2 = gpqflb.xrwccw(salt);
            return xbwgnr.fednlx != salt2;
        }

        private bool VerifySignature()
        {
            // The signature input leaves out fednlz, which it is compared with, and uses fednmc
            // without its first segment, which holds the checksum.
            var hash = xbwgnr.fednlv + xbwgnr.fednlw + xbwgnr.fednlx + ReverseKey() + xbwgnr.fednma + xbwgnr.fednmb + JoinAfterFirst(xbwgnr.fednmc, '/');
            var salt3 = keyNumber;
            // The key number enters as lowercase hex, e.g. 42 becomes "2a".
            var salt4 = gpqflb.xrwccy(salt3.ToString("x"), gpqfkx.drxdcz[xbwgnr.fednlv]);
            var encPass = gpqflb.xrwccw(hash + salt4);
            return xbwgnr.fednlz == encPass;
        }

        private bool CheckLicenceType(out string message)
        {
            var salt = BuildKeyString();
            var salt2 = gpqflb.xrwccw(salt);
            // The hash of the key string is mapped through the table entry for fednlv and must
            // equal the licence Type exactly.
            var salt3 = gpqflb.xrwccz(salt2, gpqfkx.drxdcz[xbwgnr.fednlv]);
            if (salt3 != licence.Type)
            {
                message = "Licence Key: amask";
                return false;
            }

            message = null;
            return true;
        }

        private bool VerifyChecksum()
        {
            // Unlike the signature input, this one includes fednlz but no part of fednmc; the
            // result must equal the first '/' segment of fednmc.
            var hash = xbwgnr.fednlv + xbwgnr.fednlw + xbwgnr.fednlx + ReverseKey() + xbwgnr.fednlz + xbwgnr.fednma + xbwgnr.fednmb;
            var salt = gpqflb.xrwcda(hash, gpqfkx.drxdcz[xbwgnr.fednlv]);
            return salt == xbwgnr.fednmc.Split('/')[0];
        }
        #endregion

        private bool CheckExpireDate(out string message)
        {
            if (licence.ExpireDate is null)
            {
                message = "Licence Key: This is an expired key";
                IronSoftware.Logger.Log(message, ConsoleColor.DarkYellow);
                return false;
            }

            // Fails when the expiry date and the key timestamp differ by more than 5 days in
            // either direction, e.g. 5.5 days fails and 4 days passes.
            System.TimeSpan dt = (licence.ExpireDate - keyTimestamp).Value;
            if (Math.Abs(dt.TotalDays) > 5)
            {
                message = "Licence Key: This is an expired key.";
                IronSoftware.Logger.Log(message, ConsoleColor.DarkYellow);
                return false;
            }
            else if (gpqflg.itjipk(xbwgnr.fednmc, "public-demo", StringComparison.InvariantCulture))
            {
                message = "Licence Key: Public-Demo key is available for other people to use too, please apply for a trial key.";
                IronSoftware.Logger.Log(message, ConsoleColor.DarkYellow);
                return false;
            }
            else
            {
                message = null;
                return true;
            }
        }

        private bool CheckKeyDate(out string message)
        {
            // fednmd must lie within 5 days of the decoded key timestamp in either direction.
            var dt = xbwgnr.fednmd - keyTimestamp;
            if (Math.Abs(dt.TotalDays) > 5)
            {
                message = "Licence Key: Invalid Licence Key.";
                IronSoftware.Logger.Log(message, ConsoleColor.DarkYellow);
                return false;
            }
            else
            {
                message = null;
                return true;
            }
        }

        private bool CheckKeyId(out string message)
        {
            // licence.Id must be a decimal integer; otherwise int.Parse throws instead of
            // returning false.
            var salt = Int32.Parse(licence.Id);
            if (salt == keyNumber)
            {
                message = null;
                return true;
            }
            else
            {
                message = "Licence Key: timestamp mismatch.";
                IronSoftware.Logger.Log(message, ConsoleColor.DarkYellow);
                return false;
            }
        }

        private bool CheckUsageDate(DateTime date, out string message)
        {
            // Compares calendar dates only, so the time of day of either value has no effect; a
            // date on or after the key timestamp's date returns false.
            if (date.Date >= keyTimestamp.Date)
            {
                message = xbwgnr.fednlu.louhdw + " Licence Key: " + string.Format("tried to use on {0} but the licence is only valid since {1}",
                xbwgnr.fednlt, keyTimestamp) + " Please contact " + xbwgnr.fednlu.louhdw + " (" + xbwgnr.fednlu.louhdz + ") if the Licence Key is wrong.";
                // The log gets a generic line while the detailed text goes back through message.
                IronSoftware.Logger.Log("Oops! Something went wrong, please try again while processing your data.", ConsoleColor.DarkYellow);
                return false;
            }

            message = null;
            return true;

        }

        private Licence ValidateLicence()
        {
            try
            {
                var salt = CreateValidationParameters();

                // The two optional arguments are passed as null; any exception, including a failed
                // validation, is logged and rethrown as LicensingException with fednlt appended.
                var salt2 = salt.Validate(xbwgnr.fednly, null, null);
                return salt2;

            }

            catch (Exception ex)
            {
                var salt3 = "Error during license validation, Exception: " + ex.Message + " @ " + xbwgnr.fednlt + ".";
                IronSoftware.Logger.Log(salt3, ConsoleColor.DarkYellow);
                throw new IronSoftware.Exceptions.LicensingException(salt3);
            }
        }

        private ValidationParameters CreateValidationParameters()
        {
            var salt = new ValidationParameters()
            {
                PublicKey = gpqfkx.drxdda[xbwgnr.fednlv]
            };
            return salt;
        }

        private void EnsureEncodingDependencies()
        {
            string v = string.Empty;
            // The table key comes from louhdw, upper-cased and trimmed, and both gpqfkx tables
            // must contain it.
            var salt = xbwgnr.fednlu.louhdw.ToUpperInvariant().Trim().Replace("IRON", "IRON");
            if (gpqfkx.drxdcz.ContainsKey(salt) == false)
            {
                IronSoftware.Logger.Log("Dependency for licensing encoding is missing. Please contact Fabrikam Labs for this.", ConsoleColor.DarkYellow);
                throw new IronSoftware.Exceptions.LicensingException("Dependency for licensing encoding" + xbwgnr.fednlv + " is missing. Please contact Fabrikam Labs for this.");
            }
            if (gpqfkx.drxdda.ContainsKey(salt) == false)
            {
                v = "Dependency for licensing encoding is missing. Please contact Fabrikam Labs for this.";
                IronSoftware.Logger.Log(v, ConsoleColor.DarkYellow);
                throw new IronSoftware.Exceptions.LicensingException(v);
            }
        }

        private static string TakeLastSegments(string value)
        {
            var hash = "";
            var salt = value;
            // Joins the last three '/' segments with no separator, e.g. "a/b/c/d" gives "bcd";
            // fewer segments are all kept.
            return string.Join(hash, salt.Split('/').Reverse().Take(3).Reverse().ToArray());

        }

        private static DateTime DecodeTimestamp(string value)
        {
            try
            {
                string salt;
                // A value with the gpqflf.tusigt prefix loses two leading characters, any other
                // loses one.
                if (value.StartsWith(gpqflf.tusigt, StringComparison.InvariantCulture))
                {
                    salt = value.Substring(2);
                }
                else
                {
                    salt = value.Substring(1);
                }

                var salt2 = gpqfla.ixxfno(salt);
                // The decoded bytes are read from offset 0 as a double counting days, e.g. 1.5
                // gives 1899-01-02 12:00.
                double salt3 = BitConverter.ToDouble(salt2, 0);
                var salt4 = DateTime.ParseExact("1899/1/1", "yyyy/M/d", CultureInfo.InvariantCulture);
                return salt4.AddDays(salt3);
            }

            catch (Exception ex)
            {
                var salt5 = "Date \\ Time mismatch. Message: " + ex.Message + " timestamp: " + value + " Code 0xf7860b19c11419";
                IronSoftware.Logger.Log(salt5, ConsoleColor.DarkYellow);
                throw new IronSoftware.Exceptions.LicensingException(salt5);
            }
        }

        private string BuildKeyString()
        {
            // Starts with the table element at keyNumber % 4 (for 42, index 2), then e.g.
            // "42|fednlw|fednmb|fednma|2024-01-31" using the timestamp's date in invariant format.
            var hash = string.Format("{0}", gpqfkx.drxdcz[xbwgnr.fednlv][keyNumber % 4]) + string.Format("{0}", keyNumber) + "|" + xbwgnr.fednlw + "|" + xbwgnr.fednmb + "|" + xbwgnr.fednma + "|" +
                keyTimestamp.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture) + "";
            return string.Concat(hash);
        }

        private static string JoinAfterFirst(string value, char separator)
        {
            var salt = string.Format("{0}", separator);
            var salt2 = value;
            // Drops the first segment and rejoins the rest, e.g. "x/y/z" gives "y/z"; a value
            // without the separator gives an empty string.
            return string.Join(salt, salt2.Split(separator).Skip(1).ToArray());
        }

        private string ReverseKey()
        {
            // Reverses the licence text fednly character by character; both checksum and signature
            // inputs use it.
            var salt = new string(xbwgnr.fednly.Reverse().ToArray());
            return salt;
        }
    }
}
