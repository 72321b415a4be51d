/*
 * Validates product license keys by cleaning the key text, splitting it on hyphens into eight
 * logical fields, and testing those fields against hash helpers, a serial manager configured with
 * a per-product public key, and a build time taken from BuildInfo. ValidateA and ValidateB check
 * the serial manager's signature and expiry and compose caller-facing messages. DeepCheckA and
 * DeepCheckB check the key's own hash fields without the serial manager. Each of these four entry
 * points sets the shared CurrentSeed from ProductSeeds, and the Hash* helpers then read it, so a
 * helper only gives meaningful output after one of them has chosen the product's seed. Base32
 * encodes hash bytes as short text and decodes the trial period stored in the key.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;

namespace AlleNo.Extensions
{

    /// <summary>
    ///     Handles validation of license keys.
    /// </summary>
    internal static class gfvhci<TBuild>
        where TBuild : gfvgww, new()
    {
        /// <summary>
        /// Maps a normalized product code to the public key handed to the serial manager; a product
        /// that has a seed but no entry here makes the indexer throw KeyNotFoundException out of
        /// ValidateA and ValidateB.
        /// </summary>
        private static Dictionary<string, string> PublicKeys;

        /// <summary>
        /// Supplies the build time that every expiry check compares against, in place of the
        /// machine's current clock.
        /// </summary>
        private static gfvgww BuildInfo;

        /// <summary>
        /// Per-product integer seeds. Entries 0, 1 and 3 are read through CurrentSeed, and entry
        /// UserID % 4 is read directly, so each array needs at least four elements.
        /// </summary>
        private static Dictionary<string, int[]> ProductSeeds;

        /// <summary>
        /// Holds the seed array of the product most recently looked up by ValidateA, ValidateB,
        /// DeepCheckA or DeepCheckB; the hash helpers read it, so their results depend on which
        /// product was checked last.
        /// </summary>
        private static int[] CurrentSeed;

        /// <summary>
        /// Maps a product code to the text appended to signature-failure messages; several codes
        /// share one text, which is also the fallback for unmatched codes.
        /// </summary>
        private static string GetSignatureHelp(string product)
        {
            if (product == gfviil.cnjjig("", 59071))
                return gfviil.cnjjig("", 58300);
            if (product == gfviil.cnjjig("", 58575))
                return gfviil.cnjjig("", 62762);
            if (product == gfviil.cnjjig("", 61860))
                return gfviil.cnjjig("", 62565);
            if (product == gfviil.cnjjig("", 61186))
                return gfviil.cnjjig("", 63617);
            if (product == gfviil.cnjjig("", 62688))
                return gfviil.cnjjig("", 62197);
            if (product == gfviil.cnjjig("", 59168))
                return gfviil.cnjjig("", 62197);
            if (product == gfviil.cnjjig("", 62393))
                return gfviil.cnjjig("", 62197);
            if (product == gfviil.cnjjig("", 58057))
                return gfviil.cnjjig("", 59336);
            return gfviil.cnjjig("", 62197);
        }

        /// <summary>
        /// Maps a product code to the renewal text used in ValidateA's expiry message; one shared
        /// text also serves as the fallback.
        /// </summary>
        private static string GetRenewalHelp(string product)
        {
            if (product == gfviil.cnjjig("", 59272))
                return gfviil.cnjjig("", 61073);
            if (product == gfviil.cnjjig("", 57943))
                return gfviil.cnjjig("", 58328);
            if (product == gfviil.cnjjig("", 61692))
                return gfviil.cnjjig("", 62233);
            if (product == gfviil.cnjjig("", 63409))
                return gfviil.cnjjig("", 61480);
            if (product == gfviil.cnjjig("", 63290))
                return gfviil.cnjjig("", 60762);
            if (product == gfviil.cnjjig("", 61853))
                return gfviil.cnjjig("", 60762);
            if (product == gfviil.cnjjig("", 59731))
                return gfviil.cnjjig("", 60762);
            if (product == gfviil.cnjjig("", 60239))
                return gfviil.cnjjig("", 62882);
            return gfviil.cnjjig("", 60762);
        }

        /// <summary>
        /// Maps a product code to the display name used in messages; an unmatched code is returned
        /// unchanged, so any product still gets a readable message.
        /// </summary>
        private static string GetProductName(string product)
        {
            if (product == gfviil.cnjjig("", 59440))
                return gfviil.cnjjig("", 57896);
            if (product == gfviil.cnjjig("", 60162))
                return gfviil.cnjjig("", 61467);
            if (product == gfviil.cnjjig("", 62286))
                return gfviil.cnjjig("", 60835);
            if (product == gfviil.cnjjig("", 59397))
                return gfviil.cnjjig("", 61123);
            if (product == gfviil.cnjjig("", 61591))
                return gfviil.cnjjig("", 59719);
            if (product == gfviil.cnjjig("", 59561))
                return gfviil.cnjjig("", 63189);
            if (product == gfviil.cnjjig("", 60042))
                return gfviil.cnjjig("", 58630);
            if (product == gfviil.cnjjig("", 61619))
                return gfviil.cnjjig("", 57583);
            return product;
        }

        /// <summary>
        /// Returns one text whatever the product.
        /// </summary>
        private static string GetProgramHelp(string product)
        {
            return gfviil.cnjjig("", 59673);
        }

        /// <summary>
        /// Maps a product code to the purchase text passed into ValidateB's expiry message, with a
        /// shared fallback when no code matches.
        /// </summary>
        private static string GetPurchaseHelp(string product)
        {
            if (product == gfviil.cnjjig("", 62838))
                return gfviil.cnjjig("", 57846);
            if (product == gfviil.cnjjig("", 62254))
                return gfviil.cnjjig("", 58734);
            if (product == gfviil.cnjjig("", 58641))
                return gfviil.cnjjig("", 59598);
            if (product == gfviil.cnjjig("", 60079))
                return gfviil.cnjjig("", 59094);
            if (product == gfviil.cnjjig("", 62110))
                return gfviil.cnjjig("", 60038);
            return gfviil.cnjjig("", 62072);
        }

        /// <summary>
        /// Get the build time of the licensed build.
        /// </summary>
        /// <param name="grx"></param>
        /// <returns></returns>
        public static DateTime ukkeux(System.Reflection.Assembly grx)
        {
            // Reads the build time from BuildInfo, the same source the expiry checks compare
            // against.
            return BuildInfo.GetBuildTime();
        }

        /// <summary>
        ///     Extracts a date stamp from a licensing key that identifies when a key was issued.
        /// </summary>
        /// <param name="gry"> The developer license key </param>
        /// <returns>The extracted date stamp value form a license key</returns>
        public static DateTime? ukkeuy(string gry)
        {
            DateTime? dt;

            // Null or blank input yields null without any parse attempt.
            if (string.IsNullOrWhiteSpace(gry))
            {
                dt = null;
                return dt;
            }

            try
            {
                var Key3 = gry.Split(new char[] { '-' });

                var Licence = new string[8];
                Licence[7] = Key3[Key3.Length - 1];

                // The last segment holds no '-' after the split, so the re-split, reverse and
                // take-three steps hand ParseExact that segment alone. A format mismatch throws
                // and becomes null below.
                dt = DateTime.ParseExact(string.Join(gfviil.cnjjig("", 58823), Licence[7].Split(new char[] { '-' }).Reverse().Take(3).Reverse().ToArray()), gfviil.cnjjig("", 62865), CultureInfo.InvariantCulture);
            }
            catch
            {
                dt = null;
            }

            return dt;
        }

        /// <summary>
        /// Returns true only when every check passes. Failures are logged, and some also set
        /// Message for the caller. The key is cleaned, tested against the normalized product and
        /// split into fields. Its reversed signature field is validated by the serial manager. The
        /// license Id becomes UserID, the period decoded from field 5 sets KeyExpiryDate, and then
        /// the build time, user id suffix and date age are compared. Any exception inside the main
        /// try ends in false.
        /// </summary>
        internal static bool ValidateA(string Key, string Product, System.Reflection.Assembly AssemblyBeingLicensed, out string Message)
        {
            Message = null;

            if (string.IsNullOrWhiteSpace(Key))
            {
                IronSoftware.Logger.Log(gfviil.cnjjig("", 61608), ConsoleColor.DarkYellow);
                return false;
            }

            // The regex strips matching text from the whole key before any comparison, so
            // StartsWith and the field checks see only what remains.
            Key = Regex.Replace(Key, gfviil.cnjjig("", 59694), "");
            // Product is upper-cased, trimmed and has one token swapped for another, so the
            // caller's casing does not matter; the key itself is not upper-cased and must already
            // match.
            Product = Product.ToUpperInvariant().Trim().Replace(gfviil.cnjjig("", 62184), gfviil.cnjjig("", 60878));

            if (!Key.StartsWith(Product))
            {
                IronSoftware.Logger.Log(gfviil.cnjjig("", 62155), ConsoleColor.DarkYellow);
                return false;
            }

            // A product that passes StartsWith but has no seed entry gets Message set to a fixed
            // text followed by the normalized code.
            if (!ProductSeeds.ContainsKey(Product))
            {
                IronSoftware.Logger.Log(gfviil.cnjjig("", 62897), ConsoleColor.DarkYellow);
                Message = gfviil.cnjjig("", 60828) + Product;
                return false;
            }

            // CurrentSeed must be set here, before any hash helper runs.
            CurrentSeed = ProductSeeds[Product];

            var Licence = new string[8];
            // Reverses the Product substitution at its first occurrence in Key only; the key is
            // then split on every '-'.
            Key = ReplaceFirst(Key, gfviil.cnjjig("", 60878), gfviil.cnjjig("", 62184));
            var Key3 = Key.Split(new char[] { '-' });

            // Three leading fields plus four trailing fields account for seven segments, so the
            // minimum of nine leaves at least two segments for the signature field.
            if (Key3.Count() < 9)
            {
                IronSoftware.Logger.Log(gfviil.cnjjig("", 59693), ConsoleColor.DarkYellow);
                Message = gfviil.cnjjig("", 59519) + GetProductName(Product) + gfviil.cnjjig("", 61522) + Key + gfviil.cnjjig("", 59397);
                return false;
            }

            if (Key3[0] != Product)
            {
                IronSoftware.Logger.Log(gfviil.cnjjig("", 57478), ConsoleColor.DarkYellow);
                Message = gfviil.cnjjig("", 63437) + GetProductName(Product) + gfviil.cnjjig("", 57757) + Key + gfviil.cnjjig("", 63714);
                return false;
            }
            // For ten segments s0 to s9: Licence[0..2] take s0 to s2, Licence[3] joins s3, s4 and
            // s5 with the substituted token, Licence[4..6] take s6 to s8, and Licence[7] takes s9.
            Licence[0] = Key3[0];
            Licence[1] = Key3[1];
            Licence[2] = Key3[2];
            //Sig
            Licence[3] = string.Join(gfviil.cnjjig("", 62184), Key3.Skip(3).Take(Key3.Length - 7));
            Licence[4] = Key3[Key3.Length - 4];
            Licence[5] = Key3[Key3.Length - 3];
            Licence[6] = Key3[Key3.Length - 2];
            //Date
            Licence[7] = Key3[Key3.Length - 1];

            // The joined signature text is reversed character by character, and this reversed text
            // is what the serial manager validates.
            var SignatureReverse = string.Join("", Licence[3].Reverse());
            Licence[3] = SignatureReverse;

            Babel.Licensing.SerialManager manager = null;
            try
            {
                // Construction failures are logged and rethrown, so they leave ValidateA as
                // exceptions instead of returning false.
                manager = new Babel.Licensing.SerialManager();
            }
            catch (Exception ex)
            {
                IronSoftware.Logger.Log(gfviil.cnjjig("", 61607), ConsoleColor.DarkYellow);
                throw ex;
            }
            manager.PublicKey = PublicKeys[Product];

            try
            {
                Babel.Licensing.StringLicense License;
                try
                {
                    // Validation errors are logged and rethrown into the outer catch, where their
                    // message text decides which failure message the caller receives.
                    License = manager.Validate(SignatureReverse, null, null);
                }
                catch (Exception ex)
                {
                    IronSoftware.Logger.Log(gfviil.cnjjig("", 61813) + ex.Message, ConsoleColor.DarkYellow);
                    throw ex;
                }

                // The license Id must parse as an int; a non-numeric Id throws and ends in the
                // outer catch as false.
                int UserID = int.Parse(License.Id);
                var KeyUse = License.Type;
                var KeyType = Licence[1];
                var Date = Licence[6];
                var Hash1 = Licence[5];
                // A leading '!' on field 5 sets TestKey, which turns on the extra checks near the
                // end.
                var TestKey = Hash1[0] == '!';
                //Cannot cast because it is not always valid input
                var TestPeriodDays = 0.0;
                try
                {
                    // The rest of field 5 is decoded and its first eight bytes are read as a
                    // double day count, so fewer than eight decoded bytes throws. With a 32-symbol
                    // alphabet (5 bits per character), 13 characters give 65 / 8 = 8 bytes, the
                    // minimum.
                    TestPeriodDays = BitConverter.ToDouble(Base32.Decode(Hash1.Substring(1)), 0);
                }
                catch (Exception ex)
                {
                    IronSoftware.Logger.Log(gfviil.cnjjig("", 62171) + ex.Message, ConsoleColor.DarkYellow);
                    throw ex;
                }
                var KeyDate = DateTime.Parse(gfviil.cnjjig("", 63602));
                // Expiry is a fixed base date plus the decoded day count. For example, 90.0 gives
                // the base plus 90 days, and a negative count moves the expiry before the base.
                DateTime KeyExpiryDate = KeyDate.AddDays(TestPeriodDays);
                var Now = BuildInfo.GetBuildTime();
                // Expiry is judged against the build time, so a given build keeps accepting or
                // rejecting the same key whatever the machine's date.
                if (Now > KeyExpiryDate)
                {
                    //Key Expired
                    var Version = AssemblyBeingLicensed.GetName().Version.ToString();
                    var BuildTime = ukkeux(AssemblyBeingLicensed);

                    Message = GetProductName(Product) + gfviil.cnjjig("", 58344) + Key + gfviil.cnjjig("", 59428) + KeyExpiryDate.ToString(gfviil.cnjjig("", 58125)) + gfviil.cnjjig("", 63558) + GetProductName(Product) + gfviil.cnjjig("", 63050) + GetRenewalHelp(Product) + gfviil.cnjjig("", 62962);
                    IronSoftware.Logger.Log(gfviil.cnjjig("", 58185), ConsoleColor.DarkYellow);
                    return false;
                }

                var EncryptedString = ProductSeeds[Product][UserID % 4] + gfviil.cnjjig("", 60878) + UserID + gfviil.cnjjig("", 60878) + KeyType + gfviil.cnjjig("", 60878) + Date + gfviil.cnjjig("", 60878) + Hash1 + gfviil.cnjjig("", 60878) + KeyExpiryDate.ToString(gfviil.cnjjig("", 58125), CultureInfo.InvariantCulture);


                // Field 1 must end with the decimal user id. A license Id of 42 accepts a field
                // ending in "42" and rejects one ending in "43".
                if (!(Licence[1].EndsWith(UserID.ToString())))
                {
                    IronSoftware.Logger.Log(gfviil.cnjjig("", 58751), ConsoleColor.DarkYellow); return false;
                }

                // The last key segment is parsed with the format and compared to KeyExpiryDate. A
                // gap of more than 300 days in either direction fails, for example a stamp 301
                // days before the expiry.
                var Seconds = DateTime.ParseExact(string.Join(gfviil.cnjjig("", 60878), Licence[7].Split(new char[] { '-' }).Reverse().Take(3).Reverse().ToArray()), gfviil.cnjjig("", 58125), CultureInfo.InvariantCulture) - KeyExpiryDate;
                //Age Check
                if (Math.Abs(Seconds.TotalDays) > 300)
                {
                    IronSoftware.Logger.Log(gfviil.cnjjig("", 60331), ConsoleColor.DarkYellow);
                    return false;
                }

                if (TestKey)
                {
                    // A test key needs an expiry date in the signed license, and that date must
                    // lie within 300 days of KeyExpiryDate.
                    if (License.ExpireDate == null) { IronSoftware.Logger.Log(gfviil.cnjjig("", 60428), ConsoleColor.DarkYellow); return false; }

                    //Proposed upgrade period Vs key expiry
                    var DiskKeyExpiryDate = License.ExpireDate;
                    var NowDate = KeyExpiryDate;
                    TimeSpan? KeyDaysLeft = DiskKeyExpiryDate - NowDate;
                    var Delta = KeyDaysLeft.Value;
                    //Age Check
                    if (Math.Abs(Delta.TotalDays) > 300)
                    {
                        IronSoftware.Logger.Log(gfviil.cnjjig("", 60839), ConsoleColor.DarkYellow);
                        return false;
                    }
                    // A test key's last segment must also contain a fixed marker text.
                    if (!Licence[7].Contains(gfviil.cnjjig("", 63212)))
                    {
                        IronSoftware.Logger.Log(gfviil.cnjjig("", 59712), ConsoleColor.DarkYellow);
                        return false;
                    }
                }
            }
            catch (Exception ex)
            {
                // The exception text selects the outcome: a match on a fixed phrase gives a
                // signature-help message that quotes the last key segment, and any other failure
                // is only logged. Both paths return false.
                if (ex.Message.Contains(gfviil.cnjjig("", 62630)))
                {
                    var Signature2 = string.Join(gfviil.cnjjig("", 60878), Licence[7].Split(new char[] { '-' }).Reverse().Take(3).Reverse().ToArray());
                    Message = GetProductName(Product) + gfviil.cnjjig("", 61919) + GetProductName(Product) + gfviil.cnjjig("", 59983) + Signature2 + gfviil.cnjjig("", 59611) + GetSignatureHelp(Product) + gfviil.cnjjig("", 60346);
                    IronSoftware.Logger.Log(gfviil.cnjjig("", 62651) + ex.Message + gfviil.cnjjig("", 57769), ConsoleColor.DarkYellow);
                    return false;
                }
                IronSoftware.Logger.Log(gfviil.cnjjig("", 62042) + ex.Message + gfviil.cnjjig("", 57769), ConsoleColor.DarkYellow);
                return false;
            }

            return true;
        }
        /// <summary>
        /// Follows ValidateA's parsing and expiry steps without logging. In place of the user id
        /// suffix check it uses a checksum: the payload of seed, user id, fields 1, 6 and 5 and the
        /// expiry must hash, through HashReversed and then HashChecksum, to the license Type. Only
        /// the serial manager's license exception is caught, so failures such as a non-numeric Id
        /// or a short decoded period propagate to the caller.
        /// </summary>
        internal static bool ValidateB(string Key, string Product, System.Reflection.Assembly AssemblyBeingLicensed, out string Message)
        {
            Message = null;

            if (string.IsNullOrWhiteSpace(Key))
            {
                return false;
            }

            Key = Regex.Replace(Key, gfviil.cnjjig("", 63623), "");
            // Same normalization as ValidateA, with its own token pair.
            Product = Product.ToUpperInvariant().Trim().Replace(gfviil.cnjjig("", 59467), gfviil.cnjjig("", 59168));

            if (!Key.StartsWith(Product))
            {
                return false;
            }

            if (!ProductSeeds.ContainsKey(Product))
            {
                Message = gfviil.cnjjig("", 62016) + Product;
                return false;
            }

            CurrentSeed = ProductSeeds[Product];

            var Licence = new string[8];
            Key = ReplaceFirst(Key, gfviil.cnjjig("", 59168), gfviil.cnjjig("", 59467));
            var Key3 = Key.Split(new char[] { '-' });

            if (Key3.Count() < 9)
            {
                Message = gfviil.cnjjig("", 62550) + GetProductName(Product) + gfviil.cnjjig("", 62847) + Key + gfviil.cnjjig("", 62189);
                return false;
            }

            if (Key3[0] != Product)
            {
                Message = gfviil.cnjjig("", 60176) + GetProductName(Product) + gfviil.cnjjig("", 63185) + GetProductName(Product) + gfviil.cnjjig("", 57933) + Key + gfviil.cnjjig("", 63737);
                return false;
            }
            Licence[0] = Key3[0];
            Licence[1] = Key3[1];
            Licence[2] = Key3[2];
            //Sig
            Licence[3] = string.Join(gfviil.cnjjig("", 59467), Key3.Skip(3).Take(Key3.Length - 7));
            Licence[4] = Key3[Key3.Length - 4];
            Licence[5] = Key3[Key3.Length - 3];
            Licence[6] = Key3[Key3.Length - 2];
            //Date
            Licence[7] = Key3[Key3.Length - 1];

            var SignatureReverse = string.Join("", Licence[3].Reverse());
            Licence[3] = SignatureReverse;

            // The manager is created outside the try, so construction errors and a missing
            // PublicKeys entry propagate.
            Babel.Licensing.SerialManager manager = new Babel.Licensing.SerialManager();
            manager.PublicKey = PublicKeys[Product];
            try
            {
                Babel.Licensing.StringLicense license = manager.Validate(SignatureReverse, null, null);
                int UserID = int.Parse(license.Id);
                var KeyUse = license.Type;
                var KeyType = Licence[1];
                var Date = Licence[6];
                var Hash1 = Licence[5];
                var TestKey = Hash1[0] == '!';

                // Decoding is not guarded here; a failure escapes the method.
                double TestPeriodDays = BitConverter.ToDouble(Base32.Decode(Hash1.Substring(1)), 0);

                DateTime KeyDate = DateTime.Parse(gfviil.cnjjig("", 59703));
                DateTime KeyExpiryDate = KeyDate.AddDays(TestPeriodDays);
                DateTime Now = BuildInfo.GetBuildTime();
                if (Now > KeyExpiryDate)
                {
                    //Key Expired
                    var Version = AssemblyBeingLicensed.GetName().Version.ToString();
                    // The build time itself fills the expiry message, together with the assembly
                    // version.
                    var BuildTime = Now;

                    // The format string receives seven arguments in order: name, expiry, version,
                    // name again, build time, program help and purchase help.
                    Message = string.Format(gfviil.cnjjig("", 61262), GetProductName(Product), KeyExpiryDate.ToString(gfviil.cnjjig("", 60393)), Version, GetProductName(Product), BuildTime, GetProgramHelp(Product), GetPurchaseHelp(Product));
                    return false;
                }

                // The payload starts with the seed entry chosen by UserID % 4, so UserID 10 picks
                // entry 2. A negative UserID gives a negative index, which throws out of
                // ValidateB. The payload is hashed in reverse, then checksummed with
                // CurrentSeed[0], and compared with the license Type below.
                var EncryptedString = ProductSeeds[Product][UserID % 4] + gfviil.cnjjig("", 59168) + UserID + gfviil.cnjjig("", 59168) + KeyType + gfviil.cnjjig("", 59168) + Date + gfviil.cnjjig("", 59168) + Hash1 + gfviil.cnjjig("", 59168) + KeyExpiryDate.ToString(gfviil.cnjjig("", 60393), CultureInfo.InvariantCulture);


                //AR2 - VERIFY ENCRYPTED STRING HAS NOT BEEN MODIFIED IN PAYLOAD.
                if (HashChecksum(HashReversed(EncryptedString)) != KeyUse)
                {
                    return false;
                }
                // AR3 DETERMINE IF SIGNATURE AGE IS VALID
                var Seconds = DateTime.ParseExact(string.Join(gfviil.cnjjig("", 59168), Licence[7].Split(new char[] { '-' }).Reverse().Take(3).Reverse().ToArray()), gfviil.cnjjig("", 60393), CultureInfo.InvariantCulture) - KeyExpiryDate;
                //Age Check
                if (Math.Abs(Seconds.TotalDays) > 300)
                {
                    return false;
                }

                if (TestKey)
                {
                    // Same test-key checks as ValidateA, without logging.
                    if (license.ExpireDate == null) { return false; }

                    //Proposed upgrade period Vs key expiry
                    var DiskKeyExpiryDate = license.ExpireDate;
                    var NowDate = KeyExpiryDate;
                    TimeSpan? KeyDaysLeft = DiskKeyExpiryDate - NowDate;
                    var Delta = KeyDaysLeft.Value;
                    //Age Check
                    if (Math.Abs(Delta.TotalDays) > 300)
                    {
                        return false;
                    }
                    if (!Licence[7].Contains(gfviil.cnjjig("", 62708)))
                    {
                        return false;
                    }
                }
            }
            catch (Babel.Licensing.BabelLicenseException ex)
            {
                // Only a license exception whose message contains the fixed phrase sets Message;
                // every other license exception returns false silently.
                if (ex.Message.Contains(gfviil.cnjjig("", 61192)))
                {
                    var Signature2 = string.Join(gfviil.cnjjig("", 59168), Licence[7].Split(new char[] { '-' }).Reverse().Take(3).Reverse().ToArray());
                    Message = gfviil.cnjjig("", 62550) + GetProductName(Product) + gfviil.cnjjig("", 57646) + Signature2 + gfviil.cnjjig("", 63202) + GetSignatureHelp(Product) + gfviil.cnjjig("", 57507);
                    return false;
                }
                else
                {
                    return false;
                }
            }

            return true;
        }
       
        
        /// <summary>
        /// Checks the key's internal consistency without the serial manager. After cleaning, the
        /// first segment selects the seed, the fields are laid out as in ValidateA, and expiry is
        /// checked against the build time. HashSigned over fields 0 to 6 must then equal field 7's
        /// first hyphen part. Field 4 must equal HashReversed of all fields, with field 4 replaced
        /// by a fixed token, followed by HashWithOffset of the user id.
        /// </summary>
        internal static bool DeepCheckA(string key)
        {
            if (string.IsNullOrWhiteSpace(key))
            {
                return false;
            }

            key = Regex.Replace(key, gfviil.cnjjig("", 63058), "");

            var Product = "";
            try
            {
                // The product is the raw first segment, with no upper-casing or token swap. An
                // unknown code throws KeyNotFoundException, which becomes false; the later decode
                // and parse steps are outside any try and throw instead.
                Product = key.Split(new char[] { '-' })[0];
                CurrentSeed = ProductSeeds[Product];
            }
            catch
            {
                return false;
            }

            var Licence = new string[8];
            var Key3 = ReplaceFirst(key, gfviil.cnjjig("", 58853), gfviil.cnjjig("", 60898)).Split(new char[] { '-' });
            if (Key3.Count() < 9)
            {
                return false;
            }
            Licence[0] = Key3[0];
            Licence[1] = Key3[1];
            Licence[2] = Key3[2];
            Licence[3] = string.Join(gfviil.cnjjig("", 60898), Key3.Skip(3).Take(Key3.Length - 7));
            Licence[4] = Key3[Key3.Length - 4];
            Licence[5] = Key3[Key3.Length - 3];
            Licence[6] = Key3[Key3.Length - 2];
            //Date
            Licence[7] = Key3[Key3.Length - 1];

            var Hash1 = Licence[5];
            var TestPeriodDays = BitConverter.ToDouble(Base32.Decode(Hash1.Substring(1)), 0);
            var KeyDate = DateTime.Parse(gfviil.cnjjig("", 57598));
            var KeyExpiryDate = KeyDate.AddDays(TestPeriodDays);
            if (BuildInfo.GetBuildTime() > KeyExpiryDate)
            {
                return false;
            }

            // Field 1 holds no '-', so Split then Last yield the field itself. UserID is the regex
            // match within it, and an empty match makes int.Parse throw.
            int UserID = int.Parse(Regex.Match(Licence[1].Split(new char[] { '-' }).Last(), gfviil.cnjjig("", 62805)).Value);

            // HashSigned starts from the basis plus CurrentSeed[3] minus CurrentSeed[0], over the
            // first seven fields joined with the token. The result must equal field 7 up to its
            // first '-', which is the whole field.
            if (HashSigned(string.Join(gfviil.cnjjig("", 60898), Licence.Take(7))) != Licence[7].Split(new char[] { '-' })[0])
            {
                return false;
            }

            // Field 7 is rebuilt from its hyphen parts after the first, and only that rebuilt text
            // enters the signature hash below.
            Licence[7] = string.Join(gfviil.cnjjig("", 58853), Licence[7].Split(new char[] { '-' }).Skip(1).ToArray());

            //AR2 - VERIFY ENCRYPTED STRING HAS NOT BEEN MODIFIED IN PAYLOAD. - OK
            var Signature = Licence[4];
            // Field 4 holds the expected hash, so it is swapped for a fixed token before the join;
            // otherwise the hashed text would include its own hash.
            Licence[4] = gfviil.cnjjig("", 58853);
            // HashWithOffset formats UserID with a fixed format and contributes its 8-character
            // result after the joined fields.
            if (Signature != HashReversed(string.Concat(string.Join(gfviil.cnjjig("", 60898), Licence), HashWithOffset(UserID.ToString(gfviil.cnjjig("", 60525))))))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Repeats DeepCheckA's cleaning, seed lookup, expiry and HashSigned steps. It then
        /// replaces field 2 with HashReversed of the same seed payload that ValidateB builds, and
        /// compares that with the original field 2 to decide the result.
        /// </summary>
        internal static bool DeepCheckB(string key)
        {
            if (string.IsNullOrWhiteSpace(key))
            {
                return false;
            }

            key = Regex.Replace(key, gfviil.cnjjig("", 63425), "");

            var Product = "";
            try
            {
                Product = key.Split(new char[] { '-' })[0];
                CurrentSeed = ProductSeeds[Product];
            }
            catch
            {
                return false;
            }

            var Licence = new string[8];
            var Key3 = ReplaceFirst(key, gfviil.cnjjig("", 61818), gfviil.cnjjig("", 58517)).Split(new char[] { '-' });
            if (Key3.Count() < 9)
            {
                return false;
            }
            Licence[0] = Key3[0];
            Licence[1] = Key3[1];
            Licence[2] = Key3[2];
            Licence[3] = string.Join(gfviil.cnjjig("", 58517), Key3.Skip(3).Take(Key3.Length - 7));
            Licence[4] = Key3[Key3.Length - 4];
            Licence[5] = Key3[Key3.Length - 3];
            Licence[6] = Key3[Key3.Length - 2];
            //Date
            Licence[7] = Key3[Key3.Length - 1];

            var Hash1 = Licence[5];
            var TestPeriodDays = BitConverter.ToDouble(Base32.Decode(Hash1.Substring(1)), 0);
            var KeyDate = DateTime.Parse(gfviil.cnjjig("", 57629));
            var KeyExpiryDate = KeyDate.AddDays(TestPeriodDays);
            if (BuildInfo.GetBuildTime() > KeyExpiryDate)
            {
                return false;
            }

            int UserID = int.Parse(Regex.Match(Licence[1].Split(new char[] { '-' }).Last(), gfviil.cnjjig("", 63515)).Value);

            if (HashSigned(string.Join(gfviil.cnjjig("", 58517), Licence.Take(7))) != Licence[7].Split(new char[] { '-' })[0])
            {
                return false;
            }

            Licence[7] = string.Join(gfviil.cnjjig("", 61818), Licence[7].Split(new char[] { '-' }).Skip(1).ToArray());

            var KeyType = Licence[1];
            var Date = Licence[6];
            var PreviousPart = Licence[2];
            // The seed entry is UserID % 4, so UserID 7 picks entry 3. The expiry is formatted
            // with the current culture here, whereas ValidateB uses the invariant culture.
            Licence[2] = HashReversed(ProductSeeds[Product][UserID % 4] + gfviil.cnjjig("", 61818) + UserID + gfviil.cnjjig("", 61818) + KeyType + gfviil.cnjjig("", 61818) + Date + gfviil.cnjjig("", 61818) + Hash1 + gfviil.cnjjig("", 61818) + KeyExpiryDate.ToString(gfviil.cnjjig("", 60897)));
            if (Licence[2] == PreviousPart)
            {
                return false;
            }

            return true;
        }
        /// <summary>
        /// 64 bit hash function
        /// </summary>
        private static string HashWithSeed(string text)
        {
            // Uses the 64-bit FNV offset basis and prime, but adds each character code instead of
            // xoring it; ulong arithmetic wraps silently. The final value is xored with
            // CurrentSeed[1] (a seed of -1 casts to all ones and flips every bit), encoded,
            // extended with a fixed suffix and cut to 6 characters.
            ulong hash = 14695981039346656109;

            for (int i = 0; i < text.Length; i++)
            {
		hash += text[i];
		hash *= 1099511628211;
            }
            return (Base32.Encode(BitConverter.GetBytes(hash ^ (ulong)CurrentSeed[1])) + gfviil.cnjjig("", 58946)).Substring(0, 6);
        }

        /// <summary>
        /// 64 bit hash function
        /// </summary>
        private static string HashReversed(string text)
        {
            // Same loop as HashWithSeed with no seed, reading characters from last to first, so
            // "ab" hashes as "ba" would forward.
            ulong hash = 14695981039346656109;

            for (int i = 0; i < text.Length; i++)
            {
		hash += text[text.Length - 1 - i];
		hash *= 1099511628211;
            }
            return (Base32.Encode(BitConverter.GetBytes(hash)) + gfviil.cnjjig("", 58433)).Substring(0, 6);
        }

        /// <summary>
        /// 64 bit hash function
        /// </summary>
        private static string HashToText(string text)
        {
            // Forward loop with no seed; the number is formatted as text with a fixed format,
            // extended with a fixed suffix and cut to 10 characters.
            ulong hash = 14695981039346656109;

            for (int i = 0; i < text.Length; i++)
            {
		hash += text[i];
		hash *= 1099511628211;
            }
            return (hash.ToString(gfviil.cnjjig("", 61969)) + gfviil.cnjjig("", 62908)).Substring(0, 10);
        }

        /// <summary>
        /// 64 bit hash function
        /// </summary>
        private static string HashWithOffset(string text)
        {
            // Starting value is the basis shifted by CurrentSeed[3], so the same text gives
            // different results per product; the formatted result is cut to 8 characters.
            ulong hash = 14695981039346656109 + (ulong)CurrentSeed[3];

            for (int i = 0; i < text.Length; i++)
            {
		hash += text[i];
		hash *= 1099511628211;
            }
            return (hash.ToString(gfviil.cnjjig("", 58988)) + gfviil.cnjjig("", 61024)).Substring(0, 8);
        }


        /// <summary>
        /// 64 bit hash function
        /// </summary>
        private static string HashChecksum(string text)
        {
            ulong hash = 14695981039346656109;

            for (int i = 0; i < text.Length; i++)
            {
                // CurrentSeed[0] is added before every character, so the seed is mixed in once per
                // character. With seed 5 and "ab", the steps are add 5, add 'a', multiply, then
                // add 5, add 'b', multiply.
                hash += (ulong)CurrentSeed[0];
                hash += text[i];
                hash *= 1099511628211;
            }
            return (Base32.Encode(BitConverter.GetBytes(hash)) + gfviil.cnjjig("", 58806)).Substring(0, 6);
        }

        /// <summary>
        /// 64 bit hash function
        /// </summary>
        private static string HashSigned(string text)
        {
            // The starting value wraps around in ulong when CurrentSeed[0] exceeds the basis plus
            // CurrentSeed[3].
            ulong hash = 14695981039346656109 + (ulong)CurrentSeed[3] - (ulong)CurrentSeed[0];

            for (int i = 0; i < text.Length; i++)
            {
		hash += text[i];
		hash *= 1099511628211;
            }
            return (Base32.Encode(BitConverter.GetBytes(hash)) + gfviil.cnjjig("", 58027)).Substring(0, 6);


        }
        /// <summary>
        /// 64 bit hash function
        /// </summary>
        private static int HashToInt(string text)
        {
            // Walks the text from the end and skips a character whenever the position is a
            // multiple of CurrentSeed[1]. With seed 2 and "abcd", i jumps 0 to 1 and reads 'c',
            // then 2 to 3 and reads 'a'. The result is Math.Abs of the low 32 bits.
            ulong hash = 14695981039346656109;

            for (int i = 0; i < text.Length; i++)
            {
                int index = i;
                i = index + (i % CurrentSeed[1] == 0 ? 1 : 0);
		hash += text[text.Length - 1 - i];
		hash *= 1099511628211;
            }
            return Math.Abs((int)hash);
        }

        private static string ReplaceFirst(string text, string search, string replacement)
        {
            // IndexOf with a string argument uses the current culture. ReplaceFirst("a-b-c", "-",
            // "+") gives "a+b-c".
            int index = text.IndexOf(search);
            if (index < 0)
            {
                return text;
            }
            return text.Substring(0, index) + replacement + text.Substring(index + search.Length);
        }

        internal static string[] Split(string str, char by = '-')
        {
            // Splits on one character, '-' by default; an empty string yields one empty element.
            return str.Split(by);
        }
        /// <summary>
        ///     Base32 encoding over a custom alphabet.
        /// </summary>
        internal static class Base32
        {
            private static readonly char[] Alphabet;
            /// <summary>
            /// Works as a bit mask only when the alphabet length is a power of two; a 32-symbol
            /// alphabet gives 31.
            /// </summary>
            private static readonly int Mask;
            /// <summary>
            /// Equals the alphabet length's trailing zero bits, so 32 symbols give 5 bits per
            /// character.
            /// </summary>
            private static readonly int BitsPerChar;
            /// <summary> Character to bit blocks lookup table. </summary>
            private static Dictionary<char, int> CharMap = new Dictionary<char, int>();
            private const string Separator = "-";

            static Base32()
            {
                // CharMap is filled from this alphabet; a repeated character keeps the index of
                // its last occurrence.
                Alphabet = gfviil.cnjjig("", 60070).ToCharArray();

                Mask = Alphabet.Length - 1;

                BitsPerChar = NumberOfTrailingZeros(Alphabet.Length);

                for (int i = 0; i < Alphabet.Length; i++)
                {
                    CharMap[Alphabet[i]] = i;
                }
            }

            /// <summary>
            /// Binary search on left shifts: the bits of each shift that leaves a nonzero value lie
            /// in the lower part, so that shift's width is subtracted. For 32, shifts by 16, 8 and
            /// 2 stay nonzero, giving 31 - 16 - 8 - 2 = 5, and the final top-bit test is 0. Zero
            /// returns 32.
            /// </summary>
            private static int NumberOfTrailingZeros(int value)
            {
                if (value == 0)
                {
                    return 32;
                }

                int num = 31;
                int shifted = value << 16;
                if (shifted != 0)
                {
                    num -= 16;
                    value = shifted;
                }
                shifted = value << 8;
                if (shifted != 0)
                {
                    num -= 8;
                    value = shifted;
                }
                shifted = value << 4;
                if (shifted != 0)
                {
                    num -= 4;
                    value = shifted;
                }
                shifted = value << 2;
                if (shifted != 0)
                {
                    num -= 2;
                    value = shifted;
                }
                return num - (int)((uint)(value << 1) >> 31);
            }

            /// <summary>
            /// Decode a Base32 string back to bytes.
            /// </summary>
            /// <param name="encoded"> </param>
            /// <returns> </returns>
            internal static byte[] Decode(string encoded)
            {
                // The text is trimmed, stripped of a fixed text and of regex matches, then
                // upper-cased, so CharMap lookups only ever see uppercase letters.
                encoded = encoded.Trim().Replace(gfviil.cnjjig("", 62797), "");

                encoded = Regex.Replace(encoded, gfviil.cnjjig("", 60119), "");

                encoded = encoded.ToUpper();
                if (encoded.Length == 0)
                {
                    return new byte[0];
                }

                // Output length is floor(chars × BitsPerChar / 8); leftover bits short of a byte
                // are dropped. Thirteen 5-bit characters (65 bits) give 8 bytes with 1 bit
                // discarded.
                byte[] result = new byte[encoded.Length * BitsPerChar / 8];
                int buffer = 0;
                int arrayIndex = 0;
                int bitsRemaining = 0;
                char[] PrimaryBufferArray = encoded.ToCharArray();
                for (int arrayIdx = 0; arrayIdx < PrimaryBufferArray.Length; arrayIdx++)
                {
                    char c = PrimaryBufferArray[arrayIdx];
                    if (!CharMap.ContainsKey(c))
                    {
                        // Any character outside the alphabet aborts decoding with a
                        // Base32Exception naming it.
                        throw new Base32Exception(gfviil.cnjjig("", 60511) + c);
                    }
                    // The buffer keeps growing leftward, but only the 8 bits just above the unread
                    // remainder are cast out, so the overflowed high bits never matter.
                    buffer = buffer << BitsPerChar;
                    buffer |= CharMap[c] & Mask;
                    bitsRemaining += BitsPerChar;
                    if (bitsRemaining >= 8)
                    {
                        result[arrayIndex++] = (byte)(buffer >> (bitsRemaining - 8));
                        bitsRemaining -= 8;
                    }
                }
                return result;
            }

            /// <summary>
            /// Encode data into a Base32 string, padded to a multiple of 8 characters when requested.
            /// </summary>
            /// <param name="data"> </param>
            /// <param name="padOutput"> </param>
            /// <returns> </returns>
            internal static string Encode(byte[] data, bool padOutput = false)
            {
                // An empty input returns an empty string, and more than 1552 bytes throws below.
                if (data.Length == 0)
                {
                    return "";
                }

                int size = data.Length;
                if (size > 1552)
                {
                    throw new ArgumentOutOfRangeException(gfviil.cnjjig("", 60778));
                }
                var result = new StringBuilder((data.Length * 8 + BitsPerChar - 1) / BitsPerChar);
                // bits holds pending input and outputBits counts them. When fewer than BitsPerChar
                // remain, the next byte is shifted in, or at the end zeros are shifted in to
                // complete the last character. With 5-bit symbols, the byte 0xFF gives index 31,
                // then its 3 leftover bits plus two zeros give 28: two characters.
                int bits = data[0];
                int dataIndex = 1;
                int outputBits = 8;
                int targetIndex;
                while (outputBits > 0 || dataIndex < data.Length)
                {
                    if (outputBits < BitsPerChar)
                    {
                        if (dataIndex < data.Length)
                        {
                            bits = bits << 8;
                            bits |= data[dataIndex++] & ((1 << 8) - 1);
                            outputBits += 8;
                        }
                        else
                        {
                            int bitsToShift = BitsPerChar - outputBits;
                            bits = bits << bitsToShift;
                            outputBits += bitsToShift;
                        }
                    }

                    // Masking the shift count with 31 keeps it within int's shift range.
                    targetIndex = Mask & (bits >> ((outputBits - BitsPerChar) & 31));
                    outputBits -= BitsPerChar;
                    result.Append(Alphabet[targetIndex]);
                }

                if (padOutput)
                {
                    // Pads to a multiple of 8, so 2 characters get 6 '='. When the length is
                    // already a multiple, remainder is 8 and nothing is added.
                    int remainder = 8 - result.Length % 8;
                    if (remainder > 0)
                    {
                        result.Append(new string('=', remainder == 8 ? 0 : remainder));
                    }
                }

                return result.ToString();
            }


            /// <summary>
            /// Base32 exception thrown while decoding
            /// </summary>
            /// <seealso cref="Exception" />
            private class Base32Exception : Exception
            {
                internal Base32Exception(string message) : base(message)
                {
                }
            }
        }
    }
}
