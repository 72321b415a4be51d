/*
 * Validates product license keys by splitting a key into parts, rebuilding eight fields and
 * checking them against per-product data held in static dictionaries. fanytt and fanytu share one
 * parse path: they normalise the key and product, load the product's int array into qbpiux, pass
 * the reversed middle field to an hknyyr instance, and then compare the expiry, build number, key
 * date and, optionally, the server expiry. fanytt reports each failure through hkoaex.dapygu,
 * while fanytu stays quiet and also recomputes a signature. fanytv and fanytw check a checksum and
 * hashes built by the private hash helpers, and all of those helpers read qbpiux, so one of the
 * four entry points must run before any helper. Because the class is a generic static class, each
 * TBuildInfo type gets its own copy of the static fields.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;

namespace IronXL.Extensions
{
    internal static partial class hkoaeu<TBuildInfo>
        where TBuildInfo : hknzzi, new()
    {
        #region Properties
        /// <summary>
        /// Maps a normalised product code to the string assigned to hknyyr.rqibto before
        /// verification; a product present in qbpiuw but absent here makes the indexer throw
        /// KeyNotFoundException.
        /// </summary>
        private static Dictionary<string, string> qbpiuu;
        /// <summary>
        /// Supplies the build time that every expiry check compares against; it must be assigned
        /// before any check runs, because a null value throws NullReferenceException on
        /// GetBuildTime.
        /// </summary>
        private static hknzzi qbpiuv;
        /// <summary>
        /// Per-product int arrays. A product's presence here is the first gate in every entry
        /// point; entries 0, 1 and 3 feed the hash helpers, and buildNumber % 4 picks one of the
        /// first four, so each array needs at least four items.
        /// </summary>
        private static Dictionary<string, int[]> qbpiuw;
        /// <summary>
        /// Holds the array of the product looked up last; every entry point overwrites it and the
        /// hash helpers read it, so their output depends on which product was validated most
        /// recently.
        /// </summary>
        private static int[] qbpiux;
        #endregion

        /// <summary>
        /// Several codes, and any unknown code, fall through to the same default string, so only
        /// codes with a distinct branch get their own value.
        /// </summary>
        private static string GetProductLink(string code)
        {
            if (code == hkocxb.eudxrw("", 62116))
            {
                return hkocxb.eudxrw("", 62767);
            }
            if (code == hkocxb.eudxrw("", 59843))
            {
                return hkocxb.eudxrw("", 61686);
            }
            if (code == hkocxb.eudxrw("", 62664))
            {
                return hkocxb.eudxrw("", 59834);
            }
            if (code == hkocxb.eudxrw("", 62551))
            {
                return hkocxb.eudxrw("", 58182);
            }
            if (code == hkocxb.eudxrw("", 58117))
            {
                return hkocxb.eudxrw("", 60140);
            }
            if (code == hkocxb.eudxrw("", 62258))
            {
                return hkocxb.eudxrw("", 60140);
            }
            if (code == hkocxb.eudxrw("", 59833))
            {
                return hkocxb.eudxrw("", 60140);
            }
            if (code == hkocxb.eudxrw("", 62241))
            {
                return hkocxb.eudxrw("", 63477);
            }
            return hkocxb.eudxrw("", 60140);
        }

        /// <summary>
        /// Returns the code unchanged when no branch matches, so messages still show something for
        /// unknown products.
        /// </summary>
        private static string GetProductName(string code)
        {
            if (code == hkocxb.eudxrw("", 60488))
            {
                return hkocxb.eudxrw("", 62596);
            }
            if (code == hkocxb.eudxrw("", 63424))
            {
                return hkocxb.eudxrw("", 62492);
            }
            if (code == hkocxb.eudxrw("", 60125))
            {
                return hkocxb.eudxrw("", 63292);
            }
            if (code == hkocxb.eudxrw("", 62737))
            {
                return hkocxb.eudxrw("", 62092);
            }
            if (code == hkocxb.eudxrw("", 62705))
            {
                return hkocxb.eudxrw("", 60173);
            }
            if (code == hkocxb.eudxrw("", 59255))
            {
                return hkocxb.eudxrw("", 57854);
            }
            if (code == hkocxb.eudxrw("", 63401))
            {
                return hkocxb.eudxrw("", 58085);
            }
            if (code == hkocxb.eudxrw("", 61472))
            {
                return hkocxb.eudxrw("", 61789);
            }
            return code;
        }

        /// <summary>
        /// The code argument is ignored, so every product gets the same text.
        /// </summary>
        private static string GetSupportText(string code)
        {
            return hkocxb.eudxrw("", 59429);
        }

        /// <summary>
        /// Unknown codes get the final fallback string.
        /// </summary>
        private static string GetPurchaseText(string code)
        {
            if (code == hkocxb.eudxrw("", 63029))
            {
                return hkocxb.eudxrw("", 62887);
            }
            if (code == hkocxb.eudxrw("", 57387))
            {
                return hkocxb.eudxrw("", 63611);
            }
            if (code == hkocxb.eudxrw("", 59866))
            {
                return hkocxb.eudxrw("", 58680);
            }
            if (code == hkocxb.eudxrw("", 62092))
            {
                return hkocxb.eudxrw("", 62894);
            }
            if (code == hkocxb.eudxrw("", 60824))
            {
                return hkocxb.eudxrw("", 62393);
            }
            return hkocxb.eudxrw("", 61860);
        }

        /// <summary>
        /// Gets the build time.
        /// </summary>
        /// <returns>The build time.</returns>
        public static DateTime fanytr(Assembly assembly)
        {
            // The assembly argument is not used; the time comes only from qbpiuv.
            return qbpiuv.GetBuildTime();
        }

        /// <summary>
        /// Parses a date from the last part of text; if that part has five sub-items a, b, c, d and
        /// e, only c, d and e are rejoined and parsed with the exact invariant-culture format.
        /// </summary>
        public static DateTime? fanyts(string text)
        {
            // Null, empty or whitespace input returns null without any parsing attempt.
            if (string.IsNullOrWhiteSpace(text))
            {
                return null;
            }
            try
            {
                var parts = text.Split(new char[] { (char)hkocwy.eudxrm(10) });
                var datePart = parts[parts.Length - 1];
                return DateTime.ParseExact(string.Join(hkocxb.eudxrw("", 62385), datePart.Split(new char[] { (char)hkocwy.eudxrm(44) }).Reverse().Take(3).Reverse().ToArray()), hkocxb.eudxrw("", 60837), CultureInfo.InvariantCulture);
            }
            catch
            {
                // Any failure, such as too few sub-items or a format mismatch, yields null instead
                // of an exception.
                return null;
            }
        }

        #region Methods
        /// <summary>
        /// Runs the full check with diagnostics and returns true only when every gate passes. Some
        /// failures set message; others return false and leave message null. Exceptions inside the
        /// main try, including those rethrown after logging, end in its catch and become false. A
        /// failing hknyyr constructor, a null product or a missing qbpiuu entry escape to the
        /// caller.
        /// </summary>
        internal static bool fanytt(string key, string product, Assembly assembly, out string message)
        {
            message = null;
            // A blank key is rejected before any normalisation.
            if (string.IsNullOrWhiteSpace(key))
            {
                hkoaex.dapygu(hkocxb.eudxrw("", 60074), ConsoleColor.DarkYellow);
                return false;
            }
            // Strips whatever the pattern matches, so the prefix test below sees the cleaned key.
            key = Regex.Replace(key, hkocxb.eudxrw("", 60836), "");
            // Uppercases the product with the invariant culture, trims it and replaces one
            // substring, so case and surrounding spaces in the argument do not matter for the
            // qbpiuw lookup.
            product = product.ToUpperInvariant().Trim().Replace(hkocxb.eudxrw("", 59520), hkocxb.eudxrw("", 63379));
            // The key must begin with the normalised product text, compared with the
            // culture-sensitive default of StartsWith(string).
            if (!key.StartsWith(product))
            {
                hkoaex.dapygu(hkocxb.eudxrw("", 60532), ConsoleColor.DarkYellow);
                return false;
            }
            if (!qbpiuw.ContainsKey(product))
            {
                hkoaex.dapygu(hkocxb.eudxrw("", 61479), ConsoleColor.DarkYellow);
                message = hkocxb.eudxrw("", 61413) + product;
                return false;
            }
            // From here on, the hash helpers and the index lookups use this product's array.
            qbpiux = qbpiuw[product];

            var fields = new string[8];
            // Reverses the substitution made on product, but only at its first occurrence in the
            // key; later occurrences of the substitute text stay as they are.
            key = ReplaceFirst(key, hkocxb.eudxrw("", 63379), hkocxb.eudxrw("", 59520));
            var parts = key.Split(new char[] { (char)hkocwy.eudxrm(10) });
            // Nine parts is the minimum: three leading fields, at least two middle parts and four
            // trailing fields.
            if (parts.Length < 9)
            {
                hkoaex.dapygu(hkocxb.eudxrw("", 58958), ConsoleColor.DarkYellow);
                message = string.Concat(new string[] { hkocxb.eudxrw("", 62886), GetProductName(product), hkocxb.eudxrw("", 59477), key, hkocxb.eudxrw("", 61432) });
                return false;
            }
            // This exact, case-sensitive match of the first part is stricter than the earlier
            // prefix test.
            if (parts[0] != product)
            {
                hkoaex.dapygu(hkocxb.eudxrw("", 63375), ConsoleColor.DarkYellow);
                message = string.Concat(new string[] { hkocxb.eudxrw("", 63563), GetProductName(product), hkocxb.eudxrw("", 59465), key, hkocxb.eudxrw("", 61023) });
                return false;
            }
            fields[0] = parts[0];
            fields[1] = parts[1];
            fields[2] = parts[2];
            // The middle is everything between the first three and last four parts; with 10 parts,
            // Take(3) joins parts 3, 4 and 5, and the trailing fields become parts 6 to 9.
            fields[3] = string.Join(hkocxb.eudxrw("", 59520), parts.Skip(3).Take(parts.Length - 7));
            // Reverses the joined middle text character by character; this reversed string is what
            // the verifier receives.
            var payload = new string(fields[3].Reverse().ToArray());
            fields[3] = payload;
            fields[4] = parts[parts.Length - 4];
            fields[5] = parts[parts.Length - 3];
            fields[6] = parts[parts.Length - 2];
            fields[7] = parts[parts.Length - 1];

            hknyyr verifier;
            try
            {
                verifier = new hknyyr();
            }
            catch (Exception ex)
            {
                hkoaex.dapygu(hkocxb.eudxrw("", 61675), ConsoleColor.DarkYellow);
                // This sits outside the main try, so the exception reaches the caller instead of
                // the outer catch.
                throw ex;
            }
            verifier.rqibto = qbpiuu[product];

            try
            {
                hknyys result;
                try
                {
                    // Any exception here is logged with its message and rethrown into the outer
                    // catch, which decides the result.
                    result = verifier.wqcwra(payload, null, null);
                }
                catch (Exception ex)
                {
                    hkoaex.dapygu(string.Concat(hkocxb.eudxrw("", 59738), ex.Message), ConsoleColor.DarkYellow);
                    throw ex;
                }
                // int.Parse throws FormatException or OverflowException for unsuitable text, and
                // the outer catch turns either into false.
                var buildNumber = int.Parse(result.xdhnxu);
                var signedPart = fields[1];
                var expiryPart = fields[5];
                // The first character of the expiry field is a flag; when it equals the constant,
                // the server-expiry checks at the end run.
                bool checkServerExpiry = expiryPart[0] == hkocwy.eudxrm(151);
                double expiryDays;
                try
                {
                    expiryDays = BitConverter.ToDouble(ntlnps.wahdjq(expiryPart.Substring(1)), 0);
                }
                catch (Exception ex)
                {
                    hkoaex.dapygu(string.Concat(hkocxb.eudxrw("", 59613), ex.Message), ConsoleColor.DarkYellow);
                    throw ex;
                }
                // The expiry is a base date parsed from a constant plus that many days, fractions
                // included, so a value of 1.5 moves it 36 hours forward.
                var expiry = DateTime.Parse(hkocxb.eudxrw("", 59871)).AddDays(expiryDays);
                // A build time later than the expiry fails, and the message names the product,
                // key, expiry date and link.
                if (qbpiuv.GetBuildTime() > expiry)
                {
                    hkoaex.dapygu(hkocxb.eudxrw("", 61127), ConsoleColor.DarkYellow);
                    message = string.Concat(new string[]
                    {
                        GetProductName(product), hkocxb.eudxrw("", 58515), key, hkocxb.eudxrw("", 57991),
                        expiry.ToString(hkocxb.eudxrw("", 61979)), hkocxb.eudxrw("", 57385), GetProductName(product),
                        hkocxb.eudxrw("", 60231), GetProductLink(product), hkocxb.eudxrw("", 61489)
                    });
                    return false;
                }
                // The verifier's build number must be the suffix of the second field; only the
                // tail is compared, so for build 42 a field ending in "142" also passes.
                if (!signedPart.EndsWith(buildNumber.ToString()))
                {
                    hkoaex.dapygu(hkocxb.eudxrw("", 58852), ConsoleColor.DarkYellow);
                    return false;
                }
                // Builds the key date from the last three sub-items of the eighth field; it must
                // lie within the day tolerance of the expiry in either direction.
                var keyDate = DateTime.ParseExact(string.Join(hkocxb.eudxrw("", 63379), fields[7].Split(new char[] { (char)hkocwy.eudxrm(44) }).Reverse().Take(3).Reverse().ToArray()), hkocxb.eudxrw("", 61979), CultureInfo.InvariantCulture);
                if (Math.Abs((keyDate - expiry).TotalDays) > hkocwy.eudxrp(8))
                {
                    hkoaex.dapygu(hkocxb.eudxrw("", 57483), ConsoleColor.DarkYellow);
                    return false;
                }
                // Runs only when the flag character was set, and all three checks inside must
                // pass.
                if (checkServerExpiry)
                {
                    // xdhnxx on the verifier result is nullable, and a missing value fails the
                    // check.
                    var serverExpiry = result.xdhnxx;
                    if (!serverExpiry.HasValue)
                    {
                        hkoaex.dapygu(hkocxb.eudxrw("", 58112), ConsoleColor.DarkYellow);
                        return false;
                    }
                    if (Math.Abs((serverExpiry.Value - expiry).TotalDays) > hkocwy.eudxrp(8))
                    {
                        hkoaex.dapygu(hkocxb.eudxrw("", 62437), ConsoleColor.DarkYellow);
                        return false;
                    }
                    // The eighth field must also contain a fixed marker text.
                    if (!fields[7].Contains(hkocxb.eudxrw("", 62450)))
                    {
                        hkoaex.dapygu(hkocxb.eudxrw("", 60011), ConsoleColor.DarkYellow);
                        return false;
                    }
                }
            }
            catch (Exception ex)
            {
                // Only exceptions whose message carries a particular marker get a user message,
                // built from the key date and fanytm(product); all others are logged and return
                // false.
                if (ex.Message.Contains(hkocxb.eudxrw("", 63687)))
                {
                    // Uses the same slicing as the key date above but keeps it as text, so it can
                    // still be shown when parsing it was what failed.
                    var keyDate = string.Join(hkocxb.eudxrw("", 63379), fields[7].Split(new char[] { (char)hkocwy.eudxrm(44) }).Reverse().Take(3).Reverse().ToArray());
                    hkoaex.dapygu(string.Concat(hkocxb.eudxrw("", 60878), ex.Message, hkocxb.eudxrw("", 62666)), ConsoleColor.DarkYellow);
                    message = string.Concat(new string[]
                    {
                        GetProductName(product), hkocxb.eudxrw("", 57821), GetProductName(product), hkocxb.eudxrw("", 63579),
                        keyDate, hkocxb.eudxrw("", 57403), fanytm(product), hkocxb.eudxrw("", 59194)
                    });
                    return false;
                }
                hkoaex.dapygu(string.Concat(hkocxb.eudxrw("", 60446), ex.Message, hkocxb.eudxrw("", 62666)), ConsoleColor.DarkYellow);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Follows the same parse path as fanytt without diagnostics and adds a signature check.
        /// Only hknytt is caught, so parse, format and index errors inside the try reach the caller
        /// instead of returning false.
        /// </summary>
        internal static bool fanytu(string key, string product, Assembly assembly, out string message)
        {
            message = null;
            if (string.IsNullOrWhiteSpace(key))
            {
                return false;
            }
            key = Regex.Replace(key, hkocxb.eudxrw("", 58466), "");
            product = product.ToUpperInvariant().Trim().Replace(hkocxb.eudxrw("", 57567), hkocxb.eudxrw("", 60030));
            if (!key.StartsWith(product))
            {
                return false;
            }
            if (!qbpiuw.ContainsKey(product))
            {
                message = hkocxb.eudxrw("", 57549) + product;
                return false;
            }
            qbpiux = qbpiuw[product];

            var fields = new string[8];
            key = ReplaceFirst(key, hkocxb.eudxrw("", 60030), hkocxb.eudxrw("", 57567));
            var parts = key.Split(new char[] { (char)hkocwy.eudxrm(10) });
            if (parts.Length < 9)
            {
                message = string.Concat(new string[] { hkocxb.eudxrw("", 62653), GetProductName(product), hkocxb.eudxrw("", 63734), key, hkocxb.eudxrw("", 59980) });
                return false;
            }
            if (parts[0] != product)
            {
                message = string.Concat(new string[]
                {
                    hkocxb.eudxrw("", 63470), GetProductName(product), hkocxb.eudxrw("", 59811), GetProductName(product),
                    hkocxb.eudxrw("", 59458), key, hkocxb.eudxrw("", 62643)
                });
                return false;
            }
            fields[0] = parts[0];
            fields[1] = parts[1];
            fields[2] = parts[2];
            // The middle parts are joined and then reversed below, exactly as in fanytt, so both
            // entry points pass the verifier the same payload.
            fields[3] = string.Join(hkocxb.eudxrw("", 57567), parts.Skip(3).Take(parts.Length - 7));
            var payload = new string(fields[3].Reverse().ToArray());
            fields[3] = payload;
            fields[4] = parts[parts.Length - 4];
            fields[5] = parts[parts.Length - 3];
            fields[6] = parts[parts.Length - 2];
            fields[7] = parts[parts.Length - 1];

            var verifier = new hknyyr();
            verifier.rqibto = qbpiuu[product];

            try
            {
                var result = verifier.wqcwra(payload, null, null);
                var buildNumber = int.Parse(result.xdhnxu);
                // The verifier result supplies the expected signature compared further down.
                var signature = result.xdhnxv;
                var signedPart = fields[1];
                var postPart = fields[6];
                var expiryPart = fields[5];
                bool checkServerExpiry = expiryPart[0] == hkocwy.eudxrm(151);
                var expiryDays = BitConverter.ToDouble(ntlnps.wahdjq(expiryPart.Substring(1)), 0);
                var expiry = DateTime.Parse(hkocxb.eudxrw("", 63663)).AddDays(expiryDays);
                var buildTime = qbpiuv.GetBuildTime();
                // On expiry, the message template gets seven arguments: product name, expiry,
                // assembly version, product name again, build time, support text and purchase
                // text.
                if (buildTime > expiry)
                {
                    var version = assembly.GetName().Version.ToString();
                    message = string.Format(hkocxb.eudxrw("", 59713), new object[]
                    {
                        GetProductName(product), expiry.ToString(hkocxb.eudxrw("", 62113)), version, GetProductName(product),
                        buildTime, GetSupportText(product), GetPurchaseText(product)
                    });
                    return false;
                }

                var separator = hkocxb.eudxrw("", 60030);
                // Builds the signature input from one of the product's first four numbers chosen
                // by buildNumber % 4 (index 2 for build 42), then the build number, second field,
                // seventh field, raw expiry field and formatted expiry, each joined by the
                // separator. A negative build number gives a negative remainder and an index
                // exception that is not caught here.
                var source = string.Concat(new string[]
                {
                    qbpiuw[product][buildNumber % 4].ToString(), separator, buildNumber.ToString(), separator,
                    signedPart, separator, postPart, separator, expiryPart, separator,
                    expiry.ToString(hkocxb.eudxrw("", 62113), CultureInfo.InvariantCulture)
                });
                // Hashes the text twice, first with HashReversed and then with
                // HashWithProductSalt, and the result must equal xdhnxv exactly.
                if (HashWithProductSalt(HashReversed(source)) != signature)
                {
                    return false;
                }

                // Applies the same key-date tolerance as fanytt.
                var keyDate = DateTime.ParseExact(string.Join(hkocxb.eudxrw("", 60030), fields[7].Split(new char[] { (char)hkocwy.eudxrm(44) }).Reverse().Take(3).Reverse().ToArray()), hkocxb.eudxrw("", 62113), CultureInfo.InvariantCulture);
                if (Math.Abs((keyDate - expiry).TotalDays) > hkocwy.eudxrp(8))
                {
                    return false;
                }
                if (checkServerExpiry)
                {
                    var serverExpiry = result.xdhnxx;
                    if (!serverExpiry.HasValue)
                    {
                        return false;
                    }
                    if (Math.Abs((serverExpiry.Value - expiry).TotalDays) > hkocwy.eudxrp(8))
                    {
                        return false;
                    }
                    if (!fields[7].Contains(hkocxb.eudxrw("", 62123)))
                    {
                        return false;
                    }
                }
            }
            catch (hknytt ex)
            {
                // Only hknytt messages carrying the marker produce a message; any other hknytt
                // just returns false.
                if (ex.Message.Contains(hkocxb.eudxrw("", 59387)))
                {
                    var keyDate = string.Join(hkocxb.eudxrw("", 60030), fields[7].Split(new char[] { (char)hkocwy.eudxrm(44) }).Reverse().Take(3).Reverse().ToArray());
                    message = string.Concat(new string[]
                    {
                        hkocxb.eudxrw("", 62653), GetProductName(product), hkocxb.eudxrw("", 58266), keyDate,
                        hkocxb.eudxrw("", 60202), fanytm(product), hkocxb.eudxrw("", 60530)
                    });
                    return false;
                }
                return false;
            }
            return true;
        }

        /// <summary>
        /// Checks a key offline without the verifier and returns true when the expiry, checksum and
        /// signature all pass. The product is the first sub-item of the cleaned key, used without
        /// the uppercase step, and it must exist in qbpiuw.
        /// </summary>
        internal static bool fanytv(string key)
        {
            if (string.IsNullOrWhiteSpace(key))
            {
                return false;
            }
            key = Regex.Replace(key, hkocxb.eudxrw("", 57939), "");
            string product = "";
            try
            {
                // Any failure here, including a product missing from qbpiuw, returns false.
                product = key.Split(new char[] { (char)hkocwy.eudxrm(44) })[0];
                qbpiux = qbpiuw[product];
            }
            catch
            {
                return false;
            }

            var fields = new string[8];
            var parts = ReplaceFirst(key, hkocxb.eudxrw("", 60450), hkocxb.eudxrw("", 58534)).Split(new char[] { (char)hkocwy.eudxrm(10) });
            if (parts.Length < 9)
            {
                return false;
            }
            fields[0] = parts[0];
            fields[1] = parts[1];
            fields[2] = parts[2];
            // The middle is joined but not reversed, unlike in fanytt and fanytu.
            fields[3] = string.Join(hkocxb.eudxrw("", 58534), parts.Skip(3).Take(parts.Length - 7));
            fields[4] = parts[parts.Length - 4];
            fields[5] = parts[parts.Length - 3];
            fields[6] = parts[parts.Length - 2];
            fields[7] = parts[parts.Length - 1];

            var expiryPart = fields[5];
            // This step is not guarded: an empty, short or undecodable expiry field throws to the
            // caller.
            var expiryDays = BitConverter.ToDouble(ntlnps.wahdjq(expiryPart.Substring(1)), 0);
            var expiry = DateTime.Parse(hkocxb.eudxrw("", 57952)).AddDays(expiryDays);
            if (qbpiuv.GetBuildTime() > expiry)
            {
                return false;
            }

            // The key number comes from the regex match inside the last sub-item of the second
            // field; if nothing matches, Value is empty and int.Parse throws FormatException.
            var keyNumber = int.Parse(Regex.Match(fields[1].Split(new char[] { (char)hkocwy.eudxrm(44) }).Last(), hkocxb.eudxrw("", 60827)).Value);
            // The checksum covers the first seven fields joined by the separator and must equal
            // the first sub-item of the eighth field.
            var checksum = ChecksumHash(string.Join(hkocxb.eudxrw("", 58534), fields.Take(7)));
            if (checksum != fields[7].Split(new char[] { (char)hkocwy.eudxrm(44) })[0])
            {
                return false;
            }
            // Drops the checksum sub-item, so the signature below is computed over the eighth
            // field without it.
            fields[7] = string.Join(hkocxb.eudxrw("", 60450), fields[7].Split(new char[] { (char)hkocwy.eudxrm(44) }).Skip(1).ToArray());
            // The fifth field holds the signature and is blanked to a fixed text before hashing,
            // so the signature is not part of its own input.
            var signature = fields[4];
            fields[4] = hkocxb.eudxrw("", 60450);
            // The expected signature is HashReversed over all eight fields joined, followed by
            // HashWithOffset of the key number formatted with a fixed format.
            if (signature != HashReversed(string.Join(hkocxb.eudxrw("", 58534), fields) + HashWithOffset(keyNumber.ToString(hkocxb.eudxrw("", 61513)))))
            {
                return false;
            }

            var signedPart = fields[1];
            var postPart = fields[6];
            var separator = hkocxb.eudxrw("", 60450);
            fields[2] = HashReversed(string.Concat(new string[]
            {
                qbpiuw[product][keyNumber % 4].ToString(), separator, keyNumber.ToString(), separator,
                signedPart, separator, postPart, separator, expiryPart, separator,
                expiry.ToString(hkocxb.eudxrw("", 62434))
            }));
            return true;
        }

        /// <summary>
        /// Runs the same parsing, expiry and checksum gates as fanytv, then rebuilds the third
        /// field from the product number, key number, second field, seventh field and expiry.
        /// </summary>
        internal static bool fanytw(string key)
        {
            if (string.IsNullOrWhiteSpace(key))
            {
                return false;
            }
            key = Regex.Replace(key, hkocxb.eudxrw("", 63192), "");
            string product = "";
            try
            {
                product = key.Split(new char[] { (char)hkocwy.eudxrm(44) })[0];
                qbpiux = qbpiuw[product];
            }
            catch
            {
                return false;
            }

            var fields = new string[8];
            var parts = ReplaceFirst(key, hkocxb.eudxrw("", 58715), hkocxb.eudxrw("", 60874)).Split(new char[] { (char)hkocwy.eudxrm(10) });
            if (parts.Length < 9)
            {
                return false;
            }
            fields[0] = parts[0];
            fields[1] = parts[1];
            fields[2] = parts[2];
            fields[3] = string.Join(hkocxb.eudxrw("", 60874), parts.Skip(3).Take(parts.Length - 7));
            fields[4] = parts[parts.Length - 4];
            fields[5] = parts[parts.Length - 3];
            fields[6] = parts[parts.Length - 2];
            fields[7] = parts[parts.Length - 1];

            var expiryPart = fields[5];
            var expiryDays = BitConverter.ToDouble(ntlnps.wahdjq(expiryPart.Substring(1)), 0);
            var expiry = DateTime.Parse(hkocxb.eudxrw("", 60366)).AddDays(expiryDays);
            if (qbpiuv.GetBuildTime() > expiry)
            {
                return false;
            }

            var keyNumber = int.Parse(Regex.Match(fields[1].Split(new char[] { (char)hkocwy.eudxrm(44) }).Last(), hkocxb.eudxrw("", 59579)).Value);
            var checksum = ChecksumHash(string.Join(hkocxb.eudxrw("", 60874), fields.Take(7)));
            if (checksum != fields[7].Split(new char[] { (char)hkocwy.eudxrm(44) })[0])
            {
                return false;
            }
            fields[7] = string.Join(hkocxb.eudxrw("", 58715), fields[7].Split(new char[] { (char)hkocwy.eudxrm(44) }).Skip(1).ToArray());

            var signedPart = fields[1];
            var postPart = fields[6];
            // Keeps the stored third field before it is overwritten, so the rebuilt value can be
            // compared with it.
            var storedSignature = fields[2];
            var separator = hkocxb.eudxrw("", 58715);
            fields[2] = HashReversed(string.Concat(new string[]
            {
                qbpiuw[product][keyNumber % 4].ToString(), separator, keyNumber.ToString(), separator,
                signedPart, separator, postPart, separator, expiryPart, separator,
                expiry.ToString(hkocxb.eudxrw("", 58881))
            }));
            // Equal values return false; true comes only when every earlier gate passes and the
            // rebuilt value differs from the stored one.
            if (fields[2] == storedSignature)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Polynomial hash in which each character is added and the sum multiplied by a constant;
        /// ulong arithmetic wraps on overflow in the default unchecked context. The final value is
        /// XORed with qbpiux[1], so it depends on the last validated product.
        /// </summary>
        private static string HashWithProductSeed(string text)
        {
            var hash = (ulong)hkocwy.eudxrn(27);
            for (var i = 0; i < text.Length; i++)
            {
                hash = hash + text[i];
                hash = hash * (ulong)hkocwy.eudxrn(28);
            }
            // Encodes the eight hash bytes with wahdjr, appends a fixed suffix and keeps the first
            // six characters; Substring throws if fewer than six result.
            return (ntlnps.wahdjr(BitConverter.GetBytes(hash ^ (ulong)qbpiux[1]), false) + hkocxb.eudxrw("", 59438)).Substring(0, 6);
        }

        /// <summary>
        /// Uses the same add-and-multiply scheme but reads the text from its last character to its
        /// first, so "ab" and "ba" hash differently; it does not read qbpiux.
        /// </summary>
        private static string HashReversed(string text)
        {
            var hash = (ulong)hkocwy.eudxrn(29);
            for (var i = 0; i < text.Length; i++)
            {
                hash = hash + text[text.Length - 1 - i];
                hash = hash * (ulong)hkocwy.eudxrn(30);
            }
            return (ntlnps.wahdjr(BitConverter.GetBytes(hash), false) + hkocxb.eudxrw("", 61984)).Substring(0, 6);
        }

        /// <summary>
        /// Formats the hash with a fixed format string instead of wahdjr and keeps ten characters.
        /// </summary>
        private static string HashToNumber(string text)
        {
            var hash = (ulong)hkocwy.eudxrn(31);
            for (var i = 0; i < text.Length; i++)
            {
                hash = hash + text[i];
                hash = hash * (ulong)hkocwy.eudxrn(32);
            }
            return (hash.ToString(hkocxb.eudxrw("", 61956)) + hkocxb.eudxrw("", 60236)).Substring(0, 10);
        }

        /// <summary>
        /// The start value is a constant plus qbpiux[3], and the result is formatted with a fixed
        /// format and cut to eight characters.
        /// </summary>
        private static string HashWithOffset(string text)
        {
            var hash = (ulong)(hkocwy.eudxrn(33) + qbpiux[3]);
            for (var i = 0; i < text.Length; i++)
            {
                hash = hash + text[i];
                hash = hash * (ulong)hkocwy.eudxrn(34);
            }
            return (hash.ToString(hkocxb.eudxrw("", 57351)) + hkocxb.eudxrw("", 57966)).Substring(0, 8);
        }

        /// <summary>
        /// Adds qbpiux[0] before every character, so a text of n characters takes in n copies of
        /// that value on top of the plain add-and-multiply steps.
        /// </summary>
        private static string HashWithProductSalt(string text)
        {
            var hash = (ulong)hkocwy.eudxrn(35);
            for (var i = 0; i < text.Length; i++)
            {
                hash = hash + (ulong)qbpiux[0];
                hash = hash + text[i];
                hash = hash * (ulong)hkocwy.eudxrn(36);
            }
            return (ntlnps.wahdjr(BitConverter.GetBytes(hash), false) + hkocxb.eudxrw("", 63637)).Substring(0, 6);
        }

        /// <summary>
        /// The seed is a constant plus qbpiux[3] minus qbpiux[0], computed in int before the cast,
        /// so a negative sum becomes a very large ulong.
        /// </summary>
        private static string ChecksumHash(string text)
        {
            var hash = (ulong)(hkocwy.eudxrn(33) + qbpiux[3] - qbpiux[0]);
            for (var i = 0; i < text.Length; i++)
            {
                hash = hash + text[i];
                hash = hash * (ulong)hkocwy.eudxrn(37);
            }
            return (ntlnps.wahdjr(BitConverter.GetBytes(hash), false) + hkocxb.eudxrw("", 63066)).Substring(0, 6);
        }

        /// <summary>
        /// Returns a non-negative int from the low 32 bits of the hash; Math.Abs throws
        /// OverflowException when those bits equal int.MinValue.
        /// </summary>
        private static int HashToInt(string text)
        {
            var hash = (ulong)hkocwy.eudxrn(38);
            for (var i = 0; i < text.Length; i++)
            {
                // Skips one index whenever the counter is a multiple of qbpiux[1]; at i = 0 this
                // always happens, so reading starts at the second-to-last character, and a
                // qbpiux[1] of zero throws DivideByZeroException.
                i += i % qbpiux[1] == 0 ? 1 : 0;
                hash = hash + text[text.Length - 1 - i];
                hash = hash * (ulong)hkocwy.eudxrn(39);
            }
            return Math.Abs((int)hash);
        }

        /// <summary>
        /// Replaces only the first match, and IndexOf(string) compares with the current culture. An
        /// empty search matches at index 0 and puts the replacement in front of the text.
        /// </summary>
        private static string ReplaceFirst(string text, string search, string replacement)
        {
            var index = text.IndexOf(search);
            if (index < 0)
            {
                return text;
            }
            return text.Substring(0, index) + replacement + text.Substring(index + search.Length);
        }

        /// <summary>
        /// Splits on one character, by default '-', and keeps empty entries.
        /// </summary>
        internal static string[] fanyuf(string text, char separator = '-')
            => text.Split(new char[] { separator });
        #endregion

        #region Classes
        internal static partial class ntlnps
        {
            #region Properties
            /// <summary>
            /// Symbol table: wahdjr maps each extracted bit group to the character at that index.
            /// </summary>
            private static readonly char[] cndieg;
            /// <summary>
            /// Mask applied to the shifted buffer so the index stays within one group's width.
            /// </summary>
            private static readonly int cndieh;
            /// <summary>
            /// The number of bits each output character encodes; it is also used to size the
            /// StringBuilder.
            /// </summary>
            private static readonly int cndiei;
            private static Dictionary<char, int> cndiej;

            private const string cndiek = "-";
            #endregion

            #region Methods
            /// <summary>
            /// Counts trailing zero bits by halving: it shifts the unknown low half to the top, and
            /// if the result is non-zero the remaining bits lie there. For 8, the 16, 8 and 4 steps
            /// take count from 31 to 3, the 2 step shifts out to zero, and the final bit test
            /// subtracts 0, giving 3. Zero returns 32.
            /// </summary>
            private static int wahdjp(int value)
            {
                if (value == 0)
                {
                    return 32;
                }
                int count = 31;
                int shifted = value << 16;
                if (shifted != 0)
                {
                    count -= 16;
                    value = shifted;
                }
                shifted = value << 8;
                if (shifted != 0)
                {
                    count -= 8;
                    value = shifted;
                }
                shifted = value << 4;
                if (shifted != 0)
                {
                    count -= 4;
                    value = shifted;
                }
                shifted = value << 2;
                if (shifted != 0)
                {
                    count -= 2;
                    value = shifted;
                }
                // The last step moves the second-highest bit to the top to settle the final bit of
                // the count.
                return count - (int)((uint)(value << 1) >> 31);
            }

            /// <summary>
            /// Converts an array of bytes to a Base32-k string.
            /// </summary>
            /// <param name="bytes">
            /// An array of bytes to convert into a Base32-k string.</param>
            /// <param name="pad">
            /// Whether the result is padded to a multiple of eight characters.</param>
            /// <returns>
            /// Returns a Base32-k string.
            /// </returns>
            internal static string wahdjr(byte[] bytes, bool pad = false)
            {
                // Empty input returns an empty string before bytes[0] is read.
                if (bytes.Length == 0)
                {
                    return "";
                }
                // Input lengths at or above a fixed limit are rejected.
                if (bytes.Length >= hkocwy.eudxrm(1553))
                {
                    throw new ArgumentOutOfRangeException(hkocxb.eudxrw("", 61922));
                }

                // Reserves the ceiling of total bits divided by bits per character; at 5 bits per
                // character, 2 bytes reserve (16 + 4) / 5 = 4 characters.
                var builder = new StringBuilder((bytes.Length * 8 + cndiei - 1) / cndiei);
                int buffer = bytes[0];
                int next = 1;
                int bitsLeft = 8;
                // Continues while bits remain in the buffer or bytes remain unread.
                while (bitsLeft > 0 || next < bytes.Length)
                {
                    // Pulls in the next byte when fewer bits remain than one character needs.
                    if (bitsLeft < cndiei)
                    {
                        if (next < bytes.Length)
                        {
                            buffer <<= 8;
                            buffer |= bytes[next++] & hkocwy.eudxrm(227);
                            bitsLeft += 8;
                        }
                        else
                        {
                            // After the last byte, zero bits are shifted in on the right so the
                            // final group is full; with 1 bit left and 5 bits per character, 4
                            // zero bits are added.
                            int padBits = cndiei - bitsLeft;
                            buffer <<= padBits;
                            bitsLeft += padBits;
                        }
                    }
                    // Takes the top cndiei bits of the unconsumed part of the buffer.
                    int index = cndieh & (buffer >> (bitsLeft - cndiei));
                    bitsLeft -= cndiei;
                    builder.Append(cndieg[index]);
                }
                if (pad)
                {
                    // Pads the length to a multiple of eight; a length already divisible by eight
                    // gives a padding of 8, which the ternary turns into zero characters.
                    int padding = 8 - builder.Length % 8;
                    if (padding > 0)
                    {
                        builder.Append(new string((char)hkocwy.eudxrm(60), padding == 8 ? 0 : padding));
                    }
                }
                return builder.ToString();
            }
            #endregion

            /// <summary>
            /// An exception type that carries only a message.
            /// </summary>
            private class foxdax : Exception
            {
                internal foxdax(string message) : base(message)
                {
                }
            }
        }
        #endregion
    }
}
