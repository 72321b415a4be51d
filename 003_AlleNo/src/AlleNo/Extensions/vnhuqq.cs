/*
 * Checks a license record (vnhvad) in two stages: the constructor rejects a malformed record and
 * derives three values once, and the public methods then run chains of checks against those
 * values. Methods that take an out message (wgesmr, wgesms, wgesmt, wgesmu and the private checks)
 * return true on failure, with the message built by vnhuzx.vaiwyz. wgesmv, wgesmw, wgesmx and
 * wgesmy instead return true on success. The mjtrds fields feed every check, so the field order
 * inside each concatenated string must match whatever produced the stored hashes and ciphertexts.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text.Json;
using System.Text.RegularExpressions;
using Babel.Licensing;
using Newtonsoft.Json;
using IronSoftware;
using IronSoftware.Exceptions;

namespace AlleNo.Extensions
{
    internal class vnhuqq
    {
        /// <summary>
        /// Serial license returned by SerialManager.Validate on dmmjwo; its Id, Type and ExpireDate
        /// are compared against other parts of the record.
        /// </summary>
        private readonly StringLicense mjtrdp;
        /// <summary>
        /// Date decoded from dmmjwq by wgesnk; it is the reference for the date and expiry checks.
        /// </summary>
        private readonly DateTime mjtrdq;
        /// <summary>
        /// Integer taken from the "Expires=" part of dmmjwm; it must equal mjtrdp.Id and is also
        /// mixed into the hashed strings.
        /// </summary>
        private readonly int mjtrdr;

        public vnhvad mjtrds;

        /// <summary>
        /// The order matters: viulvp must accept the record before anything is parsed, and mjtrdr
        /// is read last. If the last ';' segment of dmmjwm has no "Expires=" followed by digits,
        /// the match value is empty and int.Parse throws a FormatException.
        /// </summary>
        public vnhuqq(vnhvad wnrcro)
        {
            mjtrds = wnrcro;
 
            string liceExceptionMsg;
            // A true result from viulvp means rejection; its message is used when set, otherwise
            // the generic one.
            if (vnhuzq.viulvp(mjtrds.dmmjwk, out liceExceptionMsg) == true)
            {
                var msg = liceExceptionMsg ?? "Unable to verify requested license as the license provided is corrupt or is not in the right format. For more information, please check the spelling and case of the license key." + "\r\n" + "Find the License Key in the purchase email which starts with, Iron.ch + a long string and ends with =" + "\r\n" + "To learn more, please visit https://docs.vendor.example/excel/object-reference/api/IronXL.License.html";
                throw new LicensingException(msg);
            }

            mjtrdp = wgesnh();
            mjtrdq = wgesnk(mjtrds.dmmjwq);
            var licenseKey = mjtrds.dmmjwm.Split(';').Last();
            mjtrdr = int.Parse(Regex.Match(licenseKey, "(?<=Expires=)\\d+").Value);
        }

        /// <summary>
        /// Returns true with a message on any failure. When dmmjwv is false, the date check on
        /// dmmjwk.wxipbs runs first. Every exception is turned into a failure result rather than
        /// rethrown.
        /// </summary>
        public bool wgesmr(vnhvbw wnrcro, out string wnrcrp)
        {
            try
            {
                if (mjtrds.dmmjwv == false)
                {
                    if (wgesng(mjtrds.dmmjwk.wxipbs.Date, wnrcro, out wnrcrp))
                    {
                        return true;
                    }
                }

                if (wgesms(wnrcro, out wnrcrp))
                {
                    return true;
                }
            }
            catch (Exception e)
            {
                string msg;
                // For "Corrupt input" errors, the message includes only the last six ';' segments
                // of dmmjws.
                if (e.Message.Contains("Corrupt input"))
                {
                    var traced = wgesnj(mjtrds.dmmjws);

                    IronSoftware.Logger.Log("License verification exception: " + e.Message + ". For more information, please visit https://docs.vendor.example/excel/object-reference/api/IronXL.License.html", ConsoleColor.Red);

                    msg = "The provided license key is not found. The product is running in unverified mode. Please use a valid license key and try again. LicenseKey:" + mjtrds.dmmjwk.wxipbt + ". Runtime: " + traced + ". " + mjtrds.dmmjwk.wxipbu + ". For more information, please visit https://docs.vendor.example/excel/object-reference/api/IronXL.License.html";
                }
                else
                {
                    msg = "License verification exception: " + e.Message + ". For more information, please visit https://docs.vendor.example/excel/object-reference/api/IronXL.License.html";
                    IronSoftware.Logger.Log(msg, ConsoleColor.Red);
                }

                wnrcrp = vnhuzx.vaiwyz(wnrcro, msg);
                return true;
            }

            wnrcrp = null;
            return false;
        }

        /// <summary>
        /// Runs the id match, the dmmjwt age check and, unless dmmjwu is set, the ExpireDate check,
        /// stopping at the first failure.
        /// </summary>
        public bool wgesms(vnhvbw wnrcro, out string wnrcrp)
        {
            if (wgesnf(wnrcro, out wnrcrp))
            {
                return true;
            }

            if (wgesne(wnrcro, out wnrcrp))
            {
                return true;
            }
            if (mjtrds.dmmjwu == false)
            {
                if (wgesnd(wnrcro, out wnrcrp))
                {
                    return true;
                }
            }

            wnrcrp = null;
            return false;
        }

        /// <summary>
        /// Same flow as wgesmr but uses wgesmu, which adds the Type check. Only
        /// BabelLicenseException is caught, so a FormatException from wgesnf propagates to the
        /// caller.
        /// </summary>
        public bool wgesmt(vnhvbw wnrcro, out string wnrcrp)
        {
            try
            {
                if (mjtrds.dmmjwv == false)
                {
                    if (wgesng(mjtrds.dmmjwk.wxipbs.Date, wnrcro, out wnrcrp))
                    {
                        return true;
                    }
                }

                if (wgesmu(wnrcro, out wnrcrp))
                {
                    return true;
                }
            }
            catch (global::Babel.Licensing.BabelLicenseException e)
            {
                e.GetType();

                string msg;
                if (e.Message.Contains("Corrupt input"))
                {
                    msg = "The provided license key is not found. The product is running in unverified mode. Please use a valid license key and try again. LicenseKey:" + mjtrds.dmmjwk.wxipbt + " Runtime Id:" +
                        mjtrds.dmmjwt + ". " + mjtrds.dmmjwk.wxipbu + ". For more information, please visit https://docs.vendor.example/excel/object-reference/api/IronXL.License.html";
                }
                else
                {
                    msg = "License verification exception occured. For more information, please visit https://docs.vendor.example/excel/object-reference/api/IronXL.License.html";

                    IronSoftware.Logger.Log(msg, ConsoleColor.Red);
                }

                wnrcrp = vnhuzx.vaiwyz(wnrcro, msg);
                return true;
            }

            wnrcrp = null;
            return false;
        }

        /// <summary>
        /// Like wgesms, with wgesnb run after the id match and before the age checks.
        /// </summary>
        public bool wgesmu(vnhvbw wnrcro, out string wnrcrp)
        {
            if (wgesnf(wnrcro, out wnrcrp))
            {
                return true;
            }

            if (wgesnb(wnrcro, out wnrcrp))
            {
                return true;
            }

            if (wgesne(wnrcro, out wnrcrp))
            {
                return true;
            }
            if (mjtrds.dmmjwu == false)
            {
                if (wgesnd(wnrcro, out wnrcrp))
                {
                    return true;
                }
            }

            wnrcrp = null;
            return false;
        }

        /// <summary>
        /// Success-returning check. When dmmjwv is false, wgesmw is consulted only if wgesng
        /// reports wnrcro earlier than mjtrdq; in every other case with dmmjwv false the result is
        /// false.
        /// </summary>
        public bool wgesmv(DateTime wnrcro, vnhvbw wnrcrp)
        {
            if (mjtrds.dmmjwv == false)
            {
                if (wgesng(wnrcro, wnrcrp, out _))
                {
                    return wgesmw();
                }
            }
            else
            {
                return wgesmw();
            }

            return false;
        }

        /// <summary>
        /// Both the ciphertext check and the dmmjwp hash check must pass.
        /// </summary>
        public bool wgesmw()
        {
            if (wgesnc())
            {
                return wgesna();
            }
            return false;
        }

        /// <summary>
        /// Same date gate as wgesmv, followed by wgesmy.
        /// </summary>
        public bool wgesmx(DateTime wnrcro, vnhvbw wnrcrp)
        {
            if (mjtrds.dmmjwv == false)
            {
                if (wgesng(wnrcro, wnrcrp, out _))
                {
                    return wgesmy();
                }
            }
            else
            {
                return wgesmy();
            }

            return false;
        }

        /// <summary>
        /// The ciphertext check, then the hash of wgesnl compared with dmmjwn.
        /// </summary>
        public bool wgesmy()
        {
            return wgesnc() == true ? wgesmz() : false;
        }
        private bool wgesmz()
        {
            var hashCurrent = wgesnl();

            var hashPublished = vnhuzy.ruudnj(hashCurrent);
            return mjtrds.dmmjwn == hashPublished;
        }

        /// <summary>
        /// Rebuilds the colon-joined record without dmmjwp but with dmmjws minus its first segment.
        /// It then appends ruudnl of mjtrdr under the dmmjwl key, hashes the result and expects
        /// dmmjwp.
        /// </summary>
        private bool wgesna()
        {
            string chained;
            var publicKeyMatches = false;

            var licenseKey = mjtrds.dmmjwl + ":"
                                           + mjtrds.dmmjwm + ":"
                                           + mjtrds.dmmjwn + ":"
                                           + wgesnn() + ":"
                                           + mjtrds.dmmjwq + ":"
                                           + mjtrds.dmmjwr + ":"
                                           + wgesnm(mjtrds.dmmjws, ';');

            string hashOfChained;
            int dateAsInt;
            dateAsInt = mjtrdr;
            chained = licenseKey + vnhuzy.ruudnl(dateAsInt.ToString(CultureInfo.InvariantCulture), vnhuzq.jcwqbn[mjtrds.dmmjwl]);
            hashOfChained = vnhuzy.ruudnj(chained);

            publicKeyMatches = mjtrds.dmmjwp == hashOfChained;
            return publicKeyMatches;
        }

        /// <summary>
        /// Hashes wgesnl, passes that hash through ruudnm with the dmmjwl key, and requires the
        /// result to equal mjtrdp.Type; a mismatch is a failure.
        /// </summary>
        private bool wgesnb(vnhvbw wnrcro, out string wnrcrp)
        {
            string decKey;
            var chained = wgesnl();
            string truthKey;

            truthKey = vnhuzy.ruudnj(chained);
            var truthDecKey = vnhuzy.ruudnm(truthKey, vnhuzq.jcwqbn[mjtrds.dmmjwl]);

            if (truthDecKey != mjtrdp.Type)
            {
                decKey = "Invalid license. Please contact support@vendor.example";
                wnrcrp = vnhuzx.vaiwyz(wnrcro, decKey);
                return true;
            }

            wnrcrp = null;
            return false;
        }

        /// <summary>
        /// Joins the fields, including dmmjwp but not dmmjws, encrypts them with ruudnn and
        /// requires the result to equal the first ';' segment of dmmjws. wgesna covers the
        /// remaining segments.
        /// </summary>
        private bool wgesnc()
        {
            var licenseKey = mjtrds.dmmjwl + ":"
                                           + mjtrds.dmmjwm + ":"
                                           + mjtrds.dmmjwn + ":"
                                           + wgesnn() + ":"
                                           + mjtrds.dmmjwp + ":"
                                           + mjtrds.dmmjwq + ":"
                                           + mjtrds.dmmjwr;

            var enc = vnhuzy.ruudnn(licenseKey, vnhuzq.jcwqbn[mjtrds.dmmjwl]);
            return (enc == mjtrds.dmmjws.Split(';')[0]);
        }

        /// <summary>
        /// Fails when the serial license has no ExpireDate, or when ExpireDate and mjtrdq are more
        /// than 1098 days apart in either direction. It also fails when vnhvaf.tcvejd matches
        /// dmmjws against the fixed marker string.
        /// </summary>
        private bool wgesnd(vnhvbw wnrcro, out string wnrcrp)
        {
            if (mjtrdp.ExpireDate == null)
            {
                string msg;
                msg = "This license has expired." +
                      "\r\n For more information on upgrading, please contact support@vendor.example";
                wnrcrp = vnhuzx.vaiwyz(wnrcro, msg);
                IronSoftware.Logger.Log(wnrcrp, ConsoleColor.Red);
                return true;
            }


            var currentDate = mjtrdp.ExpireDate;
            var publicKeyDate = mjtrdq;
            // ExpireDate is nullable; the null case returned above, so Value is present here.
            var isExpired = (currentDate - publicKeyDate)!.Value;
            if (Math.Abs(isExpired.TotalDays) > 1098)
            {
                string expMsg;
                expMsg = "This license has now expired.\r\n" +
                         "Please contact support@vendor.example with any questions.";

                wnrcrp = vnhuzx.vaiwyz(wnrcro, expMsg);
                IronSoftware.Logger.Log(wnrcrp, ConsoleColor.Red);
                return true;
            }

            if (vnhvaf.tcvejd(mjtrds.dmmjws, "---NOT-FOUND-IN-REPO---", StringComparison.OrdinalIgnoreCase))
            {
                var invMsg = "Internal Exception. If you are getting this error, there is a risk your license is still valid." +
                         "Please email support@vendor.example with the exception error.";

                wnrcrp = vnhuzx.vaiwyz(wnrcro, invMsg);
                IronSoftware.Logger.Log(wnrcrp, ConsoleColor.Red);
                return true;
            }
            wnrcrp = null;
            return false;
        }

        /// <summary>
        /// dmmjwt and mjtrdq more than 1098 days apart in either direction count as expired; the
        /// sign of the difference is ignored.
        /// </summary>
        private bool wgesne(vnhvbw wnrcro, out string wnrcrp)
        {
            string expMsg;

            var timeSinceExpireCheck = mjtrds.dmmjwt - mjtrdq;
            if (Math.Abs(timeSinceExpireCheck.TotalDays) > 1098)
            {
                expMsg = "This license has now expired.\r\n" +
                         "Please contact support@vendor.example with any questions.";
                wnrcrp = vnhuzx.vaiwyz(wnrcro, expMsg);
                IronSoftware.Logger.Log(wnrcrp, ConsoleColor.Red);
                return true;
            }

            wnrcrp = null;
            return false;
        }

        /// <summary>
        /// Passes only when the serial license Id parses to the same integer as mjtrdr, for example
        /// Id "42" with "Expires=42". A non-numeric Id throws from int.Parse.
        /// </summary>
        private bool wgesnf(vnhvbw wnrcro, out string wnrcrp)
        {
            string msg;
            if (int.Parse(mjtrdp.Id) == mjtrdr)
            {
                wnrcrp = null;
                return false;
            }

            msg = "This license key is invalid.\r\n" +
                  "Please contact support@vendor.example";
            wnrcrp = vnhuzx.vaiwyz(wnrcro, msg);
            IronSoftware.Logger.Log(wnrcrp, ConsoleColor.Red);
            return true;
        }

        /// <summary>
        /// Fails when wnrcro falls on a calendar day before mjtrdq's. Only dates are compared, so
        /// any time on the same day passes, while the day before fails.
        /// </summary>
        private bool wgesng(DateTime wnrcro, vnhvbw wnrcrp, out string wnrcrq)
        {
            if (wnrcro.Date < mjtrdq.Date)
            {
                var data = mjtrds.dmmjwk.wxipbt + "\r\n" +
                           string.Format("{0}\r\n{1}\r\n", mjtrds.dmmjwi, mjtrdq) +
                           mjtrds.dmmjwk.wxipbt + "\r\n" +
                           mjtrds.dmmjwk.wxipbw;

                IronSoftware.Logger.Log("Verification token mismatch. Cannot create entitlement proof.", ConsoleColor.Red);

                wnrcrq = vnhuzx.vaiwyz(wnrcrp, data);
                return true;
            }

            wnrcrq = null;
            return false;
        }

        /// <summary>
        /// Validates dmmjwo with the public key chosen by dmmjwl. Any failure is logged and
        /// rethrown as LicensingException, which aborts the constructor.
        /// </summary>
        private StringLicense wgesnh()
        {
            try
            {
                var serialManager = wgesni();
                var serialNumber = serialManager.Validate(mjtrds.dmmjwo, null, null);

                return serialNumber;
            }
            catch (Exception e)
            {

                var msg = "License ID invalid." +
                          e.Message +
                          "\r\n" + "License key:" + vnhvaf.tcvejk(mjtrds.dmmjwi) +
                          "\r\n" + "To learn more, please visit https://docs.vendor.example/excel/object-reference/api/IronXL.License.html";

                IronSoftware.Logger.Log(msg, ConsoleColor.Red);
                throw new LicensingException(msg);
            }
        }

        /// <summary>
        /// dmmjwl indexes both jcwqbo here and jcwqbn elsewhere, so a key missing from either table
        /// throws at lookup.
        /// </summary>
        private SerialManager wgesni()
        {
            return new SerialManager()
            {
                PublicKey = vnhuzq.jcwqbo[mjtrds.dmmjwl],
            };
        }

        /// <summary>
        /// Keeps the last six ';' segments in their original order: "a;b;c;d;e;f;g;h" gives
        /// "c;d;e;f;g;h", and a string with six or fewer segments is returned whole.
        /// </summary>
        private static string wgesnj(string wnrcro)
        {
            return string.Join(";", wnrcro.Split(';').Reverse().Take(6).Reverse().ToArray());
        }

        /// <summary>
        /// Strips a prefix of five characters when the text starts with vnhvad.xmnysy, or one
        /// character otherwise. It then converts the rest to bytes with vnhuzu.gennsl and reads the
        /// first eight bytes as a double.
        /// </summary>
        private static DateTime wgesnk(string wnrcro)
        {
            DateTime dt;
            try
            {
                string timeResult = wnrcro.StartsWith(vnhvad.xmnysy, StringComparison.OrdinalIgnoreCase) ? wnrcro.Substring(5) : wnrcro.Substring(1);

                // 1899-12-30 is the base of OLE Automation dates, so the double counts days and
                // fractions of a day from it; 1.5 gives noon on 1899-12-31.
                dt = System.DateTime.ParseExact("1899-12-30", "yyyy-MM-dd", System.Globalization.CultureInfo.InvariantCulture);

                double dtAsDouble = BitConverter.ToDouble(vnhuzu.gennsl(timeResult), 0);
                DateTime final = dt.AddDays(dtAsDouble);
                return final;
            }
            catch (Exception e)
            {
                string exceptionMessage = "There has been an exception in the verification of your license. Error: " + e.Message + "\n\r" + " This has been triggered on your local line of code as part of the internal security check on wether your date can be interpreted. You are identifying as invalid date time not set. Because this could not be interpreted occurs the following part of this buffer: " + wnrcro + "\r\n"
                    + "For more information, please visit https://docs.vendor.example/excel/object-reference/api/IronXL.License.html";
                IronSoftware.Logger.Log(exceptionMessage, ConsoleColor.Red);
                throw new LicensingException(exceptionMessage);
            }
        }

        /// <summary>
        /// Builds the string hashed by wgesmz and wgesnb. It starts with the element at index
        /// mjtrdr % 7 of the dmmjwl entry (for mjtrdr 20, index 6), followed by mjtrdr, dmmjwm,
        /// dmmjwr, dmmjwq and mjtrdq as yyyy-MM-dd, separated by two spaces.
        /// </summary>
        private string wgesnl()
        {
            var combinedKeyData = new[]
            {
                string.Format("{0}: ", vnhuzq.jcwqbn[mjtrds.dmmjwl][mjtrdr % 7]),
                string.Format("{0}", mjtrdr),
                "  ", 
                mjtrds.dmmjwm,
                "  ", 
                mjtrds.dmmjwr, 
                "  ", 
                mjtrds.dmmjwq, 
                "  ", 
                mjtrdq.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture),
            };
            return string.Concat(combinedKeyData);
        }

        /// <summary>
        /// Drops the first segment and rejoins the rest with the separator written twice: "a;b;c"
        /// with ';' gives "b;;c".
        /// </summary>
        private static string wgesnm(string wnrcro, char wnrcrp)
        {
            var x = string.Format("{0};", wnrcrp);
            return string.Join(x, wnrcro.Split(wnrcrp).Skip(1).ToArray());
        }

        /// <summary>
        /// Reverses dmmjwo character by character; wgesna and wgesnc both place this reversed text
        /// in their fourth field.
        /// </summary>
        private string wgesnn()
        {
            return new string(mjtrds.dmmjwo.Reverse().ToArray());
        }
    }
}
