/*
 * Validates product license key strings against per-product public keys and integer seed arrays
 * held in static dictionaries. ValidateA and ValidateB normalize the key, store the product's
 * seeds in CurrentSeeds, and regroup the key's segments into a fixed array. They then verify a
 * reversed serial with Babel.Licensing's SerialManager and compare dates decoded from other
 * segments with the build time from BuildInfo; ValidateA logs each step, while ValidateB adds a
 * hash check against the license Type. DeepCheckA and DeepCheckB read the product from the key
 * itself and check embedded hash segments without SerialManager. The hash helpers read
 * CurrentSeeds, so every check assigns it before hashing.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;
using Babel.Licensing;
using IronSoftware;

namespace AlleNo.Extensions
{
    /// <summary>
    /// Static fields belong to each closed generic type, so every TBuildInfo argument has its own
    /// dictionaries, BuildInfo and CurrentSeeds. They must be filled for that same argument before
    /// its checks run.
    /// </summary>
    internal static class LicenseKeyValidator<TBuildInfo> where TBuildInfo : pymolh, new()
    {
        /// <summary>
        /// Maps a normalized product string to the public key given to SerialManager. ValidateA and
        /// ValidateB index it outside their try blocks, after confirming the product is in
        /// ProductSeeds. A product present there but absent here therefore throws
        /// KeyNotFoundException to the caller.
        /// </summary>
        private static Dictionary<string, string> PublicKeys;
        /// <summary>
        /// Supplies the build time that every check compares against the licensee date decoded from
        /// the key, and GetBuildTime returns it too. While it is null, those calls throw
        /// NullReferenceException.
        /// </summary>
        private static pymolh BuildInfo;
        /// <summary>
        /// Maps a normalized product string to its seed array. ContainsKey on this dictionary
        /// decides whether ValidateA and ValidateB accept a product at all. DeepCheckA and
        /// DeepCheckB index it directly, so an unknown product there throws KeyNotFoundException
        /// into their catch.
        /// </summary>
        private static Dictionary<string, int[]> ProductSeeds;
        /// <summary>
        /// Holds the seed array of the product being checked, and every hash helper reads it. It is
        /// one static field shared by all calls, so each check assigns it before hashing. Two
        /// threads checking different products at once can see each other's seeds.
        /// </summary>
        private static int[] CurrentSeeds;

        /// <summary>
        /// Each branch first compares the pymoqv.wecngl hash of product with a value from
        /// pymsha.mckicj, and only then the exact string, so a colliding hash alone never selects
        /// an entry. An unmatched product is written to the console through a format string and
        /// gets the fallback string, which several entries also return.
        /// </summary>
        private static string GetProductLink(string product)
        {
            int hash = (int)pymoqv.wecngl(product);
            if (hash == pymsha.mckicj(3858) && product == pymsgz.mckicg(399348)) return pymsgz.mckicg(399260);
            if (hash == pymsha.mckicj(3862) && product == pymsgz.mckicg(399340)) return pymsgz.mckicg(398459);
            if (hash == pymsha.mckicj(3855) && product == pymsgz.mckicg(399332)) return pymsgz.mckicg(398410);
            if (hash == pymsha.mckicj(3861) && product == pymsgz.mckicg(399323)) return pymsgz.mckicg(398363);
            if (hash == pymsha.mckicj(3859) && product == pymsgz.mckicg(399319)) return pymsgz.mckicg(398574);
            if (hash == pymsha.mckicj(3857) && product == pymsgz.mckicg(399298)) return pymsgz.mckicg(398574);
            if (hash == pymsha.mckicj(3856) && product == pymsgz.mckicg(399294)) return pymsgz.mckicg(398574);
            if (hash == pymsha.mckicj(3860) && product == pymsgz.mckicg(399277)) return pymsgz.mckicg(398536);
            Console.WriteLine(pymsgz.mckicg(398494), product);
            return pymsgz.mckicg(398574);
        }

        /// <summary>
        /// Uses the same hash-then-equality lookup as GetProductLink over a different set of
        /// strings, and only ValidateA's build-date message calls it. An unmatched product is
        /// printed and gets the fallback, which several entries share.
        /// </summary>
        private static string GetProductUpgradeLink(string product)
        {
            int hash = (int)pymoqv.wecngl(product);
            if (hash == pymsha.mckicj(3858) && product == pymsgz.mckicg(398671)) return pymsgz.mckicg(398839);
            if (hash == pymsha.mckicj(3862) && product == pymsgz.mckicg(398663)) return pymsgz.mckicg(398785);
            if (hash == pymsha.mckicj(3855) && product == pymsgz.mckicg(398655)) return pymsgz.mckicg(398731);
            if (hash == pymsha.mckicj(3861) && product == pymsgz.mckicg(398646)) return pymsgz.mckicg(397911);
            if (hash == pymsha.mckicj(3859) && product == pymsgz.mckicg(398626)) return pymsgz.mckicg(397845);
            if (hash == pymsha.mckicj(3857) && product == pymsgz.mckicg(398621)) return pymsgz.mckicg(397845);
            if (hash == pymsha.mckicj(3856) && product == pymsgz.mckicg(398601)) return pymsgz.mckicg(397845);
            if (hash == pymsha.mckicj(3860) && product == pymsgz.mckicg(398840)) return pymsgz.mckicg(398079);
            Console.WriteLine(pymsgz.mckicg(398000), product);
            return pymsgz.mckicg(397845);
        }

        /// <summary>
        /// Same lookup pattern as GetProductLink, but an unmatched product is printed and returned
        /// as given, so messages still show the normalized product string.
        /// </summary>
        private static string GetProductName(string product)
        {
            int hash = (int)pymoqv.wecngl(product);
            if (hash == pymsha.mckicj(3858) && product == pymsgz.mckicg(398177)) return pymsgz.mckicg(398089);
            if (hash == pymsha.mckicj(3862) && product == pymsgz.mckicg(398169)) return pymsgz.mckicg(398081);
            if (hash == pymsha.mckicj(3855) && product == pymsgz.mckicg(398161)) return pymsgz.mckicg(398329);
            if (hash == pymsha.mckicj(3861) && product == pymsgz.mckicg(398152)) return pymsgz.mckicg(398320);
            if (hash == pymsha.mckicj(3859) && product == pymsgz.mckicg(398148)) return pymsgz.mckicg(398316);
            if (hash == pymsha.mckicj(3857) && product == pymsgz.mckicg(398143)) return pymsgz.mckicg(398288);
            if (hash == pymsha.mckicj(3856) && product == pymsgz.mckicg(398123)) return pymsgz.mckicg(398268);
            if (hash == pymsha.mckicj(3860) && product == pymsgz.mckicg(398106)) return pymsgz.mckicg(398251);
            Console.WriteLine(pymsgz.mckicg(398234), product);
            return product;
        }

        /// <summary>
        /// Returns one fixed string whatever product is passed, including null; ValidateB puts it
        /// in its build-date message.
        /// </summary>
        private static string GetSupportText(string product)
        {
            return pymsgz.mckicg(397387);
        }

        /// <summary>
        /// Unlike the lookups above, this compares strings directly with no hash prefilter. Any
        /// product matching none of the entries, null included, gets the final fallback string.
        /// </summary>
        private static string GetProductPackage(string product)
        {
            if (product == pymsgz.mckicg(397364)) return pymsgz.mckicg(397318);
            if (product == pymsgz.mckicg(397356)) return pymsgz.mckicg(397547);
            if (product == pymsgz.mckicg(397348)) return pymsgz.mckicg(397519);
            if (product == pymsgz.mckicg(397339)) return pymsgz.mckicg(397477);
            if (product == pymsgz.mckicg(397335)) return pymsgz.mckicg(397693);
            return pymsgz.mckicg(397640);
        }

        /// <summary>
        /// Throws NullReferenceException if BuildInfo has not been assigned.
        /// </summary>
        public static DateTime GetBuildTime(Assembly assembly)
        {
            return BuildInfo.GetBuildTime();
        }

        /// <summary>
        /// Returns null for null, empty or whitespace keys. It also returns null when splitting,
        /// indexing or exact parsing fails, because the catch swallows every exception, so callers
        /// cannot tell a malformed date from a missing key.
        /// </summary>
        public static DateTime? ParseKeyDate(string key)
        {
            if (string.IsNullOrWhiteSpace(key))
            {
                return null;
            }
            else
            {
                try
                {
                    // Takes the segment at an index counted back from the end and splits it again
                    // by a second character. It keeps a fixed-size tail of those parts, rejoins
                    // them, and parses the result with an exact format in the invariant culture.
                    string[] words = key.Split((char)pymsha.mckicj(11));
                    string lastSegment = words[words.Length - pymsha.mckicj(0)];
                    return DateTime.ParseExact(string.Join(pymsgz.mckicg(397618), lastSegment.Split((char)pymsha.mckicj(45)).Reverse().Take(pymsha.mckicj(5)).Reverse().ToArray()), pymsgz.mckicg(397620), CultureInfo.InvariantCulture);
                }
                catch
                {
                    return null;
                }
            }
        }

        /// <summary>
        /// Checks Key for Product, logs each failure in dark yellow, and sets Message for failures
        /// the user should see; several early exits log without setting it, so Message stays null.
        /// Every failure returns the same expression, and the final return is reached only when all
        /// checks pass. Exceptions from constructing SerialManager and from the PublicKeys lookup
        /// escape, but anything thrown inside the outer try is caught and logged.
        /// </summary>
        internal static bool ValidateA(string Key, string Product, Assembly AssemblyBeingLicensed, out string Message)
        {
            Message = null;
            if (string.IsNullOrWhiteSpace(Key))
            {
                Logger.Log(pymsgz.mckicg(397600), ConsoleColor.DarkYellow);
                return pymsha.mckicj(1) != 0;
            }
            // Strips every match of a regex pattern from the key. Product is then upper-cased with
            // the invariant culture, trimmed, and has one substring replaced by another.
            Key = Regex.Replace(Key, pymsgz.mckicg(397816), "");
            Product = Product.ToUpperInvariant().Trim().Replace(pymsgz.mckicg(397820), pymsgz.mckicg(397822));

            // The key must begin with the normalized product; string.StartsWith(string) compares
            // with the current culture.
            if (!Key.StartsWith(Product))
            {
                Logger.Log(pymsgz.mckicg(397808), ConsoleColor.DarkYellow);
                return pymsha.mckicj(1) != 0;
            }
            if (!ProductSeeds.ContainsKey(Product))
            {
                Logger.Log(pymsgz.mckicg(397768), ConsoleColor.DarkYellow);
                Message = pymsgz.mckicg(397728) + Product;
                return pymsha.mckicj(1) != 0;
            }

            // The assignment stays in place after the method returns, whatever the outcome, so
            // CurrentSeeds reflects the last product any method checked.
            CurrentSeeds = ProductSeeds[Product];

            var userKeySegments = new string[pymsha.mckicj(12)];
            // Undoes the Product normalization for the first occurrence only, using the same two
            // strings in the opposite order. The key is then split into segments by a separator
            // character from pymsha.mckicj.
            Key = ReplaceFirst(Key, pymsgz.mckicg(397822), pymsgz.mckicg(397820));
            var keySegments = Key.Split((char)pymsha.mckicj(11));
            // Keys with fewer segments than the minimum are rejected, with a message that repeats
            // the product name and the normalized key.
            if (keySegments.Count() < pymsha.mckicj(29))
            {
                Logger.Log(pymsgz.mckicg(401017), ConsoleColor.DarkYellow);
                Message = pymsgz.mckicg(400977) + GetProductName(Product) + pymsgz.mckicg(400983) + Key + pymsgz.mckicg(400930);
                return pymsha.mckicj(1) != 0;
            }
            // The segment at a fixed index must equal the normalized product exactly under ordinal
            // comparison; appearing as a prefix is not enough.
            if (keySegments[pymsha.mckicj(1)] != Product)
            {
                Logger.Log(pymsgz.mckicg(401248), ConsoleColor.DarkYellow);
                Message = pymsgz.mckicg(401208) + GetProductName(Product) + pymsgz.mckicg(401180) + Key + pymsgz.mckicg(401401);
                return pymsha.mckicj(1) != 0;
            }
            // Regroups segments into fixed slots: some come from fixed positions at the front,
            // some from positions counted back from the end, and the run in between is rejoined
            // with the product separator. Slots that are never assigned stay null.
            userKeySegments[pymsha.mckicj(1)] = keySegments[pymsha.mckicj(1)];
            userKeySegments[pymsha.mckicj(0)] = keySegments[pymsha.mckicj(0)];
            userKeySegments[pymsha.mckicj(4)] = keySegments[pymsha.mckicj(4)];
            userKeySegments[pymsha.mckicj(5)] = string.Join(pymsgz.mckicg(397820), keySegments.Skip(pymsha.mckicj(5)).Take(keySegments.Length - pymsha.mckicj(23)));
            userKeySegments[pymsha.mckicj(6)] = keySegments[keySegments.Length - pymsha.mckicj(6)];
            userKeySegments[pymsha.mckicj(3)] = keySegments[keySegments.Length - pymsha.mckicj(5)];
            userKeySegments[pymsha.mckicj(9)] = keySegments[keySegments.Length - pymsha.mckicj(4)];
            userKeySegments[pymsha.mckicj(23)] = keySegments[keySegments.Length - pymsha.mckicj(0)];

            // Reverses the middle run character by character to form the serial; for example
            // "AB-12" becomes "21-BA". The reversed text also overwrites the slot.
            var m_serial = string.Join("", userKeySegments[pymsha.mckicj(5)].Reverse());
            userKeySegments[pymsha.mckicj(5)] = m_serial;

            // A failure while constructing SerialManager is logged and rethrown outside the main
            // try, so it reaches the caller instead of producing a Message.
            SerialManager m_serialMan = null;
            try
            {
                m_serialMan = new SerialManager();
            }
            catch (Exception ex)
            {
                Logger.Log(pymsgz.mckicg(401404), ConsoleColor.DarkYellow);
                throw ex;
            }
            m_serialMan.PublicKey = PublicKeys[Product];

            try
            {
                StringLicense m_license = null;
                try
                {
                    // Validation errors are logged and rethrown into the outer catch, which
                    // inspects the message text to decide whether to build a user-facing Message.
                    m_license = m_serialMan.Validate(m_serial, null, null);
                }
                catch (Exception ex)
                {
                    Logger.Log(pymsgz.mckicg(401364) + ex.Message, ConsoleColor.DarkYellow);
                    throw ex;
                }

                // int.Parse throws FormatException for a non-numeric license Id; the outer catch
                // then logs it and returns the failure result.
                var id = int.Parse(m_license.Id);
                var m_date = userKeySegments[pymsha.mckicj(3)];
                // Trial status comes from comparing one character of the date segment with a code
                // from pymsha.mckicj. The comparison uses the character's UTF-16 code value.
                var isTrial = m_date[pymsha.mckicj(1)] == pymsha.mckicj(345);
                double m_trialdays = 0;
                try
                {
                    m_trialdays = BitConverter.ToDouble(Base32.Decode(m_date.Substring(pymsha.mckicj(0))), pymsha.mckicj(1));
                }
                catch (Exception ex)
                {
                    Logger.Log(pymsgz.mckicg(401310) + ex.Message, ConsoleColor.DarkYellow);
                    throw ex;
                }

                // The licensee date is a fixed base date plus the decoded number of days; for
                // example, 30.5 gives the base date plus 30 days and 12 hours. DateTime.Parse here
                // uses the current culture.
                var p_releaseDate = DateTime.Parse(pymsgz.mckicg(401292));
                var m_LicenseeDate = p_releaseDate.AddDays(m_trialdays);
                // A build newer than the licensee date fails, with a message showing that date and
                // the upgrade link for this product.
                if (BuildInfo.GetBuildTime() > m_LicenseeDate)
                {
                    Message = GetProductName(Product) + pymsgz.mckicg(401287) + Key + pymsgz.mckicg(400479) + m_LicenseeDate.ToString(pymsgz.mckicg(400461)) + pymsgz.mckicg(400441) + GetProductName(Product) + pymsgz.mckicg(400636) + GetProductUpgradeLink(Product) + pymsgz.mckicg(400621);
                    Logger.Log(pymsgz.mckicg(400542), ConsoleColor.DarkYellow);
                    return pymsha.mckicj(1) != 0;
                }

                // The front segment must end with the decimal text of the license Id. Only the
                // suffix is compared, so for Id 42 a segment ending in "142" also passes.
                if (!userKeySegments[pymsha.mckicj(0)].EndsWith(id.ToString()))
                {
                    Logger.Log(pymsgz.mckicg(400758), ConsoleColor.DarkYellow);
                    return pymsha.mckicj(1) != 0;
                }
                // Parses an expiry date from a tail of parts in the end segment and subtracts the
                // licensee date. The absolute difference must not exceed the threshold from
                // pymsha.mckicm, so a date 3 days early and one 3 days late both count as 3.
                var m_ExpireDate = DateTime.ParseExact(string.Join(pymsgz.mckicg(397822), userKeySegments[pymsha.mckicj(23)].Split((char)pymsha.mckicj(45)).Reverse().Take(pymsha.mckicj(5)).Reverse().ToArray()), pymsgz.mckicg(400461), CultureInfo.InvariantCulture) - m_LicenseeDate;
                if (Math.Abs(m_ExpireDate.TotalDays) > pymsha.mckicm(6))
                {
                    Logger.Log(pymsgz.mckicg(400718), ConsoleColor.DarkYellow);
                    return pymsha.mckicj(1) != 0;
                }
                // Trial keys must also pass three more checks: the signed license carries an
                // expiry date, that date lies within the same tolerance of the licensee date, and
                // the end segment contains a marker string.
                if (isTrial)
                {
                    if (m_license.ExpireDate == null)
                    {
                        Logger.Log(pymsgz.mckicg(400678), ConsoleColor.DarkYellow);
                        return pymsha.mckicj(1) != 0;
                    }

                    m_ExpireDate = m_license.ExpireDate.Value - m_LicenseeDate;
                    if (Math.Abs(m_ExpireDate.TotalDays) > pymsha.mckicm(6))
                    {
                        Logger.Log(pymsgz.mckicg(400894), ConsoleColor.DarkYellow);
                        return pymsha.mckicj(1) != 0;
                    }

                    if (!userKeySegments[pymsha.mckicj(23)].Contains(pymsgz.mckicg(400854)))
                    {
                        Logger.Log(pymsgz.mckicg(400844), ConsoleColor.DarkYellow);
                        return pymsha.mckicj(1) != 0;
                    }
                }
            }
            catch (Exception ex)
            {
                // Only exceptions whose message contains a specific text produce a user Message,
                // built from the product name, the date tail and the product link; all others are
                // just logged. The date tail is joined but not parsed here, so even a malformed
                // tail still appears in the text.
                if (ex.Message.Contains(pymsgz.mckicg(400804)))
                {
                    string m_sig2 = string.Join(pymsgz.mckicg(397822), userKeySegments[pymsha.mckicj(23)].Split((char)pymsha.mckicj(45)).Reverse().Take(pymsha.mckicj(5)).Reverse().ToArray());
                    Message = GetProductName(Product) + pymsgz.mckicg(399976) + GetProductName(Product) + pymsgz.mckicg(399945) + m_sig2 + pymsgz.mckicg(399927) + GetProductLink(Product) + pymsgz.mckicg(399911);
                    Logger.Log(pymsgz.mckicg(400796) + ex.Message + pymsgz.mckicg(399990), ConsoleColor.DarkYellow);
                    return pymsha.mckicj(1) != 0;
                }
                Logger.Log(pymsgz.mckicg(400075) + ex.Message + pymsgz.mckicg(399990), ConsoleColor.DarkYellow);
                return pymsha.mckicj(1) != 0;
            }

            // Reached only when every check above passes.
            return pymsha.mckicj(0) != 0;
        }

        /// <summary>
        /// Follows ValidateA's parsing and date checks without logging, and adds a signature check:
        /// a hash of the Id, selected segments and the licensee date must equal the license Type.
        /// The catch handles only BabelLicenseException, so parse, decode, index and format errors
        /// inside the try reach the caller. Message is set for only a few failures and stays null
        /// otherwise.
        /// </summary>
        internal static bool ValidateB(string Key, string Product, Assembly AssemblyBeingLicensed, out string Message)
        {
            Message = null;
            if (string.IsNullOrWhiteSpace(Key))
            {
                return pymsha.mckicj(1) != 0;
            }
            Key = Regex.Replace(Key, pymsgz.mckicg(400037), "");
            Product = Product.ToUpperInvariant().Trim().Replace(pymsgz.mckicg(400025), pymsgz.mckicg(400027));

            if (!Key.StartsWith(Product))
            {
                return pymsha.mckicj(1) != 0;
            }

            if (!ProductSeeds.ContainsKey(Product))
            {
                Message = pymsgz.mckicg(400029) + Product;
                return pymsha.mckicj(1) != 0;
            }

            CurrentSeeds = ProductSeeds[Product];

            var userKeySegments = new string[pymsha.mckicj(12)];
            Key = ReplaceFirst(Key, pymsgz.mckicg(400027), pymsgz.mckicg(400025));
            var keySegments = Key.Split((char)pymsha.mckicj(11));
            if (keySegments.Count() < pymsha.mckicj(29))
            {
                Message = pymsgz.mckicg(400246) + GetProductName(Product) + pymsgz.mckicg(400236) + Key + pymsgz.mckicg(400199);
                return pymsha.mckicj(1) != 0;
            }
            if (keySegments[pymsha.mckicj(1)] != Product)
            {
                Message = pymsgz.mckicg(400261) + GetProductName(Product) + pymsgz.mckicg(399449) + GetProductName(Product) + pymsgz.mckicg(399453) + Key + pymsgz.mckicg(399417);
                return pymsha.mckicj(1) != 0;
            }
            userKeySegments[pymsha.mckicj(1)] = keySegments[pymsha.mckicj(1)];
            userKeySegments[pymsha.mckicj(0)] = keySegments[pymsha.mckicj(0)];
            userKeySegments[pymsha.mckicj(4)] = keySegments[pymsha.mckicj(4)];
            userKeySegments[pymsha.mckicj(5)] = string.Join(pymsgz.mckicg(400025), keySegments.Skip(pymsha.mckicj(5)).Take(keySegments.Length - pymsha.mckicj(23)));
            userKeySegments[pymsha.mckicj(6)] = keySegments[keySegments.Length - pymsha.mckicj(6)];
            userKeySegments[pymsha.mckicj(3)] = keySegments[keySegments.Length - pymsha.mckicj(5)];
            userKeySegments[pymsha.mckicj(9)] = keySegments[keySegments.Length - pymsha.mckicj(4)];
            userKeySegments[pymsha.mckicj(23)] = keySegments[keySegments.Length - pymsha.mckicj(0)];

            var m_serial = string.Join("", userKeySegments[pymsha.mckicj(5)].Reverse());
            userKeySegments[pymsha.mckicj(5)] = m_serial;

            // Unlike in ValidateA, construction here is not wrapped, so any exception propagates
            // unchanged.
            var m_serialMan = new SerialManager();
            m_serialMan.PublicKey = PublicKeys[Product];

            try
            {
                var m_license = m_serialMan.Validate(m_serial, null, null);
                var id = int.Parse(m_license.Id);
                var m_class = m_license.Type;
                var m_issued = userKeySegments[pymsha.mckicj(0)];
                var m_type0 = userKeySegments[pymsha.mckicj(9)];
                var m_date = userKeySegments[pymsha.mckicj(3)];
                var isTrial = m_date[pymsha.mckicj(1)] == pymsha.mckicj(345);
                var m_trialdays =
                    BitConverter.ToDouble(Base32.Decode(m_date.Substring(pymsha.mckicj(0))), pymsha.mckicj(1));
                var p_releaseDate = DateTime.Parse(pymsgz.mckicg(399420));
                var m_LicenseeDate = p_releaseDate.AddDays(m_trialdays);
                DateTime m_releaseDate = BuildInfo.GetBuildTime();
                // A build newer than the licensee date fails, and Message is formatted from a
                // pymsgz.mckicg template. The template receives the product name, the licensee
                // date, the licensed assembly's version, the build time, the support text and the
                // package string. AssemblyBeingLicensed is read only in this branch, so a null
                // assembly throws NullReferenceException only here, and nothing catches it.
                if (m_releaseDate > m_LicenseeDate)
                {
                    var m_assemblyversion = AssemblyBeingLicensed.GetName().Version.ToString();
                    var m_productreleasedate = m_releaseDate;
                    Message = string.Format(pymsgz.mckicg(399415), GetProductName(Product), m_LicenseeDate.ToString(pymsgz.mckicg(399643)), m_assemblyversion, GetProductName(Product), m_productreleasedate, GetSupportText(Product), GetProductPackage(Product));
                    return pymsha.mckicj(1) != 0;
                }
                // The seed is picked by the Id modulo a fixed count. It is then joined with the
                // Id, the issued segment, the type segment, the date segment, and the licensee
                // date formatted in the invariant culture. A negative Id can give a negative index
                // and IndexOutOfRangeException.
                var m_sig = ProductSeeds[Product][id % pymsha.mckicj(6)].ToString() + pymsgz.mckicg(400027) + id.ToString() + pymsgz.mckicg(400027) +
                        m_issued + pymsgz.mckicg(400027) + m_type0 +
                        pymsgz.mckicg(400027) + m_date + pymsgz.mckicg(400027) +
                        m_LicenseeDate.ToString(pymsgz.mckicg(399643), CultureInfo.InvariantCulture);

                // The joined text is hashed twice, first with HashReversed and then with
                // HashWithSeedSteps on that result, and must equal the license Type exactly.
                // Changing the order or any field changes the hash.
                if (HashWithSeedSteps(HashReversed(m_sig)) != m_class)
                {
                    return pymsha.mckicj(1) != 0;
                }
                // Same expiry tolerance check as ValidateA, parsed with the invariant culture.
                var m_ExpireDate = DateTime.ParseExact(
                        string.Join(pymsgz.mckicg(400027),
                            userKeySegments[pymsha.mckicj(23)].Split((char)pymsha.mckicj(45)).Reverse().Take(pymsha.mckicj(5)).Reverse().ToArray()),
                        pymsgz.mckicg(399643), CultureInfo.InvariantCulture) - m_LicenseeDate;
                if (Math.Abs(m_ExpireDate.TotalDays) > pymsha.mckicm(6))
                {
                    return pymsha.mckicj(1) != 0;
                }

                if (isTrial)
                {
                    if (m_license.ExpireDate == null)
                    {
                        return pymsha.mckicj(1) != 0;
                    }

                    m_ExpireDate = m_license.ExpireDate.Value - m_LicenseeDate;
                    if (Math.Abs(m_ExpireDate.TotalDays) > pymsha.mckicm(6))
                    {
                        return pymsha.mckicj(1) != 0;
                    }

                    if (!userKeySegments[pymsha.mckicj(23)].Contains(pymsgz.mckicg(399639)))
                    {
                        return pymsha.mckicj(1) != 0;
                    }
                }
            }
            catch (BabelLicenseException ex)
            {
                // When the exception text contains a specific string, Message names the product,
                // the date tail from the end segment and the product link. Other Babel license
                // errors return with Message still null.
                if (ex.Message.Contains(pymsgz.mckicg(399629)))
                {
                    string m_sig2 = string.Join(pymsgz.mckicg(400027),
                        userKeySegments[pymsha.mckicj(23)].Split((char)pymsha.mckicj(45)).Reverse().Take(pymsha.mckicj(5)).Reverse()
                            .ToArray());
                    Message = pymsgz.mckicg(400246) + GetProductName(Product) + pymsgz.mckicg(399621) + m_sig2 + pymsgz.mckicg(399843) + GetProductLink(Product) + pymsgz.mckicg(399837);
                    return pymsha.mckicj(1) != 0;
                }
                else
                {
                    return pymsha.mckicj(1) != 0;
                }
            }

            return pymsha.mckicj(0) != 0;
        }

        /// <summary>
        /// Checks a key without SerialManager: the product is read from the key, the segments are
        /// regrouped as in ValidateA, and two embedded hashes must match values recomputed from the
        /// other segments. Only the product extraction is guarded, so decode, parse and index
        /// errors later on propagate to the caller.
        /// </summary>
        internal static bool DeepCheckA(string key)
        {
            if (string.IsNullOrWhiteSpace(key))
            {
                return pymsha.mckicj(1) != 0;
            }

            key = Regex.Replace(key, pymsgz.mckicg(399770), "");
            var p = string.Empty;
            try
            {
                // The product is the part at a fixed index after splitting by a separator. A
                // missing part, or a product absent from ProductSeeds, lands in the catch and
                // returns the failure result.
                p = key.Split((char)pymsha.mckicj(45))[pymsha.mckicj(1)];
                CurrentSeeds = ProductSeeds[p];
            }
            catch
            {
                return pymsha.mckicj(1) != 0;
            }

            var userKeySegments = new string[pymsha.mckicj(12)];
            // Unlike in ValidateA, no product normalization comes first, so ReplaceFirst swaps the
            // first match in the stripped key before it is split.
            var m_key0 = ReplaceFirst(key, pymsgz.mckicg(399774), pymsgz.mckicg(399760));
            var keySegements = m_key0.Split((char)pymsha.mckicj(11));
            if (keySegements.Count() < pymsha.mckicj(29))
            {
                return pymsha.mckicj(1) != 0;
            }
            // Uses the same slot layout as ValidateA, but the middle run is not reversed here, so
            // the hashes below cover it as written in the key.
            userKeySegments[pymsha.mckicj(1)] = keySegements[pymsha.mckicj(1)];
            userKeySegments[pymsha.mckicj(0)] = keySegements[pymsha.mckicj(0)];
            userKeySegments[pymsha.mckicj(4)] = keySegements[pymsha.mckicj(4)];
            userKeySegments[pymsha.mckicj(5)] = string.Join(pymsgz.mckicg(399760), keySegements.Skip(pymsha.mckicj(5)).Take(keySegements.Length - pymsha.mckicj(23)));
            userKeySegments[pymsha.mckicj(6)] = keySegements[keySegements.Length - pymsha.mckicj(6)];
            userKeySegments[pymsha.mckicj(3)] = keySegements[keySegements.Length - pymsha.mckicj(5)];
            userKeySegments[pymsha.mckicj(9)] = keySegements[keySegements.Length - pymsha.mckicj(4)];
            userKeySegments[pymsha.mckicj(23)] = keySegements[keySegements.Length - pymsha.mckicj(0)];

            var m_date = userKeySegments[pymsha.mckicj(3)];
            // Decodes the day count as ValidateA does, and fails when the base date plus those
            // days is earlier than the build time.
            var m_trialdays = BitConverter.ToDouble(Base32.Decode(m_date.Substring(pymsha.mckicj(0))), pymsha.mckicj(1));
            var originalTime0 = DateTime.Parse(pymsgz.mckicg(399762));
            var originalTime0add = originalTime0.AddDays(m_trialdays);

            if (BuildInfo.GetBuildTime() > originalTime0add)
            {
                return pymsha.mckicj(1) != 0;
            }

            var m_type = userKeySegments[pymsha.mckicj(0)];
            // Reads a number from the last part of the front segment through a regex. If nothing
            // matches, Value is empty and int.Parse throws FormatException to the caller.
            var pIdm_type = int.Parse(Regex.Match(m_type.Split((char)pymsha.mckicj(45)).Last(), pymsgz.mckicg(399757)).Value);
            // First hash: HashWithSeedOffset over the leading slots joined by the separator must
            // equal one part of the end segment. Null slots join as empty strings.
            var m_sig = HashWithSeedOffset(string.Join(pymsgz.mckicg(399760), userKeySegments.Take(pymsha.mckicj(23))));
            if (m_sig != userKeySegments[pymsha.mckicj(23)].Split((char)pymsha.mckicj(45))[pymsha.mckicj(1)])
            {
                return pymsha.mckicj(1) != 0;
            }

            // Rebuilds the end segment from its parts after skipping a leading run, so the second
            // hash covers this shortened form.
            userKeySegments[pymsha.mckicj(23)] = string.Join(pymsgz.mckicg(399774), userKeySegments[pymsha.mckicj(23)].Split((char)pymsha.mckicj(45)).Skip(pymsha.mckicj(0)).ToArray());

            var m_sig3 = userKeySegments[pymsha.mckicj(6)];
            // The stored hash slot is blanked before joining, so the hash is not part of its own
            // input. The joined slots plus HashSeededToText of the formatted number must then hash
            // through HashReversed to the stored value.
            userKeySegments[pymsha.mckicj(6)] = pymsgz.mckicg(399774);
            if (m_sig3 != HashReversed(string.Join(pymsgz.mckicg(399760), userKeySegments) +
                                       HashSeededToText(pIdm_type.ToString(pymsgz.mckicg(399745)))))
            {
                return pymsha.mckicj(1) != 0;
            }

            return pymsha.mckicj(0) != 0;
        }

        /// <summary>
        /// Shares DeepCheckA's product extraction, slot layout, date check and first hash. It then
        /// compares a second hash, built like ValidateB's signature text, with another slot.
        /// </summary>
        internal static bool DeepCheckB(string key)
        {
            if (string.IsNullOrWhiteSpace(key))
            {
                return false;
            }

            key = Regex.Replace(key, pymsgz.mckicg(403071), "");

            var p = string.Empty;
            try
            {
                p = key.Split((char)pymsha.mckicj(45))[pymsha.mckicj(1)];
                CurrentSeeds = ProductSeeds[p];
            }
            catch
            {
                return false;
            }

            var userKeySegments = new string[pymsha.mckicj(12)];
            var m_key0 = ReplaceFirst(key, pymsgz.mckicg(403059), pymsgz.mckicg(403061));
            var keySegements = m_key0.Split((char)pymsha.mckicj(11));
            if (keySegements.Count() < pymsha.mckicj(29))
            {
                return false;
            }
            userKeySegments[pymsha.mckicj(1)] = keySegements[pymsha.mckicj(1)];
            userKeySegments[pymsha.mckicj(0)] = keySegements[pymsha.mckicj(0)];
            userKeySegments[pymsha.mckicj(4)] = keySegements[pymsha.mckicj(4)];
            userKeySegments[pymsha.mckicj(5)] = string.Join(pymsgz.mckicg(403061), keySegements.Skip(pymsha.mckicj(5)).Take(keySegements.Length - pymsha.mckicj(23)));
            userKeySegments[pymsha.mckicj(6)] = keySegements[keySegements.Length - pymsha.mckicj(6)];
            userKeySegments[pymsha.mckicj(3)] = keySegements[keySegements.Length - pymsha.mckicj(5)];
            userKeySegments[pymsha.mckicj(9)] = keySegements[keySegements.Length - pymsha.mckicj(4)];
            userKeySegments[pymsha.mckicj(23)] = keySegements[keySegements.Length - pymsha.mckicj(0)];

            var m_date = userKeySegments[pymsha.mckicj(3)];
            var m_trialdays = BitConverter.ToDouble(Base32.Decode(m_date.Substring(pymsha.mckicj(0))), pymsha.mckicj(1));
            var originalTime0 = DateTime.Parse(pymsgz.mckicg(403063));
            var originalTime0add = originalTime0.AddDays(m_trialdays);

            if (BuildInfo.GetBuildTime() > originalTime0add)
            {
                return pymsha.mckicj(1) != 0;
            }

            var m_type = userKeySegments[pymsha.mckicj(0)];
            var pIdm_type = int.Parse(Regex.Match(m_type.Split((char)pymsha.mckicj(45)).Last(), pymsgz.mckicg(403042)).Value);
            var m_sig = HashWithSeedOffset(string.Join(pymsgz.mckicg(403061), userKeySegments.Take(pymsha.mckicj(23))));
            if (m_sig != userKeySegments[pymsha.mckicj(23)].Split((char)pymsha.mckicj(45))[pymsha.mckicj(1)])
            {
                return pymsha.mckicj(1) != 0;
            }
            userKeySegments[pymsha.mckicj(23)] = string.Join(pymsgz.mckicg(403059), userKeySegments[pymsha.mckicj(23)].Split((char)pymsha.mckicj(45)).Skip(pymsha.mckicj(0)).ToArray());

            var m_issued = userKeySegments[pymsha.mckicj(0)];
            var m_type0 = userKeySegments[pymsha.mckicj(9)];
            var m_datesig = userKeySegments[pymsha.mckicj(4)];
            // The signature text mirrors ValidateB's: a seed chosen by the number modulo a fixed
            // count, then the number, the issued, type and date segments, and the licensee date.
            // Here the date is formatted with the current culture, and the whole text is hashed
            // with HashReversed and compared with the date-signature slot.
            var m_sig2 = HashReversed(string.Concat(ProductSeeds[p][pIdm_type % pymsha.mckicj(6)].ToString(), pymsgz.mckicg(403059), pIdm_type.ToString(), pymsgz.mckicg(403059), m_issued, pymsgz.mckicg(403059), m_type0, pymsgz.mckicg(403059), m_date, pymsgz.mckicg(403059), originalTime0add.ToString(pymsgz.mckicg(403032))));

            if (m_sig2 == m_datesig)
            {
                return pymsha.mckicj(1) != 0;
            }
            return pymsha.mckicj(0) != 0;
        }

        /// <summary>
        /// Multiply-add hash: it starts from a value from pymsha.mckick, adds each visited
        /// character's UTF-16 code, and multiplies, with ulong arithmetic wrapping silently. The
        /// result is XORed with a seed and turned into its eight bytes in machine byte order. Those
        /// bytes are Base32-encoded, padded with a fixed string, and cut to a fixed length.
        /// </summary>
        private static string HashWithSeed(string text)
        {
            ulong dwa = (ulong)pymsha.mckick(109);
            for (int i = pymsha.mckicj(1); i < text.Length; i += pymsha.mckicj(0))
            {
                dwa += text[i];
                dwa *= (ulong)pymsha.mckick(110);
            }

            return (Base32.Encode(BitConverter.GetBytes(dwa ^ (ulong)CurrentSeeds[pymsha.mckicj(0)])) +
                   pymsgz.mckicg(403028)).Substring(pymsha.mckicj(1), pymsha.mckicj(9));
        }

        /// <summary>
        /// Same multiply-add scheme, but the index counts back from the end, so characters are
        /// visited last to first and no seed is mixed in. ValidateB, DeepCheckA and DeepCheckB all
        /// compare against its output, so changing it alters every value they check.
        /// </summary>
        private static string HashReversed(string text)
        {
            ulong dwa = (ulong)pymsha.mckick(111);
            for (int i = pymsha.mckicj(1); i < text.Length; i += pymsha.mckicj(0))
            {
                dwa += text[text.Length - pymsha.mckicj(0) - i];
                dwa *= (ulong)pymsha.mckick(112);
            }

            return (Base32.Encode(BitConverter.GetBytes(dwa)) + pymsgz.mckicg(403019)).Substring(pymsha.mckicj(1), pymsha.mckicj(9));
        }

        /// <summary>
        /// Same scheme with its own constants, but the result is rendered with a numeric format
        /// string instead of Base32 before padding and truncation.
        /// </summary>
        private static string HashToText(string text)
        {
            ulong dwa = (ulong)pymsha.mckick(113);
            for (int i = pymsha.mckicj(1); i < text.Length; i += pymsha.mckicj(0))
            {
                dwa += text[i];
                dwa *= (ulong)pymsha.mckick(114);
            }

            return (dwa.ToString(pymsgz.mckicg(403011)) +
                   pymsgz.mckicg(403013)).Substring(pymsha.mckicj(1), pymsha.mckicj(27));
        }

        /// <summary>
        /// The start value is a constant plus one seed, so the result differs per product; the
        /// output is numeric text cut to a fixed length. DeepCheckA appends it to the text it
        /// hashes.
        /// </summary>
        private static string HashSeededToText(string text)
        {
            ulong dwa = (ulong)(pymsha.mckick(115) + CurrentSeeds[pymsha.mckicj(5)]);
            for (int i = pymsha.mckicj(1); i < text.Length; i += pymsha.mckicj(0))
            {
                dwa += text[i];
                dwa *= (ulong)pymsha.mckick(116);
            }

            return (dwa.ToString(pymsgz.mckicg(402992)) +
                   pymsgz.mckicg(402994)).Substring(pymsha.mckicj(1), pymsha.mckicj(12));
        }

        /// <summary>
        /// Adds a seed before every character, so the product's seed enters each step. ValidateB
        /// applies it to HashReversed output and compares the result with the license Type.
        /// </summary>
        private static string HashWithSeedSteps(string text)
        {
            ulong dwa = (ulong)pymsha.mckick(117);
            for (int i = pymsha.mckicj(1); i < text.Length; i += pymsha.mckicj(0))
            {
                dwa += (ulong)CurrentSeeds[pymsha.mckicj(1)];
                dwa += text[i];
                dwa *= (ulong)pymsha.mckick(118);
            }

            return (Base32.Encode(BitConverter.GetBytes(dwa)) + pymsgz.mckicg(402987)).Substring(pymsha.mckicj(1), pymsha.mckicj(9));
        }

        /// <summary>
        /// The start value combines a constant with the difference of two seeds. DeepCheckA and
        /// DeepCheckB compare its Base32 result with a part of the end segment.
        /// </summary>
        private static string HashWithSeedOffset(string text)
        {
            ulong dwa = (ulong)(pymsha.mckick(115) + CurrentSeeds[pymsha.mckicj(5)] - CurrentSeeds[pymsha.mckicj(1)]);
            for (int i = pymsha.mckicj(1); i < text.Length; i += pymsha.mckicj(0))
            {
                dwa += text[i];
                dwa *= (ulong)pymsha.mckick(119);
            }

            return (Base32.Encode(BitConverter.GetBytes(dwa)) + pymsgz.mckicg(402979)).Substring(pymsha.mckicj(1), pymsha.mckicj(9));
        }

        /// <summary>
        /// The loop also advances i inside the body, by one of two amounts chosen by i modulo a
        /// seed, so characters are skipped unevenly; a zero seed throws DivideByZeroException. The
        /// final cast keeps the low 32 bits, and Math.Abs throws OverflowException if those equal
        /// int.MinValue.
        /// </summary>
        private static int HashToInt(string text)
        {
            ulong dwa = (ulong)pymsha.mckick(120);
            for (int i = pymsha.mckicj(1); i < text.Length; i += pymsha.mckicj(0))
            {
                i += i % CurrentSeeds[pymsha.mckicj(0)] == 0 ? pymsha.mckicj(0) : pymsha.mckicj(1);
                dwa += text[text.Length - pymsha.mckicj(0) - i];
                dwa *= (ulong)pymsha.mckick(121);
            }

            return Math.Abs((int)dwa);
        }

        /// <summary>
        /// Replaces only the first occurrence of search. IndexOf(string) here uses the current
        /// culture's comparison.
        /// </summary>
        private static string ReplaceFirst(string text, string search, string replacement)
        {
            int i = text.IndexOf(search);
            return i < pymsha.mckicj(1) ? text : text.Substring(pymsha.mckicj(1), i) + replacement + text.Substring(i + search.Length);
        }

        /// <summary>
        /// Splits on '-' by default without removing empty entries, so "A--B" yields three parts,
        /// one of them empty.
        /// </summary>
        internal static string[] Split(string str, char by = '-')
        {
            return str.Split(by);
        }

        /// <summary>
        /// Base32 coder whose alphabet comes from a pymsgz.mckicg string. Mask and Shift are
        /// derived from the alphabet length, and each output character carries Shift bits. The
        /// checks above use it to decode the date segment and to encode hash bytes.
        /// </summary>
        internal static class Base32
        {
            private const string Separator = "-";

            private static readonly char[] Alphabet = pymsgz.mckicg(402710).ToCharArray();
            private static readonly int Mask = Alphabet.Length - pymsha.mckicj(0);
            private static readonly int Shift = NumberOfTrailingZeros(Alphabet.Length);
            /// <summary>
            /// Reverse lookup from character to alphabet index, filled once by the static
            /// constructor. If a character repeats in the alphabet, the later index wins.
            /// </summary>
            private static readonly Dictionary<char, int> CharMap = new Dictionary<char, int>();

            static Base32()
            {
                for (int i = pymsha.mckicj(1); i < Alphabet.Length; i += pymsha.mckicj(0))
                    CharMap[Alphabet[i]] = i;
            }

            /// <summary>
            /// Because this type is private, code outside Base32 can catch it only as Exception;
            /// ValidateA's outer catch logs it that way.
            /// </summary>
            private class DecodingException : Exception
            {
                internal DecodingException(string message) : base(message)
                {
                }
            }

            /// <summary>
            /// Counts through a fixed sequence of left shifts: whenever the shifted value stays
            /// nonzero, the shift amount is subtracted from the counter and the shifted value is
            /// kept. A final shift adjusts for one remaining bit, and a zero input returns a fixed
            /// value directly.
            /// </summary>
            private static int NumberOfTrailingZeros(int value)
            {
                if (value == 0)
                    return pymsha.mckicj(31);
                var c = pymsha.mckicj(311);
                int w;
                w = value << pymsha.mckicj(36);
                if (w != 0)
                {
                    c -= pymsha.mckicj(36);
                    value = w;
                }
                w = value << pymsha.mckicj(12);
                if (w != 0)
                {
                    c -= pymsha.mckicj(12);
                    value = w;
                }
                w = value << pymsha.mckicj(6);
                if (w != 0)
                {
                    c -= pymsha.mckicj(6);
                    value = w;
                }
                w = value << pymsha.mckicj(4);
                if (w != 0)
                {
                    c -= pymsha.mckicj(4);
                    value = w;
                }

                return c - (int)((uint)(value << pymsha.mckicj(0)) >> pymsha.mckicj(311));
            }

            /// <summary>
            /// Cleans the text first: trim, remove a separator string and regex matches, and
            /// upper-case with the current culture. It then adds Shift bits per character to c and
            /// emits a byte whenever enough bits have gathered; leftover bits that cannot fill a
            /// byte are dropped. Any character not in CharMap throws DecodingException naming it.
            /// </summary>
            internal static byte[] Decode(string encoded)
            {
                encoded = encoded.Trim().Replace(pymsgz.mckicg(402935), "");
                encoded = Regex.Replace(encoded, pymsgz.mckicg(402921), "");
                encoded = encoded.ToUpper();
                // An empty cleaned string returns a new array of fixed length instead of being
                // decoded.
                if (encoded.Length == 0)
                    return new byte[pymsha.mckicj(1)];
                // The output size is the character count times the bits per character, divided by
                // a fixed width with integer division, so partial bytes get no space.
                var output = new byte[encoded.Length * Shift / pymsha.mckicj(12)];
                int c = pymsha.mckicj(1), d = pymsha.mckicj(1), e = pymsha.mckicj(1);
                var buffer = encoded.ToCharArray();

                for (int w = pymsha.mckicj(1); w < buffer.Length; w += pymsha.mckicj(0))
                {
                    var a = buffer[w];
                    if (!CharMap.ContainsKey(a))
                        throw new DecodingException(pymsgz.mckicg(402927) + a);
                    c <<= Shift & pymsha.mckicj(311);
                    c |= CharMap[a] & Mask;
                    e += Shift;
                    if (e >= pymsha.mckicj(12))
                    {
                        output[d] = (byte)(c >> (e - pymsha.mckicj(12) & pymsha.mckicj(311)));
                        d += pymsha.mckicj(0);
                        e -= pymsha.mckicj(12);
                    }
                }
                return output;
            }

            /// <summary>
            /// Empty input returns an empty string, and input at or above a size limit throws
            /// ArgumentOutOfRangeException. The StringBuilder capacity is only a starting size.
            /// </summary>
            internal static string Encode(byte[] data, bool padOutput = false)
            {
                int c, e, f;
                if (data.Length == 0)
                    return string.Empty;
                if (data.Length >= pymsha.mckicj(2200))
                    throw new ArgumentOutOfRangeException(pymsgz.mckicg(402899));
                var output = new StringBuilder((data.Length * pymsha.mckicj(12) + Shift - pymsha.mckicj(0)) / Shift);
                c = data[pymsha.mckicj(1)];
                int t = pymsha.mckicj(0);
                e = pymsha.mckicj(12);
                // Keeps a bit buffer c with e bits pending. When fewer than Shift bits remain, it
                // pulls in the next byte, or, once input is exhausted, shifts in zero bits to
                // complete the last character. It then emits the top Shift pending bits as one
                // alphabet character.
                while (e > pymsha.mckicj(1) || t < data.Length)
                {
                    if (e < Shift)
                    {
                        if (t < data.Length)
                        {
                            c <<= pymsha.mckicj(12);
                            c |= data[t] & pymsha.mckicj(873);
                            t += pymsha.mckicj(0);
                            e += pymsha.mckicj(12);
                        }
                        else
                        {
                            f = Shift - e;
                            c <<= f & pymsha.mckicj(311);
                            e += f;
                        }
                    }

                    f = Mask & c >> (e - Shift & pymsha.mckicj(311));
                    e -= Shift;
                    output.Append(Alphabet[f]);
                }
                // Optional padding appends copies of a fixed character, with the count derived
                // from the output length modulo a fixed block size.
                if (padOutput)
                {
                    var j = pymsha.mckicj(12) - output.Length % pymsha.mckicj(12);
                    if (j > pymsha.mckicj(1))
                        output.Append(new string((char)pymsha.mckicj(387), j == pymsha.mckicj(12) ? pymsha.mckicj(1) : j));
                }
                return output.ToString();
            }
        }
    }
}
