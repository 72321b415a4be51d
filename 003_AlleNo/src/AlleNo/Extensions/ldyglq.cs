/*
 * Checks a license held in an ldygvc against a Babel.Licensing validation result and a set of
 * hashes built from the same fields. The constructor does the one-time work: it checks onfpip,
 * validates onfpit with a public key, takes a numeric id from onfpir and decodes onfpiv into a
 * date. licenseData, licenseId and encodedDate are set only there and are read by every later
 * check. gsnxre and gsnxrg are the message-returning entry points; they optionally test a date,
 * then run the check chain in gsnxrf or gsnxrh and turn exceptions into a formatted message.
 * gsnxri and gsnxrk give only a bool, pairing the date test with CheckChecksum and one hash
 * comparison.
 */
using System;
using System.Text.RegularExpressions;
using System.Globalization;
using System.Linq;
using Babel.Licensing;
using IronSoftware.Exceptions;
namespace AlleNo.Extensions
{
    internal class ldyglq
    {
        /// <summary>
        /// Result of ValidateLicense; its Id, Type and ExpireDate are compared with values derived
        /// from itwvfv by ValidateId, ValidateType and ValidateExpiry.
        /// </summary>
        private readonly atq licenseData;
        /// <summary>
        /// Decoded from onfpiv; the reference point for ValidateDate, ValidateDateRange and
        /// ValidateExpiry, and the last part of BuildLicenseString.
        /// </summary>
        private readonly DateTime encodedDate;
        /// <summary>
        /// Parsed from the digits that the efufkr(5071) pattern matches in the last
        /// separator-delimited segment of onfpir.
        /// </summary>
        private readonly int licenseId;
        public ldygvc itwvfv;

        public ldyglq(ldygvc details)
        {
            string b;
            itwvfv = details;
            string a;
            // On failure the message from wjajac is thrown, or a fallback text when that message
            // is null.
            if (!ldyguq.wjajac(itwvfv.onfpip, out a))
            {
                throw new LicensingException(a ?? ldygyk.efufkr(5047));
            }

            // Any failure inside ValidateLicense is logged and rethrown as LicensingException, so
            // no instance exists without licenseData.
            licenseData = ValidateLicense();
            b = itwvfv.onfpir.Split((char)ldygyl.efufku(64)).Last<string>();
            // Regex.Match yields an empty Value when nothing matches, and Int32.Parse then throws;
            // that exception is not wrapped here.
            licenseId = Int32.Parse(Regex.Match(b, ldygyk.efufkr(5071)).Value);
            this.encodedDate = DecodeDate(itwvfv.onfpiv);
        }

        /// <summary>
        /// Returns true only when every step passes. The date test is skipped when onfpja is set.
        /// Exceptions of any type are caught and become a false result with a message.
        /// </summary>
        public bool gsnxre(ldygwm options, out string message)
        {

            string d;
            try
            {
                if (itwvfv.onfpja)
                {
                }
                else
                {
                    if (ValidateDate(itwvfv.onfpip.ynbmgp.Date, options, out message))
                    {
                    }
                    else
                    {
                        return false;
                    }
                }

                if (gsnxrf(options, out message))
                {
                }
                else
                {
                    return false;
                }
            }
            catch (System.Exception c)
            {
                string e;
                // When the exception text contains the efufkr(5059) fragment, the message is built
                // from onfpip fields and the last three key segments, and only the raw exception
                // text is logged.
                if (c.Message.Contains(ldygyk.efufkr(5059)))
                {
                    e = GetKeyTail(itwvfv.onfpix);
                    d = itwvfv.onfpip.ynbmgq + ldygyk.efufkr(5115) + itwvfv.onfpip.ynbmgq + ldygyk.efufkr(4634) + e + ldygyk.efufkr(4612) + itwvfv.onfpip.ynbmgr + ldygyk.efufkr(4660);
                    IronSoftware.Logger.Log(ldygyk.efufkr(4760) + c.Message + ldygyk.efufkr(4789), ConsoleColor.DarkYellow);
                }
                else
                {
                    d = ldygyk.efufkr(4779) + c.Message + ldygyk.efufkr(4789);
                    IronSoftware.Logger.Log(d, ConsoleColor.DarkYellow);
                }

                // The final text always passes through ldyguw.axyour with the caller's options.
                message = ldyguw.axyour(options, d);
                return false;
            }

            message = null;
            return true;
        }

        /// <summary>
        /// Runs the id, date-range and, when onfpiz is set, expiry checks in that order and stops
        /// at the first failure, leaving that check's message in place.
        /// </summary>
        public bool gsnxrf(ldygwm options, out string message)
        {
            if (ValidateId(options, out message))
            {
            }
            else
            {
                return false;
            }

            if (ValidateDateRange(options, out message))
            {
            }
            else
            {
                return false;
            }

            if (!itwvfv.onfpiz)
            {
            }
            else
            {
                if (ValidateExpiry(options, out message))
                {
                }
                else
                {
                    return false;
                }
            }

            message = null;
            return true;
        }

        /// <summary>
        /// Same shape as gsnxre, but it runs gsnxrh and catches only amy; any other exception type
        /// reaches the caller.
        /// </summary>
        public bool gsnxrg(ldygwm options, out string message)
        {
            string d;
            try
            {
                if (itwvfv.onfpja)
                {
                }
                else
                {
                    if (ValidateDate(itwvfv.onfpip.ynbmgp.Date, options, out message))
                    {
                    }
                    else
                    {
                        return false;
                    }
                }

                if (gsnxrh(options, out message))
                {
                }
                else
                {
                    return false;
                }
            }
            catch (amy c)
            {
                c.GetType();
                if (c.Message.Contains(ldygyk.efufkr(4800)))
                {
                    // The onfpiy value is inserted through the efufkr(4383) format string.
                    d = ldygyk.efufkr(4856) + itwvfv.onfpip.ynbmgq + ldygyk.efufkr(4850) + string.Format(ldygyk.efufkr(4383), itwvfv.onfpiy) + ldygyk.efufkr(4374) + itwvfv.onfpip.ynbmgr + ldygyk.efufkr(4367);
                }
                else
                {
                    d = ldygyk.efufkr(4425);
                    IronSoftware.Logger.Log(d, ConsoleColor.DarkYellow);
                }

                message = ldyguw.axyour(options, d);
                return false;
            }

            message = null;
            return true;
        }

        /// <summary>
        /// Like gsnxrf, with ValidateType placed between the id check and the date-range check.
        /// </summary>
        public bool gsnxrh(ldygwm options, out string message)
        {
            if (ValidateId(options, out message))
            {
            }
            else
            {
                return false;
            }

            if (ValidateType(options, out message))
            {
            }
            else
            {
                return false;
            }

            if (ValidateDateRange(options, out message))
            {
            }
            else
            {
                return false;
            }

            if (!itwvfv.onfpiz)
            {
            }
            else
            {
                if (ValidateExpiry(options, out message))
                {
                }
                else
                {
                    return false;
                }
            }

            message = null;
            return true;
        }

        /// <summary>
        /// The validation message is discarded; true requires the date test (unless onfpja is set),
        /// the checksum and the key hash to pass.
        /// </summary>
        public bool gsnxri(DateTime date, ldygwm options)
        {
            if (!itwvfv.onfpja)
            {
                if (ValidateDate(date, options, out _))
                {
                    return gsnxrj();
                }

                return false;
            }

            return gsnxrj();
        }

        public bool gsnxrj()
        {
            if (CheckChecksum())
            {
                return CheckKeyHash();
            }

            return false;
        }

        /// <summary>
        /// Same as gsnxri except that the last step is CheckSignatureDiffers.
        /// </summary>
        public bool gsnxrk(DateTime date, ldygwm options)
        {
            if (!itwvfv.onfpja)
            {
                if (ValidateDate(date, options, out _))
                {
                    return gsnxrl();
                }

                return false;
            }

            return gsnxrl();
        }

        public bool gsnxrl()
        {
            if (CheckChecksum())
            {
                return CheckSignatureDiffers();
            }

            return false;
        }

        /// <summary>
        /// Hashes the same string that ValidateType uses and returns true when the result is not
        /// equal to onfpis.
        /// </summary>
        private bool CheckSignatureDiffers()
        {
            string a = BuildLicenseString();
            string b = ldygux.jfglwe(a);
            return itwvfv.onfpis != b;
        }

        /// <summary>
        /// Joins the fields with separators, putting the reversed onfpit in place of onfpit and
        /// leaving out onfpiu, which is the value compared at the end. It also adds onfpix with its
        /// first segment removed, and a value from jfglwg over the formatted licenseId, then hashes
        /// the whole string with jfglwe.
        /// </summary>
        private bool CheckKeyHash()
        {
            string b;
            string c;
            bool d;
            int e;
            string a = itwvfv.onfpiq + ldygyk.efufkr(4449) + itwvfv.onfpir + ldygyk.efufkr(4449) + itwvfv.onfpis + ldygyk.efufkr(4449) + GetReversedKey() + ldygyk.efufkr(4455) + itwvfv.onfpiv + ldygyk.efufkr(4449) + itwvfv.onfpiw + ldygyk.efufkr(4449) + JoinAfterFirst(itwvfv.onfpix, (char)ldygyl.efufku(64));

            e = licenseId;
            b = ldygux.jfglwg(e.ToString(ldygyk.efufkr(4507)), ldyguq.vdrnak[itwvfv.onfpiq]);
            c = ldygux.jfglwe(a + b);

            d = itwvfv.onfpiu == c;
            return d;
        }

        private bool ValidateType(ldygwm options, out string message)
        {
            string a = BuildLicenseString();
            string b = ldygux.jfglwe(a);
            // The hash is transformed with the key set chosen by onfpiq, and the result must equal
            // the Type reported by the validator.
            string c = ldygux.jfglwh(b, ldyguq.vdrnak[itwvfv.onfpiq]);

            if (c != licenseData.Type)
            {
                string d = ldygyk.efufkr(4505);
                message = ldyguw.axyour(options, d);
                return false;
            }

            message = null;
            return true;
        }

        /// <summary>
        /// Unlike CheckKeyHash, this input includes onfpiu. The first separator-delimited segment
        /// of onfpix must equal the jfglwi result, so that segment carries the checksum and the
        /// remaining segments feed CheckKeyHash.
        /// </summary>
        private bool CheckChecksum()
        {
            string a = itwvfv.onfpiq + ldygyk.efufkr(4529) + itwvfv.onfpir + ldygyk.efufkr(4529) + itwvfv.onfpis + ldygyk.efufkr(4529) + GetReversedKey() + ldygyk.efufkr(4529) + itwvfv.onfpiu + ldygyk.efufkr(4529) + itwvfv.onfpiv + ldygyk.efufkr(4529) + itwvfv.onfpiw;
            string b = ldygux.jfglwi(a, ldyguq.vdrnak[itwvfv.onfpiq]);
            return (b == itwvfv.onfpix.Split((char)ldygyl.efufku(64))[0]);
        }

        /// <summary>
        /// Fails when the validator reports no expiry date, when that date is too far from
        /// encodedDate in either direction, or when onfpix fails the swrdiv test.
        /// </summary>
        private bool ValidateExpiry(ldygwm options, out string message)
        {
            DateTime? a = licenseData.ExpireDate;
            DateTime c;
            string b;
            TimeSpan? d;
            TimeSpan e;
            string f;
            if (a != null)
            {
            }
            else
            {
                b = ldygyk.efufkr(4535);
                message = ldyguw.axyour(options, b);
                IronSoftware.Logger.Log(message, ConsoleColor.DarkYellow);
                return false;
            }

            // a is known to be non-null at this point, so d.Value below does not throw.
            a = licenseData.ExpireDate;
            c = encodedDate;
            TimeSpan? l;
            if (a != null)
            {
                l = new TimeSpan?(a.GetValueOrDefault() - c);
            }
            else
            {
                d = null;
                l = d;
            }
            d = l;
            e = d.Value;
            // Math.Abs makes the check symmetric: an expiry two days before encodedDate gives
            // TotalDays of -2, which is compared as 2.
            if (Math.Abs(e.TotalDays) > ldygyl.efufkx(3))
            {
                f = ldygyk.efufkr(4559);
                message = ldyguw.axyour(options, f);
                IronSoftware.Logger.Log(message, ConsoleColor.DarkYellow);
                return false;
            }

            if (ldygve.swrdiv(itwvfv.onfpix, ldygyk.efufkr(4583), StringComparison.InvariantCulture))
            {
            }
            else
            {
                string g = ldygyk.efufkr(4121);
                message = ldyguw.axyour(options, g);
                IronSoftware.Logger.Log(message, ConsoleColor.DarkYellow);
                return false;
            }

            message = null;
            return true;
        }

        private bool ValidateDateRange(ldygwm options, out string message)
        {
            string b;
            // Uses the same day tolerance as ValidateExpiry, but measured between onfpiy and
            // encodedDate.
            TimeSpan a = itwvfv.onfpiy - encodedDate;
            if (Math.Abs(a.TotalDays) > ldygyl.efufkx(3))
            {
                b = ldygyk.efufkr(4145);
                message = ldyguw.axyour(options, b);
                IronSoftware.Logger.Log(message, ConsoleColor.DarkYellow);
                return false;
            }

            message = null;
            return true;
        }

        private bool ValidateId(ldygwm options, out string message)
        {
            string b;
            // Int32.Parse throws on a non-numeric Id; gsnxre turns that into a message, while
            // gsnxrg catches only amy.
            int a = Int32.Parse(licenseData.Id);
            if (a == licenseId)
            {

                message = null;
                return true;
            }

            b = ldygyk.efufkr(4169);
            message = ldyguw.axyour(options, b);
            IronSoftware.Logger.Log(message, ConsoleColor.DarkYellow);
            return false;
        }

        private bool ValidateDate(DateTime date, ldygwm options, out string message)
        {
            // Only calendar days are compared, so any time on the same day as encodedDate, or any
            // later day, fails.
            if (date.Date >= encodedDate.Date)
            {
                string b = itwvfv.onfpip.ynbmgq + ldygyk.efufkr(4193) + string.Format(ldygyk.efufkr(4237), itwvfv.onfpio, encodedDate) + ldygyk.efufkr(4312) + itwvfv.onfpip.ynbmgq + ldygyk.efufkr(5918) + itwvfv.onfpip.ynbmgt + ldygyk.efufkr(5902);
                IronSoftware.Logger.Log(ldygyk.efufkr(6013), ConsoleColor.DarkYellow);

                message = ldyguw.axyour(options, b);
                return false;
            }

            message = null;
            return true;
        }

        private atq ValidateLicense()
        {
            string e;
            atq b;
            try
            {
                var a = CreateValidator();
                b = a.Validate(itwvfv.onfpit, null, null);
            }
            catch (Exception d)
            {
                // Slots 2 to 4 stay null, and string.Concat treats them as empty strings.
                string[] i = new string[8];
                i[0] = ldygyk.efufkr(6037);
                i[1] = d.Message;
                i[5] = ldygyk.efufkr(6023);
                i[6] = itwvfv.onfpio;
                i[7] = ldygyk.efufkr(6110);
                e = string.Concat(i);
                IronSoftware.Logger.Log(e, ConsoleColor.DarkYellow);
                throw new LicensingException(e);
            }

            return b;
        }

        private atp CreateValidator()
        {
            atp b = new Babel.Licensing.atp
            {
                PublicKey = ldyguq.vdrnal[itwvfv.onfpiq]
            };
            atp a = b;
            return a;
        }

        /// <summary>
        /// Keeps the last three separator-delimited segments in their original order; for segments
        /// p, q, r, s it rejoins q, r, s. Inputs with fewer segments are rejoined whole.
        /// </summary>
        private static string GetKeyTail(string key)
        {
            string b = key;
            char[] c = new char[1];
            c[0] = (char)ldygyl.efufku(64);
            string[] a = b.Split(c);
            return string.Join(ldygyk.efufkr(6099), a.Reverse().Take(3).Reverse().ToArray());
        }

        private static DateTime DecodeDate(string encoded)
        {
            string a;
            double b;
            DateTime c;
            DateTime d;
            string f;
            try
            {
                // One or two leading characters are dropped, depending on whether the text starts
                // with ldygvc.qkecqn.
                if (encoded.StartsWith(ldygvc.qkecqn, StringComparison.InvariantCulture))
                {
                    a = encoded.Substring(2);
                }
                else
                {
                    a = encoded.Substring(1);
                }

                // The remaining text is converted to bytes, and the first eight are read as a day
                // count. Fractional days add a time of day to the base date parsed from the efufkr
                // strings.
                b = BitConverter.ToDouble(ldyguu.wgbdyp(a), 0);
                d = DateTime.ParseExact(ldygyk.efufkr(6097), ldygyk.efufkr(6094), CultureInfo.InvariantCulture);
                c = d.AddDays(b);
            }
            catch (Exception e)
            {
                string[] l = new string[8];
                l[0] = ldygyk.efufkr(6139);
                l[1] = e.Message;
                l[5] = ldygyk.efufkr(6133);
                l[6] = encoded;
                l[7] = ldygyk.efufkr(5644);
                f = string.Concat(l);

                IronSoftware.Logger.Log(f, ConsoleColor.DarkYellow);
                throw new LicensingException(f);
            }

            return c;
        }

        /// <summary>
        /// Shared by ValidateType and CheckSignatureDiffers so that both hash identical input. The
        /// first part picks one element of vdrnak[onfpiq] by licenseId % 4; an id of 10 selects
        /// index 2.
        /// </summary>
        private string BuildLicenseString()
        {
            return string.Format(ldygyk.efufkr(5633), ldyguq.vdrnak[itwvfv.onfpiq][licenseId % 4])
                + string.Format(ldygyk.efufkr(5637), licenseId) + ldygyk.efufkr(5688) + itwvfv.onfpir + ldygyk.efufkr(5688) + itwvfv.onfpiw + ldygyk.efufkr(5688)
                + itwvfv.onfpiv + ldygyk.efufkr(5688)
                + encodedDate.ToString(ldygyk.efufkr(5694), CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Drops the first segment and rejoins the rest with the separator passed through the
        /// efufkr(5674) format; text without a separator yields an empty string.
        /// </summary>
        private static string JoinAfterFirst(string value, char separator)
        {
            string a = string.Format(ldygyk.efufkr(5674), separator);
            string b = value;
            char[] c = new char[1];
            c[0] = separator;
            return string.Join(a, b.Split(c).Skip(1).ToArray());
        }

        /// <summary>
        /// Reverses onfpit character by character; used in both the checksum input and the key-hash
        /// input.
        /// </summary>
        private string GetReversedKey()
        {
            return new string(itwvfv.onfpit.Reverse().ToArray());
        }
    }
}
